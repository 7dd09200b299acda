namespace ValdeFen.WinComponents.ReportGeneration
{
    partial class GeometryProps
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeometryProps));
            this.tcGeometryConfig = new DevExpress.XtraTab.XtraTabControl();
            this.tcpOptions = new DevExpress.XtraTab.XtraTabPage();
            this.cbValueTable = new DevExpress.XtraEditors.CheckEdit();
            this.cbDischargeCurve = new DevExpress.XtraEditors.CheckEdit();
            this.cbGeometryGraphic = new DevExpress.XtraEditors.CheckEdit();
            this.cbConfigParametersTable = new DevExpress.XtraEditors.CheckEdit();
            this.tcpReportInfo = new DevExpress.XtraTab.XtraTabPage();
            this.ddDate = new DevExpress.XtraEditors.DateEdit();
            this.laAddress = new DevExpress.XtraEditors.LabelControl();
            this.edtEditor = new DevExpress.XtraEditors.TextEdit();
            this.edtCity = new DevExpress.XtraEditors.TextEdit();
            this.edtStreet = new DevExpress.XtraEditors.TextEdit();
            this.edtFirstname = new DevExpress.XtraEditors.TextEdit();
            this.edtLastName = new DevExpress.XtraEditors.TextEdit();
            this.edtMeasurementPoint = new DevExpress.XtraEditors.TextEdit();
            this.edtConstruction = new DevExpress.XtraEditors.TextEdit();
            this.edtProject = new DevExpress.XtraEditors.TextEdit();
            this.laEditor = new DevExpress.XtraEditors.LabelControl();
            this.laCity = new DevExpress.XtraEditors.LabelControl();
            this.laStreet = new DevExpress.XtraEditors.LabelControl();
            this.laFirstname = new DevExpress.XtraEditors.LabelControl();
            this.laLastname = new DevExpress.XtraEditors.LabelControl();
            this.laMeasurementPoint = new DevExpress.XtraEditors.LabelControl();
            this.laConstruction = new DevExpress.XtraEditors.LabelControl();
            this.laProject = new DevExpress.XtraEditors.LabelControl();
            this.laMPName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tcGeometryConfig)).BeginInit();
            this.tcGeometryConfig.SuspendLayout();
            this.tcpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbValueTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDischargeCurve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGeometryGraphic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConfigParametersTable.Properties)).BeginInit();
            this.tcpReportInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFirstname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasurementPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConstruction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProject.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcGeometryConfig
            // 
            resources.ApplyResources(this.tcGeometryConfig, "tcGeometryConfig");
            this.tcGeometryConfig.Name = "tcGeometryConfig";
            this.tcGeometryConfig.SelectedTabPage = this.tcpOptions;
            this.tcGeometryConfig.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpOptions,
            this.tcpReportInfo});
            // 
            // tcpOptions
            // 
            this.tcpOptions.Controls.Add(this.cbValueTable);
            this.tcpOptions.Controls.Add(this.cbDischargeCurve);
            this.tcpOptions.Controls.Add(this.cbGeometryGraphic);
            this.tcpOptions.Controls.Add(this.cbConfigParametersTable);
            this.tcpOptions.Name = "tcpOptions";
            resources.ApplyResources(this.tcpOptions, "tcpOptions");
            // 
            // cbValueTable
            // 
            resources.ApplyResources(this.cbValueTable, "cbValueTable");
            this.cbValueTable.Name = "cbValueTable";
            this.cbValueTable.Properties.Caption = resources.GetString("cbValueTable.Properties.Caption");
            this.cbValueTable.CheckedChanged += new System.EventHandler(this.cbValueTable_CheckedChanged);
            // 
            // cbDischargeCurve
            // 
            resources.ApplyResources(this.cbDischargeCurve, "cbDischargeCurve");
            this.cbDischargeCurve.Name = "cbDischargeCurve";
            this.cbDischargeCurve.Properties.Caption = resources.GetString("cbDischargeCurve.Properties.Caption");
            this.cbDischargeCurve.CheckedChanged += new System.EventHandler(this.cbDischargeCurve_CheckedChanged);
            // 
            // cbGeometryGraphic
            // 
            resources.ApplyResources(this.cbGeometryGraphic, "cbGeometryGraphic");
            this.cbGeometryGraphic.Name = "cbGeometryGraphic";
            this.cbGeometryGraphic.Properties.Caption = resources.GetString("cbGeometryGraphic.Properties.Caption");
            this.cbGeometryGraphic.CheckedChanged += new System.EventHandler(this.cbGeometryGraphic_CheckedChanged);
            // 
            // cbConfigParametersTable
            // 
            this.cbConfigParametersTable.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbConfigParametersTable, "cbConfigParametersTable");
            this.cbConfigParametersTable.Name = "cbConfigParametersTable";
            this.cbConfigParametersTable.Properties.Caption = resources.GetString("cbConfigParametersTable.Properties.Caption");
            this.cbConfigParametersTable.CheckedChanged += new System.EventHandler(this.cbConfigParametersTable_CheckedChanged);
            // 
            // tcpReportInfo
            // 
            this.tcpReportInfo.Controls.Add(this.ddDate);
            this.tcpReportInfo.Controls.Add(this.laAddress);
            this.tcpReportInfo.Controls.Add(this.edtEditor);
            this.tcpReportInfo.Controls.Add(this.edtCity);
            this.tcpReportInfo.Controls.Add(this.edtStreet);
            this.tcpReportInfo.Controls.Add(this.edtFirstname);
            this.tcpReportInfo.Controls.Add(this.edtLastName);
            this.tcpReportInfo.Controls.Add(this.edtMeasurementPoint);
            this.tcpReportInfo.Controls.Add(this.edtConstruction);
            this.tcpReportInfo.Controls.Add(this.edtProject);
            this.tcpReportInfo.Controls.Add(this.laEditor);
            this.tcpReportInfo.Controls.Add(this.laCity);
            this.tcpReportInfo.Controls.Add(this.laStreet);
            this.tcpReportInfo.Controls.Add(this.laFirstname);
            this.tcpReportInfo.Controls.Add(this.laLastname);
            this.tcpReportInfo.Controls.Add(this.laMeasurementPoint);
            this.tcpReportInfo.Controls.Add(this.laConstruction);
            this.tcpReportInfo.Controls.Add(this.laProject);
            this.tcpReportInfo.Controls.Add(this.laMPName);
            this.tcpReportInfo.Name = "tcpReportInfo";
            resources.ApplyResources(this.tcpReportInfo, "tcpReportInfo");
            // 
            // ddDate
            // 
            this.ddDate.EditValue = null;
            resources.ApplyResources(this.ddDate, "ddDate");
            this.ddDate.Name = "ddDate";
            this.ddDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ddDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDate.Properties.Buttons"))))});
            this.ddDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddDate.EditValueChanged += new System.EventHandler(this.ddDate_EditValueChanged);
            // 
            // laAddress
            // 
            this.laAddress.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.laAddress.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.laAddress, "laAddress");
            this.laAddress.Name = "laAddress";
            // 
            // edtEditor
            // 
            resources.ApplyResources(this.edtEditor, "edtEditor");
            this.edtEditor.Name = "edtEditor";
            this.edtEditor.EditValueChanged += new System.EventHandler(this.edtEditor_EditValueChanged);
            // 
            // edtCity
            // 
            resources.ApplyResources(this.edtCity, "edtCity");
            this.edtCity.Name = "edtCity";
            this.edtCity.EditValueChanged += new System.EventHandler(this.edtCity_EditValueChanged);
            // 
            // edtStreet
            // 
            resources.ApplyResources(this.edtStreet, "edtStreet");
            this.edtStreet.Name = "edtStreet";
            this.edtStreet.EditValueChanged += new System.EventHandler(this.edtStreet_EditValueChanged);
            // 
            // edtFirstname
            // 
            resources.ApplyResources(this.edtFirstname, "edtFirstname");
            this.edtFirstname.Name = "edtFirstname";
            this.edtFirstname.EditValueChanged += new System.EventHandler(this.edtFirstname_EditValueChanged);
            // 
            // edtLastName
            // 
            resources.ApplyResources(this.edtLastName, "edtLastName");
            this.edtLastName.Name = "edtLastName";
            this.edtLastName.EditValueChanged += new System.EventHandler(this.edtLastName_EditValueChanged);
            // 
            // edtMeasurementPoint
            // 
            resources.ApplyResources(this.edtMeasurementPoint, "edtMeasurementPoint");
            this.edtMeasurementPoint.Name = "edtMeasurementPoint";
            this.edtMeasurementPoint.EditValueChanged += new System.EventHandler(this.edtMeasurementPoint_EditValueChanged);
            // 
            // edtConstruction
            // 
            resources.ApplyResources(this.edtConstruction, "edtConstruction");
            this.edtConstruction.Name = "edtConstruction";
            this.edtConstruction.EditValueChanged += new System.EventHandler(this.edtConstruction_EditValueChanged);
            // 
            // edtProject
            // 
            resources.ApplyResources(this.edtProject, "edtProject");
            this.edtProject.Name = "edtProject";
            this.edtProject.EditValueChanged += new System.EventHandler(this.edtProject_EditValueChanged);
            // 
            // laEditor
            // 
            resources.ApplyResources(this.laEditor, "laEditor");
            this.laEditor.Name = "laEditor";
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
            // laFirstname
            // 
            resources.ApplyResources(this.laFirstname, "laFirstname");
            this.laFirstname.Name = "laFirstname";
            // 
            // laLastname
            // 
            resources.ApplyResources(this.laLastname, "laLastname");
            this.laLastname.Name = "laLastname";
            // 
            // laMeasurementPoint
            // 
            resources.ApplyResources(this.laMeasurementPoint, "laMeasurementPoint");
            this.laMeasurementPoint.Name = "laMeasurementPoint";
            // 
            // laConstruction
            // 
            resources.ApplyResources(this.laConstruction, "laConstruction");
            this.laConstruction.Name = "laConstruction";
            // 
            // laProject
            // 
            resources.ApplyResources(this.laProject, "laProject");
            this.laProject.Name = "laProject";
            // 
            // laMPName
            // 
            resources.ApplyResources(this.laMPName, "laMPName");
            this.laMPName.Name = "laMPName";
            // 
            // GeometryProps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcGeometryConfig);
            this.Name = "GeometryProps";
            ((System.ComponentModel.ISupportInitialize)(this.tcGeometryConfig)).EndInit();
            this.tcGeometryConfig.ResumeLayout(false);
            this.tcpOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbValueTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDischargeCurve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGeometryGraphic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConfigParametersTable.Properties)).EndInit();
            this.tcpReportInfo.ResumeLayout(false);
            this.tcpReportInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFirstname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasurementPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConstruction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProject.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tcGeometryConfig;
        private DevExpress.XtraTab.XtraTabPage tcpOptions;
        private DevExpress.XtraTab.XtraTabPage tcpReportInfo;
        private DevExpress.XtraEditors.CheckEdit cbConfigParametersTable;
        private DevExpress.XtraEditors.CheckEdit cbValueTable;
        private DevExpress.XtraEditors.CheckEdit cbDischargeCurve;
        private DevExpress.XtraEditors.CheckEdit cbGeometryGraphic;
        private DevExpress.XtraEditors.TextEdit edtStreet;
        private DevExpress.XtraEditors.TextEdit edtFirstname;
        private DevExpress.XtraEditors.TextEdit edtLastName;
        private DevExpress.XtraEditors.TextEdit edtMeasurementPoint;
        private DevExpress.XtraEditors.TextEdit edtConstruction;
        private DevExpress.XtraEditors.TextEdit edtProject;
        private DevExpress.XtraEditors.LabelControl laEditor;
        private DevExpress.XtraEditors.LabelControl laCity;
        private DevExpress.XtraEditors.LabelControl laStreet;
        private DevExpress.XtraEditors.LabelControl laFirstname;
        private DevExpress.XtraEditors.LabelControl laLastname;
        private DevExpress.XtraEditors.LabelControl laMeasurementPoint;
        private DevExpress.XtraEditors.LabelControl laConstruction;
        private DevExpress.XtraEditors.LabelControl laProject;
        private DevExpress.XtraEditors.LabelControl laMPName;
        private DevExpress.XtraEditors.LabelControl laAddress;
        private DevExpress.XtraEditors.TextEdit edtEditor;
        private DevExpress.XtraEditors.TextEdit edtCity;
        private DevExpress.XtraEditors.DateEdit ddDate;
    }
}
