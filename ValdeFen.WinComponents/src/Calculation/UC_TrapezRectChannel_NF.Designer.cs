namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_TrapezRectChannel_NF
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_TrapezRectChannel_NF));
            this.la_Roughness = new DevExpress.XtraEditors.LabelControl();
            this.la_Decline = new DevExpress.XtraEditors.LabelControl();
            this.la_TopWidth = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.la_BottomWidth = new DevExpress.XtraEditors.LabelControl();
            this.la_TrapezHeight = new DevExpress.XtraEditors.LabelControl();
            this.uC_Roughness = new UC_ConstValue();
            this.la_ChannelHeight = new DevExpress.XtraEditors.LabelControl();
            this.UC_ChannelWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_BottomWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_TrapezHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Decline = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ChannelHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // la_Roughness
            // 
            resources.ApplyResources(this.la_Roughness, "la_Roughness");
            this.la_Roughness.Name = "la_Roughness";
            // 
            // la_Decline
            // 
            resources.ApplyResources(this.la_Decline, "la_Decline");
            this.la_Decline.Name = "la_Decline";
            // 
            // la_TopWidth
            // 
            resources.ApplyResources(this.la_TopWidth, "la_TopWidth");
            this.la_TopWidth.Name = "la_TopWidth";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // la_BottomWidth
            // 
            resources.ApplyResources(this.la_BottomWidth, "la_BottomWidth");
            this.la_BottomWidth.Name = "la_BottomWidth";
            // 
            // la_TrapezHeight
            // 
            resources.ApplyResources(this.la_TrapezHeight, "la_TrapezHeight");
            this.la_TrapezHeight.Name = "la_TrapezHeight";
            // 
            // uC_Roughness
            // 
            this.uC_Roughness.ConfigValue = double.NaN;
            resources.ApplyResources(this.uC_Roughness, "uC_Roughness");
            this.uC_Roughness.Name = "uC_Roughness";
            this.uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
            this.uC_Roughness.Unit = null;
            // 
            // la_ChannelHeight
            // 
            resources.ApplyResources(this.la_ChannelHeight, "la_ChannelHeight");
            this.la_ChannelHeight.Name = "la_ChannelHeight";
            // 
            // UC_ChannelWidth
            // 
            this.UC_ChannelWidth.BaseValue = double.NaN;
            this.UC_ChannelWidth.DisplayValue = double.NaN;
            this.UC_ChannelWidth.IsEnableEditField = true;
            this.UC_ChannelWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ChannelWidth, "UC_ChannelWidth");
            this.UC_ChannelWidth.Name = "UC_ChannelWidth";
            this.UC_ChannelWidth.Unit = null;
            // 
            // UC_BottomWidth
            // 
            this.UC_BottomWidth.BaseValue = double.NaN;
            this.UC_BottomWidth.DisplayValue = double.NaN;
            this.UC_BottomWidth.IsEnableEditField = true;
            this.UC_BottomWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_BottomWidth, "UC_BottomWidth");
            this.UC_BottomWidth.Name = "UC_BottomWidth";
            this.UC_BottomWidth.Unit = null;
            // 
            // UC_TrapezHeight
            // 
            this.UC_TrapezHeight.BaseValue = double.NaN;
            this.UC_TrapezHeight.DisplayValue = double.NaN;
            this.UC_TrapezHeight.IsEnableEditField = true;
            this.UC_TrapezHeight.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_TrapezHeight, "UC_TrapezHeight");
            this.UC_TrapezHeight.Name = "UC_TrapezHeight";
            this.UC_TrapezHeight.Unit = null;
            // 
            // UC_Decline
            // 
            this.UC_Decline.BaseValue = double.NaN;
            this.UC_Decline.DisplayValue = double.NaN;
            this.UC_Decline.IsEnableEditField = true;
            this.UC_Decline.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Decline, "UC_Decline");
            this.UC_Decline.Name = "UC_Decline";
            this.UC_Decline.Unit = null;
            // 
            // UC_ChannelHeight
            // 
            this.UC_ChannelHeight.BaseValue = double.NaN;
            this.UC_ChannelHeight.DisplayValue = double.NaN;
            this.UC_ChannelHeight.IsEnableEditField = true;
            this.UC_ChannelHeight.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ChannelHeight, "UC_ChannelHeight");
            this.UC_ChannelHeight.Name = "UC_ChannelHeight";
            this.UC_ChannelHeight.Unit = null;
            // 
            // UC_TrapezRectChannel_NF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_ChannelHeight);
            this.Controls.Add(this.UC_Decline);
            this.Controls.Add(this.UC_TrapezHeight);
            this.Controls.Add(this.UC_BottomWidth);
            this.Controls.Add(this.UC_ChannelWidth);
            this.Controls.Add(this.la_ChannelHeight);
            this.Controls.Add(this.uC_Roughness);
            this.Controls.Add(this.la_TrapezHeight);
            this.Controls.Add(this.la_BottomWidth);
            this.Controls.Add(this.la_Roughness);
            this.Controls.Add(this.la_Decline);
            this.Controls.Add(this.la_TopWidth);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_TrapezRectChannel_NF";
            this.Load += new System.EventHandler(this.UC_TrapezRectChannel_NF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl la_Roughness;
        private DevExpress.XtraEditors.LabelControl la_Decline;
        private DevExpress.XtraEditors.LabelControl la_TopWidth;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl la_BottomWidth;
        private DevExpress.XtraEditors.LabelControl la_TrapezHeight;
        private UC_ConstValue uC_Roughness;
        private DevExpress.XtraEditors.LabelControl la_ChannelHeight;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_BottomWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_TrapezHeight;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Decline;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelHeight;
    }
}
