namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_DischargeSlash_NF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DischargeSlash_NF));
            this.la_OFCoeffSlash = new DevExpress.XtraEditors.LabelControl();
            this.la_MaxHeightOverSlash = new DevExpress.XtraEditors.LabelControl();
            this.la_SlashHeight = new DevExpress.XtraEditors.LabelControl();
            this.la_SlashWidth = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.UC_SlashWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_SlashHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_MaxHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_OFCoeff = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // la_OFCoeffSlash
            // 
            this.la_OFCoeffSlash.AllowHtmlString = true;
            this.la_OFCoeffSlash.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.la_OFCoeffSlash.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.la_OFCoeffSlash, "la_OFCoeffSlash");
            this.la_OFCoeffSlash.Name = "la_OFCoeffSlash";
            // 
            // la_MaxHeightOverSlash
            // 
            this.la_MaxHeightOverSlash.AllowHtmlString = true;
            this.la_MaxHeightOverSlash.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.la_MaxHeightOverSlash.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.la_MaxHeightOverSlash, "la_MaxHeightOverSlash");
            this.la_MaxHeightOverSlash.Name = "la_MaxHeightOverSlash";
            // 
            // la_SlashHeight
            // 
            resources.ApplyResources(this.la_SlashHeight, "la_SlashHeight");
            this.la_SlashHeight.Name = "la_SlashHeight";
            // 
            // la_SlashWidth
            // 
            this.la_SlashWidth.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.la_SlashWidth, "la_SlashWidth");
            this.la_SlashWidth.Name = "la_SlashWidth";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // UC_SlashWidth
            // 
            this.UC_SlashWidth.BaseValue = double.NaN;
            this.UC_SlashWidth.DisplayValue = double.NaN;
            this.UC_SlashWidth.IsEnableEditField = true;
            this.UC_SlashWidth.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_SlashWidth, "UC_SlashWidth");
            this.UC_SlashWidth.Name = "UC_SlashWidth";
            this.UC_SlashWidth.Unit = null;
            // 
            // UC_SlashHeight
            // 
            this.UC_SlashHeight.BaseValue = double.NaN;
            this.UC_SlashHeight.DisplayValue = double.NaN;
            this.UC_SlashHeight.IsEnableEditField = true;
            this.UC_SlashHeight.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_SlashHeight, "UC_SlashHeight");
            this.UC_SlashHeight.Name = "UC_SlashHeight";
            this.UC_SlashHeight.Unit = null;
            // 
            // UC_MaxHeight
            // 
            this.UC_MaxHeight.BaseValue = double.NaN;
            this.UC_MaxHeight.DisplayValue = double.NaN;
            this.UC_MaxHeight.IsEnableEditField = true;
            this.UC_MaxHeight.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_MaxHeight, "UC_MaxHeight");
            this.UC_MaxHeight.Name = "UC_MaxHeight";
            this.UC_MaxHeight.Unit = null;
            // 
            // UC_OFCoeff
            // 
            this.UC_OFCoeff.BaseValue = double.NaN;
            this.UC_OFCoeff.DisplayValue = double.NaN;
            this.UC_OFCoeff.IsEnableEditField = true;
            this.UC_OFCoeff.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_OFCoeff, "UC_OFCoeff");
            this.UC_OFCoeff.Name = "UC_OFCoeff";
            this.UC_OFCoeff.Unit = null;
            // 
            // UC_DischargeSlash_NF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_OFCoeff);
            this.Controls.Add(this.UC_MaxHeight);
            this.Controls.Add(this.UC_SlashHeight);
            this.Controls.Add(this.UC_SlashWidth);
            this.Controls.Add(this.la_OFCoeffSlash);
            this.Controls.Add(this.la_MaxHeightOverSlash);
            this.Controls.Add(this.la_SlashHeight);
            this.Controls.Add(this.la_SlashWidth);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_DischargeSlash_NF";
            this.Load += new System.EventHandler(this.UC_DischargeSlash_NF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl la_OFCoeffSlash;
        private DevExpress.XtraEditors.LabelControl la_MaxHeightOverSlash;
        private DevExpress.XtraEditors.LabelControl la_SlashHeight;
        private DevExpress.XtraEditors.LabelControl la_SlashWidth;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_SlashWidth;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_SlashHeight;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_MaxHeight;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_OFCoeff;




    }
}
