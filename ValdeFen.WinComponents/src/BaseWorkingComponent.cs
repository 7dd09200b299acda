/*
 * Gives every workspace window a neutral default for the component members it does not supply
 * itself, so a derived class overrides only what it uses. Identifiers come back as Guid.Empty, and
 * lookups of the graph, pane, curve and XML configuration come back as null. Axis queries report
 * the first Y axis, and the mouse, menu, export and other actions do nothing. Callers must
 * therefore expect empty and null results from a window that keeps these defaults.
 */
using System;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ZedGraph;

namespace ValdeFen.WinComponents
{
    /// <summary>
    /// Base of the workspace windows (graph, table, statistic, scatter plot, hydraulic calculation) and of the main menu:
    /// defaults for the IWorkingComponent members a window does not implement itself
    /// </summary>
    public class BaseWorkingComponent : DevExpress.XtraEditors.XtraUserControl
    {
        #region IWorkingComponent defaults

        public virtual event Delegate_GetCoordinates Event_GetCoordinates;

        /// <summary>
        /// Guid.Empty stands for no identifier; CalcView returns its own id here.
        /// </summary>
        public virtual Guid ComponentID { get { return Guid.Empty; } }

        public virtual Guid ContainerID { get { return Guid.Empty; } }

        /// <summary>
        /// default gives the enum's zero member.
        /// </summary>
        public virtual Config.MSDataSetComponents Type { get { return default(Config.MSDataSetComponents); } }

        /// <summary>
        /// Text of the window that holds the component
        /// </summary>
        public virtual string ParentText { get { return Parent != null ? Parent.Text : Text; } }

        /// <summary>
        /// Falls back to the control's Name; CalcView builds its name from the workspace and
        /// container names instead.
        /// </summary>
        public virtual string DefaultName { get { return Name; } }

        public virtual ZedGraphControl ZedGraph { get { return null; } }

        public virtual CurveItem CurrentCurve { get; set; }

        public virtual void SetTag(object tag)
        {
            Tag = tag;
        }

        public virtual XElement GetEmptyXMLConfig() { return null; }

        public virtual XElement GetCurrentXMLConfig() { return null; }

        public virtual GraphPane GetPane() { return null; }

        public virtual CurveItem GetCurveItemByName(string szCurveName) { return null; }

        /// <summary>
        /// Both out values must be set; the defaults report a curve as not on the Y2 axis, at index
        /// 0.
        /// </summary>
        public virtual void GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex)
        {
            bIsY2Member = false;
            nYIndex = 0;
        }

        public virtual void EventHandle_ChangeMouseAction(object sender, Config.MouseActions nExtMouseAction, string szCurve) { }

        public virtual void MenuAction(Config.WCMenuAction nMenuAction) { }

        public virtual void ExportData(Config.ExportFormat nFormat, DateTime start, DateTime stop) { }

        public virtual void ExtendWSCompSettings() { }

        public virtual void PlotReference(XElement XConfig) { }

        public virtual void WorkOnAdditionalObjects() { }

        public virtual void FocusParent() { }

        public virtual void FindReplace() { }

        public virtual void ChangeCardTableView(string szCurButton) { }

        #endregion
    }
}
