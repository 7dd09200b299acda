/*
 * Lets the user pick a time range, a target directory and a file name, then writes the measurement
 * series of the globally selected measurement point to a ZRX file on a background worker. The
 * constructor seeds the editors and the range fields from that point, and it wires up the worker
 * only when a project, its selected point and that point's series list all exist. OK copies the
 * edited range into the fields and shows the worker's progress dialog. DoWork picks a file name
 * that is not yet taken and runs the export. Completion closes the host form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using ValdeFen.Utils.BGWorker;

namespace ValdeFen.WinComponents.CommonExport
{
    public partial class UC_ZrxExport : XtraUserControl
    {
        #region Members & Properties
        private Hashtable m_cobjMSCollection;
        private object m_objHost;

        private MeasurementPoint m_objRootMP;

        /// <summary>
        /// While false, the date handlers skip the start/stop check, so seeding the four editors
        /// one at a time in the constructor cannot trigger a clamp against half-set values.
        /// </summary>
        private bool m_bWorkOnUpdate = true;
        /// <summary>
        /// Holds the export range: it is seeded from the point, overwritten from the editors on OK,
        /// and read by DoWork, which never reads the date editors.
        /// </summary>
        private DateTime m_objSelectedStart;
        private DateTime m_objSelectedStop;

        private BGWorkerClass m_objThreadExport;
        #endregion

        #region Constructors & Destructors
        public UC_ZrxExport(object objHost)
        {
            m_objHost = objHost;
            InitializeComponent();
            if (ValdeFenAPI.GlobalAPI.selectedProject != null &&
                ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP != null &&
                ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP.MS_List != null)
            {
                m_cobjMSCollection = new Hashtable();
                m_objRootMP = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP;
                m_objSelectedStart = m_objRootMP.Start;
                m_objSelectedStop = m_objRootMP.Stop;

                m_bWorkOnUpdate = false;
                edtFromDate.EditValue = m_objSelectedStart.Date;
                edtFromTime.EditValue = m_objSelectedStart.TimeOfDay;
                edtToDate.EditValue = m_objSelectedStop.Date;
                edtToTime.EditValue = m_objSelectedStop.TimeOfDay;
                m_bWorkOnUpdate = true;

                // For example, project "My Proj" and point "P 1" give "My_Proj_P_1.zrx".
                edtFilename.Text = string.Format("{0}_{1}.zrx", ValdeFenAPI.GlobalAPI.selectedProject.ProjectName.Replace(" ", "_"), m_objRootMP.Name.Replace(" ", "_"));
                // The default directory is the app data path, then the project name, "ZRX" and the
                // point name.
                edtDirectory.Text = Path.Combine(ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath, ValdeFenAPI.GlobalAPI.activeProject.ProjectName, "ZRX", m_objRootMP.Name);

                // Background Thread
                m_objThreadExport = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.pgPersent);
                m_objThreadExport.WorkerProcess.DoWork += WorkerProcess_DoWork;
                m_objThreadExport.WorkerProcess.ProgressChanged += WorkerProcess_ProgressChanged;
                m_objThreadExport.WorkerProcess.RunWorkerCompleted += WorkerProcess_RunWorkerCompleted;
            }
        }
        #endregion

        #region Window Event Handlers
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // An empty file name or directory raises a warning message and starts no export.
            if (string.IsNullOrEmpty(edtFilename.Text) || string.IsNullOrEmpty(edtDirectory.Text))
            {
                SysMessage objMsg = new SysMessage(MsgLevel.ML_WARNING, MsgCategory.MC_Project, MsgAccess.APP, ResMessages.faMissingFileName);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objMsg);
                return;
            }
            // The range is read here on the UI thread, before the worker runs.
            m_objSelectedStart = GetStartFromDialog();
            m_objSelectedStop = GetStopFromDialog();

            m_objThreadExport.ShowDialog(ResPropLabels.laExportRunning, true);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The form is closed only when the host is an XtraForm; otherwise the button does
            // nothing.
            if (m_objHost is XtraForm) (m_objHost as XtraForm).Close();
        }

        private void edtDirectory_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DialogResult objResult = ExportFolder.ShowDialog();
            // If the dialog is cancelled or the chosen path does not exist, the current directory
            // text is kept.
            if (objResult == DialogResult.OK && Directory.Exists(ExportFolder.SelectedPath))
            {
                edtDirectory.Text = ExportFolder.SelectedPath;
            }
        }
        #endregion

        private void edtFromDate_EditValueChanged(object sender, EventArgs e)
        {
            // A start later than the stop snaps back to the stop. For example, with stop at 10:00
            // on the 5th, choosing the 6th as start date sets the start to the 5th, 10:00. Only
            // the date editors have this handler, so editing a time alone is not checked.
            if (m_bWorkOnUpdate && GetStartFromDialog() > GetStopFromDialog())
            {
                edtFromDate.EditValue = GetStopFromDialog().Date;
                edtFromTime.EditValue = GetStopFromDialog().TimeOfDay;
            }
        }

        private void edtToDate_EditValueChanged(object sender, EventArgs e)
        {
            if (m_bWorkOnUpdate && GetStartFromDialog() > GetStopFromDialog())
            {
                edtToDate.EditValue = GetStartFromDialog().Date;
                edtToTime.EditValue = GetStartFromDialog().TimeOfDay;
            }
        }
        
        /// <summary>
        /// Joins the date text and the time text with a space and parses the result with the
        /// current culture. Empty or unparsable input yields DateTime.MinValue.
        /// </summary>
        private DateTime GetStartFromDialog()
        {
            try { return DateTime.Parse(string.Format("{0} {1}", edtFromDate.Text, edtFromTime.Text)); }
            catch { return DateTime.MinValue; }
        }
        private DateTime GetStopFromDialog()
        {
            try { return DateTime.Parse(string.Format("{0} {1}", edtToDate.Text, edtToTime.Text)); }
            catch { return DateTime.MinValue; }
        }

        #region BackGroundWorker Events
        /// <summary>
        /// The host is closed whatever the outcome, since the event args are not examined.
        /// </summary>
        private void WorkerProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_objHost is XtraForm)
            {
                (m_objHost as XtraForm).Close();
            }
        }

        private void WorkerProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void WorkerProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            // A name without an extension gets ".zrx" added.
            string strFilename = edtFilename.Text;
            string ext = Path.GetExtension(edtFilename.Text);
            if (ext == string.Empty)
            {
                strFilename += ".zrx";
            }

            FileInfo fInfo = new FileInfo(Path.Combine(edtDirectory.Text, strFilename));
            if (!Directory.Exists(edtDirectory.Text))
                Directory.CreateDirectory(edtDirectory.Text);

            int iCount = 1;
            ext = fInfo.Extension;
            string strWoExt = fInfo.Name.Replace(fInfo.Extension, "");

            // The stem gets today's date appended, as "data_yyyyMMdd.zrx". If that file exists,
            // the loop tries "data_yyyyMMdd(1).zrx", then "(2)", and so on until a free name is
            // found.
            fInfo = new FileInfo(Path.Combine(edtDirectory.Text, string.Format("{0}_{1}{2}", strWoExt, DateTime.Now.ToString("yyyyMMdd"), ext)));
            strWoExt = fInfo.Name.Replace(fInfo.Extension, "");
            while (File.Exists(fInfo.FullName))
            {
                fInfo = new FileInfo(Path.Combine(edtDirectory.Text, string.Format("{0}({1}){2}", strWoExt, iCount++, ext)));
            }

            // Only entries of type Series are exported; other container types in the list are
            // skipped.
            List<MeasurementSeries> MSS_List = new List<MeasurementSeries>();
            foreach (MeasurementSeries objMS in m_objRootMP.MS_List)
                if (objMS.Type == MeasurmentSeriesContainer.Series) MSS_List.Add(objMS);

            // The range comes from the fields set on OK, and the worker's sender and event args
            // are handed on to the export.
            new Utilities.ExportDataZrx(fInfo, MSS_List)
            {
                BeginExport = m_objSelectedStart,
                EndExport = m_objSelectedStop,
                ProjectName = ValdeFenAPI.GlobalAPI.selectedProject.ProjectName,
                MPName = m_objRootMP.Name,
            }.DoExport(sender, e);

        }
        #endregion
    }
}
