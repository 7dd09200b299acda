namespace ValdeFen.WinComponents.CommonExport
{
    partial class UC_CommonExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_CommonExport));
            this.laFilename = new DevExpress.XtraEditors.LabelControl();
            this.edtFilename = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbMSSelection = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.laDirectory = new DevExpress.XtraEditors.LabelControl();
            this.laFormat = new DevExpress.XtraEditors.LabelControl();
            this.laMSSelection = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ddFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExportFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.laFrom = new DevExpress.XtraEditors.LabelControl();
            this.edtFromTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.edtToDate = new DevExpress.XtraEditors.DateEdit();
            this.edtToTime = new DevExpress.XtraEditors.TimeEdit();
            this.laTo = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectAllMS = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeselectAllMS = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.edtFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbMSSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laFilename
            // 
            resources.ApplyResources(this.laFilename, "laFilename");
            this.laFilename.Name = "laFilename";
            // 
            // edtFilename
            // 
            resources.ApplyResources(this.edtFilename, "edtFilename");
            this.edtFilename.Name = "edtFilename";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbMSSelection
            // 
            resources.ApplyResources(this.lbMSSelection, "lbMSSelection");
            this.lbMSSelection.Name = "lbMSSelection";
            // 
            // laDirectory
            // 
            resources.ApplyResources(this.laDirectory, "laDirectory");
            this.laDirectory.Name = "laDirectory";
            // 
            // laFormat
            // 
            resources.ApplyResources(this.laFormat, "laFormat");
            this.laFormat.Name = "laFormat";
            // 
            // laMSSelection
            // 
            resources.ApplyResources(this.laMSSelection, "laMSSelection");
            this.laMSSelection.Name = "laMSSelection";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ddFormat
            // 
            resources.ApplyResources(this.ddFormat, "ddFormat");
            this.ddFormat.Name = "ddFormat";
            this.ddFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddFormat.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddFormat.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddFormat.Properties.Buttons2"))))});
            this.ddFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddFormat.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtFormat_ButtonClick);
            // 
            // edtDirectory
            // 
            resources.ApplyResources(this.edtDirectory, "edtDirectory");
            this.edtDirectory.Name = "edtDirectory";
            this.edtDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtDirectory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edtDirectory.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtDirectory_ButtonPressed);
            // 
            // laFrom
            // 
            resources.ApplyResources(this.laFrom, "laFrom");
            this.laFrom.Name = "laFrom";
            // 
            // edtFromTime
            // 
            resources.ApplyResources(this.edtFromTime, "edtFromTime");
            this.edtFromTime.Name = "edtFromTime";
            this.edtFromTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtFromTime.EditValueChanged += new System.EventHandler(this.edtFromDate_EditValueChanged);
            // 
            // edtFromDate
            // 
            this.edtFromDate.EditValue = null;
            resources.ApplyResources(this.edtFromDate, "edtFromDate");
            this.edtFromDate.Name = "edtFromDate";
            this.edtFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtFromDate.Properties.Buttons"))))});
            this.edtFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtFromDate.EditValueChanged += new System.EventHandler(this.edtFromDate_EditValueChanged);
            // 
            // edtToDate
            // 
            this.edtToDate.EditValue = null;
            resources.ApplyResources(this.edtToDate, "edtToDate");
            this.edtToDate.Name = "edtToDate";
            this.edtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtToDate.Properties.Buttons"))))});
            this.edtToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtToDate.EditValueChanged += new System.EventHandler(this.edtToDate_EditValueChanged);
            // 
            // edtToTime
            // 
            resources.ApplyResources(this.edtToTime, "edtToTime");
            this.edtToTime.Name = "edtToTime";
            this.edtToTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtToTime.EditValueChanged += new System.EventHandler(this.edtToDate_EditValueChanged);
            // 
            // laTo
            // 
            resources.ApplyResources(this.laTo, "laTo");
            this.laTo.Name = "laTo";
            // 
            // btnSelectAllMS
            // 
            resources.ApplyResources(this.btnSelectAllMS, "btnSelectAllMS");
            this.btnSelectAllMS.Name = "btnSelectAllMS";
            this.btnSelectAllMS.Click += new System.EventHandler(this.btnSelectAllMS_Click);
            // 
            // btnDeselectAllMS
            // 
            resources.ApplyResources(this.btnDeselectAllMS, "btnDeselectAllMS");
            this.btnDeselectAllMS.Name = "btnDeselectAllMS";
            this.btnDeselectAllMS.Click += new System.EventHandler(this.btnDeselectAllMS_Click);
            // 
            // UC_CommonExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDeselectAllMS);
            this.Controls.Add(this.btnSelectAllMS);
            this.Controls.Add(this.laTo);
            this.Controls.Add(this.edtToDate);
            this.Controls.Add(this.edtToTime);
            this.Controls.Add(this.edtFromDate);
            this.Controls.Add(this.edtFromTime);
            this.Controls.Add(this.laFrom);
            this.Controls.Add(this.edtDirectory);
            this.Controls.Add(this.ddFormat);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.laMSSelection);
            this.Controls.Add(this.laFormat);
            this.Controls.Add(this.laDirectory);
            this.Controls.Add(this.lbMSSelection);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.edtFilename);
            this.Controls.Add(this.laFilename);
            this.Name = "UC_CommonExport";
            ((System.ComponentModel.ISupportInitialize)(this.edtFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbMSSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToTime.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl laFilename;
        private DevExpress.XtraEditors.TextEdit edtFilename;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckedListBoxControl lbMSSelection;
        private DevExpress.XtraEditors.LabelControl laDirectory;
        private DevExpress.XtraEditors.LabelControl laFormat;
        private DevExpress.XtraEditors.LabelControl laMSSelection;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.ComboBoxEdit ddFormat;
        private DevExpress.XtraEditors.ComboBoxEdit edtDirectory;
        private System.Windows.Forms.FolderBrowserDialog ExportFolder;
        private DevExpress.XtraEditors.LabelControl laFrom;
        private DevExpress.XtraEditors.TimeEdit edtFromTime;
        private DevExpress.XtraEditors.DateEdit edtFromDate;
        private DevExpress.XtraEditors.DateEdit edtToDate;
        private DevExpress.XtraEditors.TimeEdit edtToTime;
        private DevExpress.XtraEditors.LabelControl laTo;
        private DevExpress.XtraEditors.SimpleButton btnSelectAllMS;
        private DevExpress.XtraEditors.SimpleButton btnDeselectAllMS;
    }
}
