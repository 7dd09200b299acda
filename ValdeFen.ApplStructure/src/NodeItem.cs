using ValdeFen.Common;

namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// Tree node below a measurement point that is no project object (containers, images, documents, interval statistics …)
	/// </summary>
	public class NodeItem
	{
		/// <summary>
		/// The parent is stored as object, so readers must cast it back to MeasurementPoint.
		/// </summary>
		public NodeItem(Config.NodeType nType, MeasurementPoint objParent, string szFileName)
		{
			Type = nType;
			Parent = objParent;
			FileName = szFileName;
		}

		public Config.NodeType Type { get; }
		/// <summary>the measurement point the node belongs to</summary>
		public object Parent { get; }
		public string FileName { get; }
		/// <summary>the series container a container node stands for</summary>
		public Config.MeasurmentSeriesContainer Container => Type == Config.NodeType.WorkingContainer ? Config.MeasurmentSeriesContainer.WorkingCopy
			: Type == Config.NodeType.FinalContainer ? Config.MeasurmentSeriesContainer.FinalContainer : Config.MeasurmentSeriesContainer.Raw;
	}
}
