/*
 * Base dialog that creates a project item from a name and a description. It holds the shared
 * controls and closes its host form on Cancel. The Create button gets no handler here, so each
 * derived dialog attaches its own.
 */
using System;
using System.Windows.Forms;

namespace ValdeFen.WinComponents.CreateItem
{
    /// <summary>
    /// Base of the dialogs that create a project item: name, description, create and cancel.
    /// </summary>
    public class CreateItem : DevExpress.XtraEditors.XtraUserControl
    {
        #region Public fields
        /// <summary>
        /// Public so derived dialogs can read the entered name and description and wire btnCreate.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl laName;
        public DevExpress.XtraEditors.LabelControl laDescription;
        public DevExpress.XtraEditors.TextEdit edtName;
        public DevExpress.XtraEditors.MemoEdit edtDescription;
        public DevExpress.XtraEditors.SimpleButton btnCreate;
        public DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        #region Private fields
        /// <summary>
        /// The host is kept only so Cancel can close it, and only when it is a Form.
        /// </summary>
        private object m_objHost;
        #endregion

        #region Construction
        /// <summary>
        /// Builds the dialog in its host form.
        /// </summary>
        public CreateItem(object host)
        {
            // The host is stored before the controls are built, so it is already set by the time
            // any handler can run.
            m_objHost = host;
            InitializeComponent();
        }
        #endregion

        #region Private methods
        private void InitializeComponent()
        {
            this.laName = new DevExpress.XtraEditors.LabelControl();
            this.laDescription = new DevExpress.XtraEditors.LabelControl();
            this.edtName = new DevExpress.XtraEditors.TextEdit();
            this.edtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.laName.Location = new System.Drawing.Point(12, 15);
            this.laName.Text = ResWinComponents.laMPName;
            this.laName.Name = "laName";
            this.edtName.Location = new System.Drawing.Point(110, 12);
            this.edtName.Size = new System.Drawing.Size(220, 20);
            this.edtName.Name = "edtName";
            this.laDescription.Location = new System.Drawing.Point(12, 41);
            this.laDescription.Text = ResWinComponents.laMPDescription;
            this.laDescription.Name = "laDescription";
            this.edtDescription.Location = new System.Drawing.Point(110, 38);
            this.edtDescription.Size = new System.Drawing.Size(220, 60);
            this.edtDescription.Name = "edtDescription";
            this.btnCreate.Location = new System.Drawing.Point(110, 110);
            this.btnCreate.Size = new System.Drawing.Size(105, 23);
            this.btnCreate.Text = ResWinComponents.btnOK;
            this.btnCreate.Name = "btnCreate";
            this.btnCancel.Location = new System.Drawing.Point(225, 110);
            this.btnCancel.Size = new System.Drawing.Size(105, 23);
            this.btnCancel.Text = ResWinComponents.btnCancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.laName);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.laDescription);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnCancel);
            this.Size = new System.Drawing.Size(345, 145);
            this.Name = "CreateItem";
            this.ResumeLayout(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A host that is not a Form makes Cancel do nothing.
            Form objForm = m_objHost as Form;
            if (objForm != null)
            {
                objForm.Close();
            }
        }
        #endregion
    }
}
