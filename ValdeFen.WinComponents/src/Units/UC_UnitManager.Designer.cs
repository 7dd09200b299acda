namespace ValdeFen.WinComponents.Units
{
    partial class UC_UnitManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_UnitManager));
            this.btnMakeBase = new DevExpress.XtraEditors.SimpleButton();
            this.btnMakeCurUnit = new DevExpress.XtraEditors.SimpleButton();
            this.btnCatAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnCatRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gcUnits = new DevExpress.XtraEditors.GroupControl();
            this.gcParseNames = new DevExpress.XtraEditors.GroupControl();
            this.laParseManager = new DevExpress.XtraEditors.LabelControl();
            this.btnRemoveParseName = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddParseName = new DevExpress.XtraEditors.SimpleButton();
            this.lbParseNames = new DevExpress.XtraEditors.ListBoxControl();
            this.btnRemoveUnit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddUnit = new DevExpress.XtraEditors.SimpleButton();
            this.propUnit = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.speDecPlaces = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repUnitList = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repAllUnits = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repAccuTypes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repTimeUnits = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.baFactor = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.baConstant = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.baDisplayUnit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.baDecimalPlaces = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.baAccuType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.baNumerator = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.baDenominator = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.lbUnits = new DevExpress.XtraEditors.ImageListBoxControl();
            this.UnitImages = new DevExpress.Utils.ImageCollection(this.components);
            this.gcCategory = new DevExpress.XtraEditors.GroupControl();
            this.lbCategory = new DevExpress.XtraEditors.ListBoxControl();
            this.cbUseGlobalUnits = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUnits)).BeginInit();
            this.gcUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcParseNames)).BeginInit();
            this.gcParseNames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbParseNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speDecPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnitList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAllUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAccuTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTimeUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCategory)).BeginInit();
            this.gcCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseGlobalUnits.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMakeBase
            // 
            resources.ApplyResources(this.btnMakeBase, "btnMakeBase");
            this.btnMakeBase.Name = "btnMakeBase";
            this.btnMakeBase.Click += new System.EventHandler(this.btnMakeBase_Click);
            // 
            // btnMakeCurUnit
            // 
            resources.ApplyResources(this.btnMakeCurUnit, "btnMakeCurUnit");
            this.btnMakeCurUnit.Name = "btnMakeCurUnit";
            this.btnMakeCurUnit.Click += new System.EventHandler(this.btnMakeCurUnit_Click);
            // 
            // btnCatAdd
            // 
            resources.ApplyResources(this.btnCatAdd, "btnCatAdd");
            this.btnCatAdd.Name = "btnCatAdd";
            this.btnCatAdd.Click += new System.EventHandler(this.btnCatAdd_Click);
            // 
            // btnCatRemove
            // 
            resources.ApplyResources(this.btnCatRemove, "btnCatRemove");
            this.btnCatRemove.Name = "btnCatRemove";
            this.btnCatRemove.Click += new System.EventHandler(this.btnCatRemove_Click);
            // 
            // gcUnits
            // 
            this.gcUnits.Controls.Add(this.gcParseNames);
            this.gcUnits.Controls.Add(this.btnRemoveUnit);
            this.gcUnits.Controls.Add(this.btnAddUnit);
            this.gcUnits.Controls.Add(this.propUnit);
            this.gcUnits.Controls.Add(this.lbUnits);
            this.gcUnits.Controls.Add(this.btnMakeCurUnit);
            this.gcUnits.Controls.Add(this.btnMakeBase);
            resources.ApplyResources(this.gcUnits, "gcUnits");
            this.gcUnits.Name = "gcUnits";
            // 
            // gcParseNames
            // 
            this.gcParseNames.Controls.Add(this.laParseManager);
            this.gcParseNames.Controls.Add(this.btnRemoveParseName);
            this.gcParseNames.Controls.Add(this.btnAddParseName);
            this.gcParseNames.Controls.Add(this.lbParseNames);
            resources.ApplyResources(this.gcParseNames, "gcParseNames");
            this.gcParseNames.Name = "gcParseNames";
            this.gcParseNames.ShowCaption = false;
            // 
            // laParseManager
            // 
            resources.ApplyResources(this.laParseManager, "laParseManager");
            this.laParseManager.Name = "laParseManager";
            // 
            // btnRemoveParseName
            // 
            resources.ApplyResources(this.btnRemoveParseName, "btnRemoveParseName");
            this.btnRemoveParseName.Name = "btnRemoveParseName";
            this.btnRemoveParseName.Click += new System.EventHandler(this.btnRemoveParseName_Click);
            // 
            // btnAddParseName
            // 
            resources.ApplyResources(this.btnAddParseName, "btnAddParseName");
            this.btnAddParseName.Name = "btnAddParseName";
            this.btnAddParseName.Click += new System.EventHandler(this.btnAddParseName_Click);
            // 
            // lbParseNames
            // 
            resources.ApplyResources(this.lbParseNames, "lbParseNames");
            this.lbParseNames.Name = "lbParseNames";
            // 
            // btnRemoveUnit
            // 
            resources.ApplyResources(this.btnRemoveUnit, "btnRemoveUnit");
            this.btnRemoveUnit.Name = "btnRemoveUnit";
            this.btnRemoveUnit.Click += new System.EventHandler(this.btnRemoveUnit_Click);
            // 
            // btnAddUnit
            // 
            resources.ApplyResources(this.btnAddUnit, "btnAddUnit");
            this.btnAddUnit.Name = "btnAddUnit";
            this.btnAddUnit.Click += new System.EventHandler(this.btnAddUnit_Click);
            // 
            // propUnit
            // 
            resources.ApplyResources(this.propUnit, "propUnit");
            this.propUnit.Name = "propUnit";
            this.propUnit.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.speDecPlaces,
            this.repUnitList,
            this.repAllUnits,
            this.repAccuTypes,
            this.repTimeUnits});
            this.propUnit.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.baFactor,
            this.baConstant,
            this.baDisplayUnit,
            this.baDecimalPlaces,
            this.baAccuType,
            this.baNumerator,
            this.baDenominator});
            this.propUnit.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.propUnit_FocusedRowChanged);
            this.propUnit.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propUnit_CellValueChanged);
            this.propUnit.Enter += new System.EventHandler(this.propUnit_Enter);
            // 
            // speDecPlaces
            // 
            resources.ApplyResources(this.speDecPlaces, "speDecPlaces");
            this.speDecPlaces.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speDecPlaces.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.speDecPlaces.Name = "speDecPlaces";
            // 
            // repUnitList
            // 
            resources.ApplyResources(this.repUnitList, "repUnitList");
            this.repUnitList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repUnitList.Buttons"))))});
            this.repUnitList.Name = "repUnitList";
            // 
            // repAllUnits
            // 
            resources.ApplyResources(this.repAllUnits, "repAllUnits");
            this.repAllUnits.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repAllUnits.Buttons"))))});
            this.repAllUnits.Name = "repAllUnits";
            // 
            // repAccuTypes
            // 
            resources.ApplyResources(this.repAccuTypes, "repAccuTypes");
            this.repAccuTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repAccuTypes.Buttons"))))});
            this.repAccuTypes.Name = "repAccuTypes";
            // 
            // repTimeUnits
            // 
            resources.ApplyResources(this.repTimeUnits, "repTimeUnits");
            this.repTimeUnits.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repTimeUnits.Buttons"))))});
            this.repTimeUnits.Name = "repTimeUnits";
            // 
            // baFactor
            // 
            resources.ApplyResources(this.baFactor, "baFactor");
            this.baFactor.Properties.FieldName = "baFactor";
            this.baFactor.Properties.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // baConstant
            // 
            resources.ApplyResources(this.baConstant, "baConstant");
            this.baConstant.Properties.FieldName = "baConstant";
            this.baConstant.Properties.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // baDisplayUnit
            // 
            resources.ApplyResources(this.baDisplayUnit, "baDisplayUnit");
            this.baDisplayUnit.Properties.FieldName = "baDisplayUnit";
            this.baDisplayUnit.Properties.ReadOnly = ((bool)(resources.GetObject("baDisplayUnit.Properties.ReadOnly")));
            // 
            // baDecimalPlaces
            // 
            resources.ApplyResources(this.baDecimalPlaces, "baDecimalPlaces");
            this.baDecimalPlaces.Properties.FieldName = "baDecimalPlaces";
            this.baDecimalPlaces.Properties.RowEdit = this.speDecPlaces;
            // 
            // baAccuType
            // 
            resources.ApplyResources(this.baAccuType, "baAccuType");
            this.baAccuType.Properties.FieldName = "baAccuType";
            this.baAccuType.Properties.RowEdit = this.repAccuTypes;
            // 
            // baNumerator
            // 
            resources.ApplyResources(this.baNumerator, "baNumerator");
            this.baNumerator.Properties.FieldName = "baNumerator";
            this.baNumerator.Properties.RowEdit = this.repAllUnits;
            // 
            // baDenominator
            // 
            resources.ApplyResources(this.baDenominator, "baDenominator");
            this.baDenominator.Properties.FieldName = "baDenominator";
            this.baDenominator.Properties.RowEdit = this.repTimeUnits;
            // 
            // lbUnits
            // 
            this.lbUnits.ImageList = this.UnitImages;
            resources.ApplyResources(this.lbUnits, "lbUnits");
            this.lbUnits.Name = "lbUnits";
            this.lbUnits.SelectedIndexChanged += new System.EventHandler(this.lbUnits_SelectedIndexChanged);
            // 
            // UnitImages
            // 
            this.UnitImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("UnitImages.ImageStream")));
            this.UnitImages.Images.SetKeyName(0, "Green_Checkmark_16_h_p.png");
            this.UnitImages.Images.SetKeyName(1, "Red_Checkmark_16_h_p.png");
            this.UnitImages.Images.SetKeyName(2, "Red_Green_Checkmark_16_h_p.png");
            // 
            // gcCategory
            // 
            this.gcCategory.Controls.Add(this.lbCategory);
            this.gcCategory.Controls.Add(this.btnCatAdd);
            this.gcCategory.Controls.Add(this.btnCatRemove);
            resources.ApplyResources(this.gcCategory, "gcCategory");
            this.gcCategory.Name = "gcCategory";
            // 
            // lbCategory
            // 
            resources.ApplyResources(this.lbCategory, "lbCategory");
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.SelectedIndexChanged += new System.EventHandler(this.lbCategory_SelectedIndexChanged);
            // 
            // cbUseGlobalUnits
            // 
            resources.ApplyResources(this.cbUseGlobalUnits, "cbUseGlobalUnits");
            this.cbUseGlobalUnits.Name = "cbUseGlobalUnits";
            this.cbUseGlobalUnits.Properties.Caption = resources.GetString("cbUseGlobalUnits.Properties.Caption");
            this.cbUseGlobalUnits.CheckedChanged += new System.EventHandler(this.cbUseGlobalUnits_CheckedChanged);
            // 
            // UC_UnitManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbUseGlobalUnits);
            this.Controls.Add(this.gcCategory);
            this.Controls.Add(this.gcUnits);
            this.Name = "UC_UnitManager";
            this.Load += new System.EventHandler(this.UC_UnitManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcUnits)).EndInit();
            this.gcUnits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcParseNames)).EndInit();
            this.gcParseNames.ResumeLayout(false);
            this.gcParseNames.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbParseNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speDecPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnitList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAllUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAccuTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTimeUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCategory)).EndInit();
            this.gcCategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseGlobalUnits.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnMakeBase;
        private DevExpress.XtraEditors.SimpleButton btnMakeCurUnit;
        private DevExpress.XtraEditors.SimpleButton btnCatAdd;
        private DevExpress.XtraEditors.SimpleButton btnCatRemove;
        private DevExpress.XtraEditors.GroupControl gcUnits;
        private DevExpress.XtraEditors.GroupControl gcCategory;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propUnit;
        private DevExpress.XtraEditors.ImageListBoxControl lbUnits;
        private DevExpress.XtraEditors.ListBoxControl lbCategory;
        private DevExpress.XtraEditors.SimpleButton btnRemoveUnit;
        private DevExpress.XtraEditors.SimpleButton btnAddUnit;
        private DevExpress.Utils.ImageCollection UnitImages;
        private DevExpress.XtraEditors.CheckEdit cbUseGlobalUnits;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow baConstant;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow baFactor;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow baDisplayUnit;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow baDecimalPlaces;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit speDecPlaces;
        private DevExpress.XtraEditors.GroupControl gcParseNames;
        private DevExpress.XtraEditors.SimpleButton btnRemoveParseName;
        private DevExpress.XtraEditors.SimpleButton btnAddParseName;
        private DevExpress.XtraEditors.ListBoxControl lbParseNames;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repUnitList;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow baNumerator;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow baDenominator;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repAllUnits;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repAccuTypes;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow baAccuType;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repTimeUnits;
        private DevExpress.XtraEditors.LabelControl laParseManager;
    }
}
