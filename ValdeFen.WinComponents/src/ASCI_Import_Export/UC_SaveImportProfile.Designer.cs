namespace ValdeFen.WinComponents.ASCI_Import_Export
{
    partial class UC_SaveImportProfile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SaveImportProfile));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.laInstruction = new DevExpress.XtraEditors.LabelControl();
            this.edtCompany = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.laCompany = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edtType = new DevExpress.XtraEditors.TextEdit();
            this.edtComment = new DevExpress.XtraEditors.TextEdit();
            this.laTyp = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtComment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // laInstruction
            // 
            this.laInstruction.Appearance.Options.UseTextOptions = true;
            this.laInstruction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.laInstruction.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.laInstruction, "laInstruction");
            this.laInstruction.Name = "laInstruction";
            // 
            // edtCompany
            // 
            resources.ApplyResources(this.edtCompany, "edtCompany");
            this.edtCompany.Name = "edtCompany";
            this.edtCompany.EditValueChanged += new System.EventHandler(this.edtCompany_EditValueChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // laCompany
            // 
            resources.ApplyResources(this.laCompany, "laCompany");
            this.laCompany.Name = "laCompany";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // edtType
            // 
            resources.ApplyResources(this.edtType, "edtType");
            this.edtType.Name = "edtType";
            // 
            // edtComment
            // 
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.Name = "edtComment";
            // 
            // laTyp
            // 
            resources.ApplyResources(this.laTyp, "laTyp");
            this.laTyp.Name = "laTyp";
            // 
            // UC_SaveImportProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laTyp);
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.edtType);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.laCompany);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.edtCompany);
            this.Controls.Add(this.laInstruction);
            this.Controls.Add(this.btnOK);
            this.Name = "UC_SaveImportProfile";
            ((System.ComponentModel.ISupportInitialize)(this.edtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtComment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl laInstruction;
        private DevExpress.XtraEditors.TextEdit edtCompany;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl laCompany;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit edtType;
        private DevExpress.XtraEditors.TextEdit edtComment;
        private DevExpress.XtraEditors.LabelControl laTyp;
    }
}
