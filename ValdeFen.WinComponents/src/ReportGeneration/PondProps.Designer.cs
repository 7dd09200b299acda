namespace ValdeFen.WinComponents.ReportGeneration
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using static ValdeFen.Common.Config;
    using ValdeFen.Utilities;

    public partial class PondProps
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PondProps));
            this.laOvflConst = new System.Windows.Forms.Label();
            this.laMaxHeight = new System.Windows.Forms.Label();
            this.edtMaxHeight = new DevExpress.XtraEditors.TextEdit();
            this.laWidth = new System.Windows.Forms.Label();
            this.laFlowSeries = new DevExpress.XtraEditors.LabelControl();
            this.laHeightSeries = new DevExpress.XtraEditors.LabelControl();
            this.laHyst = new DevExpress.XtraEditors.LabelControl();
            this.laThreshold = new DevExpress.XtraEditors.LabelControl();
            this.edtHyst = new DevExpress.XtraEditors.TextEdit();
            this.edtThreshold = new DevExpress.XtraEditors.TextEdit();
            this.ddHeightSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ddFlowSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rbgType = new DevExpress.XtraEditors.RadioGroup();
            this.edtWidth = new DevExpress.XtraEditors.TextEdit();
            this.edtOvflConst = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHyst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHeightSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFlowSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOvflConst.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laOvflConst
            // 
            resources.ApplyResources(this.laOvflConst, "laOvflConst");
            this.laOvflConst.Name = "laOvflConst";
            // 
            // laMaxHeight
            // 
            resources.ApplyResources(this.laMaxHeight, "laMaxHeight");
            this.laMaxHeight.Name = "laMaxHeight";
            // 
            // edtMaxHeight
            // 
            resources.ApplyResources(this.edtMaxHeight, "edtMaxHeight");
            this.edtMaxHeight.Name = "edtMaxHeight";
            this.edtMaxHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtMaxHeight.Properties.Mask.BeepOnError")));
            this.edtMaxHeight.Properties.Mask.EditMask = resources.GetString("edtMaxHeight.Properties.Mask.EditMask");
            this.edtMaxHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtMaxHeight.Properties.Mask.MaskType")));
            this.edtMaxHeight.Leave += new System.EventHandler(this.edtMaxHeight_Leave);
            // 
            // laWidth
            // 
            resources.ApplyResources(this.laWidth, "laWidth");
            this.laWidth.Name = "laWidth";
            // 
            // laFlowSeries
            // 
            resources.ApplyResources(this.laFlowSeries, "laFlowSeries");
            this.laFlowSeries.Name = "laFlowSeries";
            // 
            // laHeightSeries
            // 
            resources.ApplyResources(this.laHeightSeries, "laHeightSeries");
            this.laHeightSeries.Name = "laHeightSeries";
            // 
            // laHyst
            // 
            resources.ApplyResources(this.laHyst, "laHyst");
            this.laHyst.Name = "laHyst";
            // 
            // laThreshold
            // 
            resources.ApplyResources(this.laThreshold, "laThreshold");
            this.laThreshold.Name = "laThreshold";
            // 
            // edtHyst
            // 
            resources.ApplyResources(this.edtHyst, "edtHyst");
            this.edtHyst.Name = "edtHyst";
            this.edtHyst.Properties.Mask.EditMask = resources.GetString("edtHyst.Properties.Mask.EditMask");
            this.edtHyst.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtHyst.Properties.Mask.MaskType")));
            this.edtHyst.Leave += new System.EventHandler(this.edtHyst_Leave);
            // 
            // edtThreshold
            // 
            resources.ApplyResources(this.edtThreshold, "edtThreshold");
            this.edtThreshold.Name = "edtThreshold";
            this.edtThreshold.Properties.Mask.EditMask = resources.GetString("edtThreshold.Properties.Mask.EditMask");
            this.edtThreshold.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtThreshold.Properties.Mask.MaskType")));
            this.edtThreshold.Leave += new System.EventHandler(this.edtThreshold_Leave);
            // 
            // ddHeightSeries
            // 
            resources.ApplyResources(this.ddHeightSeries, "ddHeightSeries");
            this.ddHeightSeries.Name = "ddHeightSeries";
            this.ddHeightSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddHeightSeries.Properties.Buttons"))))});
            this.ddHeightSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddHeightSeries.SelectedIndexChanged += new System.EventHandler(this.ddHeightSeries_SelectedIndexChanged);
            // 
            // ddFlowSeries
            // 
            resources.ApplyResources(this.ddFlowSeries, "ddFlowSeries");
            this.ddFlowSeries.Name = "ddFlowSeries";
            this.ddFlowSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddFlowSeries.Properties.Buttons"))))});
            this.ddFlowSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddFlowSeries.SelectedIndexChanged += new System.EventHandler(this.ddFlowSeries_SelectedIndexChanged);
            // 
            // rbgType
            // 
            resources.ApplyResources(this.rbgType, "rbgType");
            this.rbgType.Name = "rbgType";
            this.rbgType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbgType.Properties.Appearance.Options.UseBackColor = true;
            this.rbgType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgType.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgType.Properties.Items1"))});
            this.rbgType.SelectedIndexChanged += new System.EventHandler(this.rbgType_SelectedIndexChanged);
            // 
            // edtWidth
            // 
            resources.ApplyResources(this.edtWidth, "edtWidth");
            this.edtWidth.Name = "edtWidth";
            this.edtWidth.Properties.Mask.EditMask = resources.GetString("edtWidth.Properties.Mask.EditMask");
            this.edtWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtWidth.Properties.Mask.MaskType")));
            this.edtWidth.Leave += new System.EventHandler(this.edtWidth_Leave);
            // 
            // edtOvflConst
            // 
            resources.ApplyResources(this.edtOvflConst, "edtOvflConst");
            this.edtOvflConst.Name = "edtOvflConst";
            this.edtOvflConst.Properties.Mask.EditMask = resources.GetString("edtOvflConst.Properties.Mask.EditMask");
            this.edtOvflConst.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtOvflConst.Properties.Mask.MaskType")));
            this.edtOvflConst.Leave += new System.EventHandler(this.edtOvflConst_Leave);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtOvflConst);
            this.Controls.Add(this.edtWidth);
            this.Controls.Add(this.rbgType);
            this.Controls.Add(this.ddFlowSeries);
            this.Controls.Add(this.ddHeightSeries);
            this.Controls.Add(this.laOvflConst);
            this.Controls.Add(this.laMaxHeight);
            this.Controls.Add(this.edtMaxHeight);
            this.Controls.Add(this.laWidth);
            this.Controls.Add(this.laFlowSeries);
            this.Controls.Add(this.laHeightSeries);
            this.Controls.Add(this.laHyst);
            this.Controls.Add(this.laThreshold);
            this.Controls.Add(this.edtHyst);
            this.Controls.Add(this.edtThreshold);
            this.Name = "PondProps";
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHyst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHeightSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFlowSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOvflConst.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label laOvflConst;
        private System.Windows.Forms.Label laMaxHeight;
        private TextEdit edtMaxHeight;
        private System.Windows.Forms.Label laWidth;
        private LabelControl laFlowSeries;
        private LabelControl laHeightSeries;
        private LabelControl laHyst;
        private LabelControl laThreshold;
        private TextEdit edtHyst;
        private TextEdit edtThreshold;
        private ComboBoxEdit ddHeightSeries;
        private ComboBoxEdit ddFlowSeries;
        private RadioGroup rbgType;
		private TextEdit edtWidth;
		private TextEdit edtOvflConst;
    }
}
