namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_TrapezWeir_NF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_TrapezWeir_NF));
            this.la_Angle = new DevExpress.XtraEditors.LabelControl();
            this.la_MaxHeight = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbMaxAtBottom = new DevExpress.XtraEditors.CheckEdit();
            this.la_TopWidth = new DevExpress.XtraEditors.LabelControl();
            this.la_BottomWidth = new DevExpress.XtraEditors.LabelControl();
            this.la_StartOverflow = new DevExpress.XtraEditors.LabelControl();
            this.UC_TopWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_BottomWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Angle = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_WeirHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ChannelHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxAtBottom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // la_Angle
            // 
            resources.ApplyResources(this.la_Angle, "la_Angle");
            this.la_Angle.Name = "la_Angle";
            // 
            // la_MaxHeight
            // 
            this.la_MaxHeight.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.la_MaxHeight, "la_MaxHeight");
            this.la_MaxHeight.Name = "la_MaxHeight";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // cbMaxAtBottom
            // 
            resources.ApplyResources(this.cbMaxAtBottom, "cbMaxAtBottom");
            this.cbMaxAtBottom.Name = "cbMaxAtBottom";
            this.cbMaxAtBottom.Properties.Caption = resources.GetString("cbMaxAtBottom.Properties.Caption");
            this.cbMaxAtBottom.CheckedChanged += new System.EventHandler(this.cbMaxAtBottom_CheckedChanged);
            // 
            // la_TopWidth
            // 
            resources.ApplyResources(this.la_TopWidth, "la_TopWidth");
            this.la_TopWidth.Name = "la_TopWidth";
            // 
            // la_BottomWidth
            // 
            resources.ApplyResources(this.la_BottomWidth, "la_BottomWidth");
            this.la_BottomWidth.Name = "la_BottomWidth";
            // 
            // la_StartOverflow
            // 
            this.la_StartOverflow.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.la_StartOverflow, "la_StartOverflow");
            this.la_StartOverflow.Name = "la_StartOverflow";
            // 
            // UC_TopWidth
            // 
            this.UC_TopWidth.BaseValue = double.NaN;
            this.UC_TopWidth.DisplayValue = double.NaN;
            this.UC_TopWidth.IsEnableEditField = true;
            this.UC_TopWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_TopWidth, "UC_TopWidth");
            this.UC_TopWidth.Max = double.MaxValue;
            this.UC_TopWidth.Min = double.MinValue;
            this.UC_TopWidth.Name = "UC_TopWidth";
            this.UC_TopWidth.Unit = null;
            // 
            // UC_BottomWidth
            // 
            this.UC_BottomWidth.BaseValue = double.NaN;
            this.UC_BottomWidth.DisplayValue = double.NaN;
            this.UC_BottomWidth.IsEnableEditField = true;
            this.UC_BottomWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_BottomWidth, "UC_BottomWidth");
            this.UC_BottomWidth.Max = double.MaxValue;
            this.UC_BottomWidth.Min = double.MinValue;
            this.UC_BottomWidth.Name = "UC_BottomWidth";
            this.UC_BottomWidth.Unit = null;
            // 
            // UC_Angle
            // 
            this.UC_Angle.BaseValue = double.NaN;
            this.UC_Angle.DisplayValue = double.NaN;
            this.UC_Angle.IsEnableEditField = true;
            this.UC_Angle.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Angle, "UC_Angle");
            this.UC_Angle.Max = double.MaxValue;
            this.UC_Angle.Min = double.MinValue;
            this.UC_Angle.Name = "UC_Angle";
            this.UC_Angle.Unit = null;
            // 
            // UC_WeirHeight
            // 
            this.UC_WeirHeight.BaseValue = double.NaN;
            this.UC_WeirHeight.DisplayValue = double.NaN;
            this.UC_WeirHeight.IsEnableEditField = true;
            this.UC_WeirHeight.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_WeirHeight, "UC_WeirHeight");
            this.UC_WeirHeight.Max = double.MaxValue;
            this.UC_WeirHeight.Min = double.MinValue;
            this.UC_WeirHeight.Name = "UC_WeirHeight";
            this.UC_WeirHeight.Unit = null;
            // 
            // UC_ChannelHeight
            // 
            this.UC_ChannelHeight.BaseValue = double.NaN;
            this.UC_ChannelHeight.DisplayValue = double.NaN;
            this.UC_ChannelHeight.IsEnableEditField = true;
            this.UC_ChannelHeight.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ChannelHeight, "UC_ChannelHeight");
            this.UC_ChannelHeight.Max = double.MaxValue;
            this.UC_ChannelHeight.Min = double.MinValue;
            this.UC_ChannelHeight.Name = "UC_ChannelHeight";
            this.UC_ChannelHeight.Unit = null;
            // 
            // UC_TrapezWeir_NF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_ChannelHeight);
            this.Controls.Add(this.UC_WeirHeight);
            this.Controls.Add(this.UC_Angle);
            this.Controls.Add(this.UC_BottomWidth);
            this.Controls.Add(this.UC_TopWidth);
            this.Controls.Add(this.la_StartOverflow);
            this.Controls.Add(this.la_BottomWidth);
            this.Controls.Add(this.la_TopWidth);
            this.Controls.Add(this.cbMaxAtBottom);
            this.Controls.Add(this.la_Angle);
            this.Controls.Add(this.la_MaxHeight);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_TrapezWeir_NF";
            this.Load += new System.EventHandler(this.UC_TrapezWeir_NF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxAtBottom.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl la_Angle;
        private DevExpress.XtraEditors.LabelControl la_MaxHeight;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.CheckEdit cbMaxAtBottom;
        private DevExpress.XtraEditors.LabelControl la_TopWidth;
        private DevExpress.XtraEditors.LabelControl la_BottomWidth;
        private DevExpress.XtraEditors.LabelControl la_StartOverflow;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_TopWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_BottomWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Angle;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_WeirHeight;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelHeight;
    }
}
