namespace ValdeFen.WinComponents.MyDataNet
{
  partial class UC_EditProfile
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_EditProfile));
      this.laProfileName = new DevExpress.XtraEditors.LabelControl();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.edtProfileName = new DevExpress.XtraEditors.TextEdit();
      this.laInstruction = new DevExpress.XtraEditors.LabelControl();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.edtProfileName.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // laProfileName
      // 
      resources.ApplyResources(this.laProfileName, "laProfileName");
      this.laProfileName.Name = "laProfileName";
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // edtProfileName
      // 
      resources.ApplyResources(this.edtProfileName, "edtProfileName");
      this.edtProfileName.Name = "edtProfileName";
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
      // UC_EditProfile
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.laProfileName);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.edtProfileName);
      this.Controls.Add(this.laInstruction);
      this.Controls.Add(this.btnOK);
      this.Name = "UC_EditProfile";
      this.Load += new System.EventHandler(this.UC_EditProfile_Load);
      ((System.ComponentModel.ISupportInitialize)(this.edtProfileName.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.LabelControl laProfileName;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.TextEdit edtProfileName;
    private DevExpress.XtraEditors.LabelControl laInstruction;
    private DevExpress.XtraEditors.SimpleButton btnOK;
  }
}
