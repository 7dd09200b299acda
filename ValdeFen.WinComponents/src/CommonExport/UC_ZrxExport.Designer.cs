using DevExpress.XtraEditors;
namespace ValdeFen.WinComponents.CommonExport
{
    partial class UC_ZrxExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ZrxExport));
            this.laTo = new DevExpress.XtraEditors.LabelControl();
            this.edtToDate = new DevExpress.XtraEditors.DateEdit();
            this.edtToTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.edtFromTime = new DevExpress.XtraEditors.TimeEdit();
            this.laFrom = new DevExpress.XtraEditors.LabelControl();
            this.edtDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laDirectory = new DevExpress.XtraEditors.LabelControl();
            this.edtFilename = new DevExpress.XtraEditors.TextEdit();
            this.laFilename = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ExportFolder = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFilename.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laTo
            // 
            resources.ApplyResources(this.laTo, "laTo");
            this.laTo.Name = "laTo";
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
            // edtFromTime
            // 
            resources.ApplyResources(this.edtFromTime, "edtFromTime");
            this.edtFromTime.Name = "edtFromTime";
            this.edtFromTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // laFrom
            // 
            resources.ApplyResources(this.laFrom, "laFrom");
            this.laFrom.Name = "laFrom";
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
            // laDirectory
            // 
            resources.ApplyResources(this.laDirectory, "laDirectory");
            this.laDirectory.Name = "laDirectory";
            // 
            // edtFilename
            // 
            resources.ApplyResources(this.edtFilename, "edtFilename");
            this.edtFilename.Name = "edtFilename";
            // 
            // laFilename
            // 
            resources.ApplyResources(this.laFilename, "laFilename");
            this.laFilename.Name = "laFilename";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UC_ZrxExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.laTo);
            this.Controls.Add(this.edtToDate);
            this.Controls.Add(this.edtToTime);
            this.Controls.Add(this.edtFromDate);
            this.Controls.Add(this.edtFromTime);
            this.Controls.Add(this.laFrom);
            this.Controls.Add(this.edtDirectory);
            this.Controls.Add(this.laDirectory);
            this.Controls.Add(this.edtFilename);
            this.Controls.Add(this.laFilename);
            this.Name = "UC_ZrxExport";
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtToTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFromTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFilename.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LabelControl laTo;
        private DateEdit edtToDate;
        private TimeEdit edtToTime;
        private DateEdit edtFromDate;
        private TimeEdit edtFromTime;
        private LabelControl laFrom;
        private ComboBoxEdit edtDirectory;
        private LabelControl laDirectory;
        private TextEdit edtFilename;
        private LabelControl laFilename;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private System.Windows.Forms.FolderBrowserDialog ExportFolder;
    }
}
