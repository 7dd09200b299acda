namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_TrapezChannel_NF
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose ( );
            }
            base.Dispose ( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent ( )
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( UC_TrapezChannel_NF ) );
            this.la_Decline = new DevExpress.XtraEditors.LabelControl ( );
            this.la_Angle = new DevExpress.XtraEditors.LabelControl ( );
            this.la_BottomWidth = new DevExpress.XtraEditors.LabelControl ( );
            this.pictureBox1 = new System.Windows.Forms.PictureBox ( );
            this.la_Roughness = new DevExpress.XtraEditors.LabelControl ( );
            this.la_ChannelHeight = new DevExpress.XtraEditors.LabelControl ( );
            this.uC_Roughness = new UC_ConstValue ( );
            this.la_TopWidth = new DevExpress.XtraEditors.LabelControl ( );
            this.UC_TopWidth = new ValdeFen.WinComponents.Units.UC_NUnit ( );
            this.UC_BottomWidth = new ValdeFen.WinComponents.Units.UC_NUnit ( );
            this.UC_Angle = new ValdeFen.WinComponents.Units.UC_NUnit ( );
            this.UC_Decline = new ValdeFen.WinComponents.Units.UC_NUnit ( );
            this.UC_ChannelHeight = new ValdeFen.WinComponents.Units.UC_NUnit ( );
            ( (System.ComponentModel.ISupportInitialize) ( this.pictureBox1 ) ).BeginInit ( );
            this.SuspendLayout ( );
            // 
            // la_Decline
            // 
            resources.ApplyResources ( this.la_Decline, "la_Decline" );
            this.la_Decline.Name = "la_Decline";
            // 
            // la_Angle
            // 
            resources.ApplyResources ( this.la_Angle, "la_Angle" );
            this.la_Angle.Name = "la_Angle";
            // 
            // la_BottomWidth
            // 
            resources.ApplyResources ( this.la_BottomWidth, "la_BottomWidth" );
            this.la_BottomWidth.Name = "la_BottomWidth";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources ( this.pictureBox1, "pictureBox1" );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // la_Roughness
            // 
            resources.ApplyResources ( this.la_Roughness, "la_Roughness" );
            this.la_Roughness.Name = "la_Roughness";
            // 
            // la_ChannelHeight
            // 
            resources.ApplyResources ( this.la_ChannelHeight, "la_ChannelHeight" );
            this.la_ChannelHeight.Name = "la_ChannelHeight";
            // 
            // uC_Roughness
            // 
            this.uC_Roughness.ConfigValue = double.NaN;
            resources.ApplyResources ( this.uC_Roughness, "uC_Roughness" );
            this.uC_Roughness.Name = "uC_Roughness";
            this.uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
            this.uC_Roughness.Unit = null;
            // 
            // la_TopWidth
            // 
            resources.ApplyResources ( this.la_TopWidth, "la_TopWidth" );
            this.la_TopWidth.Name = "la_TopWidth";
            // 
            // UC_TopWidth
            // 
            this.UC_TopWidth.BaseValue = double.NaN;
            this.UC_TopWidth.DisplayValue = double.NaN;
            this.UC_TopWidth.IsEnableEditField = true;
            this.UC_TopWidth.IsEnableUnitField = true;
            resources.ApplyResources ( this.UC_TopWidth, "UC_TopWidth" );
            this.UC_TopWidth.Name = "UC_TopWidth";
            this.UC_TopWidth.Unit = null;
            // 
            // UC_BottomWidth
            // 
            this.UC_BottomWidth.BaseValue = double.NaN;
            this.UC_BottomWidth.DisplayValue = double.NaN;
            this.UC_BottomWidth.IsEnableEditField = true;
            this.UC_BottomWidth.IsEnableUnitField = true;
            resources.ApplyResources ( this.UC_BottomWidth, "UC_BottomWidth" );
            this.UC_BottomWidth.Name = "UC_BottomWidth";
            this.UC_BottomWidth.Unit = null;
            // 
            // UC_Angle
            // 
            this.UC_Angle.BaseValue = double.NaN;
            this.UC_Angle.DisplayValue = double.NaN;
            this.UC_Angle.IsEnableEditField = true;
            this.UC_Angle.IsEnableUnitField = true;
            resources.ApplyResources ( this.UC_Angle, "UC_Angle" );
            this.UC_Angle.Name = "UC_Angle";
            this.UC_Angle.Unit = null;
            // 
            // UC_Decline
            // 
            this.UC_Decline.BaseValue = double.NaN;
            this.UC_Decline.DisplayValue = double.NaN;
            this.UC_Decline.IsEnableEditField = true;
            this.UC_Decline.IsEnableUnitField = true;
            resources.ApplyResources ( this.UC_Decline, "UC_Decline" );
            this.UC_Decline.Name = "UC_Decline";
            this.UC_Decline.Unit = null;
            // 
            // UC_ChannelHeight
            // 
            this.UC_ChannelHeight.BaseValue = double.NaN;
            this.UC_ChannelHeight.DisplayValue = double.NaN;
            this.UC_ChannelHeight.IsEnableEditField = true;
            this.UC_ChannelHeight.IsEnableUnitField = true;
            resources.ApplyResources ( this.UC_ChannelHeight, "UC_ChannelHeight" );
            this.UC_ChannelHeight.Name = "UC_ChannelHeight";
            this.UC_ChannelHeight.Unit = null;
            // 
            // UC_TrapezChannel_NF
            // 
            resources.ApplyResources ( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add ( this.UC_ChannelHeight );
            this.Controls.Add ( this.UC_Decline );
            this.Controls.Add ( this.UC_Angle );
            this.Controls.Add ( this.UC_BottomWidth );
            this.Controls.Add ( this.UC_TopWidth );
            this.Controls.Add ( this.la_TopWidth );
            this.Controls.Add ( this.uC_Roughness );
            this.Controls.Add ( this.la_ChannelHeight );
            this.Controls.Add ( this.la_Roughness );
            this.Controls.Add ( this.la_Decline );
            this.Controls.Add ( this.la_Angle );
            this.Controls.Add ( this.la_BottomWidth );
            this.Controls.Add ( this.pictureBox1 );
            this.Name = "UC_TrapezChannel_NF";
            this.Load += new System.EventHandler ( this.UC_TrapezChannel_NF_Load );
            ( (System.ComponentModel.ISupportInitialize) ( this.pictureBox1 ) ).EndInit ( );
            this.ResumeLayout ( false );
            this.PerformLayout ( );
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl la_Decline;
        private DevExpress.XtraEditors.LabelControl la_Angle;
        private DevExpress.XtraEditors.LabelControl la_BottomWidth;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl la_Roughness;
        private DevExpress.XtraEditors.LabelControl la_ChannelHeight;
        private UC_ConstValue uC_Roughness;
        private DevExpress.XtraEditors.LabelControl la_TopWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_TopWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_BottomWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Angle;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Decline;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelHeight;
    }
}
