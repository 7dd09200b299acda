/*
 * Compiles or loads C# template scripts and add-on assemblies, and wraps the project, campaign,
 * measurement point and measurement series objects in interface adapters that those templates can
 * use. TemplateLoader gets code through CSScript or AppDomain loading. It then either creates a
 * named ITemplateScript and runs Execute with a TemplateData passed by reference, or uses
 * reflection to find a public static CreateDataHandler and returns what it yields as an
 * ITemplateComponent. Failures come back as ErrorException wrapping a SysMessage. The
 * TemplateProject, TemplateCampaign and TemplateMP adapters build their child wrapper lists once,
 * in their constructors. TemplateMS and TemplateMSDataSet read through to the live domain objects
 * on each access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Reflection;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utilities;
using CSScriptLibrary;

namespace ValdeFen.Templates
{
    /// <summary>
    /// Keeps the output directory for assemblies compiled from script files, and the assembly path
    /// found by the most recent GetDataHandler scan.
    /// </summary>
    public class TemplateLoader
    {
        private bool m_IsDisposed = true;
        private string m_szAssemblyPath = String.Empty;
        /// <summary>
        /// Set by both GetDataHandler overloads and returned by szGetAssemblyName; it stays empty
        /// until a scan reaches a type that has public static members.
        /// </summary>
        private string m_szAssemblyName = String.Empty;

        public TemplateLoader(string szName, string szAssemblyPath)
        {
            m_szAssemblyPath = szAssemblyPath;
            m_IsDisposed = false;
        }

        public virtual void Dispose()
        {
            // The flag starts true and only the constructor clears it, so a second Dispose call
            // returns here without doing anything.
            if (m_IsDisposed) return;

            m_IsDisposed = true;
        }
        /// <summary>
        /// Compiles the source text in memory, creates szType through AsmHelper, casts it to
        /// ITemplateScript and runs Execute with data by reference, so the script can replace the
        /// caller's TemplateData. A missing type, a failed cast or a compile error all become an
        /// ErrorException at level Inform with the text "Compile Error".
        /// </summary>
        public void ExecuteCode(string szType, string szCode, ref TemplateData data)
        {
            try
            {
                Assembly objAssembly = CSScript.LoadCode(szCode);
                using (AsmHelper helper = new AsmHelper(objAssembly))
                {
                    ITemplateScript obj = (ITemplateScript)helper.CreateObject(szType);
                    obj.Execute(ref data);
                }
            }
            catch (Exception ex)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Inform,
                                                                MsgCategory.Process, MsgAccess.Log_System, "Compile Error", ex));
            }

        }
        /// <summary>
        /// Works like ExecuteCode, but first resolves szFile to a full path against the current
        /// directory and loads the script from disk. Failures are reported at level Error using the
        /// erCompileScript resource text.
        /// </summary>
        public void ExecuteScript(string szType, string szFile, ref TemplateData data)
        {

            try
            {
                string szPath = Path.GetFullPath(szFile);
                using (AsmHelper helper = new AsmHelper(CSScript.Load(szPath, null, true)))
                {
                    ITemplateScript obj = (ITemplateScript)helper.CreateObject(szType);
                    obj.Execute(ref data);
                }
            }
            catch (Exception ex)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Process, MsgAccess.Log_System,
                                        ResMessages.erCompileScript, ex));
            }
        }
        /// <summary>
        /// Loads the assembly file into the current AppDomain and walks every type of every module
        /// for a public static member named CreateDataHandler. The first match, in module and type
        /// order, is invoked without arguments and its result is returned. It returns null when no
        /// match is found, and only a match records szAssembly.
        /// </summary>
        public ITemplateComponent GetDataHandler(string szAssembly)
        {
            AssemblyName objName;
            Assembly asm;
            ITemplateComponent obj = null;
            try
            {
                
                objName = AssemblyName.GetAssemblyName(szAssembly);
                asm = AppDomain.CurrentDomain.Load(objName);
                Module[] modules = asm.GetModules();
                foreach (Module mod in modules)
                {
                    // Get the methods of the module:
                    Type[] types = mod.GetTypes();
                    foreach (System.Type t in types)
                    {
                        MemberInfo[] modMethods = t.GetMembers(BindingFlags.InvokeMethod | BindingFlags.Public |
                            BindingFlags.Static);
                        foreach (MemberInfo modMethod in modMethods)
                        {
                            if (modMethod.Name == "CreateDataHandler")
                            {
                                m_szAssemblyName = szAssembly;
                                // GetMethod looks the method up again by name, and Invoke(null,
                                // null) needs a parameterless static method. An overloaded method,
                                // a parameter mismatch or a result that is not an
                                // ITemplateComponent throws, and the general catch below wraps
                                // that as "Could not load Addon".
                                obj = (ITemplateComponent)t.GetMethod(modMethod.Name).Invoke(null, null);
                                return obj;
                            }
                        }
                    }
                }
            }
            catch (ErrorException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Inform, MsgCategory.Process, MsgAccess.Log_System,
                                        "Could not load Addon", ex));
            }
            // Reached only when no type in any module has a public static CreateDataHandler.
            return null;
        }
        /// <summary>
        /// nMode chooses how the assembly is obtained. Mode 0 compiles szfileName to a DLL in
        /// m_szAssemblyPath and scans it as the other overload does. Modes 1 and 2 load the script
        /// through CSScript and look up szType by name. Any other mode, or a mode 0 scan with no
        /// match, ends at the throw below, which is wrapped as "Could not load Addon".
        /// </summary>
        public ITemplateComponent GetDataHandler(string szType, byte nMode, string szfileName, string[] refAssemblies)
        {

            try
            {
                switch (nMode)
                {
                    case 0:
                        // FileInfo.Name keeps the extension, so "C:\src\Report.cs" is compiled to
                        // m_szAssemblyPath\Report.cs.dll.
                        string path = Path.Combine( m_szAssemblyPath, 
                                                    new FileInfo(szfileName).Name + ".dll");

                        // refAssemblies is handed to the compiler. The returned path of the
                        // compiled assembly is then loaded by name, as in the single-argument
                        // overload.
                        string szAssembly = CSScript.Compile(szfileName, path, false, refAssemblies);
                        AssemblyName objName = AssemblyName.GetAssemblyName(szAssembly);
                        Assembly asm = AppDomain.CurrentDomain.Load(objName);
                        Module[] modules = asm.GetModules();
                        foreach (Module mod in modules)
                        {
                            // Get the methods of the module:
                            Type[] types = mod.GetTypes();
                            foreach (System.Type t in types)
                            {
                                MemberInfo[] modMethods = t.GetMembers(BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static);
                                foreach (MemberInfo modMethod in modMethods)
                                {
                                    // This assignment comes before the name test, so the path is
                                    // recorded for any public static member, even when no
                                    // CreateDataHandler is ever found.
                                    m_szAssemblyName = szAssembly;
                                    if (modMethod.Name == "CreateDataHandler")
                                    {
                                        return (ITemplateComponent)t.GetMethod(modMethod.Name).Invoke(null, null);
                                    }
                                }
                            }
                        }
                        // Unlike the single-argument overload, a compiled assembly without
                        // CreateDataHandler does not give null; it falls through to the exception
                        // below.
                        break;
                    case 1:
                        // Only the first module is searched. FilterTypeName matches szType against
                        // the simple type name, not the namespace-qualified one. No match makes
                        // [0] throw, and a missing method makes Invoke fail on null; the catch
                        // wraps both.
                        Module module = CSScript.Load(szfileName, null, true).GetModules()[0];
                        Type type = module.FindTypes(Module.FilterTypeName, szType)[0];
                        MethodInfo method = type.GetMethod("CreateDataHandler");
                        return (ITemplateComponent)method.Invoke(null, null);
                    case 2:
                        // Identical to mode 1 except that false is passed as the last
                        // CSScript.Load argument; neither mode updates m_szAssemblyName.
                        module = CSScript.Load(szfileName, null, false).GetModules()[0];
                        type = module.FindTypes(Module.FilterTypeName, szType)[0];
                        method = type.GetMethod("CreateDataHandler");
                        return (ITemplateComponent)method.Invoke(null, null);
                    default:
                        break;
                }
                throw new Exception("Cannot find method 'CreateDataHandler'");
            }
            catch (Exception ex)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Inform, MsgCategory.Process, MsgAccess.Log_System,
                                        "Could not load Addon", ex));
            }
        }
        /// <summary>
        /// Returns the path recorded by the last GetDataHandler scan, or an empty string before any
        /// scan.
        /// </summary>
        public string szGetAssemblyName()
        {
            return m_szAssemblyName;
        }
        /// <summary>
        /// Returns the add-on table from GlobalAPI.LoadAddOns. Other exception types are wrapped
        /// with Log_Only access, and only their message text is kept, not the exception itself.
        /// </summary>
        public static DataTable GetAddOns()
        {
            DataTable objAdd = null;
            try
            {
                objAdd = GlobalAPI.LoadAddOns();
            }
            catch (ErrorException ex1)
            {
                throw ex1;
            }
            catch (Exception ex)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Inform, MsgCategory.Process, MsgAccess.Log_Only, "Error TemplateLoader", ex.Message));
            }
            return objAdd;
        }
        /// <summary>
        /// Finds the first add-on row whose colName equals szName (case-sensitive) and returns a
        /// host whose source file is that row's colAssembly. It returns null when no row matches or
        /// the matching row's assembly text is empty.
        /// </summary>
        public static TemplateHost GetTemplateHost(string szName)
        {
            TemplateHost host = null;
            try
            {
                DataTable objAdd = GlobalAPI.LoadAddOns();
                string szAssembly = String.Empty;
                foreach (DataRow row in objAdd.Rows)
                {
                    if (szName == row["colName"].ToString())
                    {
                        szAssembly = row["colAssembly"].ToString();
                        break;
                    }
                }
                if (szAssembly != String.Empty && szAssembly != null)
                {
                    // The host is created with an empty string, and the assembly path is assigned
                    // only afterwards through SouceFile.
                    host = new TemplateHost(String.Empty);
                    host.SouceFile = szAssembly;
                }
            }
            catch (ErrorException ex1)
            {
                throw ex1;
            }
            catch (Exception ex)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Inform, 
                        MsgCategory.Process, MsgAccess.Log_Only, "Error TemplateLoader", ex.Message));
            }
            return host;
        }
    }

    /// <summary>
    /// Carries the name, ID, host and start flag into a script's Execute. Apart from the public
    /// szText field, everything is read-only after construction.
    /// </summary>
    public class TemplateData
    {
        private String m_szName;
        private Int32 m_nId;
        private ITemplateHost m_host;
        private bool m_bStartAddOn;

        public String szText;

        /// <summary>
        /// Initializes a new instance of the TemplateData class.
        /// </summary>
        public TemplateData(String szName, Int32 id, ITemplateHost host, bool bStartAddOn)
        {
            m_szName = szName;
            m_nId = id;
            m_host = host;
            m_bStartAddOn = bStartAddOn;
        }

        public void Dispose()
        {
            // Only drops the host reference; Host returns null from then on.
            m_host = null;
        }

        public String Name
        {
            get { return m_szName; }
        }
        public Int32 ID
        {
            get { return m_nId; }
        }
        public ITemplateHost Host
        {
            get { return m_host; }
        }
        public bool StartAddOn
        {
            get { return m_bStartAddOn; }
        }
    }

    /// <summary>
    /// Adapts a Project for templates. Campaign and measurement point wrappers are built once here,
    /// so later changes to the project's lists are not reflected. With a null project, the text
    /// members return empty strings and both lists stay empty.
    /// </summary>
    public class TemplateProject : ITemplateProject
    {
        private Project m_objProject;
        private List<ITemplateCA> m_cCampaigns = new List<ITemplateCA>();
        private List<ITemplateMP> m_cMPs = new List<ITemplateMP>();

        public TemplateProject(Project objProject)
        {
            m_objProject = objProject;
            if (objProject != null)
            {
                foreach (Campaign ca in objProject.CA_List)
                {
                    m_cCampaigns.Add(new TemplateCampaign(ca));
                }
                foreach (MeasurementPoint mp in objProject.MP_List)
                {
                    m_cMPs.Add(new TemplateMP(mp));
                }
            }
        }
        #region ITemplateProject Members

        string ITemplateProject.Name
        {
            get 
            {
                if (m_objProject == null) return String.Empty;
                return m_objProject.ProjectName;
            }
        }

        string ITemplateProject.Description
        {
            get
            {
                 if (m_objProject == null) return String.Empty;
                return m_objProject.ProjectDescription;
            }
        }
        string ITemplateProject.Handle
        {
            get
            {
                if (m_objProject == null) return String.Empty;
                // Handle returns ProjectName, the same value as Name.
                return m_objProject.ProjectName;
            }
        }

        List<ITemplateCA> ITemplateProject.CAList
        {
            // Returns the internal list itself, so changes a caller makes to it change this
            // wrapper's list.
            get { return m_cCampaigns; }
        }

        List<ITemplateMP> ITemplateProject.MPList
        {
            get { return m_cMPs; }
        }


        #endregion
    }

    /// <summary>
    /// The constructor reads objCA.MP_List straight away, so a non-null Campaign is required,
    /// unlike TemplateProject.
    /// </summary>
    public class TemplateCampaign : ITemplateCA
    {
        private Campaign m_objCA;
        private List<ITemplateMP> m_cMPs = new List<ITemplateMP>();
        public TemplateCampaign(Campaign objCA)
        {
            m_objCA = objCA;
            foreach (MeasurementPoint mp in m_objCA.MP_List)
            {
                m_cMPs.Add(new TemplateMP(mp));
            }
        }

        #region ITemplateCA Members

        Int16 ITemplateCA.ID
        {
            get { return m_objCA.ID; }
        }

        string ITemplateCA.Name
        {
            get { return m_objCA.Name; }
        }

        string ITemplateCA.Description
        {
            get { return m_objCA.Description; }
        }

        string ITemplateCA.Handle
        {
            // Handle maps to the campaign's LinkInfo.
            get { return m_objCA.LinkInfo; }
        }

        List<ITemplateMP> ITemplateCA.MPList
        {
            get { return m_cMPs; }
        }

        #endregion
    }

    /// <summary>
    /// Needs a non-null MeasurementPoint, because its series list is wrapped in TemplateMS objects
    /// during construction.
    /// </summary>
    public class TemplateMP : ITemplateMP
    {
        private MeasurementPoint m_objMP;
        private List<ITemplateMS> m_cMSs = new List<ITemplateMS>();


        public TemplateMP(MeasurementPoint objMP)
        {
            m_objMP = objMP;
            foreach (MeasurementSeries ms in m_objMP.MS_List)
            {
                m_cMSs.Add(new TemplateMS(ms));
            }
        }

        #region ITemplateMP Members

        Int16 ITemplateMP.ID
        {
            get { return m_objMP.ID; }
        }

        string ITemplateMP.Name
        {
            get { return m_objMP.Name; }
        }

        string ITemplateMP.SerialNumber
        {
            get { return m_objMP.SerialNumber; }
        }

        string ITemplateMP.Description
        {
            get { return m_objMP.Description; }
        }

        string ITemplateMP.Handle
        {
            get { return m_objMP.LinkInfo; }
        }
        List<ITemplateMS> ITemplateMP.MSList
        {
            get { return m_cMSs; }
        }

        #endregion
    }

    /// <summary>
    /// Keeps no copied values: each member reads the wrapped series at call time, so results
    /// reflect its current state.
    /// </summary>
    public class TemplateMS : ITemplateMS
    {
        private MeasurementSeries m_objRootMS;
        public TemplateMS(MeasurementSeries objMS)
        {
            m_objRootMS = objMS;
        }

        #region ITemplateMS Members

        Int16 ITemplateMS.ID
        {
            get { return m_objRootMS.ID; }
        }

        string ITemplateMS.Name
        {
            get { return m_objRootMS.Name; }
        }

        string ITemplateMS.Description
        {
            get { return m_objRootMS.Description; }
        }

        NUnit ITemplateMS.Unit
        {
            get { return m_objRootMS.Unit; }
        }

        DateTime ITemplateMS.Start
        {
            get { return m_objRootMS.Start; }
        }

        DateTime ITemplateMS.Stop
        {
            get { return m_objRootMS.Stop; }
        }

        DateTime ITemplateMS.CreationDate
        {
            get { return m_objRootMS.CreationDate; }
        }

        string ITemplateMS.ParentLink
        {
            get { return m_objRootMS.LinkName; }
        }

        string ITemplateMS.CalculationFormula
        {
            get { return m_objRootMS.CalculationFormula; }
        }

        string ITemplateMS.Handle
        {
            get { return m_objRootMS.LinkInfo; }
        }

        #endregion


        #region ITemplateMS Data Members

        /// <summary>
        /// Accepts the container names "Raw", "Working" and "Final" (exact, case-sensitive). For
        /// any other value the new series is disposed and null is returned. The series is only
        /// wrapped here and not added to any point.
        /// </summary>
        ITemplateMS ITemplateMS.CreateNewMS(string szName, string szDescription, DateTime start, DateTime stop, string szContainer)
        {
            MeasurementSeries objNewMS = new MeasurementSeries() { Name = szName, Description = szDescription, Start = start, Stop = stop };
            switch (szContainer)
            {
                case "Raw":
                    objNewMS.Type = Config.MeasurmentSeriesContainer.Raw;
                    break;
                case "Working":
                    objNewMS.Type = Config.MeasurmentSeriesContainer.Working;
                    break;
                case "Final":
                    objNewMS.Type = Config.MeasurmentSeriesContainer.Final;
                    break;
                default:
                    objNewMS.Dispose();
                    objNewMS = null;
                    return null;
            }
            return new TemplateMS(objNewMS);
        }

        DataTable ITemplateMS.GetData(Guid WorkspaceID, DateTime objStart, DateTime objStop)
        {
            return m_objRootMS.GetData(WorkspaceID, objStart, objStop, true);
        }

        /// <summary>
        /// Writes the table only if MSUtilities.CheckDataTable accepts it. It returns false when
        /// the check fails or an ErrorException is thrown, and such an exception's message is sent
        /// to GlobalAPI.Notify_Message. Other exception types propagate.
        /// </summary>
        bool ITemplateMS.SetData(Guid WorkspaceID, DataTable objTable)
        {
            try
            {
                if (MSUtilities.CheckDataTable(objTable))
                {
                    m_objRootMS.SetData(WorkspaceID, objTable, true);
                    return true;
                }
            }
            catch (ErrorException ex)
            {
                GlobalAPI.Notify_Message(this, ex.SysMessage);
            }

            return false;
        }
        /// <summary>
        /// Turns rows into a Values element with one MV child per row, sorted by Time ascending.
        /// For example, a row with LogId 7 and Data 1.5 becomes an MV with a formatted Date
        /// attribute, LogId="7" and the text 1.5. A column of a different type makes Field throw,
        /// and that exception is not caught here.
        /// </summary>
        bool ITemplateMS.AppendData(DataTable objTable)
        {
            try
            {
                if (MSUtilities.CheckDataTable(objTable))
                {
                    XElement xml = new XElement("Values",
                    from d in objTable.AsEnumerable()
                        orderby d.Field<DateTime>("Time")
                        select new XElement("MV",
                        new XAttribute("Date", d.Field<DateTime>("Time").ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
                        new XAttribute("LogId", d.Field<Int32>("LogId").ToString()),
                        d.Field<Double>("Data")
                        )
                    );
                    m_objRootMS.AppendData(xml);
                    
                    return true;
                }
            }
            catch (ErrorException ex)
            {
                GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            return false;
        }

        DataTable ITemplateMS.GetEmptyTable()
        {
            return MSUtilities.GetEmptyTable();
        }
        #endregion

        /// <summary>
        /// Exposes the wrapped series to callers that hold the concrete class rather than the
        /// interface.
        /// </summary>
        public MeasurementSeries RootMS 
        {
            get { return m_objRootMS; }
        }
    }

    /// <summary>
    /// Adapts an MSDataSet for templates and relays its MSItemsChanged event with the original
    /// sender and arguments.
    /// </summary>
    public class TemplateMSDataSet : ITemplateMSDataSet
    {
        private MSDataSet m_objMSDataSet;

        public event Delegate_TI_MSItemsChanged Event_TI_MSItemsChanged;
        public event Delegate_TI_ComponentsChanged Event_TI_MSComponentsChanged;
        public event Delegate_TI_MSDataValueChanged Event_TI_MSDataValueChanged;

        public TemplateMSDataSet(MSDataSet objMSDataSet)
        {
            m_objMSDataSet = objMSDataSet;
            // With a null dataset no subscription is made, and members that read m_objMSDataSet
            // would then throw.
            if (m_objMSDataSet != null)
            {
                m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            }

        }

        private void m_objMSDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            if (Event_TI_MSItemsChanged != null)
            {
                Event_TI_MSItemsChanged(sender, e);
            }
        }

        #region ITemplateMSDataSet Members

        ITemplateProject ITemplateMSDataSet.RootProject
        {
            // Builds a new TemplateProject, and with it the whole wrapper tree, on every read, so
            // two reads return distinct objects.
            get { return new TemplateProject(m_objMSDataSet.RootProject); }
        }

        ITemplateMP ITemplateMSDataSet.RootMP
        {
            // Returns null when the dataset has no root measurement point.
            get { return m_objMSDataSet.RootMP == null ? null : new TemplateMP(m_objMSDataSet.RootMP); }
        }


        /// <summary>
        /// Gets the MS list.
        /// </summary>
        public List<ITemplateMS> GetAllMS()
        {
            // Wraps only entries whose IsSeries is true. A null or empty collection gives an empty
            // list.
            List<ITemplateMS> MSList = new List<ITemplateMS>();
            if (m_objMSDataSet.MSCollection != null && m_objMSDataSet.MSCollection.Count > 0)
            {
                foreach (CurveSettings cs in m_objMSDataSet.MSCollection.Values)
                {
                    if (cs.IsSeries)
                    {
                        MSList.Add((ITemplateMS)new TemplateMS(cs.LinkedMS));
                    }
                }
            }
            return MSList;
        }
        /// <summary>
        /// Gets the MS list.
        /// </summary>
        List<string> ITemplateMSDataSet.MSList
        {
            get { return this.GetMSList(); }
        }

        /// <summary>
        /// Includes every entry's name, series or not. Unlike GetAllMS, it does not check for a
        /// null collection.
        /// </summary>
        private List<string> GetMSList()
        {
            List<string> MSList = new List<string>();
            foreach(CurveSettings cs in m_objMSDataSet.MSCollection.Values)
            {
                MSList.Add(cs.Name);
            }
            return MSList;
        }
        /// <summary>
        /// Gets the name of the column by ID.
        /// </summary>
        /// <param name="nId">The n id.</param>
        public string GetColumnNameByID(Int16 nId)
        {
            // The result depends on the dataset's ActiveContainer at call time, so the same ID can
            // map to different column names.
            return m_objMSDataSet.GetColumnNameByMSID(nId, m_objMSDataSet.ActiveContainer);
        }

        public ITemplateMS GetIDByMSName(string szMSName)
        {
            // Wraps whatever the lookup returns. The TemplateMS constructor does not check for
            // null, so an unknown name gives a wrapper whose members throw when used.
            return (ITemplateMS) new TemplateMS(m_objMSDataSet.GetMeasurementSeriesByColumnName(szMSName));
        }
        #endregion

        Guid ITemplateMSDataSet.ID
        {
            // The data set's ID is the ID of its workspace.
            get { return m_objMSDataSet.WorkSpace.ID; }
        }
    }
}
