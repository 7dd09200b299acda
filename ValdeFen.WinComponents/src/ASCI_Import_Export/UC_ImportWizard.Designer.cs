namespace ValdeFen.WinComponents.ASCI_Import_Export
{
	partial class UC_ImportWizard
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ImportWizard));
			this.laProfile = new DevExpress.XtraEditors.LabelControl();
			this.ddProfile = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnSaveProfile = new DevExpress.XtraEditors.SimpleButton();
			this.laFile = new DevExpress.XtraEditors.LabelControl();
			this.edtFile = new DevExpress.XtraEditors.ButtonEdit();
			this.laSeparator = new DevExpress.XtraEditors.LabelControl();
			this.rgSeparator = new DevExpress.XtraEditors.RadioGroup();
			this.laDecimalSeparator = new DevExpress.XtraEditors.LabelControl();
			this.rgDecimalSeparator = new DevExpress.XtraEditors.RadioGroup();
			this.laThousands = new DevExpress.XtraEditors.LabelControl();
			this.rgThousands = new DevExpress.XtraEditors.RadioGroup();
			this.laDateParseString = new DevExpress.XtraEditors.LabelControl();
			this.ddDateParseString = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laTimeParseString = new DevExpress.XtraEditors.LabelControl();
			this.ddTimeParseString = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbSingleDateTime = new DevExpress.XtraEditors.CheckEdit();
			this.laDateColumn = new DevExpress.XtraEditors.LabelControl();
			this.spDateColumn = new DevExpress.XtraEditors.SpinEdit();
			this.laTimeColumn = new DevExpress.XtraEditors.LabelControl();
			this.spTimeColumn = new DevExpress.XtraEditors.SpinEdit();
			this.laDataLine = new DevExpress.XtraEditors.LabelControl();
			this.spDataLine = new DevExpress.XtraEditors.SpinEdit();
			this.laReplaceValue = new DevExpress.XtraEditors.LabelControl();
			this.edtReplaceValue = new DevExpress.XtraEditors.TextEdit();
			this.gcPreview = new DevExpress.XtraGrid.GridControl();
			this.gcColumns = new DevExpress.XtraGrid.GridControl();
			this.btnImport = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.gvPreview = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gvColumns = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAppendTo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repUnit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repAppendTo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			((System.ComponentModel.ISupportInitialize)(this.ddProfile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgDecimalSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgThousands.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddDateParseString.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddTimeParseString.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSingleDateTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spDateColumn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spTimeColumn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spDataLine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtReplaceValue.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// laProfile
			// 
			resources.ApplyResources(this.laProfile, "laProfile");
			this.laProfile.Name = "laProfile";
			// 
			// ddProfile
			// 
			resources.ApplyResources(this.ddProfile, "ddProfile");
			this.ddProfile.Name = "ddProfile";
			this.ddProfile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddProfile.SelectedIndexChanged += new System.EventHandler(this.ddProfile_SelectedIndexChanged);
			// 
			// btnSaveProfile
			// 
			resources.ApplyResources(this.btnSaveProfile, "btnSaveProfile");
			this.btnSaveProfile.Name = "btnSaveProfile";
			this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
			// 
			// laFile
			// 
			resources.ApplyResources(this.laFile, "laFile");
			this.laFile.Name = "laFile";
			// 
			// edtFile
			// 
			resources.ApplyResources(this.edtFile, "edtFile");
			this.edtFile.Name = "edtFile";
			this.edtFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
			this.edtFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtFile_ButtonClick);
			this.edtFile.EditValueChanged += new System.EventHandler(this.Layout_Changed);
			// 
			// laSeparator
			// 
			resources.ApplyResources(this.laSeparator, "laSeparator");
			this.laSeparator.Name = "laSeparator";
			// 
			// rgSeparator
			// 
			resources.ApplyResources(this.rgSeparator, "rgSeparator");
			this.rgSeparator.Name = "rgSeparator";
			this.rgSeparator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgSeparator.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgSeparator.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgSeparator.Properties.Items2")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgSeparator.Properties.Items3"))});
			this.rgSeparator.SelectedIndexChanged += new System.EventHandler(this.Layout_Changed);
			// 
			// laDecimalSeparator
			// 
			resources.ApplyResources(this.laDecimalSeparator, "laDecimalSeparator");
			this.laDecimalSeparator.Name = "laDecimalSeparator";
			// 
			// rgDecimalSeparator
			// 
			resources.ApplyResources(this.rgDecimalSeparator, "rgDecimalSeparator");
			this.rgDecimalSeparator.Name = "rgDecimalSeparator";
			this.rgDecimalSeparator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDecimalSeparator.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDecimalSeparator.Properties.Items1"))});
			// 
			// laThousands
			// 
			resources.ApplyResources(this.laThousands, "laThousands");
			this.laThousands.Name = "laThousands";
			// 
			// rgThousands
			// 
			resources.ApplyResources(this.rgThousands, "rgThousands");
			this.rgThousands.Name = "rgThousands";
			this.rgThousands.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgThousands.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgThousands.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgThousands.Properties.Items2")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgThousands.Properties.Items3"))});
			// 
			// laDateParseString
			// 
			resources.ApplyResources(this.laDateParseString, "laDateParseString");
			this.laDateParseString.Name = "laDateParseString";
			// 
			// ddDateParseString
			// 
			resources.ApplyResources(this.ddDateParseString, "ddDateParseString");
			this.ddDateParseString.Name = "ddDateParseString";
			this.ddDateParseString.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// laTimeParseString
			// 
			resources.ApplyResources(this.laTimeParseString, "laTimeParseString");
			this.laTimeParseString.Name = "laTimeParseString";
			// 
			// ddTimeParseString
			// 
			resources.ApplyResources(this.ddTimeParseString, "ddTimeParseString");
			this.ddTimeParseString.Name = "ddTimeParseString";
			this.ddTimeParseString.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// cbSingleDateTime
			// 
			resources.ApplyResources(this.cbSingleDateTime, "cbSingleDateTime");
			this.cbSingleDateTime.Name = "cbSingleDateTime";
			this.cbSingleDateTime.CheckedChanged += new System.EventHandler(this.Layout_Changed);
			// 
			// laDateColumn
			// 
			resources.ApplyResources(this.laDateColumn, "laDateColumn");
			this.laDateColumn.Name = "laDateColumn";
			// 
			// spDateColumn
			// 
			resources.ApplyResources(this.spDateColumn, "spDateColumn");
			this.spDateColumn.Name = "spDateColumn";
			this.spDateColumn.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.spDateColumn.EditValueChanged += new System.EventHandler(this.Layout_Changed);
			// 
			// laTimeColumn
			// 
			resources.ApplyResources(this.laTimeColumn, "laTimeColumn");
			this.laTimeColumn.Name = "laTimeColumn";
			// 
			// spTimeColumn
			// 
			resources.ApplyResources(this.spTimeColumn, "spTimeColumn");
			this.spTimeColumn.Name = "spTimeColumn";
			this.spTimeColumn.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.spTimeColumn.EditValueChanged += new System.EventHandler(this.Layout_Changed);
			// 
			// laDataLine
			// 
			resources.ApplyResources(this.laDataLine, "laDataLine");
			this.laDataLine.Name = "laDataLine";
			// 
			// spDataLine
			// 
			resources.ApplyResources(this.spDataLine, "spDataLine");
			this.spDataLine.Name = "spDataLine";
			this.spDataLine.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.spDataLine.EditValueChanged += new System.EventHandler(this.Layout_Changed);
			// 
			// laReplaceValue
			// 
			resources.ApplyResources(this.laReplaceValue, "laReplaceValue");
			this.laReplaceValue.Name = "laReplaceValue";
			// 
			// edtReplaceValue
			// 
			resources.ApplyResources(this.edtReplaceValue, "edtReplaceValue");
			this.edtReplaceValue.Name = "edtReplaceValue";
			// 
			// gcPreview
			// 
			resources.ApplyResources(this.gcPreview, "gcPreview");
			this.gcPreview.Name = "gcPreview";
			this.gcPreview.MainView = this.gvPreview;
			// 
			// gcColumns
			// 
			resources.ApplyResources(this.gcColumns, "gcColumns");
			this.gcColumns.Name = "gcColumns";
			this.gcColumns.MainView = this.gvColumns;
			this.gcColumns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repUnit,
            this.repType,
            this.repAppendTo});
			// 
			// btnImport
			// 
			resources.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.Name = "btnImport";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gvPreview
			// 
			this.gvPreview.GridControl = this.gcPreview;
			this.gvPreview.Name = "gvPreview";
			this.gvPreview.OptionsBehavior.Editable = false;
			this.gvPreview.OptionsView.ShowGroupPanel = false;
			// 
			// gvColumns
			// 
			this.gvColumns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelected,
            this.colColumnName,
            this.colUnit,
            this.colType,
            this.colAppendTo});
			this.gvColumns.GridControl = this.gcColumns;
			this.gvColumns.Name = "gvColumns";
			this.gvColumns.OptionsView.ShowGroupPanel = false;
			// 
			// colSelected
			// 
			resources.ApplyResources(this.colSelected, "colSelected");
			this.colSelected.FieldName = "IsSelected";
			this.colSelected.Name = "colSelected";
			// 
			// colColumnName
			// 
			resources.ApplyResources(this.colColumnName, "colColumnName");
			this.colColumnName.FieldName = "ColumnName";
			this.colColumnName.Name = "colColumnName";
			// 
			// colUnit
			// 
			resources.ApplyResources(this.colUnit, "colUnit");
			this.colUnit.ColumnEdit = this.repUnit;
			this.colUnit.FieldName = "Unit";
			this.colUnit.Name = "colUnit";
			// 
			// colType
			// 
			resources.ApplyResources(this.colType, "colType");
			this.colType.ColumnEdit = this.repType;
			this.colType.FieldName = "ColumnType";
			this.colType.Name = "colType";
			// 
			// colAppendTo
			// 
			resources.ApplyResources(this.colAppendTo, "colAppendTo");
			this.colAppendTo.ColumnEdit = this.repAppendTo;
			this.colAppendTo.FieldName = "AppendTo";
			this.colAppendTo.Name = "colAppendTo";
			// 
			// repUnit
			// 
			this.repUnit.Name = "repUnit";
			this.repUnit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// repType
			// 
			this.repType.Name = "repType";
			this.repType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// repAppendTo
			// 
			this.repAppendTo.Name = "repAppendTo";
			this.repAppendTo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// UC_ImportWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.gcColumns);
			this.Controls.Add(this.gcPreview);
			this.Controls.Add(this.edtReplaceValue);
			this.Controls.Add(this.laReplaceValue);
			this.Controls.Add(this.spDataLine);
			this.Controls.Add(this.laDataLine);
			this.Controls.Add(this.spTimeColumn);
			this.Controls.Add(this.laTimeColumn);
			this.Controls.Add(this.spDateColumn);
			this.Controls.Add(this.laDateColumn);
			this.Controls.Add(this.cbSingleDateTime);
			this.Controls.Add(this.ddTimeParseString);
			this.Controls.Add(this.laTimeParseString);
			this.Controls.Add(this.ddDateParseString);
			this.Controls.Add(this.laDateParseString);
			this.Controls.Add(this.rgThousands);
			this.Controls.Add(this.laThousands);
			this.Controls.Add(this.rgDecimalSeparator);
			this.Controls.Add(this.laDecimalSeparator);
			this.Controls.Add(this.rgSeparator);
			this.Controls.Add(this.laSeparator);
			this.Controls.Add(this.edtFile);
			this.Controls.Add(this.laFile);
			this.Controls.Add(this.btnSaveProfile);
			this.Controls.Add(this.ddProfile);
			this.Controls.Add(this.laProfile);
			this.Name = "UC_ImportWizard";
			((System.ComponentModel.ISupportInitialize)(this.ddProfile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgDecimalSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgThousands.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddDateParseString.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddTimeParseString.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSingleDateTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spDateColumn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spTimeColumn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spDataLine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtReplaceValue.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private DevExpress.XtraEditors.LabelControl laProfile;
		private DevExpress.XtraEditors.ComboBoxEdit ddProfile;
		private DevExpress.XtraEditors.SimpleButton btnSaveProfile;
		private DevExpress.XtraEditors.LabelControl laFile;
		private DevExpress.XtraEditors.ButtonEdit edtFile;
		private DevExpress.XtraEditors.LabelControl laSeparator;
		private DevExpress.XtraEditors.RadioGroup rgSeparator;
		private DevExpress.XtraEditors.LabelControl laDecimalSeparator;
		private DevExpress.XtraEditors.RadioGroup rgDecimalSeparator;
		private DevExpress.XtraEditors.LabelControl laThousands;
		private DevExpress.XtraEditors.RadioGroup rgThousands;
		private DevExpress.XtraEditors.LabelControl laDateParseString;
		private DevExpress.XtraEditors.ComboBoxEdit ddDateParseString;
		private DevExpress.XtraEditors.LabelControl laTimeParseString;
		private DevExpress.XtraEditors.ComboBoxEdit ddTimeParseString;
		private DevExpress.XtraEditors.CheckEdit cbSingleDateTime;
		private DevExpress.XtraEditors.LabelControl laDateColumn;
		private DevExpress.XtraEditors.SpinEdit spDateColumn;
		private DevExpress.XtraEditors.LabelControl laTimeColumn;
		private DevExpress.XtraEditors.SpinEdit spTimeColumn;
		private DevExpress.XtraEditors.LabelControl laDataLine;
		private DevExpress.XtraEditors.SpinEdit spDataLine;
		private DevExpress.XtraEditors.LabelControl laReplaceValue;
		private DevExpress.XtraEditors.TextEdit edtReplaceValue;
		private DevExpress.XtraGrid.GridControl gcPreview;
		private DevExpress.XtraGrid.GridControl gcColumns;
		private DevExpress.XtraEditors.SimpleButton btnImport;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPreview;
		private DevExpress.XtraGrid.Views.Grid.GridView gvColumns;
		private DevExpress.XtraGrid.Columns.GridColumn colSelected;
		private DevExpress.XtraGrid.Columns.GridColumn colColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn colUnit;
		private DevExpress.XtraGrid.Columns.GridColumn colType;
		private DevExpress.XtraGrid.Columns.GridColumn colAppendTo;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repUnit;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repType;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repAppendTo;
	}
}
