namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_RectWeir_NF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_RectWeir_NF));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.laMaxHeight = new DevExpress.XtraEditors.LabelControl();
            this.laOverflowWidth = new DevExpress.XtraEditors.LabelControl();
            this.laOverflowCoefficient = new DevExpress.XtraEditors.LabelControl();
            this.laStartOverflow = new DevExpress.XtraEditors.LabelControl();
            this.laChannelWidth = new DevExpress.XtraEditors.LabelControl();
            this.picKrown = new System.Windows.Forms.PictureBox();
            this.UC_ChannelWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_SwellWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_StartOverflow = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_OFCoeff = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ChannelHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKrown)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // laMaxHeight
            // 
            this.laMaxHeight.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.laMaxHeight, "laMaxHeight");
            this.laMaxHeight.Name = "laMaxHeight";
            // 
            // laOverflowWidth
            // 
            this.laOverflowWidth.AllowHtmlString = true;
            resources.ApplyResources(this.laOverflowWidth, "laOverflowWidth");
            this.laOverflowWidth.Name = "laOverflowWidth";
            // 
            // laOverflowCoefficient
            // 
            resources.ApplyResources(this.laOverflowCoefficient, "laOverflowCoefficient");
            this.laOverflowCoefficient.Name = "laOverflowCoefficient";
            // 
            // laStartOverflow
            // 
            resources.ApplyResources(this.laStartOverflow, "laStartOverflow");
            this.laStartOverflow.Name = "laStartOverflow";
            // 
            // laChannelWidth
            // 
            resources.ApplyResources(this.laChannelWidth, "laChannelWidth");
            this.laChannelWidth.Name = "laChannelWidth";
            // 
            // picKrown
            // 
            resources.ApplyResources(this.picKrown, "picKrown");
            this.picKrown.Name = "picKrown";
            this.picKrown.TabStop = false;
            // 
            // UC_ChannelWidth
            // 
            this.UC_ChannelWidth.BaseValue = double.NaN;
            this.UC_ChannelWidth.DisplayValue = double.NaN;
            this.UC_ChannelWidth.IsEnableEditField = true;
            this.UC_ChannelWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ChannelWidth, "UC_ChannelWidth");
            this.UC_ChannelWidth.Max = double.MaxValue;
            this.UC_ChannelWidth.Min = double.MinValue;
            this.UC_ChannelWidth.Name = "UC_ChannelWidth";
            this.UC_ChannelWidth.Unit = null;
            // 
            // UC_SwellWidth
            // 
            this.UC_SwellWidth.BaseValue = double.NaN;
            this.UC_SwellWidth.DisplayValue = double.NaN;
            this.UC_SwellWidth.IsEnableEditField = true;
            this.UC_SwellWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_SwellWidth, "UC_SwellWidth");
            this.UC_SwellWidth.Max = double.MaxValue;
            this.UC_SwellWidth.Min = double.MinValue;
            this.UC_SwellWidth.Name = "UC_SwellWidth";
            this.UC_SwellWidth.Unit = null;
            // 
            // UC_StartOverflow
            // 
            this.UC_StartOverflow.BaseValue = double.NaN;
            this.UC_StartOverflow.DisplayValue = double.NaN;
            this.UC_StartOverflow.IsEnableEditField = true;
            this.UC_StartOverflow.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_StartOverflow, "UC_StartOverflow");
            this.UC_StartOverflow.Max = double.MaxValue;
            this.UC_StartOverflow.Min = double.MinValue;
            this.UC_StartOverflow.Name = "UC_StartOverflow";
            this.UC_StartOverflow.Unit = null;
            // 
            // UC_OFCoeff
            // 
            this.UC_OFCoeff.BaseValue = double.NaN;
            this.UC_OFCoeff.DisplayValue = double.NaN;
            this.UC_OFCoeff.IsEnableEditField = true;
            this.UC_OFCoeff.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_OFCoeff, "UC_OFCoeff");
            this.UC_OFCoeff.Max = double.MaxValue;
            this.UC_OFCoeff.Min = double.MinValue;
            this.UC_OFCoeff.Name = "UC_OFCoeff";
            this.UC_OFCoeff.Unit = null;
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
            // UC_RectWeir_NF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_ChannelHeight);
            this.Controls.Add(this.UC_OFCoeff);
            this.Controls.Add(this.UC_StartOverflow);
            this.Controls.Add(this.UC_SwellWidth);
            this.Controls.Add(this.UC_ChannelWidth);
            this.Controls.Add(this.picKrown);
            this.Controls.Add(this.laChannelWidth);
            this.Controls.Add(this.laStartOverflow);
            this.Controls.Add(this.laOverflowCoefficient);
            this.Controls.Add(this.laOverflowWidth);
            this.Controls.Add(this.laMaxHeight);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_RectWeir_NF";
            this.Load += new System.EventHandler(this.UC_RectWeir_NF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKrown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl laMaxHeight;
        private DevExpress.XtraEditors.LabelControl laOverflowWidth;
        private DevExpress.XtraEditors.LabelControl laOverflowCoefficient;
        private DevExpress.XtraEditors.LabelControl laStartOverflow;
        private DevExpress.XtraEditors.LabelControl laChannelWidth;
        private System.Windows.Forms.PictureBox picKrown;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_SwellWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_StartOverflow;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_OFCoeff;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelHeight;
    }
}
