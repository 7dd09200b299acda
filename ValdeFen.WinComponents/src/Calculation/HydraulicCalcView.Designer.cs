namespace ValdeFen.WinComponents.Calculation
{
    partial class HydraulicCalcView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HydraulicCalcView));
            this.edtBegin = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.edtEnd = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.tcFunctions = new DevExpress.XtraTab.XtraTabControl();
            this.tcpValidation = new DevExpress.XtraTab.XtraTabPage();
            this.ddValidationMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pcValUserControls = new DevExpress.XtraEditors.PanelControl();
            this.tcpApply = new DevExpress.XtraTab.XtraTabPage();
            this.laApplySeries = new DevExpress.XtraEditors.LabelControl();
            this.ddApplySeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnChange = new DevExpress.XtraEditors.SimpleButton();
            this.gcValMethods = new DevExpress.XtraGrid.GridControl();
            this.gvValMethods = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStop = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tcpQuantityCalc = new DevExpress.XtraTab.XtraTabPage();
            this.picGeometry = new System.Windows.Forms.PictureBox();
            this.btnConfigGeometry = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalc = new DevExpress.XtraEditors.SimpleButton();
            this.ddLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laLevel = new DevExpress.XtraEditors.LabelControl();
            this.ddVelocity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laVelocity = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gcGeoTable = new DevExpress.XtraGrid.GridControl();
            this.gvGeoTable = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcEvalPeriod = new DevExpress.XtraEditors.GroupControl();
            this.ucStartTime = new UC_TimeEdit();
            this.ucStopTime = new UC_TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcFunctions)).BeginInit();
            this.tcFunctions.SuspendLayout();
            this.tcpValidation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddValidationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcValUserControls)).BeginInit();
            this.tcpApply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddApplySeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcValMethods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvValMethods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeometry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddVelocity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEvalPeriod)).BeginInit();
            this.gcEvalPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtBegin
            // 
            resources.ApplyResources(this.edtBegin, "edtBegin");
            this.edtBegin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtBegin.Mask.EditMask = resources.GetString("edtBegin.Mask.EditMask");
            this.edtBegin.Name = "edtBegin";
            this.edtBegin.ReadOnly = true;
            // 
            // edtEnd
            // 
            resources.ApplyResources(this.edtEnd, "edtEnd");
            this.edtEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtEnd.Mask.EditMask = resources.GetString("edtEnd.Mask.EditMask");
            this.edtEnd.Name = "edtEnd";
            this.edtEnd.ReadOnly = true;
            // 
            // tcFunctions
            // 
            resources.ApplyResources(this.tcFunctions, "tcFunctions");
            this.tcFunctions.Name = "tcFunctions";
            this.tcFunctions.SelectedTabPage = this.tcpValidation;
            this.tcFunctions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpValidation,
            this.tcpApply,
            this.tcpQuantityCalc});
            this.tcFunctions.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcFunctions_SelectedPageChanged);
            // 
            // tcpValidation
            // 
            this.tcpValidation.Controls.Add(this.ddValidationMethod);
            this.tcpValidation.Controls.Add(this.pcValUserControls);
            this.tcpValidation.Name = "tcpValidation";
            resources.ApplyResources(this.tcpValidation, "tcpValidation");
            // 
            // ddValidationMethod
            // 
            resources.ApplyResources(this.ddValidationMethod, "ddValidationMethod");
            this.ddValidationMethod.Name = "ddValidationMethod";
            this.ddValidationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddValidationMethod.Properties.Buttons"))))});
            this.ddValidationMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddValidationMethod.SelectedIndexChanged += new System.EventHandler(this.ddValidationMethod_SelectedIndexChanged);
            this.ddValidationMethod.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddValidationMethod_EditValueChanging);
            // 
            // pcValUserControls
            // 
            resources.ApplyResources(this.pcValUserControls, "pcValUserControls");
            this.pcValUserControls.Name = "pcValUserControls";
            // 
            // tcpApply
            // 
            this.tcpApply.Controls.Add(this.laApplySeries);
            this.tcpApply.Controls.Add(this.ddApplySeries);
            this.tcpApply.Controls.Add(this.btnRemove);
            this.tcpApply.Controls.Add(this.btnChange);
            this.tcpApply.Controls.Add(this.gcValMethods);
            this.tcpApply.Name = "tcpApply";
            resources.ApplyResources(this.tcpApply, "tcpApply");
            // 
            // laApplySeries
            // 
            resources.ApplyResources(this.laApplySeries, "laApplySeries");
            this.laApplySeries.Name = "laApplySeries";
            // 
            // ddApplySeries
            // 
            resources.ApplyResources(this.ddApplySeries, "ddApplySeries");
            this.ddApplySeries.Name = "ddApplySeries";
            this.ddApplySeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddApplySeries.Properties.Buttons"))))});
            this.ddApplySeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // gcValMethods
            // 
            resources.ApplyResources(this.gcValMethods, "gcValMethods");
            this.gcValMethods.MainView = this.gvValMethods;
            this.gcValMethods.Name = "gcValMethods";
            this.gcValMethods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvValMethods});
            // 
            // gvValMethods
            // 
            this.gvValMethods.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvValMethods.Appearance.HeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.gvValMethods.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gvValMethods.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMethod,
            this.colLabel,
            this.colStart,
            this.colStop});
            this.gvValMethods.GridControl = this.gcValMethods;
            this.gvValMethods.Name = "gvValMethods";
            this.gvValMethods.OptionsView.ShowGroupPanel = false;
            this.gvValMethods.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvValMethods_FocusedRowChanged);
            // 
            // colMethod
            // 
            resources.ApplyResources(this.colMethod, "colMethod");
            this.colMethod.FieldName = "Method";
            this.colMethod.Name = "colMethod";
            this.colMethod.OptionsColumn.AllowEdit = false;
            // 
            // colLabel
            // 
            resources.ApplyResources(this.colLabel, "colLabel");
            this.colLabel.FieldName = "MethodName";
            this.colLabel.Name = "colLabel";
            this.colLabel.OptionsColumn.AllowEdit = false;
            // 
            // colStart
            // 
            resources.ApplyResources(this.colStart, "colStart");
            this.colStart.ColumnEdit = this.edtBegin;
            this.colStart.FieldName = "StartTime";
            this.colStart.Name = "colStart";
            this.colStart.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // colStop
            // 
            resources.ApplyResources(this.colStop, "colStop");
            this.colStop.ColumnEdit = this.edtEnd;
            this.colStop.FieldName = "StopTime";
            this.colStop.Name = "colStop";
            this.colStop.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // tcpQuantityCalc
            // 
            this.tcpQuantityCalc.Name = "tcpQuantityCalc";
            resources.ApplyResources(this.tcpQuantityCalc, "tcpQuantityCalc");
            // 
            // picGeometry
            // 
            resources.ApplyResources(this.picGeometry, "picGeometry");
            this.picGeometry.Name = "picGeometry";
            this.picGeometry.TabStop = false;
            // 
            // btnConfigGeometry
            // 
            resources.ApplyResources(this.btnConfigGeometry, "btnConfigGeometry");
            this.btnConfigGeometry.Name = "btnConfigGeometry";
            this.btnConfigGeometry.Click += new System.EventHandler(this.btnConfigGeometry_Click);
            // 
            // btnCalc
            // 
            resources.ApplyResources(this.btnCalc, "btnCalc");
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // ddLevel
            // 
            resources.ApplyResources(this.ddLevel, "ddLevel");
            this.ddLevel.Name = "ddLevel";
            this.ddLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddLevel.Properties.Buttons"))))});
            this.ddLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddLevel.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddLevel_EditValueChanging);
            // 
            // laLevel
            // 
            resources.ApplyResources(this.laLevel, "laLevel");
            this.laLevel.Name = "laLevel";
            // 
            // ddVelocity
            // 
            resources.ApplyResources(this.ddVelocity, "ddVelocity");
            this.ddVelocity.Name = "ddVelocity";
            this.ddVelocity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddVelocity.Properties.Buttons"))))});
            this.ddVelocity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddVelocity.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddVelocity_EditValueChanging);
            // 
            // laVelocity
            // 
            resources.ApplyResources(this.laVelocity, "laVelocity");
            this.laVelocity.Name = "laVelocity";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ddLevel);
            this.panelControl1.Controls.Add(this.laVelocity);
            this.panelControl1.Controls.Add(this.laLevel);
            this.panelControl1.Controls.Add(this.ddVelocity);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.gcGeoTable);
            this.xtraScrollableControl1.Controls.Add(this.btnConfigGeometry);
            this.xtraScrollableControl1.Controls.Add(this.picGeometry);
            this.xtraScrollableControl1.Controls.Add(this.gcEvalPeriod);
            this.xtraScrollableControl1.Controls.Add(this.btnCalc);
            this.xtraScrollableControl1.Controls.Add(this.btnClose);
            this.xtraScrollableControl1.Controls.Add(this.btnSave);
            this.xtraScrollableControl1.Controls.Add(this.panelControl1);
            this.xtraScrollableControl1.Controls.Add(this.tcFunctions);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // gcGeoTable
            // 
            resources.ApplyResources(this.gcGeoTable, "gcGeoTable");
            this.gcGeoTable.MainView = this.gvGeoTable;
            this.gcGeoTable.Name = "gcGeoTable";
            this.gcGeoTable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGeoTable});
            // 
            // gvGeoTable
            // 
            this.gvGeoTable.BestFitMaxRowCount = 10;
            this.gvGeoTable.GridControl = this.gcGeoTable;
            this.gvGeoTable.Name = "gvGeoTable";
            this.gvGeoTable.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoTable.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoTable.OptionsBehavior.Editable = false;
            this.gvGeoTable.OptionsBehavior.ReadOnly = true;
            this.gvGeoTable.OptionsCustomization.AllowColumnMoving = false;
            this.gvGeoTable.OptionsCustomization.AllowFilter = false;
            this.gvGeoTable.OptionsCustomization.AllowGroup = false;
            this.gvGeoTable.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvGeoTable.OptionsCustomization.AllowSort = false;
            this.gvGeoTable.OptionsMenu.EnableColumnMenu = false;
            this.gvGeoTable.OptionsMenu.EnableFooterMenu = false;
            this.gvGeoTable.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvGeoTable.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvGeoTable.OptionsView.ShowGroupPanel = false;
            this.gvGeoTable.OptionsView.ShowIndicator = false;
            // 
            // gcEvalPeriod
            // 
            this.gcEvalPeriod.Controls.Add(this.ucStartTime);
            this.gcEvalPeriod.Controls.Add(this.ucStopTime);
            resources.ApplyResources(this.gcEvalPeriod, "gcEvalPeriod");
            this.gcEvalPeriod.Name = "gcEvalPeriod";
            // 
            // ucStartTime
            // 
            this.ucStartTime.CurrentTime = new System.DateTime(((long)(0)));
            this.ucStartTime.Label = "Start";
            resources.ApplyResources(this.ucStartTime, "ucStartTime");
            this.ucStartTime.Name = "ucStartTime";
            // 
            // ucStopTime
            // 
            this.ucStopTime.CurrentTime = new System.DateTime(((long)(0)));
            this.ucStopTime.Label = "Stop";
            resources.ApplyResources(this.ucStopTime, "ucStopTime");
            this.ucStopTime.Name = "ucStopTime";
            // 
            // HydraulicCalcView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "HydraulicCalcView";
            ((System.ComponentModel.ISupportInitialize)(this.edtBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcFunctions)).EndInit();
            this.tcFunctions.ResumeLayout(false);
            this.tcpValidation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddValidationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcValUserControls)).EndInit();
            this.tcpApply.ResumeLayout(false);
            this.tcpApply.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddApplySeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcValMethods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvValMethods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeometry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddVelocity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEvalPeriod)).EndInit();
            this.gcEvalPeriod.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tcFunctions;
        private DevExpress.XtraTab.XtraTabPage tcpValidation;
        private DevExpress.XtraTab.XtraTabPage tcpQuantityCalc;
        private DevExpress.XtraEditors.ComboBoxEdit ddLevel;
        private DevExpress.XtraEditors.LabelControl laLevel;
        private DevExpress.XtraEditors.ComboBoxEdit ddVelocity;
        private DevExpress.XtraEditors.LabelControl laVelocity;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraTab.XtraTabPage tcpApply;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.ComboBoxEdit ddValidationMethod;
        private DevExpress.XtraEditors.PanelControl pcValUserControls;
        private DevExpress.XtraGrid.GridControl gcValMethods;
        private DevExpress.XtraGrid.Views.Grid.GridView gvValMethods;
        private DevExpress.XtraGrid.Columns.GridColumn colMethod;
        private DevExpress.XtraGrid.Columns.GridColumn colLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colStart;
        private DevExpress.XtraGrid.Columns.GridColumn colStop;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnCalc;
        private DevExpress.XtraEditors.SimpleButton btnChange;
        private DevExpress.XtraEditors.GroupControl gcEvalPeriod;
        private UC_TimeEdit ucStartTime;
        private UC_TimeEdit ucStopTime;
        private DevExpress.XtraEditors.LabelControl laApplySeries;
        private DevExpress.XtraEditors.ComboBoxEdit ddApplySeries;
        private DevExpress.XtraEditors.SimpleButton btnConfigGeometry;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit edtBegin;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit edtEnd;
        private System.Windows.Forms.PictureBox picGeometry;
        private DevExpress.XtraGrid.GridControl gcGeoTable;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGeoTable;
    }
}
