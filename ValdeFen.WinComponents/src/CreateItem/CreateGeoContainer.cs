/*
 * Collects the name and description of a geometry folder or configuration, with a dropdown of
 * targets that the caller fills through the public field. The base controls are shifted down to
 * make room for the container row. After the host form closes, the caller reads Result,
 * ContainerName and ContainerDescription. Result is OK only when the user created with a non-empty
 * name.
 */
using System;
using System.Windows.Forms;

namespace ValdeFen.WinComponents.CreateItem
{
    /// <summary>
    /// Asks for the name and description of a geometry folder or configuration, and where it goes (ddContainers).
    /// </summary>
    public class CreateGeoContainer : CreateItem
    {
        #region Public fields
        /// <summary>
        /// Public so the caller can fill the list and read the chosen container.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit ddContainers;
        public DevExpress.XtraEditors.LabelControl laContainers;
        #endregion

        #region Private fields
        /// <summary>
        /// Starts as Cancel, so closing the form any other way leaves Cancel.
        /// </summary>
        private DialogResult m_nResult = DialogResult.Cancel;
        #endregion

        #region Construction
        /// <summary>
        /// Builds the dialog in its host form.
        /// </summary>
        public CreateGeoContainer(object host)
            : base(host)
        {
            this.ddContainers = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laContainers = new DevExpress.XtraEditors.LabelControl();
            this.laContainers.Location = new System.Drawing.Point(12, 15);
            this.ddContainers.Location = new System.Drawing.Point(110, 12);
            this.ddContainers.Size = new System.Drawing.Size(220, 20);
            this.ddContainers.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The base controls are moved down before the container row is added, so only they
            // shift.
            foreach (Control objControl in this.Controls)
            {
                objControl.Top += 26;
            }
            this.Controls.Add(this.laContainers);
            this.Controls.Add(this.ddContainers);
            this.Height += 26;
            this.Name = "CreateGeoContainer";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
        }
        #endregion

        #region Properties
        /// <summary>
        /// OK when the user created, Cancel otherwise.
        /// </summary>
        public DialogResult Result
        {
            get { return m_nResult; }
        }

        public string ContainerName
        {
            get { return edtName.Text; }
        }

        public string ContainerDescription
        {
            get { return edtDescription.Text; }
        }
        #endregion

        #region Event handlers
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // An empty name is ignored silently: no message, Result stays Cancel and the dialog
            // stays open.
            if (edtName.Text == string.Empty)
            {
                return;
            }
            // Set before closing so the caller sees OK once the form is closed; the Parent must be
            // a Form.
            m_nResult = DialogResult.OK;
            ((Form)this.Parent).Close();
        }
        #endregion
    }
}
