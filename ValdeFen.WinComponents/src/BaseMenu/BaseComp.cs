/*
 * Builds the main ribbon menu component and ties it to a host form, a DockManager and the
 * application-wide ValdeFenAPI singleton. The constructor first runs the parameterless
 * constructor. It then stores the host both as an XtraForm and as a RibbonForm, points the
 * DockManager at that form, and creates empty collections for skins, MSDataSet instances and
 * add-ins. Next it subscribes to the global API events (graph, curve, project, unit, undo and
 * running-bar notifications) and attaches EditValueChanging and related handlers to the ribbon's
 * repository editors. Last, it hooks the host's FormClosing event.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;
using DevExpress.XtraReports.UI;

using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.Utilities.Geometries;

#endregion

namespace ValdeFen.WinComponents.BaseMenu
    {
    /// <summary>
    /// This component holds the application structure for the UI. This contains all menu entries, i.e. the menus were the main applicaiton will be
    /// attached to.
    /// </summary>
    public partial class BaseComp : BaseWorkingComponent,IWorkingComponent
        {
        #region Member Variables

        /// <summary>
        /// This contains a reference to the host form, which contains the DockManager component.
        /// </summary>
        private RibbonForm m_objHost;
        /// <summary>
        /// The same host object as m_objHost, cast to XtraForm instead. The constructor reads and
        /// writes through this reference right away (Icon, DockManager.Form), so construction
        /// cannot finish if it is null.
        /// </summary>
        private XtraForm m_objHostForm;
        /// <summary>
        /// The DockManager comes from the caller. The constructor sets its Form to the host form,
        /// so the panels it manages belong to that window.
        /// </summary>
        private DockManager m_objDockManger;
        /// <summary>
        /// The constructor does not create this list, so it remains null until something assigns
        /// it.
        /// </summary>
        private MRUArrayList m_RecentProjects;

        /// <summary>
        /// Declared as object, so any code that uses it must cast it first. It is null until
        /// assigned.
        /// </summary>
        private object m_objCurrentForm;

        /// <summary>
        /// This gives the curernt selected dataset. All the properties will have an impact on the data displayed and stored in this dataset.
        /// </summary>
        private MSDataSet m_objCurDataSet;
        /// <summary>
        /// The constructor sets this to false, so the flag starts off for every new instance.
        /// </summary>
        private bool m_bDurationActive;
        /// <summary>
        /// The constructor sets this to true, so the option it guards starts on, unlike most of the
        /// other boolean fields.
        /// </summary>
        private bool m_bRemoveWS;

        /// <summary>
        /// Holds the reference to all user defined skins
        /// </summary>
        private ArrayList m_cszSkins;

        /// <summary>
        /// List of all MS refernces which are loaded in this application
        /// </summary>
        private List<MSDataSet> m_cobjMSDataSetList;

        /// <summary>
        /// Transports all add ins. The key value is the UniqueID
        /// </summary>
        private Hashtable m_cobjAddIns;

        /// <summary>
        /// Static reference to Base Comp such that all other classes can easily access the properties and controls
        /// </summary>
        private static BaseComp m_objMenu;

        private double m_fDummyUndo;

        /// <summary>
        /// No initialiser and not set in the constructor, so it holds false until assigned.
        /// </summary>
        private bool m_bHideCloseDecission;
        /// <summary>
        /// Together with m_objNavigationStop this forms a start and stop pair. Both are value types
        /// holding DateTime.MinValue until set, so before any assignment start and stop are equal
        /// and the span is zero.
        /// </summary>
        private DateTime m_objNavigationStart;
        private DateTime m_objNavigationStop;
        #endregion

        /// <summary>
        /// Declared outside the Member Variables region and not set by the constructor, so it is
        /// null until assigned.
        /// </summary>
        private GeoManager m_objGeoManager;        

        #region Designer Fields

        /// <summary>
        /// Standard WinForms designer container that collects the non-visual components created for
        /// this class, such as image collections and the look-and-feel object.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarButtonItem btnLoadProject;
        private DevExpress.XtraBars.BarButtonItem btnNewProject;
        /// <summary>
        /// The Start page and its CA group are public, so code outside this class can add ribbon
        /// items to them directly.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonPage rbpStart;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgCA;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar rbbStatus;
        /// <summary>
        /// The RibbonControl is the root that owns the pages, the bar items and the repository
        /// editors (ddMarker, ddStartDate, speYMax and others) that the constructor wires up.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl rbBaseMenu;
        /// <summary>
        /// ApplicationMenu is the dropdown opened from the ribbon's application button. pccAppMenu
        /// and pccAppMenuButtom are popup containers that can supply its side and bottom content.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.ApplicationMenu rbmApplication;
        private DevExpress.XtraBars.BarSubItem ddLanguage;
        /// <summary>
        /// Standard WinForms file dialog. It only shows a file picker when ShowDialog is called and
        /// returns the chosen path through FileName.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraBars.BarButtonItem btnAddPanel;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpViews;
        private DevExpress.XtraBars.BarButtonItem btnSavePanels;
        private DevExpress.XtraBars.BarButtonItem btnReloadPanels;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgPanel;
        private DevExpress.XtraBars.BarButtonItem btnNewCalcPanel;
        private DevExpress.XtraBars.BarButtonItem btnNewGraphPanel;
        private DevExpress.XtraBars.BarButtonItem btnNewGridPanel;
        private DevExpress.XtraBars.BarButtonItem btnNewProjectTreePanel;
        private DevExpress.XtraBars.BarButtonItem btnNewPropertiesPanel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgNewWindows;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgpgMP;
        private DevExpress.XtraBars.BarButtonItem btnNewMS;
        private DevExpress.XtraBars.BarButtonItem btnDeleteMS;
        private DevExpress.XtraBars.BarButtonItem btnImportCSV;
        private DevExpress.XtraBars.BarButtonItem btnFinalize;
        /// <summary>
        /// A public popup menu and public project-level buttons, so other classes can show the menu
        /// or toggle the buttons' enabled state without going through BaseComp methods.
        /// </summary>
        public DevExpress.XtraBars.PopupMenu pmProject;
        public DevExpress.XtraBars.BarButtonItem btnNewMP;
        public DevExpress.XtraBars.BarButtonItem btnDeleteMP;
        public DevExpress.XtraBars.BarButtonItem btnNewCA;
        public DevExpress.XtraBars.BarButtonItem btnDeleteCA;
        private DevExpress.XtraBars.BarLinkContainerItem rbblCampaign;
        private DevExpress.XtraBars.BarLinkContainerItem rbblMP;
        private DevExpress.XtraBars.BarLinkContainerItem rbblMS;
        private DevExpress.XtraBars.BarButtonItem btnAPPConfig;
        private DevExpress.XtraBars.BarButtonItem btnCloseProject;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraBars.PopupControlContainer pccAppMenu;
        private DevExpress.XtraEditors.PanelControl pcAppMenuFileLabels;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.BarButtonItem btnExitApplication;
        private DevExpress.XtraBars.BarStaticItem lblActiveProject;
        private DevExpress.XtraBars.BarStaticItem lblActiveProject2;
        private DevExpress.XtraBars.BarButtonItem btnChangeActiveProject;
        /// <summary>
        /// Custom tabbed MDI manager type, declared with its own class name rather than the stock
        /// DevExpress one.
        /// </summary>
        private TabbedMdiManagerX xtraTabbedMdiManager1;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem btnMDITabbed;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgWindow;
        private DevExpress.XtraBars.BarButtonItem btnCascade;
        private DevExpress.XtraBars.BarButtonItem btnVertical;
        private DevExpress.XtraBars.BarButtonItem btnHorizontal;
        private DevExpress.XtraBars.BarSubItem rblOrganize;
        private DevExpress.XtraBars.BarMdiChildrenListItem rblMDIChildren;
        private DevExpress.XtraBars.PopupMenu pmOpenWindows;
        private DevExpress.XtraBars.BarSubItem rblPanels;
        private DevExpress.XtraBars.BarButtonItem btnOpenInfo;
        private DevExpress.XtraBars.BarButtonItem btnOpenWarning;
        private DevExpress.XtraBars.BarButtonItem btnOpenErrorMessages;
        private DevExpress.XtraBars.BarButtonItem btnOpenMessages;
        private DevExpress.Utils.ImageCollection Dorraren32x32;
        private DevExpress.XtraBars.BarButtonItem btnOpenSyncGraph;
        private DevExpress.XtraBars.BarButtonItem btnOpenSyncTable;
        private DevExpress.XtraBars.BarButtonItem btnOpenSyncCalc;
        private DevExpress.XtraBars.BarButtonItem btnRestoreWorkspace;
        private DevExpress.XtraBars.BarButtonItem btnInstallAddOn;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpAddOns;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgAddOns;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpWorkspace;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgEditCurve;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgMS;
        private DevExpress.XtraBars.BarButtonItem btnAddLabel;
        private DevExpress.XtraBars.BarButtonItem btnDeleteActiveMS;
        /// <summary>
        /// Start and stop times are split into separate date and time repository editors. The
        /// constructor attaches one EditValueChanging handler to each of the four, so a change to
        /// either part of a boundary is seen on its own.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem rbbeStartTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit ddStartTime;
        private DevExpress.XtraBars.BarEditItem rbbeStopTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit ddStopTime;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgNavigation;
        private DevExpress.XtraBars.BarButtonItem btnDeleteProject;
        private DevExpress.XtraBars.BarButtonItem btnMPDetails;
        private DevExpress.XtraBars.BarButtonItem btnDrawLine;
        private DevExpress.XtraBars.BarButtonItem btnDrawRect;
        /// <summary>
        /// A BarEditItem whose editor is a marquee progress bar. The constructor subscribes to
        /// Event_StartRunningBar, Event_StopRunningBar and Event_RunningBarText, which are the
        /// global notifications that match this busy indicator.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barRunningAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        /// <summary>
        /// BackgroundWorker runs its DoWork handler on a thread-pool thread. Its ProgressChanged
        /// and RunWorkerCompleted events are raised back on the thread that called RunWorkerAsync,
        /// which for UI code is normally the form's thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// These status bar labels match the global events subscribed in the constructor:
        /// Event_UpdateMouseActionText, Event_SelectedCurveChanged and Event_DataPointValue.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem laMouseActionLabel;
        private DevExpress.XtraBars.BarStaticItem laMouseAction;
        private DevExpress.XtraBars.BarStaticItem laCurrentCurve;
        private DevExpress.XtraBars.BarStaticItem laCurrentDate;
        private DevExpress.XtraBars.BarStaticItem laCurrentValue;
        private DevExpress.XtraBars.BarButtonItem btnFillCurveToXAxis;
        private DevExpress.XtraBars.BarButtonItem btnSend2Back;
        private DevExpress.XtraBars.BarButtonItem btnSend2Front;
        private DevExpress.XtraBars.BarButtonItem btnFlipCurve;
        private DevExpress.XtraBars.BarButtonItem btnNewStatisticPanel;
        private DevExpress.XtraBars.BarButtonItem btnOpenSyncStatistic;
        private DevExpress.XtraBars.BarButtonItem btnOpenSyncScatter;
        /// <summary>
        /// Check items under one submenu. Each BarCheckItem keeps its own Checked state
        /// independently, so several views can be ticked at the same time.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem rbbISelectProjectViewItems;
        private DevExpress.XtraBars.BarCheckItem cbViewRaw;
        private DevExpress.XtraBars.BarCheckItem cbViewWorking;
        private DevExpress.XtraBars.BarCheckItem cbViewFinal;
        private DevExpress.XtraBars.BarCheckItem cbViewDoc;
        private DevExpress.XtraBars.BarCheckItem cbViewImages;
        public DevExpress.XtraBars.BarButtonItem btnUpdateStatistic;
        public DevExpress.XtraBars.BarButtonItem btnUpdateCalc;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraBars.PopupControlContainer pccAppMenuButtom;
        private DevExpress.XtraEditors.SimpleButton btnExit2;
        private DevExpress.XtraEditors.SimpleButton btnApplOptions;
        /// <summary>
        /// DefaultLookAndFeel sets the skin for DevExpress controls across the application. It is
        /// public so that a skin chosen from ddChooseDesign or from the m_cszSkins list can be
        /// applied from outside.
        /// </summary>
        public DevExpress.LookAndFeel.DefaultLookAndFeel BaseCompLookAndFeel;
        public DevExpress.XtraBars.BarSubItem ddChooseDesign;
        private DevExpress.XtraBars.BarButtonItem btnNewScatterPanel;
        private DevExpress.XtraBars.BarButtonItem btnExportProject;
        private DevExpress.XtraBars.BarButtonItem btnImportProject;
        private DevExpress.XtraBars.BarSubItem rbbiArchivation;
        private DevExpress.XtraBars.BarSubItem rbmDrawing;
        private DevExpress.XtraBars.BarSubItem rbmCurveOptions;
        private DevExpress.XtraBars.BarButtonItem btnOpenFileBrowser;
        private DevExpress.XtraBars.BarButtonItem btnMoveZeroReference;
        public DevExpress.XtraBars.BarButtonItem btnSwitchStatisticView;
        private DevExpress.XtraBars.BarButtonItem btnGenerateReport;
        /// <summary>
        /// Public so other components can take icons from the same 16x16 collection the ribbon
        /// uses.
        /// </summary>
        public DevExpress.Utils.ImageCollection Dorraren16x16;
        private DevExpress.XtraBars.BarButtonItem btnExportToExcel;
        public DevExpress.XtraBars.PopupMenu pmGridControls;
        private DevExpress.XtraBars.BarButtonItem btnExportToCSV;
        private DevExpress.XtraBars.BarButtonItem btnMSReport;
        public DevExpress.XtraBars.BarButtonItem btnFindReplace;
        public DevExpress.XtraBars.BarButtonItem btnPrevTimeRange;
        public DevExpress.XtraBars.BarButtonItem btnNextTimeRange;
        public DevExpress.XtraBars.BarCheckItem cbMoveDataPoint;
        private DevExpress.XtraBars.BarButtonItem btnCommD2W;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Curve styling editors: colour, marker and line width. The constructor hooks
        /// EditValueChanging on repositoryItemColorEdit2, ddMarker and ddLineWidth.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem ddColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ddActiveMS;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ddMarker;
        private DevExpress.XtraBars.BarEditItem rbbLineWidth;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ddLineWidth;
        /// <summary>
        /// The duration combo has its own EditValueChanging handler in the constructor. The
        /// m_bDurationActive flag, false at start, is the matching state field.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem rbbeDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ddDuration;
        private DevExpress.XtraBars.BarEditItem rbbeStartDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ddStartDate;
        private DevExpress.XtraBars.BarEditItem rbbeStopDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ddStopDate;
        /// <summary>
        /// Y-axis range spin editors. Unlike the X-axis spin editors below, the constructor
        /// attaches value-change, focus-loss and key-press handlers to these.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit speYMax;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit speYMin;
        private DevExpress.XtraBars.BarCheckItem cbShowTitle;
        private DevExpress.XtraBars.BarCheckItem cbShowAxis;
        /// <summary>
        /// Static labels for the navigation start and stop, the displayed counterparts of
        /// m_objNavigationStart and m_objNavigationStop.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem laNavStart;
        private DevExpress.XtraBars.BarStaticItem laNavStop;
        private DevExpress.XtraBars.BarButtonItem btnSingleYAxisZoom;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ddDataAlignment;
        private DevExpress.XtraBars.PopupMenu pmWorkspace;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rbbeAlignTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rbbeTimeRange;
        private DevExpress.XtraBars.BarButtonItem btnPeriodAlignment;
        private DevExpress.XtraBars.BarButtonItem btnWorkspaceReport;
        private DevExpress.XtraBars.BarButtonItem btnOpenHCalc;
        private DevExpress.XtraBars.BarSubItem rbmReports;
        private DevExpress.XtraBars.BarButtonItem btnStormWaterOverflowReport;
        private DevExpress.XtraBars.BarButtonItem btnSyncD2W;
        private DevExpress.XtraBars.BarSubItem rbmNewWC;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgComponents;
        private DevExpress.XtraBars.BarSubItem rbmCalcs;
        private DevExpress.XtraBars.BarButtonItem btnSaveGraphClipboard;
        private DevExpress.XtraBars.BarButtonItem btnSaveGraphFile;
        private DevExpress.XtraBars.BarButtonItem btnGraphScaleDefault;
        private DevExpress.XtraBars.BarButtonItem btnEmptyReport;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit speXMin;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit speXMax;
        /// <summary>
        /// The axis range BarEditItems are public, so other components can read or set the
        /// displayed limits directly.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem rbbeYMin;
        public DevExpress.XtraBars.BarEditItem rbbeYMax;
        public DevExpress.XtraBars.BarEditItem rbbeXMin;
        public DevExpress.XtraBars.BarEditItem rbbeXMax;
        private DevExpress.XtraBars.BarButtonItem btnEmptyGraph;
        private DevExpress.XtraBars.BarButtonItem btnEmptyTable;
        private DevExpress.XtraBars.BarButtonItem btnEmptyStatistic;
        private DevExpress.XtraBars.BarButtonItem btnEmptyScatter;
        private DevExpress.XtraBars.BarButtonItem btnEmptyCalc;
        public DevExpress.XtraBars.BarSubItem rbmSyncComponents;
        public DevExpress.XtraBars.BarSubItem rbmWindow;
        public DevExpress.XtraBars.BarSubItem rbmEmptyComponents;
        /// <summary>
        /// A BarCheckItem toggling a fixed Y axis. Its Checked state is independent of the speYMin
        /// and speYMax values.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem cbFixYAxis;
        private DevExpress.XtraBars.BarButtonItem btnLordaTec;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgLordaTec;
        public DevExpress.XtraBars.BarButtonItem btnGraphicGrid;
        public DevExpress.XtraBars.BarButtonItem btnCreateNewPane;
        public DevExpress.XtraBars.BarButtonItem btnRemovePane;
        public DevExpress.XtraBars.BarEditItem rbbeMarker;
        public DevExpress.XtraBars.BarEditItem rbbeLineWidth;
        public DevExpress.XtraBars.BarCheckItem cbConnectPoints;
        public DevExpress.XtraBars.BarButtonItem btnSwitchLineType;
        public DevExpress.XtraBars.BarButtonItem btnAddDataPoint;
        public DevExpress.XtraBars.BarButtonItem btnRemoveDataPoint;
        private DevExpress.XtraBars.BarButtonItem btnUndo;
        private DevExpress.XtraBars.BarButtonItem btnRedo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgTools;
        private DevExpress.XtraBars.BarSubItem rbmTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgWork;
        /// <summary>
        /// Public BarEditItem for the active MS dataset, backed by the ddActiveMS combo.
        /// Event_ActiveMSDataSetChanged is the global notification subscribed for it.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem rbbeActiveMS;
        public DevExpress.XtraBars.PopupMenu pmGraphMenu;
        public DevExpress.XtraBars.BarButtonItem btnSave;
        public DevExpress.XtraBars.BarButtonItem btnCloseWorkspace;
        private DevExpress.XtraBars.BarButtonItem btnPelraToCalc;
        private DevExpress.XtraBars.BarButtonItem btnGeometryManager;
        public DevExpress.XtraBars.PopupMenu pmGeoManager;
        public DevExpress.XtraBars.BarButtonItem btnCreateGeoFolder;
        public DevExpress.XtraBars.BarButtonItem btnRemoveGeoFolder;
        public DevExpress.XtraBars.BarButtonItem btnCreateGeoConfig;
        public DevExpress.XtraBars.BarButtonItem btnRemoveGeoConfig;
        public DevExpress.XtraBars.BarButtonItem btnGeoProperties;
        public DevExpress.XtraBars.BarButtonItem btnGeoConfigProperties;
        private DevExpress.XtraBars.BarButtonItem btnRemoveMPGeometry;
        private DevExpress.XtraBars.BarButtonItem btnReload;
        /// <summary>
        /// A RibbonPageCategory groups contextual ribbon pages so they can be shown or hidden as a
        /// set. The tool pages declared after it are the page objects available for that grouping.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgGraphicTools;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgTableTools;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgScatterTools;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgStatisticTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgMouseTools;
        private DevExpress.XtraBars.BarButtonItem btnUseZoom;
        private DevExpress.XtraBars.BarButtonItem btnUseSelection;
        private DevExpress.XtraBars.BarButtonItem btnMoveRule;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgZoom;
        private DevExpress.XtraBars.BarButtonItem btnActivateRule;
        private DevExpress.XtraBars.BarButtonItem btnActivateSelection;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgPanes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAxis;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgRule;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgSelection;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGridExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSearch;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDataPoints;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgStatisticExport;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgView;
        private DevExpress.XtraBars.BarButtonItem btnSaveIntervalStatistic;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSave;
        public DevExpress.XtraBars.BarSubItem rbmSaveGraph;
        public DevExpress.XtraBars.PopupMenu pmSaveGraph;
        private DevExpress.XtraBars.BarButtonItem btnRemoveIS;
        public DevExpress.XtraBars.PopupMenu pmPelraToCalc;
        /// <summary>
        /// Public check items, one per calculated quantity. Each keeps its own Checked state, so
        /// any combination of quantities can be selected.
        /// </summary>
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcArea;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcWidth;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcPerimeter;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcReynolds;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcFroude;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcLevel;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcVelocity;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcFlowrate;
        public DevExpress.XtraBars.BarCheckItem bciShowNFCalcHydraulicR;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCurves;
        private DevExpress.XtraBars.BarButtonItem btnMSCurveInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpMainMenu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgProject;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbpgArchivation;
        /// <summary>
        /// The recent-projects entry is a BarEditItem backed by a public RepositoryItemMRUEdit.
        /// m_RecentProjects is the MRUArrayList field that holds the same kind of list on the data
        /// side.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem ddRecentProjects;
        public DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repRecentProjects;
        public DevExpress.XtraBars.BarButtonItem btnGlobalImport;
        public DevExpress.XtraBars.BarButtonItem btnUndoLastZoom;
        public DevExpress.XtraBars.BarButtonItem btnUndoAllZoom;
        private DevExpress.XtraBars.BarButtonItem btnExportData;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpD2W;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgD2W;
        private DevExpress.XtraBars.BarButtonItem btnD2WConnect;
        private DevExpress.XtraBars.BarButtonItem btnD2WBrowser;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpPCO;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgPCO;
        private DevExpress.XtraBars.BarButtonItem btnPCOConnect;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the base menu, attaches it to the host form and registers all global application events.
        /// </summary>
        public BaseComp(object objHost, DockManager objDockManger) : this()
            {
            // The chained parameterless constructor has already run at this point. The designer
            // fields used further down, such as ddMarker and speYMax, must be non-null by then, or
            // the handler wiring throws NullReferenceException.
            m_objDockManger = objDockManger;
            // objHost must be an XtraForm. The as-cast yields null for any other type, and the
            // Icon assignment on the next line would then throw NullReferenceException.
            m_objHostForm = objHost as XtraForm;
            m_objHostForm.Icon = GetApplicationIcon();
            // RibbonForm derives from XtraForm in DevExpress. A plain XtraForm host therefore
            // passes the previous step but leaves m_objHost null.
            m_objHost = objHost as RibbonForm;
            // Setting DockManager.Form makes the host form the container in which the manager's
            // panels are docked, tabbed and floated.
            m_objDockManger.Form = m_objHostForm;
            m_bDurationActive = false;
            m_bRemoveWS = true;
            // The three collections are created empty before any event is wired, so a handler that
            // runs later can add to them without a null check. A Hashtable's Add throws on a
            // duplicate key, while its indexer overwrites the old value.
            m_cszSkins = new ArrayList();
            m_cobjMSDataSetList = new List<MSDataSet>();
            m_cobjAddIns = new Hashtable();

            // GlobalAPI is read once into a local, so every subscription below targets the same
            // instance. Each delegate holds a reference to this BaseComp, so the component stays
            // reachable as long as that API object does, unless the handlers are removed.
            ValdeFenAPI objAPI = ValdeFenAPI.GlobalAPI;
            objAPI.Event_SelectedGraphChanged += new Delegate_SelectedGraphChanged(GlobalAPI_Event_SelectedGraphChanged);
            objAPI.Event_SelectedCurveChanged += new Delegate_SelectedCurveChanged(GlobalAPI_Event_SelectedCurveChanged);
            objAPI.Event_ProjectStructureChanged += new Delegate_ProjectStructureChanged(GlobalAPI_Event_ProjectStructureChanged);
            objAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            objAPI.Event_DataSetPropertiesAxisUpdate += new Delegate_DataSetPropertiesAxisUpdate(GlobalAPI_Event_DataSetPropertiesAxisUpdate);
            objAPI.Event_StartRunningBar += new Delegate_StartRunningBar(GlobalAPI_Event_StartRunningBar);
            objAPI.Event_StopRunningBar += new Delegate_StopRunningBar(GlobalAPI_Event_StopRunningBar);
            objAPI.Event_RunningBarText += new Delegate_RunningBarText(GlobalAPI_Event_RunningBarText);
            objAPI.Event_UpdateMouseActionText += new Delegate_UpdateMouseActionText(GlobalAPI_Event_UpdateMouseActionText);
            objAPI.Event_DataPointValue += new Delegate_DataPointValue(GlobalAPI_Event_DataPointValue);
            objAPI.Event_SelectedMDINameChanged += new Delegate_SelectedMDINameChanged(GlobalAPI_Event_SelectedMDINameChanged);
            // Several events are paired with delegate types of a different name, such as
            // GetCurrentMSDataSets with Delegate_GetActiveMSDataSets. The compiler only requires
            // that the handler's signature matches the delegate.
            objAPI.Event_GetCurrentMSDataSets += new Delegate_GetActiveMSDataSets(GlobalAPI_Event_GetCurrentMSDataSets);
            objAPI.Event_StartMSSelectionDialog += new Delegate_StartMSSelectionDialog(GlobalAPI_Event_StartMSSelectionDialog);
            objAPI.Event_AddMSDataSet2BaseCollection += new Delegate_AddMSDataSet2BaseCollection(GlobalAPI_Event_AddMSDataSet2BaseCollection);
            objAPI.Event_ActiveMSDataSetChanged += new Delegate_ActiveMSDataSetChanged(GlobalAPI_Event_ActiveMSDataSetChanged);
            objAPI.Event_SelectedTreeItemChanged += new Delegate_SelectedProjectItem(GlobalAPI_Event_SelectedTreeItemChanged);
            // Three project lifecycle events share the Delegate_SelectedProject type but go to
            // separate handlers: ChangeActiveProject, vProjectOpened and m_Handle_ProjectClosing.
            // Each can therefore react differently to the same project argument.
            objAPI.Event_ActiveProjectChanged += new Delegate_SelectedProject(ChangeActiveProject);
            objAPI.Event_ProjectOpened += new Delegate_SelectedProject(vProjectOpened);
            objAPI.Event_ProjectClosing += new Delegate_SelectedProject(m_Handle_ProjectClosing);
            // These handlers follow the objAPI_ naming pattern instead of GlobalAPI_, but they
            // subscribe to the same local API instance as the ones above.
            objAPI.Event_SaveMS += new Delegate_SaveMS(objAPI_Event_SaveMS);
            objAPI.Event_CloseDockPanel += new Delegate_CloseDockPanel(objAPI_Event_CloseDockPanel);
            objAPI.Event_UpdateYAxisRange += new Delegate_UpdateYAxisRange(objAPI_Event_UpdateYAxisRange);
            objAPI.Event_UnitChanged += new Delegate_UnitChanged(objAPI_Event_UnitChanged);
            objAPI.Event_StartWSTimeSelection += new Delegate_StartWSTimeSelection(objAPI_Event_StartWSTimeSelection);
            objAPI.Event_GetUnitRegionDecission += new Delegate_GetUnitRegionDecission(objAPI_Event_GetUnitRegionDecission);
            objAPI.Event_ChangeMouseAction += new Delegate_MouseAction(objAPI_Event_ChangeMouseAction);

            // EditValueChanging fires before an editor commits a new value. Its ChangingEventArgs
            // carries the old value, the new value and a Cancel flag, so these handlers can
            // inspect or reject a change before it takes effect. Subscribing on the repository
            // item covers every editor created from it.
            ddMarker.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ddMarker_EditValueChanging);
            ddLineWidth.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ddLineWidth_EditValueChanging);
            repositoryItemColorEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(repositoryItemColorEdit2_EditValueChanging);
            ddStartDate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ddStartDate_EditValueChanging);
            ddStartTime.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ddStartTime_EditValueChanging);
            ddStopDate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ddStopDate_EditValueChanging);
            ddStopTime.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ddStopTime_EditValueChanging);
            ddDuration.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ddDuration_EditValueChanging);
            // speYMax gets a value-change handler, a focus-loss handler and a key-press handler.
            // Leave and KeyPress fire while the user is editing, independently of
            // EditValueChanging.
            speYMax.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(speYMax_EditValueChanging);
            speYMax.Leave += new EventHandler(speYMax_Leave);
            speYMax.KeyPress += new KeyPressEventHandler(speYMax_KeyPress);
            // speYMin gets the same three handlers as speYMax in a different order. The order has
            // no effect because each one subscribes to a separate event.
            speYMin.Leave += new EventHandler(speYMin_Leave);
            speYMin.KeyPress += new KeyPressEventHandler(speYMin_KeyPress);
            speYMin.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(speYMin_EditValueChanging);

            // This subscribes on the undo thread object returned by GlobalAPI at this moment. If
            // that property later returned a different instance, this subscription would stay on
            // the old one and miss its changes.
            ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.Event_UndoListChanged += new ValdeFen.Utils.UndoAction.Delegate_UndoListChanged(ValdeFenUndoThread_Event_UndoListChanged);
            // Undo and redo requests are separate events, each with its own handler, independent
            // of the undo-list change notification above.
            ValdeFenAPI.GlobalAPI.Event_DoUndo += new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo += new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            // The host is cast again here, and FormClosing is only hooked when that cast succeeds.
            XtraForm objForm = objHost as XtraForm;
            if (objForm != null)
                {
                // FormClosing runs before the host form closes. Its FormClosingEventArgs has a
                // Cancel flag that can keep the form open, so BaseComp_Close gets the chance to
                // act before shutdown.
                objForm.FormClosing += new FormClosingEventHandler(BaseComp_Close);
                }
            }

        #endregion
    }
    }
