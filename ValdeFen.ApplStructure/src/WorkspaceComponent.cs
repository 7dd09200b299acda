/*
 * Describes one working component of a workspace and converts it to and from a "WorkingComponent"
 * XML element. The component has an ID, a type, a name and a host measurement point.
 * GetCurrentXMLConfig starts from GetEmptyXMLConfig, and both choose the extra attributes from the
 * current Type, so Type must be set before either call. InitializeByXML reads Type first and then
 * reads the matching extras: axis IDs for graph panes, or extended-statistic flags and intervals
 * for statistics components. A list of AddObject entries is searched by Guid. Three EventArgs
 * classes at the end only carry values between an event's raiser and its handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using System.Xml.Linq;

namespace ValdeFen.ApplStructure
{
    [Serializable]
    public class WorkspaceComponent : GlobalizedObject
    {
        private String m_szName = String.Empty;
        private Guid m_nID;
        private Config.MSDataSetComponents m_nType;

        private Object m_objIWorkingComponent;
        private Object m_objTemplateHost;
        
        private MeasurementPoint m_objHostMP;
        private XElement m_xConfig;
        /// <summary>
        /// Int16.MinValue is the default, so a graph pane that was never loaded or assigned writes
        /// "-32768" as X-ID, while Y-ID defaults to 0.
        /// </summary>
        private Int16 m_nXAxisID = Int16.MinValue; //only used in GraphPaneWC
        private Int16 m_nYAxisID;
        
        #region handle the new extstatistic capabilities
        /// <summary>
        /// These three fields and m_objDayInterval are saved and loaded only when Type is
        /// StatisticsCtrl.
        /// </summary>
        private Boolean m_bUseExStatistic;
        private ConfigFlags m_objExStatConfigFlags;
        private String m_nExStatInterval;
        #endregion
        /// <summary>
        /// Default written to XML as "00:00:00", and it is also the value left behind when parsing
        /// fails on load.
        /// </summary>
        TimeSpan m_objDayInterval = TimeSpan.Zero;

        /// <summary>
        /// Created in the constructor, so the lookup methods work on an empty list unless the
        /// setter assigns null.
        /// </summary>
        private List<AddObject> m_cAdditionalObjects;
        /// <summary>
        /// Holds the "PaneContainer" child captured by InitializeByXML, for any component type.
        /// </summary>
        private XElement m_xGraphPaneConfig;
       
        public WorkspaceComponent()
        {
            this.m_cAdditionalObjects = new List<AddObject>();
        }

        /// <summary>
        /// Every attribute starts empty. The three base attributes are always added, plus two for
        /// GraphPaneCtrl or four for StatisticsCtrl; any other type gets only the three.
        /// </summary>
        public XElement GetEmptyXMLConfig()
        {
            XElement xEmpty = new XElement("WorkingComponent");
            xEmpty.Add(new XAttribute("ID", String.Empty));
            xEmpty.Add(new XAttribute("Type", String.Empty));
            xEmpty.Add(new XAttribute("Name", String.Empty));
            if (m_nType == Config.MSDataSetComponents.GraphPaneCtrl)
            {
                xEmpty.Add(new XAttribute("X-ID", String.Empty));
                xEmpty.Add(new XAttribute("Y-ID", String.Empty));
            }
            else if (m_nType == Config.MSDataSetComponents.StatisticsCtrl)
            {
                // The only attribute given a non-empty default, "False".
                xEmpty.Add(new XAttribute("UseExStatistic", Boolean.FalseString));
                xEmpty.Add(new XAttribute("ExStatisticInterval", String.Empty));
                xEmpty.Add(new XAttribute("ExStatConfigFlags", String.Empty));
                xEmpty.Add(new XAttribute("ExStatDailyInterval", String.Empty));
              
                
            }
            return xEmpty;
        }

        public XElement GetCurrentXMLConfig()
        {
            // Building on the template keeps the attribute names identical to those
            // InitializeByXML reads back.
            XElement xCurrConfig = GetEmptyXMLConfig();
            xCurrConfig.Attribute("ID").Value = m_nID.ToString();
            xCurrConfig.Attribute("Type").Value = m_nType.ToString();
            xCurrConfig.Attribute("Name").Value = m_szName;
            if (m_nType == Config.MSDataSetComponents.GraphPaneCtrl)
            {
                xCurrConfig.Attribute("X-ID").Value = m_nXAxisID.ToString();
                xCurrConfig.Attribute("Y-ID").Value = m_nYAxisID.ToString();
            }
            else if (m_nType == Config.MSDataSetComponents.StatisticsCtrl)
            {
                Config.AddXmlBoolProperty(xCurrConfig, "UseExStatistic", m_bUseExStatistic);
                // The XAttribute.Value setter throws ArgumentNullException on null, so
                // ExStatInterval must be set before saving a statistics component.
                xCurrConfig.Attribute("ExStatisticInterval").Value = m_nExStatInterval;
                // ExStatConfigFlags is created only by InitializeByXML or the property setter; if
                // it is still null here, this line throws NullReferenceException.
                xCurrConfig.Attribute("ExStatConfigFlags").Value = m_objExStatConfigFlags.CodedValue.ToString();
                // TimeSpan.ToString uses the constant format, e.g. 1 h 30 min gives "01:30:00",
                // which TimeSpan.TryParse reads back on load.
                xCurrConfig.Attribute("ExStatDailyInterval").Value = m_objDayInterval.ToString();
            }

            return xCurrConfig;
        }

        public Boolean InitializeByXML(XElement xConfig)
        {
            // An element with another name is rejected before any field changes.
            if (xConfig.Name != "WorkingComponent")
                return false;
            // A missing ID attribute or an invalid GUID throws here, so the exception reaches the
            // caller instead of a false return.
            m_nID = new Guid(xConfig.Attribute("ID").Value);
            // Type is read before the branches so the stored type decides which extra attributes
            // are read.
            m_nType = Config.GetWSCTypeXMLProperty(xConfig, "Type");
            m_szName = Config.GetStringXMLProperty(xConfig, "Name");

            if (m_nType == Config.MSDataSetComponents.GraphPaneCtrl)
            {
                // The explicit cast drops high bits in the default unchecked context, so a stored
                // 40000 becomes -25536.
                m_nXAxisID = (Int16)Config.GetInt32XMLProperty(xConfig, "X-ID");
                m_nYAxisID = (Int16)Config.GetInt32XMLProperty(xConfig, "Y-ID");
            }
            else if (m_nType == Config.MSDataSetComponents.StatisticsCtrl)
            {
                m_bUseExStatistic = Config.GetBoolXMLProperty(xConfig, "UseExStatistic");
                m_nExStatInterval = Config.GetStringXMLProperty(xConfig, "ExStatisticInterval");
                // A new flag set is built over every ExtStatisticParameters value, then loaded
                // from the stored number; ulong.Parse throws if the text is not a number, such as
                // the template's empty default.
                m_objExStatConfigFlags = new ConfigFlags(Enum.GetValues(typeof(Config.ExtStatisticParameters)));
                m_objExStatConfigFlags.SetCodedValue(ulong.Parse(Config.GetStringXMLProperty(xConfig, "ExStatConfigFlags")));
                // The return value is ignored. A missing attribute casts to null, and that or bad
                // text leaves m_objDayInterval at TimeSpan.Zero.
                TimeSpan.TryParse((String)xConfig.Attribute("ExStatDailyInterval"), out m_objDayInterval);
            }
            //do always search for it, some of these MDIs can hold GraphPanes
            if (xConfig.Element("PaneContainer") != null)
                m_xGraphPaneConfig = xConfig.Element("PaneContainer");

            // Returns true for any type. GraphPaneConfig is overwritten only when PaneContainer
            // exists, so an earlier value survives if a later XML lacks it.
            return true;
            
        }

        /// <summary>
        /// Changes AddClassObject on every entry with the same ID; with no match nothing happens
        /// and no entry is added.
        /// </summary>
        public void UpdateAddObject(AddObject objUpdateObj)
        {
            foreach (AddObject objAdd in m_cAdditionalObjects)
            {
                if (objAdd.ID == objUpdateObj.ID)
                    objAdd.AddClassObject = objUpdateObj.AddClassObject;
            }
        }

        /// <summary>
        /// The removal runs after the loop because removing inside foreach would throw; the loop
        /// keeps the last match, so with duplicate IDs only that one goes.
        /// </summary>
        public void RemoveAddObject(Guid nID)
        {
            AddObject objRemove = null;
            foreach (AddObject objAdd in m_cAdditionalObjects)
            {
                if (objAdd.ID == nID)
                    objRemove = objAdd;
            }

            if (objRemove != null)
                m_cAdditionalObjects.Remove(objRemove);
        }

        /// <summary>
        /// Returns the first entry with the ID, or null if none has it.
        /// </summary>
        public AddObject GetAddObjectByID(Guid nID)
        {
            foreach (AddObject objChk in m_cAdditionalObjects)
            {
                if (objChk.ID == nID)
                    return objChk;
            }
            return null;
        }

        /// <summary>
        /// Only properties marked Browsable(true) appear in a property grid; the rest are hidden.
        /// </summary>
        [Browsable(true)]
        [GlobalCategory("catMDISettings")]
        [GlobalDescription("descMDISettings")]
        public String baMDIName
        {
            get { return m_szName; }
            set 
            { 
                // The field is set before either notification, so listeners that read the name get
                // the new value; the second call also passes the working component.
                m_szName = value;
                GlobalAPI.Notify_SelectedMDINameChanged(this, m_szName);
                GlobalAPI.Notify_SelectedGraphChanged(this, this.m_objIWorkingComponent, m_szName);
            }
        }

        [GlobalDescription("descMDISettings")]
        [GlobalCategory("catMDISettings")]
        [Browsable(true)]
        public String baHostMPName
        {
            get
            {
                // Returns an empty string when HostMP is null or reading Name throws.
                try
                {
                    return m_objHostMP.Name;
                }
                catch
                {
                    return String.Empty;
                }
                
            }
        }

        /// <summary>
        /// Shares the field with baMDIName but sends no notification, so it changes the name
        /// silently.
        /// </summary>
        [Browsable(false)]
        public String Name
        {
            get { return m_szName; }
            set { m_szName = value; }
        }
        [Browsable(false)]
        public Config.MSDataSetComponents Type
        {
            get { return m_nType; }
            set { m_nType = value; }
        }
        [Browsable(false)]
        public Object TemplateHost
        {
            get { return m_objTemplateHost; }
            set { m_objTemplateHost = value; }
        }
        [Browsable(false)]
        public Object IWorkComp
        {
            get { return m_objIWorkingComponent; }
            set { m_objIWorkingComponent = value; }
        }
        [Browsable(false)]
        public MeasurementPoint HostMP
        {
            get { return m_objHostMP; }
            set { m_objHostMP = value; }
        }
        [Browsable(false)]
        public XElement PlainConfiguration
        {
            get { return m_xConfig; }
            set { m_xConfig = value; }
        }
        [Browsable(false)]
        public Int16 XAxisID
        {
            get { return m_nXAxisID; }
            set { m_nXAxisID = value; }
        }
        [Browsable(false)]
        public Int16 YAxisID
        {
            get { return m_nYAxisID; }
            set { m_nYAxisID = value; }
        }
        [Browsable(false)]
        public Boolean UseExStatistic
        {
            get { return m_bUseExStatistic; }
            set { m_bUseExStatistic = value; }
        }
        [Browsable(false)]
        public ConfigFlags ExStatConfigFlags
        {
            get { return m_objExStatConfigFlags; }
            set { m_objExStatConfigFlags = value; }
        }
        [Browsable(false)]
        public String ExStatInterval
        {
            get { return m_nExStatInterval; }
            set { m_nExStatInterval = value; }
        }
        [Browsable(false)]
        public TimeSpan DayInterval
        {
            get { return m_objDayInterval; }
            set { m_objDayInterval = value; }
        }
        [Browsable(false)]
        public Guid ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }
        [Browsable(false)]
        public List<AddObject> AdditionalObjects
        {
            get { return m_cAdditionalObjects; }
            set { m_cAdditionalObjects = value; }
        }
        [Browsable(false)]
        public XElement GraphPaneConfig
        {
            get { return m_xGraphPaneConfig; }
            set { m_xGraphPaneConfig = value; }
        }
    }

    #region GetDataSetsEventArgs
    /// <summary>
    /// Holds one untyped value that starts null; its content and type are decided by whoever raises
    /// and handles the event.
    /// </summary>
    public class MSGetDataSets_EventArgs : EventArgs
    {
        private Object m_objDataSets;

        public MSGetDataSets_EventArgs()
        { }

        public Object AllDataSets
        {
            get { return m_objDataSets; }
            set { m_objDataSets = value; }
        }


    }
    #endregion

    #region StartMSSelectionEventArgs
    /// <summary>
    /// The parameterless constructor leaves both lists and both objects null, so a caller must
    /// assign the lists before adding names or units.
    /// </summary>
    public class StartMSSelection_EventArgs : EventArgs
    {
        List<String> m_cszDesiredMSSelectionName;
        List<String> m_cszDesiredMSSelectionUnit;

        Object m_objSelectedMS;
        Object m_objMSDataSet;

        public StartMSSelection_EventArgs()
        {
        }

        public Object SelectedMS
        {
            get { return m_objSelectedMS; }
            set { m_objSelectedMS = value; }
        }

        public List<String> DesiredMSNames
        {
            get { return m_cszDesiredMSSelectionName; }
            set { m_cszDesiredMSSelectionName = value; }
        }

        public List<String> DesiredMSUnits
        {
            get { return m_cszDesiredMSSelectionUnit; }
            set { m_cszDesiredMSSelectionUnit = value; }
        }

        public Object SelectedMSDataSet
        {
            get { return m_objMSDataSet; }
            set { m_objMSDataSet = value; }
        }

    }
    #endregion

    #region WSStaticsParameter_EventArgs
    /// <summary>
    /// Both values come from the constructor, and ChangedCurveItems reads and writes the same
    /// integer passed as nInterval.
    /// </summary>
    public class WSStatisticParameter_EventArgs : EventArgs
    {
        ConfigFlags m_objIntervalConfig;
        Int32 m_nIntervalValue;

        public WSStatisticParameter_EventArgs(ConfigFlags objConfig, Int32 nInterval)
        {
            m_objIntervalConfig = objConfig;
            m_nIntervalValue = nInterval;
        }

        public ConfigFlags IntervalConfig
        {
            get { return m_objIntervalConfig; }
            set { m_objIntervalConfig = value; }
        }

        public Int32 ChangedCurveItems
        {
            get{ return m_nIntervalValue;}
            set{ m_nIntervalValue = value;}
        }
        
    }
    #endregion
}
