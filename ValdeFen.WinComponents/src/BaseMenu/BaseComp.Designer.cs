using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LordaTec;
using ValdeFen.Utilities;
using ZedGraph;

namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class BaseComp
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseComp));
            this.rbBaseMenu = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.rbmApplication = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.pccAppMenuButtom = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnExit2 = new DevExpress.XtraEditors.SimpleButton();
            this.Dorraren16x16 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnApplOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnLoadProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnCloseProject = new DevExpress.XtraBars.BarButtonItem();
            this.rbbiArchivation = new DevExpress.XtraBars.BarSubItem();
            this.btnExportProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteProject = new DevExpress.XtraBars.BarButtonItem();
            this.pccAppMenu = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.pcAppMenuFileLabels = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.ddChooseDesign = new DevExpress.XtraBars.BarSubItem();
            this.ddLanguage = new DevExpress.XtraBars.BarSubItem();
            this.btnAddPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnSavePanels = new DevExpress.XtraBars.BarButtonItem();
            this.btnReloadPanels = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewCalcPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewGraphPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewGridPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewProjectTreePanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewPropertiesPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewMP = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteMP = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewCA = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteCA = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewMS = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteMS = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.btnFinalize = new DevExpress.XtraBars.BarButtonItem();
            this.rbblCampaign = new DevExpress.XtraBars.BarLinkContainerItem();
            this.rbblMP = new DevExpress.XtraBars.BarLinkContainerItem();
            this.btnRestoreWorkspace = new DevExpress.XtraBars.BarButtonItem();
            this.btnCloseWorkspace = new DevExpress.XtraBars.BarButtonItem();
            this.btnSyncD2W = new DevExpress.XtraBars.BarButtonItem();
            this.rbblMS = new DevExpress.XtraBars.BarLinkContainerItem();
            this.btnGlobalImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportData = new DevExpress.XtraBars.BarButtonItem();
            this.btnMSReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnAPPConfig = new DevExpress.XtraBars.BarButtonItem();
            this.btnExitApplication = new DevExpress.XtraBars.BarButtonItem();
            this.lblActiveProject = new DevExpress.XtraBars.BarStaticItem();
            this.lblActiveProject2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnChangeActiveProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnMDITabbed = new DevExpress.XtraBars.BarButtonItem();
            this.btnCascade = new DevExpress.XtraBars.BarButtonItem();
            this.btnVertical = new DevExpress.XtraBars.BarButtonItem();
            this.btnHorizontal = new DevExpress.XtraBars.BarButtonItem();
            this.rblOrganize = new DevExpress.XtraBars.BarSubItem();
            this.rblMDIChildren = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.rblPanels = new DevExpress.XtraBars.BarSubItem();
            this.btnGeometryManager = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenWarning = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenErrorMessages = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenMessages = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenHCalc = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenSyncGraph = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenSyncTable = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenSyncCalc = new DevExpress.XtraBars.BarButtonItem();
            this.btnInstallAddOn = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddLabel = new DevExpress.XtraBars.BarButtonItem();
            this.btnGraphicGrid = new DevExpress.XtraBars.BarButtonItem();
            this.cbConnectPoints = new DevExpress.XtraBars.BarCheckItem();
            this.btnDeleteActiveMS = new DevExpress.XtraBars.BarButtonItem();
            this.rbbeStartTime = new DevExpress.XtraBars.BarEditItem();
            this.ddStartTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.btnPrevTimeRange = new DevExpress.XtraBars.BarButtonItem();
            this.rbbeStopTime = new DevExpress.XtraBars.BarEditItem();
            this.ddStopTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.btnNextTimeRange = new DevExpress.XtraBars.BarButtonItem();
            this.btnMPDetails = new DevExpress.XtraBars.BarButtonItem();
            this.btnDrawLine = new DevExpress.XtraBars.BarButtonItem();
            this.btnDrawRect = new DevExpress.XtraBars.BarButtonItem();
            this.barRunningAction = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.laMouseActionLabel = new DevExpress.XtraBars.BarStaticItem();
            this.laMouseAction = new DevExpress.XtraBars.BarStaticItem();
            this.laCurrentCurve = new DevExpress.XtraBars.BarStaticItem();
            this.laCurrentDate = new DevExpress.XtraBars.BarStaticItem();
            this.laCurrentValue = new DevExpress.XtraBars.BarStaticItem();
            this.cbMoveDataPoint = new DevExpress.XtraBars.BarCheckItem();
            this.btnFillCurveToXAxis = new DevExpress.XtraBars.BarButtonItem();
            this.btnSend2Back = new DevExpress.XtraBars.BarButtonItem();
            this.btnSend2Front = new DevExpress.XtraBars.BarButtonItem();
            this.btnFlipCurve = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewStatisticPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenSyncStatistic = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenSyncScatter = new DevExpress.XtraBars.BarButtonItem();
            this.rbbISelectProjectViewItems = new DevExpress.XtraBars.BarSubItem();
            this.cbViewRaw = new DevExpress.XtraBars.BarCheckItem();
            this.cbViewWorking = new DevExpress.XtraBars.BarCheckItem();
            this.cbViewFinal = new DevExpress.XtraBars.BarCheckItem();
            this.cbViewDoc = new DevExpress.XtraBars.BarCheckItem();
            this.cbViewImages = new DevExpress.XtraBars.BarCheckItem();
            this.btnUpdateStatistic = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpdateCalc = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewScatterPanel = new DevExpress.XtraBars.BarButtonItem();
            this.rbmDrawing = new DevExpress.XtraBars.BarSubItem();
            this.rbmCurveOptions = new DevExpress.XtraBars.BarSubItem();
            this.ddColor = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.rbbeMarker = new DevExpress.XtraBars.BarEditItem();
            this.ddMarker = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rbbeLineWidth = new DevExpress.XtraBars.BarEditItem();
            this.ddLineWidth = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnSingleYAxisZoom = new DevExpress.XtraBars.BarButtonItem();
            this.btnSwitchLineType = new DevExpress.XtraBars.BarButtonItem();
            this.cbShowTitle = new DevExpress.XtraBars.BarCheckItem();
            this.cbShowAxis = new DevExpress.XtraBars.BarCheckItem();
            this.btnOpenFileBrowser = new DevExpress.XtraBars.BarButtonItem();
            this.btnSwitchStatisticView = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveZeroReference = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToExcel = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToCSV = new DevExpress.XtraBars.BarButtonItem();
            this.btnFindReplace = new DevExpress.XtraBars.BarButtonItem();
            this.btnCommD2W = new DevExpress.XtraBars.BarButtonItem();
            this.rbbeActiveMS = new DevExpress.XtraBars.BarEditItem();
            this.ddActiveMS = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rbbLineWidth = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.rbbeDuration = new DevExpress.XtraBars.BarEditItem();
            this.ddDuration = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rbbeStartDate = new DevExpress.XtraBars.BarEditItem();
            this.ddStartDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rbbeStopDate = new DevExpress.XtraBars.BarEditItem();
            this.ddStopDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rbbeYMin = new DevExpress.XtraBars.BarEditItem();
            this.speYMin = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rbbeYMax = new DevExpress.XtraBars.BarEditItem();
            this.speYMax = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.laNavStart = new DevExpress.XtraBars.BarStaticItem();
            this.laNavStop = new DevExpress.XtraBars.BarStaticItem();
            this.btnPeriodAlignment = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorkspaceReport = new DevExpress.XtraBars.BarButtonItem();
            this.rbmReports = new DevExpress.XtraBars.BarSubItem();
            this.btnEmptyReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnStormWaterOverflowReport = new DevExpress.XtraBars.BarButtonItem();
            this.rbmNewWC = new DevExpress.XtraBars.BarSubItem();
            this.rbmCalcs = new DevExpress.XtraBars.BarSubItem();
            this.rbmSaveGraph = new DevExpress.XtraBars.BarSubItem();
            this.btnSaveGraphClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveGraphFile = new DevExpress.XtraBars.BarButtonItem();
            this.btnGraphScaleDefault = new DevExpress.XtraBars.BarButtonItem();
            this.rbmSyncComponents = new DevExpress.XtraBars.BarSubItem();
            this.rbmWindow = new DevExpress.XtraBars.BarSubItem();
            this.rbbeXMin = new DevExpress.XtraBars.BarEditItem();
            this.speXMin = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rbbeXMax = new DevExpress.XtraBars.BarEditItem();
            this.speXMax = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.btnUndoLastZoom = new DevExpress.XtraBars.BarButtonItem();
            this.btnUndoAllZoom = new DevExpress.XtraBars.BarButtonItem();
            this.rbmEmptyComponents = new DevExpress.XtraBars.BarSubItem();
            this.btnEmptyGraph = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmptyTable = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmptyScatter = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmptyStatistic = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmptyCalc = new DevExpress.XtraBars.BarButtonItem();
            this.cbFixYAxis = new DevExpress.XtraBars.BarCheckItem();
            this.btnLordaTec = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateNewPane = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemovePane = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddDataPoint = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveDataPoint = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnUndo = new DevExpress.XtraBars.BarButtonItem();
            this.btnRedo = new DevExpress.XtraBars.BarButtonItem();
            this.rbmTools = new DevExpress.XtraBars.BarSubItem();
            this.btnPelraToCalc = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateGeoFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveGeoFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateGeoConfig = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveGeoConfig = new DevExpress.XtraBars.BarButtonItem();
            this.btnGeoProperties = new DevExpress.XtraBars.BarButtonItem();
            this.btnGeoConfigProperties = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveMPGeometry = new DevExpress.XtraBars.BarButtonItem();
            this.btnReload = new DevExpress.XtraBars.BarButtonItem();
            this.btnUseZoom = new DevExpress.XtraBars.BarButtonItem();
            this.btnUseSelection = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveRule = new DevExpress.XtraBars.BarButtonItem();
            this.btnActivateRule = new DevExpress.XtraBars.BarButtonItem();
            this.btnActivateSelection = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveIntervalStatistic = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveIS = new DevExpress.XtraBars.BarButtonItem();
            this.bciShowNFCalcArea = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcWidth = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcPerimeter = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcReynolds = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcFroude = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcLevel = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcVelocity = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcFlowrate = new DevExpress.XtraBars.BarCheckItem();
            this.bciShowNFCalcHydraulicR = new DevExpress.XtraBars.BarCheckItem();
            this.btnMSCurveInfo = new DevExpress.XtraBars.BarButtonItem();
            this.ddRecentProjects = new DevExpress.XtraBars.BarEditItem();
            this.repRecentProjects = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
            this.btnD2WConnect = new DevExpress.XtraBars.BarButtonItem();
            this.btnD2WBrowser = new DevExpress.XtraBars.BarButtonItem();
            this.btnPCOConnect = new DevExpress.XtraBars.BarButtonItem();
            this.Dorraren32x32 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPageCategory1 = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.rpgGraphicTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpgMouseTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgRule = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgSelection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgAxis = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgPanes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgCurves = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgTableTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgGridExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSearch = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDataPoints = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgScatterTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgStatisticTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgStatisticExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpMainMenu = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpgProject = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgArchivation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpgCA = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgpgMP = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgMS = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgLordaTec = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgWindow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgPanel = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpViews = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpgNewWindows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpWorkspace = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpgComponents = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgEditCurve = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgWork = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgNavigation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpgTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpAddOns = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpgAddOns = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpD2W = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgD2W = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpPCO = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgPCO = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ddDataAlignment = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rbbeAlignTime = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rbbeTimeRange = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rbbStatus = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.BaseCompLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.pmProject = new DevExpress.XtraBars.PopupMenu(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageCollection3 = new DevExpress.Utils.ImageCollection(this.components);
            this.xtraTabbedMdiManager1 = new TabbedMdiManagerX(this.components);
            this.pmOpenWindows = new DevExpress.XtraBars.PopupMenu(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pmGridControls = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.pmWorkspace = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmGraphMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmGeoManager = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmSaveGraph = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmPelraToCalc = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rbBaseMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbmApplication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccAppMenuButtom)).BeginInit();
            this.pccAppMenuButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dorraren16x16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccAppMenu)).BeginInit();
            this.pccAppMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcAppMenuFileLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMarker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStartDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStopDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStopDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speYMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speYMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speXMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speXMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRecentProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dorraren32x32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDataAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbbeAlignTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbbeTimeRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmOpenWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGridControls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGraphMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGeoManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSaveGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPelraToCalc)).BeginInit();
            this.SuspendLayout();
            // 
            // rbBaseMenu
            // 
            this.rbBaseMenu.ApplicationButtonDropDownControl = this.rbmApplication;
            resources.ApplyResources(this.rbBaseMenu, "rbBaseMenu");
            this.rbBaseMenu.Controller = this.barAndDockingController1;
            this.rbBaseMenu.Images = this.Dorraren16x16;
            this.rbBaseMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnLoadProject,
            this.btnNewProject,
            this.ddChooseDesign,
            this.ddLanguage,
            this.btnAddPanel,
            this.btnSavePanels,
            this.btnReloadPanels,
            this.btnNewCalcPanel,
            this.btnNewGraphPanel,
            this.btnNewGridPanel,
            this.btnNewProjectTreePanel,
            this.btnNewPropertiesPanel,
            this.btnNewMP,
            this.btnDeleteMP,
            this.btnNewCA,
            this.btnDeleteCA,
            this.btnNewMS,
            this.btnDeleteMS,
            this.btnImportCSV,
            this.btnFinalize,
            this.rbblCampaign,
            this.rbblMP,
            this.rbblMS,
            this.btnAPPConfig,
            this.btnCloseProject,
            this.btnExitApplication,
            this.lblActiveProject,
            this.lblActiveProject2,
            this.btnChangeActiveProject,
            this.btnMDITabbed,
            this.btnCascade,
            this.btnVertical,
            this.btnHorizontal,
            this.rblOrganize,
            this.rblMDIChildren,
            this.rblPanels,
            this.btnOpenInfo,
            this.btnOpenWarning,
            this.btnOpenErrorMessages,
            this.btnOpenMessages,
            this.btnOpenSyncGraph,
            this.btnOpenSyncTable,
            this.btnOpenSyncCalc,
            this.btnRestoreWorkspace,
            this.btnCloseWorkspace,
            this.btnInstallAddOn,
            this.btnAddLabel,
            this.btnGraphicGrid,
            this.cbConnectPoints,
            this.btnDeleteActiveMS,
            this.rbbeStartTime,
            this.btnPrevTimeRange,
            this.rbbeStopTime,
            this.btnNextTimeRange,
            this.btnDeleteProject,
            this.btnMPDetails,
            this.btnDrawLine,
            this.btnDrawRect,
            this.barRunningAction,
            this.laMouseActionLabel,
            this.laMouseAction,
            this.laCurrentCurve,
            this.laCurrentDate,
            this.laCurrentValue,
            this.cbMoveDataPoint,
            this.btnFillCurveToXAxis,
            this.btnSend2Back,
            this.btnSend2Front,
            this.btnFlipCurve,
            this.btnNewStatisticPanel,
            this.btnOpenSyncStatistic,
            this.btnOpenSyncScatter,
            this.rbbISelectProjectViewItems,
            this.cbViewRaw,
            this.cbViewWorking,
            this.cbViewFinal,
            this.cbViewDoc,
            this.cbViewImages,
            this.btnUpdateStatistic,
            this.btnUpdateCalc,
            this.btnAbout,
            this.btnNewScatterPanel,
            this.btnExportProject,
            this.btnImportProject,
            this.rbbiArchivation,
            this.rbmDrawing,
            this.rbmCurveOptions,
            this.btnOpenFileBrowser,
            this.btnSwitchStatisticView,
            this.btnMoveZeroReference,
            this.btnGenerateReport,
            this.btnExportToExcel,
            this.btnExportToCSV,
            this.btnMSReport,
            this.btnFindReplace,
            this.btnCommD2W,
            this.ddColor,
            this.rbbeActiveMS,
            this.barEditItem1,
            this.rbbeMarker,
            this.rbbLineWidth,
            this.barEditItem2,
            this.rbbeLineWidth,
            this.rbbeDuration,
            this.rbbeStartDate,
            this.rbbeStopDate,
            this.rbbeYMin,
            this.rbbeYMax,
            this.cbShowTitle,
            this.cbShowAxis,
            this.laNavStart,
            this.laNavStop,
            this.btnSingleYAxisZoom,
            this.btnPeriodAlignment,
            this.btnWorkspaceReport,
            this.btnOpenHCalc,
            this.rbmReports,
            this.btnStormWaterOverflowReport,
            this.btnSyncD2W,
            this.rbmNewWC,
            this.btnGlobalImport,
            this.rbmCalcs,
            this.rbmSaveGraph,
            this.btnSaveGraphClipboard,
            this.btnSaveGraphFile,
            this.btnGraphScaleDefault,
            this.rbmSyncComponents,
            this.btnEmptyReport,
            this.rbmWindow,
            this.rbbeXMin,
            this.rbbeXMax,
            this.btnUndoLastZoom,
            this.btnUndoAllZoom,
            this.rbmEmptyComponents,
            this.btnEmptyGraph,
            this.btnEmptyTable,
            this.btnEmptyStatistic,
            this.btnEmptyScatter,
            this.btnEmptyCalc,
            this.cbFixYAxis,
            this.btnLordaTec,
            this.btnCreateNewPane,
            this.btnRemovePane,
            this.btnSwitchLineType,
            this.btnAddDataPoint,
            this.btnRemoveDataPoint,
            this.btnSave,
            this.btnUndo,
            this.btnRedo,
            this.rbmTools,
            this.btnPelraToCalc,
            this.btnGeometryManager,
            this.btnCreateGeoFolder,
            this.btnRemoveGeoFolder,
            this.btnCreateGeoConfig,
            this.btnRemoveGeoConfig,
            this.btnGeoProperties,
            this.btnGeoConfigProperties,
            this.btnRemoveMPGeometry,
            this.btnReload,
            this.btnUseZoom,
            this.btnUseSelection,
            this.btnMoveRule,
            this.btnActivateRule,
            this.btnActivateSelection,
            this.btnSaveIntervalStatistic,
            this.btnRemoveIS,
            this.bciShowNFCalcArea,
            this.bciShowNFCalcWidth,
            this.bciShowNFCalcPerimeter,
            this.bciShowNFCalcReynolds,
            this.bciShowNFCalcFroude,
            this.bciShowNFCalcLevel,
            this.bciShowNFCalcVelocity,
            this.bciShowNFCalcFlowrate,
            this.bciShowNFCalcHydraulicR,
            this.btnMSCurveInfo,
            this.ddRecentProjects,
            this.btnExportData,
            this.btnD2WConnect,
            this.btnD2WBrowser,
            this.btnPCOConnect});
            this.rbBaseMenu.LargeImages = this.Dorraren32x32;
            this.rbBaseMenu.MaxItemId = 283;
            this.rbBaseMenu.Name = "rbBaseMenu";
            this.rbBaseMenu.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonPageCategory1});
            this.rbBaseMenu.PageCategoryAlignment = DevExpress.XtraBars.Ribbon.RibbonPageCategoryAlignment.Left;
            this.rbBaseMenu.PageHeaderItemLinks.Add(this.btnAbout);
            this.rbBaseMenu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbpMainMenu,
            this.rbpStart,
            this.rbpViews,
            this.rbpWorkspace,
            this.rbpAddOns,
            this.rbpD2W,
            this.rbpPCO});
            this.rbBaseMenu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ddStartTime,
            this.ddStopTime,
            this.repositoryItemMarqueeProgressBar2,
            this.repositoryItemColorEdit2,
            this.ddActiveMS,
            this.repositoryItemComboBox3,
            this.ddMarker,
            this.ddLineWidth,
            this.ddDuration,
            this.ddStartDate,
            this.ddStopDate,
            this.speYMax,
            this.speYMin,
            this.ddDataAlignment,
            this.repositoryItemComboBox1,
            this.rbbeAlignTime,
            this.rbbeTimeRange,
            this.speXMin,
            this.speXMax,
            this.repRecentProjects});
            this.rbBaseMenu.SelectedPage = this.rbpMainMenu;
            this.rbBaseMenu.StatusBar = this.rbbStatus;
            this.rbBaseMenu.Toolbar.ItemLinks.Add(this.btnOpenSyncGraph);
            this.rbBaseMenu.Toolbar.ItemLinks.Add(this.btnOpenSyncTable);
            this.rbBaseMenu.Toolbar.ItemLinks.Add(this.btnOpenSyncCalc);
            this.rbBaseMenu.Toolbar.ItemLinks.Add(this.btnOpenSyncStatistic);
            this.rbBaseMenu.Toolbar.ItemLinks.Add(this.btnOpenSyncScatter);
            this.rbBaseMenu.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.rbBaseMenu.SelectedPageChanged += new System.EventHandler(this.rbBaseMenu_SelectedPageChanged);
            // 
            // rbmApplication
            // 
            this.rbmApplication.BottomPaneControlContainer = this.pccAppMenuButtom;
            this.rbmApplication.ItemLinks.Add(this.btnNewProject);
            this.rbmApplication.ItemLinks.Add(this.btnLoadProject);
            this.rbmApplication.ItemLinks.Add(this.btnCloseProject);
            this.rbmApplication.ItemLinks.Add(this.rbbiArchivation, true);
            this.rbmApplication.ItemLinks.Add(this.btnDeleteProject, true);
            this.rbmApplication.Name = "rbmApplication";
            this.rbmApplication.Ribbon = this.rbBaseMenu;
            this.rbmApplication.RightPaneControlContainer = this.pccAppMenu;
            this.rbmApplication.ShowRightPane = true;
            // 
            // pccAppMenuButtom
            // 
            this.pccAppMenuButtom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pccAppMenuButtom.Appearance.Options.UseBackColor = true;
            this.pccAppMenuButtom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pccAppMenuButtom.Controls.Add(this.btnExit2);
            this.pccAppMenuButtom.Controls.Add(this.btnApplOptions);
            resources.ApplyResources(this.pccAppMenuButtom, "pccAppMenuButtom");
            this.pccAppMenuButtom.Name = "pccAppMenuButtom";
            this.pccAppMenuButtom.Ribbon = this.rbBaseMenu;
            // 
            // btnExit2
            // 
            this.btnExit2.ImageIndex = 113;
            this.btnExit2.ImageList = this.Dorraren16x16;
            resources.ApplyResources(this.btnExit2, "btnExit2");
            this.btnExit2.Name = "btnExit2";
            this.btnExit2.Click += new System.EventHandler(this.btnExit2_Click);
            // 
            // Dorraren16x16
            // 
            this.Dorraren16x16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("Dorraren16x16.ImageStream")));
            this.Dorraren16x16.Images.SetKeyName(207, "Clock_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(208, "Calendar_2_Blank_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(209, "Calendar_2_Blank_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(210, "Clock_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(211, "Zoom_Selection_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(212, "Zoom_Selection_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(213, "Align_Tops_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(214, "Align_Bottoms_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(215, "Align_Bottoms_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(216, "Align_Tops_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(217, "Stopwatch_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(218, "Stopwatch_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(219, "Edit_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(220, "Calendar_1_Blank_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(221, "Calendar_1_Blank_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(222, "Edit_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(223, "OK_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(224, "OK_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(225, "Trash_Steel_Full_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(226, "Trash_Steel_Full_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(227, "Options_1_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(228, "Options_1_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(229, "Tasks_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(230, "Picture_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(231, "Picture_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(232, "Save_Blue_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(233, "Save_Blue_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(234, "Tasks_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(235, "Search_Previous_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(236, "Search_Previous_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(237, "View_Documents_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(238, "View_Document_1_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(239, "View_Document_1_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(240, "View_Documents_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(241, "Align_Rights_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(242, "Align_Lefts_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(243, "Align_Lefts_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(244, "Align_Rights_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(245, "Zoom_Out_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(246, "Zoom_100_Percent_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(247, "Zoom_100_Percent_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(248, "Zoom_In_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(249, "Zoom_In_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(250, "Zoom_Out_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(251, "Delete_Selection_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(252, "Add_Selection_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(253, "Add_Selection_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(254, "Checkbox_Checked_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(255, "Checkbox_Checked_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(256, "Checkbox_Crossed_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(257, "Checkbox_Crossed_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(258, "Delete_Selection_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(259, "Undo_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(260, "Redo_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(261, "Redo_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(262, "Undo_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(263, "Pencil_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(264, "Fill_Colour_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(265, "Fill_Colour_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(266, "Pencil_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(267, "Make_Same_Width_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(268, "Make_Same_Width_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(269, "Make_Same_Size_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(270, "Make_Same_Size_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(271, "Vertical_Ruler_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(272, "Vertical_Ruler_16_d_p.png");
            this.Dorraren16x16.Images.SetKeyName(273, "Info_Round_Blue_16_h_p.png");
            this.Dorraren16x16.Images.SetKeyName(274, "Info_Round_Blue_16_d_p.png");
            // 
            // btnApplOptions
            // 
            this.btnApplOptions.ImageIndex = 117;
            this.btnApplOptions.ImageList = this.Dorraren16x16;
            resources.ApplyResources(this.btnApplOptions, "btnApplOptions");
            this.btnApplOptions.Name = "btnApplOptions";
            this.btnApplOptions.Click += new System.EventHandler(this.btnApplOptions_Click);
            // 
            // btnNewProject
            // 
            resources.ApplyResources(this.btnNewProject, "btnNewProject");
            this.btnNewProject.CategoryGuid = new System.Guid("7c1e2c54-6828-4627-bf34-928f4e15dde9");
            this.btnNewProject.Id = 2;
            this.btnNewProject.ImageIndex = 1;
            this.btnNewProject.ImageIndexDisabled = 0;
            this.btnNewProject.LargeImageIndex = 1;
            this.btnNewProject.LargeImageIndexDisabled = 0;
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewProject_ItemClick);
            // 
            // btnLoadProject
            // 
            resources.ApplyResources(this.btnLoadProject, "btnLoadProject");
            this.btnLoadProject.CategoryGuid = new System.Guid("7c1e2c54-6828-4627-bf34-928f4e15dde9");
            this.btnLoadProject.Id = 1;
            this.btnLoadProject.ImageIndex = 2;
            this.btnLoadProject.ImageIndexDisabled = 3;
            this.btnLoadProject.LargeImageIndex = 3;
            this.btnLoadProject.LargeImageIndexDisabled = 2;
            this.btnLoadProject.Name = "btnLoadProject";
            this.btnLoadProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadProject_ItemClick);
            // 
            // btnCloseProject
            // 
            resources.ApplyResources(this.btnCloseProject, "btnCloseProject");
            this.btnCloseProject.CategoryGuid = new System.Guid("7c1e2c54-6828-4627-bf34-928f4e15dde9");
            this.btnCloseProject.Id = 28;
            this.btnCloseProject.ImageIndex = 29;
            this.btnCloseProject.ImageIndexDisabled = 28;
            this.btnCloseProject.LargeImageIndex = 29;
            this.btnCloseProject.LargeImageIndexDisabled = 28;
            this.btnCloseProject.Name = "btnCloseProject";
            this.btnCloseProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseProject_ItemClick);
            // 
            // rbbiArchivation
            // 
            resources.ApplyResources(this.rbbiArchivation, "rbbiArchivation");
            this.rbbiArchivation.Id = 128;
            this.rbbiArchivation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportProject)});
            this.rbbiArchivation.Name = "rbbiArchivation";
            // 
            // btnExportProject
            // 
            resources.ApplyResources(this.btnExportProject, "btnExportProject");
            this.btnExportProject.Id = 125;
            this.btnExportProject.ImageIndex = 187;
            this.btnExportProject.ImageIndexDisabled = 186;
            this.btnExportProject.LargeImageIndex = 156;
            this.btnExportProject.LargeImageIndexDisabled = 155;
            this.btnExportProject.Name = "btnExportProject";
            this.btnExportProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportProject_ItemClick);
            // 
            // btnImportProject
            // 
            resources.ApplyResources(this.btnImportProject, "btnImportProject");
            this.btnImportProject.Id = 126;
            this.btnImportProject.ImageIndex = 189;
            this.btnImportProject.ImageIndexDisabled = 188;
            this.btnImportProject.LargeImageIndex = 158;
            this.btnImportProject.LargeImageIndexDisabled = 157;
            this.btnImportProject.Name = "btnImportProject";
            this.btnImportProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImportProject_ItemClick);
            // 
            // btnDeleteProject
            // 
            resources.ApplyResources(this.btnDeleteProject, "btnDeleteProject");
            this.btnDeleteProject.Id = 81;
            this.btnDeleteProject.ImageIndex = 5;
            this.btnDeleteProject.ImageIndexDisabled = 4;
            this.btnDeleteProject.LargeImageIndex = 5;
            this.btnDeleteProject.LargeImageIndexDisabled = 4;
            this.btnDeleteProject.Name = "btnDeleteProject";
            this.btnDeleteProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteProject_ItemClick);
            // 
            // pccAppMenu
            // 
            this.pccAppMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pccAppMenu.Controls.Add(this.pcAppMenuFileLabels);
            this.pccAppMenu.Controls.Add(this.labelControl1);
            this.pccAppMenu.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.pccAppMenu, "pccAppMenu");
            this.pccAppMenu.Name = "pccAppMenu";
            // 
            // pcAppMenuFileLabels
            // 
            this.pcAppMenuFileLabels.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pcAppMenuFileLabels, "pcAppMenuFileLabels");
            this.pcAppMenuFileLabels.Name = "pcAppMenuFileLabels";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // ddChooseDesign
            // 
            resources.ApplyResources(this.ddChooseDesign, "ddChooseDesign");
            this.ddChooseDesign.CategoryGuid = new System.Guid("f5dacee9-73a0-42f7-a3d9-4c2ad8715f25");
            this.ddChooseDesign.Id = 4;
            this.ddChooseDesign.ImageIndex = 125;
            this.ddChooseDesign.ImageIndexDisabled = 124;
            this.ddChooseDesign.LargeImageIndex = 110;
            this.ddChooseDesign.LargeImageIndexDisabled = 109;
            this.ddChooseDesign.Name = "ddChooseDesign";
            this.ddChooseDesign.Tag = "Office 2007 Blue";
            // 
            // ddLanguage
            // 
            resources.ApplyResources(this.ddLanguage, "ddLanguage");
            this.ddLanguage.CategoryGuid = new System.Guid("f5dacee9-73a0-42f7-a3d9-4c2ad8715f25");
            this.ddLanguage.Id = 5;
            this.ddLanguage.ImageIndex = 127;
            this.ddLanguage.ImageIndexDisabled = 126;
            this.ddLanguage.LargeImageIndex = 112;
            this.ddLanguage.LargeImageIndexDisabled = 111;
            this.ddLanguage.Name = "ddLanguage";
            // 
            // btnAddPanel
            // 
            resources.ApplyResources(this.btnAddPanel, "btnAddPanel");
            this.btnAddPanel.CategoryGuid = new System.Guid("36e5b8ec-18d5-4f4a-9f30-e199a9848a09");
            this.btnAddPanel.Enabled = false;
            this.btnAddPanel.Id = 6;
            this.btnAddPanel.ImageIndex = 91;
            this.btnAddPanel.LargeImageIndex = 114;
            this.btnAddPanel.Name = "btnAddPanel";
            this.btnAddPanel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnAddPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewPanel_ItemClick);
            // 
            // btnSavePanels
            // 
            resources.ApplyResources(this.btnSavePanels, "btnSavePanels");
            this.btnSavePanels.CategoryGuid = new System.Guid("36e5b8ec-18d5-4f4a-9f30-e199a9848a09");
            this.btnSavePanels.Enabled = false;
            this.btnSavePanels.Id = 7;
            this.btnSavePanels.ImageIndex = 99;
            this.btnSavePanels.LargeImageIndex = 113;
            this.btnSavePanels.Name = "btnSavePanels";
            this.btnSavePanels.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnSavePanels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSavePanels_ItemClick);
            // 
            // btnReloadPanels
            // 
            resources.ApplyResources(this.btnReloadPanels, "btnReloadPanels");
            this.btnReloadPanels.CategoryGuid = new System.Guid("36e5b8ec-18d5-4f4a-9f30-e199a9848a09");
            this.btnReloadPanels.Id = 8;
            this.btnReloadPanels.ImageIndex = 98;
            this.btnReloadPanels.LargeImageIndex = 115;
            this.btnReloadPanels.Name = "btnReloadPanels";
            this.btnReloadPanels.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnReloadPanels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRestorePanels_ItemClick);
            // 
            // btnNewCalcPanel
            // 
            resources.ApplyResources(this.btnNewCalcPanel, "btnNewCalcPanel");
            this.btnNewCalcPanel.Id = 9;
            this.btnNewCalcPanel.ImageIndex = 111;
            this.btnNewCalcPanel.ImageIndexDisabled = 110;
            this.btnNewCalcPanel.LargeImageIndex = 102;
            this.btnNewCalcPanel.LargeImageIndexDisabled = 101;
            this.btnNewCalcPanel.Name = "btnNewCalcPanel";
            this.btnNewCalcPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddCompCalc_ItemClick);
            // 
            // btnNewGraphPanel
            // 
            resources.ApplyResources(this.btnNewGraphPanel, "btnNewGraphPanel");
            this.btnNewGraphPanel.Id = 10;
            this.btnNewGraphPanel.ImageIndex = 115;
            this.btnNewGraphPanel.ImageIndexDisabled = 114;
            this.btnNewGraphPanel.LargeImageIndex = 106;
            this.btnNewGraphPanel.LargeImageIndexDisabled = 105;
            this.btnNewGraphPanel.Name = "btnNewGraphPanel";
            this.btnNewGraphPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddCompGraph_ItemClick);
            // 
            // btnNewGridPanel
            // 
            resources.ApplyResources(this.btnNewGridPanel, "btnNewGridPanel");
            this.btnNewGridPanel.Id = 11;
            this.btnNewGridPanel.ImageIndex = 74;
            this.btnNewGridPanel.ImageIndexDisabled = 73;
            this.btnNewGridPanel.LargeImageIndex = 65;
            this.btnNewGridPanel.LargeImageIndexDisabled = 64;
            this.btnNewGridPanel.Name = "btnNewGridPanel";
            this.btnNewGridPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddCompGrid_ItemClick);
            // 
            // btnNewProjectTreePanel
            // 
            resources.ApplyResources(this.btnNewProjectTreePanel, "btnNewProjectTreePanel");
            this.btnNewProjectTreePanel.Id = 12;
            this.btnNewProjectTreePanel.ImageIndex = 13;
            this.btnNewProjectTreePanel.ImageIndexDisabled = 12;
            this.btnNewProjectTreePanel.LargeImageIndex = 13;
            this.btnNewProjectTreePanel.LargeImageIndexDisabled = 12;
            this.btnNewProjectTreePanel.Name = "btnNewProjectTreePanel";
            this.btnNewProjectTreePanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddCompProjTree_ItemClick);
            // 
            // btnNewPropertiesPanel
            // 
            resources.ApplyResources(this.btnNewPropertiesPanel, "btnNewPropertiesPanel");
            this.btnNewPropertiesPanel.Id = 13;
            this.btnNewPropertiesPanel.ImageIndex = 185;
            this.btnNewPropertiesPanel.Name = "btnNewPropertiesPanel";
            this.btnNewPropertiesPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddCompProp_ItemClick);
            // 
            // btnNewMP
            // 
            resources.ApplyResources(this.btnNewMP, "btnNewMP");
            this.btnNewMP.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnNewMP.Id = 14;
            this.btnNewMP.ImageIndex = 49;
            this.btnNewMP.ImageIndexDisabled = 50;
            this.btnNewMP.LargeImageIndex = 43;
            this.btnNewMP.LargeImageIndexDisabled = 42;
            this.btnNewMP.Name = "btnNewMP";
            this.btnNewMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewMP_ItemClick);
            // 
            // btnDeleteMP
            // 
            resources.ApplyResources(this.btnDeleteMP, "btnDeleteMP");
            this.btnDeleteMP.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnDeleteMP.Id = 15;
            this.btnDeleteMP.ImageIndex = 55;
            this.btnDeleteMP.ImageIndexDisabled = 53;
            this.btnDeleteMP.LargeImageIndex = 47;
            this.btnDeleteMP.LargeImageIndexDisabled = 46;
            this.btnDeleteMP.Name = "btnDeleteMP";
            this.btnDeleteMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteMP_ItemClick);
            // 
            // btnNewCA
            // 
            resources.ApplyResources(this.btnNewCA, "btnNewCA");
            this.btnNewCA.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnNewCA.Id = 16;
            this.btnNewCA.ImageIndex = 37;
            this.btnNewCA.ImageIndexDisabled = 35;
            this.btnNewCA.LargeImageIndex = 35;
            this.btnNewCA.LargeImageIndexDisabled = 34;
            this.btnNewCA.Name = "btnNewCA";
            this.btnNewCA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewCampaign_ItemClick);
            // 
            // btnDeleteCA
            // 
            resources.ApplyResources(this.btnDeleteCA, "btnDeleteCA");
            this.btnDeleteCA.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnDeleteCA.Id = 17;
            this.btnDeleteCA.ImageIndex = 40;
            this.btnDeleteCA.ImageIndexDisabled = 38;
            this.btnDeleteCA.LargeImageIndex = 37;
            this.btnDeleteCA.LargeImageIndexDisabled = 36;
            this.btnDeleteCA.Name = "btnDeleteCA";
            this.btnDeleteCA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteCA_ItemClick);
            // 
            // btnNewMS
            // 
            resources.ApplyResources(this.btnNewMS, "btnNewMS");
            this.btnNewMS.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnNewMS.Id = 18;
            this.btnNewMS.ImageIndex = 64;
            this.btnNewMS.ImageIndexDisabled = 63;
            this.btnNewMS.LargeImageIndex = 55;
            this.btnNewMS.LargeImageIndexDisabled = 54;
            this.btnNewMS.Name = "btnNewMS";
            this.btnNewMS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewMS_ItemClick);
            // 
            // btnDeleteMS
            // 
            resources.ApplyResources(this.btnDeleteMS, "btnDeleteMS");
            this.btnDeleteMS.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnDeleteMS.Id = 19;
            this.btnDeleteMS.ImageIndex = 80;
            this.btnDeleteMS.ImageIndexDisabled = 79;
            this.btnDeleteMS.LargeImageIndex = 71;
            this.btnDeleteMS.LargeImageIndexDisabled = 70;
            this.btnDeleteMS.Name = "btnDeleteMS";
            this.btnDeleteMS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteMS_ItemClick);
            // 
            // btnImportCSV
            // 
            resources.ApplyResources(this.btnImportCSV, "btnImportCSV");
            this.btnImportCSV.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnImportCSV.Id = 20;
            this.btnImportCSV.ImageIndex = 78;
            this.btnImportCSV.ImageIndexDisabled = 77;
            this.btnImportCSV.LargeImageIndex = 69;
            this.btnImportCSV.LargeImageIndexDisabled = 68;
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCSVImport_ItemClick);
            // 
            // btnFinalize
            // 
            resources.ApplyResources(this.btnFinalize, "btnFinalize");
            this.btnFinalize.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.btnFinalize.Id = 21;
            this.btnFinalize.ImageIndex = 72;
            this.btnFinalize.ImageIndexDisabled = 71;
            this.btnFinalize.LargeImageIndex = 63;
            this.btnFinalize.LargeImageIndexDisabled = 62;
            this.btnFinalize.Name = "btnFinalize";
            this.btnFinalize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFinalize_ItemClick);
            // 
            // rbblCampaign
            // 
            resources.ApplyResources(this.rbblCampaign, "rbblCampaign");
            this.rbblCampaign.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.rbblCampaign.Id = 24;
            this.rbblCampaign.ImageIndex = 34;
            this.rbblCampaign.ImageIndexDisabled = 32;
            this.rbblCampaign.LargeImageIndex = 33;
            this.rbblCampaign.LargeImageIndexDisabled = 32;
            this.rbblCampaign.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewCA, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteCA)});
            this.rbblCampaign.Name = "rbblCampaign";
            // 
            // rbblMP
            // 
            resources.ApplyResources(this.rbblMP, "rbblMP");
            this.rbblMP.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.rbblMP.Id = 25;
            this.rbblMP.ImageIndex = 52;
            this.rbblMP.ImageIndexDisabled = 50;
            this.rbblMP.LargeImageIndex = 45;
            this.rbblMP.LargeImageIndexDisabled = 44;
            this.rbblMP.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewMP, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteMP),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRestoreWorkspace),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCloseWorkspace),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSyncD2W)});
            this.rbblMP.Name = "rbblMP";
            // 
            // btnRestoreWorkspace
            // 
            resources.ApplyResources(this.btnRestoreWorkspace, "btnRestoreWorkspace");
            this.btnRestoreWorkspace.Enabled = false;
            this.btnRestoreWorkspace.Id = 60;
            this.btnRestoreWorkspace.LargeImageIndex = 116;
            this.btnRestoreWorkspace.LargeImageIndexDisabled = 117;
            this.btnRestoreWorkspace.Name = "btnRestoreWorkspace";
            this.btnRestoreWorkspace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRestoreWorkspace_ItemClick);
            // 
            // btnCloseWorkspace
            // 
            resources.ApplyResources(this.btnCloseWorkspace, "btnCloseWorkspace");
            this.btnCloseWorkspace.Enabled = false;
            this.btnCloseWorkspace.Id = 61;
            this.btnCloseWorkspace.LargeImageIndex = 118;
            this.btnCloseWorkspace.LargeImageIndexDisabled = 119;
            this.btnCloseWorkspace.Name = "btnCloseWorkspace";
            this.btnCloseWorkspace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseWorkspace_ItemClick);
            // 
            // btnSyncD2W
            // 
            resources.ApplyResources(this.btnSyncD2W, "btnSyncD2W");
            this.btnSyncD2W.Id = 200;
            this.btnSyncD2W.ImageIndex = 205;
            this.btnSyncD2W.ImageIndexDisabled = 206;
            this.btnSyncD2W.Name = "btnSyncD2W";
            this.btnSyncD2W.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnSyncD2W.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSyncD2W_ItemClick);
            // 
            // rbblMS
            // 
            resources.ApplyResources(this.rbblMS, "rbblMS");
            this.rbblMS.CategoryGuid = new System.Guid("d371d89b-7a0f-4957-a56d-63a4121c6d94");
            this.rbblMS.Id = 26;
            this.rbblMS.ImageIndex = 62;
            this.rbblMS.ImageIndexDisabled = 61;
            this.rbblMS.LargeImageIndex = 53;
            this.rbblMS.LargeImageIndexDisabled = 52;
            this.rbblMS.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewMS),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteMS),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportCSV, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGlobalImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportData),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinalize, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMSReport)});
            this.rbblMS.Name = "rbblMS";
            // 
            // btnGlobalImport
            // 
            resources.ApplyResources(this.btnGlobalImport, "btnGlobalImport");
            this.btnGlobalImport.Id = 203;
            this.btnGlobalImport.ImageIndex = 78;
            this.btnGlobalImport.ImageIndexDisabled = 77;
            this.btnGlobalImport.LargeImageIndex = 69;
            this.btnGlobalImport.LargeImageIndexDisabled = 68;
            this.btnGlobalImport.Name = "btnGlobalImport";
            this.btnGlobalImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGlobalImport_ItemClick);
            // 
            // btnExportData
            // 
            resources.ApplyResources(this.btnExportData, "btnExportData");
            this.btnExportData.Id = 275;
            this.btnExportData.ImageIndex = 84;
            this.btnExportData.ImageIndexDisabled = 83;
            this.btnExportData.Name = "btnExportData";
            this.btnExportData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportData_ItemClick);
            // 
            // btnMSReport
            // 
            resources.ApplyResources(this.btnMSReport, "btnMSReport");
            this.btnMSReport.Id = 152;
            this.btnMSReport.ImageIndex = 201;
            this.btnMSReport.ImageIndexDisabled = 202;
            this.btnMSReport.Name = "btnMSReport";
            this.btnMSReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMSReport_ItemClick);
            // 
            // btnAPPConfig
            // 
            resources.ApplyResources(this.btnAPPConfig, "btnAPPConfig");
            this.btnAPPConfig.CategoryGuid = new System.Guid("f5dacee9-73a0-42f7-a3d9-4c2ad8715f25");
            this.btnAPPConfig.Id = 27;
            this.btnAPPConfig.ImageIndex = 117;
            this.btnAPPConfig.ImageIndexDisabled = 116;
            this.btnAPPConfig.LargeImageIndex = 108;
            this.btnAPPConfig.LargeImageIndexDisabled = 107;
            this.btnAPPConfig.Name = "btnAPPConfig";
            this.btnAPPConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAPPConfig_ItemClick);
            // 
            // btnExitApplication
            // 
            resources.ApplyResources(this.btnExitApplication, "btnExitApplication");
            this.btnExitApplication.Id = 33;
            this.btnExitApplication.ImageIndex = 113;
            this.btnExitApplication.ImageIndexDisabled = 112;
            this.btnExitApplication.LargeImageIndex = 104;
            this.btnExitApplication.LargeImageIndexDisabled = 103;
            this.btnExitApplication.Name = "btnExitApplication";
            this.btnExitApplication.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExitApplication_ItemClick);
            // 
            // lblActiveProject
            // 
            resources.ApplyResources(this.lblActiveProject, "lblActiveProject");
            this.lblActiveProject.Id = 34;
            this.lblActiveProject.Name = "lblActiveProject";
            this.lblActiveProject.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // lblActiveProject2
            // 
            this.lblActiveProject2.Id = 35;
            this.lblActiveProject2.Name = "lblActiveProject2";
            this.lblActiveProject2.TextAlignment = System.Drawing.StringAlignment.Near;
            resources.ApplyResources(this.lblActiveProject2, "lblActiveProject2");
            // 
            // btnChangeActiveProject
            // 
            resources.ApplyResources(this.btnChangeActiveProject, "btnChangeActiveProject");
            this.btnChangeActiveProject.Id = 36;
            this.btnChangeActiveProject.Name = "btnChangeActiveProject";
            this.btnChangeActiveProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnChangeActiveProject_ItemClick);
            // 
            // btnMDITabbed
            // 
            this.btnMDITabbed.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnMDITabbed, "btnMDITabbed");
            this.btnMDITabbed.CloseSubMenuOnClick = false;
            this.btnMDITabbed.Down = true;
            this.btnMDITabbed.Id = 39;
            this.btnMDITabbed.Name = "btnMDITabbed";
            this.btnMDITabbed.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMDITabbed_ItemClick);
            // 
            // btnCascade
            // 
            resources.ApplyResources(this.btnCascade, "btnCascade");
            this.btnCascade.Id = 40;
            this.btnCascade.ImageIndex = 93;
            this.btnCascade.ImageIndexDisabled = 92;
            this.btnCascade.LargeImageIndex = 84;
            this.btnCascade.LargeImageIndexDisabled = 83;
            this.btnCascade.Name = "btnCascade";
            this.btnCascade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCascade_ItemClick);
            // 
            // btnVertical
            // 
            resources.ApplyResources(this.btnVertical, "btnVertical");
            this.btnVertical.Id = 41;
            this.btnVertical.ImageIndex = 105;
            this.btnVertical.ImageIndexDisabled = 104;
            this.btnVertical.LargeImageIndex = 96;
            this.btnVertical.LargeImageIndexDisabled = 95;
            this.btnVertical.Name = "btnVertical";
            this.btnVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnVertical_ItemClick);
            // 
            // btnHorizontal
            // 
            resources.ApplyResources(this.btnHorizontal, "btnHorizontal");
            this.btnHorizontal.Id = 42;
            this.btnHorizontal.ImageIndex = 103;
            this.btnHorizontal.ImageIndexDisabled = 102;
            this.btnHorizontal.LargeImageIndex = 94;
            this.btnHorizontal.LargeImageIndexDisabled = 93;
            this.btnHorizontal.Name = "btnHorizontal";
            this.btnHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHorizontal_ItemClick);
            // 
            // rblOrganize
            // 
            resources.ApplyResources(this.rblOrganize, "rblOrganize");
            this.rblOrganize.Id = 44;
            this.rblOrganize.ImageIndex = 101;
            this.rblOrganize.ImageIndexDisabled = 100;
            this.rblOrganize.LargeImageIndex = 92;
            this.rblOrganize.LargeImageIndexDisabled = 91;
            this.rblOrganize.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCascade),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVertical),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHorizontal)});
            this.rblOrganize.Name = "rblOrganize";
            // 
            // rblMDIChildren
            // 
            resources.ApplyResources(this.rblMDIChildren, "rblMDIChildren");
            this.rblMDIChildren.Id = 45;
            this.rblMDIChildren.LargeImageIndex = 171;
            this.rblMDIChildren.LargeImageIndexDisabled = 170;
            this.rblMDIChildren.Name = "rblMDIChildren";
            this.rblMDIChildren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // rblPanels
            // 
            resources.ApplyResources(this.rblPanels, "rblPanels");
            this.rblPanels.Id = 50;
            this.rblPanels.ImageIndex = 190;
            this.rblPanels.ImageIndexDisabled = 191;
            this.rblPanels.LargeImageIndex = 160;
            this.rblPanels.LargeImageIndexDisabled = 159;
            this.rblPanels.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewProjectTreePanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewPropertiesPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGeometryManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenWarning, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenErrorMessages),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenMessages),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenHCalc, true)});
            this.rblPanels.Name = "rblPanels";
            // 
            // btnGeometryManager
            // 
            resources.ApplyResources(this.btnGeometryManager, "btnGeometryManager");
            this.btnGeometryManager.Id = 243;
            this.btnGeometryManager.ImageIndex = 167;
            this.btnGeometryManager.ImageIndexDisabled = 166;
            this.btnGeometryManager.Name = "btnGeometryManager";
            this.btnGeometryManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGeometryManager_ItemClick);
            // 
            // btnOpenWarning
            // 
            resources.ApplyResources(this.btnOpenWarning, "btnOpenWarning");
            this.btnOpenWarning.Id = 52;
            this.btnOpenWarning.ImageIndex = 128;
            this.btnOpenWarning.Name = "btnOpenWarning";
            this.btnOpenWarning.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenWarning_ItemClick);
            // 
            // btnOpenErrorMessages
            // 
            resources.ApplyResources(this.btnOpenErrorMessages, "btnOpenErrorMessages");
            this.btnOpenErrorMessages.Id = 53;
            this.btnOpenErrorMessages.ImageIndex = 129;
            this.btnOpenErrorMessages.Name = "btnOpenErrorMessages";
            this.btnOpenErrorMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenErrorMessages_ItemClick);
            // 
            // btnOpenInfo
            // 
            resources.ApplyResources(this.btnOpenInfo, "btnOpenInfo");
            this.btnOpenInfo.Id = 51;
            this.btnOpenInfo.ImageIndex = 131;
            this.btnOpenInfo.Name = "btnOpenInfo";
            this.btnOpenInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenInfo_ItemClick);
            // 
            // btnOpenMessages
            // 
            resources.ApplyResources(this.btnOpenMessages, "btnOpenMessages");
            this.btnOpenMessages.Id = 54;
            this.btnOpenMessages.Name = "btnOpenMessages";
            this.btnOpenMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenMessages_ItemClick);
            // 
            // btnOpenHCalc
            // 
            resources.ApplyResources(this.btnOpenHCalc, "btnOpenHCalc");
            this.btnOpenHCalc.Enabled = false;
            this.btnOpenHCalc.Id = 186;
            this.btnOpenHCalc.ImageIndex = 111;
            this.btnOpenHCalc.ImageIndexDisabled = 110;
            this.btnOpenHCalc.LargeImageIndex = 102;
            this.btnOpenHCalc.LargeImageIndexDisabled = 101;
            this.btnOpenHCalc.Name = "btnOpenHCalc";
            this.btnOpenHCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenHCalc_ItemClick);
            // 
            // btnOpenSyncGraph
            // 
            resources.ApplyResources(this.btnOpenSyncGraph, "btnOpenSyncGraph");
            this.btnOpenSyncGraph.Enabled = false;
            this.btnOpenSyncGraph.Id = 55;
            this.btnOpenSyncGraph.ImageIndex = 115;
            this.btnOpenSyncGraph.ImageIndexDisabled = 114;
            this.btnOpenSyncGraph.LargeImageIndex = 106;
            this.btnOpenSyncGraph.LargeImageIndexDisabled = 105;
            this.btnOpenSyncGraph.Name = "btnOpenSyncGraph";
            this.btnOpenSyncGraph.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenSyncGraph_ItemClick);
            // 
            // btnOpenSyncTable
            // 
            resources.ApplyResources(this.btnOpenSyncTable, "btnOpenSyncTable");
            this.btnOpenSyncTable.Enabled = false;
            this.btnOpenSyncTable.Id = 56;
            this.btnOpenSyncTable.ImageIndex = 74;
            this.btnOpenSyncTable.ImageIndexDisabled = 73;
            this.btnOpenSyncTable.LargeImageIndex = 65;
            this.btnOpenSyncTable.LargeImageIndexDisabled = 64;
            this.btnOpenSyncTable.Name = "btnOpenSyncTable";
            this.btnOpenSyncTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenSyncTable_ItemClick);
            // 
            // btnOpenSyncCalc
            // 
            resources.ApplyResources(this.btnOpenSyncCalc, "btnOpenSyncCalc");
            this.btnOpenSyncCalc.Enabled = false;
            this.btnOpenSyncCalc.Id = 57;
            this.btnOpenSyncCalc.ImageIndex = 111;
            this.btnOpenSyncCalc.ImageIndexDisabled = 110;
            this.btnOpenSyncCalc.LargeImageIndex = 102;
            this.btnOpenSyncCalc.LargeImageIndexDisabled = 101;
            this.btnOpenSyncCalc.Name = "btnOpenSyncCalc";
            this.btnOpenSyncCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenSyncCalc_ItemClick);
            // 
            // btnInstallAddOn
            // 
            resources.ApplyResources(this.btnInstallAddOn, "btnInstallAddOn");
            this.btnInstallAddOn.Id = 62;
            this.btnInstallAddOn.Name = "btnInstallAddOn";
            this.btnInstallAddOn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInstallAddOn_ItemClick);
            // 
            // btnAddLabel
            // 
            resources.ApplyResources(this.btnAddLabel, "btnAddLabel");
            this.btnAddLabel.Id = 65;
            this.btnAddLabel.ImageIndex = 151;
            this.btnAddLabel.ImageIndexDisabled = 150;
            this.btnAddLabel.LargeImageIndex = 133;
            this.btnAddLabel.LargeImageIndexDisabled = 132;
            this.btnAddLabel.Name = "btnAddLabel";
            this.btnAddLabel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddLabel_ItemClick);
            // 
            // btnGraphicGrid
            // 
            resources.ApplyResources(this.btnGraphicGrid, "btnGraphicGrid");
            this.btnGraphicGrid.Id = 67;
            this.btnGraphicGrid.ImageIndex = 137;
            this.btnGraphicGrid.ImageIndexDisabled = 154;
            this.btnGraphicGrid.Name = "btnGraphicGrid";
            this.btnGraphicGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGraphicGrid_ItemClick);
            // 
            // cbConnectPoints
            // 
            resources.ApplyResources(this.cbConnectPoints, "cbConnectPoints");
            this.cbConnectPoints.Id = 78;
            this.cbConnectPoints.ImageIndex = 171;
            this.cbConnectPoints.ImageIndexDisabled = 174;
            this.cbConnectPoints.Name = "cbConnectPoints";
            this.cbConnectPoints.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.cbConnectPoints_CheckedChanged);
            // 
            // btnDeleteActiveMS
            // 
            resources.ApplyResources(this.btnDeleteActiveMS, "btnDeleteActiveMS");
            this.btnDeleteActiveMS.Id = 83;
            this.btnDeleteActiveMS.ImageIndex = 80;
            this.btnDeleteActiveMS.ImageIndexDisabled = 79;
            this.btnDeleteActiveMS.Name = "btnDeleteActiveMS";
            this.btnDeleteActiveMS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteActiveMS_ItemClick);
            // 
            // rbbeStartTime
            // 
            resources.ApplyResources(this.rbbeStartTime, "rbbeStartTime");
            this.rbbeStartTime.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rbbeStartTime.CaptionAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rbbeStartTime.Edit = this.ddStartTime;
            this.rbbeStartTime.Id = 85;
            this.rbbeStartTime.ImageIndex = 207;
            this.rbbeStartTime.ImageIndexDisabled = 210;
            this.rbbeStartTime.Name = "rbbeStartTime";
            this.rbbeStartTime.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbbeStartTime.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.rbbeTimeNavUserClick_ItemPress);
            // 
            // ddStartTime
            // 
            resources.ApplyResources(this.ddStartTime, "ddStartTime");
            this.ddStartTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddStartTime.Name = "ddStartTime";
            this.ddStartTime.EditValueChanged += new System.EventHandler(this.ddStartTime_EditValueChanged);
            // 
            // btnPrevTimeRange
            // 
            resources.ApplyResources(this.btnPrevTimeRange, "btnPrevTimeRange");
            this.btnPrevTimeRange.Id = 86;
            this.btnPrevTimeRange.LargeImageIndex = 142;
            this.btnPrevTimeRange.LargeImageIndexDisabled = 145;
            this.btnPrevTimeRange.Name = "btnPrevTimeRange";
            this.btnPrevTimeRange.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)
            | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnPrevTimeRange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrevTimeRange_ItemClick);
            // 
            // rbbeStopTime
            // 
            resources.ApplyResources(this.rbbeStopTime, "rbbeStopTime");
            this.rbbeStopTime.Edit = this.ddStopTime;
            this.rbbeStopTime.Id = 88;
            this.rbbeStopTime.ImageIndex = 207;
            this.rbbeStopTime.ImageIndexDisabled = 210;
            this.rbbeStopTime.Name = "rbbeStopTime";
            this.rbbeStopTime.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.rbbeTimeNavUserClick_ItemPress);
            // 
            // ddStopTime
            // 
            resources.ApplyResources(this.ddStopTime, "ddStopTime");
            this.ddStopTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddStopTime.Name = "ddStopTime";
            this.ddStopTime.EditValueChanged += new System.EventHandler(this.ddStopTime_EditValueChanged);
            // 
            // btnNextTimeRange
            // 
            resources.ApplyResources(this.btnNextTimeRange, "btnNextTimeRange");
            this.btnNextTimeRange.Id = 89;
            this.btnNextTimeRange.LargeImageIndex = 144;
            this.btnNextTimeRange.LargeImageIndexDisabled = 143;
            this.btnNextTimeRange.Name = "btnNextTimeRange";
            this.btnNextTimeRange.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)
            | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnNextTimeRange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // btnMPDetails
            // 
            resources.ApplyResources(this.btnMPDetails, "btnMPDetails");
            this.btnMPDetails.Id = 92;
            this.btnMPDetails.ImageIndex = 57;
            this.btnMPDetails.ImageIndexDisabled = 56;
            this.btnMPDetails.LargeImageIndex = 49;
            this.btnMPDetails.LargeImageIndexDisabled = 48;
            this.btnMPDetails.Name = "btnMPDetails";
            this.btnMPDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMPDetailProperties_ItemClick);
            // 
            // btnDrawLine
            // 
            resources.ApplyResources(this.btnDrawLine, "btnDrawLine");
            this.btnDrawLine.Id = 94;
            this.btnDrawLine.ImageIndex = 263;
            this.btnDrawLine.ImageIndexDisabled = 266;
            this.btnDrawLine.Name = "btnDrawLine";
            this.btnDrawLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawLine_ItemClick);
            // 
            // btnDrawRect
            // 
            resources.ApplyResources(this.btnDrawRect, "btnDrawRect");
            this.btnDrawRect.Id = 95;
            this.btnDrawRect.Name = "btnDrawRect";
            this.btnDrawRect.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barRunningAction
            // 
            this.barRunningAction.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barRunningAction, "barRunningAction");
            this.barRunningAction.Edit = this.repositoryItemMarqueeProgressBar2;
            this.barRunningAction.Id = 96;
            this.barRunningAction.Name = "barRunningAction";
            this.barRunningAction.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemMarqueeProgressBar2
            // 
            this.repositoryItemMarqueeProgressBar2.Name = "repositoryItemMarqueeProgressBar2";
            // 
            // laMouseActionLabel
            // 
            resources.ApplyResources(this.laMouseActionLabel, "laMouseActionLabel");
            this.laMouseActionLabel.Id = 97;
            this.laMouseActionLabel.Name = "laMouseActionLabel";
            this.laMouseActionLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // laMouseAction
            // 
            this.laMouseAction.Id = 98;
            this.laMouseAction.Name = "laMouseAction";
            this.laMouseAction.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // laCurrentCurve
            // 
            this.laCurrentCurve.Id = 101;
            this.laCurrentCurve.ImageIndex = 167;
            this.laCurrentCurve.ImageIndexDisabled = 166;
            this.laCurrentCurve.Name = "laCurrentCurve";
            this.laCurrentCurve.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // laCurrentDate
            // 
            this.laCurrentDate.Id = 103;
            this.laCurrentDate.ImageIndex = 163;
            this.laCurrentDate.ImageIndexDisabled = 170;
            this.laCurrentDate.Name = "laCurrentDate";
            this.laCurrentDate.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // laCurrentValue
            // 
            this.laCurrentValue.Id = 104;
            this.laCurrentValue.ImageIndex = 169;
            this.laCurrentValue.ImageIndexDisabled = 168;
            this.laCurrentValue.Name = "laCurrentValue";
            this.laCurrentValue.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // cbMoveDataPoint
            // 
            resources.ApplyResources(this.cbMoveDataPoint, "cbMoveDataPoint");
            this.cbMoveDataPoint.Id = 107;
            this.cbMoveDataPoint.ImageIndex = 173;
            this.cbMoveDataPoint.ImageIndexDisabled = 172;
            this.cbMoveDataPoint.Name = "cbMoveDataPoint";
            this.cbMoveDataPoint.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.cbMoveDataPoint_CheckedChanged);
            // 
            // btnFillCurveToXAxis
            // 
            resources.ApplyResources(this.btnFillCurveToXAxis, "btnFillCurveToXAxis");
            this.btnFillCurveToXAxis.Id = 108;
            this.btnFillCurveToXAxis.ImageIndex = 265;
            this.btnFillCurveToXAxis.ImageIndexDisabled = 264;
            this.btnFillCurveToXAxis.Name = "btnFillCurveToXAxis";
            this.btnFillCurveToXAxis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFillCurveToXAxis_ItemClick);
            // 
            // btnSend2Back
            // 
            resources.ApplyResources(this.btnSend2Back, "btnSend2Back");
            this.btnSend2Back.Id = 109;
            this.btnSend2Back.ImageIndex = 177;
            this.btnSend2Back.ImageIndexDisabled = 176;
            this.btnSend2Back.Name = "btnSend2Back";
            this.btnSend2Back.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSend2Back_ItemClick);
            // 
            // btnSend2Front
            // 
            resources.ApplyResources(this.btnSend2Front, "btnSend2Front");
            this.btnSend2Front.Id = 110;
            this.btnSend2Front.ImageIndex = 175;
            this.btnSend2Front.ImageIndexDisabled = 178;
            this.btnSend2Front.Name = "btnSend2Front";
            this.btnSend2Front.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSend2Front_ItemClick);
            // 
            // btnFlipCurve
            // 
            resources.ApplyResources(this.btnFlipCurve, "btnFlipCurve");
            this.btnFlipCurve.Id = 111;
            this.btnFlipCurve.ImageIndex = 179;
            this.btnFlipCurve.ImageIndexDisabled = 180;
            this.btnFlipCurve.Name = "btnFlipCurve";
            this.btnFlipCurve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFlipCurve_ItemClick);
            // 
            // btnNewStatisticPanel
            // 
            resources.ApplyResources(this.btnNewStatisticPanel, "btnNewStatisticPanel");
            this.btnNewStatisticPanel.Id = 112;
            this.btnNewStatisticPanel.ImageIndex = 181;
            this.btnNewStatisticPanel.ImageIndexDisabled = 182;
            this.btnNewStatisticPanel.LargeImageIndex = 146;
            this.btnNewStatisticPanel.LargeImageIndexDisabled = 147;
            this.btnNewStatisticPanel.Name = "btnNewStatisticPanel";
            this.btnNewStatisticPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewStatisticPanel_ItemClick);
            // 
            // btnOpenSyncStatistic
            // 
            resources.ApplyResources(this.btnOpenSyncStatistic, "btnOpenSyncStatistic");
            this.btnOpenSyncStatistic.Enabled = false;
            this.btnOpenSyncStatistic.Id = 113;
            this.btnOpenSyncStatistic.ImageIndex = 181;
            this.btnOpenSyncStatistic.ImageIndexDisabled = 182;
            this.btnOpenSyncStatistic.LargeImageIndex = 146;
            this.btnOpenSyncStatistic.LargeImageIndexDisabled = 147;
            this.btnOpenSyncStatistic.Name = "btnOpenSyncStatistic";
            this.btnOpenSyncStatistic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenSyncStatistic_ItemClick);
            // 
            // btnOpenSyncScatter
            // 
            resources.ApplyResources(this.btnOpenSyncScatter, "btnOpenSyncScatter");
            this.btnOpenSyncScatter.Enabled = false;
            this.btnOpenSyncScatter.Id = 114;
            this.btnOpenSyncScatter.ImageIndex = 155;
            this.btnOpenSyncScatter.ImageIndexDisabled = 156;
            this.btnOpenSyncScatter.LargeImageIndex = 138;
            this.btnOpenSyncScatter.LargeImageIndexDisabled = 139;
            this.btnOpenSyncScatter.Name = "btnOpenSyncScatter";
            this.btnOpenSyncScatter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenSyncScatter_ItemClick);
            // 
            // rbbISelectProjectViewItems
            // 
            resources.ApplyResources(this.rbbISelectProjectViewItems, "rbbISelectProjectViewItems");
            this.rbbISelectProjectViewItems.Id = 115;
            this.rbbISelectProjectViewItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cbViewRaw),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbViewWorking),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbViewFinal),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbViewDoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbViewImages)});
            this.rbbISelectProjectViewItems.Name = "rbbISelectProjectViewItems";
            // 
            // cbViewRaw
            // 
            resources.ApplyResources(this.cbViewRaw, "cbViewRaw");
            this.cbViewRaw.Id = 116;
            this.cbViewRaw.Name = "cbViewRaw";
            this.cbViewRaw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cbViewRaw_ItemClick);
            // 
            // cbViewWorking
            // 
            resources.ApplyResources(this.cbViewWorking, "cbViewWorking");
            this.cbViewWorking.Id = 117;
            this.cbViewWorking.Name = "cbViewWorking";
            this.cbViewWorking.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cbViewWorking_ItemClick);
            // 
            // cbViewFinal
            // 
            resources.ApplyResources(this.cbViewFinal, "cbViewFinal");
            this.cbViewFinal.Id = 118;
            this.cbViewFinal.Name = "cbViewFinal";
            this.cbViewFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cbViewFinal_ItemClick);
            // 
            // cbViewDoc
            // 
            resources.ApplyResources(this.cbViewDoc, "cbViewDoc");
            this.cbViewDoc.Id = 119;
            this.cbViewDoc.Name = "cbViewDoc";
            this.cbViewDoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cbViewDoc_ItemClick);
            // 
            // cbViewImages
            // 
            resources.ApplyResources(this.cbViewImages, "cbViewImages");
            this.cbViewImages.Id = 120;
            this.cbViewImages.Name = "cbViewImages";
            this.cbViewImages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cbViewImages_ItemClick);
            // 
            // btnUpdateStatistic
            // 
            resources.ApplyResources(this.btnUpdateStatistic, "btnUpdateStatistic");
            this.btnUpdateStatistic.Enabled = false;
            this.btnUpdateStatistic.Id = 121;
            this.btnUpdateStatistic.ImageIndex = 132;
            this.btnUpdateStatistic.Name = "btnUpdateStatistic";
            this.btnUpdateStatistic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdateStatistic_ItemClick);
            // 
            // btnUpdateCalc
            // 
            resources.ApplyResources(this.btnUpdateCalc, "btnUpdateCalc");
            this.btnUpdateCalc.Enabled = false;
            this.btnUpdateCalc.Id = 122;
            this.btnUpdateCalc.ImageIndex = 132;
            this.btnUpdateCalc.Name = "btnUpdateCalc";
            this.btnUpdateCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdateCalc_ItemClick);
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.Enabled = false;
            this.btnAbout.Id = 123;
            this.btnAbout.ImageIndex = 183;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbout_ItemClick);
            // 
            // btnNewScatterPanel
            // 
            resources.ApplyResources(this.btnNewScatterPanel, "btnNewScatterPanel");
            this.btnNewScatterPanel.Id = 125;
            this.btnNewScatterPanel.ImageIndex = 155;
            this.btnNewScatterPanel.ImageIndexDisabled = 156;
            this.btnNewScatterPanel.LargeImageIndex = 138;
            this.btnNewScatterPanel.LargeImageIndexDisabled = 139;
            this.btnNewScatterPanel.Name = "btnNewScatterPanel";
            this.btnNewScatterPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewScatterPanel_ItemClick);
            // 
            // rbmDrawing
            // 
            resources.ApplyResources(this.rbmDrawing, "rbmDrawing");
            this.rbmDrawing.Id = 131;
            this.rbmDrawing.ImageIndex = 149;
            this.rbmDrawing.ImageIndexDisabled = 148;
            this.rbmDrawing.LargeImageIndex = 149;
            this.rbmDrawing.LargeImageIndexDisabled = 152;
            this.rbmDrawing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDrawLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDrawRect),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFillCurveToXAxis),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddLabel)});
            this.rbmDrawing.Name = "rbmDrawing";
            // 
            // rbmCurveOptions
            // 
            resources.ApplyResources(this.rbmCurveOptions, "rbmCurveOptions");
            this.rbmCurveOptions.Id = 132;
            this.rbmCurveOptions.ImageIndex = 227;
            this.rbmCurveOptions.ImageIndexDisabled = 228;
            this.rbmCurveOptions.LargeImageIndex = 151;
            this.rbmCurveOptions.LargeImageIndexDisabled = 150;
            this.rbmCurveOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ddColor),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.rbbeMarker, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.rbbeLineWidth, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbConnectPoints),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSend2Back),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSend2Front),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFlipCurve),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSingleYAxisZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSwitchLineType),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbShowTitle),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbShowAxis)});
            this.rbmCurveOptions.Name = "rbmCurveOptions";
            this.rbmCurveOptions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ddColor
            // 
            resources.ApplyResources(this.ddColor, "ddColor");
            this.ddColor.Edit = this.repositoryItemColorEdit2;
            this.ddColor.Id = 156;
            this.ddColor.ImageIndex = 141;
            this.ddColor.ImageIndexDisabled = 140;
            this.ddColor.LargeImageIndex = 123;
            this.ddColor.LargeImageIndexDisabled = 122;
            this.ddColor.Name = "ddColor";
            this.ddColor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ddColor.EditValueChanged += new System.EventHandler(this.ddColor_EditValueChanged);
            // 
            // repositoryItemColorEdit2
            // 
            resources.ApplyResources(this.repositoryItemColorEdit2, "repositoryItemColorEdit2");
            this.repositoryItemColorEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit2.Buttons"))))});
            this.repositoryItemColorEdit2.Name = "repositoryItemColorEdit2";
            this.repositoryItemColorEdit2.ShowColorDialog = false;
            this.repositoryItemColorEdit2.ShowCustomColors = false;
            this.repositoryItemColorEdit2.ShowPopupShadow = false;
            // 
            // rbbeMarker
            // 
            this.rbbeMarker.Edit = this.ddMarker;
            resources.ApplyResources(this.rbbeMarker, "rbbeMarker");
            this.rbbeMarker.Id = 159;
            this.rbbeMarker.ImageIndex = 155;
            this.rbbeMarker.ImageIndexDisabled = 156;
            this.rbbeMarker.Name = "rbbeMarker";
            this.rbbeMarker.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbbeMarker.EditValueChanged += new System.EventHandler(this.rbbeMarker_EditValueChanged);
            // 
            // ddMarker
            // 
            resources.ApplyResources(this.ddMarker, "ddMarker");
            this.ddMarker.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddMarker.Buttons"))))});
            this.ddMarker.Name = "ddMarker";
            // 
            // rbbeLineWidth
            // 
            this.rbbeLineWidth.Edit = this.ddLineWidth;
            this.rbbeLineWidth.Id = 163;
            this.rbbeLineWidth.ImageIndex = 157;
            this.rbbeLineWidth.ImageIndexDisabled = 158;
            this.rbbeLineWidth.Name = "rbbeLineWidth";
            this.rbbeLineWidth.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbbeLineWidth.EditValueChanged += new System.EventHandler(this.rbbeLineWidth_EditValueChanged);
            // 
            // ddLineWidth
            // 
            resources.ApplyResources(this.ddLineWidth, "ddLineWidth");
            this.ddLineWidth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddLineWidth.Buttons"))))});
            this.ddLineWidth.Name = "ddLineWidth";
            // 
            // btnSingleYAxisZoom
            // 
            resources.ApplyResources(this.btnSingleYAxisZoom, "btnSingleYAxisZoom");
            this.btnSingleYAxisZoom.Id = 176;
            this.btnSingleYAxisZoom.ImageIndex = 211;
            this.btnSingleYAxisZoom.ImageIndexDisabled = 212;
            this.btnSingleYAxisZoom.Name = "btnSingleYAxisZoom";
            this.btnSingleYAxisZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSingleYAxisZoom_ItemClick);
            // 
            // btnSwitchLineType
            // 
            resources.ApplyResources(this.btnSwitchLineType, "btnSwitchLineType");
            this.btnSwitchLineType.Id = 234;
            this.btnSwitchLineType.ImageIndex = 115;
            this.btnSwitchLineType.ImageIndexDisabled = 114;
            this.btnSwitchLineType.Name = "btnSwitchLineType";
            this.btnSwitchLineType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSwitchLineType_ItemClick);
            // 
            // cbShowTitle
            // 
            resources.ApplyResources(this.cbShowTitle, "cbShowTitle");
            this.cbShowTitle.Checked = true;
            this.cbShowTitle.Id = 171;
            this.cbShowTitle.Name = "cbShowTitle";
            this.cbShowTitle.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.cbShowTitle_CheckedChanged);
            // 
            // cbShowAxis
            // 
            resources.ApplyResources(this.cbShowAxis, "cbShowAxis");
            this.cbShowAxis.Checked = true;
            this.cbShowAxis.Id = 172;
            this.cbShowAxis.Name = "cbShowAxis";
            this.cbShowAxis.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.cbShowAxis_CheckedChanged);
            // 
            // btnOpenFileBrowser
            // 
            resources.ApplyResources(this.btnOpenFileBrowser, "btnOpenFileBrowser");
            this.btnOpenFileBrowser.Enabled = false;
            this.btnOpenFileBrowser.Id = 133;
            this.btnOpenFileBrowser.ImageIndex = 9;
            this.btnOpenFileBrowser.ImageIndexDisabled = 8;
            this.btnOpenFileBrowser.Name = "btnOpenFileBrowser";
            this.btnOpenFileBrowser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenFileBrowser_ItemClick);
            // 
            // btnSwitchStatisticView
            // 
            this.btnSwitchStatisticView.Id = 141;
            this.btnSwitchStatisticView.ImageIndex = 194;
            this.btnSwitchStatisticView.ImageIndexDisabled = 193;
            this.btnSwitchStatisticView.LargeImageIndex = 163;
            this.btnSwitchStatisticView.LargeImageIndexDisabled = 162;
            this.btnSwitchStatisticView.Name = "btnSwitchStatisticView";
            this.btnSwitchStatisticView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSwitchStatisticView_ItemClick);
            // 
            // btnMoveZeroReference
            // 
            resources.ApplyResources(this.btnMoveZeroReference, "btnMoveZeroReference");
            this.btnMoveZeroReference.Id = 143;
            this.btnMoveZeroReference.ImageIndex = 198;
            this.btnMoveZeroReference.ImageIndexDisabled = 197;
            this.btnMoveZeroReference.Name = "btnMoveZeroReference";
            this.btnMoveZeroReference.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveZeroReference_ItemClick);
            // 
            // btnGenerateReport
            // 
            resources.ApplyResources(this.btnGenerateReport, "btnGenerateReport");
            this.btnGenerateReport.Id = 148;
            this.btnGenerateReport.ImageIndex = 201;
            this.btnGenerateReport.ImageIndexDisabled = 202;
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerateReport_ItemClick);
            // 
            // btnExportToExcel
            // 
            resources.ApplyResources(this.btnExportToExcel, "btnExportToExcel");
            this.btnExportToExcel.Id = 150;
            this.btnExportToExcel.ImageIndex = 200;
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportToExcel_ItemClick);
            // 
            // btnExportToCSV
            // 
            resources.ApplyResources(this.btnExportToCSV, "btnExportToCSV");
            this.btnExportToCSV.Id = 151;
            this.btnExportToCSV.ImageIndex = 74;
            this.btnExportToCSV.Name = "btnExportToCSV";
            this.btnExportToCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportToCSV_ItemClick);
            // 
            // btnFindReplace
            // 
            resources.ApplyResources(this.btnFindReplace, "btnFindReplace");
            this.btnFindReplace.Enabled = false;
            this.btnFindReplace.Id = 153;
            this.btnFindReplace.ImageIndex = 203;
            this.btnFindReplace.ImageIndexDisabled = 204;
            this.btnFindReplace.Name = "btnFindReplace";
            this.btnFindReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFindReplace_ItemClick);
            // 
            // btnCommD2W
            // 
            resources.ApplyResources(this.btnCommD2W, "btnCommD2W");
            this.btnCommD2W.Id = 154;
            this.btnCommD2W.ImageIndex = 78;
            this.btnCommD2W.ImageIndexDisabled = 79;
            this.btnCommD2W.LargeImageIndex = 69;
            this.btnCommD2W.LargeImageIndexDisabled = 68;
            this.btnCommD2W.Name = "btnCommD2W";
            this.btnCommD2W.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnCommD2W.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCommD2W_ItemClick);
            // 
            // rbbeActiveMS
            // 
            this.rbbeActiveMS.Edit = this.ddActiveMS;
            resources.ApplyResources(this.rbbeActiveMS, "rbbeActiveMS");
            this.rbbeActiveMS.Id = 157;
            this.rbbeActiveMS.ImageIndex = 72;
            this.rbbeActiveMS.ImageIndexDisabled = 71;
            this.rbbeActiveMS.Name = "rbbeActiveMS";
            this.rbbeActiveMS.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbbeActiveMS.EditValueChanged += new System.EventHandler(this.rbbeActiveMS_EditValueChanged);
            // 
            // ddActiveMS
            // 
            resources.ApplyResources(this.ddActiveMS, "ddActiveMS");
            this.ddActiveMS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddActiveMS.Buttons"))))});
            this.ddActiveMS.Name = "ddActiveMS";
            this.ddActiveMS.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemComboBox3;
            this.barEditItem1.Id = 158;
            this.barEditItem1.ImageIndex = 155;
            this.barEditItem1.ImageIndexDisabled = 156;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // repositoryItemComboBox3
            // 
            resources.ApplyResources(this.repositoryItemComboBox3, "repositoryItemComboBox3");
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox3.Buttons"))))});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // rbbLineWidth
            // 
            this.rbbLineWidth.Edit = null;
            this.rbbLineWidth.Id = 162;
            this.rbbLineWidth.Name = "rbbLineWidth";
            this.rbbLineWidth.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barEditItem2
            // 
            this.barEditItem2.Edit = null;
            this.barEditItem2.Id = 164;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // rbbeDuration
            // 
            this.rbbeDuration.Edit = this.ddDuration;
            resources.ApplyResources(this.rbbeDuration, "rbbeDuration");
            this.rbbeDuration.Id = 165;
            this.rbbeDuration.Name = "rbbeDuration";
            this.rbbeDuration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbbeDuration.EditValueChanged += new System.EventHandler(this.rbbeDuration_EditValueChanged);
            // 
            // ddDuration
            // 
            resources.ApplyResources(this.ddDuration, "ddDuration");
            this.ddDuration.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDuration.Buttons"))))});
            this.ddDuration.Name = "ddDuration";
            this.ddDuration.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rbbeStartDate
            // 
            resources.ApplyResources(this.rbbeStartDate, "rbbeStartDate");
            this.rbbeStartDate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rbbeStartDate.CaptionAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rbbeStartDate.Edit = this.ddStartDate;
            this.rbbeStartDate.Id = 166;
            this.rbbeStartDate.ImageIndex = 209;
            this.rbbeStartDate.ImageIndexDisabled = 208;
            this.rbbeStartDate.Name = "rbbeStartDate";
            this.rbbeStartDate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbbeStartDate.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.rbbeTimeNavUserClick_ItemPress);
            // 
            // ddStartDate
            // 
            this.ddStartDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.ddStartDate, "ddStartDate");
            this.ddStartDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddStartDate.Buttons"))))});
            this.ddStartDate.Name = "ddStartDate";
            this.ddStartDate.ShowToday = false;
            this.ddStartDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddStartDate.EditValueChanged += new System.EventHandler(this.ddStartDate_EditValueChanged);
            // 
            // rbbeStopDate
            // 
            resources.ApplyResources(this.rbbeStopDate, "rbbeStopDate");
            this.rbbeStopDate.Edit = this.ddStopDate;
            this.rbbeStopDate.Id = 167;
            this.rbbeStopDate.ImageIndex = 209;
            this.rbbeStopDate.ImageIndexDisabled = 208;
            this.rbbeStopDate.Name = "rbbeStopDate";
            this.rbbeStopDate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbbeStopDate.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.rbbeTimeNavUserClick_ItemPress);
            // 
            // ddStopDate
            // 
            this.ddStopDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.ddStopDate, "ddStopDate");
            this.ddStopDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddStopDate.Buttons"))))});
            this.ddStopDate.Name = "ddStopDate";
            this.ddStopDate.ShowToday = false;
            this.ddStopDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddStopDate.EditValueChanged += new System.EventHandler(this.ddStopDate_EditValueChanged);
            // 
            // rbbeYMin
            // 
            resources.ApplyResources(this.rbbeYMin, "rbbeYMin");
            this.rbbeYMin.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rbbeYMin.Edit = this.speYMin;
            this.rbbeYMin.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.rbbeYMin.Id = 169;
            this.rbbeYMin.ImageIndex = 215;
            this.rbbeYMin.ImageIndexDisabled = 214;
            this.rbbeYMin.Name = "rbbeYMin";
            this.rbbeYMin.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // speYMin
            // 
            resources.ApplyResources(this.speYMin, "speYMin");
            this.speYMin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speYMin.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.speYMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.speYMin.Name = "speYMin";
            this.speYMin.EditValueChanged += new System.EventHandler(this.speYMin_EditValueChanged);
            // 
            // rbbeYMax
            // 
            resources.ApplyResources(this.rbbeYMax, "rbbeYMax");
            this.rbbeYMax.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rbbeYMax.Edit = this.speYMax;
            this.rbbeYMax.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.rbbeYMax.Id = 170;
            this.rbbeYMax.ImageIndex = 213;
            this.rbbeYMax.ImageIndexDisabled = 216;
            this.rbbeYMax.Name = "rbbeYMax";
            this.rbbeYMax.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // speYMax
            // 
            resources.ApplyResources(this.speYMax, "speYMax");
            this.speYMax.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speYMax.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.speYMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.speYMax.Name = "speYMax";
            this.speYMax.EditValueChanged += new System.EventHandler(this.speYMax_EditValueChanged);
            // 
            // laNavStart
            // 
            resources.ApplyResources(this.laNavStart, "laNavStart");
            this.laNavStart.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.laNavStart.Id = 174;
            this.laNavStart.Name = "laNavStart";
            this.laNavStart.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // laNavStop
            // 
            this.laNavStop.Id = 175;
            this.laNavStop.Name = "laNavStop";
            this.laNavStop.TextAlignment = System.Drawing.StringAlignment.Center;
            resources.ApplyResources(this.laNavStop, "laNavStop");
            // 
            // btnPeriodAlignment
            // 
            resources.ApplyResources(this.btnPeriodAlignment, "btnPeriodAlignment");
            this.btnPeriodAlignment.Id = 184;
            this.btnPeriodAlignment.ImageIndex = 217;
            this.btnPeriodAlignment.ImageIndexDisabled = 218;
            this.btnPeriodAlignment.LargeImageIndex = 179;
            this.btnPeriodAlignment.LargeImageIndexDisabled = 180;
            this.btnPeriodAlignment.Name = "btnPeriodAlignment";
            this.btnPeriodAlignment.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnPeriodAlignment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPeriodAlignment_ItemClick);
            // 
            // btnWorkspaceReport
            // 
            resources.ApplyResources(this.btnWorkspaceReport, "btnWorkspaceReport");
            this.btnWorkspaceReport.Id = 185;
            this.btnWorkspaceReport.ImageIndex = 201;
            this.btnWorkspaceReport.ImageIndexDisabled = 202;
            this.btnWorkspaceReport.Name = "btnWorkspaceReport";
            this.btnWorkspaceReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReportWizard_ItemClick);
            // 
            // rbmReports
            // 
            resources.ApplyResources(this.rbmReports, "rbmReports");
            this.rbmReports.Id = 197;
            this.rbmReports.LargeImageIndex = 177;
            this.rbmReports.LargeImageIndexDisabled = 178;
            this.rbmReports.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWorkspaceReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyReport)});
            this.rbmReports.Name = "rbmReports";
            // 
            // btnEmptyReport
            // 
            resources.ApplyResources(this.btnEmptyReport, "btnEmptyReport");
            this.btnEmptyReport.Id = 213;
            this.btnEmptyReport.ImageIndex = 201;
            this.btnEmptyReport.ImageIndexDisabled = 202;
            this.btnEmptyReport.Name = "btnEmptyReport";
            this.btnEmptyReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmptyReport_ItemClick);
            // 
            // btnStormWaterOverflowReport
            // 
            resources.ApplyResources(this.btnStormWaterOverflowReport, "btnStormWaterOverflowReport");
            this.btnStormWaterOverflowReport.Id = 198;
            this.btnStormWaterOverflowReport.ImageIndex = 201;
            this.btnStormWaterOverflowReport.ImageIndexDisabled = 202;
            this.btnStormWaterOverflowReport.Name = "btnStormWaterOverflowReport";
            this.btnStormWaterOverflowReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStormWaterOverflowReport_ItemClick);
            // 
            // rbmNewWC
            // 
            this.rbmNewWC.Appearance.Options.UseTextOptions = true;
            this.rbmNewWC.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.rbmNewWC, "rbmNewWC");
            this.rbmNewWC.Id = 202;
            this.rbmNewWC.LargeImageIndex = 160;
            this.rbmNewWC.LargeImageIndexDisabled = 159;
            this.rbmNewWC.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewGraphPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewGridPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewStatisticPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewScatterPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCommD2W)});
            this.rbmNewWC.Name = "rbmNewWC";
            // 
            // rbmCalcs
            // 
            resources.ApplyResources(this.rbmCalcs, "rbmCalcs");
            this.rbmCalcs.Id = 206;
            this.rbmCalcs.LargeImageIndex = 102;
            this.rbmCalcs.LargeImageIndexDisabled = 101;
            this.rbmCalcs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenHCalc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewCalcPanel)});
            this.rbmCalcs.Name = "rbmCalcs";
            // 
            // rbmSaveGraph
            // 
            resources.ApplyResources(this.rbmSaveGraph, "rbmSaveGraph");
            this.rbmSaveGraph.Id = 208;
            this.rbmSaveGraph.ImageIndex = 233;
            this.rbmSaveGraph.ImageIndexDisabled = 232;
            this.rbmSaveGraph.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveGraphClipboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveGraphFile)});
            this.rbmSaveGraph.Name = "rbmSaveGraph";
            // 
            // btnSaveGraphClipboard
            // 
            resources.ApplyResources(this.btnSaveGraphClipboard, "btnSaveGraphClipboard");
            this.btnSaveGraphClipboard.Id = 209;
            this.btnSaveGraphClipboard.ImageIndex = 229;
            this.btnSaveGraphClipboard.ImageIndexDisabled = 234;
            this.btnSaveGraphClipboard.Name = "btnSaveGraphClipboard";
            this.btnSaveGraphClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveGraphClipboard_ItemClick);
            // 
            // btnSaveGraphFile
            // 
            resources.ApplyResources(this.btnSaveGraphFile, "btnSaveGraphFile");
            this.btnSaveGraphFile.Id = 210;
            this.btnSaveGraphFile.ImageIndex = 231;
            this.btnSaveGraphFile.ImageIndexDisabled = 230;
            this.btnSaveGraphFile.Name = "btnSaveGraphFile";
            this.btnSaveGraphFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveGraphFile_ItemClick);
            // 
            // btnGraphScaleDefault
            // 
            resources.ApplyResources(this.btnGraphScaleDefault, "btnGraphScaleDefault");
            this.btnGraphScaleDefault.Id = 211;
            this.btnGraphScaleDefault.ImageIndex = 247;
            this.btnGraphScaleDefault.ImageIndexDisabled = 246;
            this.btnGraphScaleDefault.Name = "btnGraphScaleDefault";
            this.btnGraphScaleDefault.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnGraphScaleDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGraphScaleDefault_ItemClick);
            // 
            // rbmSyncComponents
            // 
            resources.ApplyResources(this.rbmSyncComponents, "rbmSyncComponents");
            this.rbmSyncComponents.Id = 212;
            this.rbmSyncComponents.ImageIndex = 190;
            this.rbmSyncComponents.ImageIndexDisabled = 191;
            this.rbmSyncComponents.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenSyncGraph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenSyncTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenSyncScatter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenSyncStatistic),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenSyncCalc)});
            this.rbmSyncComponents.Name = "rbmSyncComponents";
            // 
            // rbmWindow
            // 
            resources.ApplyResources(this.rbmWindow, "rbmWindow");
            this.rbmWindow.Id = 214;
            this.rbmWindow.ImageIndex = 109;
            this.rbmWindow.ImageIndexDisabled = 108;
            this.rbmWindow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMDITabbed),
            new DevExpress.XtraBars.LinkPersistInfo(this.rblOrganize),
            new DevExpress.XtraBars.LinkPersistInfo(this.rblMDIChildren)});
            this.rbmWindow.Name = "rbmWindow";
            // 
            // rbbeXMin
            // 
            resources.ApplyResources(this.rbbeXMin, "rbbeXMin");
            this.rbbeXMin.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rbbeXMin.Edit = this.speXMin;
            this.rbbeXMin.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.rbbeXMin.Id = 215;
            this.rbbeXMin.ImageIndex = 243;
            this.rbbeXMin.ImageIndexDisabled = 242;
            this.rbbeXMin.Name = "rbbeXMin";
            this.rbbeXMin.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // speXMin
            // 
            resources.ApplyResources(this.speXMin, "speXMin");
            this.speXMin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speXMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.speXMin.Name = "speXMin";
            this.speXMin.EditValueChanged += new System.EventHandler(this.speXMin_EditValueChanged);
            // 
            // rbbeXMax
            // 
            resources.ApplyResources(this.rbbeXMax, "rbbeXMax");
            this.rbbeXMax.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rbbeXMax.Edit = this.speXMax;
            this.rbbeXMax.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.rbbeXMax.Id = 216;
            this.rbbeXMax.ImageIndex = 241;
            this.rbbeXMax.ImageIndexDisabled = 244;
            this.rbbeXMax.Name = "rbbeXMax";
            this.rbbeXMax.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // speXMax
            // 
            resources.ApplyResources(this.speXMax, "speXMax");
            this.speXMax.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speXMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.speXMax.Name = "speXMax";
            this.speXMax.EditValueChanged += new System.EventHandler(this.speXMax_EditValueChanged);
            // 
            // btnUndoLastZoom
            // 
            resources.ApplyResources(this.btnUndoLastZoom, "btnUndoLastZoom");
            this.btnUndoLastZoom.Id = 217;
            this.btnUndoLastZoom.ImageIndex = 245;
            this.btnUndoLastZoom.ImageIndexDisabled = 250;
            this.btnUndoLastZoom.Name = "btnUndoLastZoom";
            this.btnUndoLastZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUndoLastZoom_ItemClick);
            // 
            // btnUndoAllZoom
            // 
            resources.ApplyResources(this.btnUndoAllZoom, "btnUndoAllZoom");
            this.btnUndoAllZoom.Id = 218;
            this.btnUndoAllZoom.ImageIndex = 249;
            this.btnUndoAllZoom.ImageIndexDisabled = 248;
            this.btnUndoAllZoom.Name = "btnUndoAllZoom";
            this.btnUndoAllZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUndoAllZoom_ItemClick);
            // 
            // rbmEmptyComponents
            // 
            resources.ApplyResources(this.rbmEmptyComponents, "rbmEmptyComponents");
            this.rbmEmptyComponents.Id = 219;
            this.rbmEmptyComponents.ImageIndex = 190;
            this.rbmEmptyComponents.ImageIndexDisabled = 191;
            this.rbmEmptyComponents.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyGraph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyScatter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyStatistic),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyCalc)});
            this.rbmEmptyComponents.Name = "rbmEmptyComponents";
            // 
            // btnEmptyGraph
            // 
            resources.ApplyResources(this.btnEmptyGraph, "btnEmptyGraph");
            this.btnEmptyGraph.Id = 220;
            this.btnEmptyGraph.ImageIndex = 115;
            this.btnEmptyGraph.ImageIndexDisabled = 114;
            this.btnEmptyGraph.Name = "btnEmptyGraph";
            this.btnEmptyGraph.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmptyGraph_ItemClick);
            // 
            // btnEmptyTable
            // 
            resources.ApplyResources(this.btnEmptyTable, "btnEmptyTable");
            this.btnEmptyTable.Id = 221;
            this.btnEmptyTable.ImageIndex = 74;
            this.btnEmptyTable.ImageIndexDisabled = 73;
            this.btnEmptyTable.Name = "btnEmptyTable";
            this.btnEmptyTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmptyTable_ItemClick);
            // 
            // btnEmptyScatter
            // 
            resources.ApplyResources(this.btnEmptyScatter, "btnEmptyScatter");
            this.btnEmptyScatter.Id = 223;
            this.btnEmptyScatter.ImageIndex = 155;
            this.btnEmptyScatter.ImageIndexDisabled = 156;
            this.btnEmptyScatter.Name = "btnEmptyScatter";
            this.btnEmptyScatter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmptyScatter_ItemClick);
            // 
            // btnEmptyStatistic
            // 
            resources.ApplyResources(this.btnEmptyStatistic, "btnEmptyStatistic");
            this.btnEmptyStatistic.Id = 222;
            this.btnEmptyStatistic.ImageIndex = 181;
            this.btnEmptyStatistic.ImageIndexDisabled = 182;
            this.btnEmptyStatistic.Name = "btnEmptyStatistic";
            this.btnEmptyStatistic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmptyStatistic_ItemClick);
            // 
            // btnEmptyCalc
            // 
            resources.ApplyResources(this.btnEmptyCalc, "btnEmptyCalc");
            this.btnEmptyCalc.Id = 224;
            this.btnEmptyCalc.ImageIndex = 111;
            this.btnEmptyCalc.ImageIndexDisabled = 110;
            this.btnEmptyCalc.Name = "btnEmptyCalc";
            this.btnEmptyCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmptyCalc_ItemClick);
            // 
            // cbFixYAxis
            // 
            resources.ApplyResources(this.cbFixYAxis, "cbFixYAxis");
            this.cbFixYAxis.Id = 227;
            this.cbFixYAxis.ImageIndex = 196;
            this.cbFixYAxis.ImageIndexDisabled = 199;
            this.cbFixYAxis.Name = "cbFixYAxis";
            this.cbFixYAxis.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.cbFixYAxis_CheckedChanged);
            // 
            // btnLordaTec
            // 
            resources.ApplyResources(this.btnLordaTec, "btnLordaTec");
            this.btnLordaTec.Id = 229;
            this.btnLordaTec.ImageIndex = 78;
            this.btnLordaTec.ImageIndexDisabled = 77;
            this.btnLordaTec.LargeImageIndex = 69;
            this.btnLordaTec.LargeImageIndexDisabled = 68;
            this.btnLordaTec.Name = "btnLordaTec";
            this.btnLordaTec.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLordaTec_ItemClick);
            // 
            // btnCreateNewPane
            // 
            resources.ApplyResources(this.btnCreateNewPane, "btnCreateNewPane");
            this.btnCreateNewPane.Id = 232;
            this.btnCreateNewPane.ImageIndex = 253;
            this.btnCreateNewPane.ImageIndexDisabled = 252;
            this.btnCreateNewPane.Name = "btnCreateNewPane";
            this.btnCreateNewPane.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateNewPane_ItemClick);
            // 
            // btnRemovePane
            // 
            resources.ApplyResources(this.btnRemovePane, "btnRemovePane");
            this.btnRemovePane.Id = 233;
            this.btnRemovePane.ImageIndex = 251;
            this.btnRemovePane.ImageIndexDisabled = 258;
            this.btnRemovePane.Name = "btnRemovePane";
            this.btnRemovePane.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemovePane_ItemClick);
            // 
            // btnAddDataPoint
            // 
            resources.ApplyResources(this.btnAddDataPoint, "btnAddDataPoint");
            this.btnAddDataPoint.Id = 236;
            this.btnAddDataPoint.ImageIndex = 255;
            this.btnAddDataPoint.ImageIndexDisabled = 254;
            this.btnAddDataPoint.Name = "btnAddDataPoint";
            this.btnAddDataPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddDataPoint_ItemClick);
            // 
            // btnRemoveDataPoint
            // 
            resources.ApplyResources(this.btnRemoveDataPoint, "btnRemoveDataPoint");
            this.btnRemoveDataPoint.Id = 237;
            this.btnRemoveDataPoint.ImageIndex = 257;
            this.btnRemoveDataPoint.ImageIndexDisabled = 256;
            this.btnRemoveDataPoint.Name = "btnRemoveDataPoint";
            this.btnRemoveDataPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveDataPoint_ItemClick);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Id = 238;
            this.btnSave.ImageIndex = 233;
            this.btnSave.ImageIndexDisabled = 232;
            this.btnSave.LargeImageIndex = 181;
            this.btnSave.LargeImageIndexDisabled = 182;
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Enabled = false;
            this.btnUndo.Id = 239;
            this.btnUndo.ImageIndex = 259;
            this.btnUndo.ImageIndexDisabled = 262;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUndo_ItemClick);
            // 
            // btnRedo
            // 
            resources.ApplyResources(this.btnRedo, "btnRedo");
            this.btnRedo.Enabled = false;
            this.btnRedo.Id = 240;
            this.btnRedo.ImageIndex = 261;
            this.btnRedo.ImageIndexDisabled = 260;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRedo_ItemClick);
            // 
            // rbmTools
            // 
            resources.ApplyResources(this.rbmTools, "rbmTools");
            this.rbmTools.Id = 241;
            this.rbmTools.LargeImageIndex = 183;
            this.rbmTools.LargeImageIndexDisabled = 184;
            this.rbmTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPeriodAlignment),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWorkspaceReport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenHCalc, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewCalcPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPelraToCalc)});
            this.rbmTools.Name = "rbmTools";
            this.rbmTools.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPelraToCalc
            // 
            resources.ApplyResources(this.btnPelraToCalc, "btnPelraToCalc");
            this.btnPelraToCalc.Id = 242;
            this.btnPelraToCalc.ImageIndex = 111;
            this.btnPelraToCalc.ImageIndexDisabled = 110;
            this.btnPelraToCalc.Name = "btnPelraToCalc";
            this.btnPelraToCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPelraToCalc_ItemClick);
            // 
            // btnCreateGeoFolder
            // 
            resources.ApplyResources(this.btnCreateGeoFolder, "btnCreateGeoFolder");
            this.btnCreateGeoFolder.Id = 244;
            this.btnCreateGeoFolder.ImageIndex = 1;
            this.btnCreateGeoFolder.ImageIndexDisabled = 0;
            this.btnCreateGeoFolder.Name = "btnCreateGeoFolder";
            // 
            // btnRemoveGeoFolder
            // 
            resources.ApplyResources(this.btnRemoveGeoFolder, "btnRemoveGeoFolder");
            this.btnRemoveGeoFolder.Id = 245;
            this.btnRemoveGeoFolder.ImageIndex = 5;
            this.btnRemoveGeoFolder.ImageIndexDisabled = 4;
            this.btnRemoveGeoFolder.Name = "btnRemoveGeoFolder";
            // 
            // btnCreateGeoConfig
            // 
            resources.ApplyResources(this.btnCreateGeoConfig, "btnCreateGeoConfig");
            this.btnCreateGeoConfig.Id = 246;
            this.btnCreateGeoConfig.ImageIndex = 167;
            this.btnCreateGeoConfig.ImageIndexDisabled = 166;
            this.btnCreateGeoConfig.Name = "btnCreateGeoConfig";
            // 
            // btnRemoveGeoConfig
            // 
            resources.ApplyResources(this.btnRemoveGeoConfig, "btnRemoveGeoConfig");
            this.btnRemoveGeoConfig.Id = 247;
            this.btnRemoveGeoConfig.ImageIndex = 167;
            this.btnRemoveGeoConfig.ImageIndexDisabled = 166;
            this.btnRemoveGeoConfig.Name = "btnRemoveGeoConfig";
            // 
            // btnGeoProperties
            // 
            resources.ApplyResources(this.btnGeoProperties, "btnGeoProperties");
            this.btnGeoProperties.Id = 248;
            this.btnGeoProperties.ImageIndex = 117;
            this.btnGeoProperties.ImageIndexDisabled = 116;
            this.btnGeoProperties.Name = "btnGeoProperties";
            // 
            // btnGeoConfigProperties
            // 
            resources.ApplyResources(this.btnGeoConfigProperties, "btnGeoConfigProperties");
            this.btnGeoConfigProperties.Enabled = false;
            this.btnGeoConfigProperties.Id = 249;
            this.btnGeoConfigProperties.ImageIndex = 117;
            this.btnGeoConfigProperties.ImageIndexDisabled = 116;
            this.btnGeoConfigProperties.Name = "btnGeoConfigProperties";
            // 
            // btnRemoveMPGeometry
            // 
            resources.ApplyResources(this.btnRemoveMPGeometry, "btnRemoveMPGeometry");
            this.btnRemoveMPGeometry.Id = 250;
            this.btnRemoveMPGeometry.ImageIndex = 167;
            this.btnRemoveMPGeometry.ImageIndexDisabled = 166;
            this.btnRemoveMPGeometry.Name = "btnRemoveMPGeometry";
            this.btnRemoveMPGeometry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveMPGeometry_ItemClick);
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Id = 251;
            this.btnReload.LargeImageIndex = 67;
            this.btnReload.LargeImageIndexDisabled = 66;
            this.btnReload.Name = "btnReload";
            this.btnReload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReload_ItemClick);
            // 
            // btnUseZoom
            // 
            resources.ApplyResources(this.btnUseZoom, "btnUseZoom");
            this.btnUseZoom.Id = 253;
            this.btnUseZoom.ImageIndex = 211;
            this.btnUseZoom.ImageIndexDisabled = 212;
            this.btnUseZoom.Name = "btnUseZoom";
            this.btnUseZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUseZoom_ItemClick);
            // 
            // btnUseSelection
            // 
            resources.ApplyResources(this.btnUseSelection, "btnUseSelection");
            this.btnUseSelection.Id = 254;
            this.btnUseSelection.ImageIndex = 267;
            this.btnUseSelection.ImageIndexDisabled = 268;
            this.btnUseSelection.Name = "btnUseSelection";
            this.btnUseSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUseSelection_ItemClick);
            // 
            // btnMoveRule
            // 
            resources.ApplyResources(this.btnMoveRule, "btnMoveRule");
            this.btnMoveRule.Id = 256;
            this.btnMoveRule.ImageIndex = 271;
            this.btnMoveRule.ImageIndexDisabled = 272;
            this.btnMoveRule.Name = "btnMoveRule";
            this.btnMoveRule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveRule_ItemClick);
            // 
            // btnActivateRule
            // 
            resources.ApplyResources(this.btnActivateRule, "btnActivateRule");
            this.btnActivateRule.Id = 258;
            this.btnActivateRule.ImageIndex = 153;
            this.btnActivateRule.ImageIndexDisabled = 152;
            this.btnActivateRule.Name = "btnActivateRule";
            this.btnActivateRule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActivateRule_ItemClick);
            // 
            // btnActivateSelection
            // 
            resources.ApplyResources(this.btnActivateSelection, "btnActivateSelection");
            this.btnActivateSelection.Id = 259;
            this.btnActivateSelection.ImageIndex = 269;
            this.btnActivateSelection.ImageIndexDisabled = 270;
            this.btnActivateSelection.Name = "btnActivateSelection";
            this.btnActivateSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActivateSelection_ItemClick);
            // 
            // btnSaveIntervalStatistic
            // 
            resources.ApplyResources(this.btnSaveIntervalStatistic, "btnSaveIntervalStatistic");
            this.btnSaveIntervalStatistic.Id = 260;
            this.btnSaveIntervalStatistic.ImageIndex = 60;
            this.btnSaveIntervalStatistic.ImageIndexDisabled = 59;
            this.btnSaveIntervalStatistic.Name = "btnSaveIntervalStatistic";
            this.btnSaveIntervalStatistic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveIntervalStatistic_ItemClick);
            // 
            // btnRemoveIS
            // 
            resources.ApplyResources(this.btnRemoveIS, "btnRemoveIS");
            this.btnRemoveIS.Id = 261;
            this.btnRemoveIS.ImageIndex = 207;
            this.btnRemoveIS.ImageIndexDisabled = 210;
            this.btnRemoveIS.Name = "btnRemoveIS";
            this.btnRemoveIS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveIS_ItemClick);
            // 
            // bciShowNFCalcArea
            // 
            resources.ApplyResources(this.bciShowNFCalcArea, "bciShowNFCalcArea");
            this.bciShowNFCalcArea.Id = 262;
            this.bciShowNFCalcArea.Name = "bciShowNFCalcArea";
            this.bciShowNFCalcArea.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcArea_CheckedChanged);
            // 
            // bciShowNFCalcWidth
            // 
            resources.ApplyResources(this.bciShowNFCalcWidth, "bciShowNFCalcWidth");
            this.bciShowNFCalcWidth.Id = 263;
            this.bciShowNFCalcWidth.Name = "bciShowNFCalcWidth";
            this.bciShowNFCalcWidth.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bciShowNFCalcWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcWidth_CheckedChanged);
            // 
            // bciShowNFCalcPerimeter
            // 
            resources.ApplyResources(this.bciShowNFCalcPerimeter, "bciShowNFCalcPerimeter");
            this.bciShowNFCalcPerimeter.Id = 264;
            this.bciShowNFCalcPerimeter.Name = "bciShowNFCalcPerimeter";
            this.bciShowNFCalcPerimeter.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcPerimeter_CheckedChanged);
            // 
            // bciShowNFCalcReynolds
            // 
            resources.ApplyResources(this.bciShowNFCalcReynolds, "bciShowNFCalcReynolds");
            this.bciShowNFCalcReynolds.Id = 265;
            this.bciShowNFCalcReynolds.Name = "bciShowNFCalcReynolds";
            this.bciShowNFCalcReynolds.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcReynolds_CheckedChanged);
            // 
            // bciShowNFCalcFroude
            // 
            resources.ApplyResources(this.bciShowNFCalcFroude, "bciShowNFCalcFroude");
            this.bciShowNFCalcFroude.Id = 266;
            this.bciShowNFCalcFroude.Name = "bciShowNFCalcFroude";
            this.bciShowNFCalcFroude.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcFroude_CheckedChanged);
            // 
            // bciShowNFCalcLevel
            // 
            resources.ApplyResources(this.bciShowNFCalcLevel, "bciShowNFCalcLevel");
            this.bciShowNFCalcLevel.Checked = true;
            this.bciShowNFCalcLevel.Id = 267;
            this.bciShowNFCalcLevel.Name = "bciShowNFCalcLevel";
            this.bciShowNFCalcLevel.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcLevel_CheckedChanged);
            // 
            // bciShowNFCalcVelocity
            // 
            resources.ApplyResources(this.bciShowNFCalcVelocity, "bciShowNFCalcVelocity");
            this.bciShowNFCalcVelocity.Checked = true;
            this.bciShowNFCalcVelocity.Id = 268;
            this.bciShowNFCalcVelocity.Name = "bciShowNFCalcVelocity";
            this.bciShowNFCalcVelocity.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcVelocity_CheckedChanged);
            // 
            // bciShowNFCalcFlowrate
            // 
            resources.ApplyResources(this.bciShowNFCalcFlowrate, "bciShowNFCalcFlowrate");
            this.bciShowNFCalcFlowrate.Checked = true;
            this.bciShowNFCalcFlowrate.Id = 269;
            this.bciShowNFCalcFlowrate.Name = "bciShowNFCalcFlowrate";
            this.bciShowNFCalcFlowrate.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcFlowrate_CheckedChanged);
            // 
            // bciShowNFCalcHydraulicR
            // 
            resources.ApplyResources(this.bciShowNFCalcHydraulicR, "bciShowNFCalcHydraulicR");
            this.bciShowNFCalcHydraulicR.Id = 270;
            this.bciShowNFCalcHydraulicR.Name = "bciShowNFCalcHydraulicR";
            this.bciShowNFCalcHydraulicR.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowNFCalcHydraulicR_CheckedChanged);
            // 
            // btnMSCurveInfo
            // 
            resources.ApplyResources(this.btnMSCurveInfo, "btnMSCurveInfo");
            this.btnMSCurveInfo.Id = 271;
            this.btnMSCurveInfo.ImageIndex = 273;
            this.btnMSCurveInfo.ImageIndexDisabled = 274;
            this.btnMSCurveInfo.Name = "btnMSCurveInfo";
            this.btnMSCurveInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMSCurveInfo_ItemClick);
            // 
            // ddRecentProjects
            // 
            resources.ApplyResources(this.ddRecentProjects, "ddRecentProjects");
            this.ddRecentProjects.Edit = this.repRecentProjects;
            this.ddRecentProjects.Id = 274;
            this.ddRecentProjects.Name = "ddRecentProjects";
            this.ddRecentProjects.EditValueChanged += new System.EventHandler(this.ddRecentProjects_EditValueChanged);
            // 
            // repRecentProjects
            // 
            resources.ApplyResources(this.repRecentProjects, "repRecentProjects");
            this.repRecentProjects.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repRecentProjects.Buttons"))))});
            this.repRecentProjects.Name = "repRecentProjects";
            this.repRecentProjects.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnD2WConnect
            // 
            resources.ApplyResources(this.btnD2WConnect, "btnD2WConnect");
            this.btnD2WConnect.Id = 276;
            this.btnD2WConnect.ImageIndex = 78;
            this.btnD2WConnect.ImageIndexDisabled = 79;
            this.btnD2WConnect.LargeImageIndex = 69;
            this.btnD2WConnect.LargeImageIndexDisabled = 68;
            this.btnD2WConnect.Name = "btnD2WConnect";
            this.btnD2WConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnD2WConnect_ItemClick);
            // 
            // btnD2WBrowser
            // 
            resources.ApplyResources(this.btnD2WBrowser, "btnD2WBrowser");
            this.btnD2WBrowser.Id = 277;
            this.btnD2WBrowser.ImageIndex = 205;
            this.btnD2WBrowser.ImageIndexDisabled = 206;
            this.btnD2WBrowser.LargeImageIndex = 175;
            this.btnD2WBrowser.LargeImageIndexDisabled = 176;
            this.btnD2WBrowser.Name = "btnD2WBrowser";
            this.btnD2WBrowser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnD2WBrowser_ItemClick);
            // 
            // btnPCOConnect
            // 
            resources.ApplyResources(this.btnPCOConnect, "btnPCOConnect");
            this.btnPCOConnect.Enabled = false;
            this.btnPCOConnect.Id = 282;
            this.btnPCOConnect.LargeImageIndex = 186;
            this.btnPCOConnect.LargeImageIndexDisabled = 185;
            this.btnPCOConnect.Name = "btnPCOConnect";
            this.btnPCOConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPCOConnect_ItemClick);
            // 
            // Dorraren32x32
            // 
            resources.ApplyResources(this.Dorraren32x32, "Dorraren32x32");
            this.Dorraren32x32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("Dorraren32x32.ImageStream")));
            this.Dorraren32x32.Images.SetKeyName(177, "Report_-_Histogram_32_h_p.png");
            this.Dorraren32x32.Images.SetKeyName(178, "Report_-_Histogram_32_d_p.png");
            this.Dorraren32x32.Images.SetKeyName(179, "Clock_32_h_p.png");
            this.Dorraren32x32.Images.SetKeyName(180, "Clock_32_d_p.png");
            this.Dorraren32x32.Images.SetKeyName(181, "Save_Blue_32_h_p.png");
            this.Dorraren32x32.Images.SetKeyName(182, "Save_Blue_32_d_p.png");
            this.Dorraren32x32.Images.SetKeyName(183, "Document_Settings_32_h_p.png");
            this.Dorraren32x32.Images.SetKeyName(184, "Document_Settings_32_d_p.png");
            this.Dorraren32x32.Images.SetKeyName(185, "Media_Card_32_d_p.png");
            this.Dorraren32x32.Images.SetKeyName(186, "Media_Card_32_h_p.png");
            // 
            // ribbonPageCategory1
            // 
            resources.ApplyResources(this.ribbonPageCategory1, "ribbonPageCategory1");
            this.ribbonPageCategory1.Name = "ribbonPageCategory1";
            this.ribbonPageCategory1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpgGraphicTools,
            this.rpgTableTools,
            this.rpgScatterTools,
            this.rpgStatisticTools});
            // 
            // rpgGraphicTools
            // 
            this.rpgGraphicTools.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbpgMouseTools,
            this.rbpgRule,
            this.rbpgSelection,
            this.rpgZoom,
            this.rpgAxis,
            this.rpgPanes,
            this.rpgCurves});
            this.rpgGraphicTools.Name = "rpgGraphicTools";
            resources.ApplyResources(this.rpgGraphicTools, "rpgGraphicTools");
            this.rpgGraphicTools.Visible = false;
            // 
            // rbpgMouseTools
            // 
            this.rbpgMouseTools.ItemLinks.Add(this.btnUseZoom);
            this.rbpgMouseTools.Name = "rbpgMouseTools";
            this.rbpgMouseTools.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgMouseTools, "rbpgMouseTools");
            // 
            // rbpgRule
            // 
            this.rbpgRule.ItemLinks.Add(this.btnActivateRule);
            this.rbpgRule.ItemLinks.Add(this.btnMoveRule);
            this.rbpgRule.Name = "rbpgRule";
            this.rbpgRule.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgRule, "rbpgRule");
            // 
            // rbpgSelection
            // 
            this.rbpgSelection.ItemLinks.Add(this.btnActivateSelection);
            this.rbpgSelection.ItemLinks.Add(this.btnUseSelection);
            this.rbpgSelection.Name = "rbpgSelection";
            this.rbpgSelection.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgSelection, "rbpgSelection");
            // 
            // rpgZoom
            // 
            this.rpgZoom.ItemLinks.Add(this.btnUndoLastZoom);
            this.rpgZoom.ItemLinks.Add(this.btnUndoAllZoom);
            this.rpgZoom.Name = "rpgZoom";
            this.rpgZoom.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgZoom, "rpgZoom");
            // 
            // rpgAxis
            // 
            this.rpgAxis.ItemLinks.Add(this.btnGraphicGrid);
            this.rpgAxis.ItemLinks.Add(this.cbFixYAxis);
            this.rpgAxis.ItemLinks.Add(this.btnMoveZeroReference);
            this.rpgAxis.Name = "rpgAxis";
            this.rpgAxis.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgAxis, "rpgAxis");
            // 
            // rpgPanes
            // 
            this.rpgPanes.ItemLinks.Add(this.btnCreateNewPane);
            this.rpgPanes.ItemLinks.Add(this.btnRemovePane);
            this.rpgPanes.Name = "rpgPanes";
            this.rpgPanes.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgPanes, "rpgPanes");
            // 
            // rpgCurves
            // 
            this.rpgCurves.ItemLinks.Add(this.btnMSCurveInfo);
            this.rpgCurves.Name = "rpgCurves";
            this.rpgCurves.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgCurves, "rpgCurves");
            // 
            // rpgTableTools
            // 
            this.rpgTableTools.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgGridExport,
            this.rpgSearch,
            this.rpgDataPoints});
            this.rpgTableTools.Name = "rpgTableTools";
            resources.ApplyResources(this.rpgTableTools, "rpgTableTools");
            this.rpgTableTools.Visible = false;
            // 
            // rpgGridExport
            // 
            this.rpgGridExport.ItemLinks.Add(this.btnExportToExcel);
            this.rpgGridExport.ItemLinks.Add(this.btnExportToCSV);
            this.rpgGridExport.Name = "rpgGridExport";
            this.rpgGridExport.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgGridExport, "rpgGridExport");
            // 
            // rpgSearch
            // 
            this.rpgSearch.ItemLinks.Add(this.btnFindReplace);
            this.rpgSearch.Name = "rpgSearch";
            this.rpgSearch.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgSearch, "rpgSearch");
            // 
            // rpgDataPoints
            // 
            this.rpgDataPoints.ItemLinks.Add(this.btnAddDataPoint);
            this.rpgDataPoints.ItemLinks.Add(this.btnRemoveDataPoint);
            this.rpgDataPoints.Name = "rpgDataPoints";
            this.rpgDataPoints.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgDataPoints, "rpgDataPoints");
            // 
            // rpgScatterTools
            // 
            this.rpgScatterTools.Name = "rpgScatterTools";
            resources.ApplyResources(this.rpgScatterTools, "rpgScatterTools");
            this.rpgScatterTools.Visible = false;
            // 
            // rpgStatisticTools
            // 
            this.rpgStatisticTools.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgStatisticExport,
            this.rpgView,
            this.rpgSave});
            this.rpgStatisticTools.Name = "rpgStatisticTools";
            resources.ApplyResources(this.rpgStatisticTools, "rpgStatisticTools");
            this.rpgStatisticTools.Visible = false;
            // 
            // rpgStatisticExport
            // 
            this.rpgStatisticExport.ItemLinks.Add(this.btnExportToExcel);
            this.rpgStatisticExport.ItemLinks.Add(this.btnExportToCSV);
            this.rpgStatisticExport.Name = "rpgStatisticExport";
            this.rpgStatisticExport.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgStatisticExport, "rpgStatisticExport");
            // 
            // rpgView
            // 
            this.rpgView.ItemLinks.Add(this.btnSwitchStatisticView);
            this.rpgView.Name = "rpgView";
            this.rpgView.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgView, "rpgView");
            // 
            // rpgSave
            // 
            this.rpgSave.ItemLinks.Add(this.btnSaveIntervalStatistic);
            this.rpgSave.Name = "rpgSave";
            this.rpgSave.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgSave, "rpgSave");
            this.rpgSave.Visible = false;
            // 
            // rbpMainMenu
            // 
            this.rbpMainMenu.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbpgProject,
            this.rbpgArchivation});
            this.rbpMainMenu.Name = "rbpMainMenu";
            resources.ApplyResources(this.rbpMainMenu, "rbpMainMenu");
            // 
            // rbpgProject
            // 
            this.rbpgProject.ItemLinks.Add(this.btnNewProject);
            this.rbpgProject.ItemLinks.Add(this.btnLoadProject);
            this.rbpgProject.ItemLinks.Add(this.btnCloseProject);
            this.rbpgProject.ItemLinks.Add(this.btnDeleteProject);
            this.rbpgProject.ItemLinks.Add(this.ddRecentProjects);
            this.rbpgProject.Name = "rbpgProject";
            this.rbpgProject.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgProject, "rbpgProject");
            // 
            // rbpgArchivation
            // 
            this.rbpgArchivation.ItemLinks.Add(this.btnImportProject);
            this.rbpgArchivation.ItemLinks.Add(this.btnExportProject);
            this.rbpgArchivation.Name = "rbpgArchivation";
            this.rbpgArchivation.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgArchivation, "rbpgArchivation");
            // 
            // rbpStart
            // 
            this.rbpStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbpgCA,
            this.rgpgMP,
            this.rbpgMS,
            this.rbpgLordaTec,
            this.rbpgWindow,
            this.rbpgPanel});
            this.rbpStart.Name = "rbpStart";
            resources.ApplyResources(this.rbpStart, "rbpStart");
            // 
            // rbpgCA
            // 
            this.rbpgCA.AllowMinimize = false;
            this.rbpgCA.AllowTextClipping = false;
            this.rbpgCA.ItemLinks.Add(this.btnNewCA, "NE");
            this.rbpgCA.ItemLinks.Add(this.btnDeleteCA, "DE");
            this.rbpgCA.KeyTip = "0";
            this.rbpgCA.Name = "rbpgCA";
            this.rbpgCA.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgCA, "rbpgCA");
            // 
            // rgpgMP
            // 
            this.rgpgMP.AllowTextClipping = false;
            this.rgpgMP.ItemLinks.Add(this.btnNewMP, "NW");
            this.rgpgMP.ItemLinks.Add(this.btnDeleteMP, "DL");
            this.rgpgMP.ItemLinks.Add(this.btnMPDetails, "MP");
            this.rgpgMP.ItemLinks.Add(this.btnRestoreWorkspace, "MA");
            this.rgpgMP.ItemLinks.Add(this.btnCloseWorkspace, "CL");
            this.rgpgMP.KeyTip = "1";
            this.rgpgMP.Name = "rgpgMP";
            this.rgpgMP.ShowCaptionButton = false;
            resources.ApplyResources(this.rgpgMP, "rgpgMP");
            // 
            // rbpgMS
            // 
            this.rbpgMS.ItemLinks.Add(this.btnNewMS, "NM");
            this.rbpgMS.ItemLinks.Add(this.btnDeleteMS, "DT");
            this.rbpgMS.ItemLinks.Add(this.btnFinalize, "F");
            this.rbpgMS.ItemLinks.Add(this.btnImportCSV);
            this.rbpgMS.ItemLinks.Add(this.btnGlobalImport, "GL");
            this.rbpgMS.KeyTip = "2";
            this.rbpgMS.Name = "rbpgMS";
            this.rbpgMS.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgMS, "rbpgMS");
            // 
            // rbpgLordaTec
            // 
            this.rbpgLordaTec.ItemLinks.Add(this.btnLordaTec);
            this.rbpgLordaTec.Name = "rbpgLordaTec";
            this.rbpgLordaTec.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgLordaTec, "rbpgLordaTec");
            // 
            // rbpgWindow
            // 
            this.rbpgWindow.ItemLinks.Add(this.btnMDITabbed);
            this.rbpgWindow.ItemLinks.Add(this.rblOrganize);
            this.rbpgWindow.ItemLinks.Add(this.rblMDIChildren);
            this.rbpgWindow.Name = "rbpgWindow";
            this.rbpgWindow.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgWindow, "rbpgWindow");
            // 
            // rbpgPanel
            // 
            this.rbpgPanel.ItemLinks.Add(this.btnAddPanel);
            this.rbpgPanel.ItemLinks.Add(this.btnSavePanels);
            this.rbpgPanel.ItemLinks.Add(this.btnReloadPanels);
            this.rbpgPanel.ItemLinks.Add(this.rblPanels);
            this.rbpgPanel.Name = "rbpgPanel";
            this.rbpgPanel.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgPanel, "rbpgPanel");
            // 
            // rbpViews
            // 
            this.rbpViews.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbpgNewWindows});
            this.rbpViews.Name = "rbpViews";
            resources.ApplyResources(this.rbpViews, "rbpViews");
            this.rbpViews.Visible = false;
            // 
            // rbpgNewWindows
            // 
            this.rbpgNewWindows.ItemLinks.Add(this.btnOpenSyncGraph);
            this.rbpgNewWindows.ItemLinks.Add(this.btnOpenSyncScatter);
            this.rbpgNewWindows.ItemLinks.Add(this.btnOpenSyncTable);
            this.rbpgNewWindows.ItemLinks.Add(this.btnOpenSyncCalc);
            this.rbpgNewWindows.ItemLinks.Add(this.btnOpenSyncStatistic);
            this.rbpgNewWindows.Name = "rbpgNewWindows";
            resources.ApplyResources(this.rbpgNewWindows, "rbpgNewWindows");
            this.rbpgNewWindows.Visible = false;
            // 
            // rbpWorkspace
            // 
            this.rbpWorkspace.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbpgComponents,
            this.rbpgEditCurve,
            this.rbpgWork,
            this.rbpgNavigation,
            this.rbpgTools});
            this.rbpWorkspace.Name = "rbpWorkspace";
            resources.ApplyResources(this.rbpWorkspace, "rbpWorkspace");
            // 
            // rbpgComponents
            // 
            this.rbpgComponents.ItemLinks.Add(this.btnNewGraphPanel);
            this.rbpgComponents.ItemLinks.Add(this.btnNewGridPanel);
            this.rbpgComponents.ItemLinks.Add(this.btnNewScatterPanel);
            this.rbpgComponents.ItemLinks.Add(this.btnNewStatisticPanel);
            this.rbpgComponents.Name = "rbpgComponents";
            this.rbpgComponents.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgComponents, "rbpgComponents");
            // 
            // rbpgEditCurve
            // 
            this.rbpgEditCurve.ItemLinks.Add(this.rbbeActiveMS);
            this.rbpgEditCurve.ItemLinks.Add(this.btnDeleteActiveMS);
            this.rbpgEditCurve.ItemLinks.Add(this.cbMoveDataPoint);
            this.rbpgEditCurve.Name = "rbpgEditCurve";
            this.rbpgEditCurve.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgEditCurve, "rbpgEditCurve");
            // 
            // rbpgWork
            // 
            this.rbpgWork.ItemLinks.Add(this.btnUndo);
            this.rbpgWork.ItemLinks.Add(this.btnRedo);
            this.rbpgWork.ItemLinks.Add(this.btnSave);
            this.rbpgWork.Name = "rbpgWork";
            this.rbpgWork.ShowCaptionButton = false;
            // 
            // rbpgNavigation
            // 
            this.rbpgNavigation.ItemLinks.Add(this.laNavStart, true);
            this.rbpgNavigation.ItemLinks.Add(this.rbbeStartDate);
            this.rbpgNavigation.ItemLinks.Add(this.rbbeStartTime);
            this.rbpgNavigation.ItemLinks.Add(this.btnPrevTimeRange);
            this.rbpgNavigation.ItemLinks.Add(this.laNavStop);
            this.rbpgNavigation.ItemLinks.Add(this.rbbeStopDate);
            this.rbpgNavigation.ItemLinks.Add(this.rbbeStopTime);
            this.rbpgNavigation.ItemLinks.Add(this.btnNextTimeRange);
            this.rbpgNavigation.ItemLinks.Add(this.rbbeDuration);
            this.rbpgNavigation.ItemLinks.Add(this.btnUpdateStatistic);
            this.rbpgNavigation.ItemLinks.Add(this.btnUpdateCalc);
            this.rbpgNavigation.ItemLinks.Add(this.btnReload);
            this.rbpgNavigation.Name = "rbpgNavigation";
            this.rbpgNavigation.ShowCaptionButton = false;
            resources.ApplyResources(this.rbpgNavigation, "rbpgNavigation");
            // 
            // rbpgTools
            // 
            this.rbpgTools.ItemLinks.Add(this.rbmTools);
            this.rbpgTools.Name = "rbpgTools";
            this.rbpgTools.ShowCaptionButton = false;
            // 
            // rbpAddOns
            // 
            this.rbpAddOns.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbpgAddOns});
            this.rbpAddOns.Name = "rbpAddOns";
            resources.ApplyResources(this.rbpAddOns, "rbpAddOns");
            // 
            // rbpgAddOns
            // 
            this.rbpgAddOns.ItemLinks.Add(this.btnInstallAddOn);
            this.rbpgAddOns.Name = "rbpgAddOns";
            this.rbpgAddOns.ShowCaptionButton = false;
            // 
            // rbpD2W
            // 
            this.rbpD2W.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgD2W});
            this.rbpD2W.Name = "rbpD2W";
            resources.ApplyResources(this.rbpD2W, "rbpD2W");
            // 
            // rpgD2W
            // 
            this.rpgD2W.ItemLinks.Add(this.btnCommD2W);
            this.rpgD2W.ItemLinks.Add(this.btnD2WConnect);
            this.rpgD2W.ItemLinks.Add(this.btnD2WBrowser);
            this.rpgD2W.Name = "rpgD2W";
            this.rpgD2W.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgD2W, "rpgD2W");
            // 
            // rbpPCO
            // 
            this.rbpPCO.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgPCO});
            this.rbpPCO.Name = "rbpPCO";
            resources.ApplyResources(this.rbpPCO, "rbpPCO");
            // 
            // rpgPCO
            // 
            this.rpgPCO.ItemLinks.Add(this.btnPCOConnect);
            this.rpgPCO.Name = "rpgPCO";
            this.rpgPCO.ShowCaptionButton = false;
            resources.ApplyResources(this.rpgPCO, "rpgPCO");
            // 
            // ddDataAlignment
            // 
            resources.ApplyResources(this.ddDataAlignment, "ddDataAlignment");
            this.ddDataAlignment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDataAlignment.Buttons"))))});
            this.ddDataAlignment.Name = "ddDataAlignment";
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // rbbeAlignTime
            // 
            resources.ApplyResources(this.rbbeAlignTime, "rbbeAlignTime");
            this.rbbeAlignTime.Name = "rbbeAlignTime";
            // 
            // rbbeTimeRange
            // 
            resources.ApplyResources(this.rbbeTimeRange, "rbbeTimeRange");
            this.rbbeTimeRange.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rbbeTimeRange.Buttons"))))});
            this.rbbeTimeRange.Name = "rbbeTimeRange";
            // 
            // rbbStatus
            // 
            this.rbbStatus.ItemLinks.Add(this.lblActiveProject);
            this.rbbStatus.ItemLinks.Add(this.lblActiveProject2);
            this.rbbStatus.ItemLinks.Add(this.barRunningAction);
            this.rbbStatus.ItemLinks.Add(this.laMouseActionLabel);
            this.rbbStatus.ItemLinks.Add(this.laMouseAction);
            this.rbbStatus.ItemLinks.Add(this.laCurrentCurve);
            this.rbbStatus.ItemLinks.Add(this.laCurrentDate);
            this.rbbStatus.ItemLinks.Add(this.laCurrentValue);
            resources.ApplyResources(this.rbbStatus, "rbbStatus");
            this.rbbStatus.Name = "rbbStatus";
            this.rbbStatus.Ribbon = this.rbBaseMenu;
            // 
            // BaseCompLookAndFeel
            // 
            this.BaseCompLookAndFeel.LookAndFeel.SkinName = "Money Twins";
            // 
            // pmProject
            // 
            this.pmProject.ItemLinks.Add(this.rbblCampaign, true);
            this.pmProject.ItemLinks.Add(this.rbblMP, true);
            this.pmProject.ItemLinks.Add(this.rbblMS, true);
            this.pmProject.ItemLinks.Add(this.rbbISelectProjectViewItems, true);
            this.pmProject.ItemLinks.Add(this.btnChangeActiveProject);
            this.pmProject.ItemLinks.Add(this.btnOpenFileBrowser);
            this.pmProject.ItemLinks.Add(this.btnGeoConfigProperties);
            this.pmProject.ItemLinks.Add(this.btnRemoveMPGeometry);
            this.pmProject.ItemLinks.Add(this.btnRemoveIS);
            this.pmProject.MenuBarWidth = 20;
            this.pmProject.Name = "pmProject";
            this.pmProject.Ribbon = this.rbBaseMenu;
            this.pmProject.Popup += new System.EventHandler(this.pmProject_Popup);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // imageCollection3
            // 
            resources.ApplyResources(this.imageCollection3, "imageCollection3");
            this.imageCollection3.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection3.ImageStream")));
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraTabbedMdiManager1.Appearance.Options.UseBackColor = true;
            this.xtraTabbedMdiManager1.Appearance.Options.UseForeColor = true;
            this.xtraTabbedMdiManager1.BackImage = null;
            this.xtraTabbedMdiManager1.Controller = this.barAndDockingController1;
            this.xtraTabbedMdiManager1.MdiParent = null;
            // 
            // pmOpenWindows
            // 
            this.pmOpenWindows.Name = "pmOpenWindows";
            this.pmOpenWindows.Ribbon = this.rbBaseMenu;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // pmGridControls
            // 
            this.pmGridControls.ItemLinks.Add(this.btnExportToExcel);
            this.pmGridControls.ItemLinks.Add(this.btnExportToCSV);
            this.pmGridControls.ItemLinks.Add(this.btnFindReplace);
            this.pmGridControls.ItemLinks.Add(this.btnSwitchStatisticView);
            this.pmGridControls.ItemLinks.Add(this.btnAddDataPoint, true);
            this.pmGridControls.ItemLinks.Add(this.btnRemoveDataPoint);
            this.pmGridControls.ItemLinks.Add(this.rbmSyncComponents, true);
            this.pmGridControls.ItemLinks.Add(this.rbmEmptyComponents);
            this.pmGridControls.ItemLinks.Add(this.rbmWindow, true);
            this.pmGridControls.Name = "pmGridControls";
            this.pmGridControls.Ribbon = this.rbBaseMenu;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // pmWorkspace
            // 
            this.pmWorkspace.ItemLinks.Add(this.btnDeleteActiveMS);
            this.pmWorkspace.ItemLinks.Add(this.btnPeriodAlignment);
            this.pmWorkspace.MenuCaption = "Workspace Actions";
            this.pmWorkspace.Name = "pmWorkspace";
            this.pmWorkspace.Ribbon = this.rbBaseMenu;
            this.pmWorkspace.ShowCaption = true;
            // 
            // pmGraphMenu
            // 
            this.pmGraphMenu.ItemLinks.Add(this.btnGraphScaleDefault);
            this.pmGraphMenu.ItemLinks.Add(this.btnUndoLastZoom);
            this.pmGraphMenu.ItemLinks.Add(this.btnUndoAllZoom);
            this.pmGraphMenu.ItemLinks.Add(this.rbbeYMax, true);
            this.pmGraphMenu.ItemLinks.Add(this.rbbeYMin);
            this.pmGraphMenu.ItemLinks.Add(this.rbbeXMin);
            this.pmGraphMenu.ItemLinks.Add(this.rbbeXMax);
            this.pmGraphMenu.ItemLinks.Add(this.btnMoveZeroReference);
            this.pmGraphMenu.ItemLinks.Add(this.cbFixYAxis);
            this.pmGraphMenu.ItemLinks.Add(this.btnGraphicGrid);
            this.pmGraphMenu.ItemLinks.Add(this.btnCreateNewPane);
            this.pmGraphMenu.ItemLinks.Add(this.btnRemovePane);
            this.pmGraphMenu.ItemLinks.Add(this.rbmCurveOptions, true);
            this.pmGraphMenu.ItemLinks.Add(this.rbmDrawing, true);
            this.pmGraphMenu.ItemLinks.Add(this.rbmSaveGraph, true);
            this.pmGraphMenu.ItemLinks.Add(this.rbmSyncComponents, true);
            this.pmGraphMenu.ItemLinks.Add(this.rbmEmptyComponents);
            this.pmGraphMenu.ItemLinks.Add(this.rbmWindow, true);
            this.pmGraphMenu.Name = "pmGraphMenu";
            this.pmGraphMenu.Ribbon = this.rbBaseMenu;
            // 
            // pmGeoManager
            // 
            this.pmGeoManager.ItemLinks.Add(this.btnCreateGeoFolder);
            this.pmGeoManager.ItemLinks.Add(this.btnRemoveGeoFolder);
            this.pmGeoManager.ItemLinks.Add(this.btnCreateGeoConfig);
            this.pmGeoManager.ItemLinks.Add(this.btnRemoveGeoConfig);
            this.pmGeoManager.ItemLinks.Add(this.btnGeoProperties);
            this.pmGeoManager.Name = "pmGeoManager";
            this.pmGeoManager.Ribbon = this.rbBaseMenu;
            // 
            // pmSaveGraph
            // 
            this.pmSaveGraph.ItemLinks.Add(this.btnSaveGraphClipboard);
            this.pmSaveGraph.ItemLinks.Add(this.rbmSaveGraph);
            this.pmSaveGraph.Name = "pmSaveGraph";
            this.pmSaveGraph.Ribbon = this.rbBaseMenu;
            // 
            // pmPelraToCalc
            // 
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcLevel);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcVelocity);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcFlowrate);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcArea);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcWidth);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcPerimeter);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcHydraulicR);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcReynolds);
            this.pmPelraToCalc.ItemLinks.Add(this.bciShowNFCalcFroude);
            this.pmPelraToCalc.Name = "pmPelraToCalc";
            this.pmPelraToCalc.Ribbon = this.rbBaseMenu;
            // 
            // BaseComp
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pccAppMenuButtom);
            this.Controls.Add(this.pccAppMenu);
            this.Controls.Add(this.rbbStatus);
            this.Controls.Add(this.rbBaseMenu);
            this.LookAndFeel.SkinName = "Office 2007 Blue";
            this.Name = "BaseComp";
            ((System.ComponentModel.ISupportInitialize)(this.rbBaseMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbmApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccAppMenuButtom)).EndInit();
            this.pccAppMenuButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Dorraren16x16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccAppMenu)).EndInit();
            this.pccAppMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcAppMenuFileLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMarker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStartDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStopDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStopDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speYMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speYMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speXMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speXMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRecentProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dorraren32x32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDataAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbbeAlignTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbbeTimeRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmOpenWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGridControls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmWorkspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGraphMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGeoManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSaveGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPelraToCalc)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
