/*
 * Hosts an add-on in the workspace. GetDataHandler has a TemplateLoader load or compile the
 * add-on, sets this object as its host and calls its InitializeComponent; Dispose releases the
 * component and the loader again. Through the ITemplateHost members the add-on reads and changes
 * the series of the host's MSDataSet, reaches projects, data sets, dialogs and messages through
 * GlobalAPI, and gets derived series built in memory by NewSeries. The series members work on the
 * data set set last, by Initialize, GetDataHandler or CreateNewMSDataSet, so one must be set
 * first. As IWorkingComponent it reports its IDs, name and data set, while its graph members
 * return null or do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ZedGraph;

namespace ValdeFen.Templates
{
    /// <summary>
    /// Hosts an add-on (ITemplateComponent): loads it from its assembly or script, gives it the host interface
    /// and stands as its working component in the workspace. Created in an own AppDomain by TemplateHostInAppDomain.
    /// </summary>
    public class TemplateHost : MarshalByRefObject, ITemplateHost, IWorkingComponent, IDisposable
    {
        #region Members
        /// <summary>
        /// When true, GetDataHandler never creates a data set, even for a started add-on.
        /// </summary>
        private bool m_bInAppDomain;
        private string m_szAssemblyPath;
        /// <summary>
        /// Used by the string overload of GetDataHandler when it is given an empty name.
        /// </summary>
        private string m_szSouceFile = String.Empty;
        /// <summary>
        /// Passed to each new TemplateLoader; replaced by Initialize and by the three-argument
        /// CreateNewMSDataSet.
        /// </summary>
        private string m_szName = String.Empty;
        /// <summary>
        /// Each GetDataHandler call replaces both the loader and the component; szGetAssemblyName
        /// and Dispose use the latest ones.
        /// </summary>
        private TemplateLoader m_objLoader;
        private ITemplateComponent m_objComp;
        /// <summary>
        /// Every ITemplateHost series member works on whichever data set was stored here last.
        /// </summary>
        private MSDataSet m_objMSDataSet;
        private Form m_objForm;
        /// <summary>
        /// A new Guid for each instance, also reported as the IWorkingComponent ComponentID; HostID
        /// can overwrite it.
        /// </summary>
        private Guid m_nHostID = Guid.NewGuid();
        /// <summary>
        /// Stays Guid.Empty until Initialize copies the data set's active container.
        /// </summary>
        private Guid m_nContainerID = Guid.Empty;
        /// <summary>
        /// Only stored and returned through IWorkingComponent.CurrentCurve.
        /// </summary>
        private CurveItem m_objCurrentCurve;

        public event Delegate_TI_SelectedItemChanged Event_TI_SelectedItemChanged;
        public event Delegate_TI_ProjectStructureChanged Event_TI_ProjectStructureChanged;
        public event Delegate_GetCoordinates Event_GetCoordinates;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TemplateHost class.
        /// </summary>
        /// <param name="bInAppDomain">true when created in the add-on's own AppDomain</param>
        /// <param name="szAssemblyPath">folder for the assemblies compiled from add-on scripts</param>
        public TemplateHost(bool bInAppDomain, string szAssemblyPath)
        {
            m_bInAppDomain = bInAppDomain;
            m_szAssemblyPath = szAssemblyPath;
        }

        /// <summary>
        /// A host that is not in an own AppDomain.
        /// </summary>
        public TemplateHost(string szAssemblyPath)
            : this(false, szAssemblyPath)
        {
        }
        #endregion

        #region Add-on handling
        /// <summary>
        /// Loads the add-on from its assembly (SouceFile when empty) and initializes it.
        /// </summary>
        public ITemplateComponent GetDataHandler(string szAssembly, bool bStartAddOn)
        {
            // An empty name falls back to SouceFile, and a null reference list takes the assembly
            // branch of the other overload; for example, GetDataHandler("", true) loads the
            // assembly in m_szSouceFile.
            return GetDataHandler(szAssembly == String.Empty ? m_szSouceFile : szAssembly, null, bStartAddOn);
        }

        /// <summary>
        /// Loads the add-on: compiles a script with the given references, or loads an assembly when refAssemblies is null.
        /// With bStartAddOn the host gets a data set for the add-on to work on.
        /// </summary>
        public ITemplateComponent GetDataHandler(string szFile, string[] refAssemblies, bool bStartAddOn)
        {
            // A fresh loader for each call, built with the name current at this moment.
            m_objLoader = new TemplateLoader(m_szName, m_szAssemblyPath);
            // A null refAssemblies treats szFile as an assembly; otherwise the script overload
            // gets the file and the references.
            m_objComp = refAssemblies == null ? m_objLoader.GetDataHandler(szFile)
                                              : m_objLoader.GetDataHandler(String.Empty, 0, szFile, refAssemblies);
            // Without a component, the caller gets null and nothing is given a host or
            // initialized.
            if (m_objComp == null) return null;
            // The host is set before InitializeComponent runs, so the component already has it
            // during initialization.
            m_objComp.Host = this;
            // Only a started add-on outside an own AppDomain gets a new, empty data set here;
            // otherwise the one set before stays.
            if (bStartAddOn && !m_bInAppDomain) m_objMSDataSet = new MSDataSet();
            TemplateData data = new TemplateData(m_objComp.GetName(), 0, this, bStartAddOn);
            // data is passed by ref, but its value after the call is not used here.
            m_objComp.InitializeComponent(ref data);
            return m_objComp;
        }

        public string szGetAssemblyName()
        {
            // m_objLoader is null until the first GetDataHandler call.
            return m_objLoader.szGetAssemblyName();
        }

        /// <summary>
        /// Binds the host to its window and data set.
        /// </summary>
        public void Initialize(Form objForm, MSDataSet objMSDataSet, string szName)
        {
            m_objForm = objForm;
            m_objMSDataSet = objMSDataSet;
            m_szName = szName;
            // The container ID is copied once; later changes of the data set's ActiveContainer do
            // not reach ContainerID.
            m_nContainerID = objMSDataSet.ActiveContainer;
        }

        public void Dispose()
        {
            // The component is disposed before the loader, and only the component reference is
            // cleared.
            if (m_objComp != null) m_objComp.Dispose();
            if (m_objLoader != null) m_objLoader.Dispose();
            m_objComp = null;
        }

        public string SouceFile
        {
            get { return m_szSouceFile; }
            set { m_szSouceFile = value; }
        }

        public Guid HostID
        {
            get { return m_nHostID; }
            set { m_nHostID = value; }
        }

        public MSDataSet MSDataSet
        {
            get { return m_objMSDataSet; }
        }
        #endregion

        #region ITemplateHost Members
        public string Name
        {
            get { return m_szName; }
        }

        /// <summary>
        /// Evaluates a formula with the expression evaluation the calculator uses (a data column expression).
        /// </summary>
        string ITemplateHost.DoCalculation(string szFormular)
        {
            // DataTable.Compute evaluates the text as a data column expression with no rows to
            // filter, and the result is formatted invariantly; for example, "2+3*4" gives "14".
            return Convert.ToString(new DataTable().Compute(szFormular, null), CultureInfo.InvariantCulture);
        }

        void ITemplateHost.Close()
        {
            // Does nothing when no window was bound by Initialize.
            if (m_objForm != null) m_objForm.Close();
        }

        ITemplateProject ITemplateHost.GetActiveProject()
        {
            // Wraps the active project in a new TemplateProject on every call.
            return new TemplateProject(GlobalAPI.activeProject);
        }

        List<ITemplateProject> ITemplateHost.GetListOfOpenProject()
        {
            return GlobalAPI.ProjectList.ConvertAll<ITemplateProject>(p => new TemplateProject(p));
        }

        object ITemplateHost.GetItemByHandle(string szHandle, out string szType)
        {
            Config.NodeType nType;
            // The node type goes back to the add-on as the text of its enum name.
            object objItem = GlobalAPI.GetItemByHandle(szHandle, out nType);
            szType = nType.ToString();
            return objItem;
        }

        DataSet ITemplateHost.GetWorkspaceData()
        {
            // The data of all series of the host's data set as one DataSet.
            return m_objMSDataSet.GetDataSetOfAllMsSeries(false);
        }

        ITemplateMSDataSet ITemplateHost.CreateNewMSDataSet(ITemplateMS objTIMS, object objTemplate, string szTemplateName)
        {
            // Replaces the host's data set with a new one, adds the optional series to that new
            // set, and then renames the host to the template name.
            ITemplateMSDataSet objDS = ((ITemplateHost)this).CreateNewMSDataSet();
            if (objTIMS != null) ((ITemplateHost)this).AddSeriesToWorkspace(objTIMS);
            m_szName = szTemplateName;
            return objDS;
        }

        ITemplateMSDataSet ITemplateHost.CreateNewMSDataSet()
        {
            // The returned wrapper and all later series calls use this new data set; the previous
            // one is no longer referenced by the host.
            m_objMSDataSet = new MSDataSet();
            return new TemplateMSDataSet(m_objMSDataSet);
        }

        void ITemplateHost.AddSeriesToWorkspace(ITemplateMS objMS)
        {
            // The cast means only TemplateMS wrappers are accepted; any other ITemplateMS
            // implementation throws InvalidCastException.
            m_objMSDataSet.AddSeries(((TemplateMS)objMS).RootMS, true);
        }

        void ITemplateHost.RemoveSeriesFromWorkspace(ITemplateMS objMS)
        {
            MeasurementSeries ms = ((TemplateMS)objMS).RootMS;
            // The column name is looked up in the data set's current active container, not in
            // m_nContainerID.
            m_objMSDataSet.RemoveSeries(ms, m_objMSDataSet.GetColumnNameByMSID(ms.ID, m_objMSDataSet.ActiveContainer), false, true);
        }

        ITemplateMS ITemplateHost.GetSeriesItemFromWorkspace(string szName)
        {
            // With duplicate names the first series wins; when no series matches, Find gives null
            // and DecodeNode turns that into null.
            return ((ITemplateHost)this).DecodeNode(m_objMSDataSet.GetListOfMsSeries().Find(ms => ms.Name == szName));
        }

        ITemplateMS ITemplateHost.GetSeriesItemFromWorkspaceByColumnName(string szName)
        {
            return ((ITemplateHost)this).DecodeNode(m_objMSDataSet.GetMeasurementSeriesByColumnName(szName));
        }

        void ITemplateHost.SaveWorkspaceSeriesItem(ITemplateMS objMS, string szName, string szDescription, string szUnit)
        {
            MeasurementSeries ms = ((TemplateMS)objMS).RootMS;
            ms.Name = szName;
            ms.Description = szDescription;
            // An unknown unit name keeps the current unit, and the changes are then saved through
            // SaveMS.
            ms.Unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName(szUnit) ?? ms.Unit;
            ((ITemplateHost)this).SaveMS();
        }

        ITemplateMS ITemplateHost.DecodeNode(object node)
        {
            MeasurementSeries ms = node as MeasurementSeries;
            // Anything that is not a MeasurementSeries, null included, gives null.
            return ms == null ? null : new TemplateMS(ms);
        }

        List<ITemplateMSDataSet> ITemplateHost.GetActiveDataSets()
        {
            return GetDataSets().ConvertAll<ITemplateMSDataSet>(ds => new TemplateMSDataSet(ds));
        }

        private List<MSDataSet> GetDataSets()
        {
            MSGetDataSets_EventArgs e = new MSGetDataSets_EventArgs();
            GlobalAPI.Notify_GetCurrentMSDataSets(this, e);
            // The event handlers fill AllDataSets; when it holds no List<MSDataSet>, an empty list
            // is returned, so callers need no null check.
            return e.AllDataSets as List<MSDataSet> ?? new List<MSDataSet>();
        }

        Hashtable ITemplateHost.StartMSSelection(List<string> cszDesiredMS, out ITemplateMSDataSet objITMSDataSet)
        {
            StartMSSelection_EventArgs e = new StartMSSelection_EventArgs() { DesiredMSNames = cszDesiredMS };
            GlobalAPI.Notify_StartMSSelectionDialog(this, e);
            // The chosen data set is wrapped only when the handlers set one.
            objITMSDataSet = e.SelectedMSDataSet == null ? null : new TemplateMSDataSet((MSDataSet)e.SelectedMSDataSet);
            // Null when the handlers set no Hashtable.
            return e.SelectedMS as Hashtable;
        }

        bool ITemplateHost.CheckMSBelongs2AnyMSDataSet(ITemplateMS objMS2Check)
        {
            // Uses Contains, that is the series' equality, over every data set the handlers
            // report.
            return GetDataSets().Any(ds => ds.GetListOfMsSeries().Contains(((TemplateMS)objMS2Check).RootMS));
        }

        void ITemplateHost.SendMessage2MessageBox(string szMessage, string szAddName, string szType)
        {
            MsgLevel nLevel;
            // Parses the level name case-insensitively, so "info" and "INFO" both give Info;
            // unknown or empty text also falls back to Info.
            if (!Enum.TryParse(szType, true, out nLevel)) nLevel = MsgLevel.Info;
            // The add-on name is put before the text, as "name: message".
            GlobalAPI.Notify_Message(this, new SysMessage(nLevel, MsgCategory.AddIn, MsgAccess.User, szAddName + ": " + szMessage));
        }

        void ITemplateHost.DataSetPropertiesChanged()
        {
            GlobalAPI.Notify_DataSetPropertiesUpdate(this);
        }

        /// <summary>
        /// Flow series of a trapezoidal channel (the trapezoid channel's geometry and flow method, Manning-Strickler)
        /// from a level series scaled to metres; angle of the side walls from the vertical in degrees.
        /// </summary>
        ITemplateMS ITemplateHost.CalculateTrapezChannel(ITemplateMS objVarHeight, double fVarHeightScaling, double fChannelHeight,
                                                         double fAngle, double fRoughness, double fGradient, double fFloorWidth)
        {
            // The channel geometry is built from the parameters; Angle is the wall angle in
            // degrees from the vertical.
            G_TrapezChannel_NF objGeometry = new G_TrapezChannel_NF();
            objGeometry.BottomWidth = fFloorWidth;
            objGeometry.ChannelHeight = fChannelHeight;
            objGeometry.AbsRoughness = fRoughness;
            objGeometry.Decline = fGradient;
            objGeometry.Angle = fAngle;
            Q_TrapezChannel_NF objQMethod = new Q_TrapezChannel_NF();
            // The flow method works on this geometry.
            objQMethod.Initialize(objGeometry);
            MeasurementSeries objLevel = ((TemplateMS)objVarHeight).RootMS;
            DataTable objData = MSUtilities.GetEmptyTable();
            // Reads the level series over its whole Start to Stop range, in the workspace of the
            // host's data set.
            foreach (DataRow objRow in objLevel.GetDataNoLoad(m_objMSDataSet.WorkSpace.ID, objLevel.Start, objLevel.Stop).Rows)
            {
                // Each level is scaled before the flow is calculated; for example, 250 with a
                // scaling of 0.001 gives 0.25 m. NaN goes in as the second argument.
                double fFlow = ((IStdCalculations)objQMethod).Calculation((double)objRow["Data"] * fVarHeightScaling, double.NaN);
                // Rows keep the source time stamps and are marked with Config.TempChangedValue.
                objData.Rows.Add(objRow["Time"], fFlow, Config.TempChangedValue);
            }
            // The name is Q_ followed by the level name, so Level1 gives Q_Level1, and the unit is
            // m3_s.
            return NewSeries(objLevel, "Q_" + objLevel.Name, GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m3_s"), objData);
        }

        void ITemplateHost.SaveMS()
        {
            // Saves the host's current data set.
            GlobalAPI.Notify_SaveMS(this, m_objMSDataSet, false);
        }

        /// <summary>
        /// A op B on the time line of A, B interpolated on it as for the calculator (op: +, -, * or /).
        /// </summary>
        ITemplateMS ITemplateHost.StandardCalculation(ITemplateMS objSourceA, ITemplateMS objSourceB, string szOperation)
        {
            MeasurementSeries objA = ((TemplateMS)objSourceA).RootMS;
            MeasurementSeries objB = ((TemplateMS)objSourceB).RootMS;
            // A's data over its full range gives the time line and the Data column.
            DataTable objTable = objA.GetDataNoLoad(m_objMSDataSet.WorkSpace.ID, objA.Start, objA.Stop);
            // B is interpolated onto A's time stamps, so row i of both tables has the same time;
            // the copy loop relies on both tables having the same row count.
            DataTable objBData = objB.GetInterpolatedData(MSUtilities.GetTimeLine(objTable, new TimeRange(objA.Start, objA.Stop)), m_objMSDataSet.WorkSpace.ID, true);
            objTable.Columns.Add("B", typeof(double));
            for (int i = 0; i < objTable.Rows.Count; i++)
                objTable.Rows[i]["B"] = objBData.Rows[i]["Data"];
            // szOperation is put into the expression text as it is; for example, with "/", a Data
            // of 6 and a B of 3 give a Result of 2.
            objTable.Columns.Add("Result", typeof(double), "Data " + szOperation + " B");
            DataTable objData = MSUtilities.GetEmptyTable();
            foreach (DataRow objRow in objTable.Rows)
                objData.Rows.Add(objRow["Time"], objRow["Result"], Config.TempChangedValue);
            // The name is A, the operator and B, as in Flow*Factor, and the unit is A's.
            return NewSeries(objA, objA.Name + szOperation + objB.Name, objA.Unit, objData);
        }

        /// <summary>
        /// A calculated series of the values, in the measurement point and time range of its source.
        /// </summary>
        private ITemplateMS NewSeries(MeasurementSeries objSource, string szName, NUnit objUnit, DataTable objData)
        {
            // The series exists only in memory until it is added to a data set and saved.
            MeasurementSeries objMS = new MeasurementSeries();
            objMS.Name = szName;
            objMS.Parent = objSource.Parent;
            // Marked as a calculated virtual series with the same parent as its source.
            objMS.Type = Config.MeasurmentSeriesContainer.CalcVirtual;
            // The range and the selected range both match the source's.
            objMS.Start = objMS.SelectedStart = objSource.Start;
            objMS.Stop = objMS.SelectedStop = objSource.Stop;
            objMS.Unit = objUnit;
            // The data is stored under the workspace of the host's data set.
            objMS.SetData(m_objMSDataSet.WorkSpace.ID, objData, false);
            return new TemplateMS(objMS);
        }

        public void vNotifySelectedItemChanged(object sender, object item)
        {
            // Raised only when there are subscribers.
            if (Event_TI_SelectedItemChanged != null) Event_TI_SelectedItemChanged(sender, item);
        }

        public void vNotifySelectedProjectItemChanged(object sender)
        {
            // Raised only when there are subscribers.
            if (Event_TI_ProjectStructureChanged != null) Event_TI_ProjectStructureChanged(sender);
        }
        #endregion

        #region IWorkingComponent Members
        // the add-on draws in its own control: the graph members have nothing to work on
        Guid IWorkingComponent.ComponentID { get { return m_nHostID; } }
        /// <summary>
        /// Guid.Empty until Initialize runs.
        /// </summary>
        Guid IWorkingComponent.ContainerID { get { return m_nContainerID; } }
        Config.MSDataSetComponents IWorkingComponent.Type { get { return Config.MSDataSetComponents.Template; } }
        /// <summary>
        /// Reads the bound window's title, so Initialize must have set a form first.
        /// </summary>
        string IWorkingComponent.ParentText { get { return m_objForm.Text; } }
        string IWorkingComponent.DefaultName { get { return m_szName; } }
        MSDataSet IWorkingComponent.WorkspaceDataSet { get { return m_objMSDataSet; } }
        /// <summary>
        /// Has no graph, so this returns null.
        /// </summary>
        ZedGraphControl IWorkingComponent.ZedGraph { get { return null; } }
        CurveItem IWorkingComponent.CurrentCurve { get { return m_objCurrentCurve; } set { m_objCurrentCurve = value; } }

        void IWorkingComponent.SetTag(object tag)
        {
            if (m_objForm != null) m_objForm.Tag = tag;
        }
        /// <summary>
        /// No XML configuration, pane or curves here; callers get null.
        /// </summary>
        XElement IWorkingComponent.GetEmptyXMLConfig() { return null; }
        XElement IWorkingComponent.GetCurrentXMLConfig() { return null; }
        GraphPane IWorkingComponent.GetPane() { return null; }
        CurveItem IWorkingComponent.GetCurveItemByName(string szCurveName) { return null; }
        /// <summary>
        /// Always reports the first y axis, with Y2 false and index 0, whatever the curve name.
        /// </summary>
        void IWorkingComponent.GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex)
        {
            bIsY2Member = false;
            nYIndex = 0;
        }
        /// <summary>
        /// The graph, menu, export and table actions below do nothing for an add-on.
        /// </summary>
        void IWorkingComponent.EventHandle_ChangeMouseAction(object sender, Config.MouseActions nExtMouseAction, string szCurve) { }
        void IWorkingComponent.MenuAction(Config.WCMenuAction nMenuAction) { }
        void IWorkingComponent.ExportData(Config.ExportFormat nFormat, DateTime start, DateTime stop) { }
        void IWorkingComponent.ExtendWSCompSettings() { }
        void IWorkingComponent.PlotReference(XElement XConfig) { }
        void IWorkingComponent.WorkOnAdditionalObjects() { }
        void IWorkingComponent.FocusParent()
        {
            // Does nothing when no window is bound.
            if (m_objForm != null) m_objForm.Focus();
        }
        void IWorkingComponent.FindReplace() { }
        void IWorkingComponent.ChangeCardTableView(string szCurButton) { }
        #endregion
    }
}
