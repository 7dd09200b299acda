namespace ValdeFen.WinComponents.D2W_WSPlugIn
{
    partial class D2W_WSClient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(D2W_WSClient));
            this.rgD2WConnectionMode = new DevExpress.XtraEditors.RadioGroup();
            this.edtPassword = new DevExpress.XtraEditors.TextEdit();
            this.laUserName = new DevExpress.XtraEditors.LabelControl();
            this.laPassword = new DevExpress.XtraEditors.LabelControl();
            this.edtUsername = new DevExpress.XtraEditors.TextEdit();
            this.laDeviceName = new DevExpress.XtraEditors.LabelControl();
            this.edtDeviceName = new DevExpress.XtraEditors.TextEdit();
            this.edtDeviceSN = new DevExpress.XtraEditors.TextEdit();
            this.laDeviceSN = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cbSelectMP = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnReadDevices = new DevExpress.XtraEditors.SimpleButton();
            this.laDataStop = new DevExpress.XtraEditors.LabelControl();
            this.laDataStart = new DevExpress.XtraEditors.LabelControl();
            this.edtStopDate = new DevExpress.XtraEditors.DateEdit();
            this.edtStartDate = new DevExpress.XtraEditors.DateEdit();
            this.edtStopTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.laD2WServer = new DevExpress.XtraEditors.LabelControl();
            this.edtD2WServer = new DevExpress.XtraEditors.TextEdit();
            this.btnStartImport = new DevExpress.XtraEditors.SimpleButton();
            this.rgDeviceDataTable = new DevExpress.XtraEditors.RadioGroup();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgD2WConnectionMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeviceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeviceSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDeviceDataTable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rgD2WConnectionMode
            // 
            resources.ApplyResources(this.rgD2WConnectionMode, "rgD2WConnectionMode");
            this.rgD2WConnectionMode.Name = "rgD2WConnectionMode";
            this.rgD2WConnectionMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgD2WConnectionMode.Properties.Appearance.Options.UseBackColor = true;
            this.rgD2WConnectionMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgD2WConnectionMode.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgD2WConnectionMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgD2WConnectionMode.Properties.Items2"))});
            this.rgD2WConnectionMode.SelectedIndexChanged += new System.EventHandler(this.rgD2WConnectionMode_SelectedIndexChanged);
            // 
            // edtPassword
            // 
            resources.ApplyResources(this.edtPassword, "edtPassword");
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Properties.PasswordChar = '•';
            // 
            // laUserName
            // 
            resources.ApplyResources(this.laUserName, "laUserName");
            this.laUserName.Name = "laUserName";
            // 
            // laPassword
            // 
            resources.ApplyResources(this.laPassword, "laPassword");
            this.laPassword.Name = "laPassword";
            // 
            // edtUsername
            // 
            resources.ApplyResources(this.edtUsername, "edtUsername");
            this.edtUsername.Name = "edtUsername";
            // 
            // laDeviceName
            // 
            resources.ApplyResources(this.laDeviceName, "laDeviceName");
            this.laDeviceName.Name = "laDeviceName";
            // 
            // edtDeviceName
            // 
            resources.ApplyResources(this.edtDeviceName, "edtDeviceName");
            this.edtDeviceName.Name = "edtDeviceName";
            // 
            // edtDeviceSN
            // 
            resources.ApplyResources(this.edtDeviceSN, "edtDeviceSN");
            this.edtDeviceSN.Name = "edtDeviceSN";
            // 
            // laDeviceSN
            // 
            resources.ApplyResources(this.laDeviceSN, "laDeviceSN");
            this.laDeviceSN.Name = "laDeviceSN";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbSelectMP});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanging);
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            // 
            // cbSelectMP
            // 
            resources.ApplyResources(this.cbSelectMP, "cbSelectMP");
            this.cbSelectMP.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelectMP.Buttons"))))});
            this.cbSelectMP.Name = "cbSelectMP";
            // 
            // btnReadDevices
            // 
            resources.ApplyResources(this.btnReadDevices, "btnReadDevices");
            this.btnReadDevices.Name = "btnReadDevices";
            this.btnReadDevices.Click += new System.EventHandler(this.btnReadDevices_Click);
            // 
            // laDataStop
            // 
            resources.ApplyResources(this.laDataStop, "laDataStop");
            this.laDataStop.Name = "laDataStop";
            // 
            // laDataStart
            // 
            resources.ApplyResources(this.laDataStart, "laDataStart");
            this.laDataStart.Name = "laDataStart";
            // 
            // edtStopDate
            // 
            this.edtStopDate.EditValue = null;
            resources.ApplyResources(this.edtStopDate, "edtStopDate");
            this.edtStopDate.Name = "edtStopDate";
            this.edtStopDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtStopDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtStopDate.Properties.Buttons"))))});
            this.edtStopDate.Properties.ShowToday = false;
            this.edtStopDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // edtStartDate
            // 
            this.edtStartDate.EditValue = null;
            resources.ApplyResources(this.edtStartDate, "edtStartDate");
            this.edtStartDate.Name = "edtStartDate";
            this.edtStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtStartDate.Properties.Buttons"))))});
            this.edtStartDate.Properties.ShowToday = false;
            this.edtStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // edtStopTime
            // 
            resources.ApplyResources(this.edtStopTime, "edtStopTime");
            this.edtStopTime.Name = "edtStopTime";
            this.edtStopTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStopTime.Properties.Mask.EditMask = resources.GetString("edtStopTime.Properties.Mask.EditMask");
            // 
            // edtStartTime
            // 
            resources.ApplyResources(this.edtStartTime, "edtStartTime");
            this.edtStartTime.Name = "edtStartTime";
            this.edtStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStartTime.Properties.Mask.EditMask = resources.GetString("edtStartTime.Properties.Mask.EditMask");
            // 
            // laD2WServer
            // 
            resources.ApplyResources(this.laD2WServer, "laD2WServer");
            this.laD2WServer.Name = "laD2WServer";
            // 
            // edtD2WServer
            // 
            resources.ApplyResources(this.edtD2WServer, "edtD2WServer");
            this.edtD2WServer.Name = "edtD2WServer";
            // 
            // btnStartImport
            // 
            resources.ApplyResources(this.btnStartImport, "btnStartImport");
            this.btnStartImport.Name = "btnStartImport";
            this.btnStartImport.Click += new System.EventHandler(this.btnStartImport_Click);
            // 
            // rgDeviceDataTable
            // 
            resources.ApplyResources(this.rgDeviceDataTable, "rgDeviceDataTable");
            this.rgDeviceDataTable.Name = "rgDeviceDataTable";
            this.rgDeviceDataTable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgDeviceDataTable.Properties.Appearance.Options.UseBackColor = true;
            this.rgDeviceDataTable.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDeviceDataTable.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDeviceDataTable.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDeviceDataTable.Properties.Items2")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDeviceDataTable.Properties.Items3"))});
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // D2W_WSClient
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rgDeviceDataTable);
            this.Controls.Add(this.btnStartImport);
            this.Controls.Add(this.edtD2WServer);
            this.Controls.Add(this.laD2WServer);
            this.Controls.Add(this.laDataStop);
            this.Controls.Add(this.laDataStart);
            this.Controls.Add(this.edtStopDate);
            this.Controls.Add(this.edtStartDate);
            this.Controls.Add(this.edtStopTime);
            this.Controls.Add(this.edtStartTime);
            this.Controls.Add(this.btnReadDevices);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.laDeviceSN);
            this.Controls.Add(this.edtDeviceSN);
            this.Controls.Add(this.edtDeviceName);
            this.Controls.Add(this.laDeviceName);
            this.Controls.Add(this.edtUsername);
            this.Controls.Add(this.laPassword);
            this.Controls.Add(this.laUserName);
            this.Controls.Add(this.edtPassword);
            this.Controls.Add(this.rgD2WConnectionMode);
            this.Name = "D2W_WSClient";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.rgD2WConnectionMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeviceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeviceSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDeviceDataTable.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup rgD2WConnectionMode;
        private DevExpress.XtraEditors.TextEdit edtPassword;
        private DevExpress.XtraEditors.LabelControl laUserName;
        private DevExpress.XtraEditors.LabelControl laPassword;
        private DevExpress.XtraEditors.TextEdit edtUsername;
        private DevExpress.XtraEditors.LabelControl laDeviceName;
        private DevExpress.XtraEditors.TextEdit edtDeviceName;
        private DevExpress.XtraEditors.TextEdit edtDeviceSN;
        private DevExpress.XtraEditors.LabelControl laDeviceSN;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnReadDevices;
        private DevExpress.XtraEditors.LabelControl laDataStop;
        private DevExpress.XtraEditors.LabelControl laDataStart;
        private DevExpress.XtraEditors.DateEdit edtStopDate;
        private DevExpress.XtraEditors.DateEdit edtStartDate;
        private DevExpress.XtraEditors.TimeEdit edtStopTime;
        private DevExpress.XtraEditors.TimeEdit edtStartTime;
        private DevExpress.XtraEditors.LabelControl laD2WServer;
        private DevExpress.XtraEditors.TextEdit edtD2WServer;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbSelectMP;
        private DevExpress.XtraEditors.SimpleButton btnStartImport;
        private DevExpress.XtraEditors.RadioGroup rgDeviceDataTable;
        private System.Windows.Forms.SaveFileDialog saveFile;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
