namespace ValdeFen.WinComponents.ReportGeneration
{
  partial class ContainerProps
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContainerProps));
      this.edtMSCol = new DevExpress.XtraEditors.ListBoxControl();
      this.laMSCol = new DevExpress.XtraEditors.LabelControl();
      this.btnRemMS = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.edtMSCol)).BeginInit();
      this.SuspendLayout();
      // 
      // edtMSCol
      // 
      this.edtMSCol.AllowDrop = true;
      this.edtMSCol.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
      resources.ApplyResources(this.edtMSCol, "edtMSCol");
      this.edtMSCol.Name = "edtMSCol";
      this.edtMSCol.DragDrop += new System.Windows.Forms.DragEventHandler(this.edtMSCol_DragDrop);
      this.edtMSCol.DragEnter += new System.Windows.Forms.DragEventHandler(this.edtMSCol_DragEnter);
      // 
      // laMSCol
      // 
      resources.ApplyResources(this.laMSCol, "laMSCol");
      this.laMSCol.Name = "laMSCol";
      // 
      // btnRemMS
      // 
      resources.ApplyResources(this.btnRemMS, "btnRemMS");
      this.btnRemMS.Name = "btnRemMS";
      this.btnRemMS.Click += new System.EventHandler(this.btnRemMS_Click);
      // 
      // ContainerProps
      // 
      this.AllowDrop = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnRemMS);
      this.Controls.Add(this.laMSCol);
      this.Controls.Add(this.edtMSCol);
      this.Name = "ContainerProps";
      ((System.ComponentModel.ISupportInitialize)(this.edtMSCol)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.ListBoxControl edtMSCol;
    private DevExpress.XtraEditors.LabelControl laMSCol;
    private DevExpress.XtraEditors.SimpleButton btnRemMS;
  }
}
