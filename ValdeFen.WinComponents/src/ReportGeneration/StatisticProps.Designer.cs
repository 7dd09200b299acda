namespace ValdeFen.WinComponents.ReportGeneration
{
  partial class StatisticProps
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticProps));
      this.cbUseInterval = new DevExpress.XtraEditors.CheckEdit();
      this.gcIntervalConfig = new DevExpress.XtraEditors.PanelControl();
      this.laBegin = new DevExpress.XtraEditors.LabelControl();
      this.edtBeginDay = new DevExpress.XtraEditors.TimeEdit();
      this.laIntervalVal = new DevExpress.XtraEditors.LabelControl();
      this.ddIntervalDefaults = new DevExpress.XtraEditors.ComboBoxEdit();
      this.cbIPMaxTime = new DevExpress.XtraEditors.CheckEdit();
      this.cbIPMax = new DevExpress.XtraEditors.CheckEdit();
      this.cbIPMinTime = new DevExpress.XtraEditors.CheckEdit();
      this.cbIPMin = new DevExpress.XtraEditors.CheckEdit();
      this.cbIPSum = new DevExpress.XtraEditors.CheckEdit();
      this.cbIPAverage = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUseInterval.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcIntervalConfig)).BeginInit();
      this.gcIntervalConfig.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBeginDay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ddIntervalDefaults.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMaxTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMax.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMinTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMin.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPSum.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPAverage.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // cbUseCaption
      // 
      resources.ApplyResources(this.cbUseCaption, "cbUseCaption");
      // 
      // cbUseInterval
      // 
      resources.ApplyResources(this.cbUseInterval, "cbUseInterval");
      this.cbUseInterval.Name = "cbUseInterval";
      this.cbUseInterval.Properties.Caption = resources.GetString("cbUseInterval.Properties.Caption");
      this.cbUseInterval.CheckedChanged += new System.EventHandler(this.cbUseInterval_CheckedChanged);
      // 
      // gcIntervalConfig
      // 
      this.gcIntervalConfig.Controls.Add(this.laBegin);
      this.gcIntervalConfig.Controls.Add(this.edtBeginDay);
      this.gcIntervalConfig.Controls.Add(this.laIntervalVal);
      this.gcIntervalConfig.Controls.Add(this.ddIntervalDefaults);
      this.gcIntervalConfig.Controls.Add(this.cbIPMaxTime);
      this.gcIntervalConfig.Controls.Add(this.cbIPMax);
      this.gcIntervalConfig.Controls.Add(this.cbIPMinTime);
      this.gcIntervalConfig.Controls.Add(this.cbIPMin);
      this.gcIntervalConfig.Controls.Add(this.cbIPSum);
      this.gcIntervalConfig.Controls.Add(this.cbIPAverage);
      resources.ApplyResources(this.gcIntervalConfig, "gcIntervalConfig");
      this.gcIntervalConfig.Name = "gcIntervalConfig";
      // 
      // laBegin
      // 
      resources.ApplyResources(this.laBegin, "laBegin");
      this.laBegin.Name = "laBegin";
      // 
      // edtBeginDay
      // 
      resources.ApplyResources(this.edtBeginDay, "edtBeginDay");
      this.edtBeginDay.Name = "edtBeginDay";
      this.edtBeginDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.edtBeginDay.Properties.Mask.EditMask = resources.GetString("edtBeginDay.Properties.Mask.EditMask");
      this.edtBeginDay.EditValueChanged += new System.EventHandler(this.edtBeginDay_EditValueChanged);
      // 
      // laIntervalVal
      // 
      resources.ApplyResources(this.laIntervalVal, "laIntervalVal");
      this.laIntervalVal.Name = "laIntervalVal";
      // 
      // ddIntervalDefaults
      // 
      resources.ApplyResources(this.ddIntervalDefaults, "ddIntervalDefaults");
      this.ddIntervalDefaults.Name = "ddIntervalDefaults";
      this.ddIntervalDefaults.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddIntervalDefaults.Properties.Buttons"))))});
      this.ddIntervalDefaults.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.ddIntervalDefaults.SelectedIndexChanged += new System.EventHandler(this.ddIntervalDefaults_SelectedIndexChanged);
      // 
      // cbIPMaxTime
      // 
      resources.ApplyResources(this.cbIPMaxTime, "cbIPMaxTime");
      this.cbIPMaxTime.Name = "cbIPMaxTime";
      this.cbIPMaxTime.Properties.Caption = resources.GetString("cbIPMaxTime.Properties.Caption");
      this.cbIPMaxTime.CheckedChanged += new System.EventHandler(this.cbIPMaxTime_CheckedChanged);
      // 
      // cbIPMax
      // 
      resources.ApplyResources(this.cbIPMax, "cbIPMax");
      this.cbIPMax.Name = "cbIPMax";
      this.cbIPMax.Properties.Caption = resources.GetString("cbIPMax.Properties.Caption");
      this.cbIPMax.CheckedChanged += new System.EventHandler(this.cbIPMax_CheckedChanged);
      // 
      // cbIPMinTime
      // 
      resources.ApplyResources(this.cbIPMinTime, "cbIPMinTime");
      this.cbIPMinTime.Name = "cbIPMinTime";
      this.cbIPMinTime.Properties.Caption = resources.GetString("cbIPMinTime.Properties.Caption");
      this.cbIPMinTime.CheckedChanged += new System.EventHandler(this.cbIPMinTime_CheckedChanged);
      // 
      // cbIPMin
      // 
      resources.ApplyResources(this.cbIPMin, "cbIPMin");
      this.cbIPMin.Name = "cbIPMin";
      this.cbIPMin.Properties.Caption = resources.GetString("cbIPMin.Properties.Caption");
      this.cbIPMin.CheckedChanged += new System.EventHandler(this.cbIPMin_CheckedChanged);
      // 
      // cbIPSum
      // 
      resources.ApplyResources(this.cbIPSum, "cbIPSum");
      this.cbIPSum.Name = "cbIPSum";
      this.cbIPSum.Properties.Caption = resources.GetString("cbIPSum.Properties.Caption");
      this.cbIPSum.CheckedChanged += new System.EventHandler(this.cbIPSum_CheckedChanged);
      // 
      // cbIPAverage
      // 
      resources.ApplyResources(this.cbIPAverage, "cbIPAverage");
      this.cbIPAverage.Name = "cbIPAverage";
      this.cbIPAverage.Properties.Caption = resources.GetString("cbIPAverage.Properties.Caption");
      this.cbIPAverage.CheckedChanged += new System.EventHandler(this.cbIPAverage_CheckedChanged);
      // 
      // StatisticProps
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.cbUseInterval);
      this.Controls.Add(this.gcIntervalConfig);
      this.Name = "StatisticProps";
      this.Controls.SetChildIndex(this.laCaption, 0);
      this.Controls.SetChildIndex(this.laRepComID, 0);
      this.Controls.SetChildIndex(this.gcIntervalConfig, 0);
      this.Controls.SetChildIndex(this.cbUseInterval, 0);
      this.Controls.SetChildIndex(this.edtRepCompCaption, 0);
      this.Controls.SetChildIndex(this.edtRepCompID, 0);
      this.Controls.SetChildIndex(this.cbUseCaption, 0);
      ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUseInterval.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcIntervalConfig)).EndInit();
      this.gcIntervalConfig.ResumeLayout(false);
      this.gcIntervalConfig.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBeginDay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ddIntervalDefaults.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMaxTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMax.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMinTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPMin.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPSum.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbIPAverage.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.CheckEdit cbUseInterval;
    private DevExpress.XtraEditors.PanelControl gcIntervalConfig;
    private DevExpress.XtraEditors.CheckEdit cbIPMaxTime;
    private DevExpress.XtraEditors.CheckEdit cbIPMax;
    private DevExpress.XtraEditors.CheckEdit cbIPMinTime;
    private DevExpress.XtraEditors.CheckEdit cbIPMin;
    private DevExpress.XtraEditors.CheckEdit cbIPSum;
    private DevExpress.XtraEditors.CheckEdit cbIPAverage;
    private DevExpress.XtraEditors.LabelControl laIntervalVal;
    private DevExpress.XtraEditors.ComboBoxEdit ddIntervalDefaults;
    private DevExpress.XtraEditors.LabelControl laBegin;
    private DevExpress.XtraEditors.TimeEdit edtBeginDay;
  }
}
