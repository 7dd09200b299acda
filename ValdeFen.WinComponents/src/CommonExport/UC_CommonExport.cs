/*
 * Lets the user export measurement series of the project's selected measurement point to a file,
 * choosing series, a start/stop window, a directory, a file name and an export profile. The
 * constructor fills every control and creates the background worker only when a project, its
 * selected point and that point's series list all exist. Profiles are read through GlobalAPI into
 * a hashtable keyed by profile name, and the same names fill the format dropdown, so the selected
 * item's text is the lookup key. The OK button validates the input, copies the time window into
 * fields and hands off to the worker dialog, whose DoWork handler builds the target path and runs
 * ExportData.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ValdeFen.Common;
using ValdeFen.Utils.BGWorker;
using ValdeFen.Utilities;
using ValdeFen.Utils;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;

using System.Xml.Linq;

namespace ValdeFen.WinComponents.CommonExport
{
    public partial class UC_CommonExport : DevExpress.XtraEditors.XtraUserControl
    {
        #region Member constants and variables

        /// <summary>
        /// Maps each index returned by lbMSSelection.Items.Add to the series shown at that index;
        /// GetMSExportList depends on this, which holds because items are added only in the
        /// constructor, in the same order. Created only when the constructor's guard passes.
        /// </summary>
        Hashtable m_cobjMSCollection;
        /// <summary>
        /// Profile name to its ExportConfig XElement; also handed by reference to the format
        /// dialog, which may return a different table.
        /// </summary>
        Hashtable m_cobjProfiles;

        /// <summary>
        /// Cancel closes the host only when it is an XtraForm; any other host is left open.
        /// </summary>
        object m_objHost;

        MeasurementPoint m_objRootMP;
        /// <summary>
        /// Start with the root point's range; btnOK_Click overwrites both from the editors just
        /// before the export, and DoWork reads them from here.
        /// </summary>
        DateTime m_objSelectedStart;
        DateTime m_objSelectedStop;

        /// <summary>
        /// Stays null when the constructor's guard fails, which is why Dispose checks it first.
        /// </summary>
        private BGWorkerClass m_objThreadExport;
        /// <summary>
        /// False while the constructor fills the editors. Without it, setting the From date while
        /// the To editors are still empty would make GetStopFromDialog return DateTime.MinValue,
        /// and the From handler would clamp the start to that value.
        /// </summary>
        private bool m_bWorkOnUpdate = true;

        #endregion

        #region Constructor

        //-------------------------------------------------------------------
        public UC_CommonExport(object objHost)
        {
            this.m_objHost = objHost;

            // Controls must exist before any EditValue or list is touched below.
            InitializeComponent();

            m_cobjProfiles = new Hashtable();

            if (GlobalAPI.selectedProject != null && GlobalAPI.selectedProject.SelectedMP != null && GlobalAPI.selectedProject.SelectedMP.MS_List != null)
            {
                //Create new Hashtable for Checkboxes
                m_cobjMSCollection = new Hashtable();
                int intCBIndex;
                m_objRootMP = GlobalAPI.selectedProject.SelectedMP;
                
                m_objSelectedStart = m_objRootMP.Start;
                m_objSelectedStop = m_objRootMP.Stop;

                m_bWorkOnUpdate = false;

                edtFromDate.EditValue = m_objSelectedStart.Date;
                edtFromTime.EditValue = m_objSelectedStart.TimeOfDay;
                edtToDate.EditValue = m_objSelectedStop.Date;
                edtToTime.EditValue = m_objSelectedStop.TimeOfDay;

                // From here on, user edits to either pair of editors keep start no later than
                // stop.
                m_bWorkOnUpdate = true;

                //Export directory
                edtDirectory.Text = GlobalAPI.AppSetting.AppDataPath;

                //Fill up MS-Selection List
                foreach (MeasurementSeries measurementSeries in GlobalAPI.selectedProject.SelectedMP.MS_List)
                {
                    // Items.Add returns the new item's index, used as the hashtable key.
                    intCBIndex = lbMSSelection.Items.Add(measurementSeries.Name);
                    m_cobjMSCollection.Add(intCBIndex, measurementSeries);
                }

                // Fills m_cobjProfiles and the dropdown and selects the first profile.
                LoadImportProfiles();

                // Handlers are attached here and removed again in Dispose.
                m_objThreadExport = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.OnlyNotify);
                m_objThreadExport.WorkerProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WorkerProcess_DoWork);
                m_objThreadExport.WorkerProcess.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.WorkerProcess_ProgressChanged);
                m_objThreadExport.WorkerProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WorkerProcess_RunWorkerCompleted);
            }
        }

        #endregion

        #region Interface methods

        //-------------------------------------------------------------------
        public void Dispose()
        {
            // The -= works with fresh delegate instances because delegates compare equal when
            // target and method match.
            if (m_objThreadExport == null) return;

            m_objThreadExport.WorkerProcess.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.WorkerProcess_DoWork);
            m_objThreadExport.WorkerProcess.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(this.WorkerProcess_ProgressChanged);
            m_objThreadExport.WorkerProcess.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.WorkerProcess_RunWorkerCompleted);       
        }

        #endregion

        #region Private events

        //-------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in order: file name, then at least one checked series; each failure posts
            // a user message and stops before the export.
            if (edtFilename.Text == null || edtFilename.Text == string.Empty)
            {
                SysMessage mlgMessage = new SysMessage(MsgLevel.Error, MsgCategory.Export, MsgAccess.User, ResMessages.faMissingFileName);
                GlobalAPI.Notify_Message(this, mlgMessage);
                return;
            }

            if (NumSelectedMS() == 0)
            {
                SysMessage mlgMessage = new SysMessage(MsgLevel.Error, MsgCategory.Export, MsgAccess.User, ResMessages.faNoMSSelected);
                GlobalAPI.Notify_Message(this, mlgMessage);
                return;
            }

            // The window is captured here so DoWork uses the values shown when OK was pressed.
            m_objSelectedStart = GetStartFromDialog();
            m_objSelectedStop = GetStopFromDialog();

            m_objThreadExport.ShowDialog(ResPropLabels.laExportRunning, true);
        }

        //-------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            XtraForm parentForm = m_objHost as XtraForm;

            if (parentForm != null)
            {
                parentForm.Close();
            }
        }

        //-------------------------------------------------------------------
        private void edtDirectory_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (ExportFolder.ShowDialog() == DialogResult.OK)
            {
                edtDirectory.Text = ExportFolder.SelectedPath;
            }
        }

        //-------------------------------------------------------------------
        private void edtFormat_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Plus opens an empty format dialog, Delete removes the selected profile, and Glyph
            // edits the selected one.
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    StartFormatDialog(null);
                    break;

                case ButtonPredefines.Delete:
                    if (ddFormat.SelectedIndex < 0) return;
                    XElement xConfig = (XElement)m_cobjProfiles[ddFormat.SelectedItem.ToString()];

                    if (xConfig != null)
                    {
                        // A profile without IsSystemProfile is neither deleted nor reported;
                        // bool.Parse throws on any value other than true or false (case ignored).
                        if (xConfig.Attribute("IsSystemProfile") == null) return;

                        bool bIsSysProfile = bool.Parse(xConfig.Attribute("IsSystemProfile").Value);
                        if (bIsSysProfile)
                        {
                            SysMessage mlgMessage = new SysMessage(MsgLevel.Error, MsgCategory.Export, MsgAccess.User, ResMessages.msgImportWizardSysProfile);
                            GlobalAPI.Notify_Message(this, mlgMessage);
                        }
                        else
                        {
                            // Rewrites the whole remaining set through GlobalAPI, then reloads, so
                            // the dropdown mirrors what was stored.
                            m_cobjProfiles.Remove(ddFormat.SelectedItem.ToString());
                            GlobalAPI.WriteExportProfiles(BuildSingleProfileList());

                            LoadImportProfiles();
                        }
                    }
                    break;

                case ButtonPredefines.Glyph:
                    if (m_cobjProfiles != null && m_cobjProfiles[ddFormat.SelectedItem.ToString()] != null)
                    {
                        StartFormatDialog((XElement)m_cobjProfiles[ddFormat.SelectedItem.ToString()]);
                    }
                    break;
            }
        }

        //-------------------------------------------------------------------
        private void StartFormatDialog(XElement xConfig)
        {
            // Hosts UC_ExportFormatConfig in a fixed modal form. If the control reports a save,
            // its profile table is taken over, the list is reloaded, and the new profile is
            // selected.
            XtraForm formatDialog = new XtraForm();

            formatDialog.Text = ResWinComponents.dpExportFormat;
            UC_ExportFormatConfig formatControl = new UC_ExportFormatConfig(formatDialog, xConfig);
            formatControl.ProfileConfigurations = m_cobjProfiles;

            // The form is sized to fit the control, since the control sets the layout.
            formatDialog.ClientSize = new System.Drawing.Size(formatControl.Size.Width, formatControl.Size.Height);
            formatDialog.Controls.Add(formatControl);
            formatDialog.StartPosition = FormStartPosition.CenterScreen;
            formatDialog.Icon = Utils.ResUtils.DorrarenIcon;
            formatDialog.MaximizeBox = false;
            formatDialog.MinimizeBox = false;
            formatDialog.FormBorderStyle = FormBorderStyle.FixedDialog;

            formatDialog.ShowDialog();

            if (formatControl.ConfigSaved)
            {
                m_cobjProfiles = formatControl.ProfileConfigurations;
                LoadImportProfiles();
                // Set after the reload, because LoadImportProfiles selects index 0.
                ddFormat.SelectedItem = formatControl.NewProfileName;
            }

            formatDialog.Dispose();
        }

        //-------------------------------------------------------------------
        private XElement BuildSingleProfileList()
        {
            // Wraps every remaining profile under one ExportProfiles root; order follows hashtable
            // enumeration, not the dropdown. LINQ to XML clones an added element that already has
            // a parent.
            XElement xProfilesList = new XElement("ExportProfiles");

            foreach (string strProfile in m_cobjProfiles.Keys)
            {
                xProfilesList.Add((XElement)m_cobjProfiles[strProfile]);
            }
            return xProfilesList;
        }

        //-------------------------------------------------------------------
        private void edtFromDate_EditValueChanged(object sender, EventArgs e)
        {
            // Pulls the start back to the stop when it would be later. Example: stop 10:00, user
            // sets start 11:00, start becomes 10:00; the nested change events stop once start no
            // longer exceeds stop.
            if (m_bWorkOnUpdate && GetStartFromDialog() > GetStopFromDialog())
            {
                edtFromDate.EditValue = GetStopFromDialog().Date;
                edtFromTime.EditValue = GetStopFromDialog().TimeOfDay;
            }
        }

        //-------------------------------------------------------------------
        private void edtToDate_EditValueChanged(object sender, EventArgs e)
        {
            // Mirror case: a stop earlier than the start is moved up to the start.
            if (m_bWorkOnUpdate && GetStartFromDialog() > GetStopFromDialog())
            {
                edtToDate.EditValue = GetStartFromDialog().Date;
                edtToTime.EditValue = GetStartFromDialog().TimeOfDay;
            }
        }

        //-------------------------------------------------------------------
        private DateTime GetStartFromDialog()
        {
            try
            {
                // Joins the date and time editor texts and parses them with the current culture;
                // any failure, such as empty editors, yields DateTime.MinValue.
                return DateTime.Parse(string.Format("{0} {1}", edtFromDate.Text, edtFromTime.Text));
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        //-------------------------------------------------------------------
        private DateTime GetStopFromDialog()
        {
            try
            {
                return DateTime.Parse(string.Format("{0} {1}", edtToDate.Text, edtToTime.Text));
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        //-------------------------------------------------------------------
        private void LoadImportProfiles()
        {
            // The dropdown is always cleared, but the table only when profiles were read. Elements
            // never returns null, so the check depends on xProfiles alone.
            XElement xProfiles = GlobalAPI.ReadExportProfiles();

            ddFormat.Properties.Items.Clear();

            if (xProfiles != null && xProfiles.Elements("ExportConfig") != null)
            {
                m_cobjProfiles.Clear();
                string strDescription;

                foreach (XElement xProfile in xProfiles.Elements("ExportConfig"))
                {
                    strDescription = xProfile.GetStringXMLProperty("ProfileName");

                    ddFormat.Properties.Items.Add(strDescription);
                    // Profile names must be unique, since Hashtable.Add rejects a duplicate key.
                    m_cobjProfiles.Add(strDescription, xProfile);
                }
            }
            // With no profiles the dropdown stays empty and unselected.
            if (ddFormat.Properties.Items != null && ddFormat.Properties.Items.Count > 0)
            {
                ddFormat.SelectedIndex = 0;
            }
        }

        #endregion

        #region Auxiliary methods

        //-------------------------------------------------------------------
        private void btnSelectAllMS_Click(object sender, EventArgs e)
        {
            if (lbMSSelection.Items != null && lbMSSelection.Items.Count > 0)
            {
                for (int intAux = 0; intAux < lbMSSelection.Items.Count; intAux++)
                {
                    lbMSSelection.Items[intAux].CheckState = System.Windows.Forms.CheckState.Checked;
                }
            }
        }

        //-------------------------------------------------------------------
        private void btnDeselectAllMS_Click(object sender, EventArgs e)
        {
            if (lbMSSelection.Items != null && lbMSSelection.Items.Count > 0)
            {
                for (int intAux = 0; intAux < lbMSSelection.Items.Count; intAux++)
                {
                    lbMSSelection.Items[intAux].CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        //-------------------------------------------------------------------
        private int NumSelectedMS()
        {
            // Only Checked counts; an Indeterminate item is not exported.
            int intReturnVal = 0;
            for (int intAux = 0; intAux < lbMSSelection.Items.Count; intAux++)
            {
                if (lbMSSelection.Items[intAux].CheckState == CheckState.Checked)
                {
                    intReturnVal++;
                }
            }
            return intReturnVal;

        }

        //-------------------------------------------------------------------
        private List<MeasurementSeries> GetMSExportList()
        {
            // Turns each checked index back into its series through m_cobjMSCollection, in list
            // order.
            List<MeasurementSeries> cobjMSList = new List<MeasurementSeries>();

            for (int intAux = 0; intAux < lbMSSelection.Items.Count; intAux++)
            {
                if (lbMSSelection.Items[intAux].CheckState == CheckState.Checked)
                {
                    cobjMSList.Add((MeasurementSeries)m_cobjMSCollection[intAux]);
                }
            }
            return cobjMSList;
        }

        #endregion

        #region Thread functions

        //-------------------------------------------------------------------
        private void WorkerProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        //-------------------------------------------------------------------
        private void WorkerProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        //-------------------------------------------------------------------
        private void WorkerProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            string strFilename = edtFilename.Text;
            // A name without an extension gets .txt, e.g. "data" becomes "data.txt", while
            // "data.csv" is kept as is.
            string strExtension = Path.GetExtension(edtFilename.Text);
            if (strExtension == string.Empty)
            {
                strFilename += ".txt";
            }
            // The directory is whatever edtDirectory holds, by default
            // GlobalAPI.AppSetting.AppDataPath.
            FileInfo fiSaveFile = new FileInfo(Path.Combine(edtDirectory.Text, strFilename));

            ExportFormat objExportFormat = new ExportFormat();
            // The selected dropdown text is the key into m_cobjProfiles.
            objExportFormat.Initialize((XElement)m_cobjProfiles[ddFormat.SelectedItem.ToString()]);

            ExportData objExportData = new ExportData(fiSaveFile, GetMSExportList(), objExportFormat);

            objExportData.BeginExport = m_objSelectedStart;
            objExportData.EndExport = m_objSelectedStop;

            // The worker's sender and event args are passed on so ExportData can work against the
            // same worker.
            objExportData.DoExport(sender, e);
        }

        #endregion
    }
}
