namespace ValdeFen.WinComponents.ReportGeneration
{
    partial class TimeRangeSelection
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeRangeSelection));
            this.rgRange = new DevExpress.XtraEditors.RadioGroup();
            this.laRepStop = new DevExpress.XtraEditors.LabelControl();
            this.laRepStart = new DevExpress.XtraEditors.LabelControl();
            this.edtRepStopTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtRepStopDate = new DevExpress.XtraEditors.DateEdit();
            this.edtRepStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtRepStartDate = new DevExpress.XtraEditors.DateEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rgRange
            // 
            resources.ApplyResources(this.rgRange, "rgRange");
            this.rgRange.Name = "rgRange";
            this.rgRange.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgRange.Properties.Appearance.Options.UseBackColor = true;
            this.rgRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items"), ((bool)(resources.GetObject("rgRange.Properties.Items1")))),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items2")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items4")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items6"))});
            this.rgRange.SelectedIndexChanged += new System.EventHandler(this.rgRange_SelectedIndexChanged);
            // 
            // laRepStop
            // 
            resources.ApplyResources(this.laRepStop, "laRepStop");
            this.laRepStop.Name = "laRepStop";
            // 
            // laRepStart
            // 
            resources.ApplyResources(this.laRepStart, "laRepStart");
            this.laRepStart.Name = "laRepStart";
            // 
            // edtRepStopTime
            // 
            resources.ApplyResources(this.edtRepStopTime, "edtRepStopTime");
            this.edtRepStopTime.Name = "edtRepStopTime";
            this.edtRepStopTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStopTime.EditValueChanged += new System.EventHandler(this.edtRepStopTime_EditValueChanged);
            // 
            // edtRepStopDate
            // 
            this.edtRepStopDate.EditValue = null;
            resources.ApplyResources(this.edtRepStopDate, "edtRepStopDate");
            this.edtRepStopDate.Name = "edtRepStopDate";
            this.edtRepStopDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtRepStopDate.Properties.Buttons"))))});
            this.edtRepStopDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStopDate.EditValueChanged += new System.EventHandler(this.edtRepStopDate_EditValueChanged);
            // 
            // edtRepStartTime
            // 
            resources.ApplyResources(this.edtRepStartTime, "edtRepStartTime");
            this.edtRepStartTime.Name = "edtRepStartTime";
            this.edtRepStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStartTime.EditValueChanged += new System.EventHandler(this.edtRepStartTime_EditValueChanged);
            // 
            // edtRepStartDate
            // 
            this.edtRepStartDate.EditValue = null;
            resources.ApplyResources(this.edtRepStartDate, "edtRepStartDate");
            this.edtRepStartDate.Name = "edtRepStartDate";
            this.edtRepStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtRepStartDate.Properties.Buttons"))))});
            this.edtRepStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStartDate.EditValueChanged += new System.EventHandler(this.edtRepStartDate_EditValueChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // TimeRangeSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rgRange);
            this.Controls.Add(this.laRepStop);
            this.Controls.Add(this.laRepStart);
            this.Controls.Add(this.edtRepStopTime);
            this.Controls.Add(this.edtRepStopDate);
            this.Controls.Add(this.edtRepStartTime);
            this.Controls.Add(this.edtRepStartDate);
            this.Name = "TimeRangeSelection";
            ((System.ComponentModel.ISupportInitialize)(this.rgRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.RadioGroup rgRange;
        private DevExpress.XtraEditors.LabelControl laRepStop;
        private DevExpress.XtraEditors.LabelControl laRepStart;
        private DevExpress.XtraEditors.TimeEdit edtRepStopTime;
        private DevExpress.XtraEditors.DateEdit edtRepStopDate;
        private DevExpress.XtraEditors.TimeEdit edtRepStartTime;
        private DevExpress.XtraEditors.DateEdit edtRepStartDate;
        private DevExpress.XtraEditors.SimpleButton btnOK;
    }
}
