/*
 * Handles application shutdown, the global configuration dialog, UI language changes and MDI child
 * captions for the main ribbon component. Both exit buttons set m_ShowCloseDialog and close the
 * host form. BaseComp_Close reads that flag to decide whether to ask the user before closing, and
 * if the close is not cancelled it calls CleanApplication, which closes every project held by the
 * global API and then saves the layout. The culture-change handler reloads ribbon captions from
 * this class's resources, and the MDI-name handler renames the child window that belongs to a
 * workspace component. Most handlers end in an empty catch, so a failure leaves the UI as it was
 * with no message.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.BaseMenu
{
	public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
	{
        /// <summary>
        /// Close handler for the host form. Its order matters: the recent-project list is saved
        /// first, then the optional confirmation runs, and only a close that is still going ahead
        /// reaches CleanApplication. An exception at any step is swallowed. If that happens before
        /// e.Cancel is set, the form still closes but projects are not closed and the layout is not
        /// saved.
        /// </summary>
        public void BaseComp_Close(object sender, FormClosingEventArgs e)
        {
            try
            {
                // This runs before the question is asked, so the recent-project list is saved even
                // when the user then cancels the close.
                this.SaveMostRecentFiles(m_RecentProjects);

                // If the close event was triggered by the main form test if the user really wants to close the application

                if(m_ShowCloseDialog)
                {
                    // Button2 (No) is the default button, so pressing Enter keeps the application
                    // open.
                    DialogResult dlgRet = MessageBox.Show(this,
                        ResWinComponents.laCloseApplication,
                        ResWinComponents.msgCloseApplication,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);

                    // A negative answer sets e.Cancel so the form stays open. The early return
                    // skips cleanup, so all projects remain loaded.
                    if(dlgRet == DialogResult.No || dlgRet == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // The confirmation path returns on its own. So Cancel can only be true here if it
                // was already set before this handler ran, for example by an earlier FormClosing
                // handler.
                if(e.Cancel)       
                {
                    // User canceled the close. Cancel applies only to the main form. Do not clean the 
                    // application. 
                    m_ShowCloseDialog = true;
                    // Returning here keeps CleanApplication from closing projects of an
                    // application that stays open.
                    return;
                }
                // OK, close the application
                this.CleanApplication();
            }
            catch{}
        }

        /// <summary>
        /// Ribbon exit command. It raises the flag that BaseComp_Close reads before it asks for
        /// confirmation, then closes the host form to start the closing sequence.
        /// </summary>
        public void btnExitApplication_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_ShowCloseDialog = true;
            m_objHostForm.Close();
        }

        /// <summary>
        /// Application-menu exit button. It takes the same path as the ribbon exit command, so both
        /// ways out ask the same question.
        /// </summary>
        private void btnExit2_Click(object sender, EventArgs e)
        {
            m_ShowCloseDialog = true;
            m_objHostForm.Close();
        }

        /// <summary>
        /// Closes every project in the global API and then saves the user layout. An exception from
        /// any project close skips the remaining projects and the layout save, and the error text
        /// is shown in a message box instead. With an empty project list the loop does nothing and
        /// only the layout is saved.
        /// </summary>
        private void CleanApplication()
        {
            ValdeFenAPI theAPI = ValdeFenAPI.GlobalAPI;

            try
            {
                // Walking from the last index down keeps the remaining indexes valid if closing a
                // project removes it from ProjectList. With three projects, indexes 2, 1 and 0 are
                // closed in that order.
                for(int i = theAPI.ProjectList.Count - 1; i >= 0; i--)
                    theAPI.vCloseProject(theAPI.ProjectList[i].ProjectName);

                // Save the user interface layout
                SaveUserLayout();
            }
            catch(Exception ex)
            {
                // The error text is the resource message and the exception message joined by one
                // space, e.g. "<erCloseApplication> <ex.Message>".
                MessageBox.Show( string.Format("{0} {1}", Common.ResMessages.erCloseApplication, ex.Message), 
                    ResWinComponents.msgCloseApplication,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error, 
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Opens the global configuration as a modal dialog. A plain XtraForm is built and a
        /// GlobalConfig control is placed in it, with the form's client area set to the control's
        /// size. Any exception is swallowed and no dialog or message appears.
        /// </summary>
        private void btnAPPConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                XtraForm form = new DevExpress.XtraEditors.XtraForm();
                form.Text = ResWinComponents.dpAppConfig;

                ValdeFen.WinComponents.GlobalConfig.GlobalConfig objConfig = 
                    new ValdeFen.WinComponents.GlobalConfig.GlobalConfig(form, (Int16)0);
                // The dialog uses the same icon as the application, taken from GetApplicationIcon.
                form.Icon = form.Icon = GetApplicationIcon();
                // Matching the client size to the control's size shows the whole control with no
                // extra border space.
                form.ClientSize = new System.Drawing.Size(objConfig.Size.Width, objConfig.Size.Height);
                form.Controls.Add(objConfig);
                form.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the user closes the dialog, so the Dispose call below
                // runs only after the dialog is gone.
                form.ShowDialog();
		
                
                // A form shown with ShowDialog is not disposed when it closes, so it has to be
                // released here explicitly.
                form.Dispose();
            }
            catch{}
        }

        /// <summary>
        /// The application menu popup is hidden first so it does not stay open behind the modal
        /// dialog. Null is passed as the event args because btnAPPConfig_ItemClick does not read
        /// them.
        /// </summary>
        private void btnApplOptions_Click(object sender, EventArgs e)
        {
            this.rbmApplication.HidePopup();
            this.btnAPPConfig_ItemClick(sender, null);
        }

        /// <summary>
        /// Single source for the application icon; the configuration dialog takes its icon from
        /// here.
        /// </summary>
        public System.Drawing.Icon GetApplicationIcon()
        {
            return ResWinComponents.DorrarenIcon;
        }

        /// <summary>
        /// Reapplies ribbon captions after a UI culture change. Each text is looked up under the
        /// key "&lt;control&gt;.&lt;Property&gt;" in this class's resources for the given culture.
        /// The sender is cast with "as", so a value that is not a CultureInfo becomes null, and
        /// ResourceManager.GetString then falls back to the current UI culture. Any exception stops
        /// the remaining updates silently.
        /// </summary>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            try
            {
                // A new ResourceManager is built on each change, using this class's resource base
                // name and its own assembly. It is released at the end of the method.
                System.Resources.ResourceManager res      = new System.Resources.ResourceManager("ValdeFen.WinComponents.BaseMenu.BaseComp", typeof(BaseComp).Assembly);
                CultureInfo                      theCulture = cultureInfo as CultureInfo;

                // GetString falls back through parent cultures to the neutral resources. It
                // returns null only when a key exists in none of them.
                barRunningAction.Caption = res.GetString("barRunningAction.Caption", theCulture);
                bciShowNFCalcArea.Caption = res.GetString("bciShowNFCalcArea.Caption", theCulture);
                bciShowNFCalcFlowrate.Caption = res.GetString("bciShowNFCalcFlowrate.Caption", theCulture);
                bciShowNFCalcFroude.Caption = res.GetString("bciShowNFCalcFroude.Caption", theCulture);
                bciShowNFCalcHydraulicR.Caption = res.GetString("bciShowNFCalcHydraulicR.Caption", theCulture);
                bciShowNFCalcLevel.Caption = res.GetString("bciShowNFCalcLevel.Caption", theCulture);
                bciShowNFCalcPerimeter.Caption = res.GetString("bciShowNFCalcPerimeter.Caption", theCulture);
                bciShowNFCalcReynolds.Caption = res.GetString("bciShowNFCalcReynolds.Caption", theCulture);
                bciShowNFCalcVelocity.Caption = res.GetString("bciShowNFCalcVelocity.Caption", theCulture);
                bciShowNFCalcWidth.Caption = res.GetString("bciShowNFCalcWidth.Caption", theCulture);
                btnAbout.Caption = res.GetString("btnAbout.Caption", theCulture);
                btnActivateRule.Caption = res.GetString("btnActivateRule.Caption", theCulture);
                btnActivateSelection.Caption = res.GetString("btnActivateSelection.Caption", theCulture);
                btnAddDataPoint.Caption = res.GetString("btnAddDataPoint.Caption", theCulture);
                btnAddLabel.Caption = res.GetString("btnAddLabel.Caption", theCulture);
                btnAddPanel.Caption = res.GetString("btnAddPanel.Caption", theCulture);
                btnAPPConfig.Caption = res.GetString("btnAPPConfig.Caption", theCulture);
                btnApplOptions.Text = res.GetString("btnApplOptions.Text", theCulture);
                btnCascade.Caption = res.GetString("btnCascade.Caption", theCulture);
                btnChangeActiveProject.Caption = res.GetString("btnChangeActiveProject.Caption", theCulture);
                btnCloseProject.Caption = res.GetString("btnCloseProject.Caption", theCulture);
                btnCloseWorkspace.Caption = res.GetString("btnCloseWorkspace.Caption", theCulture);
                btnCommD2W.Caption = res.GetString("btnCommD2W.Caption", theCulture);
                btnCreateGeoConfig.Caption = res.GetString("btnCreateGeoConfig.Caption", theCulture);
                btnCreateGeoFolder.Caption = res.GetString("btnCreateGeoFolder.Caption", theCulture);
                btnCreateNewPane.Caption = res.GetString("btnCreateNewPane.Caption", theCulture);
                btnD2WBrowser.Caption = res.GetString("btnD2WBrowser.Caption", theCulture);
                btnD2WConnect.Caption = res.GetString("btnD2WConnect.Caption", theCulture);
                btnDeleteActiveMS.Caption = res.GetString("btnDeleteActiveMS.Caption", theCulture);
                btnDeleteCA.Caption = res.GetString("btnDeleteCA.Caption", theCulture);
                btnDeleteMP.Caption = res.GetString("btnDeleteMP.Caption", theCulture);
                btnDeleteMS.Caption = res.GetString("btnDeleteMS.Caption", theCulture);
                btnDeleteProject.Caption = res.GetString("btnDeleteProject.Caption", theCulture);
                btnDrawLine.Caption = res.GetString("btnDrawLine.Caption", theCulture);
                btnDrawRect.Caption = res.GetString("btnDrawRect.Caption", theCulture);
                btnEmptyCalc.Caption = res.GetString("btnEmptyCalc.Caption", theCulture);
                btnEmptyGraph.Caption = res.GetString("btnEmptyGraph.Caption", theCulture);
                btnEmptyReport.Caption = res.GetString("btnEmptyReport.Caption", theCulture);
                btnEmptyScatter.Caption = res.GetString("btnEmptyScatter.Caption", theCulture);
                btnEmptyStatistic.Caption = res.GetString("btnEmptyStatistic.Caption", theCulture);
                btnEmptyTable.Caption = res.GetString("btnEmptyTable.Caption", theCulture);
                btnExit2.Text = res.GetString("btnExit2.Text", theCulture);
                btnExitApplication.Caption = res.GetString("btnExitApplication.Caption", theCulture);
                btnExportData.Caption = res.GetString("btnExportData.Caption", theCulture);
                btnExportProject.Caption = res.GetString("btnExportProject.Caption", theCulture);
                btnExportToCSV.Caption = res.GetString("btnExportToCSV.Caption", theCulture);
                btnExportToExcel.Caption = res.GetString("btnExportToExcel.Caption", theCulture);
                btnFillCurveToXAxis.Caption = res.GetString("btnFillCurveToXAxis.Caption", theCulture);
                btnFinalize.Caption = res.GetString("btnFinalize.Caption", theCulture);
                btnFindReplace.Caption = res.GetString("btnFindReplace.Caption", theCulture);
                btnFlipCurve.Caption = res.GetString("btnFlipCurve.Caption", theCulture);
                btnGenerateReport.Caption = res.GetString("btnGenerateReport.Caption", theCulture);
                btnGeoConfigProperties.Caption = res.GetString("btnGeoConfigProperties.Caption", theCulture);
                btnGeometryManager.Caption = res.GetString("btnGeometryManager.Caption", theCulture);
                btnGeoProperties.Caption = res.GetString("btnGeoProperties.Caption", theCulture);
                btnGlobalImport.Caption = res.GetString("btnGlobalImport.Caption", theCulture);
                btnGraphicGrid.Caption = res.GetString("btnGraphicGrid.Caption", theCulture);
                btnGraphScaleDefault.Caption = res.GetString("btnGraphScaleDefault.Caption", theCulture);
                btnHorizontal.Caption = res.GetString("btnHorizontal.Caption", theCulture);
                btnImportCSV.Caption = res.GetString("btnImportCSV.Caption", theCulture);
                btnImportProject.Caption = res.GetString("btnImportProject.Caption", theCulture);
                btnInstallAddOn.Caption = res.GetString("btnInstallAddOn.Caption", theCulture);
                btnLoadProject.Caption = res.GetString("btnLoadProject.Caption", theCulture);
                btnMDITabbed.Caption = res.GetString("btnMDITabbed.Caption", theCulture);
                btnMoveRule.Caption = res.GetString("btnMoveRule.Caption", theCulture);
                btnMoveZeroReference.Caption = res.GetString("btnMoveZeroReference.Caption", theCulture);
                btnMPDetails.Caption = res.GetString("btnMPDetails.Caption", theCulture);
                btnMSCurveInfo.Caption = res.GetString("btnMSCurveInfo.Caption", theCulture);
                btnMSReport.Caption = res.GetString("btnMSReport.Caption", theCulture);
                btnNewCA.Caption = res.GetString("btnNewCA.Caption", theCulture);
                btnNewCalcPanel.Caption = res.GetString("btnNewCalcPanel.Caption", theCulture);
                btnNewGraphPanel.Caption = res.GetString("btnNewGraphPanel.Caption", theCulture);
                btnNewGridPanel.Caption = res.GetString("btnNewGridPanel.Caption", theCulture);
                btnNewMP.Caption = res.GetString("btnNewMP.Caption", theCulture);
                btnNewMS.Caption = res.GetString("btnNewMS.Caption", theCulture);
                btnNewProject.Caption = res.GetString("btnNewProject.Caption", theCulture);
                btnNewProjectTreePanel.Caption = res.GetString("btnNewProjectTreePanel.Caption", theCulture);
                btnNewPropertiesPanel.Caption = res.GetString("btnNewPropertiesPanel.Caption", theCulture);
                btnNewScatterPanel.Caption = res.GetString("btnNewScatterPanel.Caption", theCulture);
                btnNewStatisticPanel.Caption = res.GetString("btnNewStatisticPanel.Caption", theCulture);
                btnNextTimeRange.Caption = res.GetString("btnNextTimeRange.Caption", theCulture);
                btnLordaTec.Caption = res.GetString("btnLordaTec.Caption", theCulture);
                btnPelraToCalc.Caption = res.GetString("btnPelraToCalc.Caption", theCulture);
                btnOpenErrorMessages.Caption = res.GetString("btnOpenErrorMessages.Caption", theCulture);
                btnOpenFileBrowser.Caption = res.GetString("btnOpenFileBrowser.Caption", theCulture);
                btnOpenHCalc.Caption = res.GetString("btnOpenHCalc.Caption", theCulture);
                btnOpenInfo.Caption = res.GetString("btnOpenInfo.Caption", theCulture);
                btnOpenMessages.Caption = res.GetString("btnOpenMessages.Caption", theCulture);
                btnOpenSyncCalc.Caption = res.GetString("btnOpenSyncCalc.Caption", theCulture);
                btnOpenSyncGraph.Caption = res.GetString("btnOpenSyncGraph.Caption", theCulture);
                btnOpenSyncScatter.Caption = res.GetString("btnOpenSyncScatter.Caption", theCulture);
                btnOpenSyncStatistic.Caption = res.GetString("btnOpenSyncStatistic.Caption", theCulture);
                btnOpenSyncTable.Caption = res.GetString("btnOpenSyncTable.Caption", theCulture);
                btnOpenWarning.Caption = res.GetString("btnOpenWarning.Caption", theCulture);
                btnPCOConnect.Caption = res.GetString("btnPCOConnect.Caption", theCulture);
                btnPeriodAlignment.Caption = res.GetString("btnPeriodAlignment.Caption", theCulture);
                btnPrevTimeRange.Caption = res.GetString("btnPrevTimeRange.Caption", theCulture);
                btnRedo.Caption = res.GetString("btnRedo.Caption", theCulture);
                btnReload.Caption = res.GetString("btnReload.Caption", theCulture);
                btnReloadPanels.Caption = res.GetString("btnReloadPanels.Caption", theCulture);
                btnRemoveDataPoint.Caption = res.GetString("btnRemoveDataPoint.Caption", theCulture);
                btnRemoveGeoConfig.Caption = res.GetString("btnRemoveGeoConfig.Caption", theCulture);
                btnRemoveGeoFolder.Caption = res.GetString("btnRemoveGeoFolder.Caption", theCulture);
                btnRemoveIS.Caption = res.GetString("btnRemoveIS.Caption", theCulture);
                btnRemoveMPGeometry.Caption = res.GetString("btnRemoveMPGeometry.Caption", theCulture);
                btnRemovePane.Caption = res.GetString("btnRemovePane.Caption", theCulture);
                btnRestoreWorkspace.Caption = res.GetString("btnRestoreWorkspace.Caption", theCulture);
                btnSave.Caption = res.GetString("btnSave.Caption", theCulture);
                btnSaveGraphClipboard.Caption = res.GetString("btnSaveGraphClipboard.Caption", theCulture);
                btnSaveGraphFile.Caption = res.GetString("btnSaveGraphFile.Caption", theCulture);
                btnSaveIntervalStatistic.Caption = res.GetString("btnSaveIntervalStatistic.Caption", theCulture);
                btnSavePanels.Caption = res.GetString("btnSavePanels.Caption", theCulture);
                btnSend2Back.Caption = res.GetString("btnSend2Back.Caption", theCulture);
                btnSend2Front.Caption = res.GetString("btnSend2Front.Caption", theCulture);
                btnSingleYAxisZoom.Caption = res.GetString("btnSingleYAxisZoom.Caption", theCulture);
                btnStormWaterOverflowReport.Caption = res.GetString("btnStormWaterOverflowReport.Caption", theCulture);
                btnSwitchLineType.Caption = res.GetString("btnSwitchLineType.Caption", theCulture);
                btnSyncD2W.Caption = res.GetString("btnSyncD2W.Caption", theCulture);
                btnUndo.Caption = res.GetString("btnUndo.Caption", theCulture);
                btnUndoAllZoom.Caption = res.GetString("btnUndoAllZoom.Caption", theCulture);
                btnUndoLastZoom.Caption = res.GetString("btnUndoLastZoom.Caption", theCulture);
                btnUpdateCalc.Caption = res.GetString("btnUpdateCalc.Caption", theCulture);
                btnUpdateStatistic.Caption = res.GetString("btnUpdateStatistic.Caption", theCulture);
                btnUseSelection.Caption = res.GetString("btnUseSelection.Caption", theCulture);
                btnUseZoom.Caption = res.GetString("btnUseZoom.Caption", theCulture);
                btnVertical.Caption = res.GetString("btnVertical.Caption", theCulture);
                btnWorkspaceReport.Caption = res.GetString("btnWorkspaceReport.Caption", theCulture);
                cbConnectPoints.Caption = res.GetString("cbConnectPoints.Caption", theCulture);
                cbFixYAxis.Caption = res.GetString("cbFixYAxis.Caption", theCulture);
                cbMoveDataPoint.Caption = res.GetString("cbMoveDataPoint.Caption", theCulture);
                cbShowAxis.Caption = res.GetString("cbShowAxis.Caption", theCulture);
                cbShowTitle.Caption = res.GetString("cbShowTitle.Caption", theCulture);
                cbViewDoc.Caption = res.GetString("cbViewDoc.Caption", theCulture);
                cbViewFinal.Caption = res.GetString("cbViewFinal.Caption", theCulture);
                cbViewImages.Caption = res.GetString("cbViewImages.Caption", theCulture);
                cbViewRaw.Caption = res.GetString("cbViewRaw.Caption", theCulture);
                cbViewWorking.Caption = res.GetString("cbViewWorking.Caption", theCulture);
                ddChooseDesign.Caption = res.GetString("ddChooseDesign.Caption", theCulture);
                ddLanguage.Caption = res.GetString("ddLanguage.Caption", theCulture);
                ddRecentProjects.Caption = res.GetString("ddRecentProjects.Caption", theCulture);
                labelControl1.Text = res.GetString("labelControl1.Text", theCulture);
                laMouseActionLabel.Caption = res.GetString("laMouseActionLabel.Caption", theCulture);
                laNavStart.Caption = res.GetString("laNavStart.Caption", theCulture);
                laNavStop.Caption = res.GetString("laNavStop.Caption", theCulture);
                lblActiveProject.Caption = res.GetString("lblActiveProject.Caption", theCulture);
                rbbeActiveMS.Caption = res.GetString("rbbeActiveMS.Caption", theCulture);
                rbbeDuration.Caption = res.GetString("rbbeDuration.Caption", theCulture);
                rbbiArchivation.Caption = res.GetString("rbbiArchivation.Caption", theCulture);
                rbbISelectProjectViewItems.Caption = res.GetString("rbbISelectProjectViewItems.Caption", theCulture);
                rbblCampaign.Caption = res.GetString("rbblCampaign.Caption", theCulture);
                rbblMP.Caption = res.GetString("rbblMP.Caption", theCulture);
                rbblMS.Caption = res.GetString("rbblMS.Caption", theCulture);
                rblMDIChildren.Caption = res.GetString("rblMDIChildren.Caption", theCulture);
                rblOrganize.Caption = res.GetString("rblOrganize.Caption", theCulture);
                rblPanels.Caption = res.GetString("rblPanels.Caption", theCulture);
                rbmCalcs.Caption = res.GetString("rbmCalcs.Caption", theCulture);
                rbmCurveOptions.Caption = res.GetString("rbmCurveOptions.Caption", theCulture);
                rbmDrawing.Caption = res.GetString("rbmDrawing.Caption", theCulture);
                rbmEmptyComponents.Caption = res.GetString("rbmEmptyComponents.Caption", theCulture);
                rbmNewWC.Caption = res.GetString("rbmNewWC.Caption", theCulture);
                rbmReports.Caption = res.GetString("rbmReports.Caption", theCulture);
                rbmSaveGraph.Caption = res.GetString("rbmSaveGraph.Caption", theCulture);
                rbmSyncComponents.Caption = res.GetString("rbmSyncComponents.Caption", theCulture);
                rbmTools.Caption = res.GetString("rbmTools.Caption", theCulture);
                rbmWindow.Caption = res.GetString("rbmWindow.Caption", theCulture);
                rbpAddOns.Text = res.GetString("rbpAddOns.Text", theCulture);
                rbpD2W.Text = res.GetString("rbpD2W.Text", theCulture);
                rbpgArchivation.Text = res.GetString("rbpgArchivation.Text", theCulture);
                rbpgCA.Text = res.GetString("rbpgCA.Text", theCulture);
                rbpgComponents.Text = res.GetString("rbpgComponents.Text", theCulture);
                rbpgEditCurve.Text = res.GetString("rbpgEditCurve.Text", theCulture);
                rbpgMouseTools.Text = res.GetString("rbpgMouseTools.Text", theCulture);
                rbpgMS.Text = res.GetString("rbpgMS.Text", theCulture);
                rbpgNavigation.Text = res.GetString("rbpgNavigation.Text", theCulture);
                rbpgNewWindows.Text = res.GetString("rbpgNewWindows.Text", theCulture);
                rbpgLordaTec.Text = res.GetString("rbpgLordaTec.Text", theCulture);
                rbpgPanel.Text = res.GetString("rbpgPanel.Text", theCulture);
                rbpgProject.Text = res.GetString("rbpgProject.Text", theCulture);
                rbpgRule.Text = res.GetString("rbpgRule.Text", theCulture);
                rbpgSelection.Text = res.GetString("rbpgSelection.Text", theCulture);
                rbpgWindow.Text = res.GetString("rbpgWindow.Text", theCulture);
                rbpMainMenu.Text = res.GetString("rbpMainMenu.Text", theCulture);
                rbpPCO.Text = res.GetString("rbpPCO.Text", theCulture);
                rbpStart.Text = res.GetString("rbpStart.Text", theCulture);
                rbpViews.Text = res.GetString("rbpViews.Text", theCulture);
                rbpWorkspace.Text = res.GetString("rbpWorkspace.Text", theCulture);
                rgpgMP.Text = res.GetString("rgpgMP.Text", theCulture);
                ribbonPageCategory1.Text = res.GetString("ribbonPageCategory1.Text", theCulture);
                rpgAxis.Text = res.GetString("rpgAxis.Text", theCulture);
                rpgCurves.Text = res.GetString("rpgCurves.Text", theCulture);
                rpgD2W.Text = res.GetString("rpgD2W.Text", theCulture);
                rpgDataPoints.Text = res.GetString("rpgDataPoints.Text", theCulture);
                rpgGraphicTools.Text = res.GetString("rpgGraphicTools.Text", theCulture);
                rpgGridExport.Text = res.GetString("rpgGridExport.Text", theCulture);
                rpgPanes.Text = res.GetString("rpgPanes.Text", theCulture);
                rpgPCO.Text = res.GetString("rpgPCO.Text", theCulture);
                rpgSave.Text = res.GetString("rpgSave.Text", theCulture);
                rpgScatterTools.Text = res.GetString("rpgScatterTools.Text", theCulture);
                rpgSearch.Text = res.GetString("rpgSearch.Text", theCulture);
                rpgStatisticExport.Text = res.GetString("rpgStatisticExport.Text", theCulture);
                rpgStatisticTools.Text = res.GetString("rpgStatisticTools.Text", theCulture);
                rpgTableTools.Text = res.GetString("rpgTableTools.Text", theCulture);
                rpgView.Text = res.GetString("rpgView.Text", theCulture);
                rpgZoom.Text = res.GetString("rpgZoom.Text", theCulture);

                // This caption is not in the resources. It depends on the view stored in the
                // button's Tag, so the caption describes switching to the other view: SingleView
                // shows laTable2Card, anything else shows laCard2Table. A null Tag throws here,
                // which skips the background image update and the resource release.
                if(btnSwitchStatisticView.Tag.ToString() == Common.Config.StatisticViews.SingleView.ToString())
                {
                    btnSwitchStatisticView.Caption = ResWinComponents.laTable2Card;
                }
                else
                {
                    btnSwitchStatisticView.Caption = ResWinComponents.laCard2Table;
                }

                // The start background follows the language saved in the user settings, not the
                // culture passed to this handler. Only the exact text "de-DE" picks the German
                // image; every other language gets the English one.
                if (ValdeFenAPI.GlobalAPI.UserSettings.UserLanguage.ToString() == "de-DE")
                {
                    this.xtraTabbedMdiManager1.BackImage = ResWinComponents.ValdeFen_start_DE;
                    // Invalidate forces a repaint so the new background image appears at once.
                    this.xtraTabbedMdiManager1.Invalidate();
                }
                else
                {
                    this.xtraTabbedMdiManager1.BackImage = ResWinComponents.ValdeFen_start_EN;
                    // Same repaint for the English image.
                    this.xtraTabbedMdiManager1.Invalidate();
                }

                // Releases the resource sets this manager loaded, since the manager is discarded
                // when the method returns.
                res.ReleaseAllResources();
            }
            catch{}
        }
        /// <summary>
        /// Sets the caption of the MDI child whose Tag is the workspace component that raised the
        /// event. It finds the MdiClient among the host form's controls, scans its children in
        /// order and stops at the first match. If a child is not an XtraForm, or its Tag is not a
        /// WorkspaceComponent, an exception ends the search with no rename.
        /// </summary>
        void GlobalAPI_Event_SelectedMDINameChanged(object sender,string szName)
        {
            try
            {
                foreach(Control c in this.m_objHostForm.Controls)
                {
                    MdiClient mdic = c as MdiClient;
                    if(mdic != null)
                    {
                        for(int i = 0 ; i < mdic.Controls.Count ;  i++)
                        {
                            DevExpress.XtraEditors.XtraForm child = mdic.Controls[i] as DevExpress.XtraEditors.XtraForm;
                            WorkspaceComponent objWC = (WorkspaceComponent)(child.Tag);
                            // The sender is typed object, so == compares references. Only the very
                            // component instance stored in the Tag matches.
                            if(objWC == sender)
                            {
                                child.Text = szName;
                                return;
                            }
                        }
                    }
                }
            }
            catch{}
        }

        /// <summary>
        /// Stores the checked state of the view-images check item in the user flags. The flag
        /// therefore holds the state after the click, as the user now sees it.
        /// </summary>
        private void cbViewImages_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarCheckItem item = e.Item as BarCheckItem;
            ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.ViewImages, item.Checked);
        }
		
	}
}
