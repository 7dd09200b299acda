namespace ValdeFen.WinComponents.Graphic
{
    public partial class FillCurve2XAxis : GraphicObject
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

        #region 设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FillCurve2XAxis));
            this.laAssociatedCurve = new DevExpress.XtraEditors.LabelControl();
            this.laFillColor = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.laActivateFilling = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableFilling = new DevExpress.XtraEditors.CheckEdit();
            this.ddAssociatedCurve = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnFillArea = new DevExpress.XtraEditors.SimpleButton();
            this.ddFillColor = new DevExpress.XtraEditors.ColorEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableFilling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociatedCurve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFillColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laAssociatedCurve
            // 
            resources.ApplyResources(this.laAssociatedCurve, "laAssociatedCurve");
            this.laAssociatedCurve.Name = "laAssociatedCurve";
            // 
            // laFillColor
            // 
            resources.ApplyResources(this.laFillColor, "laFillColor");
            this.laFillColor.Name = "laFillColor";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // laActivateFilling
            // 
            resources.ApplyResources(this.laActivateFilling, "laActivateFilling");
            this.laActivateFilling.Name = "laActivateFilling";
            // 
            // cbEnableFilling
            // 
            resources.ApplyResources(this.cbEnableFilling, "cbEnableFilling");
            this.cbEnableFilling.Name = "cbEnableFilling";
            this.cbEnableFilling.Properties.Caption = global::ValdeFen.WinComponents.ResWinComponents.ls;
            this.cbEnableFilling.CheckedChanged += new System.EventHandler(this.cbEnableFilling_CheckedChanged);
            // 
            // ddAssociatedCurve
            // 
            resources.ApplyResources(this.ddAssociatedCurve, "ddAssociatedCurve");
            this.ddAssociatedCurve.Name = "ddAssociatedCurve";
            this.ddAssociatedCurve.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddAssociatedCurve.Properties.Buttons"))))});
            this.ddAssociatedCurve.SelectedValueChanged += new System.EventHandler(this.ddAssociatedCurve_SelectedIndexChanged);
            // 
            // btnFillArea
            // 
            resources.ApplyResources(this.btnFillArea, "btnFillArea");
            this.btnFillArea.Name = "btnFillArea";
            this.btnFillArea.Click += new System.EventHandler(this.btnFillArea_Click);
            // 
            // ddFillColor
            // 
            resources.ApplyResources(this.ddFillColor, "ddFillColor");
            this.ddFillColor.Name = "ddFillColor";
            this.ddFillColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddFillColor.Properties.Buttons"))))});
            this.ddFillColor.EditValueChanged += new System.EventHandler(this.ddFillColor_EditValueChanged);
            this.ddFillColor.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddFillColor_EditValueChanging);
            // 
            // FillCurve2XAxis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ddFillColor);
            this.Controls.Add(this.btnFillArea);
            this.Controls.Add(this.ddAssociatedCurve);
            this.Controls.Add(this.cbEnableFilling);
            this.Controls.Add(this.laActivateFilling);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.laFillColor);
            this.Controls.Add(this.laAssociatedCurve);
            this.Name = "FillCurve2XAxis";
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableFilling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociatedCurve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFillColor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl laAssociatedCurve;
        private DevExpress.XtraEditors.LabelControl laFillColor;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl laActivateFilling;
        private DevExpress.XtraEditors.CheckEdit cbEnableFilling;
        private DevExpress.XtraEditors.ComboBoxEdit ddAssociatedCurve;
        private DevExpress.XtraEditors.SimpleButton btnFillArea;
        private DevExpress.XtraEditors.ColorEdit ddFillColor;
    }
}
