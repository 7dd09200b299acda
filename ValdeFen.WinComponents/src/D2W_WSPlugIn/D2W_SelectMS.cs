/*
 * Shows a caller's DataTable in an editable grid so each row can be checked and given an output
 * series name, either from the measurement point's existing series or the new-series label.
 * ShowSelectForm wraps the control in a modal XtraForm, and the caller reads the answer from the
 * returned DialogResult and from the same table, which the grid edits directly. The OK and Cancel
 * buttons set the host form's DialogResult and close it. Closing raises FormClosing, which
 * disposes the control and detaches that handler, with m_IsDisposed stopping a second run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using DevExpress.XtraEditors;
using ValdeFen.Common;
using DevExpress.XtraGrid.Views.Grid;
using ValdeFen.Utilities;

namespace ValdeFen.WinComponents.D2W_WSPlugIn {
    public partial class D2W_SelectMS : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Used only when it is an XtraForm; with any other host the buttons do nothing and no
        /// closing hook is attached.
        /// </summary>
        private object m_objHost;
        public D2W_SelectMS() {
            InitializeComponent();
        }

        public D2W_SelectMS(object objHost,MeasurementPoint objMP, DataTable objSelectTable)
            : this() {
            m_objHost = objHost;

            XtraForm objXtraForm = m_objHost as XtraForm;
            if (null != objXtraForm) {
                objXtraForm.FormClosing += new FormClosingEventHandler(objHostForm_FormClosing);
            }

            gcMSCollection.DataSource = objSelectTable;
            // The new-series label is always item 0; series names follow in MS_List order,
            // skipping containers whose Type is not SERIES.
            cbSeries.Items.Add(ResPropLabels.laNewSeries);
            foreach (MeasurementSeries objMS in objMP.MS_List) {
                if (objMS.Type == Config.MeasurmentSeriesContainer.SERIES) {
                    this.cbSeries.Items.Add(objMS.Name);
                }
            }
            // Only this constructor arms Dispose; a control built with the parameterless
            // constructor keeps true and its Dispose returns at once.
            m_IsDisposed = false;
        }

        private bool m_IsDisposed = true;

        /// <summary>
        /// Hides the inherited Dispose, so only calls made through this type reach the unhooking
        /// below.
        /// </summary>
        public new void Dispose()
        {
            if (m_IsDisposed)
                // No need to go further.
                return;

            XtraForm objXtraForm = m_objHost as XtraForm;
            if (null != objXtraForm) {
                objXtraForm.FormClosing -= new FormClosingEventHandler(objHostForm_FormClosing);
            }

            base.Dispose(); // Respect the .NET Framework dispose mecanism.

            // Set State as Disposed.
            m_IsDisposed = true;
        }

        /// <summary>
        /// The host form closes once, so the control is torn down together with its dialog.
        /// </summary>
        void objHostForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }

        public static DialogResult ShowSelectForm(DataTable objSelectionTable, MeasurementPoint objMP) {
            XtraForm objXtraForm = new XtraForm();
            objXtraForm.Text = ResWinComponents.dpSelectMS;
            
            D2W_SelectMS objSelectMS = new D2W_SelectMS(objXtraForm,objMP,objSelectionTable);
            
            // Sizes the client area to the control's designer size, 611 by 467, so the grid and
            // buttons fit without scrolling.
            objXtraForm.ClientSize = new Size(objSelectMS.Size.Width, objSelectMS.Size.Height);
            objXtraForm.Icon = ValdeFen.WinComponents.BaseMenu.BaseComp.Menu.GetApplicationIcon();
            objXtraForm.Controls.Add(objSelectMS);
            objXtraForm.StartPosition = FormStartPosition.CenterScreen;
            DialogResult objResult = objXtraForm.ShowDialog();
            objXtraForm.Dispose();
            
            return objResult;
        }

        #region EventhandlerButton
        private void btnOK_Click(object sender, EventArgs e)
        {
            XtraForm objXtraForm = m_objHost as XtraForm;
            if (null != objXtraForm) {
                objXtraForm.DialogResult = DialogResult.OK;
                objXtraForm.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            XtraForm objXtraForm = m_objHost as XtraForm;
            if (null != objXtraForm) {
                objXtraForm.DialogResult = DialogResult.Cancel;
                objXtraForm.Close();
            }
        }
        #endregion

        #region WorkAround für Col Sichtbarkeit
        /// <summary>
        /// Every cell of the NameOut column gets the cbSeries combo as its editor; all other
        /// columns keep their default editors.
        /// </summary>
        private void gvMSCollection_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e) {
            switch (e.Column.FieldName) {
                case "NameOut":
                    e.RepositoryItem = cbSeries;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
