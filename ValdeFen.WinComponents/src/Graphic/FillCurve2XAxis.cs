/*
 * Runs a docked panel that switches a solid fill under a chosen curve of the active ZedGraph plot
 * on or off and sets the fill color. The designer wires the controls to the handlers here. Picking
 * a curve reads its fill back into the controls. The check box, the fill button and the color
 * editor write the fill to the curve's LineItem and to the CurveSettings in its Tag, save the
 * workspace configuration and repaint the graph. Global and data-set events keep m_objMSDataSet,
 * m_objZedGraph and the enabled controls in step with the active data set and component, and each
 * change first registers an undo action that undo and redo replay through the same controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ZedGraph;
using FillType = ZedGraph.FillType;
using DevExpress.XtraBars.Docking;

using System.Globalization;
using System.Resources;

using ValdeFen.ApplStructure;
using static ValdeFen.Common.Config;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.Utils.UndoAction;

using ValdeFen.Utilities;
using System.Xml.Linq;

namespace ValdeFen.WinComponents.Graphic
{
    public partial class FillCurve2XAxis : GraphicObject
    {
        /// <summary>
        /// Data set whose curves are listed; replaced by m_vChangeDataSet whenever the active data
        /// set changes, and may become null.
        /// </summary>
        private MSDataSet m_objMSDataSet;
        /// <summary>
        /// Graph whose curves are filled; all curve lookups and repaints go through it, and it is
        /// set to null while no graphic plot is attached.
        /// </summary>
        private ZedGraphControl m_objZedGraph;
        public DockPanel m_objHost;
        /// <summary>
        /// Starts true so that m_Dispose does nothing until the constructor has finished
        /// subscribing every handler.
        /// </summary>
        private bool m_isDisposed = true;
        /// <summary>
        /// Container seen at the last component change; starts empty, so the first component event
        /// with a graphic plot re-reads the graph and reloads the curve list.
        /// </summary>
        private Guid m_nLastContainer = Guid.Empty;

        #region 构造与析构函数
        /// <summary>
        /// Reads the graph from the data set's active component, so that component must exist when
        /// the panel is built. Then it fills the curve list, subscribes to the global and data-set
        /// events, and only at the end marks the panel as live.
        /// </summary>
        public FillCurve2XAxis(DockPanel objHost, MSDataSet objMSDataSet)
        {
            m_objHost = objHost;
            m_objMSDataSet = objMSDataSet;
            m_objZedGraph = objMSDataSet.ActiveComponent.ZedGraph;

           InitializeComponent();

            if (m_objHost != null)
            {
                // Closing the host ends the subscriptions; InitHost skips this for a host that was
                // already given here.
                objHost.ClosingPanel += new DockPanelCancelEventHandler(objHost_ClosingPanel);
            }
            cbEnableFilling.Checked = false;
            AddCurves2DropDown(m_objZedGraph, ddAssociatedCurve);

            ddFillColor.Properties.ShowCustomColors = false;
            ddFillColor.Properties.ShowWebColors = true;
            ddFillColor.Properties.ShowSystemColors = true;

            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            ValdeFenAPI.GlobalAPI.Event_HostingContainerChanged += new Delegate_HostingContainerChanged(GlobalAPI_Event_HostingContainerChanged);
            ValdeFenAPI.GlobalAPI.Event_ActiveMSDataSetChanged += new Delegate_ActiveMSDataSetChanged(GlobalAPI_Event_ActiveMSDataSetChanged);
            m_objMSDataSet.Event_MSDataSetComponentsChanged += new Delegate_ComponentsChanged(m_objMSDataSet_Event_MSDataSetComponentsChanged);
            m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            ValdeFenAPI.GlobalAPI.Event_DoUndo += new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo += new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            m_isDisposed = false;
        }

        /// <summary>
        /// Detaches every handler added in the constructor and guards with m_isDisposed, so a
        /// second call, or a call before construction finished, has no effect.
        /// </summary>
        public void m_Dispose()
        {
            if (m_isDisposed)
            {
                return;
            }

            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            ValdeFenAPI.GlobalAPI.Event_HostingContainerChanged -= new Delegate_HostingContainerChanged(GlobalAPI_Event_HostingContainerChanged);
            ValdeFenAPI.GlobalAPI.Event_ActiveMSDataSetChanged -= new Delegate_ActiveMSDataSetChanged(GlobalAPI_Event_ActiveMSDataSetChanged);
            ValdeFenAPI.GlobalAPI.Event_DoUndo -= new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo -= new Delegate_DoRedo(GlobalAPI_Event_DoRedo);
            // The data set may have been switched to null by m_vChangeDataSet, so its handlers are
            // detached only if one is held.
            if (m_objMSDataSet != null)
            {
                m_objMSDataSet.Event_MSDataSetComponentsChanged -= new Delegate_ComponentsChanged(m_objMSDataSet_Event_MSDataSetComponentsChanged);
                m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            }

            m_isDisposed = true;
        }

        /// <summary>
        /// Enables and reloads the controls when the first series arrives (an add that leaves a
        /// count of 1) and disables and clears them when the last one goes (a remove that leaves
        /// 0); other counts leave the controls as they are.
        /// </summary>
        void m_objMSDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            try
            {
                if (e.Operation == "add" && m_objMSDataSet.GetListOfMsSeries().Count == 1)
                {
                    ChangeEnableStatus(true, true);
                }
                else if (e.Operation == "remove" && m_objMSDataSet.GetListOfMsSeries().Count == 0)
                {
                    ChangeEnableStatus(false, true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles a component change in the data set. A missing or non-graphic active component
        /// disables the controls. A graph never seen before or a new container re-reads the graph
        /// and reloads the list. Otherwise only the enabled state follows whether any series exist.
        /// </summary>
        void m_objMSDataSet_Event_MSDataSetComponentsChanged(object sender)
        {
            try
            {
                if (m_objMSDataSet.ActiveComponent == null)
                {
                    ChangeEnableStatus(false, false);
                    return;
                }
                //in multiple pane mode
                if (m_objMSDataSet.ActiveComponent.Type != MSDataSetComponents.GraphicPlot)
                {
                    ChangeEnableStatus(false, false);
                }
                else if (m_objZedGraph == null || m_nLastContainer != m_objMSDataSet.ActiveContainer)
                {
                    if (m_objMSDataSet.ActiveComponent.ZedGraph != null)
                    {
                        m_objZedGraph = m_objMSDataSet.ActiveComponent.ZedGraph;
                        ChangeEnableStatus(true, true);
                    }
                    else
                    {
                        ChangeEnableStatus(false, true);
                    }
                    // Remembered so that later events from the same container take the lighter
                    // branch below without reloading the list.
                    m_nLastContainer = m_objMSDataSet.ActiveContainer;
                }
                else
                {
                    if (m_objMSDataSet.GetListOfMsSeries().Count > 0)
                    {
                        ChangeEnableStatus(true, false);
                    }
                    else
                    {
                        ChangeEnableStatus(false, false);
                    }
                }
            }
            catch
            {
            }
        }

        void GlobalAPI_Event_ActiveMSDataSetChanged(object sender, object MSDataSet)
        {
            m_vChangeDataSet(MSDataSet as MSDataSet);
        }

        /// <summary>
        /// Moves the subscriptions from the current data set to objNewDS and starts disabled with
        /// an empty list. The controls are enabled only if the new set already has series and a
        /// graphic-plot active component. Passing null detaches and leaves the panel disabled with
        /// no data set.
        /// </summary>
        private void m_vChangeDataSet(MSDataSet objNewDS)
        {
            try
            {
                // Same non-null set means nothing changed; a null in both goes on so the controls
                // are still disabled.
                if (m_objMSDataSet == objNewDS && objNewDS != null)
                {
                    return;
                }

                if (m_objMSDataSet != null)
                {
                    m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
                    m_objMSDataSet.Event_MSDataSetComponentsChanged -= new Delegate_ComponentsChanged(m_objMSDataSet_Event_MSDataSetComponentsChanged);
                    m_objZedGraph = null;
                }
                ChangeEnableStatus(false, true);

                if (objNewDS != null)
                {
                    objNewDS.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
                    objNewDS.Event_MSDataSetComponentsChanged += new Delegate_ComponentsChanged(m_objMSDataSet_Event_MSDataSetComponentsChanged);
                    m_objMSDataSet = objNewDS;
                    if (objNewDS.GetListOfMsSeries().Count > 0 && objNewDS.ActiveComponent.Type == MSDataSetComponents.GraphicPlot)
                    {
                        m_objZedGraph = objNewDS.ActiveComponent.ZedGraph;
                        ChangeEnableStatus(true, true);
                    }
                }
                // Reached also when objNewDS is null, so the field then becomes null.
                m_objMSDataSet = objNewDS;
            }
            catch
            { }
        }

        /// <summary>
        /// change the enable status
        /// </summary>
        /// <param name="bEnable"></param>
        /// <param name="bReinitialize"></param>
        private void ChangeEnableStatus(bool bEnable, bool bReinitialize)
        {
            // bReinitialize reloads the curve list from m_objZedGraph, or clears it when disabling
            // or when no graph is held. The four editing controls follow bEnable, while the check
            // box is never disabled here.
            try
            {
                if (bReinitialize)
                {
                    if (bEnable && m_objZedGraph != null)
                    {
                        AddCurves2DropDown(m_objZedGraph, ddAssociatedCurve);
                    }
                    else
                    {
                        ddAssociatedCurve.Properties.Items.Clear();
                    }

                }
                ddAssociatedCurve.Enabled = bEnable;
                ddFillColor.Enabled = bEnable;
                btnFillArea.Enabled = bEnable;
                btnCancel.Enabled = bEnable;
            }
            catch
            {
            }
        }

        void objHost_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            m_Dispose();
        }

        /// <summary>
        /// Takes a host given after construction; the closing handler is added only when no host
        /// was set before, so a host passed to the constructor is not subscribed twice.
        /// </summary>
        public void InitHost(DockPanel objHost)
        {
            if (m_objHost == null && objHost != null)
            {
                objHost.ClosingPanel += new DockPanelCancelEventHandler(objHost_ClosingPanel);
            }
            m_objHost = objHost;
        }
        #endregion

        #region 事件处理：btnCancel,cbEnableFilling,ddAssociatedCurve, btnFillArea,ddFillColor

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_objHost.Close();
        }
        /// <summary>
        /// Shows a curve's current fill. A solid fill copies its color and ticks the box, and any
        /// other fill type clears the box. A curve that is not a LineItem throws inside the try and
        /// leaves the controls unchanged; a changed check state raises
        /// cbEnableFilling_CheckedChanged.
        /// </summary>
        private void RestoreFillStettings(LineItem objLine)
        {
            try
            {
                if (objLine.Line.Fill.Type == FillType.Solid)
                {
                    ddFillColor.Color = objLine.Line.Fill.Color;
                    cbEnableFilling.Checked = true;
                }
                else
                {
                    cbEnableFilling.Checked = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Wired to SelectedValueChanged in the designer. A null selection throws inside the try,
        /// so nothing happens.
        /// </summary>
        private void ddAssociatedCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CurveItem item = GetCurveItemByName(ddAssociatedCurve.EditValue.ToString());
                if (item != null)
                {
                    RestoreFillStettings(item as LineItem);
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies the check state to the selected curve. It registers the undo action before
        /// changing anything, then sets a solid fill in the chosen color with a white second color
        /// when ticked, or no fill when cleared. It saves the workspace configuration and repaints.
        /// </summary>
        private void cbEnableFilling_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CurveItem item = GetCurveItemByName(ddAssociatedCurve.EditValue.ToString());
                if (item != null)
                {
                    CurveSettings objCS = item.Tag as CurveSettings;
                    if (objCS != null)
                    {
                        // Off while HandleUndoRedo replays an action, so replayed changes are not
                        // recorded again.
                        if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                        {
                            RegisterFillStatus2XAxis4Undo(cbEnableFilling.Checked, ddFillColor.Color);
                        }
                        if (((DevExpress.XtraEditors.CheckEdit)sender).Checked)
                        {
                            (item as LineItem).Line.Fill.Color = ddFillColor.Color;
                            (item as LineItem).Line.Fill.Type = FillType.Solid;

                            objCS.FillColor = ddFillColor.Color;
                            objCS.FillColor2 = Color.White;
                            objCS.FillType = FillType.Solid;
                        }
                        else
                        {
                            (item as LineItem).Line.Fill.Type = FillType.None;
                            objCS.FillType = FillType.None;
                        }
                        // The fill lives both on the ZedGraph curve and in CurveSettings; writing
                        // the configuration keeps the saved workspace in step with what is drawn.
                        m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                        m_objZedGraph.Invalidate();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Forces filling on in the chosen color. Ticking the box first may already raise
        /// cbEnableFilling_CheckedChanged, which applies the same fill and may register an undo
        /// step; the lines after it apply the fill again in either case.
        /// </summary>
        private void btnFillArea_Click(object sender, EventArgs e)
        {
            try
            {
                CurveItem item = GetCurveItemByName(ddAssociatedCurve.EditValue.ToString());
                if (item != null)
                {
                    CurveSettings objCS = item.Tag as CurveSettings;
                    if (objCS != null)
                    {
                        cbEnableFilling.Checked = true;
                        (item as LineItem).Line.Fill.Color = ddFillColor.Color;
                        (item as LineItem).Line.Fill.Type = FillType.Solid;

                        objCS.FillColor = ddFillColor.Color;
                        objCS.FillType = FillType.Solid;
                        m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                        m_objZedGraph.Invalidate();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Searches every pane for a curve whose CurveSettings name matches and does not stop at
        /// the first hit, so with duplicate names the last match in the last pane wins. Returns
        /// null when nothing matches or the lookup throws, for example while m_objZedGraph is null.
        /// </summary>
        private CurveItem GetCurveItemByName(string szName)
        {
            CurveItem target = null;
            try
            {
                foreach (GraphPane pane in m_objZedGraph.MasterPane.PaneList)
                {
                    for (int i = 0; i < pane.CurveList.Count; i++)
                    {
                        CurveItem curve = pane.CurveList[i];
                        CurveSettings csettings = curve.Tag as CurveSettings;
                        if (csettings != null && csettings.Name == szName)
                        {
                            target = curve;
                        }
                    }
                }
            }
            catch { }
            return target;
        }

        /// <summary>
        /// A color change affects the curve only while filling is ticked; otherwise the new color
        /// waits in the editor until filling is turned on.
        /// </summary>
        private void ddFillColor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbEnableFilling.Checked)
                {
                    CurveItem item = GetCurveItemByName(ddAssociatedCurve.EditValue.ToString());
                    if (item != null)
                    {
                        CurveSettings objCS = item.Tag as CurveSettings;
                        if (objCS != null)
                        {
                            (item as LineItem).Line.Fill.Color = ddFillColor.Color;

                            // The chosen color is also kept in m_objActiveColor.
                            objCS.FillColor = m_objActiveColor = ddFillColor.Color;

                            m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                            m_objZedGraph.Invalidate();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs before the editor's value changes, so the old and new colors are both known and the
        /// undo step is recorded before EditValueChanged applies the color.
        /// </summary>
        private void ddFillColor_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && cbEnableFilling.Checked)
            {
                RegisterFillColor2XAxis4Undo((Color)e.OldValue, (Color)e.NewValue);
            }
        }

        #endregion

        #region interface implemention

        /// <summary>
        /// Reloads the captions from this form's resources for the given culture. If the argument
        /// is not a CultureInfo, null is passed and ResourceManager falls back to the current UI
        /// culture. The host caption comes from the shared ResWinComponents strings.
        /// </summary>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            ResourceManager rs = new ResourceManager("ValdeFen.WinComponents.Graphic.FillCurve2XAxis", typeof(FillCurve2XAxis).Assembly);

            CultureInfo oCUI = cultureInfo as CultureInfo;
            btnCancel.Text = rs.GetString("btnCancel.Text", oCUI);
            btnFillArea.Text = rs.GetString("btnFillArea.Text", oCUI);
            laActivateFilling.Text = rs.GetString("laActivateFilling.Text", oCUI);
            laAssociatedCurve.Text = rs.GetString("laAssociatedCurve.Text", oCUI);
            laFillColor.Text = rs.GetString("laFillColor.Text", oCUI);
            rs.ReleaseAllResources();

            if (m_objHost != null)
            {
                m_objHost.Text = ResWinComponents.dpFillArea;
            }
        }

        /// <summary>
        /// Enables and reloads the list when the new hosting component is a graphic plot, otherwise
        /// disables and clears it. An argument that is not an IWorkingComponent throws inside the
        /// try, leaving the state unchanged; m_objZedGraph itself is not replaced here.
        /// </summary>
        void GlobalAPI_Event_HostingContainerChanged(object objNewComp, object objLastComp, Guid nOldID, Guid nNewID)
        {
            try
            {
                if ((objNewComp as IWorkingComponent).Type != MSDataSetComponents.GraphicPlot)
                {
                    ChangeEnableStatus(false, true);
                }
                else
                {
                    ChangeEnableStatus(true, true);
                }
            }
            catch { }
        }
        #endregion

        //undo/redo
        Color m_objActiveColor;
        /// <summary>
        /// The nested initializer sets properties on the IDContainer that the UndoAction already
        /// owns rather than replacing it, recording the workspace, container and component IDs of
        /// the active component.
        /// </summary>
        private UndoAction NewUndoAction(UndoType nUndoType)
        {
            return new UndoAction(nUndoType)
            {
                IDContainer = { WorkspaceID = m_objMSDataSet.WorkSpace.ID, ContainerID = m_objMSDataSet.ActiveComponent.ContainerID, WSCID = m_objMSDataSet.ActiveComponent.ComponentID }
            };
        }

        /// <summary>
        /// Returns the pane that holds the selected curve, or Guid.Empty when the active component
        /// is not a graphic plot or any step of the lookup throws.
        /// </summary>
        private Guid GetPaneID4ActiveCurve()
        {
            Guid nguidPaneID = Guid.Empty;
            try
            {
                if (m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphicPlot)
                {
                    CurveItem objCurve = m_objMSDataSet.ActiveComponent.GetCurveItemByName(ddAssociatedCurve.EditValue.ToString());
                    CurveSettings objCS = objCurve.Tag as CurveSettings;
                    nguidPaneID = (m_objMSDataSet.ActiveComponent as GraphicPlot).GetPaneID(objCS);
                }
            }
            catch { }
            return nguidPaneID;
        }

        /// <summary>
        /// Records a color change for the selected curve. Only the color differs between the last
        /// and current configuration; the MSID is the same on both sides so replay finds the same
        /// curve.
        /// </summary>
        private void RegisterFillColor2XAxis4Undo(Color objLast, Color objCurrent)
        {
            try
            {
                UndoAction action = NewUndoAction(UndoType.FillColor2XAxis);
                action.IDContainer.PaneID = GetPaneID4ActiveCurve();
                action.IDContainer.MSID = m_objMSDataSet.GetMSIDByColumnName(ddAssociatedCurve.EditValue.ToString());
                XElement ele = action.ToXMLConfig();
                ele.Element("LastConfig").Element("FillColor").Value = objLast.Name;
                ele.Element("CurrentConfig").Element("FillColor").Value = objCurrent.Name;
                ele.Element("LastConfig").Element("MSID").Value = m_objMSDataSet.GetMSIDByColumnName(ddAssociatedCurve.EditValue.ToString()).ToString();
                ele.Element("CurrentConfig").Element("MSID").Value = m_objMSDataSet.GetMSIDByColumnName(ddAssociatedCurve.EditValue.ToString()).ToString();

                ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, action);
            }
            catch { }
        }

        /// <summary>
        /// Records a fill switch with the color unchanged on both sides; the last state is the
        /// negation of the new one, so unticking gives "True" as last and "False" as current.
        /// </summary>
        private void RegisterFillStatus2XAxis4Undo(bool bFillStatus, Color objColor)
        {
            try
            {
                UndoAction action = NewUndoAction(UndoType.FillStatus2XAxis);
                action.IDContainer.PaneID = GetPaneID4ActiveCurve();
                action.IDContainer.MSID = m_objMSDataSet.GetMSIDByColumnName(ddAssociatedCurve.EditValue.ToString());
                XElement ele = action.ToXMLConfig();
                ele.Element("LastConfig").Element("FillStatus").Value = (!bFillStatus).ToString();
                ele.Element("CurrentConfig").Element("FillStatus").Value = bFillStatus.ToString();
                ele.Element("LastConfig").Element("FillColor").Value = objColor.Name;
                ele.Element("CurrentConfig").Element("FillColor").Value = objColor.Name;
                ele.Element("LastConfig").Element("MSID").Value = m_objMSDataSet.GetMSIDByColumnName(ddAssociatedCurve.EditValue.ToString()).ToString();
                ele.Element("CurrentConfig").Element("MSID").Value = m_objMSDataSet.GetMSIDByColumnName(ddAssociatedCurve.EditValue.ToString()).ToString();

                ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, action);
            }
            catch { }

        }

        /// <summary>
        /// Redo replays an action's CurrentConfig. First the recorded component's window is brought
        /// forward and its pane selected, so the controls act on the right graph.
        /// </summary>
        void GlobalAPI_Event_DoRedo(UndoAction objUndoAction)
        {
            if (objUndoAction == null)
            {
                return;
            }
            try
            {
                //这里需要先设置活动窗口
                DecodeWSCFromUndoAction(objUndoAction);

                //这里需要先设置活动窗口为图形窗口
                if (m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphicPlot
                    && objUndoAction.IDContainer.PaneID != Guid.Empty)
                {
                    (m_objMSDataSet.ActiveComponent as GraphicPlot).PaneID = objUndoAction.IDContainer.PaneID;
                }


                // The pane is set only for a graphic plot with a recorded pane ID; an empty ID
                // keeps the current pane.
                HandleUndoRedo(objUndoAction, "Redo");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Undo replays an action's LastConfig, first restoring the recorded window and pane the
        /// same way as redo.
        /// </summary>
        void GlobalAPI_Event_DoUndo(UndoAction objUndoAction)
        {

            if (objUndoAction == null)
            {
                return;
            }
            try
            {
                DecodeWSCFromUndoAction(objUndoAction);

                //这里需要先设置活动窗口为图形窗口
                if (m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphicPlot
                    && objUndoAction.IDContainer.PaneID != Guid.Empty)
                {
                    (m_objMSDataSet.ActiveComponent as GraphicPlot).PaneID = objUndoAction.IDContainer.PaneID;
                }
                HandleUndoRedo(objUndoAction, "Undo");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks LastConfig for "Undo" or CurrentConfig for "Redo", and returns for any other
        /// direction before touching the registration flag. It replays the values by setting the
        /// controls, so their handlers write the fill back to the curve, the settings and the
        /// workspace.
        /// </summary>
        private void HandleUndoRedo(UndoAction objUndoAction, string szDirection)
        {

            try
            {
                XElement lastNode;

                if (szDirection == "Undo")
                {
                    lastNode = objUndoAction.LastConfig;
                }
                else if (szDirection == "Redo")
                {
                    lastNode = objUndoAction.CurrentConfig;
                }
                else
                {
                    return;
                }

                CurveSettings cs = null;
                // Registration is off while the controls change so the replay does not record new
                // undo steps. Both the normal path and the catch turn it back on.
                ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
                switch (objUndoAction.Type)
                {
                    case UndoType.FillStatus2XAxis:
                        Color objColor = Color.FromName(lastNode.Element("FillColor").Value);
                        bool bFill = bool.Parse(lastNode.Element("FillStatus").Value);
                        // The MSID was written as a number by the register methods and is parsed
                        // back as Int16 to find the curve's settings in the recorded container; a
                        // curve no longer found ends the replay.
                        cs = m_objMSDataSet.GetCurveSettingsByID(Int16.Parse(lastNode.Element("MSID").Value), objUndoAction.IDContainer.ContainerID);
                        if (cs == null)
                        {
                            break;
                        }
                        // Order matters: selecting the curve first lets its restore handler run,
                        // and then the recorded color and check state overwrite what it restored.
                        // For example, undoing a tick sets the box to false and the fill is
                        // removed.
                        ddAssociatedCurve.EditValue = cs.Name;
                        ddFillColor.Color = objColor;
                        cbEnableFilling.Checked = bFill;
                        break;


                    case UndoType.FillColor2XAxis:
                        Color objColor1 = Color.FromName(lastNode.Element("FillColor").Value);
                        cs = m_objMSDataSet.GetCurveSettingsByID(Int16.Parse(lastNode.Element("MSID").Value), objUndoAction.IDContainer.ContainerID);
                        if (cs == null)
                        {
                            break;
                        }
                        // Only the color is replayed; whether the fill is applied depends on the
                        // current check state, since the color handler writes only while it is
                        // ticked.
                        ddAssociatedCurve.EditValue = cs.Name;
                        ddFillColor.Color = objColor1;
                        break;

                    default:
                        break;
                }

                ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
            }
            catch
            {
                ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
            }
        }

        /// <summary>
        /// Brings forward the window of the component recorded in the action by looking up its data
        /// set, container and component by ID. Any lookup that fails returns without changes.
        /// </summary>
        private void DecodeWSCFromUndoAction(UndoAction objUndoAction)
        {
            try
            {
                if (m_objMSDataSet == null)
                {
                    return;
                }

                MSDataSet objMSDataSet = BaseComp.Menu.GetMSDataSetByID(objUndoAction.IDContainer.WorkspaceID);
                if (objMSDataSet == null)
                {
                    return;
                }
                WCContainer wcCon = objMSDataSet.GetWCContainer(objUndoAction.IDContainer.ContainerID);
                if (wcCon == null)
                {
                    return;
                }
                WorkspaceComponent wsc = wcCon.GetCompByID(objUndoAction.IDContainer.WSCID);
                if (wsc == null)
                {
                    return;
                }
                BaseComp.Menu.ActivateWindowByWSC(wsc);

                // The panel switches its own data set before broadcasting the change; if the
                // broadcast reaches this panel's handler, m_vChangeDataSet returns at once because
                // the set already matches.
                if (m_objMSDataSet != objMSDataSet)
                {
                    m_vChangeDataSet(objMSDataSet);
                    ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(this, objMSDataSet);
                }
            }
            catch { }
        }
    }
}
