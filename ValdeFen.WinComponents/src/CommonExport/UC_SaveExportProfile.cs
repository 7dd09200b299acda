/*
 * Dialog body that asks for an export-profile name inside a host form and shows the caller's
 * instruction text. After the host closes, it reports the outcome through Result and ProfileName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.CommonExport
{
    public class UC_SaveExportProfile : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private LabelControl laName;
        private SimpleButton btnCancel;
        private TextEdit edtName;
        private LabelControl laInstruction;
        private SimpleButton btnOK;
        /// <summary>
        /// Stays DialogResult.None unless one of the buttons ran, for example if the host form
        /// closes some other way.
        /// </summary>
        private DialogResult m_objResult;
        private XtraForm m_objHost;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SaveExportProfile));
            this.laName = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.edtName = new DevExpress.XtraEditors.TextEdit();
            this.laInstruction = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laName
            // 
            resources.ApplyResources(this.laName, "laName");
            this.laName.Name = "laName";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // edtName
            // 
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            // 
            // laInstruction
            // 
            this.laInstruction.Appearance.Options.UseTextOptions = true;
            this.laInstruction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.laInstruction.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.laInstruction, "laInstruction");
            this.laInstruction.Name = "laInstruction";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // UC_SaveExportProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.laInstruction);
            this.Controls.Add(this.btnOK);
            this.Name = "UC_SaveExportProfile";
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		public UC_SaveExportProfile(XtraForm objHost, string szInstruction)
		{
			m_objHost = objHost;
			InitializeComponent();
			// Set after InitializeComponent so it replaces the text applied from resources.
			laInstruction.Text = szInstruction;
		}

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_objResult = DialogResult.Cancel;
            this.m_objHost.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty name keeps the dialog open, tints the box and shows a message.
            if ((edtName.Text == null) || (edtName.Text == string.Empty))
            {
                edtName.BackColor = Color.LightSalmon;
                XtraMessageBox.Show(ResMessages.faExportNameNotEmpty);
                return;
            }
            m_objResult = DialogResult.OK;
            this.m_objHost.Close();
        }

        public DialogResult Result
        {
            get
            {
                return m_objResult;
            }
        }

        public string ProfileName
        {
            get
            {
                return edtName.Text;
            }
            set
            {
                edtName.Text = value;
            }
        }
    }
}
