using System;
using System.Xml.Linq;

using ValdeFen.Common;
using ValdeFen.Utilities;
using ZedGraph;

namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// A workspace window (graph, table, statistic, scatter plot, calculation, add-on host) bound to a measurement data set
	/// </summary>
	public interface IWorkingComponent
	{
		Guid ComponentID { get; }
		Guid ContainerID { get; }
		Config.MSDataSetComponents Type { get; }
		string ParentText { get; }
		string DefaultName { get; }
		MSDataSet WorkspaceDataSet { get; }
		ZedGraphControl ZedGraph { get; }
		CurveItem CurrentCurve { get; set; }

		/// <summary>raised with the curve, mouse action and value coordinates of a click into the graph</summary>
		event Delegate_GetCoordinates Event_GetCoordinates;

		void SetTag(object tag);
		/// <summary>
		/// Declared directly rather than through IDisposable, so a using statement cannot take an
		/// IWorkingComponent.
		/// </summary>
		void Dispose();
		XElement GetEmptyXMLConfig();
		XElement GetCurrentXMLConfig();
		GraphPane GetPane();
		CurveItem GetCurveItemByName(string szCurveName);
		/// <summary>
		/// Both results are out parameters, so implementations must assign them even when no curve
		/// has that name.
		/// </summary>
		void GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex);
		void EventHandle_ChangeMouseAction(object sender, Config.MouseActions nExtMouseAction, string szCurve);
		void MenuAction(Config.WCMenuAction nMenuAction);
		void ExportData(Config.ExportFormat nFormat, DateTime start, DateTime stop);
		void ExtendWSCompSettings();
		void PlotReference(XElement XConfig);
		void WorkOnAdditionalObjects();
		void FocusParent();
		void FindReplace();
		void ChangeCardTableView(string szCurButton);
	}
}
