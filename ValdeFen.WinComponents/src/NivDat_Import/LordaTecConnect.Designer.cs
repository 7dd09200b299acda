namespace ValdeFen.WinComponents.NivDat_Import
{
    partial class LordaTecConnect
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LordaTecConnect));
            this.lbLordaTecMPs = new DevExpress.XtraEditors.ListBoxControl();
            this.lbValdeFenMPs = new DevExpress.XtraEditors.ListBoxControl();
            this.laLordaTecMPs = new DevExpress.XtraEditors.LabelControl();
            this.laValdeFenMPs = new DevExpress.XtraEditors.LabelControl();
            this.gcMSCollection = new DevExpress.XtraGrid.GridControl();
            this.gvMSCollection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repUnit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcolAppend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repAppendMS = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcolType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcolDateFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repStartDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gcolTimeFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repStartTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gcolDateTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repStopDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gcolTimeTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repStopTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAutoImport = new DevExpress.XtraEditors.SimpleButton();
            this.ProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.edtLogMessages = new DevExpress.XtraEditors.MemoEdit();
            this.btnConfImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.cbOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancelImport = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lbLordaTecMPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbValdeFenMPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMSCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMSCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAppendMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStartDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLogMessages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOverwrite.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLordaTecMPs
            // 
            resources.ApplyResources(this.lbLordaTecMPs, "lbLordaTecMPs");
            this.lbLordaTecMPs.Name = "lbLordaTecMPs";
            this.lbLordaTecMPs.SelectedIndexChanged += new System.EventHandler(this.lbLordaTecMPs_SelectedIndexChanged);
            // 
            // lbValdeFenMPs
            // 
            resources.ApplyResources(this.lbValdeFenMPs, "lbValdeFenMPs");
            this.lbValdeFenMPs.Name = "lbValdeFenMPs";
            this.lbValdeFenMPs.SelectedIndexChanged += new System.EventHandler(this.lbValdeFenMPs_SelectedIndexChanged);
            // 
            // laLordaTecMPs
            // 
            resources.ApplyResources(this.laLordaTecMPs, "laLordaTecMPs");
            this.laLordaTecMPs.Name = "laLordaTecMPs";
            // 
            // laValdeFenMPs
            // 
            resources.ApplyResources(this.laValdeFenMPs, "laValdeFenMPs");
            this.laValdeFenMPs.Name = "laValdeFenMPs";
            // 
            // gcMSCollection
            // 
            resources.ApplyResources(this.gcMSCollection, "gcMSCollection");
            this.gcMSCollection.MainView = this.gvMSCollection;
            this.gcMSCollection.Name = "gcMSCollection";
            this.gcMSCollection.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repStartDate,
            this.repStopDate,
            this.repStartTime,
            this.repStopTime,
            this.repAppendMS,
            this.repUnit,
            this.repType});
            this.gcMSCollection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMSCollection,
            this.gridView2});
            // 
            // gvMSCollection
            // 
            this.gvMSCollection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolSelect,
            this.gcolName,
            this.gcolUnit,
            this.gcolAppend,
            this.gcolType,
            this.gcolDateFrom,
            this.gcolTimeFrom,
            this.gcolDateTo,
            this.gcolTimeTo});
            this.gvMSCollection.GridControl = this.gcMSCollection;
            this.gvMSCollection.Name = "gvMSCollection";
            this.gvMSCollection.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMSCollection.OptionsCustomization.AllowColumnMoving = false;
            this.gvMSCollection.OptionsCustomization.AllowFilter = false;
            this.gvMSCollection.OptionsCustomization.AllowSort = false;
            this.gvMSCollection.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvMSCollection.OptionsFilter.AllowFilterEditor = false;
            this.gvMSCollection.OptionsFilter.AllowMRUFilterList = false;
            this.gvMSCollection.OptionsMenu.EnableColumnMenu = false;
            this.gvMSCollection.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvMSCollection.OptionsView.ShowGroupPanel = false;
            // 
            // gcolSelect
            // 
            resources.ApplyResources(this.gcolSelect, "gcolSelect");
            this.gcolSelect.FieldName = "Select";
            this.gcolSelect.Name = "gcolSelect";
            this.gcolSelect.OptionsColumn.AllowMove = false;
            this.gcolSelect.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // gcolName
            // 
            resources.ApplyResources(this.gcolName, "gcolName");
            this.gcolName.FieldName = "Name";
            this.gcolName.Name = "gcolName";
            this.gcolName.OptionsColumn.AllowEdit = false;
            // 
            // gcolUnit
            // 
            resources.ApplyResources(this.gcolUnit, "gcolUnit");
            this.gcolUnit.ColumnEdit = this.repUnit;
            this.gcolUnit.FieldName = "Unit";
            this.gcolUnit.Name = "gcolUnit";
            // 
            // repUnit
            // 
            resources.ApplyResources(this.repUnit, "repUnit");
            this.repUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repUnit.Buttons"))))});
            this.repUnit.Name = "repUnit";
            this.repUnit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcolAppend
            // 
            resources.ApplyResources(this.gcolAppend, "gcolAppend");
            this.gcolAppend.ColumnEdit = this.repAppendMS;
            this.gcolAppend.FieldName = "Append";
            this.gcolAppend.Name = "gcolAppend";
            // 
            // repAppendMS
            // 
            resources.ApplyResources(this.repAppendMS, "repAppendMS");
            this.repAppendMS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repAppendMS.Buttons"))))});
            this.repAppendMS.Name = "repAppendMS";
            this.repAppendMS.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repAppendMS.SelectedIndexChanged += new System.EventHandler(this.repAppendMS_SelectedIndexChanged);
            // 
            // gcolType
            // 
            resources.ApplyResources(this.gcolType, "gcolType");
            this.gcolType.ColumnEdit = this.repType;
            this.gcolType.FieldName = "Type";
            this.gcolType.Name = "gcolType";
            // 
            // repType
            // 
            resources.ApplyResources(this.repType, "repType");
            this.repType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repType.Buttons"))))});
            this.repType.Name = "repType";
            this.repType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcolDateFrom
            // 
            resources.ApplyResources(this.gcolDateFrom, "gcolDateFrom");
            this.gcolDateFrom.ColumnEdit = this.repStartDate;
            this.gcolDateFrom.FieldName = "DateFrom";
            this.gcolDateFrom.Name = "gcolDateFrom";
            // 
            // repStartDate
            // 
            this.repStartDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.repStartDate, "repStartDate");
            this.repStartDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repStartDate.Buttons"))))});
            this.repStartDate.Name = "repStartDate";
            this.repStartDate.ShowToday = false;
            // 
            // repStartDate.VistaTimeProperties
            // 
            this.repStartDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gcolTimeFrom
            // 
            resources.ApplyResources(this.gcolTimeFrom, "gcolTimeFrom");
            this.gcolTimeFrom.ColumnEdit = this.repStartTime;
            this.gcolTimeFrom.FieldName = "TimeFrom";
            this.gcolTimeFrom.Name = "gcolTimeFrom";
            // 
            // repStartTime
            // 
            resources.ApplyResources(this.repStartTime, "repStartTime");
            this.repStartTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repStartTime.Name = "repStartTime";
            // 
            // gcolDateTo
            // 
            resources.ApplyResources(this.gcolDateTo, "gcolDateTo");
            this.gcolDateTo.ColumnEdit = this.repStopDate;
            this.gcolDateTo.FieldName = "DateTo";
            this.gcolDateTo.Name = "gcolDateTo";
            // 
            // repStopDate
            // 
            this.repStopDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.repStopDate, "repStopDate");
            this.repStopDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repStopDate.Buttons"))))});
            this.repStopDate.Name = "repStopDate";
            this.repStopDate.ShowToday = false;
            // 
            // repStopDate.VistaTimeProperties
            // 
            this.repStopDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gcolTimeTo
            // 
            resources.ApplyResources(this.gcolTimeTo, "gcolTimeTo");
            this.gcolTimeTo.ColumnEdit = this.repStopTime;
            this.gcolTimeTo.FieldName = "TimeTo";
            this.gcolTimeTo.Name = "gcolTimeTo";
            // 
            // repStopTime
            // 
            resources.ApplyResources(this.repStopTime, "repStopTime");
            this.repStopTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repStopTime.Name = "repStopTime";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcMSCollection;
            this.gridView2.Name = "gridView2";
            // 
            // btnAutoImport
            // 
            resources.ApplyResources(this.btnAutoImport, "btnAutoImport");
            this.btnAutoImport.Name = "btnAutoImport";
            this.btnAutoImport.Click += new System.EventHandler(this.btnAutoImport_Click);
            // 
            // ProgressBar
            // 
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.Name = "ProgressBar";
            // 
            // edtLogMessages
            // 
            resources.ApplyResources(this.edtLogMessages, "edtLogMessages");
            this.edtLogMessages.Name = "edtLogMessages";
            this.edtLogMessages.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.edtLogMessages.Properties.Appearance.Options.UseBackColor = true;
            this.edtLogMessages.Properties.ReadOnly = true;
            // 
            // btnConfImport
            // 
            resources.ApplyResources(this.btnConfImport, "btnConfImport");
            this.btnConfImport.Name = "btnConfImport";
            this.btnConfImport.Click += new System.EventHandler(this.btnConfImport_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cbOverwrite
            // 
            resources.ApplyResources(this.cbOverwrite, "cbOverwrite");
            this.cbOverwrite.Name = "cbOverwrite";
            this.cbOverwrite.Properties.Caption = resources.GetString("cbOverwrite.Properties.Caption");
            // 
            // btnCancelImport
            // 
            resources.ApplyResources(this.btnCancelImport, "btnCancelImport");
            this.btnCancelImport.Name = "btnCancelImport";
            this.btnCancelImport.Click += new System.EventHandler(this.btnCancelImport_Click);
            // 
            // LordaTecConnect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancelImport);
            this.Controls.Add(this.cbOverwrite);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfImport);
            this.Controls.Add(this.edtLogMessages);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.btnAutoImport);
            this.Controls.Add(this.gcMSCollection);
            this.Controls.Add(this.laValdeFenMPs);
            this.Controls.Add(this.laLordaTecMPs);
            this.Controls.Add(this.lbValdeFenMPs);
            this.Controls.Add(this.lbLordaTecMPs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LordaTecConnect";
            this.Load += new System.EventHandler(this.LordaTecConnect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lbLordaTecMPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbValdeFenMPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMSCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMSCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAppendMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStartDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLogMessages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOverwrite.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl lbLordaTecMPs;
        private DevExpress.XtraEditors.ListBoxControl lbValdeFenMPs;
        private DevExpress.XtraEditors.LabelControl laLordaTecMPs;
        private DevExpress.XtraEditors.LabelControl laValdeFenMPs;
        private DevExpress.XtraGrid.GridControl gcMSCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMSCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gcolSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gcolUnit;
        private DevExpress.XtraGrid.Columns.GridColumn gcolName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolAppend;
        private DevExpress.XtraGrid.Columns.GridColumn gcolType;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDateFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTimeFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDateTo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTimeTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repStartDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repStopDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repStartTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repStopTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repAppendMS;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repUnit;
        private DevExpress.XtraEditors.SimpleButton btnAutoImport;
        private DevExpress.XtraEditors.MarqueeProgressBarControl ProgressBar;
        private DevExpress.XtraEditors.MemoEdit edtLogMessages;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repType;
        private DevExpress.XtraEditors.SimpleButton btnConfImport;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.CheckEdit cbOverwrite;
        private DevExpress.XtraEditors.SimpleButton btnCancelImport;
    }
}
