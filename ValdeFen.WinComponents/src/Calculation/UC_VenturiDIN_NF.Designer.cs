namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_VenturiDIN_NF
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_VenturiDIN_NF));
            this.la_ContractionB = new DevExpress.XtraEditors.LabelControl();
            this.la_FeedInB = new DevExpress.XtraEditors.LabelControl();
            this.la_MaxHeight = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.UC_Height = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ChannelWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ContractionWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // la_ContractionB
            // 
            this.la_ContractionB.AllowHtmlString = true;
            resources.ApplyResources(this.la_ContractionB, "la_ContractionB");
            this.la_ContractionB.Name = "la_ContractionB";
            // 
            // la_FeedInB
            // 
            this.la_FeedInB.AllowHtmlString = true;
            resources.ApplyResources(this.la_FeedInB, "la_FeedInB");
            this.la_FeedInB.Name = "la_FeedInB";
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
            // UC_Height
            // 
            this.UC_Height.BaseValue = double.NaN;
            this.UC_Height.DisplayValue = double.NaN;
            this.UC_Height.IsEnableEditField = true;
            this.UC_Height.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Height, "UC_Height");
            this.UC_Height.Name = "UC_Height";
            this.UC_Height.Unit = null;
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
            // UC_ContractionWidth
            // 
            this.UC_ContractionWidth.BaseValue = double.NaN;
            this.UC_ContractionWidth.DisplayValue = double.NaN;
            this.UC_ContractionWidth.IsEnableEditField = true;
            this.UC_ContractionWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ContractionWidth, "UC_ContractionWidth");
            this.UC_ContractionWidth.Name = "UC_ContractionWidth";
            this.UC_ContractionWidth.Unit = null;
            // 
            // UC_VenturiDIN_NF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_ContractionWidth);
            this.Controls.Add(this.UC_ChannelWidth);
            this.Controls.Add(this.UC_Height);
            this.Controls.Add(this.la_ContractionB);
            this.Controls.Add(this.la_FeedInB);
            this.Controls.Add(this.la_MaxHeight);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_VenturiDIN_NF";
            this.Load += new System.EventHandler(this.UC_VenturiDIN_NF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl la_ContractionB;
        private DevExpress.XtraEditors.LabelControl la_FeedInB;
        private DevExpress.XtraEditors.LabelControl la_MaxHeight;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Height;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ContractionWidth;
    }
}
