/*
 * Holds the string constants that name XML elements and attributes in configurations. UndoAction
 * creates its two child elements with the first two names and also finds them by those names.
 */
namespace ValdeFen.Utils.XMLFunctions
{
	/// <summary>
	/// Names of XML elements and attributes in configurations of methods, geometries and undo actions.
	/// </summary>
	public static class XMLNames
	{
		/// <summary>
		/// The LastConfig and CurrentConfig properties of UndoAction look up elements created under
		/// these same constants. Changing a value here changes both sides together.
		/// </summary>
		public const string UndoLastConfigName = "LastConfig";
		public const string UndoCurrentConfigName = "CurrentConfig";
		public const string GeometryRootName = "NF_Schema";
		public const string IDName = "ID";
		public const string NameName = "Name";
		/// <summary>
		/// Type, TypeName and ConfigFlagType all hold the same text, so code using any of them
		/// reads and writes the same node.
		/// </summary>
		public const string Type = "Type";
		public const string TypeName = "Type";
		public const string ConfigFlagType = "Type";
		public const string ConfigFlagLabel = "Label";
		public const string ConfigFlagDescription = "Description";
		public const string ConfigFlagStart = "Start";
		public const string ConfigFlagStop = "Stop";
		public const string ConfigFlagValue = "Value";
		public const string ConfigFlagTempID = "TempID";
		public const string ConfigFlagLevelId = "LevelId";
		/// <summary>
		/// ConfigFlagVelocityId and ConfigFlagVelocityID hold the same text, so either spelling
		/// finds the same node.
		/// </summary>
		public const string ConfigFlagVelocityId = "VelocityId";
		public const string ConfigFlagVelocityID = "VelocityId";
		public const string ConfigFlagWorkingSeriesID = "WorkingSeriesID";
		public const string ConfigFlagMasterSeriesID = "MasterSeriesID";
		public const string ConfigFlagHSeries = "HSeries";
		public const string ConfigFlagVSeries = "VSeries";
		public const string ConfigFlagValidationMethod = "ValidationMethod";
		public const string ConfigFlagSelValidationMethod = "SelValidationMethod";
		public const string ConfigFlagSelQuantityCalcMethod = "SelQuantityCalcMethod";
		public const string ConfigFlagSelPage = "SelPage";
	}
}
