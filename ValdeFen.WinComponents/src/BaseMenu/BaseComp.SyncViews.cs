/*
 * Opens the MDI child windows and floating dock panels that show synchronized views (table,
 * calculator, statistic, scatter, hydraulic calculation, interval statistic) over a shared
 * MSDataSet, and loads user add-ons into a ribbon page. Each Create method builds an XtraForm
 * under m_objHostForm, docks the view into it, wires the Activated and FormClosing handlers, and
 * registers the form through InitWorkingComponent before showing it. The sync button handlers act
 * on the current form and m_objCurDataSet, and CheckMSDataSetContainsComponent blocks a second
 * view of the same type in the active container. ChangeActiveWorkingComponent moves the data set's
 * active component and container and raises the matching global notifications. Most methods
 * swallow exceptions, so a failure leaves the UI unchanged and tells the caller nothing.
 */
using System;
using DevExpress.XtraWizard;
using ValdeFen.WinComponents.Graphic;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Reflection.Emit;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Localization;
using ValdeFen.Templates;
using DevExpress.XtraPrinting;
using DevExpress.XtraWizard.Pages;

namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        #region Methods

        /// <summary>
        /// Builds a table view window over objDataSet for the given container and component IDs.
        /// When objWSC is given it is kept in the form's Tag, which the sync button handlers
        /// require before they act; the buttons themselves pass null, so the windows they open
        /// carry no Tag.
        /// </summary>
        public void CreateNewTableView(string szName, object objDataSet, 
            WorkspaceComponent objWSC, Guid nContainerID, Guid nCompID)
        {
            try
            {
                XtraForm objForm = new XtraForm();
                objForm.MdiParent = m_objHostForm;
                objForm.Text = szName;
                // The view is created before the caption fallback below, because its DefaultName
                // supplies the title when szName is empty.
                Table.TableView objTableView = new Table.TableView(objForm, objDataSet, 
                    nContainerID, nCompID);
                objTableView.Dock = DockStyle.Fill;
                objTableView.BorderStyle = BorderStyle.None;
                if (szName == string.Empty)
                {
                    objForm.Text = objTableView.DefaultName;
                }
                objForm.Controls.Add(objTableView);
                // Activated drives the ribbon state for this window and FormClosing goes through
                // the shared MDI close handler; every view type below wires the same FormClosing
                // handler.
                objForm.Activated += new EventHandler(TableView_Activated);
                objForm.FormClosing += new FormClosingEventHandler(MDIWindow_FormClosing);
                objForm.Icon = GetApplicationIcon();
                objForm.MaximizeBox = false;
                if (objWSC != null)
                {
                    objForm.Tag = objWSC;
                }
                 // The view's own MSDataSet is registered, not objDataSet, and this happens before
                 // Show so the window is known before its first Activated event.
                 InitWorkingComponent(objForm, objTableView.MSDataSet, objForm.Text);
                objForm.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens a table view bound to the current data set's active container, but only when the
        /// current form is a workspace window (Tag holds a WorkspaceComponent) and that container
        /// has no table view yet. After opening, it sends an "UpdateTimeRange" items-changed notice
        /// scoped to the same container ID.
        /// </summary>
        private void btnOpenSyncTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                XtraForm objForm = m_objCurrentForm as XtraForm;
                if (objForm != null)
                {
                    WorkspaceComponent objWSC = objForm.Tag as WorkspaceComponent;
                    if (objWSC != null)
                    {
                        // CheckMSDataSetContainsComponent also posts an "already open" message to
                        // the user when it returns true.
                        if (!CheckMSDataSetContainsComponent(MSDataSetComponents.Table, m_objCurDataSet))
                        {
                            // The new view gets no WorkspaceComponent and an empty component ID;
                            // its container comes from the active component rather than the
                            // ActiveContainer property used by the calculator handler.
                            CreateNewTableView(string.Empty, m_objCurDataSet, null, 
                                                            m_objCurDataSet.ActiveComponent.ContainerID, Guid.Empty);
                            MSItemsChanged_EventArgs objArg = new MSItemsChanged_EventArgs
                            (null, "UpdateTimeRange");
                            objArg.ContainerID = m_objCurDataSet.ActiveComponent.ContainerID;
                            m_objCurDataSet.Notify_MSItemsChanged(this, objArg);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same window construction as the table view, except the form is sized from the calculator
        /// control's own dimensions plus a 25 by 40 margin for the frame.
        /// </summary>
        public void CreateNewCalcView(string szName, object objDataSet, 
            WorkspaceComponent objWSC, Guid nContainerID, Guid nCompID)
        {
            try
            {
                XtraForm objForm = new XtraForm();
                objForm.MdiParent = m_objHostForm;
                objForm.Text = szName;
                Calculation.CalcView objCalcView = new Calculation.CalcView(objForm, objDataSet, nContainerID, nCompID);
                objCalcView.Dock = DockStyle.Fill;
                objCalcView.BorderStyle = BorderStyle.None;
                if (szName == string.Empty)
                {
                    objForm.Text = objCalcView.DefaultName;
                }
                // The size is captured before the control is added, because a Fill-docked control
                // is resized to the form's client area once added. Example: a 500 by 300 view
                // gives a 525 by 340 form.
                Size objSize = new Size(objCalcView.Width + 25, objCalcView.Height + 40);
                objForm.Controls.Add(objCalcView);
                objForm.Activated += new EventHandler(CalcView_Activated);
                objForm.FormClosing += new FormClosingEventHandler(MDIWindow_FormClosing);
                objForm.Icon = GetApplicationIcon();
                objForm.MaximizeBox = false;
                if (objWSC != null)
                {
                    objForm.Tag = objWSC;
                }
                InitWorkingComponent(objForm, objCalcView.MSDataSet, objForm.Text);
                objForm.Show();
                // The saved size is applied only after Show.
                objForm.Size = objSize;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Calculator counterpart of the table button: same Tag and duplicate checks, but the
        /// container comes from m_objCurDataSet.ActiveContainer for both the view and the
        /// "UpdateTimeRange" notice.
        /// </summary>
        private void btnOpenSyncCalc_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                XtraForm objForm = m_objCurrentForm as XtraForm;
                if (objForm != null)
                {
                    WorkspaceComponent objWSC = objForm.Tag as WorkspaceComponent;
                    if (objWSC != null)
                    {
                        if (!CheckMSDataSetContainsComponent(MSDataSetComponents.Calculator, m_objCurDataSet))
                        {
                            CreateNewCalcView(string.Empty, m_objCurDataSet, null, 
                                                               m_objCurDataSet.ActiveContainer, Guid.Empty);
                            MSItemsChanged_EventArgs objArg = new MSItemsChanged_EventArgs(null, 
                                                                              "UpdateTimeRange");
                            objArg.ContainerID = m_objCurDataSet.ActiveContainer;
                            m_objCurDataSet.Notify_MSItemsChanged(this, objArg);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds a statistic view window in the same way as the table view, registering the view's
        /// own MSDataSet before showing it.
        /// </summary>
        public void CreateNewStatisticView(string szName, object objDataSet, 
            WorkspaceComponent objWSC, Guid nContainerID, Guid nCompID)
        {
            try
            {
                XtraForm objForm = new XtraForm();
                objForm.MdiParent = m_objHostForm;
                objForm.Text = szName;
                WorkCompStatistic.StatisticView objStatisticView = 
                    new WorkCompStatistic.StatisticView(objForm, objDataSet, nContainerID, nCompID);
                objStatisticView.Dock = DockStyle.Fill;
                objStatisticView.BorderStyle = BorderStyle.None;
                if (szName == string.Empty)
                {
                    objForm.Text = objStatisticView.DefaultName;
                }
                objForm.Controls.Add(objStatisticView);
                objForm.Activated += new EventHandler(StatisticView_Activated);
                objForm.FormClosing += new FormClosingEventHandler(MDIWindow_FormClosing);
                objForm.Icon = GetApplicationIcon();
                objForm.MaximizeBox = false;
                if (objWSC != null)
                {
                    objForm.Tag = objWSC;
                }
                 InitWorkingComponent(objForm, objStatisticView.MSDataSet, objForm.Text);
                objForm.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens a statistic view for the active component's container under the same Tag and
        /// duplicate checks as the other sync buttons, but sends no "UpdateTimeRange" notice
        /// afterwards.
        /// </summary>
        private void btnOpenSyncStatistic_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                XtraForm objForm = m_objCurrentForm as XtraForm;
                if (objForm != null)
                {
                    WorkspaceComponent objWSC = objForm.Tag as WorkspaceComponent;
                    if (objWSC != null)
                    {
                        if (!CheckMSDataSetContainsComponent(MSDataSetComponents.Statistic, m_objCurDataSet))
                        {
                            CreateNewStatisticView(string.Empty, m_objCurDataSet, null, 
                                                                m_objCurDataSet.ActiveComponent.ContainerID, Guid.Empty);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds a scatter plot window for the chosen X and Y axis indices.
        /// </summary>
        public void CreateNewScatterView(string szName, object objDataSet, short nXAxis, 
            short nYAxis, WorkspaceComponent objWSC, Guid nContainerID, Guid nCompID)
        {
            try
            {
                XtraForm objForm = new XtraForm();
                objForm.MdiParent = m_objHostForm;
                objForm.Text = szName;
                // The literal true passed here is a ScatterPlot constructor option whose meaning
                // is not shown.
                ScatterPlot objScatterView = new ScatterPlot(objForm, objDataSet, nXAxis,
                                                        nYAxis, nContainerID, true, nCompID);
                objScatterView.Dock = DockStyle.Fill;
                objScatterView.BorderStyle = BorderStyle.None;
                if (szName == string.Empty)
                {
                    objForm.Text = objScatterView.DefaultName;
                }
                objForm.Controls.Add(objScatterView);
                objForm.Activated += new EventHandler(ScatterView_Activated);
                objForm.FormClosing += new FormClosingEventHandler(MDIWindow_FormClosing);
                objForm.Icon = GetApplicationIcon();
                objForm.MaximizeBox = false;

                // Unlike the other Create methods, InitWorkingComponent runs only when no
                // WorkspaceComponent is supplied; a window that gets a Tag is not registered here.
                if (objWSC != null)
                {
                    objForm.Tag = objWSC;
                }
                else
                {
                    InitWorkingComponent(objForm, objScatterView.MSDataSet, objForm.Text);
                }
                objForm.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the floating axis selection panel used before a scatter view is created, instead
        /// of creating the view directly. Nothing happens if the active container already has a
        /// scatter view, if a dock panel titled dpDefineScatter already exists, or if there is no
        /// current data set.
        /// </summary>
        private void btnOpenSyncScatter_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ScatterSelection objSelection = null;
                int nLeft;
                int nUp;
                DockPanel panel;
                if (CheckMSDataSetContainsComponent(MSDataSetComponents.Scatter, m_objCurDataSet))
                {
                    return;
                }

                bool blnOpen = true;
                // The whole panel list is scanned, and any single match is enough to skip opening.
                foreach (DockPanel objPanel in m_objDockManger.Panels)
                {
                    if (objPanel.Text == ResWinComponents.dpDefineScatter)
                    {
                        blnOpen = false;
                    }
                }

                if (blnOpen)
                {
                    if (m_objCurDataSet != null)
                    {
                        objSelection = new ScatterSelection(this, m_objCurDataSet);

                        // Centers the panel on the primary screen's working area. Example: a 1920
                        // by 1040 area and a 400 by 300 selection give nLeft = 960 - 200 = 760 and
                        // nUp = 520 - 150 = 370.
                        nLeft = Screen.PrimaryScreen.WorkingArea.Width / 2 - objSelection.Size.Width / 2;
                        nUp = Screen.PrimaryScreen.WorkingArea.Height / 2 - objSelection.Size.Height / 2;
                        panel = m_objDockManger.AddPanel(
                                                new Point(nLeft, nUp));
                        // The shared closed-panel handler is attached so the panel is handled like
                        // the other floating panels once it closes.
                        panel.ClosedPanel += new DockPanelEventHandler(objDockPanel_ClosedPanel);
                        panel.Text = ResWinComponents.dpScatterSelection;
                        panel.Dock = DockingStyle.Float;
                        panel.Controls.Add(objSelection);
                        // The selection control keeps its hosting panel in m_objHost, and its own
                        // handler is hooked to ClosingPanel so it can react before the panel
                        // closes.
                        objSelection.m_objHost = panel;
                        objSelection.m_objHost.ClosingPanel += 
                            new DockPanelCancelEventHandler(objSelection.m_objHost_ClosingPanel);
                        // Float size adds 5 by 20 to the control size for the panel frame and
                        // caption.
                        panel.FloatSize = new Size(objSelection.Size.Width + 5,
                                                            objSelection.Size.Height + 20);
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Called with the axes picked in the selection panel, and creates the scatter view only
        /// when the current form is a workspace window. Unlike the button handlers, it does not
        /// repeat the duplicate check.
        /// </summary>
        public void CreateSyncScatterFromMenu(short nXAxis, short nYAxis)
        {
            try
            {
                XtraForm objForm = m_objCurrentForm as XtraForm;
                if (objForm != null)
                {
                    WorkspaceComponent objWSC = objForm.Tag as WorkspaceComponent;
                    if (objWSC != null)
                    {
                        CreateNewScatterView(string.Empty, m_objCurDataSet, nXAxis, nYAxis, null, 
                                         m_objCurDataSet.ActiveComponent.ContainerID, Guid.Empty);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows a hydraulic calculation view in a floating dock panel instead of an MDI window.
        /// The view is built first because its DefaultName names the panel when szName is empty,
        /// and that name is also what decides whether such a panel is already open.
        /// </summary>
        public void CreateSynchedHydraulicCalcView(string szName, object objDataSet, WorkspaceComponent objWSC)
        {
            try
            {
                bool blnOpen = true;
                // The view gets no host here; InitHost below links it to the panel once the panel
                // exists. objWSC is not used in this method.
                Calculation.HydraulicCalcView objCalcView = new Calculation.HydraulicCalcView(null, objDataSet);
                objCalcView.Dock = DockStyle.Fill;
                objCalcView.BorderStyle = BorderStyle.None;
                if (szName == string.Empty)
                {
                    szName = objCalcView.DefaultName;
                }
                foreach (DockPanel objPanel in m_objDockManger.Panels)
                {
                    if (objPanel.Text == szName)
                    {
                        blnOpen = false;
                    }
                }

                if (blnOpen)
                {
                    Size objSize = new Size(objCalcView.Width, objCalcView.Height);
                    // Places the panel near the top-right of the primary screen. Example: a
                    // 1920-wide working area and a 600-wide view give nLeft = 1920 - 600 - 15 =
                    // 1305, with the top at 10.
                    int nLeft = Screen.PrimaryScreen.WorkingArea.Width - objSize.Width- 15; 
                    DockPanel objPanel = m_objDockManger.AddPanel(new Point(nLeft, 10));
                    objPanel.ClosedPanel += new DockPanelEventHandler(objDockPanel_ClosedPanel);
                    objPanel.Text = szName;
                    objPanel.Dock = DockingStyle.Float;
                    objPanel.Controls.Add(objCalcView);
                    objCalcView.InitHost(objPanel);
                    objPanel.FloatSize = new Size(objSize.Width + 5, objSize.Height + 20);
                }
                else
                {
                    // A panel with this name already exists, so the view built for the name check
                    // is disposed without being shown.
                    objCalcView.Dispose();
                }
            }
            catch (ErrorException eex)
            {
                GlobalAPI.Notify_Message(this, eex.SysMessage);
            }
        }

        /// <summary>
        /// Makes objWComp the active component of its own data set. A global active-data-set notice
        /// is sent first when that set differs from m_objCurDataSet. A container-change notice goes
        /// out only when the component sits in another container than the set's current
        /// ActiveContainer, and it carries both the old and new component and container IDs.
        /// </summary>
        private void ChangeActiveWorkingComponent(IWorkingComponent objWComp)
        {
            MSDataSet objSet = objWComp.WorkspaceDataSet;
            // The previous active component is read before it is overwritten, so the
            // container-change notice can report it.
            IWorkingComponent objOldComp = objSet.ActiveComponent;
            if (m_objCurDataSet != objSet)
            {
                GlobalAPI.Notify_ActiveMSDataSetChanged(this, objSet);
            }
            if (objSet != null)
            {
                objSet.ActiveComponent = objWComp;
                if (objSet.ActiveContainer != objWComp.ContainerID)
                {
                    // The old container ID is saved before ActiveContainer is overwritten, for the
                    // same reason.
                    Guid nOldID = objSet.ActiveContainer;
                    objSet.ActiveContainer = objWComp.ContainerID;

                    GlobalAPI.Notify_HostingContainerChanged(
                            objWComp, objOldComp, nOldID, objWComp.ContainerID);
                }
                // The graphic bar and the component-change notice are refreshed on every
                // activation, even when the container did not change.
                UpdateGraphicBar(objSet);
                objSet.Notify_ComponentsChanged(objSet);
            }
        }

        /// <summary>
        /// Ribbon update for a window hosting a hydraulic calculation view. Only direct children
        /// named "HydraulicCalcView" are searched (the false argument), and the state is set for
        /// each match.
        /// </summary>
        private void HydraulicCalcView_Activated(object sender, EventArgs e)
        {
            XtraForm objForm = sender as XtraForm;
            Control[] objControls = objForm.Controls.Find("HydraulicCalcView", false);
            WorkspaceComponent objWSC = objForm.Tag as WorkspaceComponent;
            foreach (Control objControl in objControls)
            {
                Calculation.HydraulicCalcView objCalcView = objControl as Calculation.HydraulicCalcView;
                if (objCalcView != null)
                {
                    ChangeActiveWorkingComponent(objCalcView);
                    // Both update buttons are cleared first and then re-enabled only for the parts
                    // the current data set marks as out of date.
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
                    GlobalAPI.Notify_SelectedTreeItemChanged(objWSC, "Select HydraulicCalc MDI");
                    // The window is recorded as current, so later sync actions and Tag checks
                    // refer to it.
                    m_objCurrentForm = sender;
                    vShowCurveButtons(false);
                    vShowAreaButtons(false);
                    vShowLabelButtons(false);
                    vShowStatistic(false);
                    // With an empty measurement collection the navigation and data set buttons are
                    // hidden, because they would have nothing to act on.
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

                    // The property grid gets this view only while the tabbed MDI manager has a
                    // selected page; otherwise it is cleared with null.
                    if (xtraTabbedMdiManager1.SelectedPage != null)
                    {
                        GlobalAPI.Notify_DataSetPropertiesUpdate(objCalcView);
                    }
                    else
                    {
                        GlobalAPI.Notify_DataSetPropertiesUpdate(null);
                    }
                 }
            }
        }

        /// <summary>
        /// Builds an interval statistic window for one measurement point and statistic. It takes no
        /// data set and container, and it never calls InitWorkingComponent, so it is not registered
        /// as a working component here.
        /// </summary>
        public void CreateNewISView(string szName, WorkspaceComponent objWSC, MeasurementPoint objMP, IntervalStatistic objStatistic, Guid nCompID)
        {
            try
            {
                XtraForm objForm = new XtraForm();
                objForm.MdiParent = m_objHostForm;
                objForm.Text = szName;
                WorkCompStatistic.IntervalStatisticView objISView = new WorkCompStatistic.IntervalStatisticView(objForm, nCompID, objStatistic, objMP);
                objISView.Dock = DockStyle.Fill;
                objISView.BorderStyle = BorderStyle.None;
                if (szName == string.Empty)
                {
                    objForm.Text = objISView.DefaultName;
                }
                objForm.Controls.Add(objISView);
                objForm.Activated += new EventHandler(IntervalStatisticView_Activated);
                objForm.FormClosing += new FormClosingEventHandler(MDIWindow_FormClosing);
                objForm.Icon = GetApplicationIcon();
                objForm.MaximizeBox = false;
                if (objWSC != null)
                {
                    objForm.Tag = objWSC;
                }
                objForm.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hides the column chooser and filter editor entries in a grid column menu. Items are
        /// recognized by the GridStringId stored in their Tag, and items without a Tag are left as
        /// they are.
        /// </summary>
        public void vRemoveMenuUnusedGridControlMenuItems(GridViewColumnMenu menu)
        {
            try
            {
                GridStringId localizationID;
                foreach (DevExpress.Utils.Menu.DXMenuItem objItem in menu.Items)
                {
                    if (objItem.Tag != null)
                    {
                        localizationID = (GridStringId)objItem.Tag;
                        if (localizationID == GridStringId.MenuColumnColumnCustomization ||
                            localizationID == GridStringId.MenuColumnFilterEditor)
                        {
                            objItem.Visible = false;
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens a synchronized view of the requested type by calling the matching ribbon handler
        /// directly. The shown handlers ignore their sender and event arguments, so null is passed
        /// for both. Enum values with no case do nothing.
        /// </summary>
        public void StartSyncView(MSDataSetComponents nComponent)
        {
            try
            {
                switch (nComponent)
                {
                    case MSDataSetComponents.Graphic:
                        btnOpenSyncGraph_ItemClick(null, null);
                        break;
                    case MSDataSetComponents.Table:
                        btnOpenSyncTable_ItemClick(null, null);
                        break;
                    case MSDataSetComponents.Scatter:
                        btnOpenSyncScatter_ItemClick(null, null);
                        break;
                    case MSDataSetComponents.Statistic:
                        btnOpenSyncStatistic_ItemClick(null, null);
                        break;
                    case MSDataSetComponents.Calculator:
                        btnOpenSyncCalc_ItemClick(null, null);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true, after posting an "already open" instruction message, when the active
        /// container already holds a component of the given type. The container is looked up in
        /// objMSDS by m_objCurDataSet's ActiveContainer, so both are expected to be the same set.
        /// Returns false when the container is not found, when no component matches, or when any
        /// exception occurs.
        /// </summary>
        private bool CheckMSDataSetContainsComponent(MSDataSetComponents nComponent, MSDataSet objMSDS)
        {
            try
            {
                WCContainer objContainer = objMSDS.GetWCContainer(m_objCurDataSet.ActiveContainer);
                if (objContainer != null)
                {
                    foreach (WorkspaceComponent objComp in objContainer.Components)
                    {
                        if (objComp.Type == nComponent)
                        {
                            SysMessage objMessage = new SysMessage(MsgLevel.Instruction, MsgCategory.Message,
                                                                                     MsgAccess.Access, ResMessages.inSyncCompAlreadyOpen);
                            GlobalAPI.Notify_Message(this, objMessage);
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Shows the application configuration control in a modal dialog.
        /// </summary>
        private void btnInstallAddOn_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                XtraForm objForm = new XtraForm();
                objForm.Text = ResWinComponents.dpAppConfig;
                // The literal 1 is passed to the GlobalConfig constructor as is; its meaning is
                // not shown.
                GlobalConfig.GlobalConfig objGlobalConfig = new ValdeFen.WinComponents.GlobalConfig.GlobalConfig(objForm, 1);
                objForm.ClientSize = new Size(objGlobalConfig.Size.Width, objGlobalConfig.Size.Height);
                objForm.Icon = GetApplicationIcon();
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Controls.Add((Control)objGlobalConfig);
                objForm.SizeChanged += new EventHandler(objFormAppConfig_SizeChanged);
                // SetBounds overrides the ClientSize set above, giving the outer window the
                // control size plus 15 by 28 and placing it at 100,100.
                objForm.SetBounds(100, 100, objGlobalConfig.Size.Width + 15, objGlobalConfig.Size.Height + 28);
                objForm.ShowDialog();
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed explicitly once the dialog returns.
                objForm.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every ribbon group named "rbpgUserAddons" from the add-on page. Indices are
        /// collected in ascending order and removed from the last one back, so removing one group
        /// does not shift the indices still waiting. Example: matches at 2 and 5 remove 5 first,
        /// then 2.
        /// </summary>
        private void ClearAddOns(object sender, ItemClickEventArgs e)
        {
            try
            {
                List<int> arrResult = new List<int>();
                for (int i = 0; i < rbpAddOns.Groups.Count; i++)
                {
                    if (rbpAddOns.Groups[i].Name == "rbpgUserAddons")
                    {
                        arrResult.Add(i);
                    }
                }
                while (arrResult.Count > 0)
                {
                    rbpAddOns.Groups.RemoveAt(arrResult[arrResult.Count - 1]);
                    arrResult.RemoveAt(arrResult.Count - 1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the user add-on ribbon group from the table returned by
        /// TemplateLoader.GetAddOns, first removing any groups left from an earlier load. The group
        /// is created only when the table has rows.
        /// </summary>
        public void LoadUserAddOns()
        {
            try
            {
                RibbonPageGroup objGroup = null;
                ClearAddOns(null, null);
                DataTable objAddOns = TemplateLoader.GetAddOns();
                if (objAddOns.Rows.Count > 0)
                {
                    objGroup = new RibbonPageGroup(ResWinComponents.rbbiUserAddOns);
                    objGroup.Name = "rbpgUserAddons";
                    rbpAddOns.Groups.Add(objGroup);
                }
                string szItemID;
                ValdeFen.Templates.TemplateHost objHost;
                ValdeFen.Templates.ITemplateComponent objCacheItem;
                string szName;
                System.IO.MemoryStream mst;
                System.Drawing.Image objImg;
                int nIndex;
                BarButtonItem objItem;
                foreach (DataRow objRow in objAddOns.Rows)
                {
                    try
                    {
                        // The item ID is "btn_" followed by the row's colName value, and it is
                        // used as both the manager key and the item name.
                        szItemID = "btn_" + objRow["colName"] as string;
                        // Each row uses a temporary host that is disposed after the button is
                        // built; it is only needed to read the add-on's name and icon from
                        // colAssembly.
                        using (objHost = new ValdeFen.Templates.TemplateHost(""))
                        {
                            objCacheItem = objHost.GetDataHandler(objRow["colAssembly"].ToString(), false);
                            szName = objCacheItem.GetName();
                            mst = objCacheItem.GetComponentIcon();
                            objImg = System.Drawing.Bitmap.FromStream(mst);
                            // The icon is added to the large image collection under the add-on's
                            // name, and the returned index becomes the button's LargeImageIndex.
                            nIndex = Dorraren32x32.Images.Add(objImg, szName);
                            objItem = new BarButtonItem(this.rbBaseMenu.Manager, szItemID);
                            objItem.ItemClick += new ItemClickEventHandler(btnUsrAddOn_ItemClick);
                            objItem.LargeImageIndex = nIndex;
                            // The caption is the raw colName, which btnUsrAddOn_ItemClick later
                            // uses to look up the template host.
                            objItem.Caption = objRow["colName"].ToString();
                            objItem.Name = szItemID;
                            objGroup.ItemLinks.Add(objItem);
                        }
                    }
                    catch (ErrorException eex)
                    {
                        throw eex;
                    }
                    catch (Exception ex)
                    {
                        throw new ErrorException(new SysMessage(MsgLevel.InstructionError,
                                MsgCategory.Exclamation, MsgAccess.Access, "Addon Error", ex));
                    }
                }
            }
            catch (ErrorException eex)
            {
                GlobalAPI.Notify_Message(this, eex.SysMessage);
            }
        }

        /// <summary>
        /// Opens an add-on in its own MDI window. A new GUID per click names the form and keys the
        /// host in m_cobjAddIns, so the same add-on can be opened several times.
        /// </summary>
        private void btnUsrAddOn_ItemClick(object sender, ItemClickEventArgs e)
        {
            Guid nHostID = Guid.NewGuid();
            // The host is found by the clicked button's caption, which is the add-on's colName.
            ValdeFen.Templates.TemplateHost objHost = ValdeFen.Templates.TemplateLoader.GetTemplateHost(e.Item.Caption);
            objHost.HostID = nHostID;
            try
            {
                if (objHost != null)
                {
                    ValdeFen.Templates.ITemplateComponent objCacheItem = objHost.GetDataHandler("", true);
                    if (objCacheItem != null)
                    {
                        UserControl objUC = objCacheItem.GetUserControl() as UserControl;
                        string szName = objCacheItem.GetName();

                        XtraForm objForm = new XtraForm();
                        objForm.MdiParent = m_objHostForm;
                        objForm.Text = szName;
                        objForm.Name = nHostID.ToString();
                        objForm.Size = 
                            new Size(objUC.Size.Width, objUC.Size.Height + 10);
                        objForm.Controls.Add(objUC);
                        objForm.Activated += new EventHandler(Template_Activated);
                        objForm.FormClosing += new FormClosingEventHandler(MDIWindow_FormClosing);
                        objForm.Tag = null;
                        // The host is initialized with the form before its data set is inspected.
                        objHost.Initialize(objForm, objHost.MSDataSet, szName);
                        WCContainer objContainer = objHost.MSDataSet.GetWCContainer(objHost.MSDataSet.ActiveContainer);
                        // The window is registered without a data set when the host has no
                        // workspace, or when its active container exists but has no components;
                        // otherwise the host's data set is registered.
                        if (objHost.MSDataSet.WorkSpace == null ||
                            (objContainer != null && objContainer.Components.Count == 0))
                        {
                            InitWorkingComponent(objForm, null, szName);
                        }
                        else
                        {
                            InitWorkingComponent(objForm, objHost.MSDataSet, szName);
                        }
                        // The host is stored under the same GUID used as the form name, so the two
                        // can be matched later.
                        m_cobjAddIns.Add(nHostID, objHost);
                        objForm.Show();
                    }
                }
            }
            catch (ErrorException eex)
            {
                GlobalAPI.Notify_Message(this, eex.SysMessage);
            }
        }

        /// <summary>
        /// Keeps the configuration control filling the dialog when the dialog is resized.
        /// Controls[0] is the GlobalConfig because it is the only control added to this form.
        /// Example: an 800 by 600 form with a 30-high ribbon status bar gives a 795 by 560 control.
        /// </summary>
        private void objFormAppConfig_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                XtraForm objForm = sender as XtraForm;
                WinComponents.GlobalConfig.GlobalConfig objAC = 
                    objForm.Controls[0] as ValdeFen.WinComponents.GlobalConfig.GlobalConfig;
                if (objAC != null)
                {
                    objAC.SetBounds(objAC.Bounds.X, objAC.Bounds.Y, objForm.Size.Width-5, 
                                    objForm.Size.Height- BaseComp.Menu.RibbonStatusBar.Size.Height - 10);
                }
            }
            catch
            {
            }
        }
    }
}
