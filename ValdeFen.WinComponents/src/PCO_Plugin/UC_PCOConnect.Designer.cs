namespace ValdeFen.WinComponents.PCO_Plugin
{
    partial class UC_PCOConnect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_PCOConnect));
            this.tcPCO = new DevExpress.XtraTab.XtraTabControl();
            this.tcpPCOOverview = new DevExpress.XtraTab.XtraTabPage();
            this.gcPCOCollection = new System.Windows.Forms.GroupBox();
            this.tvPCODevices = new System.Windows.Forms.TreeView();
            this.edtConfig = new DevExpress.XtraEditors.MemoEdit();
            this.btnLoadPCOData = new DevExpress.XtraEditors.SimpleButton();
            this.gcPCOConfigCollection = new System.Windows.Forms.GroupBox();
            this.panConfig = new System.Windows.Forms.Panel();
            this.laInterval = new DevExpress.XtraEditors.LabelControl();
            this.edtInterval = new DevExpress.XtraEditors.TextEdit();
            this.btnImportAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportSelected = new DevExpress.XtraEditors.SimpleButton();
            this.gcPCOConfigurations = new DevExpress.XtraGrid.GridControl();
            this.gvPCOConfigurations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSearchPCO = new DevExpress.XtraEditors.SimpleButton();
            this.gcComPort = new System.Windows.Forms.GroupBox();
            this.cbAutoPortDetect = new DevExpress.XtraEditors.CheckEdit();
            this.ddComPort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laComPort = new DevExpress.XtraEditors.LabelControl();
            this.tcpPortOptions = new DevExpress.XtraTab.XtraTabPage();
            this.gcComParameter = new System.Windows.Forms.GroupBox();
            this.laParity = new DevExpress.XtraEditors.LabelControl();
            this.ddParity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laDataBits = new DevExpress.XtraEditors.LabelControl();
            this.ddBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laBaudrate = new DevExpress.XtraEditors.LabelControl();
            this.edtDataBits = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pbProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.tcPCO)).BeginInit();
            this.tcPCO.SuspendLayout();
            this.tcpPCOOverview.SuspendLayout();
            this.gcPCOCollection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtConfig.Properties)).BeginInit();
            this.gcPCOConfigCollection.SuspendLayout();
            this.panConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPCOConfigurations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPCOConfigurations)).BeginInit();
            this.gcComPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoPortDetect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddComPort.Properties)).BeginInit();
            this.tcpPortOptions.SuspendLayout();
            this.gcComParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddParity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataBits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcPCO
            // 
            this.tcPCO.Appearance.BackColor = System.Drawing.Color.FromArgb(227, 241, 254);
            this.tcPCO.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.tcPCO, "tcPCO");
            this.tcPCO.Name = "tcPCO";
            this.tcPCO.SelectedTabPage = this.tcpPCOOverview;
            this.tcPCO.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpPCOOverview,
            this.tcpPortOptions});
            // 
            // tcpPCOOverview
            // 
            this.tcpPCOOverview.Controls.Add(this.gcPCOCollection);
            this.tcpPCOOverview.Controls.Add(this.btnLoadPCOData);
            this.tcpPCOOverview.Controls.Add(this.gcPCOConfigCollection);
            this.tcpPCOOverview.Controls.Add(this.btnSearchPCO);
            this.tcpPCOOverview.Controls.Add(this.gcComPort);
            this.tcpPCOOverview.Name = "tcpPCOOverview";
            resources.ApplyResources(this.tcpPCOOverview, "tcpPCOOverview");
            // 
            // gcPCOCollection
            // 
            this.gcPCOCollection.Controls.Add(this.tvPCODevices);
            this.gcPCOCollection.Controls.Add(this.edtConfig);
            resources.ApplyResources(this.gcPCOCollection, "gcPCOCollection");
            this.gcPCOCollection.Name = "gcPCOCollection";
            this.gcPCOCollection.TabStop = false;
            // 
            // tvPCODevices
            // 
            resources.ApplyResources(this.tvPCODevices, "tvPCODevices");
            this.tvPCODevices.Name = "tvPCODevices";
            this.tvPCODevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPCODevices_AfterSelect);
            // 
            // edtConfig
            // 
            resources.ApplyResources(this.edtConfig, "edtConfig");
            this.edtConfig.Name = "edtConfig";
            this.edtConfig.Properties.ReadOnly = true;
            // 
            // btnLoadPCOData
            // 
            resources.ApplyResources(this.btnLoadPCOData, "btnLoadPCOData");
            this.btnLoadPCOData.Name = "btnLoadPCOData";
            this.btnLoadPCOData.Click += new System.EventHandler(this.btnLoadPCOData_Click);
            // 
            // gcPCOConfigCollection
            // 
            this.gcPCOConfigCollection.Controls.Add(this.panConfig);
            this.gcPCOConfigCollection.Controls.Add(this.btnImportAll);
            this.gcPCOConfigCollection.Controls.Add(this.btnImportSelected);
            this.gcPCOConfigCollection.Controls.Add(this.gcPCOConfigurations);
            resources.ApplyResources(this.gcPCOConfigCollection, "gcPCOConfigCollection");
            this.gcPCOConfigCollection.Name = "gcPCOConfigCollection";
            this.gcPCOConfigCollection.TabStop = false;
            // 
            // panConfig
            // 
            this.panConfig.Controls.Add(this.laInterval);
            this.panConfig.Controls.Add(this.edtInterval);
            resources.ApplyResources(this.panConfig, "panConfig");
            this.panConfig.Name = "panConfig";
            // 
            // laInterval
            // 
            resources.ApplyResources(this.laInterval, "laInterval");
            this.laInterval.Name = "laInterval";
            // 
            // edtInterval
            // 
            resources.ApplyResources(this.edtInterval, "edtInterval");
            this.edtInterval.Name = "edtInterval";
            this.edtInterval.Properties.Mask.EditMask = resources.GetString("edtInterval.Properties.Mask.EditMask");
            this.edtInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtInterval.Properties.Mask.MaskType")));
            this.edtInterval.EditValueChanged += new System.EventHandler(this.edtInterval_EditValueChanged);
            // 
            // btnImportAll
            // 
            resources.ApplyResources(this.btnImportAll, "btnImportAll");
            this.btnImportAll.Name = "btnImportAll";
            this.btnImportAll.Click += new System.EventHandler(this.btnImportAll_Click);
            // 
            // btnImportSelected
            // 
            resources.ApplyResources(this.btnImportSelected, "btnImportSelected");
            this.btnImportSelected.Name = "btnImportSelected";
            this.btnImportSelected.Click += new System.EventHandler(this.btnImportSelected_Click);
            // 
            // gcPCOConfigurations
            // 
            resources.ApplyResources(this.gcPCOConfigurations, "gcPCOConfigurations");
            this.gcPCOConfigurations.MainView = this.gvPCOConfigurations;
            this.gcPCOConfigurations.Name = "gcPCOConfigurations";
            this.gcPCOConfigurations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPCOConfigurations});
            // 
            // gvPCOConfigurations
            // 
            this.gvPCOConfigurations.GridControl = this.gcPCOConfigurations;
            this.gvPCOConfigurations.Name = "gvPCOConfigurations";
            this.gvPCOConfigurations.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPCOConfigurations.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPCOConfigurations.OptionsBehavior.Editable = false;
            this.gvPCOConfigurations.OptionsBehavior.ReadOnly = true;
            this.gvPCOConfigurations.OptionsCustomization.AllowColumnMoving = false;
            this.gvPCOConfigurations.OptionsCustomization.AllowGroup = false;
            this.gvPCOConfigurations.OptionsView.ShowGroupPanel = false;
            this.gvPCOConfigurations.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPCOConfigurations_FocusedRowChanged);
            // 
            // btnSearchPCO
            // 
            resources.ApplyResources(this.btnSearchPCO, "btnSearchPCO");
            this.btnSearchPCO.Name = "btnSearchPCO";
            this.btnSearchPCO.Click += new System.EventHandler(this.btnSearchPCO_Click);
            // 
            // gcComPort
            // 
            this.gcComPort.Controls.Add(this.cbAutoPortDetect);
            this.gcComPort.Controls.Add(this.ddComPort);
            this.gcComPort.Controls.Add(this.laComPort);
            resources.ApplyResources(this.gcComPort, "gcComPort");
            this.gcComPort.Name = "gcComPort";
            this.gcComPort.TabStop = false;
            // 
            // cbAutoPortDetect
            // 
            resources.ApplyResources(this.cbAutoPortDetect, "cbAutoPortDetect");
            this.cbAutoPortDetect.Name = "cbAutoPortDetect";
            this.cbAutoPortDetect.Properties.Caption = resources.GetString("cbAutoPortDetect.Properties.Caption");
            this.cbAutoPortDetect.CheckedChanged += new System.EventHandler(this.cbAutoPortDetect_CheckedChanged);
            // 
            // ddComPort
            // 
            resources.ApplyResources(this.ddComPort, "ddComPort");
            this.ddComPort.Name = "ddComPort";
            this.ddComPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddComPort.Properties.Buttons"))))});
            this.ddComPort.SelectedIndexChanged += new System.EventHandler(this.ddComPort_SelectedIndexChanged);
            // 
            // laComPort
            // 
            resources.ApplyResources(this.laComPort, "laComPort");
            this.laComPort.Name = "laComPort";
            // 
            // tcpPortOptions
            // 
            this.tcpPortOptions.Controls.Add(this.gcComParameter);
            this.tcpPortOptions.Name = "tcpPortOptions";
            resources.ApplyResources(this.tcpPortOptions, "tcpPortOptions");
            // 
            // gcComParameter
            // 
            this.gcComParameter.Controls.Add(this.laParity);
            this.gcComParameter.Controls.Add(this.ddParity);
            this.gcComParameter.Controls.Add(this.laDataBits);
            this.gcComParameter.Controls.Add(this.ddBaudRate);
            this.gcComParameter.Controls.Add(this.laBaudrate);
            this.gcComParameter.Controls.Add(this.edtDataBits);
            resources.ApplyResources(this.gcComParameter, "gcComParameter");
            this.gcComParameter.Name = "gcComParameter";
            this.gcComParameter.TabStop = false;
            // 
            // laParity
            // 
            resources.ApplyResources(this.laParity, "laParity");
            this.laParity.Name = "laParity";
            // 
            // ddParity
            // 
            resources.ApplyResources(this.ddParity, "ddParity");
            this.ddParity.Name = "ddParity";
            this.ddParity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddParity.Properties.Buttons"))))});
            this.ddParity.SelectedIndexChanged += new System.EventHandler(this.ddParity_SelectedIndexChanged);
            // 
            // laDataBits
            // 
            resources.ApplyResources(this.laDataBits, "laDataBits");
            this.laDataBits.Name = "laDataBits";
            // 
            // ddBaudRate
            // 
            resources.ApplyResources(this.ddBaudRate, "ddBaudRate");
            this.ddBaudRate.Name = "ddBaudRate";
            this.ddBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddBaudRate.Properties.Buttons"))))});
            this.ddBaudRate.SelectedIndexChanged += new System.EventHandler(this.ddBaudRate_SelectedIndexChanged);
            // 
            // laBaudrate
            // 
            resources.ApplyResources(this.laBaudrate, "laBaudrate");
            this.laBaudrate.Name = "laBaudrate";
            // 
            // edtDataBits
            // 
            resources.ApplyResources(this.edtDataBits, "edtDataBits");
            this.edtDataBits.Name = "edtDataBits";
            this.edtDataBits.Properties.Mask.EditMask = resources.GetString("edtDataBits.Properties.Mask.EditMask");
            this.edtDataBits.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtDataBits.Properties.Mask.MaskType")));
            this.edtDataBits.TabStop = false;
            this.edtDataBits.EditValueChanged += new System.EventHandler(this.edtDataBits_EditValueChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbProgress
            // 
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Name = "pbProgress";
            // 
            // UC_PCOConnect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tcPCO);
            this.Name = "UC_PCOConnect";
            this.Load += new System.EventHandler(this.UC_PCOConnect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcPCO)).EndInit();
            this.tcPCO.ResumeLayout(false);
            this.tcpPCOOverview.ResumeLayout(false);
            this.gcPCOCollection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtConfig.Properties)).EndInit();
            this.gcPCOConfigCollection.ResumeLayout(false);
            this.panConfig.ResumeLayout(false);
            this.panConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPCOConfigurations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPCOConfigurations)).EndInit();
            this.gcComPort.ResumeLayout(false);
            this.gcComPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoPortDetect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddComPort.Properties)).EndInit();
            this.tcpPortOptions.ResumeLayout(false);
            this.gcComParameter.ResumeLayout(false);
            this.gcComParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddParity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataBits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tcPCO;
        private DevExpress.XtraTab.XtraTabPage tcpPCOOverview;
        private DevExpress.XtraTab.XtraTabPage tcpPortOptions;
        private System.Windows.Forms.GroupBox gcComParameter;
        private DevExpress.XtraEditors.LabelControl laBaudrate;
        private DevExpress.XtraEditors.ComboBoxEdit ddBaudRate;
        private DevExpress.XtraEditors.LabelControl laDataBits;
        private DevExpress.XtraEditors.TextEdit edtDataBits;
        private DevExpress.XtraEditors.SimpleButton btnSearchPCO;
        private System.Windows.Forms.GroupBox gcComPort;
        private DevExpress.XtraEditors.CheckEdit cbAutoPortDetect;
        private DevExpress.XtraEditors.ComboBoxEdit ddComPort;
        private DevExpress.XtraEditors.LabelControl laComPort;
        private DevExpress.XtraEditors.SimpleButton btnLoadPCOData;
        private System.Windows.Forms.GroupBox gcPCOCollection;
        private System.Windows.Forms.GroupBox gcPCOConfigCollection;
        private DevExpress.XtraGrid.GridControl gcPCOConfigurations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPCOConfigurations;
        private DevExpress.XtraEditors.SimpleButton btnImportSelected;
        private DevExpress.XtraEditors.SimpleButton btnImportAll;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.MarqueeProgressBarControl pbProgress;
        private DevExpress.XtraEditors.MemoEdit edtConfig;
        private System.Windows.Forms.Panel panConfig;
        private System.Windows.Forms.TreeView tvPCODevices;
        private DevExpress.XtraEditors.LabelControl laInterval;
        private DevExpress.XtraEditors.TextEdit edtInterval;
        private DevExpress.XtraEditors.LabelControl laParity;
        private DevExpress.XtraEditors.ComboBoxEdit ddParity;
    }
}
