namespace ValdeFen.WinComponents.Properties
{
    partial class DetailedMPProperties
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelîscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode fîr die Designerunterstîtzung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geândert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailedMPProperties));
            this.tcMPdetails = new DevExpress.XtraTab.XtraTabControl();
            this.tcpGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.edtSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.laSerialNr = new DevExpress.XtraEditors.LabelControl();
            this.la_IDValue = new DevExpress.XtraEditors.LabelControl();
            this.la_StopValue = new DevExpress.XtraEditors.LabelControl();
            this.la_StartValue = new DevExpress.XtraEditors.LabelControl();
            this.laStop = new DevExpress.XtraEditors.LabelControl();
            this.laStart = new DevExpress.XtraEditors.LabelControl();
            this.la_CreationDateValue = new DevExpress.XtraEditors.LabelControl();
            this.laCreationDate = new DevExpress.XtraEditors.LabelControl();
            this.edtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.edtName = new DevExpress.XtraEditors.TextEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.laID = new DevExpress.XtraEditors.LabelControl();
            this.laDesc = new DevExpress.XtraEditors.LabelControl();
            this.laName = new DevExpress.XtraEditors.LabelControl();
            this.tcpAddInfo = new DevExpress.XtraTab.XtraTabPage();
            this.gcGeneral = new DevExpress.XtraEditors.GroupControl();
            this.edtTimeZone = new DevExpress.XtraEditors.TextEdit();
            this.laTimeZone = new DevExpress.XtraEditors.LabelControl();
            this.edtPurpose = new DevExpress.XtraEditors.MemoEdit();
            this.laBuilding = new DevExpress.XtraEditors.LabelControl();
            this.edtBuilding = new DevExpress.XtraEditors.TextEdit();
            this.edtChamberID = new DevExpress.XtraEditors.TextEdit();
            this.laChamberID = new DevExpress.XtraEditors.LabelControl();
            this.laPurpose = new DevExpress.XtraEditors.LabelControl();
            this.gcGeometry = new DevExpress.XtraEditors.GroupControl();
            this.laHeight = new DevExpress.XtraEditors.LabelControl();
            this.edtHeight = new DevExpress.XtraEditors.TextEdit();
            this.laWidth = new DevExpress.XtraEditors.LabelControl();
            this.edtWidth = new DevExpress.XtraEditors.TextEdit();
            this.edtDN = new DevExpress.XtraEditors.TextEdit();
            this.laDN = new DevExpress.XtraEditors.LabelControl();
            this.edtProfileMaterial = new DevExpress.XtraEditors.TextEdit();
            this.laProfileMaterial = new DevExpress.XtraEditors.LabelControl();
            this.edtProfileType = new DevExpress.XtraEditors.TextEdit();
            this.laProfileType = new DevExpress.XtraEditors.LabelControl();
            this.gcME = new DevExpress.XtraEditors.GroupControl();
            this.laMEAddDevices = new DevExpress.XtraEditors.LabelControl();
            this.edtMEAddDevices = new DevExpress.XtraEditors.TextEdit();
            this.edtMEVelocityMeasuremente = new DevExpress.XtraEditors.TextEdit();
            this.laMEVelocityMeasuremente = new DevExpress.XtraEditors.LabelControl();
            this.edtMELevelMeasurement = new DevExpress.XtraEditors.TextEdit();
            this.laMELevelMeasurement = new DevExpress.XtraEditors.LabelControl();
            this.edtMEDevice = new DevExpress.XtraEditors.TextEdit();
            this.laMEDevice = new DevExpress.XtraEditors.LabelControl();
            this.gcCycle = new DevExpress.XtraEditors.GroupControl();
            this.laCycleThreshold = new DevExpress.XtraEditors.LabelControl();
            this.edtCycleThreshold = new DevExpress.XtraEditors.TextEdit();
            this.edtCycleFurther = new DevExpress.XtraEditors.TextEdit();
            this.laCycleFurther = new DevExpress.XtraEditors.LabelControl();
            this.edtCycleEvent = new DevExpress.XtraEditors.TextEdit();
            this.laCycleEvent = new DevExpress.XtraEditors.LabelControl();
            this.edtCycleNormal = new DevExpress.XtraEditors.TextEdit();
            this.laCycleNormal = new DevExpress.XtraEditors.LabelControl();
            this.tcpContact = new DevExpress.XtraTab.XtraTabPage();
            this.gcAddress = new DevExpress.XtraEditors.GroupControl();
            this.edtGPSInfo = new DevExpress.XtraEditors.TextEdit();
            this.laGPSInfo = new DevExpress.XtraEditors.LabelControl();
            this.edtRegion = new DevExpress.XtraEditors.TextEdit();
            this.laRegion = new DevExpress.XtraEditors.LabelControl();
            this.edtStreet = new DevExpress.XtraEditors.TextEdit();
            this.laPostcode = new DevExpress.XtraEditors.LabelControl();
            this.laCity = new DevExpress.XtraEditors.LabelControl();
            this.laStreet = new DevExpress.XtraEditors.LabelControl();
            this.edtPostcode = new DevExpress.XtraEditors.TextEdit();
            this.edtCity = new DevExpress.XtraEditors.TextEdit();
            this.gcContact = new DevExpress.XtraEditors.GroupControl();
            this.laContactName = new DevExpress.XtraEditors.LabelControl();
            this.edtContactPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.laPhone = new DevExpress.XtraEditors.LabelControl();
            this.edtContactName = new DevExpress.XtraEditors.TextEdit();
            this.edtContactMailAddress = new DevExpress.XtraEditors.TextEdit();
            this.edtContactFamilyName = new DevExpress.XtraEditors.TextEdit();
            this.laMailAddress = new DevExpress.XtraEditors.LabelControl();
            this.tcpLocation = new DevExpress.XtraTab.XtraTabPage();
            this.tcpImages = new DevExpress.XtraTab.XtraTabPage();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcImageCollection = new DevExpress.XtraGrid.GridControl();
            this.gvImageCollection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.tcpDocumentsReports = new DevExpress.XtraTab.XtraTabPage();
            this.gcDocCollection = new DevExpress.XtraGrid.GridControl();
            this.gvDocCollection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colDocName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRemoveDoc = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddDoc = new DevExpress.XtraEditors.SimpleButton();
            this.tcpWorkSpace = new DevExpress.XtraTab.XtraTabPage();
            this.btnSaveWS = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteWS = new DevExpress.XtraEditors.SimpleButton();
            this.edtWSDescription = new DevExpress.XtraEditors.MemoEdit();
            this.edtWSName = new DevExpress.XtraEditors.TextEdit();
            this.laWSDesc = new DevExpress.XtraEditors.LabelControl();
            this.laWSName = new DevExpress.XtraEditors.LabelControl();
            this.la_IDVal = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnLoadWS = new DevExpress.XtraEditors.SimpleButton();
            this.laSummary = new DevExpress.XtraEditors.LabelControl();
            this.la_CreationDateVal = new DevExpress.XtraEditors.LabelControl();
            this.la_NumMSVal = new DevExpress.XtraEditors.LabelControl();
            this.la_NumCompVal = new DevExpress.XtraEditors.LabelControl();
            this.laNumMS = new DevExpress.XtraEditors.LabelControl();
            this.laNumComp = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lcWorkspaces = new DevExpress.XtraEditors.ListBoxControl();
            this.tcpGeometry = new DevExpress.XtraTab.XtraTabPage();
            this.btnReloadDefault = new DevExpress.XtraEditors.SimpleButton();
            this.pcGeometry = new DevExpress.XtraEditors.PanelControl();
            this.rgGeometryType = new DevExpress.XtraEditors.RadioGroup();
            this.ddGeometry = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tcpStormWater = new DevExpress.XtraTab.XtraTabPage();
            this.pcStormWaterReport = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bwStatistic = new System.ComponentModel.BackgroundWorker();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tcMPdetails)).BeginInit();
            this.tcMPdetails.SuspendLayout();
            this.tcpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.tcpAddInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeneral)).BeginInit();
            this.gcGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPurpose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBuilding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtChamberID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeometry)).BeginInit();
            this.gcGeometry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProfileMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProfileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcME)).BeginInit();
            this.gcME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMEAddDevices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMEVelocityMeasuremente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMELevelMeasurement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMEDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCycle)).BeginInit();
            this.gcCycle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleFurther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleEvent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleNormal.Properties)).BeginInit();
            this.tcpContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAddress)).BeginInit();
            this.gcAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtGPSInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPostcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcContact)).BeginInit();
            this.gcContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactMailAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactFamilyName.Properties)).BeginInit();
            this.tcpImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tcpDocumentsReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDocCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).BeginInit();
            this.tcpWorkSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWSDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWSName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcWorkspaces)).BeginInit();
            this.tcpGeometry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcGeometry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgGeometryType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeometry.Properties)).BeginInit();
            this.tcpStormWater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcStormWaterReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMPdetails
            // 
            resources.ApplyResources(this.tcMPdetails, "tcMPdetails");
            this.tcMPdetails.Name = "tcMPdetails";
            this.tcMPdetails.SelectedTabPage = this.tcpGeneral;
            this.tcMPdetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpGeneral,
            this.tcpAddInfo,
            this.tcpContact,
            this.tcpLocation,
            this.tcpImages,
            this.tcpDocumentsReports,
            this.tcpWorkSpace,
            this.tcpGeometry,
            this.tcpStormWater});
            this.tcMPdetails.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcMPdetails_SelectedPageChanged);
            // 
            // tcpGeneral
            // 
            this.tcpGeneral.Controls.Add(this.edtSerialNumber);
            this.tcpGeneral.Controls.Add(this.laSerialNr);
            this.tcpGeneral.Controls.Add(this.la_IDValue);
            this.tcpGeneral.Controls.Add(this.la_StopValue);
            this.tcpGeneral.Controls.Add(this.la_StartValue);
            this.tcpGeneral.Controls.Add(this.laStop);
            this.tcpGeneral.Controls.Add(this.laStart);
            this.tcpGeneral.Controls.Add(this.la_CreationDateValue);
            this.tcpGeneral.Controls.Add(this.laCreationDate);
            this.tcpGeneral.Controls.Add(this.edtDescription);
            this.tcpGeneral.Controls.Add(this.edtName);
            this.tcpGeneral.Controls.Add(this.pictureEdit1);
            this.tcpGeneral.Controls.Add(this.laID);
            this.tcpGeneral.Controls.Add(this.laDesc);
            this.tcpGeneral.Controls.Add(this.laName);
            this.tcpGeneral.Name = "tcpGeneral";
            resources.ApplyResources(this.tcpGeneral, "tcpGeneral");
            // 
            // edtSerialNumber
            // 
            resources.ApplyResources(this.edtSerialNumber, "edtSerialNumber");
            this.edtSerialNumber.Name = "edtSerialNumber";
            this.edtSerialNumber.EditValueChanged += new System.EventHandler(this.edtSerialNumber_EditValueChanged);
            // 
            // laSerialNr
            // 
            resources.ApplyResources(this.laSerialNr, "laSerialNr");
            this.laSerialNr.Name = "laSerialNr";
            // 
            // la_IDValue
            // 
            resources.ApplyResources(this.la_IDValue, "la_IDValue");
            this.la_IDValue.Name = "la_IDValue";
            // 
            // la_StopValue
            // 
            resources.ApplyResources(this.la_StopValue, "la_StopValue");
            this.la_StopValue.Name = "la_StopValue";
            // 
            // la_StartValue
            // 
            resources.ApplyResources(this.la_StartValue, "la_StartValue");
            this.la_StartValue.Name = "la_StartValue";
            // 
            // laStop
            // 
            resources.ApplyResources(this.laStop, "laStop");
            this.laStop.Name = "laStop";
            // 
            // laStart
            // 
            resources.ApplyResources(this.laStart, "laStart");
            this.laStart.Name = "laStart";
            // 
            // la_CreationDateValue
            // 
            resources.ApplyResources(this.la_CreationDateValue, "la_CreationDateValue");
            this.la_CreationDateValue.Name = "la_CreationDateValue";
            // 
            // laCreationDate
            // 
            resources.ApplyResources(this.laCreationDate, "laCreationDate");
            this.laCreationDate.Name = "laCreationDate";
            // 
            // edtDescription
            // 
            resources.ApplyResources(this.edtDescription, "edtDescription");
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.EditValueChanged += new System.EventHandler(this.edtDescription_EditValueChanged);
            // 
            // edtName
            // 
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.EditValueChanged += new System.EventHandler(this.edtName_EditValueChanged);
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            // 
            // laID
            // 
            resources.ApplyResources(this.laID, "laID");
            this.laID.Name = "laID";
            // 
            // laDesc
            // 
            resources.ApplyResources(this.laDesc, "laDesc");
            this.laDesc.Name = "laDesc";
            // 
            // laName
            // 
            resources.ApplyResources(this.laName, "laName");
            this.laName.Name = "laName";
            // 
            // tcpAddInfo
            // 
            this.tcpAddInfo.Controls.Add(this.gcGeneral);
            this.tcpAddInfo.Controls.Add(this.gcGeometry);
            this.tcpAddInfo.Controls.Add(this.gcME);
            this.tcpAddInfo.Controls.Add(this.gcCycle);
            this.tcpAddInfo.Name = "tcpAddInfo";
            resources.ApplyResources(this.tcpAddInfo, "tcpAddInfo");
            // 
            // gcGeneral
            // 
            this.gcGeneral.Controls.Add(this.edtTimeZone);
            this.gcGeneral.Controls.Add(this.laTimeZone);
            this.gcGeneral.Controls.Add(this.edtPurpose);
            this.gcGeneral.Controls.Add(this.laBuilding);
            this.gcGeneral.Controls.Add(this.edtBuilding);
            this.gcGeneral.Controls.Add(this.edtChamberID);
            this.gcGeneral.Controls.Add(this.laChamberID);
            this.gcGeneral.Controls.Add(this.laPurpose);
            resources.ApplyResources(this.gcGeneral, "gcGeneral");
            this.gcGeneral.Name = "gcGeneral";
            // 
            // edtTimeZone
            // 
            resources.ApplyResources(this.edtTimeZone, "edtTimeZone");
            this.edtTimeZone.Name = "edtTimeZone";
            this.edtTimeZone.EditValueChanged += new System.EventHandler(this.edtTimeZone_EditValueChanged);
            // 
            // laTimeZone
            // 
            resources.ApplyResources(this.laTimeZone, "laTimeZone");
            this.laTimeZone.Name = "laTimeZone";
            // 
            // edtPurpose
            // 
            resources.ApplyResources(this.edtPurpose, "edtPurpose");
            this.edtPurpose.Name = "edtPurpose";
            this.edtPurpose.EditValueChanged += new System.EventHandler(this.edtPurpose_EditValueChanged);
            // 
            // laBuilding
            // 
            resources.ApplyResources(this.laBuilding, "laBuilding");
            this.laBuilding.Name = "laBuilding";
            // 
            // edtBuilding
            // 
            resources.ApplyResources(this.edtBuilding, "edtBuilding");
            this.edtBuilding.Name = "edtBuilding";
            this.edtBuilding.EditValueChanged += new System.EventHandler(this.edtBuilding_EditValueChanged);
            // 
            // edtChamberID
            // 
            resources.ApplyResources(this.edtChamberID, "edtChamberID");
            this.edtChamberID.Name = "edtChamberID";
            this.edtChamberID.EditValueChanged += new System.EventHandler(this.edtChamberID_EditValueChanged);
            // 
            // laChamberID
            // 
            resources.ApplyResources(this.laChamberID, "laChamberID");
            this.laChamberID.Name = "laChamberID";
            // 
            // laPurpose
            // 
            resources.ApplyResources(this.laPurpose, "laPurpose");
            this.laPurpose.Name = "laPurpose";
            // 
            // gcGeometry
            // 
            this.gcGeometry.Controls.Add(this.laHeight);
            this.gcGeometry.Controls.Add(this.edtHeight);
            this.gcGeometry.Controls.Add(this.laWidth);
            this.gcGeometry.Controls.Add(this.edtWidth);
            this.gcGeometry.Controls.Add(this.edtDN);
            this.gcGeometry.Controls.Add(this.laDN);
            this.gcGeometry.Controls.Add(this.edtProfileMaterial);
            this.gcGeometry.Controls.Add(this.laProfileMaterial);
            this.gcGeometry.Controls.Add(this.edtProfileType);
            this.gcGeometry.Controls.Add(this.laProfileType);
            resources.ApplyResources(this.gcGeometry, "gcGeometry");
            this.gcGeometry.Name = "gcGeometry";
            // 
            // laHeight
            // 
            resources.ApplyResources(this.laHeight, "laHeight");
            this.laHeight.Name = "laHeight";
            // 
            // edtHeight
            // 
            resources.ApplyResources(this.edtHeight, "edtHeight");
            this.edtHeight.Name = "edtHeight";
            this.edtHeight.EditValueChanged += new System.EventHandler(this.edtHeight_EditValueChanged);
            // 
            // laWidth
            // 
            resources.ApplyResources(this.laWidth, "laWidth");
            this.laWidth.Name = "laWidth";
            // 
            // edtWidth
            // 
            resources.ApplyResources(this.edtWidth, "edtWidth");
            this.edtWidth.Name = "edtWidth";
            this.edtWidth.EditValueChanged += new System.EventHandler(this.edtWidth_EditValueChanged);
            // 
            // edtDN
            // 
            resources.ApplyResources(this.edtDN, "edtDN");
            this.edtDN.Name = "edtDN";
            this.edtDN.EditValueChanged += new System.EventHandler(this.edtDN_EditValueChanged);
            // 
            // laDN
            // 
            resources.ApplyResources(this.laDN, "laDN");
            this.laDN.Name = "laDN";
            // 
            // edtProfileMaterial
            // 
            resources.ApplyResources(this.edtProfileMaterial, "edtProfileMaterial");
            this.edtProfileMaterial.Name = "edtProfileMaterial";
            this.edtProfileMaterial.EditValueChanged += new System.EventHandler(this.edtProfileMaterial_EditValueChanged);
            // 
            // laProfileMaterial
            // 
            resources.ApplyResources(this.laProfileMaterial, "laProfileMaterial");
            this.laProfileMaterial.Name = "laProfileMaterial";
            // 
            // edtProfileType
            // 
            resources.ApplyResources(this.edtProfileType, "edtProfileType");
            this.edtProfileType.Name = "edtProfileType";
            this.edtProfileType.EditValueChanged += new System.EventHandler(this.edtProfileType_EditValueChanged);
            // 
            // laProfileType
            // 
            resources.ApplyResources(this.laProfileType, "laProfileType");
            this.laProfileType.Name = "laProfileType";
            // 
            // gcME
            // 
            this.gcME.Controls.Add(this.laMEAddDevices);
            this.gcME.Controls.Add(this.edtMEAddDevices);
            this.gcME.Controls.Add(this.edtMEVelocityMeasuremente);
            this.gcME.Controls.Add(this.laMEVelocityMeasuremente);
            this.gcME.Controls.Add(this.edtMELevelMeasurement);
            this.gcME.Controls.Add(this.laMELevelMeasurement);
            this.gcME.Controls.Add(this.edtMEDevice);
            this.gcME.Controls.Add(this.laMEDevice);
            resources.ApplyResources(this.gcME, "gcME");
            this.gcME.Name = "gcME";
            // 
            // laMEAddDevices
            // 
            resources.ApplyResources(this.laMEAddDevices, "laMEAddDevices");
            this.laMEAddDevices.Name = "laMEAddDevices";
            // 
            // edtMEAddDevices
            // 
            resources.ApplyResources(this.edtMEAddDevices, "edtMEAddDevices");
            this.edtMEAddDevices.Name = "edtMEAddDevices";
            this.edtMEAddDevices.EditValueChanged += new System.EventHandler(this.edtMEAddDevices_EditValueChanged);
            // 
            // edtMEVelocityMeasuremente
            // 
            resources.ApplyResources(this.edtMEVelocityMeasuremente, "edtMEVelocityMeasuremente");
            this.edtMEVelocityMeasuremente.Name = "edtMEVelocityMeasuremente";
            this.edtMEVelocityMeasuremente.EditValueChanged += new System.EventHandler(this.edtMEVelocityMeasuremente_EditValueChanged);
            // 
            // laMEVelocityMeasuremente
            // 
            resources.ApplyResources(this.laMEVelocityMeasuremente, "laMEVelocityMeasuremente");
            this.laMEVelocityMeasuremente.Name = "laMEVelocityMeasuremente";
            // 
            // edtMELevelMeasurement
            // 
            resources.ApplyResources(this.edtMELevelMeasurement, "edtMELevelMeasurement");
            this.edtMELevelMeasurement.Name = "edtMELevelMeasurement";
            this.edtMELevelMeasurement.EditValueChanged += new System.EventHandler(this.edtMELevelMeasurement_EditValueChanged);
            // 
            // laMELevelMeasurement
            // 
            resources.ApplyResources(this.laMELevelMeasurement, "laMELevelMeasurement");
            this.laMELevelMeasurement.Name = "laMELevelMeasurement";
            // 
            // edtMEDevice
            // 
            resources.ApplyResources(this.edtMEDevice, "edtMEDevice");
            this.edtMEDevice.Name = "edtMEDevice";
            this.edtMEDevice.EditValueChanged += new System.EventHandler(this.edtMEDevice_EditValueChanged);
            // 
            // laMEDevice
            // 
            resources.ApplyResources(this.laMEDevice, "laMEDevice");
            this.laMEDevice.Name = "laMEDevice";
            // 
            // gcCycle
            // 
            this.gcCycle.Controls.Add(this.laCycleThreshold);
            this.gcCycle.Controls.Add(this.edtCycleThreshold);
            this.gcCycle.Controls.Add(this.edtCycleFurther);
            this.gcCycle.Controls.Add(this.laCycleFurther);
            this.gcCycle.Controls.Add(this.edtCycleEvent);
            this.gcCycle.Controls.Add(this.laCycleEvent);
            this.gcCycle.Controls.Add(this.edtCycleNormal);
            this.gcCycle.Controls.Add(this.laCycleNormal);
            resources.ApplyResources(this.gcCycle, "gcCycle");
            this.gcCycle.Name = "gcCycle";
            // 
            // laCycleThreshold
            // 
            resources.ApplyResources(this.laCycleThreshold, "laCycleThreshold");
            this.laCycleThreshold.Name = "laCycleThreshold";
            // 
            // edtCycleThreshold
            // 
            resources.ApplyResources(this.edtCycleThreshold, "edtCycleThreshold");
            this.edtCycleThreshold.Name = "edtCycleThreshold";
            this.edtCycleThreshold.EditValueChanged += new System.EventHandler(this.edtCycleThreshold_EditValueChanged);
            // 
            // edtCycleFurther
            // 
            resources.ApplyResources(this.edtCycleFurther, "edtCycleFurther");
            this.edtCycleFurther.Name = "edtCycleFurther";
            this.edtCycleFurther.EditValueChanged += new System.EventHandler(this.edtCycleFurther_EditValueChanged);
            // 
            // laCycleFurther
            // 
            resources.ApplyResources(this.laCycleFurther, "laCycleFurther");
            this.laCycleFurther.Name = "laCycleFurther";
            // 
            // edtCycleEvent
            // 
            resources.ApplyResources(this.edtCycleEvent, "edtCycleEvent");
            this.edtCycleEvent.Name = "edtCycleEvent";
            this.edtCycleEvent.EditValueChanged += new System.EventHandler(this.edtCycleEvent_EditValueChanged);
            // 
            // laCycleEvent
            // 
            resources.ApplyResources(this.laCycleEvent, "laCycleEvent");
            this.laCycleEvent.Name = "laCycleEvent";
            // 
            // edtCycleNormal
            // 
            resources.ApplyResources(this.edtCycleNormal, "edtCycleNormal");
            this.edtCycleNormal.Name = "edtCycleNormal";
            this.edtCycleNormal.EditValueChanged += new System.EventHandler(this.edtCycleNormal_EditValueChanged);
            // 
            // laCycleNormal
            // 
            resources.ApplyResources(this.laCycleNormal, "laCycleNormal");
            this.laCycleNormal.Name = "laCycleNormal";
            // 
            // tcpContact
            // 
            this.tcpContact.Controls.Add(this.gcAddress);
            this.tcpContact.Controls.Add(this.gcContact);
            this.tcpContact.Name = "tcpContact";
            resources.ApplyResources(this.tcpContact, "tcpContact");
            // 
            // gcAddress
            // 
            this.gcAddress.Controls.Add(this.edtGPSInfo);
            this.gcAddress.Controls.Add(this.laGPSInfo);
            this.gcAddress.Controls.Add(this.edtRegion);
            this.gcAddress.Controls.Add(this.laRegion);
            this.gcAddress.Controls.Add(this.edtStreet);
            this.gcAddress.Controls.Add(this.laPostcode);
            this.gcAddress.Controls.Add(this.laCity);
            this.gcAddress.Controls.Add(this.laStreet);
            this.gcAddress.Controls.Add(this.edtPostcode);
            this.gcAddress.Controls.Add(this.edtCity);
            resources.ApplyResources(this.gcAddress, "gcAddress");
            this.gcAddress.Name = "gcAddress";
            // 
            // edtGPSInfo
            // 
            resources.ApplyResources(this.edtGPSInfo, "edtGPSInfo");
            this.edtGPSInfo.Name = "edtGPSInfo";
            this.edtGPSInfo.EditValueChanged += new System.EventHandler(this.edtGPSInfo_EditValueChanged);
            // 
            // laGPSInfo
            // 
            resources.ApplyResources(this.laGPSInfo, "laGPSInfo");
            this.laGPSInfo.Name = "laGPSInfo";
            // 
            // edtRegion
            // 
            resources.ApplyResources(this.edtRegion, "edtRegion");
            this.edtRegion.Name = "edtRegion";
            this.edtRegion.EditValueChanged += new System.EventHandler(this.edtRegion_EditValueChanged);
            // 
            // laRegion
            // 
            resources.ApplyResources(this.laRegion, "laRegion");
            this.laRegion.Name = "laRegion";
            // 
            // edtStreet
            // 
            resources.ApplyResources(this.edtStreet, "edtStreet");
            this.edtStreet.Name = "edtStreet";
            this.edtStreet.EditValueChanged += new System.EventHandler(this.edtStreet_EditValueChanged);
            // 
            // laPostcode
            // 
            resources.ApplyResources(this.laPostcode, "laPostcode");
            this.laPostcode.Name = "laPostcode";
            // 
            // laCity
            // 
            resources.ApplyResources(this.laCity, "laCity");
            this.laCity.Name = "laCity";
            // 
            // laStreet
            // 
            resources.ApplyResources(this.laStreet, "laStreet");
            this.laStreet.Name = "laStreet";
            // 
            // edtPostcode
            // 
            resources.ApplyResources(this.edtPostcode, "edtPostcode");
            this.edtPostcode.Name = "edtPostcode";
            this.edtPostcode.EditValueChanged += new System.EventHandler(this.edtPostCode_EditValueChanged);
            // 
            // edtCity
            // 
            resources.ApplyResources(this.edtCity, "edtCity");
            this.edtCity.Name = "edtCity";
            this.edtCity.EditValueChanged += new System.EventHandler(this.edtCity_EditValueChanged);
            // 
            // gcContact
            // 
            this.gcContact.Controls.Add(this.laContactName);
            this.gcContact.Controls.Add(this.edtContactPhone);
            this.gcContact.Controls.Add(this.labelControl1);
            this.gcContact.Controls.Add(this.laPhone);
            this.gcContact.Controls.Add(this.edtContactName);
            this.gcContact.Controls.Add(this.edtContactMailAddress);
            this.gcContact.Controls.Add(this.edtContactFamilyName);
            this.gcContact.Controls.Add(this.laMailAddress);
            resources.ApplyResources(this.gcContact, "gcContact");
            this.gcContact.Name = "gcContact";
            // 
            // laContactName
            // 
            resources.ApplyResources(this.laContactName, "laContactName");
            this.laContactName.Name = "laContactName";
            // 
            // edtContactPhone
            // 
            resources.ApplyResources(this.edtContactPhone, "edtContactPhone");
            this.edtContactPhone.Name = "edtContactPhone";
            this.edtContactPhone.EditValueChanged += new System.EventHandler(this.edtContactPhone_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // laPhone
            // 
            resources.ApplyResources(this.laPhone, "laPhone");
            this.laPhone.Name = "laPhone";
            // 
            // edtContactName
            // 
            resources.ApplyResources(this.edtContactName, "edtContactName");
            this.edtContactName.Name = "edtContactName";
            this.edtContactName.EditValueChanged += new System.EventHandler(this.edtContactName_EditValueChanged);
            // 
            // edtContactMailAddress
            // 
            resources.ApplyResources(this.edtContactMailAddress, "edtContactMailAddress");
            this.edtContactMailAddress.Name = "edtContactMailAddress";
            this.edtContactMailAddress.EditValueChanged += new System.EventHandler(this.edtContactMailAddress_EditValueChanged);
            // 
            // edtContactFamilyName
            // 
            resources.ApplyResources(this.edtContactFamilyName, "edtContactFamilyName");
            this.edtContactFamilyName.Name = "edtContactFamilyName";
            this.edtContactFamilyName.EditValueChanged += new System.EventHandler(this.edtContactFamilyName_EditValueChanged);
            // 
            // laMailAddress
            // 
            resources.ApplyResources(this.laMailAddress, "laMailAddress");
            this.laMailAddress.Name = "laMailAddress";
            // 
            // tcpLocation
            // 
            this.tcpLocation.Name = "tcpLocation";
            this.tcpLocation.PageVisible = false;
            resources.ApplyResources(this.tcpLocation, "tcpLocation");
            // 
            // tcpImages
            // 
            this.tcpImages.Controls.Add(this.btnDelete);
            this.tcpImages.Controls.Add(this.gcImageCollection);
            this.tcpImages.Controls.Add(this.btnAdd);
            this.tcpImages.Name = "tcpImages";
            resources.ApplyResources(this.tcpImages, "tcpImages");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gcImageCollection
            // 
            resources.ApplyResources(this.gcImageCollection, "gcImageCollection");
            this.gcImageCollection.MainView = this.gvImageCollection;
            this.gcImageCollection.Name = "gcImageCollection";
            this.gcImageCollection.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repComment});
            this.gcImageCollection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvImageCollection,
            this.gridView2});
            // 
            // gvImageCollection
            // 
            this.gvImageCollection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImage,
            this.colName,
            this.colChecked,
            this.colComment});
            this.gvImageCollection.GridControl = this.gcImageCollection;
            resources.ApplyResources(this.gvImageCollection, "gvImageCollection");
            this.gvImageCollection.Name = "gvImageCollection";
            this.gvImageCollection.RowHeight = 80;
            this.gvImageCollection.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvImageCollection_CustomUnboundColumnData);
            this.gvImageCollection.DoubleClick += new System.EventHandler(this.gvImageCollection_DoubleClick);
            // 
            // colImage
            // 
            resources.ApplyResources(this.colImage, "colImage");
            this.colImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colImage.FieldName = "Image";
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            // 
            // colChecked
            // 
            resources.ApplyResources(this.colChecked, "colChecked");
            this.colChecked.FieldName = "Checked";
            this.colChecked.Name = "colChecked";
            this.colChecked.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // colComment
            // 
            this.colComment.ColumnEdit = this.repComment;
            this.colComment.FieldName = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.colComment, "colComment");
            // 
            // repComment
            // 
            this.repComment.Name = "repComment";
            this.repComment.Leave += new System.EventHandler(this.repComment_Leave);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcImageCollection;
            this.gridView2.Name = "gridView2";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tcpDocumentsReports
            // 
            this.tcpDocumentsReports.Controls.Add(this.gcDocCollection);
            this.tcpDocumentsReports.Controls.Add(this.btnRemoveDoc);
            this.tcpDocumentsReports.Controls.Add(this.btnAddDoc);
            this.tcpDocumentsReports.Name = "tcpDocumentsReports";
            resources.ApplyResources(this.tcpDocumentsReports, "tcpDocumentsReports");
            // 
            // gcDocCollection
            // 
            resources.ApplyResources(this.gcDocCollection, "gcDocCollection");
            this.gcDocCollection.MainView = this.gvDocCollection;
            this.gcDocCollection.Name = "gcDocCollection";
            this.gcDocCollection.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit3});
            this.gcDocCollection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDocCollection});
            // 
            // gvDocCollection
            // 
            this.gvDocCollection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocChecked,
            this.colDocIcon,
            this.colDocName});
            this.gvDocCollection.GridControl = this.gcDocCollection;
            resources.ApplyResources(this.gvDocCollection, "gvDocCollection");
            this.gvDocCollection.Name = "gvDocCollection";
            this.gvDocCollection.RowHeight = 32;
            this.gvDocCollection.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvDocCollection_CustomUnboundColumnData);
            this.gvDocCollection.DoubleClick += new System.EventHandler(this.gvDocCollection_DoubleClick);
            // 
            // colDocChecked
            // 
            resources.ApplyResources(this.colDocChecked, "colDocChecked");
            this.colDocChecked.FieldName = "Checked";
            this.colDocChecked.Name = "colDocChecked";
            this.colDocChecked.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // colDocIcon
            // 
            resources.ApplyResources(this.colDocIcon, "colDocIcon");
            this.colDocIcon.ColumnEdit = this.repositoryItemPictureEdit3;
            this.colDocIcon.FieldName = "Icon";
            this.colDocIcon.MaxWidth = 32;
            this.colDocIcon.MinWidth = 32;
            this.colDocIcon.Name = "colDocIcon";
            this.colDocIcon.OptionsColumn.AllowEdit = false;
            this.colDocIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemPictureEdit3
            // 
            this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            // 
            // colDocName
            // 
            resources.ApplyResources(this.colDocName, "colDocName");
            this.colDocName.FieldName = "Name";
            this.colDocName.Name = "colDocName";
            this.colDocName.OptionsColumn.AllowEdit = false;
            // 
            // btnRemoveDoc
            // 
            resources.ApplyResources(this.btnRemoveDoc, "btnRemoveDoc");
            this.btnRemoveDoc.Name = "btnRemoveDoc";
            this.btnRemoveDoc.Click += new System.EventHandler(this.btnRemoveDoc_Click);
            // 
            // btnAddDoc
            // 
            resources.ApplyResources(this.btnAddDoc, "btnAddDoc");
            this.btnAddDoc.Name = "btnAddDoc";
            this.btnAddDoc.Click += new System.EventHandler(this.btnAddDoc_Click);
            // 
            // tcpWorkSpace
            // 
            this.tcpWorkSpace.Controls.Add(this.btnSaveWS);
            this.tcpWorkSpace.Controls.Add(this.btnDeleteWS);
            this.tcpWorkSpace.Controls.Add(this.edtWSDescription);
            this.tcpWorkSpace.Controls.Add(this.edtWSName);
            this.tcpWorkSpace.Controls.Add(this.laWSDesc);
            this.tcpWorkSpace.Controls.Add(this.laWSName);
            this.tcpWorkSpace.Controls.Add(this.la_IDVal);
            this.tcpWorkSpace.Controls.Add(this.labelControl2);
            this.tcpWorkSpace.Controls.Add(this.btnLoadWS);
            this.tcpWorkSpace.Controls.Add(this.laSummary);
            this.tcpWorkSpace.Controls.Add(this.la_CreationDateVal);
            this.tcpWorkSpace.Controls.Add(this.la_NumMSVal);
            this.tcpWorkSpace.Controls.Add(this.la_NumCompVal);
            this.tcpWorkSpace.Controls.Add(this.laNumMS);
            this.tcpWorkSpace.Controls.Add(this.laNumComp);
            this.tcpWorkSpace.Controls.Add(this.labelControl3);
            this.tcpWorkSpace.Controls.Add(this.lcWorkspaces);
            this.tcpWorkSpace.Name = "tcpWorkSpace";
            resources.ApplyResources(this.tcpWorkSpace, "tcpWorkSpace");
            // 
            // btnSaveWS
            // 
            resources.ApplyResources(this.btnSaveWS, "btnSaveWS");
            this.btnSaveWS.Name = "btnSaveWS";
            this.btnSaveWS.Click += new System.EventHandler(this.btnSaveWS_Click);
            // 
            // btnDeleteWS
            // 
            resources.ApplyResources(this.btnDeleteWS, "btnDeleteWS");
            this.btnDeleteWS.Name = "btnDeleteWS";
            this.btnDeleteWS.Click += new System.EventHandler(this.btnDeleteWS_Click);
            // 
            // edtWSDescription
            // 
            resources.ApplyResources(this.edtWSDescription, "edtWSDescription");
            this.edtWSDescription.Name = "edtWSDescription";
            this.edtWSDescription.EditValueChanged += new System.EventHandler(this.edtWSDescription_EditValueChanged);
            // 
            // edtWSName
            // 
            resources.ApplyResources(this.edtWSName, "edtWSName");
            this.edtWSName.Name = "edtWSName";
            this.edtWSName.EditValueChanged += new System.EventHandler(this.edtWSName_EditValueChanged);
            // 
            // laWSDesc
            // 
            resources.ApplyResources(this.laWSDesc, "laWSDesc");
            this.laWSDesc.Name = "laWSDesc";
            // 
            // laWSName
            // 
            resources.ApplyResources(this.laWSName, "laWSName");
            this.laWSName.Name = "laWSName";
            // 
            // la_IDVal
            // 
            resources.ApplyResources(this.la_IDVal, "la_IDVal");
            this.la_IDVal.Name = "la_IDVal";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // btnLoadWS
            // 
            resources.ApplyResources(this.btnLoadWS, "btnLoadWS");
            this.btnLoadWS.Name = "btnLoadWS";
            this.btnLoadWS.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // laSummary
            // 
            this.laSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.laSummary.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.laSummary, "laSummary");
            this.laSummary.Name = "laSummary";
            // 
            // la_CreationDateVal
            // 
            resources.ApplyResources(this.la_CreationDateVal, "la_CreationDateVal");
            this.la_CreationDateVal.Name = "la_CreationDateVal";
            // 
            // la_NumMSVal
            // 
            resources.ApplyResources(this.la_NumMSVal, "la_NumMSVal");
            this.la_NumMSVal.Name = "la_NumMSVal";
            // 
            // la_NumCompVal
            // 
            resources.ApplyResources(this.la_NumCompVal, "la_NumCompVal");
            this.la_NumCompVal.Name = "la_NumCompVal";
            // 
            // laNumMS
            // 
            resources.ApplyResources(this.laNumMS, "laNumMS");
            this.laNumMS.Name = "laNumMS";
            // 
            // laNumComp
            // 
            resources.ApplyResources(this.laNumComp, "laNumComp");
            this.laNumComp.Name = "laNumComp";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lcWorkspaces
            // 
            resources.ApplyResources(this.lcWorkspaces, "lcWorkspaces");
            this.lcWorkspaces.Name = "lcWorkspaces";
            this.lcWorkspaces.SelectedIndexChanged += new System.EventHandler(this.lcWorkspaces_SelectedIndexChanged);
            // 
            // tcpGeometry
            // 
            this.tcpGeometry.Controls.Add(this.btnReloadDefault);
            this.tcpGeometry.Controls.Add(this.pcGeometry);
            this.tcpGeometry.Controls.Add(this.rgGeometryType);
            this.tcpGeometry.Controls.Add(this.ddGeometry);
            this.tcpGeometry.Name = "tcpGeometry";
            resources.ApplyResources(this.tcpGeometry, "tcpGeometry");
            // 
            // btnReloadDefault
            // 
            resources.ApplyResources(this.btnReloadDefault, "btnReloadDefault");
            this.btnReloadDefault.Name = "btnReloadDefault";
            this.btnReloadDefault.Click += new System.EventHandler(this.btn_ReloadDefault_Click);
            // 
            // pcGeometry
            // 
            resources.ApplyResources(this.pcGeometry, "pcGeometry");
            this.pcGeometry.Name = "pcGeometry";
            // 
            // rgGeometryType
            // 
            resources.ApplyResources(this.rgGeometryType, "rgGeometryType");
            this.rgGeometryType.Name = "rgGeometryType";
            this.rgGeometryType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgGeometryType.Properties.Items"))), resources.GetString("rgGeometryType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgGeometryType.Properties.Items2"))), resources.GetString("rgGeometryType.Properties.Items3"))});
            this.rgGeometryType.SelectedIndexChanged += new System.EventHandler(this.rgGeometryType_SelectedIndexChanged);
            // 
            // ddGeometry
            // 
            resources.ApplyResources(this.ddGeometry, "ddGeometry");
            this.ddGeometry.Name = "ddGeometry";
            this.ddGeometry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddGeometry.Properties.Buttons"))))});
            this.ddGeometry.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddGeometry.EditValueChanged += new System.EventHandler(this.ddGeometry_EditValueChanged);
            // 
            // tcpStormWater
            // 
            this.tcpStormWater.Controls.Add(this.pcStormWaterReport);
            this.tcpStormWater.Name = "tcpStormWater";
            resources.ApplyResources(this.tcpStormWater, "tcpStormWater");
            // 
            // pcStormWaterReport
            // 
            resources.ApplyResources(this.pcStormWaterReport, "pcStormWaterReport");
            this.pcStormWaterReport.Name = "pcStormWaterReport";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFinish
            // 
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Name = "gridView1";
            this.gridView1.RowHeight = 80;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.ColumnEdit = this.repositoryItemPictureEdit2;
            this.gridColumn1.FieldName = "Image";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.ReadOnly = true;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "Checked";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            // 
            // textEdit2
            // 
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.Name = "textEdit2";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // textEdit3
            // 
            resources.ApplyResources(this.textEdit3, "textEdit3");
            this.textEdit3.Name = "textEdit3";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // textEdit4
            // 
            resources.ApplyResources(this.textEdit4, "textEdit4");
            this.textEdit4.Name = "textEdit4";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // textEdit5
            // 
            resources.ApplyResources(this.textEdit5, "textEdit5");
            this.textEdit5.Name = "textEdit5";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // textEdit6
            // 
            resources.ApplyResources(this.textEdit6, "textEdit6");
            this.textEdit6.Name = "textEdit6";
            // 
            // textEdit7
            // 
            resources.ApplyResources(this.textEdit7, "textEdit7");
            this.textEdit7.Name = "textEdit7";
            // 
            // textEdit8
            // 
            resources.ApplyResources(this.textEdit8, "textEdit8");
            this.textEdit8.Name = "textEdit8";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // DetailedMPProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tcMPdetails);
            this.Name = "DetailedMPProperties";
            ((System.ComponentModel.ISupportInitialize)(this.tcMPdetails)).EndInit();
            this.tcMPdetails.ResumeLayout(false);
            this.tcpGeneral.ResumeLayout(false);
            this.tcpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.tcpAddInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGeneral)).EndInit();
            this.gcGeneral.ResumeLayout(false);
            this.gcGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPurpose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBuilding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtChamberID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeometry)).EndInit();
            this.gcGeometry.ResumeLayout(false);
            this.gcGeometry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProfileMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProfileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcME)).EndInit();
            this.gcME.ResumeLayout(false);
            this.gcME.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMEAddDevices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMEVelocityMeasuremente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMELevelMeasurement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMEDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCycle)).EndInit();
            this.gcCycle.ResumeLayout(false);
            this.gcCycle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleFurther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleEvent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycleNormal.Properties)).EndInit();
            this.tcpContact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAddress)).EndInit();
            this.gcAddress.ResumeLayout(false);
            this.gcAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtGPSInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPostcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcContact)).EndInit();
            this.gcContact.ResumeLayout(false);
            this.gcContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactMailAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtContactFamilyName.Properties)).EndInit();
            this.tcpImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tcpDocumentsReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDocCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).EndInit();
            this.tcpWorkSpace.ResumeLayout(false);
            this.tcpWorkSpace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWSDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWSName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcWorkspaces)).EndInit();
            this.tcpGeometry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcGeometry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgGeometryType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeometry.Properties)).EndInit();
            this.tcpStormWater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcStormWaterReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tcMPdetails;
        private DevExpress.XtraTab.XtraTabPage tcpContact;
        private DevExpress.XtraTab.XtraTabPage tcpGeneral;
        private DevExpress.XtraTab.XtraTabPage tcpLocation;
        private DevExpress.XtraTab.XtraTabPage tcpImages;
        private DevExpress.XtraTab.XtraTabPage tcpDocumentsReports;
        private DevExpress.XtraEditors.LabelControl laID;
        private DevExpress.XtraEditors.LabelControl laDesc;
        private DevExpress.XtraEditors.LabelControl laName;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl laCreationDate;
        private DevExpress.XtraEditors.MemoEdit edtDescription;
        private DevExpress.XtraEditors.TextEdit edtName;
        private DevExpress.XtraEditors.LabelControl la_CreationDateValue;
        private DevExpress.XtraEditors.LabelControl laStart;
        private DevExpress.XtraEditors.LabelControl la_StopValue;
        private DevExpress.XtraEditors.LabelControl la_StartValue;
        private DevExpress.XtraEditors.LabelControl laStop;
        private DevExpress.XtraEditors.LabelControl la_IDValue;
        private DevExpress.XtraEditors.LabelControl laMailAddress;
        private DevExpress.XtraEditors.TextEdit edtContactFamilyName;
        private DevExpress.XtraEditors.TextEdit edtContactName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl laContactName;
        private DevExpress.XtraEditors.TextEdit edtContactPhone;
        private DevExpress.XtraEditors.LabelControl laPhone;
        private DevExpress.XtraEditors.TextEdit edtContactMailAddress;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraGrid.GridControl gcImageCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gvImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colChecked;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraTab.XtraTabPage tcpWorkSpace;
        private DevExpress.XtraEditors.LabelControl la_IDVal;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnLoadWS;
        private DevExpress.XtraEditors.LabelControl laSummary;
        private DevExpress.XtraEditors.LabelControl la_CreationDateVal;
        private DevExpress.XtraEditors.LabelControl la_NumMSVal;
        private DevExpress.XtraEditors.LabelControl la_NumCompVal;
        private DevExpress.XtraEditors.LabelControl laNumMS;
        private DevExpress.XtraEditors.LabelControl laNumComp;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ListBoxControl lcWorkspaces;
        private DevExpress.XtraEditors.LabelControl laWSName;
        private DevExpress.XtraEditors.MemoEdit edtWSDescription;
        private DevExpress.XtraEditors.TextEdit edtWSName;
        private DevExpress.XtraEditors.LabelControl laWSDesc;
        private DevExpress.XtraEditors.SimpleButton btnDeleteWS;
        private DevExpress.XtraEditors.SimpleButton btnSaveWS;
        private DevExpress.XtraEditors.SimpleButton btnAddDoc;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SimpleButton btnRemoveDoc;
        private DevExpress.XtraGrid.GridControl gcDocCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDocCollection;
        private DevExpress.XtraGrid.Columns.GridColumn colDocChecked;
        private DevExpress.XtraGrid.Columns.GridColumn colDocIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colDocName;
        private System.ComponentModel.BackgroundWorker bwStatistic;
        private DevExpress.XtraTab.XtraTabPage tcpGeometry;
        private DevExpress.XtraEditors.RadioGroup rgGeometryType;
        private DevExpress.XtraEditors.ComboBoxEdit ddGeometry;
        private DevExpress.XtraEditors.PanelControl pcGeometry;
        private DevExpress.XtraEditors.SimpleButton btnReloadDefault;
        private DevExpress.XtraEditors.TextEdit edtSerialNumber;
        private DevExpress.XtraEditors.LabelControl laSerialNr;
        private DevExpress.XtraTab.XtraTabPage tcpStormWater;
        private DevExpress.XtraEditors.PanelControl pcStormWaterReport;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repComment;
        private DevExpress.XtraTab.XtraTabPage tcpAddInfo;
        private DevExpress.XtraEditors.GroupControl gcCycle;
        private DevExpress.XtraEditors.LabelControl laCycleThreshold;
        private DevExpress.XtraEditors.TextEdit edtCycleThreshold;
        private DevExpress.XtraEditors.TextEdit edtCycleFurther;
        private DevExpress.XtraEditors.LabelControl laCycleFurther;
        private DevExpress.XtraEditors.TextEdit edtCycleEvent;
        private DevExpress.XtraEditors.LabelControl laCycleEvent;
        private DevExpress.XtraEditors.TextEdit edtCycleNormal;
        private DevExpress.XtraEditors.LabelControl laCycleNormal;
        private DevExpress.XtraEditors.GroupControl gcME;
        private DevExpress.XtraEditors.LabelControl laMEAddDevices;
        private DevExpress.XtraEditors.TextEdit edtMEAddDevices;
        private DevExpress.XtraEditors.TextEdit edtMEVelocityMeasuremente;
        private DevExpress.XtraEditors.LabelControl laMEVelocityMeasuremente;
        private DevExpress.XtraEditors.TextEdit edtMELevelMeasurement;
        private DevExpress.XtraEditors.LabelControl laMELevelMeasurement;
        private DevExpress.XtraEditors.TextEdit edtMEDevice;
        private DevExpress.XtraEditors.LabelControl laMEDevice;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GroupControl gcContact;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GroupControl gcAddress;
        private DevExpress.XtraEditors.TextEdit edtGPSInfo;
        private DevExpress.XtraEditors.LabelControl laGPSInfo;
        private DevExpress.XtraEditors.TextEdit edtRegion;
        private DevExpress.XtraEditors.LabelControl laRegion;
        private DevExpress.XtraEditors.TextEdit edtStreet;
        private DevExpress.XtraEditors.LabelControl laPostcode;
        private DevExpress.XtraEditors.LabelControl laCity;
        private DevExpress.XtraEditors.LabelControl laStreet;
        private DevExpress.XtraEditors.TextEdit edtPostcode;
        private DevExpress.XtraEditors.TextEdit edtCity;
        private DevExpress.XtraEditors.GroupControl gcGeometry;
        private DevExpress.XtraEditors.LabelControl laWidth;
        private DevExpress.XtraEditors.TextEdit edtWidth;
        private DevExpress.XtraEditors.TextEdit edtDN;
        private DevExpress.XtraEditors.LabelControl laDN;
        private DevExpress.XtraEditors.TextEdit edtProfileMaterial;
        private DevExpress.XtraEditors.LabelControl laProfileMaterial;
        private DevExpress.XtraEditors.TextEdit edtProfileType;
        private DevExpress.XtraEditors.LabelControl laProfileType;
        private DevExpress.XtraEditors.LabelControl laHeight;
        private DevExpress.XtraEditors.TextEdit edtHeight;
        private DevExpress.XtraEditors.GroupControl gcGeneral;
        private DevExpress.XtraEditors.LabelControl laBuilding;
        private DevExpress.XtraEditors.TextEdit edtBuilding;
        private DevExpress.XtraEditors.TextEdit edtChamberID;
        private DevExpress.XtraEditors.LabelControl laChamberID;
        private DevExpress.XtraEditors.LabelControl laPurpose;
        private DevExpress.XtraEditors.MemoEdit edtPurpose;
        private DevExpress.XtraEditors.TextEdit edtTimeZone;
        private DevExpress.XtraEditors.LabelControl laTimeZone;
    }
}
