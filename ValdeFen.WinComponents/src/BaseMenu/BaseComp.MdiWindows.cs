/*
 * Hosts a ribbon application's MDI child windows for graphic, scatter, table, calculation and
 * statistic views of measurement data sets, and switches the host between free-floating and tabbed
 * MDI layouts. Each created view window is wired to an Activated handler and to
 * MDIWindow_FormClosing. The Activated handler makes its view the active working component, resets
 * move-data-point mode and refreshes the ribbon and property panels. The closing handler asks for
 * confirmation, tears down the data set state, and on the last window clears undo history and
 * disposes the data set. All handlers share m_objCurDataSet, m_objCurrentForm and
 * m_cobjMSDataSetList, and most of them swallow exceptions silently.
 */
namespace ValdeFen.WinComponents.BaseMenu
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Runtime.Remoting.Lifetime;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UI;

    using ValdeFen.ApplStructure;
    using ValdeFen.Common;
    using ValdeFen.Utilities;
    using ValdeFen.WinComponents.Calculation;
    using ValdeFen.WinComponents.Graphic;
    using ValdeFen.WinComponents.Table;
    using ValdeFen.WinComponents.WorkCompStatistic;

    using MSDataSetComponents = ValdeFen.Common.Config.MSDataSetComponents;
    using MouseActions = ValdeFen.Common.Config.MouseActions;
    using Scaling = ValdeFen.Common.Config.Scaling;
    using UndoAction = ValdeFen.Utils.UndoAction;
    #endregion

    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        #region Button Events
        /// <summary>
        /// Starts single Y-axis zoom mode, but only when the active component of the current data
        /// set is a graphic; any failure, such as no current data set, is swallowed.
        /// </summary>
        private void btnSingleYAxisZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (m_objCurDataSet.ActiveComponent.Type == MSDataSetComponents.Graphic)
                {
                    // The active component's handler is attached just around the two notify calls
                    // and detached right after, so it is registered with the global mouse-action
                    // event only while this change is announced.
                    ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction += m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction;

                    ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maSingleYAxisZoom);
                    // The current text of the active-MS editor is passed along with the new mouse
                    // action.
                    ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.cmdmaSingleYAxisZoom,
                                                                   rbbeActiveMS.EditValue.ToString());
                    ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= m_objCurDataSet.ActiveComponent.
                                                                         EventHandle_ChangeMouseAction;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the current Down state of the tabbed-MDI toggle button to the whole MDI layout,
        /// the layout buttons, the saved user setting and the button's own images.
        /// </summary>
        private void InitTabbedMDI()
        {
            try
            {
                // Giving the DevExpress tabbed MDI manager the host form as its MdiParent turns
                // tabbed mode on, and null turns it off.
                xtraTabbedMdiManager1.MdiParent = btnMDITabbed.Down ? m_objHostForm : null;
                // Maximize is switched off on every open child in both modes.
                SwitchMaximizeOff();
                // Cascade and tile only make sense for floating windows, so the organize group and
                // its three layout buttons are disabled while tabbed mode is on.
                rblOrganize.Enabled = btnCascade.Enabled = btnHorizontal.Enabled = btnVertical.Enabled = !(btnMDITabbed.Down);
                // The choice is written to the user settings, so it is persisted however the
                // toggle was changed.
                ValdeFenAPI.GlobalAPI.UserSettings.MDITabbed = btnMDITabbed.Down;
                // Each state has its own set of large, small and disabled image indices, so the
                // button's look follows its Down state.
                if (btnMDITabbed.Down)
                {
                    btnMDITabbed.LargeImageIndex = 169;
                    btnMDITabbed.LargeImageIndexDisabled = 174;

                    btnMDITabbed.ImageIndex = 237;
                    btnMDITabbed.ImageIndexDisabled = 240;
                }
                else
                {
                    btnMDITabbed.LargeImageIndex = 173;
                    btnMDITabbed.LargeImageIndexDisabled = 172;

                    btnMDITabbed.ImageIndex = 239;
                    btnMDITabbed.ImageIndexDisabled = 238;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public entry point that sets the toggle programmatically, for example from saved user
        /// settings. Down has to be set first because the private overload reads only Down.
        /// </summary>
        public void InitTabbedMDI(bool value)
        {
            btnMDITabbed.Down = value;

            InitTabbedMDI();
        }

        private void btnMDITabbed_ItemClick(object sender, ItemClickEventArgs e)
        {
            InitTabbedMDI();
        }

        /// <summary>
        /// Walks the host form's controls to find the MDI client. For a control that is not an
        /// MdiClient the cast gives null, the loop over its Controls throws, the exception is
        /// swallowed, and the search moves on to the next control.
        /// </summary>
        private void SwitchMaximizeOff()
        {
            foreach (object curObj in m_objHostForm.Controls)
            {
                try
                {
                    MdiClient curMDIClient = curObj as MdiClient;
                    // Each MDI child is enumerated as an XtraForm, which matches the forms that
                    // CreateNewGraphView creates.
                    foreach (XtraForm curForm in curMDIClient.Controls)
                    {
                        curForm.MaximizeBox = false;
                    }
                    // The loop stops after the first MDI client has been processed.
                    break;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Cascade and both tile layouts act on the host's MDI children and are only enabled while
        /// tabbed mode is off.
        /// </summary>
        private void btnCascade_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_objHostForm.LayoutMdi(MdiLayout.Cascade);
        }

        private void btnHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_objHostForm.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void btnVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_objHostForm.LayoutMdi(MdiLayout.TileVertical);
        }

        #endregion

        /// <summary>
        /// Shared FormClosing handler for every MDI view window. A user close confirms and tears
        /// down this window's component, and on the last window the whole data set. A close caused
        /// by the MDI parent shutting down confirms once and prepares every data set for closing.
        /// Any exception is reported as a fatal system message.
        /// </summary>
        private void MDIWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            XtraForm window = sender as XtraForm;
            try
            {
                if (window != null && e.CloseReason == CloseReason.UserClosing)
                {
                    DialogResult result;
                    // The question is skipped when m_bHideCloseDecission is set, or when the
                    // current data set has no MS series and so nothing would be lost.
                    if (!m_bHideCloseDecission && m_objCurDataSet != null && m_objCurDataSet.GetListOfMsSeries().Count > 0)
                    {
                        result = MessageBox.Show(ResWinComponents.msgCloseComponent,ResWinComponents.dpCloseComponent, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result != DialogResult.Yes)
                        {
                            // Only a No answer cancels the close; a Yes answer lets teardown go
                            // on.
                            if (result == DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    // Windows whose Tag is a WorkspaceComponent get the full teardown. Other
                    // windows only hide the four context ribbon pages in the else branch.
                    WorkspaceComponent list = window.Tag as WorkspaceComponent;
                    if (list != null)
                    {
                        // A window's Name may hold an add-in Guid. A non-empty name that does not
                        // parse as a Guid throws inside the inner try and is ignored, so the
                        // add-in dictionary stays unchanged.
                        if (window.Name != string.Empty)
                        {
                            try
                            {
                                Guid addInId = new Guid(window.Name);
                                if (m_cobjAddIns.ContainsKey(addInId))
                                {
                                    m_cobjAddIns.Remove(addInId);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // When the workspace has a link container and this is its only component,
                        // the data set is prepared for closing without the prompt flag and taken
                        // out of the open data set list.
                        if (m_objCurDataSet != null && m_objCurDataSet.WorkSpace.LinkContainer != null &&
                            m_objCurDataSet.WorkSpace.NumComponents == 1)
                        {
                            m_bPrepareMSDataSetClose(m_objCurDataSet, false);
                            m_cobjMSDataSetList.Remove(m_objCurDataSet);
                        }

                        // With m_bRemoveWS set, the active component is also removed from its
                        // container before it is disposed below.
                        if (m_bRemoveWS && m_objCurDataSet != null)
                        {
                            m_objCurDataSet.RemoveComponentFromContainer(m_objCurDataSet.ActiveComponent);
                        }

                        // The active component is disposed and its reference cleared.
                        // Move-data-point mode is switched off because it belonged to that
                        // component.
                        if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
                        {
                            m_objCurDataSet.ActiveComponent.Dispose();
                            m_objCurDataSet.ActiveComponent = null;
                            if (cbMoveDataPoint.Checked)
                            {
                                cbMoveDataPoint.Checked = false;
                            }
                        }

                        // The window being closed is still a child of the host's first control
                        // during FormClosing, so a count of one there means this is the last open
                        // view.
                        if (m_objHostForm.Controls[0].Controls.Count == 1)
                        {
                            /// Es muss auch nachdem das letzte WindowsForm geschlossen wurde noch einmal das Undo-Event abgeschossen werden.
                            ValdeFenAPI.GlobalAPI.Notify_AllDataSetClosed(sender);
                            if (m_objCurDataSet != null)
                            {
                                // The undo thread is told to clear every undo item tied to this
                                // workspace's ID, since no view of it remains.
                                UndoAction.UndoIDContainer curIDContainer = new UndoAction.UndoIDContainer();
                                curIDContainer.WorkspaceID = m_objCurDataSet.WorkSpace.ID;
                                ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.
                                    Notify_RemoveUndoItems(this,
                                                           UndoAction.UndoClearTyp.Workspace,
                                                           curIDContainer);
                            }

                            /// ACHTUNG!!! Nachdem es nur eine m_objCurDataSet Referenz gibt muss diese zwischengespeichert werden, um unten auf
                            /// diese Referenz zugreifen zu können!!
                            if (m_objCurDataSet != null)
                            {
                                MSDataSet curMSDataSet = m_objCurDataSet;
                                // The data set list may already have been emptied by the
                                // single-component branch above. In that case listeners are told
                                // there is no active data set anymore.
                                if (m_cobjMSDataSetList.Count == 0)
                                {
                                    ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(this, null);
                                }
                                
                                // The workspace is removed from the global API only when the data
                                // set has a root MP. The data set is disposed either way.
                                if (curMSDataSet.RootMP != null)
                                {
                                    ValdeFenAPI.GlobalAPI.RemoveWorkspace(curMSDataSet.WorkSpace);
                                }
                                curMSDataSet.Dispose();
                            }
                            // With no view left there is nothing to open a synchronized view from,
                            // so all five open-sync buttons are disabled and the graphic bar is
                            // cleared.
                            btnOpenSyncCalc.Enabled = false;
                            btnOpenSyncGraph.Enabled = false;
                            btnOpenSyncScatter.Enabled = false;
                            btnOpenSyncStatistic.Enabled = false;
                            btnOpenSyncTable.Enabled = false;

                            UpdateGraphicBar(null);
                            sender = null;
                            GC.Collect();
                        }
                    }
                    else
                    {
                        ribbonPageCategory1.Pages[0].Visible = false;
                        ribbonPageCategory1.Pages[1].Visible = false;
                        ribbonPageCategory1.Pages[2].Visible = false;
                        ribbonPageCategory1.Pages[3].Visible = false;
                    }
                }

                else if (window != null && e.CloseReason == CloseReason.MdiFormClosing)
                {
                    // When the MDI parent closes, every child gets this event. If another handler
                    // has already cancelled, nothing more is done for this child.
                    if (e.Cancel) return;
                    // m_ShowCloseDialog is cleared before the question is shown, so the
                    // application-close question is asked only once, on the first child, and not
                    // again for the others. The default button is No.
                    if (m_ShowCloseDialog)
                    {
                        m_ShowCloseDialog = false;
                        DialogResult result = MessageBox.Show(ResWinComponents.laCloseApplication,
                                                              ResWinComponents.msgCloseApplication,
                                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                              MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.No || result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    // The loop runs backwards so that RemoveAt never shifts entries that are still
                    // to be visited. For example, with three data sets it handles indexes 2, 1 and
                    // 0. If preparing any data set fails, the shutdown is cancelled and the data
                    // sets not yet visited stay in the list.
                    for (int cnt = m_cobjMSDataSetList.Count - 1; cnt >= 0; cnt--)
                    {
                        if (!m_bPrepareMSDataSetClose(m_cobjMSDataSetList[cnt], false))
                        {
                            e.Cancel = true;
                            return;
                        }
                        m_cobjMSDataSetList.RemoveAt(cnt);
                    }
                }
            }
            catch (Exception ex)
            {
                SysMessage curMessage = new SysMessage(MsgLevel.Fatal, MsgCategory.Sys, MsgAccess.Intern, ex.Message);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, curMessage);
            }
        }

        /// <summary>
        /// A closed dock panel is removed from the dock manager so it is not kept as a dead panel.
        /// </summary>
        private void objDockPanel_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            m_objDockManger.RemovePanel((DockPanel)sender);
        }

        /// <summary>
        /// Activated handler for graphic windows. It looks for direct child controls named
        /// GraphicPlot only (no recursive search), makes each one found the active working
        /// component, and then updates the ribbon and notifies the tree and property views.
        /// </summary>
        public void GraphicView_Activated(object sender, EventArgs e)
        {
            try
            {
                XtraForm form = sender as XtraForm;
                // m_objCurrentForm is set before the search, so it points to this window even when
                // no plot is found or the data set is null.
                m_objCurrentForm = sender;
                Control[] controls = form.Controls.Find("GraphicPlot", false);
                WorkspaceComponent objWC = form.Tag as WorkspaceComponent;
                foreach (Control control in controls)
                {
                    GraphicPlot objGraphic = control as GraphicPlot;
                    if (objGraphic != null)
                    {
                        ChangeActiveWorkingComponent(objGraphic);
                        if (m_objCurDataSet != null)
                        {
                            // Move-data-point handlers are detached before the checkbox is
                            // cleared, so no handler stays attached to the previously active view.
                            if (cbMoveDataPoint.Checked)
                            {
                                DeregisterMDPHandlers();
                            }
                            cbMoveDataPoint.Checked = false;
                            // Both update buttons are first disabled and then re-enabled only from
                            // the data set's out-of-date flags. This keeps them from carrying over
                            // the state of the window that was active before.
                            btnUpdateCalc.Enabled = false;
                            btnUpdateStatistic.Enabled = false;
                            if (m_objCurDataSet.StatisticOutOfDate)
                            {
                                btnUpdateStatistic.Enabled = true;
                            }
                            if (m_objCurDataSet.CalculatorOutOfDate)
                            {
                                btnUpdateCalc.Enabled = true;
                            }
                            // The graph name shown to listeners is the workspace component's name
                            // when the Tag holds one, and the window title otherwise.
                            ValdeFenAPI.GlobalAPI.Notify_SelectedGraphChanged(this, objGraphic, objWC != null ? objWC.Name : form.Text);
                            ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objWC, "Select Graph MDI");
                            m_objCurrentForm = sender;
                            // The property panel gets the component only while the tabbed MDI
                            // manager has a selected page. Otherwise it is cleared with null.
                            if (xtraTabbedMdiManager1.SelectedPage != null)
                            {
                                ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(objGraphic);
                            }
                            else
                            {
                                ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(null);
                            }
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Activated handler for table windows, with the same steps as the graphic handler. It does
        /// not check m_objCurDataSet for null, so a missing data set throws and ends the handler
        /// silently after the component change.
        /// </summary>
        private void TableView_Activated(object sender, EventArgs e)
        {
            try
            {
                XtraForm form = sender as XtraForm;
                Control[] controls = form.Controls.Find("TableView", false);
                WorkspaceComponent objWC = form.Tag as WorkspaceComponent;
                foreach (Control control in controls)
                {
                    TableView objTableView = control as TableView;
                    if (objTableView != null)
                    {
                        ChangeActiveWorkingComponent(objTableView);
                        if (cbMoveDataPoint.Checked)
                        {
                            DeregisterMDPHandlers();
                        }
                        cbMoveDataPoint.Checked = false;
                        btnUpdateCalc.Enabled = false;
                        btnUpdateStatistic.Enabled = false;
                        if (m_objCurDataSet.StatisticOutOfDate)
                        {
                            btnUpdateStatistic.Enabled = true;
                        }
                        if (m_objCurDataSet.CalculatorOutOfDate)
                        {
                            btnUpdateCalc.Enabled = true;
                        }
                        ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objWC, "Select Table MDI");
                        m_objCurrentForm = sender;
                        if (xtraTabbedMdiManager1.SelectedPage != null)
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(objTableView);
                        }
                        else
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(null);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Activated handler for calculation windows. Besides the shared steps, it hides the curve,
        /// area, label and statistic button groups. It shows the navigation and data-set buttons
        /// only when the calc view's data set has at least one MS item.
        /// </summary>
        private void CalcView_Activated(object sender, EventArgs e)
        {
            try
            {
                XtraForm form = sender as XtraForm;
                Control[] controls = form.Controls.Find("CalcView", false);
                WorkspaceComponent objWC = form.Tag as WorkspaceComponent;
                foreach (Control control in controls)
                {
                    CalcView objCalcView = control as CalcView;
                    if (objCalcView != null)
                    {
                        ChangeActiveWorkingComponent(objCalcView);
                        if (cbMoveDataPoint.Checked)
                        {
                            DeregisterMDPHandlers();
                        }
                        cbMoveDataPoint.Checked = false;
                        btnUpdateCalc.Enabled = false;
                        btnUpdateStatistic.Enabled = false;
                        if (m_objCurDataSet.StatisticOutOfDate)
                        {
                            btnUpdateStatistic.Enabled = true;
                        }
                        if (m_objCurDataSet.CalculatorOutOfDate)
                        {
                            btnUpdateCalc.Enabled = true;
                        }
                        ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objWC, "Select Calc MDI");
                        m_objCurrentForm = sender;
                        vShowCurveButtons(false);
                        vShowAreaButtons(false);
                        vShowLabelButtons(false);
                        vShowStatistic(false);
                        if (objCalcView.MSDataSet.MSCollection.Count == 0)
                        {
                            vShowNavigationButtons(false);
                            vShowDataSetButtons(false);
                        }
                        else
                        {
                            vShowNavigationButtons(true);
                            vShowDataSetButtons(true);
                        }
                        if (xtraTabbedMdiManager1.SelectedPage != null)
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(objCalcView);
                        }
                        else
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(null);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Activated handler for statistic windows. It follows the same steps as the table handler,
        /// with its own tree selection text.
        /// </summary>
        private void StatisticView_Activated(object sender, EventArgs e)
        {
            try
            {
                XtraForm form = sender as XtraForm;
                m_objCurrentForm = sender;
                Control[] controls = form.Controls.Find("StatisticView", false);
                WorkspaceComponent objWC = form.Tag as WorkspaceComponent;
                foreach (Control control in controls)
                {
                    StatisticView objStatisticView = control as StatisticView;
                    if (objStatisticView != null)
                    {
                        ChangeActiveWorkingComponent(objStatisticView);
                        if (cbMoveDataPoint.Checked)
                        {
                            DeregisterMDPHandlers();
                        }
                        cbMoveDataPoint.Checked = false;
                        btnUpdateCalc.Enabled = false;
                        btnUpdateStatistic.Enabled = false;
                        if (m_objCurDataSet.StatisticOutOfDate)
                        {
                            btnUpdateStatistic.Enabled = true;
                        }
                        if (m_objCurDataSet.CalculatorOutOfDate)
                        {
                            btnUpdateCalc.Enabled = true;
                        }
                        ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objWC, "Select Statistic MDI");
                        m_objCurrentForm = sender;
                        if (xtraTabbedMdiManager1.SelectedPage != null)
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(objStatisticView);
                        }
                        else
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(null);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Activated handler for scatter windows. It also selects the current curve's linked MS in
        /// the tree and fills the ribbon's X and Y range editors from the scatter axes.
        /// </summary>
        private void ScatterView_Activated(object sender, EventArgs e)
        {
            try
            {
                XtraForm form = sender as XtraForm;
                m_objCurrentForm = sender;
                Control[] controls = form.Controls.Find("ScatterPlot", false);
                WorkspaceComponent objWC = form.Tag as WorkspaceComponent;
                foreach (Control control in controls)
                {
                    ScatterPlot objScatter = control as ScatterPlot;
                    if (objScatter != null)
                    {
                        ChangeActiveWorkingComponent(objScatter);
                        if (m_objCurDataSet != null)
                        {
                            if (cbMoveDataPoint.Checked)
                            {
                                DeregisterMDPHandlers();
                            }
                            cbMoveDataPoint.Checked = false;
                            // The current curve's Tag is cast to CurveSettings to reach the MS it
                            // is linked to, which then becomes the tree selection.
                            if (m_objCurDataSet.ActiveComponent.CurrentCurve != null)
                            {
                                ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(
                                    ((CurveSettings)m_objCurDataSet.ActiveComponent.CurrentCurve.Tag).LinkedMS, "");
                            }
                        }
                        // Unlike the other handlers, the update buttons are only switched on here
                        // and are never reset to disabled first.
                        if (m_objCurDataSet.StatisticOutOfDate)
                        {
                            btnUpdateStatistic.Enabled = true;
                        }
                        if (m_objCurDataSet.CalculatorOutOfDate)
                        {
                            btnUpdateCalc.Enabled = true;
                        }
                        // Each axis range is read for the current workspace ID and formatted with
                        // the format string that Config.IDP returns for the linked unit's decimal
                        // places. An axis with no linked MS leaves its editors unchanged.
                        CurveSettings axis = objScatter.GetXAxis();
                        if (axis != null && axis.LinkedMS != null)
                        {
                            rbbeXMax.EditValue =
                            axis.GetMaxValue(m_objCurDataSet.WorkSpace.ID).
                                ToString(
                                Config.IDP(
                                axis.LinkedMS.Unit
                                .DecimalPlaces));
                            rbbeXMin.EditValue =
                                axis.GetMinValue(
                                m_objCurDataSet.WorkSpace.
                                ID).ToString(Config.
                                IDP(
                                axis.LinkedMS.Unit
                                .DecimalPlaces));
                        }
                        axis = objScatter.GetYAxis();
                        if (axis != null && axis.LinkedMS != null)
                        {
                            rbbeYMax.EditValue =
                            axis.GetMaxValue(m_objCurDataSet.WorkSpace.ID).
                                ToString(
                                Config.IDP(
                                axis.LinkedMS.Unit
                                .DecimalPlaces));
                            rbbeYMin.EditValue =
                                axis.GetMinValue(
                                m_objCurDataSet.WorkSpace.
                                ID).ToString(Config.
                                IDP(
                                axis.LinkedMS.Unit
                                .DecimalPlaces));
                        }

                        ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objWC, "Select Graph MDI");
                        m_objCurrentForm = sender;
                        if (xtraTabbedMdiManager1.SelectedPage != null)
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(objScatter);
                        }
                        else
                        {
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(null);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Activated handler for interval statistic windows. Of the four context ribbon pages, only
        /// the fourth is shown, and the view and save groups are hidden.
        /// </summary>
        private void IntervalStatisticView_Activated(object sender, EventArgs e)
        {
            try
            {
                m_objCurrentForm = sender;
                ribbonPageCategory1.Pages[0].Visible = false;
                ribbonPageCategory1.Pages[1].Visible = false;
                ribbonPageCategory1.Pages[2].Visible = false;
                ribbonPageCategory1.Pages[3].Visible = true;
                rpgView.Visible = false;
                rpgSave.Visible = false;
                string t = rbBaseMenu.SelectedPage.Text;

                if (rbBaseMenu.SelectedPage.Text != t) rbBaseMenu.SelectedPage = ribbonPageCategory1.Pages[3];
                
            }
            catch 
            {
            }
        }

        #region MDPools
        /// <summary>
        /// Ends move-data-point mode. It resets the mouse action to normal with an empty status
        /// text, then detaches the mouse-action handler of every component in the active container,
        /// so each is detached no matter which one was attached.
        /// </summary>
        private void DeregisterMDPHandlers()
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
                ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.cmdmaNormal,
                                                               rbbeActiveMS.EditValue.ToString());
                if (m_objCurDataSet != null)
                {
                    WCContainer container = m_objCurDataSet.GetWCContainer(m_objCurDataSet.ActiveContainer);
                    if (container != null)
                    {
                        foreach (WorkspaceComponent component in container.Components)
                        {
                            ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= ((IWorkingComponent)component.IWorkComp).EventHandle_ChangeMouseAction;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reacts to changes in the current data set's MS items by comparing the operation string
        /// with four fixed, case-sensitive names. Any other operation is ignored.
        /// </summary>
        void m_objCurDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            try
            {
                if (e.Operation == "UpdateTimeRange")
                {
                    // After a time-range change, the workspace configuration is written back as
                    // XML and the new display start and stop are cached as navigation bounds.
                    m_objCurDataSet.WorkSpace.vWrite(m_objCurDataSet.WorkSpace.ConfigAsXML());
                    m_objNavigationStart = m_objCurDataSet.DisplayStart;
                    m_objNavigationStop = m_objCurDataSet.DisplayStop;
                }
                if (e.Operation == "add")
                {
                    UpdateGraphicBar(m_objCurDataSet);
                    // When an item is added, it becomes the active MS in the ribbon editor.
                    rbbeActiveMS.EditValue = e.ChangedCurveItems.Name;
                    // The Save button follows IsAnyDataChanged after add, remove and reload, so it
                    // is enabled only while there are unsaved changes.
                    btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                }
                if (e.Operation == "remove")
                {
                    UpdateGraphicBar(m_objCurDataSet);
                    btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                }
                if (e.Operation == "Reload")
                {
                    btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                }
            }
            catch
            {
            }

        }

        #endregion

        #region Initialisierung & Anlegen als einzelne Componenten

        /// <summary>
        /// Registers the data set with the base collection. Then it gives the current data set's
        /// active workspace component the window name and, when a root MP exists, sets that root as
        /// its host MP.
        /// </summary>
        private void InitWorkingComponent(XtraForm newForm, MSDataSet objMSDataSet, string szName)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_AddMSDataSet2BaseCollection(this, objMSDataSet);
                if (m_objCurDataSet != null)
                {
                    m_objCurDataSet.ActiveWorkspaceComponent.Name = szName;
                    if (m_objCurDataSet.RootMP != null)
                    {
                        m_objCurDataSet.ActiveWorkspaceComponent.HostMP = m_objCurDataSet.RootMP;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Creates a floating or tabbed graphic window for a data set container. It builds the form
        /// and plot, hooks the shared Activated and FormClosing handlers, registers the data set,
        /// shows the window, and marks its series curves active. Any exception is swallowed, so a
        /// failed build leaves no notification.
        /// </summary>
        public void CreateNewGraphView(string szName, object objDataSet, WorkspaceComponent objWSC, Guid nContainerID, Guid nCompID)
        {
            try
            {
                XtraForm newForm = new XtraForm();
                newForm.MdiParent = m_objHostForm;
                newForm.Text = szName;
                // The plot is created in linear scaling for the given container and component IDs.
                GraphicPlot objGraphic = new GraphicPlot(newForm, objDataSet, nContainerID, true, nCompID,
                                                         Scaling.Linear);
                objGraphic.Dock = DockStyle.Fill;
                objGraphic.BorderStyle = BorderStyle.None;
                // An empty name falls back to the plot's default name. That title is what gets
                // passed to InitWorkingComponent, while Notify_SelectedGraphChanged still receives
                // the original szName.
                if (szName == string.Empty)
                {
                    newForm.Text = ((IWorkingComponent)objGraphic).DefaultName;
                }
                newForm.Controls.Add(objGraphic);
                newForm.Activated += new EventHandler(GraphicView_Activated);
                newForm.FormClosing += new FormClosingEventHandler(MDIWindow_FormClosing);
                newForm.Icon = GetApplicationIcon();
                // Maximize stays off so that it matches what SwitchMaximizeOff enforces for
                // existing children.
                newForm.MaximizeBox = false;
                // The Tag is set only when a workspace component is given. Without it,
                // MDIWindow_FormClosing takes the branch that only hides the ribbon pages.
                if (objWSC != null)
                {
                    newForm.Tag = objWSC;
                }
                InitWorkingComponent(newForm, objGraphic.MSDataSet, newForm.Text);
                newForm.Show();

                // After the window is shown, every curve in the plot's container is set so that
                // exactly the series curves are active and all others are inactive.
                foreach (CurveSettings curveSettings in
                    objGraphic.MSDataSet.GetWCContainer(((IWorkingComponent)objGraphic).ContainerID).Curves)
                {
                    curveSettings.IsActive = false;
                    if (curveSettings.IsSeries)
                    {
                        curveSettings.IsActive = true;
                    }
                }
                ValdeFenAPI.GlobalAPI.Notify_SelectedGraphChanged(this, objGraphic, szName);
            }
            catch 
            {
            }
        }

        #endregion

        #region Buttons aus dem Vergleich zwischen Objekten
        
        /// <summary>
        /// Opens a synchronized graphic view for the window that is current. It only acts when that
        /// window carries a workspace component and the current data set does not already contain a
        /// graphic component.
        /// </summary>
        private void btnOpenSyncGraph_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                XtraForm form = m_objCurrentForm as XtraForm;
                if (form != null)
                {
                    WorkspaceComponent objWC = form.Tag as WorkspaceComponent;
                    if (objWC != null)
                    {
                        if (!CheckMSDataSetContainsComponent(MSDataSetComponents.Graphic, m_objCurDataSet))
                        {
                            // The new view gets an empty name, so it takes the default name. It
                            // uses the active component's container and Guid.Empty as the
                            // component ID.
                            CreateNewGraphView(string.Empty, m_objCurDataSet, null, m_objCurDataSet.ActiveComponent.ContainerID, Guid.Empty);
                        }
                    }

                }
            }
            catch
            {
            }
        }

        #endregion
    }

}
