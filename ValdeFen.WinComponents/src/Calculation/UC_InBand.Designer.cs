namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_InBand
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_InBand));
            this.laWorkingSeries = new System.Windows.Forms.Label();
            this.ddWorkingSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laDMinAbs = new System.Windows.Forms.Label();
            this.laDMaxRel = new System.Windows.Forms.Label();
            this.laDMaxAbs = new System.Windows.Forms.Label();
            this.laDMinRel = new System.Windows.Forms.Label();
            this.edtDMaxAbs = new DevExpress.XtraEditors.TextEdit();
            this.edtDMinAbs = new DevExpress.XtraEditors.TextEdit();
            this.edtDMaxRel = new DevExpress.XtraEditors.TextEdit();
            this.edtDMinRel = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkingSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMaxAbs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMinAbs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMaxRel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMinRel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laWorkingSeries
            // 
            resources.ApplyResources(this.laWorkingSeries, "laWorkingSeries");
            this.laWorkingSeries.Name = "laWorkingSeries";
            // 
            // ddWorkingSeries
            // 
            resources.ApplyResources(this.ddWorkingSeries, "ddWorkingSeries");
            this.ddWorkingSeries.Name = "ddWorkingSeries";
            this.ddWorkingSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddWorkingSeries.Properties.Buttons"))))});
            this.ddWorkingSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddWorkingSeries.SelectedIndexChanged += new System.EventHandler(this.ddWorkingSeries_SelectedIndexChanged);
            this.ddWorkingSeries.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddWorkingSeries_EditValueChanging);
            // 
            // laDMinAbs
            // 
            resources.ApplyResources(this.laDMinAbs, "laDMinAbs");
            this.laDMinAbs.Name = "laDMinAbs";
            // 
            // laDMaxRel
            // 
            resources.ApplyResources(this.laDMaxRel, "laDMaxRel");
            this.laDMaxRel.Name = "laDMaxRel";
            // 
            // laDMaxAbs
            // 
            resources.ApplyResources(this.laDMaxAbs, "laDMaxAbs");
            this.laDMaxAbs.Name = "laDMaxAbs";
            // 
            // laDMinRel
            // 
            resources.ApplyResources(this.laDMinRel, "laDMinRel");
            this.laDMinRel.Name = "laDMinRel";
            // 
            // edtDMaxAbs
            // 
            resources.ApplyResources(this.edtDMaxAbs, "edtDMaxAbs");
            this.edtDMaxAbs.Name = "edtDMaxAbs";
            this.edtDMaxAbs.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtDMaxAbs.Properties.Mask.BeepOnError")));
            this.edtDMaxAbs.Properties.Mask.EditMask = resources.GetString("edtDMaxAbs.Properties.Mask.EditMask");
            this.edtDMaxAbs.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtDMaxAbs.Properties.Mask.MaskType")));
            this.edtDMaxAbs.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtDMaxAbs.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtDMaxAbs.Leave += new System.EventHandler(this.edtDMaxAbs_Leave);
            this.edtDMaxAbs.Enter += new System.EventHandler(this.edtDMaxAbs_Enter);
            // 
            // edtDMinAbs
            // 
            resources.ApplyResources(this.edtDMinAbs, "edtDMinAbs");
            this.edtDMinAbs.Name = "edtDMinAbs";
            this.edtDMinAbs.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtDMinAbs.Properties.Mask.BeepOnError")));
            this.edtDMinAbs.Properties.Mask.EditMask = resources.GetString("edtDMinAbs.Properties.Mask.EditMask");
            this.edtDMinAbs.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtDMinAbs.Properties.Mask.MaskType")));
            this.edtDMinAbs.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtDMinAbs.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtDMinAbs.Leave += new System.EventHandler(this.edtDMinAbs_Leave);
            this.edtDMinAbs.Enter += new System.EventHandler(this.edtDMinAbs_Enter);
            // 
            // edtDMaxRel
            // 
            resources.ApplyResources(this.edtDMaxRel, "edtDMaxRel");
            this.edtDMaxRel.Name = "edtDMaxRel";
            this.edtDMaxRel.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtDMaxRel.Properties.Mask.BeepOnError")));
            this.edtDMaxRel.Properties.Mask.EditMask = resources.GetString("edtDMaxRel.Properties.Mask.EditMask");
            this.edtDMaxRel.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtDMaxRel.Properties.Mask.MaskType")));
            this.edtDMaxRel.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtDMaxRel.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtDMaxRel.Leave += new System.EventHandler(this.edtDMaxRel_Leave);
            this.edtDMaxRel.Enter += new System.EventHandler(this.edtDMaxRel_Enter);
            // 
            // edtDMinRel
            // 
            resources.ApplyResources(this.edtDMinRel, "edtDMinRel");
            this.edtDMinRel.Name = "edtDMinRel";
            this.edtDMinRel.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtDMinRel.Properties.Mask.BeepOnError")));
            this.edtDMinRel.Properties.Mask.EditMask = resources.GetString("edtDMinRel.Properties.Mask.EditMask");
            this.edtDMinRel.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtDMinRel.Properties.Mask.MaskType")));
            this.edtDMinRel.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtDMinRel.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtDMinRel.Leave += new System.EventHandler(this.edtDMinRel_Leave);
            this.edtDMinRel.Enter += new System.EventHandler(this.edtDMinRel_Enter);
            // 
            // UC_InBand
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtDMinRel);
            this.Controls.Add(this.edtDMaxRel);
            this.Controls.Add(this.edtDMinAbs);
            this.Controls.Add(this.edtDMaxAbs);
            this.Controls.Add(this.laDMinRel);
            this.Controls.Add(this.laDMaxAbs);
            this.Controls.Add(this.laDMaxRel);
            this.Controls.Add(this.laDMinAbs);
            this.Controls.Add(this.laWorkingSeries);
            this.Controls.Add(this.ddWorkingSeries);
            this.Name = "UC_InBand";
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkingSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMaxAbs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMinAbs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMaxRel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDMinRel.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label laWorkingSeries;
        private DevExpress.XtraEditors.ComboBoxEdit ddWorkingSeries;
        private System.Windows.Forms.Label laDMinAbs;
        private System.Windows.Forms.Label laDMaxRel;
        private System.Windows.Forms.Label laDMaxAbs;
        private System.Windows.Forms.Label laDMinRel;
        private DevExpress.XtraEditors.TextEdit edtDMaxAbs;
        private DevExpress.XtraEditors.TextEdit edtDMinAbs;
        private DevExpress.XtraEditors.TextEdit edtDMaxRel;
        private DevExpress.XtraEditors.TextEdit edtDMinRel;
    }
}
