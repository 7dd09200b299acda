/*
 * Records zoom-limit and data-point edits as undo actions and drives the menu's undo and redo
 * buttons. Each Register method gets an action from NewUndoAction, writes the before state under
 * "LastConfig" and the after state under "CurrentConfig" in the XML from ToXMLConfig, and hands
 * the action to GlobalAPI. The buttons move the shared CurrentUndoKey: undo applies the action at
 * the key and raises it by one, and redo applies the action at key minus one and lowers it. Both
 * then raise the list-changed event, which resets the buttons' enabled state and hints. Incoming
 * DoUndo and DoRedo events restore the recorded component and pane before HandleUndoRedo runs.
 */
using System;
using System.Data;
using System.Xml.Linq;
using DevExpress.XtraBars;
using ZedGraph;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.Utils.UndoAction;
using ValdeFen.WinComponents.Graphic;

namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        /// <summary>
        /// Added points go under CurrentConfig because they exist only after the change. Only the
        /// direct "DataPoint" children of xAddPoints are copied. Any exception, including one from
        /// NewUndoAction, is swallowed, so nothing is registered.
        /// </summary>
        public void RegisterAddPoint4Undo(XElement xAddPoints, DataTable objChangeLog)
        {
            try
            {
                UndoAction objUndoAction = NewUndoAction(UndoType.AddPoints);
                // The change log table is attached to the action as passed.
                objUndoAction.ChangeLog = objChangeLog;

                XElement xConfig = objUndoAction.ToXMLConfig();
                xConfig.Element("CurrentConfig").Element("DataPoints").Add(xAddPoints.Elements("DataPoint"));

                GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removed points go under LastConfig because they existed only before the change, which
        /// mirrors RegisterAddPoint4Undo.
        /// </summary>
        private void RegisterRemovePoints4Undo(XElement xRemovePoints, DataTable objChangeLog)
        {
            try
            {
                UndoAction objUndoAction = NewUndoAction(UndoType.RemovePoints);
                objUndoAction.ChangeLog = objChangeLog;

                XElement xConfig = objUndoAction.ToXMLConfig();
                xConfig.Element("LastConfig").Element("DataPoints").Add(xRemovePoints.Elements("DataPoint"));

                GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the old and new XMin, formatted by Config.ToMeasurementValueString, in the two
        /// config sections, so undo and redo can each restore one side. For example, a zoom from
        /// XMin 0 to XMin 10 puts the formatted 0 under LastConfig and the formatted 10 under
        /// CurrentConfig.
        /// </summary>
        public void RegisterXMinStatus4Undo(ZoomContainer objOld, ZoomContainer objNew, CurveSettings objLocalCS)
        {
            try
            {
                UndoAction objUndoAction = NewUndoAction(UndoType.XMinStatus);
                // Without curve settings the MSID keeps the value UndoAction gave it, and that
                // value is still written into both sections below.
                if (objLocalCS != null)
                {
                    objUndoAction.IDContainer.MSID = objLocalCS.LinkedMS.ID;
                }

                XElement xConfig = objUndoAction.ToXMLConfig();
                xConfig.Element("LastConfig").Element("XMin").Value = Config.ToMeasurementValueString(objOld.XMin);
                xConfig.Element("CurrentConfig").Element("XMin").Value = Config.ToMeasurementValueString(objNew.XMin);
                // The same MSID goes into both sections because a limit change keeps the same
                // curve before and after.
                xConfig.Element("LastConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();
                xConfig.Element("CurrentConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();

                GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the same steps as RegisterXMinStatus4Undo but records the XMax limit.
        /// </summary>
        public void RegisterXMaxStatus4Undo(ZoomContainer objOld, ZoomContainer objNew, CurveSettings objLocalCS)
        {
            try
            {
                UndoAction objUndoAction = NewUndoAction(UndoType.XMaxStatus);
                if (objLocalCS != null)
                {
                    objUndoAction.IDContainer.MSID = objLocalCS.LinkedMS.ID;
                }

                XElement xConfig = objUndoAction.ToXMLConfig();
                xConfig.Element("LastConfig").Element("XMax").Value = Config.ToMeasurementValueString(objOld.XMax);
                xConfig.Element("CurrentConfig").Element("XMax").Value = Config.ToMeasurementValueString(objNew.XMax);
                xConfig.Element("LastConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();
                xConfig.Element("CurrentConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();

                GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the same steps as RegisterXMinStatus4Undo but records the YMin limit.
        /// </summary>
        public void RegisterYMinStatus4Undo(ZoomContainer objOld, ZoomContainer objNew, CurveSettings objLocalCS)
        {
            try
            {
                UndoAction objUndoAction = NewUndoAction(UndoType.YMinStatus);
                if (objLocalCS != null)
                {
                    objUndoAction.IDContainer.MSID = objLocalCS.LinkedMS.ID;
                }

                XElement xConfig = objUndoAction.ToXMLConfig();
                xConfig.Element("LastConfig").Element("YMin").Value = Config.ToMeasurementValueString(objOld.YMin);
                xConfig.Element("CurrentConfig").Element("YMin").Value = Config.ToMeasurementValueString(objNew.YMin);
                xConfig.Element("LastConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();
                xConfig.Element("CurrentConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();

                GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the same steps as RegisterXMinStatus4Undo but records the YMax limit.
        /// </summary>
        public void RegisterYMaxStatus4Undo(ZoomContainer objOld, ZoomContainer objNew, CurveSettings objLocalCS)
        {
            try
            {
                UndoAction objUndoAction = NewUndoAction(UndoType.YMaxStatus);
                if (objLocalCS != null)
                {
                    objUndoAction.IDContainer.MSID = objLocalCS.LinkedMS.ID;
                }

                XElement xConfig = objUndoAction.ToXMLConfig();
                xConfig.Element("LastConfig").Element("YMax").Value = Config.ToMeasurementValueString(objOld.YMax);
                xConfig.Element("CurrentConfig").Element("YMax").Value = Config.ToMeasurementValueString(objNew.YMax);
                xConfig.Element("LastConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();
                xConfig.Element("CurrentConfig").Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();

                GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns Guid.Empty if the active component is not a GraphicPlot, if no curve matches the
        /// selected name, if the curve's Tag is not CurveSettings, or if any exception occurs, for
        /// example when EditValue is null.
        /// </summary>
        private Guid GetPaneID4ActiveCurve()
        {
            Guid PaneID = Guid.Empty;

            try
            {
                if (m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot)
                {
                    // The curve is looked up by the text currently shown in the rbbeActiveMS
                    // ribbon editor.
                    CurveItem objCurve = m_objCurDataSet.ActiveComponent.GetCurveItemByName(rbbeActiveMS.EditValue.ToString());
                    if (objCurve == null)
                    {
                        return PaneID;
                    }

                    CurveSettings objCS = objCurve.Tag as CurveSettings;
                    if (objCS == null)
                    {
                        return PaneID;
                    }

                    PaneID = ((GraphicPlot)m_objCurDataSet.ActiveComponent).GetPaneID(objCS);
                }
            }
            catch
            {
            }

            return PaneID;
        }

        /// <summary>
        /// Stamps the workspace, container and component IDs of the active component so the undo
        /// handlers can find it again. A null data set, workspace or active component throws here,
        /// and the callers' catch blocks absorb it. PaneID is not set here.
        /// </summary>
        private UndoAction NewUndoAction(UndoType nUndoType)
        {
            UndoAction objUndoAction = new UndoAction(nUndoType);
            objUndoAction.IDContainer.WorkspaceID = m_objCurDataSet.WorkSpace.ID;
            objUndoAction.IDContainer.ContainerID = m_objCurDataSet.ActiveComponent.ContainerID;
            objUndoAction.IDContainer.WSCID = m_objCurDataSet.ActiveComponent.ComponentID;
            return objUndoAction;
        }

        /// <summary>
        /// CurrentUndoKey points at the next action to undo. For example, with key 1 the action at
        /// index 1 is undone and the key becomes 2, so redo will then fetch index 1 again. The key
        /// moves only after Notify_DoUndo returns without throwing.
        /// </summary>
        private void btnUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int nCurrentKey = GlobalAPI.ValdeFenUndoThread.CurrentUndoKey;
                UndoAction objUndoAction = GlobalAPI.ValdeFenUndoThread.GetUndoActionByIndex(nCurrentKey);
                if (objUndoAction != null)
                {
                    GlobalAPI.Notify_DoUndo(objUndoAction);
                    GlobalAPI.ValdeFenUndoThread.CurrentUndoKey = nCurrentKey + 1;
                    GlobalAPI.ValdeFenUndoThread.Notify_UndoListChanged(this);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Redo reads the action just below the key and moves the key down to it. For example, key
        /// 2 redoes index 1 and sets the key to 1.
        /// </summary>
        private void btnRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int nCurrentKey = GlobalAPI.ValdeFenUndoThread.CurrentUndoKey;
                UndoAction objUndoAction = GlobalAPI.ValdeFenUndoThread.GetUndoActionByIndex(nCurrentKey - 1);
                if (objUndoAction != null)
                {
                    GlobalAPI.Notify_DoRedo(objUndoAction);
                    GlobalAPI.ValdeFenUndoThread.CurrentUndoKey = nCurrentKey - 1;
                    GlobalAPI.ValdeFenUndoThread.Notify_UndoListChanged(this);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The undo button is enabled only if an action exists at the key, and its hint shows the
        /// action's type name.
        /// </summary>
        private void ValdeFenUndoThread_Event_UndoListChanged(object sender)
        {
            try
            {
                int nCurrentKey = GlobalAPI.ValdeFenUndoThread.CurrentUndoKey;

                /* Undo button */
                UndoAction objUndoAction = GlobalAPI.ValdeFenUndoThread.GetUndoActionByIndex(nCurrentKey);
                if (objUndoAction != null)
                {
                    btnUndo.Enabled = true;
                    btnUndo.Hint = objUndoAction.Type.ToString();
                }
                else
                {
                    btnUndo.Enabled = false;
                }

                /* Redo button */
                if (nCurrentKey > 1)
                {
                    UndoAction objRedoAction = GlobalAPI.ValdeFenUndoThread.GetUndoActionByIndex(nCurrentKey - 1);
                    btnRedo.Enabled = true;
                    if (objRedoAction != null)
                    {
                        btnRedo.Hint = objRedoAction.Type.ToString();
                    }
                }
                else
                {
                    btnRedo.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Null actions are ignored.
        /// </summary>
        private void GlobalAPI_Event_DoUndo(UndoAction objUndoAction)
        {
            if (objUndoAction == null)
            {
                return;
            }

            try
            {
                // Decoding has to come first so that ActiveComponent is the component the action
                // was recorded on before its type is checked.
                DecodeWSCFromUndoAction(objUndoAction);

                // The pane is restored only for graphic plots, and only when the action carries a
                // pane ID.
                if (m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot &&
                    objUndoAction.IDContainer.PaneID != Guid.Empty)
                {
                    ((GraphicPlot)m_objCurDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;
                }

                HandleUndoRedo(objUndoAction, "Undo");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Follows the same steps as GlobalAPI_Event_DoUndo but passes "Redo" to HandleUndoRedo.
        /// </summary>
        private void GlobalAPI_Event_DoRedo(UndoAction objUndoAction)
        {
            if (objUndoAction == null)
            {
                return;
            }

            try
            {
                DecodeWSCFromUndoAction(objUndoAction);

                if (m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot &&
                    objUndoAction.IDContainer.PaneID != Guid.Empty)
                {
                    ((GraphicPlot)m_objCurDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;
                }

                HandleUndoRedo(objUndoAction, "Redo");
            }
            catch (Exception)
            {
            }
        }
    }
}
