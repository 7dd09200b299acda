namespace ValdeFen.WinComponents.BaseMenu
{
    partial class UC_WorkspaceTimeSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_WorkspaceTimeSelection));
            this.edtStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtStartDate = new DevExpress.XtraEditors.DateEdit();
            this.gcStart = new DevExpress.XtraEditors.GroupControl();
            this.gcStop = new DevExpress.XtraEditors.GroupControl();
            this.edtStopDate = new DevExpress.XtraEditors.DateEdit();
            this.edtStopTime = new DevExpress.XtraEditors.TimeEdit();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.laControlText = new DevExpress.XtraEditors.LabelControl();
            this.laAbsStart = new DevExpress.XtraEditors.LabelControl();
            this.laAbsStop = new DevExpress.XtraEditors.LabelControl();
            this.edtAbsStop = new DevExpress.XtraEditors.LabelControl();
            this.edtAbsStart = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStart)).BeginInit();
            this.gcStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStop)).BeginInit();
            this.gcStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtStartTime
            // 
            resources.ApplyResources(this.edtStartTime, "edtStartTime");
            this.edtStartTime.Name = "edtStartTime";
            this.edtStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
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
            // gcStart
            // 
            this.gcStart.Controls.Add(this.edtStartDate);
            this.gcStart.Controls.Add(this.edtStartTime);
            resources.ApplyResources(this.gcStart, "gcStart");
            this.gcStart.Name = "gcStart";
            // 
            // gcStop
            // 
            this.gcStop.Controls.Add(this.edtStopDate);
            this.gcStop.Controls.Add(this.edtStopTime);
            resources.ApplyResources(this.gcStop, "gcStop");
            this.gcStop.Name = "gcStop";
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
            // edtStopTime
            // 
            resources.ApplyResources(this.edtStopTime, "edtStopTime");
            this.edtStopTime.Name = "edtStopTime";
            this.edtStopTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // laControlText
            // 
            resources.ApplyResources(this.laControlText, "laControlText");
            this.laControlText.Name = "laControlText";
            // 
            // laAbsStart
            // 
            resources.ApplyResources(this.laAbsStart, "laAbsStart");
            this.laAbsStart.Name = "laAbsStart";
            // 
            // laAbsStop
            // 
            resources.ApplyResources(this.laAbsStop, "laAbsStop");
            this.laAbsStop.Name = "laAbsStop";
            // 
            // edtAbsStop
            // 
            resources.ApplyResources(this.edtAbsStop, "edtAbsStop");
            this.edtAbsStop.Name = "edtAbsStop";
            // 
            // edtAbsStart
            // 
            resources.ApplyResources(this.edtAbsStart, "edtAbsStart");
            this.edtAbsStart.Name = "edtAbsStart";
            // 
            // UC_WorkspaceTimeSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtAbsStop);
            this.Controls.Add(this.edtAbsStart);
            this.Controls.Add(this.laAbsStop);
            this.Controls.Add(this.laAbsStart);
            this.Controls.Add(this.laControlText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.gcStop);
            this.Controls.Add(this.gcStart);
            this.Name = "UC_WorkspaceTimeSelection";
            this.Load += new System.EventHandler(this.UC_WorkspaceTimeSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStart)).EndInit();
            this.gcStart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStop)).EndInit();
            this.gcStop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopTime.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TimeEdit edtStartTime;
        private DevExpress.XtraEditors.DateEdit edtStartDate;
        private DevExpress.XtraEditors.GroupControl gcStart;
        private DevExpress.XtraEditors.GroupControl gcStop;
        private DevExpress.XtraEditors.DateEdit edtStopDate;
        private DevExpress.XtraEditors.TimeEdit edtStopTime;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl laControlText;
        private DevExpress.XtraEditors.LabelControl laAbsStart;
        private DevExpress.XtraEditors.LabelControl laAbsStop;
        private DevExpress.XtraEditors.LabelControl edtAbsStop;
        private DevExpress.XtraEditors.LabelControl edtAbsStart;
    }
}
