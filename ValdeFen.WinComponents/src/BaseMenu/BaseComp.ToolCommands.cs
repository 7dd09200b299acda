/*
 * Toolbar and ribbon command handlers for BaseComp, most of which turn a user action into a call
 * on the shared ValdeFenAPI.GlobalAPI object or into a modal dialog. The mouse-action buttons work
 * as a group. Selection and MoveRule disable each other, while zoom and any other mouse action
 * enable both again. Each dialog handler builds a fixed XtraForm around a user control, sizes the
 * form to that control, shows it modally and then disposes it. The handlers share m_objCurDataSet,
 * the current data set, and the global API. Most of them wrap their whole body in a catch block
 * that discards every exception.
 */
#region Using                                "                 "

using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Docking;

using ValdeFen.Utilities;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Graphic;
using ZedGraph;
using ValdeFenAPI = ValdeFen.ApplStructure.ValdeFenAPI;

#endregion

namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        #region Const/Enum
        #endregion

        #region Events

        #endregion

        #region Properties
        #endregion

        #region Singletons
        #endregion

        #region Member Functions

        /// <summary>
        /// Show a folder browser dialog to specify the location of the application data directory.
        /// </summary>
        public static void SetAppDataPath()
        {
            try
            {
                // Sets up the first-run dialog that picks the data folder. Whatever the user
                // chooses, AppDataPath and TempDirectory are both set and the settings are
                // written, so later code can rely on both paths existing.
                FolderBrowserDialog objDialogFolder = new FolderBrowserDialog();
                objDialogFolder.Description = ResPropLabels.tcSelectAppDataDirectory;
                objDialogFolder.SelectedPath = @"C:\";
                // FirstStart is set before the dialog is shown, so it is true whether the user
                // confirms or cancels.
                ValdeFenAPI.GlobalAPI.FirstStart = true;
                DialogResult resDlg = objDialogFolder.ShowDialog();

                // Any result other than OK falls through to the default folder on drive C. That
                // includes closing the dialog with Cancel.
                if (resDlg == DialogResult.OK)
                {
                    ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath = objDialogFolder.SelectedPath;
                }
                else
                {
                    //set default path on drive C if no directory was selected
                    DirectoryInfo objDir = new DirectoryInfo(@"C:\ValdeFen");
                    // Create is only called when the folder is missing, so an existing default
                    // folder and its contents are reused as they are.
                    if (!objDir.Exists)
                    {
                        objDir.Create();
                    }
                    // FullName gives the absolute path of the default folder, which then becomes
                    // the application data path.
                    ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath = objDir.FullName;
                }

                //set application temporary directory
                ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory = string.Format(@"{0}/{1}", ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath, @"~Temp");

                // Check if the temporary directory exists
                if (!Directory.Exists(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory))
                {
                    // Create the temporary directory
                    Directory.CreateDirectory(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory);
                }
                // Persists the new paths. It runs only after the temporary folder exists, so the
                // saved TempDirectory always names a folder that has been created. For example, a
                // chosen path of D:\Data is stored with a temporary directory of D:\Data/~Temp.
                ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
                objDialogFolder.Dispose();
            }
            catch
            {}
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container and can be null when no designer components
            // were created, hence the check. Only managed resources are released here, and only
            // when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is always given the chance to release its own resources, even when
            // disposing is false.
            base.Dispose(disposing);
        }
        #endregion

        #region Delegated Member Functions

        #endregion

        #region Delegated General Propeties

        /// <summary>
        /// Explicit interface implementation, so WorkspaceDataSet can only be reached through an
        /// IWorkingComponent reference. It returns m_objCurDataSet directly, which may be null when
        /// no data set is current.
        /// </summary>
        MSDataSet IWorkingComponent.WorkspaceDataSet
        {
            get { return m_objCurDataSet; }
        }

        #endregion

        #region Eventhandlers\Delegates
       
        /// <summary>
        /// Change the mouse action 
        /// </summary>
        private void btnUseZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Both mode buttons are enabled again before the null check, so leaving the
                // MoveRule or Selection mode works even when no data set is loaded.
                btnUseSelection.Enabled = true;
                btnMoveRule.Enabled = true;

                if (m_objCurDataSet == null) { return; }

                // Attaches the active component's handler only for the length of the Notify call,
                // so whatever that call raises on Event_ChangeMouseAction also reaches this
                // component. Removing it in the last line works because delegate equality compares
                // target and method, so a new delegate instance matches the one added.
                ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                // The name of the active measurement series is passed as the associated curve. A
                // null EditValue makes ToString throw here, and the catch block then skips the
                // notifications.
                ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, Config.MouseActions.SelectCurve, rbbeActiveMS.EditValue.ToString());
                ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maSelectCurve);
                ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
            }
            catch
            {}
        }

        /// <summary>
        /// Configure the application to move a rule.
        /// </summary>
        private void btnMoveRule_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Nothing is changed when no data set is current, so the Selection button keeps
                // its state in that case.
                if (m_objCurDataSet == null) { return; }

                // MoveRule and Selection are exclusive modes. While rules are moved, Selection
                // stays disabled until zoom or another mouse action enables it again.
                btnUseSelection.Enabled = false;

                // Move to rule graph
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.RuleGraph)
                    m_objCurDataSet.ActiveComponent.FocusParent();

                // ActiveComponent is read again here, so the handler that gets subscribed belongs
                // to whichever component is active after FocusParent has run.
                ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                // MoveRule needs no associated curve, so an empty string is sent instead of the
                // active series name.
                ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, Config.MouseActions.MoveRule, string.Empty);
                ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maMoveRule);
                ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
            }
            catch
            { }
        }

        /// <summary>
        /// Configure the application to move a selection
        /// </summary>
        private void btnUseSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (m_objCurDataSet == null) { return; }

                // The mirror image of btnMoveRule_ItemClick: choosing Selection disables MoveRule
                // until zoom or another mouse action enables it again.
                btnMoveRule.Enabled = false;

                // Same subscribe, notify, unsubscribe sequence as the other mouse-action buttons.
                // The active component takes part only in this one change.
                ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, Config.MouseActions.Selection, string.Empty);
                ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maMoveSelection);
                ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
            }
            catch
            { }
        }

        /// <summary>
        /// Activates a selection
        /// </summary>
        private void btnActivateSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (m_objCurDataSet != null)
                {
                    // Each click flips the flag. Two clicks in a row leave the selection state as
                    // it was, but each click still triggers a notification.
                    m_objCurDataSet.IsSelectionActive = !m_objCurDataSet.IsSelectionActive;

                    // Button states are refreshed from the new flag before any listeners hear
                    // about the change.
                    AdaptStatusMouseActionButtons();

                    if (m_objCurDataSet != null)
                    {
                        // The full DateTime range is passed with the new state and the workspace
                        // ID, so the change carries no time limit.
                        ValdeFenAPI.GlobalAPI.Notify_SelectionStatusChanged(m_objCurDataSet.IsSelectionActive, m_objCurDataSet.WorkSpace.ID, DateTime.MinValue, DateTime.MaxValue);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Activate a rule
        /// </summary>
        private void btnActivateRule_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (m_objCurDataSet != null)
                {
                    // A toggle like the selection button. The new IsRuleActive value is what
                    // updates the buttons and what the notification below reports.
                    m_objCurDataSet.IsRuleActive = !m_objCurDataSet.IsRuleActive;

                    AdaptStatusMouseActionButtons();

                    if (m_objCurDataSet != null)
                    {
                        // Listeners get the new rule state together with the workspace ID, so they
                        // can tell which workspace changed.
                        ValdeFenAPI.GlobalAPI.Notify_RuleStatusChanged(m_objCurDataSet.IsRuleActive, m_objCurDataSet.WorkSpace.ID);
                    }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// Set enable status for select button
        /// </summary>
        private void objAPI_Event_ChangeMouseAction(object sender, Config.MouseActions nMouseAction, string szAssociatedCurve)
        {
            try
            {
                // Handles mouse-action changes raised anywhere in the application. Only the two
                // exclusive modes leave the buttons as they are, and every other action, such as
                // SelectCurve, enables both again.
                if (nMouseAction != Config.MouseActions.MoveRule
                    && nMouseAction != Config.MouseActions.Selection)
                {
                    btnUseSelection.Enabled = true;
                    btnMoveRule.Enabled = true;
                }
            }
            catch
            { }
        }

      
        /// <summary>
        /// Remove the selected interval statistics
        /// </summary>
        private void btnRemoveIS_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The removal is only announced here. Nothing in this class tracks which interval
                // statistics are selected.
                ValdeFenAPI.GlobalAPI.Notify_RemoveSelectedIntervalStatistic(this);
            }
            catch
            { }
        }

        /// <summary>
        /// Show level columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcLevel_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Like every column toggle below, this passes one column name and the check item's
                // current Checked state. Checked is read while the event is handled, so checking
                // the item sends true and clearing it sends false.
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.level, bciShowNFCalcLevel.Checked);
            }
            catch
            {}
        }

        /// <summary>
        /// Show area columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcArea_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.area, bciShowNFCalcArea.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show width columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcWidth_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.flowWidth, bciShowNFCalcWidth.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show perimeter columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcPerimeter_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.perimeter, bciShowNFCalcPerimeter.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show Reynolds columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcReynolds_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.reynolds, bciShowNFCalcReynolds.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show Froude columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcFroude_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.froude, bciShowNFCalcFroude.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show velocity columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcVelocity_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.velocity, bciShowNFCalcVelocity.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show flow rate columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcFlowrate_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.flowrate, bciShowNFCalcFlowrate.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show hydraulic radius columns in the PelraTo results table.
        /// </summary>
        private void bciShowNFCalcHydraulicR_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames.hydraulicR, bciShowNFCalcHydraulicR.Checked);
            }
            catch
            { }
        }

        /// <summary>
        /// Show the curve properties dialog
        /// </summary>
        private void btnMSCurveInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Create window for UC CurveInfo
                DevExpress.XtraEditors.XtraForm objFormMSCurveInfo = new DevExpress.XtraEditors.XtraForm();
                // Builds a modal host form for the curve information control. The control is given
                // the form and the current data set, which may be null.
                objFormMSCurveInfo.Text = ResWinComponents.dpMSCurveInfo;

                UC_CurveInfo objUCCurveInfo;

                objUCCurveInfo = new UC_CurveInfo(objFormMSCurveInfo, m_objCurDataSet);

                // The form's client area takes the size of the control, so the control fills it
                // exactly when it is added.
                objFormMSCurveInfo.ClientSize = new System.Drawing.Size(objUCCurveInfo.Size.Width,
                                                                       objUCCurveInfo.Size.Height);

                objFormMSCurveInfo.Controls.Add(objUCCurveInfo);

                objFormMSCurveInfo.StartPosition = FormStartPosition.CenterScreen;
                objFormMSCurveInfo.Icon = GetApplicationIcon();
                objFormMSCurveInfo.MaximizeBox = false;
                objFormMSCurveInfo.MinimizeBox = false;
                // FixedDialog together with the disabled maximize and minimize boxes keeps the
                // user from resizing the form.
                objFormMSCurveInfo.FormBorderStyle = FormBorderStyle.FixedDialog;
                // ShowDialog blocks until the form closes. Disposing the form afterwards also
                // disposes the control it contains, because WinForms disposes child controls along
                // with their parent.
                objFormMSCurveInfo.ShowDialog();
                objFormMSCurveInfo.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Open a recent project
        /// </summary>
        private void ddRecentProjects_EditValueChanged(object sender, EventArgs e)
        {
            // Only ErrorException is caught here. Any other exception, for example from
            // RunWorkerAsync while the worker is still busy, leaves this handler.
            try
            {                
                // Close the active project if multiple projects are not allowed.
                if (!ValdeFenAPI.GlobalAPI.UserSettings.AllowMultipleProjects)
                { m_vCloseProject(ValdeFenAPI.GlobalAPI.activeProject); }

                // The progress bar starts before the project loads. It runs on the UI thread, so
                // it shows while the worker loads the project in the background.
                ValdeFenAPI.GlobalAPI.Notify_StartRunningBar(this, ResWinComponents.laLoadProject);

                // The application menu is closed and the form repainted so the screen is up to
                // date before the background load begins.
                rbmApplication.HidePopup();

                // Update dialog to reflect the changes.
                this.Refresh();

                // Configure the background worker to load the project
                backgroundWorker1.DoWork        += new DoWorkEventHandler(LoadProjekt_DoWork);
                // Together with the DoWork handler above, this is added on every selection of a
                // recent project.
                backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadProjekt_RunWorkerCompleted);
                // The chosen entry's text is handed to the worker as its argument, so
                // LoadProjekt_DoWork can read it from e.Argument without touching UI controls.
                backgroundWorker1.RunWorkerAsync(ddRecentProjects.EditValue.ToString());
                // Subscribed after RunWorkerAsync has already started the worker.
                backgroundWorker1.ProgressChanged +=new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
        }

        /// <summary>
        /// Shows the export dialog.
        /// </summary>
        private void btnExportData_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Open in dialog window.
                DevExpress.XtraEditors.XtraForm objFormCommonExport = new DevExpress.XtraEditors.XtraForm();
                // The export dialog is built the same way as the curve information dialog, but its
                // control receives only the host form and no data set.
                objFormCommonExport.Text = ResWinComponents.dpCommonExport;

                WinComponents.CommonExport.UC_CommonExport objUCCommonExport;

                // The host form is passed to the control's constructor, and the control is then
                // added to that form below.
                objUCCommonExport = new WinComponents.CommonExport.UC_CommonExport(objFormCommonExport);

                // Sizes the client area to the export control before it is added, so the control
                // fills the form.
                objFormCommonExport.ClientSize = new System.Drawing.Size(objUCCommonExport.Size.Width,
                                                                       objUCCommonExport.Size.Height);

                objFormCommonExport.Controls.Add(objUCCommonExport);

                objFormCommonExport.StartPosition = FormStartPosition.CenterScreen;
                objFormCommonExport.Icon = GetApplicationIcon();
                objFormCommonExport.MaximizeBox = false;
                objFormCommonExport.MinimizeBox = false;
                objFormCommonExport.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Blocks until the export dialog closes. The form and then the control are
                // disposed after that. Disposing the control a second time, after the form has
                // already disposed it, has no further effect.
                objFormCommonExport.ShowDialog();
                objFormCommonExport.Dispose();
                objUCCommonExport.Dispose();
            }
            catch
            {}
        }

        /// <summary>
        /// Connects to myDataNet.
        /// </summary>
        private void btnD2WConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The connect dialog needs an open project. Without one, the user only gets an
            // information message.
            try
            {
                // Check if a project is loaded.
                if (ValdeFenAPI.GlobalAPI.activeProject == null)
                {
                    // The message is an Information message in the Connection category with access
                    // for all users. It tells the user to open a project first.
                    SysMessage sysMessage = new SysMessage(MsgLevel.Information, MsgCategory.Connection,
                                                        MsgAccess.All, ResMessages.erD2WOpenProjectFirst);

                    // The message goes through the global API instead of a message box. Whoever
                    // handles Notify_Message decides how it is shown.
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, sysMessage);
                }
                else
                {
                    // Show MyDataNet connect dialog.
                    DevExpress.XtraEditors.XtraForm objFormD2WConnect = new DevExpress.XtraEditors.XtraForm();
                    objFormD2WConnect.Text = ResWinComponents.dpD2W;
                    objFormD2WConnect.MaximizeBox = false;
                    objFormD2WConnect.MinimizeBox = false;
                    // The size lock is attached before ClientSize is set. The ClientSize
                    // assignment below therefore raises SizeChanged, and the lock replaces it, so
                    // the form ends up at 1080 by 510 whatever the control's size.
                    objFormD2WConnect.SizeChanged += new EventHandler(objFormD2WConnect_SizeChanged);

                    WinComponents.MyDataNet.MyDataNetConnectDialog objUCD2WConnect;

                    // The dialog control receives the host form and the active project, which is
                    // known to be non-null at this point.
                    objUCD2WConnect = new WinComponents.MyDataNet.MyDataNetConnectDialog(objFormD2WConnect, ValdeFenAPI.GlobalAPI.activeProject);

                    objFormD2WConnect.ClientSize = new System.Drawing.Size(objUCD2WConnect.Size.Width,
                                                                           objUCD2WConnect.Size.Height);
                    objFormD2WConnect.Icon = GetApplicationIcon();

                    objFormD2WConnect.Controls.Add(objUCD2WConnect);

                    objFormD2WConnect.StartPosition = FormStartPosition.CenterScreen;
                    // Blocks until the dialog closes. The size handler is then detached before the
                    // form and its control are disposed.
                    objFormD2WConnect.ShowDialog();
                    // Detach
                    objFormD2WConnect.SizeChanged -= new EventHandler(objFormD2WConnect_SizeChanged);
                    objFormD2WConnect.Dispose();
                    objUCD2WConnect.Dispose();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Keep form to same size.
        /// </summary>
        private void objFormD2WConnect_SizeChanged(object sender, EventArgs e)
        {
            // Forces the outer size back to 1080 by 510 after every resize. Setting the same size
            // again raises no further SizeChanged event, so this does not recurse without end.
            DevExpress.XtraEditors.XtraForm objFormTemp = sender as DevExpress.XtraEditors.XtraForm;
            if (objFormTemp != null) objFormTemp.Size = new System.Drawing.Size(1080, 510);
        }

        /// <summary>
        /// Shows web browser project overview.
        /// </summary>
        private void btnD2WBrowser_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Show overview in a dockpanel
                DevExpress.XtraBars.Docking.DockPanel objDockPanel = m_objDockManger.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Float);
                // The panel floats instead of docking, and handlers for closing and resizing are
                // attached before the browser control is created.
                objDockPanel.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
                objDockPanel.SizeChanged += new EventHandler(objDockPanel_SizeChanged);
                objDockPanel.Text = ResWinComponents.dpD2WBrowser;

                // The browser control gets the panel in its constructor. Its width and height are
                // then used to place and size the floating panel.
                WinComponents.Browser.SytevexWebBrowser objUCD2WBrowser = new WinComponents.Browser.SytevexWebBrowser(objDockPanel);
                    // Position dock panel at center screen
                    objDockPanel.FloatLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width/2 - objUCD2WBrowser.Width / 2,
                    Screen.PrimaryScreen.WorkingArea.Height/ 2 - objUCD2WBrowser.Height / 2);
                    // The panel is centered on the primary screen's working area. For example, a
                    // 1920 by 1040 area and an 800 by 600 browser give a position of 560, 220. The
                    // panel is 20 pixels taller than the browser.
                    objDockPanel.FloatSize = new Size(objUCD2WBrowser.Width, objUCD2WBrowser.Height + 20);
                // The browser is added to the panel last, after position and size are set.
                objDockPanel.Controls.Add(objUCD2WBrowser);
            }
            catch
            { }
        }

        /// <summary>
        /// Resizes the grandchild control, the first child of the panel's first child, to the
        /// panel's width and its height minus 5. For example, a panel of 820 by 640 gives 820 by
        /// 635.
        /// </summary>
        private void objDockPanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraBars.Docking.DockPanel objPanne = sender as DevExpress.XtraBars.Docking.DockPanel;
                    // Every level is checked for presence before indexing, so a panel without the
                    // expected nested controls is left as it is.
                    if (objPanne != null && objPanne.Controls != null && objPanne.Controls.Count > 0 &&
                    objPanne.Controls[0].Controls != null && objPanne.Controls[0].Controls.Count > 0)
                        objPanne.Controls[0].Controls[0].Size = new Size(objPanne.Width, objPanne.Height - 5);
            }
            catch
            { }
        }

        /// <summary>
        /// Keep from resizing from the outside.
        /// </summary>
        private void objFormD2WWebBrowser_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Makes the form's first control the form's width wide and 5 pixels shorter than
                // the form's height, so the control follows every resize of the form.
                DevExpress.XtraEditors.XtraForm objFormTemp = sender as DevExpress.XtraEditors.XtraForm;
                    if (objFormTemp != null && objFormTemp.Controls != null &&
                    objFormTemp.Controls.Count > 0)
                        objFormTemp.Controls[0].Size = new Size(objFormTemp.Width, objFormTemp.Height - 5);
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the PCO connect dialog.
        /// </summary>
        private void btnPCOConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Check if a project is loaded
                if (ValdeFenAPI.GlobalAPI.activeProject == null)
                {
                    // Same check as the connect dialog above: without an active project, only an
                    // information message is sent and no dialog opens.
                    SysMessage sysMessage = new SysMessage(MsgLevel.Information, MsgCategory.Connection,
                                                        MsgAccess.All, ResMessages.erD2WOpenProjectFirst);

                    ValdeFenAPI.GlobalAPI.Notify_Message(this, sysMessage);
                }
                else
                {
                    // Open the PCO connection dialog.
                    DevExpress.XtraEditors.XtraForm objFormPCOConnect = new DevExpress.XtraEditors.XtraForm();
                    objFormPCOConnect.Text = ResWinComponents.dpPCO;
                    objFormPCOConnect.MaximizeBox = false;
                    objFormPCOConnect.MinimizeBox = false;
                    // Same size-lock pattern as the connect dialog above. Attached before
                    // ClientSize is set, it pins the form at 1032 by 560.
                    objFormPCOConnect.SizeChanged += new EventHandler(objFormPCOConnect_SizeChanged);

                    WinComponents.PCO_Plugin.UC_PCOConnect objUCPCOConnect;

                    // Unlike the other dialogs, this control receives this BaseComp instead of a
                    // data set or project.
                    objUCPCOConnect = new WinComponents.PCO_Plugin.UC_PCOConnect(objFormPCOConnect, this);

                    objFormPCOConnect.ClientSize = new System.Drawing.Size(objUCPCOConnect.Size.Width,
                                                                           objUCPCOConnect.Size.Height);
                    objFormPCOConnect.Icon = GetApplicationIcon();

                    objFormPCOConnect.Controls.Add(objUCPCOConnect);


                    objFormPCOConnect.StartPosition = FormStartPosition.CenterScreen;
                    // Blocks until the dialog closes. The size lock is removed first, then the
                    // form and the control are disposed.
                    objFormPCOConnect.ShowDialog();
                    // Detach
                    objFormPCOConnect.SizeChanged -= new EventHandler(objFormPCOConnect_SizeChanged);
                    objFormPCOConnect.Dispose();
                    objUCPCOConnect.Dispose();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Keep form size.
        /// </summary>
        private void objFormPCOConnect_SizeChanged(object sender, EventArgs e)
        {
            // Forces the form back to 1032 by 560 after any size change, including the initial
            // ClientSize assignment.
            DevExpress.XtraEditors.XtraForm objFormTemp = sender as DevExpress.XtraEditors.XtraForm;
            if (objFormTemp != null) objFormTemp.Size = new System.Drawing.Size(1032, 560);
        }
        #endregion
    }
}
