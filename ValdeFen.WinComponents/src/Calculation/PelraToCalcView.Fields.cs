/*
 * Declares the fields of the PelraToCalcView user control and its Dispose method. The fields are
 * the DevExpress tab pages, selectors, panels, grids, text editors and unit-input controls that
 * make up the control's pages, plus the private state the class works on. The tabs group reference
 * data, geometry selection per profile type, a calculator, report details and an
 * examination-certification page. The state fields hold NUnit values created up front, enum modes
 * with fixed starting values, collections and tables that stay null until assigned, and a Windows
 * Forms timer. Dispose releases the component container before handing off to the base control.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using static ValdeFen.Common.Config;
using ValdeFen.Templates;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.Units;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities.Geometries;
using DevExpress.XtraGrid.Columns;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using ValdeFen.Utilities;


namespace ValdeFen.WinComponents.Calculation
{
    public partial class PelraToCalcView : XtraUserControl, IHostControl
    {
        #region GUI-Components

        /// <summary>
        /// Holds components that need disposing along with the control; it stays null unless
        /// assigned, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XtraTabControl tcPelraToPages;
        private XtraTabPage tcpRefData;
        private XtraTabPage tcpGeometries;
        /// <summary>
        /// Nested tab strip for the profile types; most type pages pair a ComboBoxEdit selector
        /// with a PanelControl, but only a panel is declared for tcpPipe and tcpSlash.
        /// </summary>
        private XtraTabControl tcGeometry;
        private XtraTabPage tcpWeirs;
        private XtraTabPage tcpOpenChannels;
        private XtraTabPage tcpPipe;
        private XtraTabPage tcpEgg;
        private XtraTabPage tcpVenturi;
        private XtraTabPage tcpSlash;
        private ComboBoxEdit ddGeoWeir;
        private ComboBoxEdit ddGeoOpenChannel;
        private ComboBoxEdit ddGeoVenturi;
        private PanelControl pcWeirUC;
        private SimpleButton btnClose;
        private PanelControl pcOpenChannelUC;
        private PanelControl pcPipeUC;
        private PanelControl pcVenturiUC;
        private PanelControl pcDischargeSlashUC;
        private LabelControl la_StartLevel;
        private LabelControl la_IncrementLevel;
        private LabelControl la_StopLevel;
        private SimpleButton btnQTable;
        private SimpleButton btnQGraphic;
        private LabelControl la_ScalarResult;
        private LabelControl la_ScalarInput;
        private XtraTabPage tcpFreeProfiles;
        private PanelControl pcFreeProfileUC;
        private ComboBoxEdit ddGeoFreeProfile;
        private System.Windows.Forms.PictureBox pbGeometrie1;
        private CheckEdit cbUseVelocity;
        private LabelControl la_ScalarVInput;
        private LabelControl laMessage;
        private LabelControl laMessage2;
        private XtraTabPage tcpCalculator;
        private System.Windows.Forms.PictureBox pbGeometrie2;
        private LabelControl la_CalcDecline;
        private LabelControl la_CalcRoughness;
        private LabelControl la_CalcV;
        private LabelControl la_CalcLevel;
        private LabelControl la_CalcQ;
        private LabelControl la_CalcHMax;
        private LabelControl la_CalcIncrement;
        private SimpleButton btnCalcExport;
        private GridControl gcCalcResult;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCalcResult;
        private XtraTabControl tcDataVisualization;
        private XtraTabPage tcpXYGraph;
        private PanelControl pcXYPlot;
        private XtraTabPage tcpTable;
        private GridControl gcDataVisualization;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDataVisualization;
        /// <summary>
        /// Columns of the data-visualization grid, declared as fields so code can address them
        /// directly rather than looking them up by name.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn Height;
        private DevExpress.XtraGrid.Columns.GridColumn Quantity;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private XtraTabPage tcpReportDetails;
        private LabelControl laLastname;
        private LabelControl labelControl3;
        private LabelControl laMeasurementPoint;
        private LabelControl laConstruction;
        private LabelControl laProject;
        private TextEdit edtProject;
        private DateEdit ddDate;
        private LabelControl laMPName;
        private LabelControl laEditor;
        private LabelControl laCity;
        private LabelControl laStreet;
        private LabelControl laFirstname;
        private TextEdit edtConstruction;
        private TextEdit edtEditor;
        private TextEdit edtCity;
        private TextEdit edtStreet;
        private TextEdit edtFirstname;
        private TextEdit edtLastname;
        private TextEdit edtMeasurementPoint;
        private CheckEdit cbShowTable;
        private CheckEdit cbShowGraph;
        private SimpleButton btnFroude;
        private SimpleButton btnSave2GeoManager;
        private SimpleButton btnSave2MP;
        private SimpleButton btnOverwrite;
        /// <summary>
        /// Unit-aware input controls; the NUnit value fields further down hold the matching
        /// numbers, each built with its own quantity kind.
        /// </summary>
        private UC_NUnit UC_Level;
        private UC_NUnit UC_Quantity;
        private UC_NUnit UC_Velocity;
        private ComboBoxEdit ddGeoEgg;
        private PanelControl pcEggUC;
        private UC_NUnit UC_Increment;
        private UC_NUnit UC_StopLevel;
        private UC_NUnit UC_StartLevel;
        private UC_NUnit UC_CalcH;
        private UC_NUnit UC_CalcV;
        private UC_NUnit UC_CalcDecline;
        private UC_NUnit UC_CalcRougness;
        private UC_NUnit UC_CalcFlowRate;
        private UC_NUnit UC_CalcIncrement;
        private UC_NUnit UC_CalcHMax;
        private LabelControl la_CalcViscosity;
        /// <summary>
        /// Viscosity uses a UC_ConstValue, unlike the UC_NUnit type used for the other calculator
        /// inputs.
        /// </summary>
        private UC_ConstValue UC_Viscosity;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private ImageCollection cGeoImage;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtpGeo1;
        private XtraTabPage xtpPara1;
        private GridControl gcGeoPara;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGeoPara;
        private XtraTabControl xtraTabControl2;
        private XtraTabPage xtpGeo2;
        private XtraTabPage xtpGeoPara2;
        private GridControl gcGeoPara2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGeoPara2;
        private CheckEdit cbQ;
        private CheckEdit cbS;
        private CheckEdit cbK;
        private CheckEdit cbV;
        private CheckEdit cbH;
        private LabelControl la_CalcMethod;
        /// <summary>
        /// Calculation-method choice; m_nCurCalcMethod below has no initializer, so until set it
        /// holds the enum's zero value.
        /// </summary>
        private RadioGroup rbgCalculationMethod;
        private LabelControl laCalcError;
        private XtraTabPage tcpExaminationCertification;
        private XtraTabControl xtraTabControl3;
        private XtraTabPage xtraTabPage3;
        private System.Windows.Forms.PictureBox pbGeometrie3;
        private XtraTabPage xtraTabPage4;
        private GridControl gcGeoPara3;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGeoPara3;
        private XtraTabPage xtraTabPage1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private XtraTabPage xtraTabPage2;
        private GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        /// <summary>
        /// Tab strip for the examination-certification page, with table, graphic and details pages
        /// whose text and date editors follow.
        /// </summary>
        private XtraTabControl tcExaminationCertification;
        private XtraTabPage tcpECTable;
        private XtraTabPage tcpECGraphic;
        private XtraTabPage tcpECDetails;
        private CheckEdit cbECShowTable;
        private CheckEdit cbECShowGraph;
        private TextEdit edtECMeasurementPoint;
        private TextEdit edtECConstruction;
        private TextEdit edtECEditor;
        private TextEdit edtECCity;
        private TextEdit edtECStreet;
        private TextEdit edtECFirstname;
        private TextEdit edtECLastname;
        private LabelControl la_ECEditor;
        private LabelControl la_ECCity;
        private LabelControl la_ECStreet;
        private LabelControl la_ECFirstname;
        private LabelControl la_ECLastname;
        private LabelControl la_ECContact;
        private LabelControl la_ECMeasurementPoint;
        private LabelControl la_ECContruction;
        private LabelControl la_ECProject;
        private TextEdit edtECProject;
        private DateEdit ddECDate;
        private LabelControl la_ECDate;
        /// <summary>
        /// Two check boxes with two UC_NUnit inputs, one pair for each error threshold kind;
        /// m_nErrorThreshold starts at Guaranty.
        /// </summary>
        private CheckEdit cbECTrafficET;
        private CheckEdit cbECGuarantyET;
        private UC_NUnit UC_ECTrafficET;
        private UC_NUnit UC_ECGuarantyET;
        private UC_NUnit UC_ECQmax;
        private LabelControl la_ECTrafficErrorThreshold;
        private LabelControl la_ECGuarantyErrorThreshold;
        private LabelControl la_ECQmax;
        private SimpleButton btnECReport;
        private SimpleButton btnECRefreshGraphic;
        private RadioGroup rbgECCalibrationState;
        private PanelControl pcECTable;
        private PanelControl pcECGraphic;
        private CheckEdit cbHideHF1;
        private CheckEdit cbHideHF2;

        #endregion

        #region Class-Datatypes
        /// <summary>
        /// Starts false; a plain flag with no locking around it.
        /// </summary>
        bool m_bBlockUCUpdate = false;
        /// <summary>
        /// Null until assigned, so readers must allow for no configured geometries.
        /// </summary>
        private XElement m_xConfiguredGeometries = null;
        private object m_objHost;
        /// <summary>
        /// Untyped Hashtable created empty with the control: keys and values come back as object
        /// and must be cast, and looking up a missing key yields null rather than throwing.
        /// </summary>
        private Hashtable m_cobjUCGeo = new Hashtable();
        /// <summary>
        /// Starts at Geometries.None, so no geometry is active when the control is constructed.
        /// </summary>
        private Geometries m_nActiveGeometry = Geometries.None;
        private bool m_bIsPelraTo = false;
        private XYPlot m_objXYPlot;
        /// <summary>
        /// Both collections are null until assigned; the HashSet keeps no two entries that
        /// CalcParaOpenChannel's equality treats as the same.
        /// </summary>
        private List<CurveSegment> m_cobjCurveSegments;
        private HashSet<CalcParaOpenChannel> m_cobjCalcParameters;
        /// <summary>
        /// The call component starts as PelraTo while m_bIsPelraTo starts false; the two are set
        /// independently.
        /// </summary>
        private CallComponents m_nCallComponent = CallComponents.PelraTo;
        /// <summary>
        /// Null until a start profile is assigned.
        /// </summary>
        private Utilities.StandardCalculations.IStdProfiles m_objStartProfile = null;
        private FlowResult m_nResult = FlowResult.None;
        private GeoConfig m_objRootConfig = null;
        private MeasurementPoint m_objSaveMP = null;
        private GeoConfig m_objSaveGeoConfig = null;
        /// <summary>
        /// Each NUnit is a separate instance built with a quantity-kind name, so start, stop, CalcH
        /// and CalcHMax all use the Level kind yet hold independent values, while both increments
        /// use Length rather than Level.
        /// </summary>
        private NUnit m_objLevel = new NUnit("Level");
        private NUnit m_objQuantity = new NUnit("Flow");
        private NUnit m_objVelocity = new NUnit("Velocity");
        private NUnit m_objStartLevel = new NUnit("Level");
        private NUnit m_objStopLevel = new NUnit("Level");
        private NUnit m_objIncrement = new NUnit("Length");
        private NUnit m_objCalcH = new NUnit("Level");
        private NUnit m_objCalcDecline = new NUnit("Slope");
        private NUnit m_objCalcHMax = new NUnit("Level");
        private NUnit m_objCalcIncrement = new NUnit("Length");
        private NUnit m_objCalcRoughness = new NUnit("Roughness");
        private NUnit m_objCalcV = new NUnit("Velocity");
        /// <summary>
        /// Area has no UC_NUnit input declared; it is the only calculator value held without one.
        /// </summary>
        private NUnit m_objCalcArea = new NUnit("Area");
        private NUnit m_objCalcQ = new NUnit("Flow");
        /// <summary>
        /// The two error thresholds use the Percent kind, while Qmax uses Flow like the other flow
        /// values.
        /// </summary>
        private NUnit m_objECQmax = new NUnit("Flow");
        private NUnit m_objECGuarantyErrorThreshold = new NUnit("Percent");
        private NUnit m_objECTrafficErrorThreshold = new NUnit("Percent");
        private CalculationMethod m_nCurCalcMethod;
        /// <summary>
        /// Calculator state starts at CalcStates.None, and the changed-value marker starts at
        /// Level.
        /// </summary>
        private CalcStates m_nCurState = CalcStates.None;
        private ChangedValue m_nChangedValue = ChangedValue.Level;
        /// <summary>
        /// A Windows Forms timer, whose Tick event is raised on the UI thread, so a handler can
        /// update labels without marshaling; no instance is created here.
        /// </summary>
        private System.Windows.Forms.Timer m_objMessageReseTimer;
        /// <summary>
        /// Null until a result table is built.
        /// </summary>
        private System.Data.DataTable m_objResultTable;
        private UC_ECDataEntry m_objECDataEntry;
        private ECErrorThreshold m_nErrorThreshold = ECErrorThreshold.Guaranty;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool m_bIsHC = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and managed objects such as the
            // container must not be touched then; components is also null when nothing was
            // assigned to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base XtraUserControl releases its own resources and child
            // controls.
            base.Dispose(disposing);
        }

        #endregion
    }
}
