/*
 * A user control that shows and edits one measurement series in three tabs: general properties,
 * computed statistics and, for linked series, the series it links to. Tab contents are loaded
 * lazily from the page-change handler each time a page is selected. Name and description edits are
 * written straight into the shared series object, and nothing is persisted until Save or Finish
 * calls its vChangeProperties. Statistics are computed on a background worker and bound to the
 * card view when it completes. The control subscribes to the global UI-culture event in its
 * constructor and unsubscribes in m_Dispose, which runs when a hosting XtraForm is disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Resources; 
using DevExpress.Data;
using ValdeFen.Common;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.Properties{
    public partial class DetailedMSProperties : DevExpress.XtraEditors.XtraUserControl {
        #region Variablen

            /// <summary>
            /// Starts true so m_Dispose does nothing for an instance built with the parameterless
            /// constructor; the full constructor clears it only after subscribing to the culture
            /// event.
            /// </summary>
            private bool m_isDisposed = true;
            /// <summary>
            /// The series being shown; edits change this object in place, so the caller sees
            /// unsaved changes even after Cancel.
            /// </summary>
            private MeasurementSeries m_objMS;
            private bool m_bAllowUpdate = true;
            /// <summary>
            /// The form or other object hosting the control; m_vCloseForm and the culture handler
            /// act on it only when it is a Form or an XtraForm.
            /// </summary>
            private object m_objHost;
            /// <summary>
            /// Filled by the background worker in vGetMSStatistic and read on completion; it is
            /// replaced on every statistics run.
            /// </summary>
            private System.Data.DataTable m_objStatisticTable;

        #endregion

        #region public Initialization

            public DetailedMSProperties() {
                InitializeComponent();
            }

            /// <summary>
            /// An index of -1 keeps the designer-selected General page and fills it by calling the
            /// page-change handler directly; any other index is left to the handler wired to
            /// SelectedPageChanged.
            /// </summary>
            public DetailedMSProperties(object objHost, MeasurementSeries objMS, short nTCPageIndex) : this() {
                m_objHost = objHost;
                m_objMS = objMS;

                DevExpress.XtraEditors.XtraForm objForm = m_objHost as DevExpress.XtraEditors.XtraForm;
                if (objForm != null) objForm.Disposed += new EventHandler(objForm_Disposed);

                if (nTCPageIndex != -1) tcMPdetails.SelectedTabPageIndex = nTCPageIndex;
                else tcMSdetails_SelectedPageChanged(null, null);
                // An empty LinkName means the series has no linked root series, so the Root tab is
                // hidden.
                if (m_objMS.LinkName == string.Empty) this.tcpRoot.PageVisible = false;                     
                ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
                m_isDisposed = false;
            }

            private void objForm_Disposed(object sender, EventArgs e) {
                this.m_Dispose();
            }

            /// <summary>
            /// Guarded by m_isDisposed so a second call, or a call on an instance never fully
            /// constructed, does not unsubscribe twice.
            /// </summary>
            public void m_Dispose() {
                if (m_isDisposed) return;
                ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
                m_isDisposed = true;
            }

        #endregion

        #region private Events

            #region Ok Click-Event

                /// <summary>
                /// Saves first, then closes the host with DialogResult.Ignore, which is how the
                /// host can tell Finish apart from Cancel.
                /// </summary>
                private void btnFinish_Click(object sender, EventArgs e) {
                    this.btnSave_Click(sender, e);
                    this.m_vCloseForm(DialogResult.Ignore);
                }

            #endregion

            #region Cancel Click-Event

                private void btnCancel_Click(object sender, EventArgs e) {
                    this.m_vCloseForm(DialogResult.Cancel);
                }

            #endregion

            /// <summary>
            /// schließt die Form
            /// </summary>
            private void m_vCloseForm(DialogResult res) {
                // The control is disposed before the form's result is set and it is closed; when
                // the host is not a Form nothing happens at all.
                Form objForm = m_objHost as Form;
                if (objForm != null) {
                    base.Dispose();
                    objForm.DialogResult = res;
                    objForm.Close();
                }
            }

            #region Click-Event

                /// <summary>
                /// Both buttons are re-enabled on every page change, then only the selected page is
                /// refreshed from the series, so switching tabs reloads that page's data each time.
                /// </summary>
                private void tcMSdetails_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
                    this.btnSave.Enabled = true;
                    this.btnFinish.Enabled = true;
                
                    switch (tcMPdetails.SelectedTabPageIndex){
                        case 0:
                            this.edtDescription.EditValue = Config.szGetFormatedText(m_objMS.Description);
                            this.edtName.Text = m_objMS.Name;
                            this.la_IDValue.Text = m_objMS.ID.ToString();
                            this.la_CreationDateValue.Text = m_objMS.CreationDate.ToString();
                            
                            // DateTime.MinValue marks an unset start or stop and is shown as "-".
                            if (m_objMS.Start == DateTime.MinValue) this.la_StartValue.Text = "-";
                            else this.la_StartValue.Text = m_objMS.Start.ToString();
                            
                            if (m_objMS.Stop == DateTime.MinValue) this.la_StopValue.Text = "-";
                            else this.la_StopValue.Text = m_objMS.Stop.ToString();

                            // The calculated-by caption is shown only when the series has a
                            // formula; otherwise the value label is blanked so no old text
                            // remains.
                            if (m_objMS.CalculationFormula != string.Empty){
                                this.laCalcBy.Visible = true;
                                this.la_CalcByValue.Text = m_objMS.CalculationFormula;
                            }else{
                                this.laCalcBy.Visible = false;
                                this.la_CalcByValue.Text = string.Empty;
                            }
                            break;
                        case 1:
                            // The IsBusy check prevents starting a second run while one is in
                            // progress; the handlers are attached per run and detached in
                            // RunWorkerCompleted, so they never accumulate across tab switches.
                            if (m_objMS != null && !bwCalcStatistic.IsBusy){
                                ValdeFenAPI.GlobalAPI.Notify_StartRunningBar(this, ResWinComponents.laCalcStatistic);

                                // Threading-problem detection is switched off for the duration of
                                // the background run and switched back on in RunWorkerCompleted.
                                CurrencyDataController.DisableThreadingProblemsDetection = true; 
                                bwCalcStatistic.DoWork += new DoWorkEventHandler(bwCalcStatistic_DoWork);
                                bwCalcStatistic.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwCalcStatistic_RunWorkerCompleted);
                                bwCalcStatistic.RunWorkerAsync(sender.ToString());
                            }
                            break;
                        case 2:
                            if (m_objMS != null){
                                Config.NodeType enumType = Config.NodeType.Unknown;
                                // The linked series is looked up by its LinkName handle; the
                                // project, measurement point and series names and IDs shown all
                                // come from that root series, not from m_objMS.
                                object objRoot = ValdeFenAPI.GlobalAPI.GetItemByHandle(m_objMS.LinkName, out enumType);
                                MeasurementSeries objRootMS = objRoot as MeasurementSeries;
                                la_RootProjectName.Text = objRootMS.RootProject.ProjectName;

                                la_RootMPName.Text = objRootMS.RootMP.Name;
                                la_RootMPId.Text = objRootMS.RootMP.ID.ToString();

                                la_RootMSName.Text = objRootMS.Name;
                                la_RootMSId.Text = objRootMS.ID.ToString();

                                Campaign objCampagin = objRootMS.RootMP.RootCampaign;
                                // A root measurement point without a campaign shows empty campaign
                                // fields.
                                if (objCampagin != null){
                                    la_RootCAName.Text = objCampagin.Name;
                                    la_RootCAId.Text = objCampagin.ID.ToString();
                                }else{
                                    la_RootCAName.Text = string.Empty;
                                    la_RootCAId.Text = string.Empty; 
                                }
                            }
                            break;
                    }
                }

            #endregion

        #endregion

        #region private Methode

            /// <summary>
            /// Writes the edited name directly into the series; it is persisted only by
            /// btnSave_Click.
            /// </summary>
            private void edtName_EditValueChanged(object sender, EventArgs e) {
                m_objMS.Name = this.edtName.Text;
            }

            private void edtDescription_EditValueChanged(object sender, EventArgs e) {
                m_objMS.Description = this.edtDescription.Text;
            }

            /// <summary>
            /// Persists the series, then notifies that the project structure and the selected tree
            /// item changed. ErrorException already carries its own SysMessage; any other exception
            /// is wrapped as a fatal database message built from its text.
            /// </summary>
            private void btnSave_Click(object sender, EventArgs e) {
                try{
                    m_objMS.vChangeProperties();
                    ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "MS Properties");
                    ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(m_objMS, "MS Properties");
                }catch(ErrorException ex){
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
                }catch(Exception ex){
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.FatalError, MsgCategory.Database, MsgAccess.Oper, ex.Message));
                }
            }

        #endregion

        #region private Hintergrund - Statistikberechner

        /// <summary>
        /// Binds the table the worker produced, after replacing its statistic labels, and gives the
        /// grid a new BindingContext before forcing it to initialize. It then stops the running
        /// bar, detaches both handlers and re-enables threading-problem detection.
        /// </summary>
        private void bwCalcStatistic_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e){
            this.gcStatistic.DataSource = ValdeFen.WinComponents.WorkCompStatistic.StatisticView.ReplaceStatisticLabels(this.m_objStatisticTable);
            this.gcStatistic.BindingContext = new BindingContext();
            this.gcStatistic.ForceInitialize();
            ValdeFenAPI.GlobalAPI.Notify_StopRunningBar(this);
            bwCalcStatistic.DoWork -= new DoWorkEventHandler(bwCalcStatistic_DoWork);
            bwCalcStatistic.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bwCalcStatistic_RunWorkerCompleted);
            CurrencyDataController.DisableThreadingProblemsDetection = false; 
        }

        /// <summary>
        /// Runs on the worker thread and only fills m_objStatisticTable; binding to the grid is
        /// left to RunWorkerCompleted.
        /// </summary>
        private void bwCalcStatistic_DoWork(object sender, DoWorkEventArgs e){
            this.vGetMSStatistic(m_objMS);
        }

        /// <summary>
        /// Clears and disposes any table from an earlier run, then fills a fresh reference table
        /// with one statistic row covering the series from its Start to its Stop and named after
        /// it.
        /// </summary>
        private void vGetMSStatistic(MeasurementSeries objMS){
            if (m_objStatisticTable != null){
                this.m_objStatisticTable.Clear();
                this.m_objStatisticTable.Dispose();
            }
            this.m_objStatisticTable = ValdeFen.Utilities.Statistic.CreateReferenceTable(); 

            ValdeFen.Utilities.Statistic objStatistic = new ValdeFen.Utilities.Statistic(false, objMS.Start, objMS.Stop, objMS, Guid.Empty, false); 
            objStatistic.Name = objMS.Name;
            objStatistic.AddStatisticRow2Table(m_objStatisticTable);
        }

        #endregion

        #region private Events

            /// <summary>
            /// Reloads every caption that has a resource key from this control's resources for the
            /// given culture; when the argument is not a CultureInfo, the cast yields null and
            /// ResourceManager falls back to the current UI culture. Labels that hold series data
            /// are left unchanged, and the host XtraForm's title is reset from ResWinComponents.
            /// </summary>
            private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture){
                ResourceManager resources = new ResourceManager("ValdeFen.WinComponents.Properties.DetailedMSProperties", typeof(DetailedMSProperties).Assembly);
                CultureInfo culture = cultureInfo as CultureInfo;
                this.btnCancel.Text = resources.GetString("btnCancel.Text", culture);
                this.btnFinish.Text = resources.GetString("btnFinish.Text", culture);
                this.btnSave.Text = resources.GetString("btnSave.Text", culture);
                this.labelControl4.Text = resources.GetString("labelControl4.Text", culture);
                this.laCalcBy.Text = resources.GetString("laCalcBy.Text", culture);
                this.laCreationDate.Text = resources.GetString("laCreationDate.Text", culture);
                this.laDesc.Text = resources.GetString("laDesc.Text", culture);
                this.laID.Text = resources.GetString("laID.Text", culture);
                this.laName.Text = resources.GetString("laName.Text", culture);
                this.laRootCategorie.Text = resources.GetString("laRootCategorie.Text", culture);
                this.laRootMP.Text = resources.GetString("laRootMP.Text", culture);
                this.laRootMS.Text = resources.GetString("laRootMS.Text", culture);
                this.laRootMSID.Text = resources.GetString("laRootMSID.Text", culture);
                this.laRootMSName.Text = resources.GetString("laRootMSName.Text", culture);
                this.laRootProject.Text = resources.GetString("laRootProject.Text", culture);
                this.laStart.Text = resources.GetString("laStart.Text", culture);
                this.laStop.Text = resources.GetString("laStop.Text", culture);
                this.tcpGeneral.Text = resources.GetString("tcpGeneral.Text", culture);
                this.tcpRoot.Text = resources.GetString("tcpRoot.Text", culture);
                this.tcStatistic.Text = resources.GetString("tcStatistic.Text", culture);
                resources.ReleaseAllResources();

                DevExpress.XtraEditors.XtraForm form = m_objHost as DevExpress.XtraEditors.XtraForm;
                if (form != null) form.Text = ResWinComponents.laDetailMSProperties; 
            }

        #endregion
    }
}
