using System;
using System.Xml.Linq;

namespace ValdeFen.Common
{
	/// <summary>
	/// Additional graphic object of a workspace component (text label, line, fill, rule …): its XML definition and the live object
	/// </summary>
	public class AddObject
	{
		/// <summary>
		/// ID and type are fixed here. Defintion, LastDefinition and AddClassObject stay null until
		/// set.
		/// </summary>
		public AddObject(Config.WSCurveType nType, Guid nID)
		{
			Type = nType;
			ID = nID;
		}

		public Guid ID { get; set; }
		public Config.WSCurveType Type { get; set; }
		/// <summary>XML definition as stored in the workspace</summary>
		public XElement Defintion { get; set; }
		/// <summary>definition before the last change (for undo)</summary>
		public XElement LastDefinition { get; set; }
		/// <summary>the object the definition drew (e.g. CurveSettings)</summary>
		public object AddClassObject { get; set; }
	}
}
