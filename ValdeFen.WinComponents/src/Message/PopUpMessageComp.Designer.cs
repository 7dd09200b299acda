namespace ValdeFen.WinComponents.Message
{
    partial class PopUpMessageComp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopUpMessageComp));
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnMiddle = new DevExpress.XtraEditors.SimpleButton();
            this.btnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.edtUserEntry = new DevExpress.XtraEditors.TextEdit();
            this.lblEditBoxDescription = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtUserEntry.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblMessage.Name = "lblMessage";
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.Name = "btnRight";
            this.btnRight.Click += new System.EventHandler(this.btnAny_Click);
            // 
            // btnMiddle
            // 
            resources.ApplyResources(this.btnMiddle, "btnMiddle");
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Click += new System.EventHandler(this.btnAny_Click);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Tag = "add";
            this.btnLeft.Click += new System.EventHandler(this.btnAny_Click);
            // 
            // edtUserEntry
            // 
            resources.ApplyResources(this.edtUserEntry, "edtUserEntry");
            this.edtUserEntry.Name = "edtUserEntry";
            // 
            // lblEditBoxDescription
            // 
            resources.ApplyResources(this.lblEditBoxDescription, "lblEditBoxDescription");
            this.lblEditBoxDescription.Name = "lblEditBoxDescription";
            // 
            // PopUpMessageComp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEditBoxDescription);
            this.Controls.Add(this.edtUserEntry);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnMiddle);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.lblMessage);
            this.Name = "PopUpMessageComp";
            ((System.ComponentModel.ISupportInitialize)(this.edtUserEntry.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevExpress.XtraEditors.LabelControl lblMessage;
        public DevExpress.XtraEditors.SimpleButton btnRight;
        public DevExpress.XtraEditors.SimpleButton btnMiddle;
        public DevExpress.XtraEditors.SimpleButton btnLeft;
        private DevExpress.XtraEditors.TextEdit edtUserEntry;
        private DevExpress.XtraEditors.LabelControl lblEditBoxDescription;
    }
}
