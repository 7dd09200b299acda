namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_PartlyRectChannel_NF : NF_ClientUC, IClientControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_PartlyRectChannel_NF));
            this.edtWidth = new DevExpress.XtraEditors.TextEdit();
            this.la_Width = new DevExpress.XtraEditors.LabelControl();
            this.edtRoughness = new DevExpress.XtraEditors.TextEdit();
            this.la_Roughness = new DevExpress.XtraEditors.LabelControl();
            this.edtLocalH = new DevExpress.XtraEditors.TextEdit();
            this.la_LocalH = new DevExpress.XtraEditors.LabelControl();
            this.edtLocalV = new DevExpress.XtraEditors.TextEdit();
            this.la_LocalV = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoughness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLocalH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLocalV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // edtWidth
            // 
            resources.ApplyResources(this.edtWidth, "edtWidth");
            this.edtWidth.Name = "edtWidth";
            this.edtWidth.Properties.Mask.EditMask = resources.GetString("edtWidth.Properties.Mask.EditMask");
            this.edtWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtWidth.Properties.Mask.MaskType")));
            this.edtWidth.EditValueChanged += new System.EventHandler(this.edtWidth_EditValueChanged);
            this.edtWidth.Enter += new System.EventHandler(this.edtWidth_Enter);
            this.edtWidth.Leave += new System.EventHandler(this.edtWidth_Leave);
            // 
            // la_Width
            // 
            resources.ApplyResources(this.la_Width, "la_Width");
            this.la_Width.Name = "la_Width";
            // 
            // edtRoughness
            // 
            resources.ApplyResources(this.edtRoughness, "edtRoughness");
            this.edtRoughness.Name = "edtRoughness";
            this.edtRoughness.Properties.Mask.EditMask = resources.GetString("edtRoughness.Properties.Mask.EditMask");
            this.edtRoughness.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtRoughness.Properties.Mask.MaskType")));
            this.edtRoughness.EditValueChanged += new System.EventHandler(this.edtRoughness_EditValueChanged);
            this.edtRoughness.Enter += new System.EventHandler(this.edtRoughness_Enter);
            this.edtRoughness.Leave += new System.EventHandler(this.edtRoughness_Leave);
            // 
            // la_Roughness
            // 
            resources.ApplyResources(this.la_Roughness, "la_Roughness");
            this.la_Roughness.Name = "la_Roughness";
            // 
            // edtLocalH
            // 
            resources.ApplyResources(this.edtLocalH, "edtLocalH");
            this.edtLocalH.Name = "edtLocalH";
            this.edtLocalH.Properties.Mask.EditMask = resources.GetString("edtLocalH.Properties.Mask.EditMask");
            this.edtLocalH.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtLocalH.Properties.Mask.MaskType")));
            this.edtLocalH.EditValueChanged += new System.EventHandler(this.edtLocalH_EditValueChanged);
            this.edtLocalH.Enter += new System.EventHandler(this.edtLocalH_Enter);
            this.edtLocalH.Leave += new System.EventHandler(this.edtLocalH_Leave);
            // 
            // la_LocalH
            // 
            this.la_LocalH.AllowHtmlString = true;
            resources.ApplyResources(this.la_LocalH, "la_LocalH");
            this.la_LocalH.Name = "la_LocalH";
            // 
            // edtLocalV
            // 
            resources.ApplyResources(this.edtLocalV, "edtLocalV");
            this.edtLocalV.Name = "edtLocalV";
            this.edtLocalV.Properties.Mask.EditMask = resources.GetString("edtLocalV.Properties.Mask.EditMask");
            this.edtLocalV.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtLocalV.Properties.Mask.MaskType")));
            this.edtLocalV.EditValueChanged += new System.EventHandler(this.edtLocalV_EditValueChanged);
            this.edtLocalV.Enter += new System.EventHandler(this.edtLocalV_Enter);
            this.edtLocalV.Leave += new System.EventHandler(this.edtLocalV_Leave);
            // 
            // la_LocalV
            // 
            this.la_LocalV.AllowHtmlString = true;
            resources.ApplyResources(this.la_LocalV, "la_LocalV");
            this.la_LocalV.Name = "la_LocalV";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::ValdeFen.Utils.ResUtils.PelraTo_RectChannel;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // UC_PartlyRectChannel_NF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtWidth);
            this.Controls.Add(this.la_Width);
            this.Controls.Add(this.edtRoughness);
            this.Controls.Add(this.la_Roughness);
            this.Controls.Add(this.edtLocalH);
            this.Controls.Add(this.la_LocalH);
            this.Controls.Add(this.edtLocalV);
            this.Controls.Add(this.la_LocalV);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_PartlyRectChannel_NF";
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoughness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLocalH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLocalV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit edtWidth;
        private DevExpress.XtraEditors.LabelControl la_Width;
        private DevExpress.XtraEditors.TextEdit edtRoughness;
        private DevExpress.XtraEditors.LabelControl la_Roughness;
        private DevExpress.XtraEditors.TextEdit edtLocalH;
        private DevExpress.XtraEditors.LabelControl la_LocalH;
        private DevExpress.XtraEditors.TextEdit edtLocalV;
        private DevExpress.XtraEditors.LabelControl la_LocalV;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
