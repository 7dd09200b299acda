namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_DMS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DMS));
            this.edtNStart = new DevExpress.XtraEditors.SpinEdit();
            this.laNStart = new System.Windows.Forms.Label();
            this.edtNDamp = new DevExpress.XtraEditors.SpinEdit();
            this.laNDamp = new System.Windows.Forms.Label();
            this.edtAbort = new DevExpress.XtraEditors.SpinEdit();
            this.laAbort = new System.Windows.Forms.Label();
            this.edtAbortGaps = new DevExpress.XtraEditors.SpinEdit();
            this.laAbortGaps = new System.Windows.Forms.Label();
            this.laHmin = new System.Windows.Forms.Label();
            this.laThreshold = new System.Windows.Forms.Label();
            this.laHcrit = new System.Windows.Forms.Label();
            this.laHmax = new System.Windows.Forms.Label();
            this.edtHmax = new DevExpress.XtraEditors.TextEdit();
            this.UC_HMin = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Thres = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Hcrit = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNDamp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAbort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAbortGaps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHmax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtNStart
            // 
            resources.ApplyResources(this.edtNStart, "edtNStart");
            this.edtNStart.Name = "edtNStart";
            this.edtNStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtNStart.Properties.Mask.EditMask = resources.GetString("edtNStart.Properties.Mask.EditMask");
            this.edtNStart.Leave += new System.EventHandler(this.edtNStart_Leave);
            this.edtNStart.Enter += new System.EventHandler(this.edtNStart_Enter);
            // 
            // laNStart
            // 
            resources.ApplyResources(this.laNStart, "laNStart");
            this.laNStart.Name = "laNStart";
            // 
            // edtNDamp
            // 
            resources.ApplyResources(this.edtNDamp, "edtNDamp");
            this.edtNDamp.Name = "edtNDamp";
            this.edtNDamp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtNDamp.Properties.Mask.EditMask = resources.GetString("edtNDamp.Properties.Mask.EditMask");
            this.edtNDamp.Leave += new System.EventHandler(this.edtNDamp_Leave);
            this.edtNDamp.Enter += new System.EventHandler(this.edtNDamp_Enter);
            // 
            // laNDamp
            // 
            resources.ApplyResources(this.laNDamp, "laNDamp");
            this.laNDamp.Name = "laNDamp";
            // 
            // edtAbort
            // 
            resources.ApplyResources(this.edtAbort, "edtAbort");
            this.edtAbort.Name = "edtAbort";
            this.edtAbort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtAbort.Properties.Mask.EditMask = resources.GetString("edtAbort.Properties.Mask.EditMask");
            this.edtAbort.Leave += new System.EventHandler(this.edtAbort_Leave);
            this.edtAbort.Enter += new System.EventHandler(this.edtAbort_Enter);
            // 
            // laAbort
            // 
            resources.ApplyResources(this.laAbort, "laAbort");
            this.laAbort.Name = "laAbort";
            // 
            // edtAbortGaps
            // 
            resources.ApplyResources(this.edtAbortGaps, "edtAbortGaps");
            this.edtAbortGaps.Name = "edtAbortGaps";
            this.edtAbortGaps.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtAbortGaps.Properties.Mask.EditMask = resources.GetString("edtAbortGaps.Properties.Mask.EditMask");
            this.edtAbortGaps.Leave += new System.EventHandler(this.edtAbortGaps_Leave);
            this.edtAbortGaps.Enter += new System.EventHandler(this.edtAbortGaps_Enter);
            // 
            // laAbortGaps
            // 
            resources.ApplyResources(this.laAbortGaps, "laAbortGaps");
            this.laAbortGaps.Name = "laAbortGaps";
            // 
            // laHmin
            // 
            resources.ApplyResources(this.laHmin, "laHmin");
            this.laHmin.Name = "laHmin";
            // 
            // laThreshold
            // 
            resources.ApplyResources(this.laThreshold, "laThreshold");
            this.laThreshold.Name = "laThreshold";
            // 
            // laHcrit
            // 
            resources.ApplyResources(this.laHcrit, "laHcrit");
            this.laHcrit.Name = "laHcrit";
            // 
            // laHmax
            // 
            resources.ApplyResources(this.laHmax, "laHmax");
            this.laHmax.Name = "laHmax";
            // 
            // edtHmax
            // 
            resources.ApplyResources(this.edtHmax, "edtHmax");
            this.edtHmax.Name = "edtHmax";
            this.edtHmax.Properties.Mask.EditMask = resources.GetString("edtHmax.Properties.Mask.EditMask");
            this.edtHmax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtHmax.Properties.Mask.MaskType")));
            this.edtHmax.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtHmax.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtHmax.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.edtHmax_EditValueChanging);
            // 
            // UC_HMin
            // 
            this.UC_HMin.BaseValue = double.NaN;
            this.UC_HMin.DisplayValue = double.NaN;
            this.UC_HMin.IsEnableEditField = true;
            this.UC_HMin.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_HMin, "UC_HMin");
            this.UC_HMin.Max = double.MaxValue;
            this.UC_HMin.Min = double.MinValue;
            this.UC_HMin.Name = "UC_HMin";
            this.UC_HMin.Unit = null;
            // 
            // UC_Thres
            // 
            this.UC_Thres.BaseValue = double.NaN;
            this.UC_Thres.DisplayValue = double.NaN;
            this.UC_Thres.IsEnableEditField = true;
            this.UC_Thres.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Thres, "UC_Thres");
            this.UC_Thres.Max = double.MaxValue;
            this.UC_Thres.Min = double.MinValue;
            this.UC_Thres.Name = "UC_Thres";
            this.UC_Thres.Unit = null;
            // 
            // UC_Hcrit
            // 
            this.UC_Hcrit.BaseValue = double.NaN;
            this.UC_Hcrit.DisplayValue = double.NaN;
            this.UC_Hcrit.IsEnableEditField = true;
            this.UC_Hcrit.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Hcrit, "UC_Hcrit");
            this.UC_Hcrit.Max = double.MaxValue;
            this.UC_Hcrit.Min = double.MinValue;
            this.UC_Hcrit.Name = "UC_Hcrit";
            this.UC_Hcrit.Unit = null;
            // 
            // UC_DMS
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_Hcrit);
            this.Controls.Add(this.UC_Thres);
            this.Controls.Add(this.UC_HMin);
            this.Controls.Add(this.edtHmax);
            this.Controls.Add(this.laHmax);
            this.Controls.Add(this.laHcrit);
            this.Controls.Add(this.laThreshold);
            this.Controls.Add(this.laHmin);
            this.Controls.Add(this.edtAbortGaps);
            this.Controls.Add(this.laAbortGaps);
            this.Controls.Add(this.edtAbort);
            this.Controls.Add(this.laAbort);
            this.Controls.Add(this.edtNDamp);
            this.Controls.Add(this.laNDamp);
            this.Controls.Add(this.edtNStart);
            this.Controls.Add(this.laNStart);
            this.Name = "UC_DMS";
            ((System.ComponentModel.ISupportInitialize)(this.edtNStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNDamp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAbort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAbortGaps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHmax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit edtNStart;
        private System.Windows.Forms.Label laNStart;
        private DevExpress.XtraEditors.SpinEdit edtNDamp;
        private System.Windows.Forms.Label laNDamp;
        private DevExpress.XtraEditors.SpinEdit edtAbort;
        private System.Windows.Forms.Label laAbort;
        private DevExpress.XtraEditors.SpinEdit edtAbortGaps;
        private System.Windows.Forms.Label laAbortGaps;
        private System.Windows.Forms.Label laHmin;
        private System.Windows.Forms.Label laThreshold;
        private System.Windows.Forms.Label laHcrit;
        private System.Windows.Forms.Label laHmax;
        private DevExpress.XtraEditors.TextEdit edtHmax;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_HMin;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Thres;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Hcrit;
    }
}
