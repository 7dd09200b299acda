namespace ValdeFen.WinComponents.ASCI_Import_Export
{
	partial class ASCI_Dialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ASCI_Dialog));
			this.laSeparator = new DevExpress.XtraEditors.LabelControl();
			this.btnStartImport = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridControl2 = new DevExpress.XtraGrid.GridControl();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.ID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.bSelect = new DevExpress.XtraGrid.Columns.GridColumn();
			this.NameIn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.UnitIn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repUnitTags = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.NameOut = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.DataType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.rgSeparator = new DevExpress.XtraEditors.RadioGroup();
			this.pbLoadStatus = new DevExpress.XtraEditors.ProgressBarControl();
			this.btnSelectAllConfig = new DevExpress.XtraEditors.SimpleButton();
			this.btnDeSelectAllConfig = new DevExpress.XtraEditors.SimpleButton();
			this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
			this.btnImportAssistant = new DevExpress.XtraEditors.SimpleButton();
			this.laError = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repUnitTags)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLoadStatus.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// laSeparator
			// 
			resources.ApplyResources(this.laSeparator, "laSeparator");
			this.laSeparator.Name = "laSeparator";
			// 
			// btnStartImport
			// 
			resources.ApplyResources(this.btnStartImport, "btnStartImport");
			this.btnStartImport.Name = "btnStartImport";
			this.btnStartImport.Click += new System.EventHandler(this.StartImport_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// gridControl1
			// 
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Appearance.ViewCaption.BackColor = System.Drawing.Color.Red;
			this.gridView1.Appearance.ViewCaption.Options.UseBackColor = true;
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsCustomization.AllowColumnMoving = false;
			this.gridView1.OptionsCustomization.AllowColumnResizing = false;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView1.OptionsCustomization.AllowSort = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowViewCaption = true;
			// 
			// gridControl2
			// 
			resources.ApplyResources(this.gridControl2, "gridControl2");
			this.gridControl2.MainView = this.gridView2;
			this.gridControl2.Name = "gridControl2";
			this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repUnitTags});
			this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
			// 
			// gridView2
			// 
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ID,
            this.bSelect,
            this.NameIn,
            this.UnitIn,
            this.NameOut,
            this.DataType});
			this.gridView2.GridControl = this.gridControl2;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsCustomization.AllowColumnMoving = false;
			this.gridView2.OptionsCustomization.AllowFilter = false;
			this.gridView2.OptionsCustomization.AllowGroup = false;
			this.gridView2.OptionsCustomization.AllowSort = false;
			this.gridView2.OptionsFilter.AllowColumnMRUFilterList = false;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			this.gridView2.OptionsView.ShowViewCaption = true;
			this.gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.NameOut, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView2.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView2_CustomRowCellEdit);
			// 
			// ID
			// 
			resources.ApplyResources(this.ID, "ID");
			this.ID.Name = "ID";
			// 
			// bSelect
			// 
			resources.ApplyResources(this.bSelect, "bSelect");
			this.bSelect.FieldName = "Select";
			this.bSelect.Name = "bSelect";
			this.bSelect.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.bSelect.OptionsColumn.AllowMove = false;
			this.bSelect.OptionsColumn.AllowShowHide = false;
			this.bSelect.OptionsColumn.AllowSize = false;
			this.bSelect.OptionsFilter.AllowAutoFilter = false;
			this.bSelect.OptionsFilter.AllowFilter = false;
			this.bSelect.OptionsFilter.ImmediateUpdateAutoFilter = false;
			this.bSelect.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// NameIn
			// 
			resources.ApplyResources(this.NameIn, "NameIn");
			this.NameIn.FieldName = "NameIn";
			this.NameIn.Name = "NameIn";
			this.NameIn.OptionsColumn.AllowEdit = false;
			this.NameIn.OptionsColumn.AllowIncrementalSearch = false;
			this.NameIn.OptionsColumn.AllowMove = false;
			this.NameIn.OptionsColumn.AllowShowHide = false;
			this.NameIn.OptionsColumn.AllowSize = false;
			this.NameIn.OptionsFilter.AllowAutoFilter = false;
			this.NameIn.OptionsFilter.AllowFilter = false;
			this.NameIn.OptionsFilter.ImmediateUpdateAutoFilter = false;
			// 
			// UnitIn
			// 
			resources.ApplyResources(this.UnitIn, "UnitIn");
			this.UnitIn.ColumnEdit = this.repUnitTags;
			this.UnitIn.FieldName = "UnitIn";
			this.UnitIn.Name = "UnitIn";
			this.UnitIn.OptionsColumn.AllowIncrementalSearch = false;
			this.UnitIn.OptionsColumn.AllowMove = false;
			this.UnitIn.OptionsColumn.AllowShowHide = false;
			this.UnitIn.OptionsColumn.AllowSize = false;
			this.UnitIn.OptionsFilter.AllowAutoFilter = false;
			this.UnitIn.OptionsFilter.AllowFilter = false;
			this.UnitIn.OptionsFilter.ImmediateUpdateAutoFilter = false;
			this.UnitIn.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// repUnitTags
			// 
			resources.ApplyResources(this.repUnitTags, "repUnitTags");
			this.repUnitTags.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repUnitTags.Buttons"))))});
			this.repUnitTags.Name = "repUnitTags";
			// 
			// NameOut
			// 
			resources.ApplyResources(this.NameOut, "NameOut");
			this.NameOut.ColumnEdit = this.repositoryItemComboBox1;
			this.NameOut.FieldName = "NameOut";
			this.NameOut.Name = "NameOut";
			this.NameOut.OptionsColumn.AllowIncrementalSearch = false;
			this.NameOut.OptionsColumn.AllowMove = false;
			this.NameOut.OptionsColumn.AllowShowHide = false;
			this.NameOut.OptionsColumn.AllowSize = false;
			this.NameOut.OptionsFilter.AllowAutoFilter = false;
			this.NameOut.OptionsFilter.AllowFilter = false;
			this.NameOut.OptionsFilter.ImmediateUpdateAutoFilter = false;
			this.NameOut.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// repositoryItemComboBox1
			// 
			resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// DataType
			// 
			resources.ApplyResources(this.DataType, "DataType");
			this.DataType.FieldName = "DataType";
			this.DataType.Name = "DataType";
			this.DataType.OptionsFilter.AllowAutoFilter = false;
			this.DataType.OptionsFilter.AllowFilter = false;
			this.DataType.OptionsFilter.ImmediateUpdateAutoFilter = false;
			this.DataType.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// repositoryItemComboBox2
			// 
			resources.ApplyResources(this.repositoryItemComboBox2, "repositoryItemComboBox2");
			this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox2.Buttons"))))});
			this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
			this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// rgSeparator
			// 
			resources.ApplyResources(this.rgSeparator, "rgSeparator");
			this.rgSeparator.Name = "rgSeparator";
			this.rgSeparator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgSeparator.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgSeparator.Properties.Items1"))});
			this.rgSeparator.SelectedIndexChanged += new System.EventHandler(this.rgSeparator_SelectedIndexChanged);
			// 
			// pbLoadStatus
			// 
			resources.ApplyResources(this.pbLoadStatus, "pbLoadStatus");
			this.pbLoadStatus.Name = "pbLoadStatus";
			// 
			// btnSelectAllConfig
			// 
			resources.ApplyResources(this.btnSelectAllConfig, "btnSelectAllConfig");
			this.btnSelectAllConfig.Name = "btnSelectAllConfig";
			this.btnSelectAllConfig.Click += new System.EventHandler(this.btnSelectAllConfig_Click);
			// 
			// btnDeSelectAllConfig
			// 
			resources.ApplyResources(this.btnDeSelectAllConfig, "btnDeSelectAllConfig");
			this.btnDeSelectAllConfig.Name = "btnDeSelectAllConfig";
			this.btnDeSelectAllConfig.Click += new System.EventHandler(this.btnDeSelectAllConfig_Click);
			// 
			// btnFinish
			// 
			resources.ApplyResources(this.btnFinish, "btnFinish");
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnImportAssistant
			// 
			resources.ApplyResources(this.btnImportAssistant, "btnImportAssistant");
			this.btnImportAssistant.Name = "btnImportAssistant";
			this.btnImportAssistant.Click += new System.EventHandler(this.btnImportAssistant_Click);
			// 
			// laError
			// 
			this.laError.AllowHtmlString = true;
			this.laError.Appearance.ForeColor = System.Drawing.Color.Red;
			this.laError.Appearance.Options.UseForeColor = true;
			this.laError.Appearance.Options.UseTextOptions = true;
			this.laError.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.laError, "laError");
			this.laError.Name = "laError";
			// 
			// ASCI_Dialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.laError);
			this.Controls.Add(this.btnImportAssistant);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnDeSelectAllConfig);
			this.Controls.Add(this.btnSelectAllConfig);
			this.Controls.Add(this.pbLoadStatus);
			this.Controls.Add(this.rgSeparator);
			this.Controls.Add(this.gridControl2);
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnStartImport);
			this.Controls.Add(this.laSeparator);
			this.Name = "ASCI_Dialog";
			this.Load += new System.EventHandler(this.ASCI_Dialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repUnitTags)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLoadStatus.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl laSeparator;
		private DevExpress.XtraEditors.SimpleButton btnStartImport;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn bSelect;
		private DevExpress.XtraGrid.Columns.GridColumn NameIn;
		private DevExpress.XtraGrid.Columns.GridColumn UnitIn;
		public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraGrid.Columns.GridColumn NameOut;
		private DevExpress.XtraGrid.Columns.GridColumn ID;
		private DevExpress.XtraEditors.RadioGroup rgSeparator;
		private DevExpress.XtraEditors.ProgressBarControl pbLoadStatus;
		private DevExpress.XtraEditors.SimpleButton btnSelectAllConfig;
		private DevExpress.XtraEditors.SimpleButton btnDeSelectAllConfig;
		private DevExpress.XtraEditors.SimpleButton btnFinish;
		private DevExpress.XtraGrid.Columns.GridColumn DataType;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
		public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repUnitTags;
		private DevExpress.XtraEditors.SimpleButton btnImportAssistant;
		private DevExpress.XtraEditors.LabelControl laError;
	}
}
