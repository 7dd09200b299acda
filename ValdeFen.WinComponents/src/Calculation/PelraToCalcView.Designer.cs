using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValdeFen.WinComponents.Units;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZedGraph;
using DevExpress.XtraGrid.Views.Grid;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class PelraToCalcView : XtraUserControl, IHostControl
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PelraToCalcView));
            this.tcPelraToPages = new DevExpress.XtraTab.XtraTabControl();
            this.tcpGeometries = new DevExpress.XtraTab.XtraTabPage();
            this.cbUseVelocity = new DevExpress.XtraEditors.CheckEdit();
            this.UC_Velocity = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Quantity = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Level = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.laMessage = new DevExpress.XtraEditors.LabelControl();
            this.la_ScalarVInput = new DevExpress.XtraEditors.LabelControl();
            this.la_ScalarResult = new DevExpress.XtraEditors.LabelControl();
            this.la_ScalarInput = new DevExpress.XtraEditors.LabelControl();
            this.tcGeometry = new DevExpress.XtraTab.XtraTabControl();
            this.tcpWeirs = new DevExpress.XtraTab.XtraTabPage();
            this.pcWeirUC = new DevExpress.XtraEditors.PanelControl();
            this.ddGeoWeir = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tcpOpenChannels = new DevExpress.XtraTab.XtraTabPage();
            this.pcOpenChannelUC = new DevExpress.XtraEditors.PanelControl();
            this.ddGeoOpenChannel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tcpPipe = new DevExpress.XtraTab.XtraTabPage();
            this.pcPipeUC = new DevExpress.XtraEditors.PanelControl();
            this.tcpEgg = new DevExpress.XtraTab.XtraTabPage();
            this.ddGeoEgg = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pcEggUC = new DevExpress.XtraEditors.PanelControl();
            this.tcpVenturi = new DevExpress.XtraTab.XtraTabPage();
            this.pcVenturiUC = new DevExpress.XtraEditors.PanelControl();
            this.ddGeoVenturi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tcpSlash = new DevExpress.XtraTab.XtraTabPage();
            this.pcDischargeSlashUC = new DevExpress.XtraEditors.PanelControl();
            this.tcpFreeProfiles = new DevExpress.XtraTab.XtraTabPage();
            this.ddGeoFreeProfile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pcFreeProfileUC = new DevExpress.XtraEditors.PanelControl();
            this.tcpRefData = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtpGeo1 = new DevExpress.XtraTab.XtraTabPage();
            this.pbGeometrie1 = new System.Windows.Forms.PictureBox();
            this.xtpPara1 = new DevExpress.XtraTab.XtraTabPage();
            this.gcGeoPara = new DevExpress.XtraGrid.GridControl();
            this.gvGeoPara = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.UC_Increment = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_StopLevel = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_StartLevel = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.tcDataVisualization = new DevExpress.XtraTab.XtraTabControl();
            this.tcpXYGraph = new DevExpress.XtraTab.XtraTabPage();
            this.pcXYPlot = new DevExpress.XtraEditors.PanelControl();
            this.tcpTable = new DevExpress.XtraTab.XtraTabPage();
            this.gcDataVisualization = new DevExpress.XtraGrid.GridControl();
            this.gvDataVisualization = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Height = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tcpReportDetails = new DevExpress.XtraTab.XtraTabPage();
            this.cbHideHF2 = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowTable = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowGraph = new DevExpress.XtraEditors.CheckEdit();
            this.edtMeasurementPoint = new DevExpress.XtraEditors.TextEdit();
            this.edtConstruction = new DevExpress.XtraEditors.TextEdit();
            this.edtEditor = new DevExpress.XtraEditors.TextEdit();
            this.edtCity = new DevExpress.XtraEditors.TextEdit();
            this.edtStreet = new DevExpress.XtraEditors.TextEdit();
            this.edtFirstname = new DevExpress.XtraEditors.TextEdit();
            this.edtLastname = new DevExpress.XtraEditors.TextEdit();
            this.laEditor = new DevExpress.XtraEditors.LabelControl();
            this.laCity = new DevExpress.XtraEditors.LabelControl();
            this.laStreet = new DevExpress.XtraEditors.LabelControl();
            this.laFirstname = new DevExpress.XtraEditors.LabelControl();
            this.laLastname = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.laMeasurementPoint = new DevExpress.XtraEditors.LabelControl();
            this.laConstruction = new DevExpress.XtraEditors.LabelControl();
            this.laProject = new DevExpress.XtraEditors.LabelControl();
            this.edtProject = new DevExpress.XtraEditors.TextEdit();
            this.ddDate = new DevExpress.XtraEditors.DateEdit();
            this.laMPName = new DevExpress.XtraEditors.LabelControl();
            this.laMessage2 = new DevExpress.XtraEditors.LabelControl();
            this.btnQTable = new DevExpress.XtraEditors.SimpleButton();
            this.btnQGraphic = new DevExpress.XtraEditors.SimpleButton();
            this.la_StartLevel = new DevExpress.XtraEditors.LabelControl();
            this.la_StopLevel = new DevExpress.XtraEditors.LabelControl();
            this.la_IncrementLevel = new DevExpress.XtraEditors.LabelControl();
            this.tcpCalculator = new DevExpress.XtraTab.XtraTabPage();
            this.laCalcError = new DevExpress.XtraEditors.LabelControl();
            this.la_CalcMethod = new DevExpress.XtraEditors.LabelControl();
            this.rbgCalculationMethod = new DevExpress.XtraEditors.RadioGroup();
            this.cbQ = new DevExpress.XtraEditors.CheckEdit();
            this.cbS = new DevExpress.XtraEditors.CheckEdit();
            this.cbK = new DevExpress.XtraEditors.CheckEdit();
            this.cbV = new DevExpress.XtraEditors.CheckEdit();
            this.cbH = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtpGeo2 = new DevExpress.XtraTab.XtraTabPage();
            this.pbGeometrie2 = new System.Windows.Forms.PictureBox();
            this.xtpGeoPara2 = new DevExpress.XtraTab.XtraTabPage();
            this.gcGeoPara2 = new DevExpress.XtraGrid.GridControl();
            this.gvGeoPara2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.la_CalcViscosity = new DevExpress.XtraEditors.LabelControl();
            this.UC_Viscosity = new UC_ConstValue();
            this.UC_CalcIncrement = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_CalcHMax = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_CalcFlowRate = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_CalcDecline = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_CalcRougness = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_CalcV = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_CalcH = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.btnFroude = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalcExport = new DevExpress.XtraEditors.SimpleButton();
            this.gcCalcResult = new DevExpress.XtraGrid.GridControl();
            this.gvCalcResult = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.la_CalcIncrement = new DevExpress.XtraEditors.LabelControl();
            this.la_CalcHMax = new DevExpress.XtraEditors.LabelControl();
            this.la_CalcDecline = new DevExpress.XtraEditors.LabelControl();
            this.la_CalcRoughness = new DevExpress.XtraEditors.LabelControl();
            this.la_CalcV = new DevExpress.XtraEditors.LabelControl();
            this.la_CalcLevel = new DevExpress.XtraEditors.LabelControl();
            this.la_CalcQ = new DevExpress.XtraEditors.LabelControl();
            this.tcpExaminationCertification = new DevExpress.XtraTab.XtraTabPage();
            this.rbgECCalibrationState = new DevExpress.XtraEditors.RadioGroup();
            this.btnECReport = new DevExpress.XtraEditors.SimpleButton();
            this.btnECRefreshGraphic = new DevExpress.XtraEditors.SimpleButton();
            this.cbECTrafficET = new DevExpress.XtraEditors.CheckEdit();
            this.cbECGuarantyET = new DevExpress.XtraEditors.CheckEdit();
            this.UC_ECTrafficET = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ECGuarantyET = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ECQmax = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.la_ECTrafficErrorThreshold = new DevExpress.XtraEditors.LabelControl();
            this.la_ECGuarantyErrorThreshold = new DevExpress.XtraEditors.LabelControl();
            this.la_ECQmax = new DevExpress.XtraEditors.LabelControl();
            this.tcExaminationCertification = new DevExpress.XtraTab.XtraTabControl();
            this.tcpECTable = new DevExpress.XtraTab.XtraTabPage();
            this.pcECTable = new DevExpress.XtraEditors.PanelControl();
            this.tcpECGraphic = new DevExpress.XtraTab.XtraTabPage();
            this.pcECGraphic = new DevExpress.XtraEditors.PanelControl();
            this.tcpECDetails = new DevExpress.XtraTab.XtraTabPage();
            this.cbHideHF1 = new DevExpress.XtraEditors.CheckEdit();
            this.cbECShowTable = new DevExpress.XtraEditors.CheckEdit();
            this.cbECShowGraph = new DevExpress.XtraEditors.CheckEdit();
            this.edtECMeasurementPoint = new DevExpress.XtraEditors.TextEdit();
            this.edtECConstruction = new DevExpress.XtraEditors.TextEdit();
            this.edtECEditor = new DevExpress.XtraEditors.TextEdit();
            this.edtECCity = new DevExpress.XtraEditors.TextEdit();
            this.edtECStreet = new DevExpress.XtraEditors.TextEdit();
            this.edtECFirstname = new DevExpress.XtraEditors.TextEdit();
            this.edtECLastname = new DevExpress.XtraEditors.TextEdit();
            this.la_ECEditor = new DevExpress.XtraEditors.LabelControl();
            this.la_ECCity = new DevExpress.XtraEditors.LabelControl();
            this.la_ECStreet = new DevExpress.XtraEditors.LabelControl();
            this.la_ECFirstname = new DevExpress.XtraEditors.LabelControl();
            this.la_ECLastname = new DevExpress.XtraEditors.LabelControl();
            this.la_ECContact = new DevExpress.XtraEditors.LabelControl();
            this.la_ECMeasurementPoint = new DevExpress.XtraEditors.LabelControl();
            this.la_ECContruction = new DevExpress.XtraEditors.LabelControl();
            this.la_ECProject = new DevExpress.XtraEditors.LabelControl();
            this.edtECProject = new DevExpress.XtraEditors.TextEdit();
            this.ddECDate = new DevExpress.XtraEditors.DateEdit();
            this.la_ECDate = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.pbGeometrie3 = new System.Windows.Forms.PictureBox();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.gcGeoPara3 = new DevExpress.XtraGrid.GridControl();
            this.gvGeoPara3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cGeoImage = new DevExpress.Utils.ImageCollection(this.components);
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave2GeoManager = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave2MP = new DevExpress.XtraEditors.SimpleButton();
            this.btnOverwrite = new DevExpress.XtraEditors.SimpleButton();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.tcPelraToPages)).BeginInit();
            this.tcPelraToPages.SuspendLayout();
            this.tcpGeometries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseVelocity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcGeometry)).BeginInit();
            this.tcGeometry.SuspendLayout();
            this.tcpWeirs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcWeirUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoWeir.Properties)).BeginInit();
            this.tcpOpenChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcOpenChannelUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoOpenChannel.Properties)).BeginInit();
            this.tcpPipe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcPipeUC)).BeginInit();
            this.tcpEgg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoEgg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEggUC)).BeginInit();
            this.tcpVenturi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcVenturiUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoVenturi.Properties)).BeginInit();
            this.tcpSlash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcDischargeSlashUC)).BeginInit();
            this.tcpFreeProfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoFreeProfile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFreeProfileUC)).BeginInit();
            this.tcpRefData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtpGeo1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGeometrie1)).BeginInit();
            this.xtpPara1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoPara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoPara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDataVisualization)).BeginInit();
            this.tcDataVisualization.SuspendLayout();
            this.tcpXYGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcXYPlot)).BeginInit();
            this.tcpTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDataVisualization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataVisualization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tcpReportDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideHF2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowGraph.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasurementPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConstruction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFirstname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLastname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties)).BeginInit();
            this.tcpCalculator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbgCalculationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtpGeo2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGeometrie2)).BeginInit();
            this.xtpGeoPara2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoPara2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoPara2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCalcResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCalcResult)).BeginInit();
            this.tcpExaminationCertification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbgECCalibrationState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECTrafficET.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECGuarantyET.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcExaminationCertification)).BeginInit();
            this.tcExaminationCertification.SuspendLayout();
            this.tcpECTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcECTable)).BeginInit();
            this.tcpECGraphic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcECGraphic)).BeginInit();
            this.tcpECDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideHF1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECShowTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECShowGraph.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECMeasurementPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECConstruction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECFirstname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECLastname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddECDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddECDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).BeginInit();
            this.xtraTabControl3.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGeometrie3)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoPara3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoPara3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cGeoImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // tcPelraToPages
            // 
            resources.ApplyResources(this.tcPelraToPages, "tcPelraToPages");
            this.tcPelraToPages.Name = "tcPelraToPages";
            this.tcPelraToPages.SelectedTabPage = this.tcpGeometries;
            this.tcPelraToPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpGeometries,
            this.tcpRefData,
            this.tcpCalculator,
            this.tcpExaminationCertification});
            this.tcPelraToPages.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcPelraToPages_SelectedPageChanged);
            // 
            // tcpGeometries
            // 
            this.tcpGeometries.Controls.Add(this.cbUseVelocity);
            this.tcpGeometries.Controls.Add(this.UC_Velocity);
            this.tcpGeometries.Controls.Add(this.UC_Quantity);
            this.tcpGeometries.Controls.Add(this.UC_Level);
            this.tcpGeometries.Controls.Add(this.laMessage);
            this.tcpGeometries.Controls.Add(this.la_ScalarVInput);
            this.tcpGeometries.Controls.Add(this.la_ScalarResult);
            this.tcpGeometries.Controls.Add(this.la_ScalarInput);
            this.tcpGeometries.Controls.Add(this.tcGeometry);
            this.tcpGeometries.Name = "tcpGeometries";
            resources.ApplyResources(this.tcpGeometries, "tcpGeometries");
            // 
            // cbUseVelocity
            // 
            resources.ApplyResources(this.cbUseVelocity, "cbUseVelocity");
            this.cbUseVelocity.Name = "cbUseVelocity";
            this.cbUseVelocity.Properties.Caption = resources.GetString("cbUseVelocity.Properties.Caption");
            this.cbUseVelocity.CheckedChanged += new System.EventHandler(this.cbUseVelocity_CheckedChanged);
            // 
            // UC_Velocity
            // 
            this.UC_Velocity.BaseValue = System.Double.NaN;
            this.UC_Velocity.DisplayValue = System.Double.NaN;
            this.UC_Velocity.IsEnableEditField = true;
            this.UC_Velocity.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Velocity, "UC_Velocity");
            this.UC_Velocity.Max = System.Double.MaxValue;
            this.UC_Velocity.Min = System.Double.MinValue;
            this.UC_Velocity.Name = "UC_Velocity";
            this.UC_Velocity.Unit = null;
            // 
            // UC_Quantity
            // 
            this.UC_Quantity.BaseValue = System.Double.NaN;
            this.UC_Quantity.DisplayValue = System.Double.NaN;
            this.UC_Quantity.IsEnableEditField = true;
            this.UC_Quantity.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Quantity, "UC_Quantity");
            this.UC_Quantity.Max = System.Double.MaxValue;
            this.UC_Quantity.Min = System.Double.MinValue;
            this.UC_Quantity.Name = "UC_Quantity";
            this.UC_Quantity.Unit = null;
            // 
            // UC_Level
            // 
            this.UC_Level.BaseValue = System.Double.NaN;
            this.UC_Level.DisplayValue = System.Double.NaN;
            this.UC_Level.IsEnableEditField = true;
            this.UC_Level.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Level, "UC_Level");
            this.UC_Level.Max = System.Double.MaxValue;
            this.UC_Level.Min = System.Double.MinValue;
            this.UC_Level.Name = "UC_Level";
            this.UC_Level.Unit = null;
            // 
            // laMessage
            // 
            this.laMessage.AllowHtmlString = true;
            this.laMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.laMessage.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.laMessage, "laMessage");
            this.laMessage.Name = "laMessage";
            // 
            // la_ScalarVInput
            // 
            resources.ApplyResources(this.la_ScalarVInput, "la_ScalarVInput");
            this.la_ScalarVInput.Name = "la_ScalarVInput";
            // 
            // la_ScalarResult
            // 
            resources.ApplyResources(this.la_ScalarResult, "la_ScalarResult");
            this.la_ScalarResult.Name = "la_ScalarResult";
            // 
            // la_ScalarInput
            // 
            resources.ApplyResources(this.la_ScalarInput, "la_ScalarInput");
            this.la_ScalarInput.Name = "la_ScalarInput";
            // 
            // tcGeometry
            // 
            this.tcGeometry.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tcGeometry, "tcGeometry");
            this.tcGeometry.Name = "tcGeometry";
            this.tcGeometry.SelectedTabPage = this.tcpWeirs;
            this.tcGeometry.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpWeirs,
            this.tcpOpenChannels,
            this.tcpPipe,
            this.tcpEgg,
            this.tcpVenturi,
            this.tcpSlash,
            this.tcpFreeProfiles});
            this.tcGeometry.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcGeometry_SelectedPageChanged);
            // 
            // tcpWeirs
            // 
            this.tcpWeirs.Controls.Add(this.pcWeirUC);
            this.tcpWeirs.Controls.Add(this.ddGeoWeir);
            this.tcpWeirs.Name = "tcpWeirs";
            resources.ApplyResources(this.tcpWeirs, "tcpWeirs");
            // 
            // pcWeirUC
            // 
            resources.ApplyResources(this.pcWeirUC, "pcWeirUC");
            this.pcWeirUC.Name = "pcWeirUC";
            // 
            // ddGeoWeir
            // 
            resources.ApplyResources(this.ddGeoWeir, "ddGeoWeir");
            this.ddGeoWeir.Name = "ddGeoWeir";
            this.ddGeoWeir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddGeoWeir.Properties.Buttons"))))});
            this.ddGeoWeir.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddGeoWeir.SelectedIndexChanged += new System.EventHandler(this.ddGeoWeir_SelectedIndexChanged);
            // 
            // tcpOpenChannels
            // 
            this.tcpOpenChannels.Controls.Add(this.pcOpenChannelUC);
            this.tcpOpenChannels.Controls.Add(this.ddGeoOpenChannel);
            this.tcpOpenChannels.Name = "tcpOpenChannels";
            resources.ApplyResources(this.tcpOpenChannels, "tcpOpenChannels");
            // 
            // pcOpenChannelUC
            // 
            resources.ApplyResources(this.pcOpenChannelUC, "pcOpenChannelUC");
            this.pcOpenChannelUC.Name = "pcOpenChannelUC";
            // 
            // ddGeoOpenChannel
            // 
            resources.ApplyResources(this.ddGeoOpenChannel, "ddGeoOpenChannel");
            this.ddGeoOpenChannel.Name = "ddGeoOpenChannel";
            this.ddGeoOpenChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddGeoOpenChannel.Properties.Buttons"))))});
            this.ddGeoOpenChannel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddGeoOpenChannel.SelectedIndexChanged += new System.EventHandler(this.ddGeoOpenChannel_SelectedIndexChanged);
            // 
            // tcpPipe
            // 
            this.tcpPipe.Controls.Add(this.pcPipeUC);
            this.tcpPipe.Name = "tcpPipe";
            resources.ApplyResources(this.tcpPipe, "tcpPipe");
            // 
            // pcPipeUC
            // 
            resources.ApplyResources(this.pcPipeUC, "pcPipeUC");
            this.pcPipeUC.Name = "pcPipeUC";
            // 
            // tcpEgg
            // 
            this.tcpEgg.Controls.Add(this.ddGeoEgg);
            this.tcpEgg.Controls.Add(this.pcEggUC);
            this.tcpEgg.Name = "tcpEgg";
            resources.ApplyResources(this.tcpEgg, "tcpEgg");
            // 
            // ddGeoEgg
            // 
            resources.ApplyResources(this.ddGeoEgg, "ddGeoEgg");
            this.ddGeoEgg.Name = "ddGeoEgg";
            this.ddGeoEgg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddGeoEgg.Properties.Buttons"))))});
            this.ddGeoEgg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddGeoEgg.SelectedIndexChanged += new System.EventHandler(this.ddGeoEgg_SelectedIndexChanged);
            // 
            // pcEggUC
            // 
            resources.ApplyResources(this.pcEggUC, "pcEggUC");
            this.pcEggUC.Name = "pcEggUC";
            // 
            // tcpVenturi
            // 
            this.tcpVenturi.Controls.Add(this.pcVenturiUC);
            this.tcpVenturi.Controls.Add(this.ddGeoVenturi);
            this.tcpVenturi.Name = "tcpVenturi";
            resources.ApplyResources(this.tcpVenturi, "tcpVenturi");
            // 
            // pcVenturiUC
            // 
            resources.ApplyResources(this.pcVenturiUC, "pcVenturiUC");
            this.pcVenturiUC.Name = "pcVenturiUC";
            // 
            // ddGeoVenturi
            // 
            resources.ApplyResources(this.ddGeoVenturi, "ddGeoVenturi");
            this.ddGeoVenturi.Name = "ddGeoVenturi";
            this.ddGeoVenturi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddGeoVenturi.Properties.Buttons"))))});
            this.ddGeoVenturi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddGeoVenturi.SelectedIndexChanged += new System.EventHandler(this.ddGeoVenturi_SelectedIndexChanged);
            // 
            // tcpSlash
            // 
            this.tcpSlash.Controls.Add(this.pcDischargeSlashUC);
            this.tcpSlash.Name = "tcpSlash";
            resources.ApplyResources(this.tcpSlash, "tcpSlash");
            // 
            // pcDischargeSlashUC
            // 
            resources.ApplyResources(this.pcDischargeSlashUC, "pcDischargeSlashUC");
            this.pcDischargeSlashUC.Name = "pcDischargeSlashUC";
            // 
            // tcpFreeProfiles
            // 
            this.tcpFreeProfiles.Controls.Add(this.ddGeoFreeProfile);
            this.tcpFreeProfiles.Controls.Add(this.pcFreeProfileUC);
            this.tcpFreeProfiles.Name = "tcpFreeProfiles";
            resources.ApplyResources(this.tcpFreeProfiles, "tcpFreeProfiles");
            // 
            // ddGeoFreeProfile
            // 
            resources.ApplyResources(this.ddGeoFreeProfile, "ddGeoFreeProfile");
            this.ddGeoFreeProfile.Name = "ddGeoFreeProfile";
            this.ddGeoFreeProfile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddGeoFreeProfile.Properties.Buttons"))))});
            this.ddGeoFreeProfile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddGeoFreeProfile.SelectedIndexChanged += new System.EventHandler(this.ddGeoFreeProfile_SelectedIndexChanged);
            // 
            // pcFreeProfileUC
            // 
            resources.ApplyResources(this.pcFreeProfileUC, "pcFreeProfileUC");
            this.pcFreeProfileUC.Name = "pcFreeProfileUC";
            // 
            // tcpRefData
            // 
            this.tcpRefData.Controls.Add(this.xtraTabControl1);
            this.tcpRefData.Controls.Add(this.UC_Increment);
            this.tcpRefData.Controls.Add(this.UC_StopLevel);
            this.tcpRefData.Controls.Add(this.UC_StartLevel);
            this.tcpRefData.Controls.Add(this.tcDataVisualization);
            this.tcpRefData.Controls.Add(this.laMessage2);
            this.tcpRefData.Controls.Add(this.btnQTable);
            this.tcpRefData.Controls.Add(this.btnQGraphic);
            this.tcpRefData.Controls.Add(this.la_StartLevel);
            this.tcpRefData.Controls.Add(this.la_StopLevel);
            this.tcpRefData.Controls.Add(this.la_IncrementLevel);
            this.tcpRefData.Name = "tcpRefData";
            resources.ApplyResources(this.tcpRefData, "tcpRefData");
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtpGeo1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpGeo1,
            this.xtpPara1});
            // 
            // xtpGeo1
            // 
            this.xtpGeo1.Controls.Add(this.pbGeometrie1);
            this.xtpGeo1.Name = "xtpGeo1";
            resources.ApplyResources(this.xtpGeo1, "xtpGeo1");
            // 
            // pbGeometrie1
            // 
            resources.ApplyResources(this.pbGeometrie1, "pbGeometrie1");
            this.pbGeometrie1.Name = "pbGeometrie1";
            this.pbGeometrie1.TabStop = false;
            // 
            // xtpPara1
            // 
            this.xtpPara1.Controls.Add(this.gcGeoPara);
            this.xtpPara1.Name = "xtpPara1";
            resources.ApplyResources(this.xtpPara1, "xtpPara1");
            // 
            // gcGeoPara
            // 
            resources.ApplyResources(this.gcGeoPara, "gcGeoPara");
            this.gcGeoPara.MainView = this.gvGeoPara;
            this.gcGeoPara.Name = "gcGeoPara";
            this.gcGeoPara.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGeoPara});
            // 
            // gvGeoPara
            // 
            this.gvGeoPara.BestFitMaxRowCount = 10;
            this.gvGeoPara.GridControl = this.gcGeoPara;
            this.gvGeoPara.Name = "gvGeoPara";
            this.gvGeoPara.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoPara.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoPara.OptionsBehavior.Editable = false;
            this.gvGeoPara.OptionsBehavior.ReadOnly = true;
            this.gvGeoPara.OptionsCustomization.AllowColumnMoving = false;
            this.gvGeoPara.OptionsCustomization.AllowFilter = false;
            this.gvGeoPara.OptionsCustomization.AllowGroup = false;
            this.gvGeoPara.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvGeoPara.OptionsCustomization.AllowSort = false;
            this.gvGeoPara.OptionsMenu.EnableColumnMenu = false;
            this.gvGeoPara.OptionsMenu.EnableFooterMenu = false;
            this.gvGeoPara.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvGeoPara.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvGeoPara.OptionsView.ShowGroupPanel = false;
            this.gvGeoPara.OptionsView.ShowIndicator = false;
            // 
            // UC_Increment
            // 
            this.UC_Increment.BaseValue = System.Double.NaN;
            this.UC_Increment.DisplayValue = System.Double.NaN;
            this.UC_Increment.IsEnableEditField = true;
            this.UC_Increment.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Increment, "UC_Increment");
            this.UC_Increment.Max = System.Double.MaxValue;
            this.UC_Increment.Min = System.Double.MinValue;
            this.UC_Increment.Name = "UC_Increment";
            this.UC_Increment.Unit = null;
            // 
            // UC_StopLevel
            // 
            this.UC_StopLevel.BaseValue = System.Double.NaN;
            this.UC_StopLevel.DisplayValue = System.Double.NaN;
            this.UC_StopLevel.IsEnableEditField = true;
            this.UC_StopLevel.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_StopLevel, "UC_StopLevel");
            this.UC_StopLevel.Max = System.Double.MaxValue;
            this.UC_StopLevel.Min = System.Double.MinValue;
            this.UC_StopLevel.Name = "UC_StopLevel";
            this.UC_StopLevel.Unit = null;
            // 
            // UC_StartLevel
            // 
            this.UC_StartLevel.BaseValue = System.Double.NaN;
            this.UC_StartLevel.DisplayValue = System.Double.NaN;
            this.UC_StartLevel.IsEnableEditField = true;
            this.UC_StartLevel.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_StartLevel, "UC_StartLevel");
            this.UC_StartLevel.Max = System.Double.MaxValue;
            this.UC_StartLevel.Min = System.Double.MinValue;
            this.UC_StartLevel.Name = "UC_StartLevel";
            this.UC_StartLevel.Unit = null;
            // 
            // tcDataVisualization
            // 
            resources.ApplyResources(this.tcDataVisualization, "tcDataVisualization");
            this.tcDataVisualization.Name = "tcDataVisualization";
            this.tcDataVisualization.SelectedTabPage = this.tcpXYGraph;
            this.tcDataVisualization.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpXYGraph,
            this.tcpTable,
            this.tcpReportDetails});
            // 
            // tcpXYGraph
            // 
            this.tcpXYGraph.Controls.Add(this.pcXYPlot);
            this.tcpXYGraph.Name = "tcpXYGraph";
            resources.ApplyResources(this.tcpXYGraph, "tcpXYGraph");
            // 
            // pcXYPlot
            // 
            resources.ApplyResources(this.pcXYPlot, "pcXYPlot");
            this.pcXYPlot.Name = "pcXYPlot";
            // 
            // tcpTable
            // 
            this.tcpTable.Controls.Add(this.gcDataVisualization);
            this.tcpTable.Name = "tcpTable";
            resources.ApplyResources(this.tcpTable, "tcpTable");
            // 
            // gcDataVisualization
            // 
            resources.ApplyResources(this.gcDataVisualization, "gcDataVisualization");
            this.gcDataVisualization.MainView = this.gvDataVisualization;
            this.gcDataVisualization.Name = "gcDataVisualization";
            this.gcDataVisualization.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDataVisualization,
            this.gridView2,
            this.gridView1});
            // 
            // gvDataVisualization
            // 
            this.gvDataVisualization.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Height,
            this.Quantity});
            this.gvDataVisualization.GridControl = this.gcDataVisualization;
            this.gvDataVisualization.Name = "gvDataVisualization";
            this.gvDataVisualization.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataVisualization.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataVisualization.OptionsBehavior.Editable = false;
            this.gvDataVisualization.OptionsCustomization.AllowColumnMoving = false;
            this.gvDataVisualization.OptionsCustomization.AllowFilter = false;
            this.gvDataVisualization.OptionsCustomization.AllowGroup = false;
            this.gvDataVisualization.OptionsView.ShowGroupPanel = false;
            // 
            // Height
            // 
            resources.ApplyResources(this.Height, "Height");
            this.Height.FieldName = "Height";
            this.Height.Name = "Height";
            this.Height.OptionsColumn.AllowEdit = false;
            this.Height.OptionsColumn.AllowMove = false;
            // 
            // Quantity
            // 
            resources.ApplyResources(this.Quantity, "Quantity");
            this.Quantity.FieldName = "Quantity";
            this.Quantity.Name = "Quantity";
            this.Quantity.OptionsColumn.AllowEdit = false;
            this.Quantity.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcDataVisualization;
            this.gridView2.Name = "gridView2";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcDataVisualization;
            this.gridView1.Name = "gridView1";
            // 
            // tcpReportDetails
            // 
            this.tcpReportDetails.Controls.Add(this.cbHideHF2);
            this.tcpReportDetails.Controls.Add(this.cbShowTable);
            this.tcpReportDetails.Controls.Add(this.cbShowGraph);
            this.tcpReportDetails.Controls.Add(this.edtMeasurementPoint);
            this.tcpReportDetails.Controls.Add(this.edtConstruction);
            this.tcpReportDetails.Controls.Add(this.edtEditor);
            this.tcpReportDetails.Controls.Add(this.edtCity);
            this.tcpReportDetails.Controls.Add(this.edtStreet);
            this.tcpReportDetails.Controls.Add(this.edtFirstname);
            this.tcpReportDetails.Controls.Add(this.edtLastname);
            this.tcpReportDetails.Controls.Add(this.laEditor);
            this.tcpReportDetails.Controls.Add(this.laCity);
            this.tcpReportDetails.Controls.Add(this.laStreet);
            this.tcpReportDetails.Controls.Add(this.laFirstname);
            this.tcpReportDetails.Controls.Add(this.laLastname);
            this.tcpReportDetails.Controls.Add(this.labelControl3);
            this.tcpReportDetails.Controls.Add(this.laMeasurementPoint);
            this.tcpReportDetails.Controls.Add(this.laConstruction);
            this.tcpReportDetails.Controls.Add(this.laProject);
            this.tcpReportDetails.Controls.Add(this.edtProject);
            this.tcpReportDetails.Controls.Add(this.ddDate);
            this.tcpReportDetails.Controls.Add(this.laMPName);
            this.tcpReportDetails.Name = "tcpReportDetails";
            resources.ApplyResources(this.tcpReportDetails, "tcpReportDetails");
            // 
            // cbHideHF2
            // 
            resources.ApplyResources(this.cbHideHF2, "cbHideHF2");
            this.cbHideHF2.Name = "cbHideHF2";
            this.cbHideHF2.Properties.AllowHtmlString = true;
            this.cbHideHF2.Properties.Appearance.Options.UseTextOptions = true;
            this.cbHideHF2.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cbHideHF2.Properties.AutoHeight = ((bool)(resources.GetObject("cbHideHF2.Properties.AutoHeight")));
            this.cbHideHF2.Properties.Caption = resources.GetString("cbHideHF2.Properties.Caption");
            // 
            // cbShowTable
            // 
            resources.ApplyResources(this.cbShowTable, "cbShowTable");
            this.cbShowTable.Name = "cbShowTable";
            this.cbShowTable.Properties.Caption = resources.GetString("cbShowTable.Properties.Caption");
            // 
            // cbShowGraph
            // 
            resources.ApplyResources(this.cbShowGraph, "cbShowGraph");
            this.cbShowGraph.Name = "cbShowGraph";
            this.cbShowGraph.Properties.Caption = resources.GetString("cbShowGraph.Properties.Caption");
            // 
            // edtMeasurementPoint
            // 
            resources.ApplyResources(this.edtMeasurementPoint, "edtMeasurementPoint");
            this.edtMeasurementPoint.Name = "edtMeasurementPoint";
            // 
            // edtConstruction
            // 
            resources.ApplyResources(this.edtConstruction, "edtConstruction");
            this.edtConstruction.Name = "edtConstruction";
            // 
            // edtEditor
            // 
            resources.ApplyResources(this.edtEditor, "edtEditor");
            this.edtEditor.Name = "edtEditor";
            // 
            // edtCity
            // 
            resources.ApplyResources(this.edtCity, "edtCity");
            this.edtCity.Name = "edtCity";
            // 
            // edtStreet
            // 
            resources.ApplyResources(this.edtStreet, "edtStreet");
            this.edtStreet.Name = "edtStreet";
            // 
            // edtFirstname
            // 
            resources.ApplyResources(this.edtFirstname, "edtFirstname");
            this.edtFirstname.Name = "edtFirstname";
            // 
            // edtLastname
            // 
            resources.ApplyResources(this.edtLastname, "edtLastname");
            this.edtLastname.Name = "edtLastname";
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
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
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
            // edtProject
            // 
            resources.ApplyResources(this.edtProject, "edtProject");
            this.edtProject.Name = "edtProject";
            // 
            // ddDate
            // 
            this.ddDate.EditValue = null;
            resources.ApplyResources(this.ddDate, "ddDate");
            this.ddDate.Name = "ddDate";
            this.ddDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.ddDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDate.Properties.Buttons"))))});
            this.ddDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // laMPName
            // 
            resources.ApplyResources(this.laMPName, "laMPName");
            this.laMPName.Name = "laMPName";
            // 
            // laMessage2
            // 
            this.laMessage2.AllowHtmlString = true;
            this.laMessage2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.laMessage2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.laMessage2, "laMessage2");
            this.laMessage2.Name = "laMessage2";
            // 
            // btnQTable
            // 
            resources.ApplyResources(this.btnQTable, "btnQTable");
            this.btnQTable.Name = "btnQTable";
            this.btnQTable.Click += new System.EventHandler(this.btnQTable_Click);
            // 
            // btnQGraphic
            // 
            resources.ApplyResources(this.btnQGraphic, "btnQGraphic");
            this.btnQGraphic.Name = "btnQGraphic";
            this.btnQGraphic.Click += new System.EventHandler(this.btnQGraphic_Click);
            // 
            // la_StartLevel
            // 
            resources.ApplyResources(this.la_StartLevel, "la_StartLevel");
            this.la_StartLevel.Name = "la_StartLevel";
            // 
            // la_StopLevel
            // 
            resources.ApplyResources(this.la_StopLevel, "la_StopLevel");
            this.la_StopLevel.Name = "la_StopLevel";
            // 
            // la_IncrementLevel
            // 
            resources.ApplyResources(this.la_IncrementLevel, "la_IncrementLevel");
            this.la_IncrementLevel.Name = "la_IncrementLevel";
            // 
            // tcpCalculator
            // 
            this.tcpCalculator.Controls.Add(this.laCalcError);
            this.tcpCalculator.Controls.Add(this.la_CalcMethod);
            this.tcpCalculator.Controls.Add(this.rbgCalculationMethod);
            this.tcpCalculator.Controls.Add(this.cbQ);
            this.tcpCalculator.Controls.Add(this.cbS);
            this.tcpCalculator.Controls.Add(this.cbK);
            this.tcpCalculator.Controls.Add(this.cbV);
            this.tcpCalculator.Controls.Add(this.cbH);
            this.tcpCalculator.Controls.Add(this.xtraTabControl2);
            this.tcpCalculator.Controls.Add(this.la_CalcViscosity);
            this.tcpCalculator.Controls.Add(this.UC_Viscosity);
            this.tcpCalculator.Controls.Add(this.UC_CalcIncrement);
            this.tcpCalculator.Controls.Add(this.UC_CalcHMax);
            this.tcpCalculator.Controls.Add(this.UC_CalcFlowRate);
            this.tcpCalculator.Controls.Add(this.UC_CalcDecline);
            this.tcpCalculator.Controls.Add(this.UC_CalcRougness);
            this.tcpCalculator.Controls.Add(this.UC_CalcV);
            this.tcpCalculator.Controls.Add(this.UC_CalcH);
            this.tcpCalculator.Controls.Add(this.btnFroude);
            this.tcpCalculator.Controls.Add(this.btnCalcExport);
            this.tcpCalculator.Controls.Add(this.gcCalcResult);
            this.tcpCalculator.Controls.Add(this.la_CalcIncrement);
            this.tcpCalculator.Controls.Add(this.la_CalcHMax);
            this.tcpCalculator.Controls.Add(this.la_CalcDecline);
            this.tcpCalculator.Controls.Add(this.la_CalcRoughness);
            this.tcpCalculator.Controls.Add(this.la_CalcV);
            this.tcpCalculator.Controls.Add(this.la_CalcLevel);
            this.tcpCalculator.Controls.Add(this.la_CalcQ);
            this.tcpCalculator.Name = "tcpCalculator";
            this.tcpCalculator.PageEnabled = false;
            resources.ApplyResources(this.tcpCalculator, "tcpCalculator");
            // 
            // laCalcError
            // 
            this.laCalcError.AllowHtmlString = true;
            this.laCalcError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.laCalcError.Appearance.Options.UseForeColor = true;
            this.laCalcError.Appearance.Options.UseTextOptions = true;
            this.laCalcError.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.laCalcError.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.laCalcError, "laCalcError");
            this.laCalcError.Name = "laCalcError";
            // 
            // la_CalcMethod
            // 
            resources.ApplyResources(this.la_CalcMethod, "la_CalcMethod");
            this.la_CalcMethod.Name = "la_CalcMethod";
            // 
            // rbgCalculationMethod
            // 
            resources.ApplyResources(this.rbgCalculationMethod, "rbgCalculationMethod");
            this.rbgCalculationMethod.Name = "rbgCalculationMethod";
            this.rbgCalculationMethod.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgCalculationMethod.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgCalculationMethod.Properties.Items1"))});
            this.rbgCalculationMethod.SelectedIndexChanged += new System.EventHandler(this.rgCalculationMethod_SelectedIndexChanged);
            // 
            // cbQ
            // 
            resources.ApplyResources(this.cbQ, "cbQ");
            this.cbQ.Name = "cbQ";
            this.cbQ.Properties.Caption = ResWinComponents.String;
            this.cbQ.CheckedChanged += new System.EventHandler(this.cbQ_CheckedChanged);
            // 
            // cbS
            // 
            resources.ApplyResources(this.cbS, "cbS");
            this.cbS.Name = "cbS";
            this.cbS.Properties.Caption = ResWinComponents.String;
            this.cbS.CheckedChanged += new System.EventHandler(this.cbS_CheckedChanged);
            // 
            // cbK
            // 
            resources.ApplyResources(this.cbK, "cbK");
            this.cbK.Name = "cbK";
            this.cbK.Properties.Caption = ResWinComponents.String;
            this.cbK.CheckedChanged += new System.EventHandler(this.cbK_CheckedChanged);
            // 
            // cbV
            // 
            resources.ApplyResources(this.cbV, "cbV");
            this.cbV.Name = "cbV";
            this.cbV.Properties.Caption = ResWinComponents.String;
            this.cbV.CheckedChanged += new System.EventHandler(this.cbV_CheckedChanged);
            // 
            // cbH
            // 
            resources.ApplyResources(this.cbH, "cbH");
            this.cbH.Name = "cbH";
            this.cbH.Properties.Caption = ResWinComponents.String;
            this.cbH.CheckedChanged += new System.EventHandler(this.cbH_CheckedChanged);
            // 
            // xtraTabControl2
            // 
            resources.ApplyResources(this.xtraTabControl2, "xtraTabControl2");
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtpGeo2;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpGeo2,
            this.xtpGeoPara2});
            // 
            // xtpGeo2
            // 
            this.xtpGeo2.Controls.Add(this.pbGeometrie2);
            this.xtpGeo2.Name = "xtpGeo2";
            resources.ApplyResources(this.xtpGeo2, "xtpGeo2");
            // 
            // pbGeometrie2
            // 
            resources.ApplyResources(this.pbGeometrie2, "pbGeometrie2");
            this.pbGeometrie2.Name = "pbGeometrie2";
            this.pbGeometrie2.TabStop = false;
            // 
            // xtpGeoPara2
            // 
            this.xtpGeoPara2.Controls.Add(this.gcGeoPara2);
            this.xtpGeoPara2.Name = "xtpGeoPara2";
            resources.ApplyResources(this.xtpGeoPara2, "xtpGeoPara2");
            // 
            // gcGeoPara2
            // 
            resources.ApplyResources(this.gcGeoPara2, "gcGeoPara2");
            this.gcGeoPara2.MainView = this.gvGeoPara2;
            this.gcGeoPara2.Name = "gcGeoPara2";
            this.gcGeoPara2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGeoPara2});
            // 
            // gvGeoPara2
            // 
            this.gvGeoPara2.BestFitMaxRowCount = 10;
            this.gvGeoPara2.GridControl = this.gcGeoPara2;
            this.gvGeoPara2.Name = "gvGeoPara2";
            this.gvGeoPara2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoPara2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoPara2.OptionsBehavior.Editable = false;
            this.gvGeoPara2.OptionsBehavior.ReadOnly = true;
            this.gvGeoPara2.OptionsCustomization.AllowColumnMoving = false;
            this.gvGeoPara2.OptionsCustomization.AllowFilter = false;
            this.gvGeoPara2.OptionsCustomization.AllowGroup = false;
            this.gvGeoPara2.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvGeoPara2.OptionsCustomization.AllowSort = false;
            this.gvGeoPara2.OptionsMenu.EnableColumnMenu = false;
            this.gvGeoPara2.OptionsMenu.EnableFooterMenu = false;
            this.gvGeoPara2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvGeoPara2.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvGeoPara2.OptionsView.ShowGroupPanel = false;
            this.gvGeoPara2.OptionsView.ShowIndicator = false;
            // 
            // la_CalcViscosity
            // 
            resources.ApplyResources(this.la_CalcViscosity, "la_CalcViscosity");
            this.la_CalcViscosity.Name = "la_CalcViscosity";
            // 
            // UC_Viscosity
            // 
            this.UC_Viscosity.ConfigValue = System.Double.NaN;
            resources.ApplyResources(this.UC_Viscosity, "UC_Viscosity");
            this.UC_Viscosity.Name = "UC_Viscosity";
            this.UC_Viscosity.Type = UC_ConstValue.ConfigTypes.Roughness;
            this.UC_Viscosity.Unit = null;
            // 
            // UC_CalcIncrement
            // 
            this.UC_CalcIncrement.BaseValue = System.Double.NaN;
            this.UC_CalcIncrement.DisplayValue = System.Double.NaN;
            resources.ApplyResources(this.UC_CalcIncrement, "UC_CalcIncrement");
            this.UC_CalcIncrement.IsEnableEditField = true;
            this.UC_CalcIncrement.IsEnableUnitField = true;
            this.UC_CalcIncrement.Max = System.Double.MaxValue;
            this.UC_CalcIncrement.Min = System.Double.MinValue;
            this.UC_CalcIncrement.Name = "UC_CalcIncrement";
            this.UC_CalcIncrement.Unit = null;
            // 
            // UC_CalcHMax
            // 
            this.UC_CalcHMax.BaseValue = System.Double.NaN;
            this.UC_CalcHMax.DisplayValue = System.Double.NaN;
            resources.ApplyResources(this.UC_CalcHMax, "UC_CalcHMax");
            this.UC_CalcHMax.IsEnableEditField = true;
            this.UC_CalcHMax.IsEnableUnitField = true;
            this.UC_CalcHMax.Max = System.Double.MaxValue;
            this.UC_CalcHMax.Min = System.Double.MinValue;
            this.UC_CalcHMax.Name = "UC_CalcHMax";
            this.UC_CalcHMax.Unit = null;
            // 
            // UC_CalcFlowRate
            // 
            this.UC_CalcFlowRate.BaseValue = System.Double.NaN;
            this.UC_CalcFlowRate.DisplayValue = System.Double.NaN;
            this.UC_CalcFlowRate.IsEnableEditField = true;
            this.UC_CalcFlowRate.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_CalcFlowRate, "UC_CalcFlowRate");
            this.UC_CalcFlowRate.Max = System.Double.MaxValue;
            this.UC_CalcFlowRate.Min = System.Double.MinValue;
            this.UC_CalcFlowRate.Name = "UC_CalcFlowRate";
            this.UC_CalcFlowRate.Unit = null;
            // 
            // UC_CalcDecline
            // 
            this.UC_CalcDecline.BaseValue = System.Double.NaN;
            this.UC_CalcDecline.DisplayValue = System.Double.NaN;
            resources.ApplyResources(this.UC_CalcDecline, "UC_CalcDecline");
            this.UC_CalcDecline.IsEnableEditField = true;
            this.UC_CalcDecline.IsEnableUnitField = true;
            this.UC_CalcDecline.Max = System.Double.MaxValue;
            this.UC_CalcDecline.Min = System.Double.MinValue;
            this.UC_CalcDecline.Name = "UC_CalcDecline";
            this.UC_CalcDecline.Unit = null;
            // 
            // UC_CalcRougness
            // 
            this.UC_CalcRougness.BaseValue = System.Double.NaN;
            this.UC_CalcRougness.DisplayValue = System.Double.NaN;
            resources.ApplyResources(this.UC_CalcRougness, "UC_CalcRougness");
            this.UC_CalcRougness.IsEnableEditField = true;
            this.UC_CalcRougness.IsEnableUnitField = true;
            this.UC_CalcRougness.Max = System.Double.MaxValue;
            this.UC_CalcRougness.Min = System.Double.MinValue;
            this.UC_CalcRougness.Name = "UC_CalcRougness";
            this.UC_CalcRougness.Unit = null;
            // 
            // UC_CalcV
            // 
            this.UC_CalcV.BaseValue = System.Double.NaN;
            this.UC_CalcV.DisplayValue = System.Double.NaN;
            this.UC_CalcV.IsEnableEditField = true;
            this.UC_CalcV.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_CalcV, "UC_CalcV");
            this.UC_CalcV.Max = System.Double.MaxValue;
            this.UC_CalcV.Min = System.Double.MinValue;
            this.UC_CalcV.Name = "UC_CalcV";
            this.UC_CalcV.Unit = null;
            // 
            // UC_CalcH
            // 
            this.UC_CalcH.BaseValue = System.Double.NaN;
            this.UC_CalcH.DisplayValue = System.Double.NaN;
            this.UC_CalcH.IsEnableEditField = true;
            this.UC_CalcH.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_CalcH, "UC_CalcH");
            this.UC_CalcH.Max = System.Double.MaxValue;
            this.UC_CalcH.Min = System.Double.MinValue;
            this.UC_CalcH.Name = "UC_CalcH";
            this.UC_CalcH.Unit = null;
            // 
            // btnFroude
            // 
            resources.ApplyResources(this.btnFroude, "btnFroude");
            this.btnFroude.Name = "btnFroude";
            this.btnFroude.Click += new System.EventHandler(this.btnFroude_Click);
            // 
            // btnCalcExport
            // 
            resources.ApplyResources(this.btnCalcExport, "btnCalcExport");
            this.btnCalcExport.Name = "btnCalcExport";
            this.btnCalcExport.Click += new System.EventHandler(this.btnCalcExport_Click);
            // 
            // gcCalcResult
            // 
            resources.ApplyResources(this.gcCalcResult, "gcCalcResult");
            this.gcCalcResult.MainView = this.gvCalcResult;
            this.gcCalcResult.Name = "gcCalcResult";
            this.gcCalcResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCalcResult});
            this.gcCalcResult.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcCalcResult_MouseUp);
            // 
            // gvCalcResult
            // 
            this.gvCalcResult.GridControl = this.gcCalcResult;
            this.gvCalcResult.Name = "gvCalcResult";
            this.gvCalcResult.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvCalcResult.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvCalcResult.OptionsBehavior.Editable = false;
            this.gvCalcResult.OptionsCustomization.AllowColumnMoving = false;
            this.gvCalcResult.OptionsCustomization.AllowFilter = false;
            this.gvCalcResult.OptionsCustomization.AllowGroup = false;
            this.gvCalcResult.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvCalcResult.OptionsFilter.AllowFilterEditor = false;
            this.gvCalcResult.OptionsFilter.AllowMRUFilterList = false;
            this.gvCalcResult.OptionsView.ColumnAutoWidth = false;
            this.gvCalcResult.OptionsView.ShowGroupPanel = false;
            // 
            // la_CalcIncrement
            // 
            resources.ApplyResources(this.la_CalcIncrement, "la_CalcIncrement");
            this.la_CalcIncrement.Name = "la_CalcIncrement";
            // 
            // la_CalcHMax
            // 
            resources.ApplyResources(this.la_CalcHMax, "la_CalcHMax");
            this.la_CalcHMax.Name = "la_CalcHMax";
            // 
            // la_CalcDecline
            // 
            resources.ApplyResources(this.la_CalcDecline, "la_CalcDecline");
            this.la_CalcDecline.Name = "la_CalcDecline";
            // 
            // la_CalcRoughness
            // 
            resources.ApplyResources(this.la_CalcRoughness, "la_CalcRoughness");
            this.la_CalcRoughness.Name = "la_CalcRoughness";
            // 
            // la_CalcV
            // 
            resources.ApplyResources(this.la_CalcV, "la_CalcV");
            this.la_CalcV.Name = "la_CalcV";
            // 
            // la_CalcLevel
            // 
            resources.ApplyResources(this.la_CalcLevel, "la_CalcLevel");
            this.la_CalcLevel.Name = "la_CalcLevel";
            // 
            // la_CalcQ
            // 
            resources.ApplyResources(this.la_CalcQ, "la_CalcQ");
            this.la_CalcQ.Name = "la_CalcQ";
            // 
            // tcpExaminationCertification
            // 
            this.tcpExaminationCertification.Controls.Add(this.rbgECCalibrationState);
            this.tcpExaminationCertification.Controls.Add(this.btnECReport);
            this.tcpExaminationCertification.Controls.Add(this.btnECRefreshGraphic);
            this.tcpExaminationCertification.Controls.Add(this.cbECTrafficET);
            this.tcpExaminationCertification.Controls.Add(this.cbECGuarantyET);
            this.tcpExaminationCertification.Controls.Add(this.UC_ECTrafficET);
            this.tcpExaminationCertification.Controls.Add(this.UC_ECGuarantyET);
            this.tcpExaminationCertification.Controls.Add(this.UC_ECQmax);
            this.tcpExaminationCertification.Controls.Add(this.la_ECTrafficErrorThreshold);
            this.tcpExaminationCertification.Controls.Add(this.la_ECGuarantyErrorThreshold);
            this.tcpExaminationCertification.Controls.Add(this.la_ECQmax);
            this.tcpExaminationCertification.Controls.Add(this.tcExaminationCertification);
            this.tcpExaminationCertification.Controls.Add(this.xtraTabControl3);
            this.tcpExaminationCertification.Name = "tcpExaminationCertification";
            resources.ApplyResources(this.tcpExaminationCertification, "tcpExaminationCertification");
            // 
            // rbgECCalibrationState
            // 
            resources.ApplyResources(this.rbgECCalibrationState, "rbgECCalibrationState");
            this.rbgECCalibrationState.Name = "rbgECCalibrationState";
            this.rbgECCalibrationState.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgECCalibrationState.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgECCalibrationState.Properties.Items1"))});
            this.rbgECCalibrationState.SelectedIndexChanged += new System.EventHandler(this.rbgECCalibrationState_SelectedIndexChanged);
            // 
            // btnECReport
            // 
            resources.ApplyResources(this.btnECReport, "btnECReport");
            this.btnECReport.Name = "btnECReport";
            this.btnECReport.Click += new System.EventHandler(this.btnECReport_Click);
            // 
            // btnECRefreshGraphic
            // 
            resources.ApplyResources(this.btnECRefreshGraphic, "btnECRefreshGraphic");
            this.btnECRefreshGraphic.Name = "btnECRefreshGraphic";
            this.btnECRefreshGraphic.Click += new System.EventHandler(this.btnECRefreshGraphic_Click);
            // 
            // cbECTrafficET
            // 
            resources.ApplyResources(this.cbECTrafficET, "cbECTrafficET");
            this.cbECTrafficET.Name = "cbECTrafficET";
            this.cbECTrafficET.Properties.Caption = ResWinComponents.String;
            this.cbECTrafficET.CheckedChanged += new System.EventHandler(this.cbECTrafficET_CheckedChanged);
            // 
            // cbECGuarantyET
            // 
            resources.ApplyResources(this.cbECGuarantyET, "cbECGuarantyET");
            this.cbECGuarantyET.Name = "cbECGuarantyET";
            this.cbECGuarantyET.Properties.Caption = ResWinComponents.String;
            this.cbECGuarantyET.CheckedChanged += new System.EventHandler(this.cbECGuarantyET_CheckedChanged);
            // 
            // UC_ECTrafficET
            // 
            this.UC_ECTrafficET.BaseValue = System.Double.NaN;
            this.UC_ECTrafficET.DisplayValue = System.Double.NaN;
            this.UC_ECTrafficET.IsEnableEditField = true;
            this.UC_ECTrafficET.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ECTrafficET, "UC_ECTrafficET");
            this.UC_ECTrafficET.Max = System.Double.MaxValue;
            this.UC_ECTrafficET.Min = System.Double.MinValue;
            this.UC_ECTrafficET.Name = "UC_ECTrafficET";
            this.UC_ECTrafficET.Unit = null;
            // 
            // UC_ECGuarantyET
            // 
            this.UC_ECGuarantyET.BaseValue = System.Double.NaN;
            this.UC_ECGuarantyET.DisplayValue = System.Double.NaN;
            this.UC_ECGuarantyET.IsEnableEditField = true;
            this.UC_ECGuarantyET.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ECGuarantyET, "UC_ECGuarantyET");
            this.UC_ECGuarantyET.Max = System.Double.MaxValue;
            this.UC_ECGuarantyET.Min = System.Double.MinValue;
            this.UC_ECGuarantyET.Name = "UC_ECGuarantyET";
            this.UC_ECGuarantyET.Unit = null;
            // 
            // UC_ECQmax
            // 
            this.UC_ECQmax.BaseValue = System.Double.NaN;
            this.UC_ECQmax.DisplayValue = System.Double.NaN;
            this.UC_ECQmax.IsEnableEditField = true;
            this.UC_ECQmax.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_ECQmax, "UC_ECQmax");
            this.UC_ECQmax.Max = System.Double.MaxValue;
            this.UC_ECQmax.Min = System.Double.MinValue;
            this.UC_ECQmax.Name = "UC_ECQmax";
            this.UC_ECQmax.Unit = null;
            // 
            // la_ECTrafficErrorThreshold
            // 
            this.la_ECTrafficErrorThreshold.AllowHtmlString = true;
            resources.ApplyResources(this.la_ECTrafficErrorThreshold, "la_ECTrafficErrorThreshold");
            this.la_ECTrafficErrorThreshold.Name = "la_ECTrafficErrorThreshold";
            // 
            // la_ECGuarantyErrorThreshold
            // 
            this.la_ECGuarantyErrorThreshold.AllowHtmlString = true;
            resources.ApplyResources(this.la_ECGuarantyErrorThreshold, "la_ECGuarantyErrorThreshold");
            this.la_ECGuarantyErrorThreshold.Name = "la_ECGuarantyErrorThreshold";
            // 
            // la_ECQmax
            // 
            this.la_ECQmax.AllowHtmlString = true;
            resources.ApplyResources(this.la_ECQmax, "la_ECQmax");
            this.la_ECQmax.Name = "la_ECQmax";
            // 
            // tcExaminationCertification
            // 
            resources.ApplyResources(this.tcExaminationCertification, "tcExaminationCertification");
            this.tcExaminationCertification.Name = "tcExaminationCertification";
            this.tcExaminationCertification.SelectedTabPage = this.tcpECTable;
            this.tcExaminationCertification.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpECTable,
            this.tcpECGraphic,
            this.tcpECDetails});
            this.tcExaminationCertification.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcExaminationCertification_SelectedPageChanged);
            // 
            // tcpECTable
            // 
            this.tcpECTable.Controls.Add(this.pcECTable);
            this.tcpECTable.Name = "tcpECTable";
            resources.ApplyResources(this.tcpECTable, "tcpECTable");
            // 
            // pcECTable
            // 
            resources.ApplyResources(this.pcECTable, "pcECTable");
            this.pcECTable.Name = "pcECTable";
            // 
            // tcpECGraphic
            // 
            this.tcpECGraphic.Controls.Add(this.pcECGraphic);
            this.tcpECGraphic.Name = "tcpECGraphic";
            resources.ApplyResources(this.tcpECGraphic, "tcpECGraphic");
            // 
            // pcECGraphic
            // 
            resources.ApplyResources(this.pcECGraphic, "pcECGraphic");
            this.pcECGraphic.Name = "pcECGraphic";
            // 
            // tcpECDetails
            // 
            this.tcpECDetails.Controls.Add(this.cbHideHF1);
            this.tcpECDetails.Controls.Add(this.cbECShowTable);
            this.tcpECDetails.Controls.Add(this.cbECShowGraph);
            this.tcpECDetails.Controls.Add(this.edtECMeasurementPoint);
            this.tcpECDetails.Controls.Add(this.edtECConstruction);
            this.tcpECDetails.Controls.Add(this.edtECEditor);
            this.tcpECDetails.Controls.Add(this.edtECCity);
            this.tcpECDetails.Controls.Add(this.edtECStreet);
            this.tcpECDetails.Controls.Add(this.edtECFirstname);
            this.tcpECDetails.Controls.Add(this.edtECLastname);
            this.tcpECDetails.Controls.Add(this.la_ECEditor);
            this.tcpECDetails.Controls.Add(this.la_ECCity);
            this.tcpECDetails.Controls.Add(this.la_ECStreet);
            this.tcpECDetails.Controls.Add(this.la_ECFirstname);
            this.tcpECDetails.Controls.Add(this.la_ECLastname);
            this.tcpECDetails.Controls.Add(this.la_ECContact);
            this.tcpECDetails.Controls.Add(this.la_ECMeasurementPoint);
            this.tcpECDetails.Controls.Add(this.la_ECContruction);
            this.tcpECDetails.Controls.Add(this.la_ECProject);
            this.tcpECDetails.Controls.Add(this.edtECProject);
            this.tcpECDetails.Controls.Add(this.ddECDate);
            this.tcpECDetails.Controls.Add(this.la_ECDate);
            this.tcpECDetails.Name = "tcpECDetails";
            resources.ApplyResources(this.tcpECDetails, "tcpECDetails");
            // 
            // cbHideHF1
            // 
            resources.ApplyResources(this.cbHideHF1, "cbHideHF1");
            this.cbHideHF1.Name = "cbHideHF1";
            this.cbHideHF1.Properties.Appearance.Options.UseTextOptions = true;
            this.cbHideHF1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cbHideHF1.Properties.AutoHeight = ((bool)(resources.GetObject("cbHideHF1.Properties.AutoHeight")));
            this.cbHideHF1.Properties.Caption = resources.GetString("cbHideHF1.Properties.Caption");
            // 
            // cbECShowTable
            // 
            resources.ApplyResources(this.cbECShowTable, "cbECShowTable");
            this.cbECShowTable.Name = "cbECShowTable";
            this.cbECShowTable.Properties.Caption = resources.GetString("cbECShowTable.Properties.Caption");
            // 
            // cbECShowGraph
            // 
            resources.ApplyResources(this.cbECShowGraph, "cbECShowGraph");
            this.cbECShowGraph.Name = "cbECShowGraph";
            this.cbECShowGraph.Properties.Caption = resources.GetString("cbECShowGraph.Properties.Caption");
            // 
            // edtECMeasurementPoint
            // 
            resources.ApplyResources(this.edtECMeasurementPoint, "edtECMeasurementPoint");
            this.edtECMeasurementPoint.Name = "edtECMeasurementPoint";
            // 
            // edtECConstruction
            // 
            resources.ApplyResources(this.edtECConstruction, "edtECConstruction");
            this.edtECConstruction.Name = "edtECConstruction";
            // 
            // edtECEditor
            // 
            resources.ApplyResources(this.edtECEditor, "edtECEditor");
            this.edtECEditor.Name = "edtECEditor";
            // 
            // edtECCity
            // 
            resources.ApplyResources(this.edtECCity, "edtECCity");
            this.edtECCity.Name = "edtECCity";
            // 
            // edtECStreet
            // 
            resources.ApplyResources(this.edtECStreet, "edtECStreet");
            this.edtECStreet.Name = "edtECStreet";
            // 
            // edtECFirstname
            // 
            resources.ApplyResources(this.edtECFirstname, "edtECFirstname");
            this.edtECFirstname.Name = "edtECFirstname";
            // 
            // edtECLastname
            // 
            resources.ApplyResources(this.edtECLastname, "edtECLastname");
            this.edtECLastname.Name = "edtECLastname";
            // 
            // la_ECEditor
            // 
            resources.ApplyResources(this.la_ECEditor, "la_ECEditor");
            this.la_ECEditor.Name = "la_ECEditor";
            // 
            // la_ECCity
            // 
            resources.ApplyResources(this.la_ECCity, "la_ECCity");
            this.la_ECCity.Name = "la_ECCity";
            // 
            // la_ECStreet
            // 
            resources.ApplyResources(this.la_ECStreet, "la_ECStreet");
            this.la_ECStreet.Name = "la_ECStreet";
            // 
            // la_ECFirstname
            // 
            resources.ApplyResources(this.la_ECFirstname, "la_ECFirstname");
            this.la_ECFirstname.Name = "la_ECFirstname";
            // 
            // la_ECLastname
            // 
            resources.ApplyResources(this.la_ECLastname, "la_ECLastname");
            this.la_ECLastname.Name = "la_ECLastname";
            // 
            // la_ECContact
            // 
            this.la_ECContact.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.la_ECContact.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.la_ECContact, "la_ECContact");
            this.la_ECContact.Name = "la_ECContact";
            // 
            // la_ECMeasurementPoint
            // 
            resources.ApplyResources(this.la_ECMeasurementPoint, "la_ECMeasurementPoint");
            this.la_ECMeasurementPoint.Name = "la_ECMeasurementPoint";
            // 
            // la_ECContruction
            // 
            resources.ApplyResources(this.la_ECContruction, "la_ECContruction");
            this.la_ECContruction.Name = "la_ECContruction";
            // 
            // la_ECProject
            // 
            resources.ApplyResources(this.la_ECProject, "la_ECProject");
            this.la_ECProject.Name = "la_ECProject";
            // 
            // edtECProject
            // 
            resources.ApplyResources(this.edtECProject, "edtECProject");
            this.edtECProject.Name = "edtECProject";
            // 
            // ddECDate
            // 
            this.ddECDate.EditValue = null;
            resources.ApplyResources(this.ddECDate, "ddECDate");
            this.ddECDate.Name = "ddECDate";
            this.ddECDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.ddECDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddECDate.Properties.Buttons"))))});
            this.ddECDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // la_ECDate
            // 
            resources.ApplyResources(this.la_ECDate, "la_ECDate");
            this.la_ECDate.Name = "la_ECDate";
            // 
            // xtraTabControl3
            // 
            resources.ApplyResources(this.xtraTabControl3, "xtraTabControl3");
            this.xtraTabControl3.Name = "xtraTabControl3";
            this.xtraTabControl3.SelectedTabPage = this.xtraTabPage3;
            this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage4});
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.pbGeometrie3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // pbGeometrie3
            // 
            resources.ApplyResources(this.pbGeometrie3, "pbGeometrie3");
            this.pbGeometrie3.Name = "pbGeometrie3";
            this.pbGeometrie3.TabStop = false;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.gcGeoPara3);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            // 
            // gcGeoPara3
            // 
            resources.ApplyResources(this.gcGeoPara3, "gcGeoPara3");
            this.gcGeoPara3.MainView = this.gvGeoPara3;
            this.gcGeoPara3.Name = "gcGeoPara3";
            this.gcGeoPara3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGeoPara3});
            // 
            // gvGeoPara3
            // 
            this.gvGeoPara3.BestFitMaxRowCount = 10;
            this.gvGeoPara3.GridControl = this.gcGeoPara3;
            this.gvGeoPara3.Name = "gvGeoPara3";
            this.gvGeoPara3.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoPara3.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvGeoPara3.OptionsBehavior.Editable = false;
            this.gvGeoPara3.OptionsBehavior.ReadOnly = true;
            this.gvGeoPara3.OptionsCustomization.AllowColumnMoving = false;
            this.gvGeoPara3.OptionsCustomization.AllowFilter = false;
            this.gvGeoPara3.OptionsCustomization.AllowGroup = false;
            this.gvGeoPara3.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvGeoPara3.OptionsCustomization.AllowSort = false;
            this.gvGeoPara3.OptionsMenu.EnableColumnMenu = false;
            this.gvGeoPara3.OptionsMenu.EnableFooterMenu = false;
            this.gvGeoPara3.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvGeoPara3.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvGeoPara3.OptionsView.ShowGroupPanel = false;
            this.gvGeoPara3.OptionsView.ShowIndicator = false;
            // 
            // cGeoImage
            // 
            this.cGeoImage.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("cGeoImage.ImageStream")));
            this.cGeoImage.Images.SetKeyName(0, "Schwesterstrasse_WZ.jpg");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave2GeoManager
            // 
            resources.ApplyResources(this.btnSave2GeoManager, "btnSave2GeoManager");
            this.btnSave2GeoManager.Name = "btnSave2GeoManager";
            this.btnSave2GeoManager.Click += new System.EventHandler(this.btnSave2GeoManager_Click);
            // 
            // btnSave2MP
            // 
            resources.ApplyResources(this.btnSave2MP, "btnSave2MP");
            this.btnSave2MP.Name = "btnSave2MP";
            this.btnSave2MP.Click += new System.EventHandler(this.btnSave2MP_Click);
            // 
            // btnOverwrite
            // 
            resources.ApplyResources(this.btnOverwrite, "btnOverwrite");
            this.btnOverwrite.Name = "btnOverwrite";
            this.btnOverwrite.Click += new System.EventHandler(this.btnOverwrite_Click);
            // 
            // gridView3
            // 
            this.gridView3.BestFitMaxRowCount = 10;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsBehavior.ReadOnly = true;
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsMenu.EnableFooterMenu = false;
            this.gridView3.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView3.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.pictureBox1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView4;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // gridView4
            // 
            this.gridView4.BestFitMaxRowCount = 10;
            this.gridView4.GridControl = this.gridControl1;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView4.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsBehavior.ReadOnly = true;
            this.gridView4.OptionsCustomization.AllowColumnMoving = false;
            this.gridView4.OptionsCustomization.AllowFilter = false;
            this.gridView4.OptionsCustomization.AllowGroup = false;
            this.gridView4.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView4.OptionsCustomization.AllowSort = false;
            this.gridView4.OptionsMenu.EnableColumnMenu = false;
            this.gridView4.OptionsMenu.EnableFooterMenu = false;
            this.gridView4.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView4.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.OptionsView.ShowIndicator = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOverwrite);
            this.Controls.Add(this.btnSave2MP);
            this.Controls.Add(this.btnSave2GeoManager);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcPelraToPages);
            this.Name = "PelraToCalcView";
            this.Load += new System.EventHandler(this.PelraToCalcView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcPelraToPages)).EndInit();
            this.tcPelraToPages.ResumeLayout(false);
            this.tcpGeometries.ResumeLayout(false);
            this.tcpGeometries.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseVelocity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcGeometry)).EndInit();
            this.tcGeometry.ResumeLayout(false);
            this.tcpWeirs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcWeirUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoWeir.Properties)).EndInit();
            this.tcpOpenChannels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcOpenChannelUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoOpenChannel.Properties)).EndInit();
            this.tcpPipe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcPipeUC)).EndInit();
            this.tcpEgg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoEgg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEggUC)).EndInit();
            this.tcpVenturi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcVenturiUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoVenturi.Properties)).EndInit();
            this.tcpSlash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcDischargeSlashUC)).EndInit();
            this.tcpFreeProfiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddGeoFreeProfile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFreeProfileUC)).EndInit();
            this.tcpRefData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtpGeo1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGeometrie1)).EndInit();
            this.xtpPara1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoPara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoPara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDataVisualization)).EndInit();
            this.tcDataVisualization.ResumeLayout(false);
            this.tcpXYGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcXYPlot)).EndInit();
            this.tcpTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDataVisualization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataVisualization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tcpReportDetails.ResumeLayout(false);
            this.tcpReportDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideHF2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowGraph.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasurementPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConstruction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFirstname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLastname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties)).EndInit();
            this.tcpCalculator.ResumeLayout(false);
            this.tcpCalculator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbgCalculationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtpGeo2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGeometrie2)).EndInit();
            this.xtpGeoPara2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoPara2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoPara2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCalcResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCalcResult)).EndInit();
            this.tcpExaminationCertification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbgECCalibrationState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECTrafficET.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECGuarantyET.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcExaminationCertification)).EndInit();
            this.tcExaminationCertification.ResumeLayout(false);
            this.tcpECTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcECTable)).EndInit();
            this.tcpECGraphic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcECGraphic)).EndInit();
            this.tcpECDetails.ResumeLayout(false);
            this.tcpECDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideHF1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECShowTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbECShowGraph.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECMeasurementPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECConstruction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECFirstname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECLastname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtECProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddECDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddECDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).EndInit();
            this.xtraTabControl3.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGeometrie3)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGeoPara3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeoPara3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cGeoImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
