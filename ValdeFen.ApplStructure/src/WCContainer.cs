using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.Common;

namespace ValdeFen.ApplStructure
{
    /// <summary>
    /// singular link-container for a single component,
    /// which can hold an unlimited amount of HydroChartComponent-Curves
    /// </summary>
    public class WCContainer
    {
        /// <summary>
        /// all curves within the link container
        /// </summary>
        List<CurveSettings> m_cCurveSettings;
        /// <summary>
        /// all components within the container
        /// </summary>
        List<WorkspaceComponent> m_cobjComponents;
        /// <summary>
        /// the name of the link container (cause the user has to select a name
        /// for each container declaration)
        /// </summary>
        private string m_szName = string.Empty;
        /// <summary>
        /// the description of the container
        /// </summary>
        private string m_szDescription = string.Empty;
        /// <summary>
        /// container id
        /// </summary>
        private Guid m_nID;
        /// <summary>
        /// should the y-axis be based on a measuement point or not
        /// </summary>
        private bool m_bIsFixedYAxis;
        /// <summary>
        /// store the source xml code for the irregular curves
        /// </summary>
        List<XElement> m_cHCConfigs;

        /// <summary>
        /// Link Container constructor
        /// </summary>
        public WCContainer(int nContainerCount)
        {
            m_nID = Guid.NewGuid();
            InitializeVariables();
            // The default name is the container count as text, for example 3 gives "3"; it can be
            // replaced through Name or by XML.
            m_szName = nContainerCount.ToString();
        }

        /// <summary>
        /// create a link container by an existing id
        /// </summary>
        /// <param name="nNewGuid">guid</param>
        public WCContainer(Guid nNewGuid, int nContainerCount)
        {
            m_nID = nNewGuid;
            InitializeVariables();
            m_szName = nContainerCount.ToString();
        }

        /// <summary>
        /// initialize variables
        /// </summary>
        private void InitializeVariables()
        {
            m_cCurveSettings = new List<CurveSettings>();
            m_cobjComponents = new List<WorkspaceComponent>();
            m_cHCConfigs = new List<XElement>();
        }
       
        /// <summary>
        /// used to destroy this class
        /// </summary>
        public void Dispose()
        {
            // Afterwards Components and Curves return null, and GetCompByID and GetCurveByID
            // return null.
            if (this.m_cCurveSettings != null)
            {
                this.m_cCurveSettings.Clear();
                this.m_cCurveSettings = null;
            }
            if (this.m_cobjComponents != null)
            {
                this.m_cobjComponents.Clear();
                this.m_cobjComponents = null;
            }
        }

        /// <summary>
        /// returns an empty config xml section
        /// </summary>
        /// <returns>empty xml config section</returns>
        public XElement GetEmptyXMLConfig()
        {
            // All attributes are created with empty values, so callers can fill them by name
            // without creating them first.
            XElement xRet = new XElement("LinkContainer");

            xRet.Add(new XAttribute("Name", string.Empty));
            xRet.Add(new XAttribute("ID", string.Empty));
            xRet.Add(new XAttribute("Description", string.Empty));
            xRet.Add(new XAttribute("IsFixedAxis", string.Empty));
            xRet.Add(new XAttribute("RootMP", string.Empty));

            return xRet;
        }

        /// <summary>
        /// get the current xml config in a xelement
        /// </summary>
        /// <returns>xml config</returns>
        public XElement GetCurrentXMLConfig()
        {
            // Starting from the empty section guarantees every attribute exists, so the Value
            // assignments below cannot hit a missing attribute.
            XElement xRet = this.GetEmptyXMLConfig();

            xRet.Attribute("Name").Value = this.m_szName;
            xRet.Attribute("ID").Value = this.m_nID.ToString();
            xRet.Attribute("Description").Value = this.m_szDescription;
            // Written as "True" or "False". RootMP stays empty, and curves, components and
            // HCconfigs are not written here.
            xRet.Attribute("IsFixedAxis").Value = this.m_bIsFixedYAxis.ToString();

            return xRet;
        }

        /// <summary>
        /// initialize by xml
        /// </summary>
        /// <param name="xConfig">xml config</param>
        public bool Initialize(XElement xConfig)
        {
            // A wrong element name returns false before any field is changed, so the container
            // keeps its old values.
            if (xConfig.Name != "LinkContainer")
                return false;

            this.m_szName = Config.GetStringXMLProperty(xConfig, "Name");
            // The Guid constructor throws on a malformed ID, and a missing ID attribute throws
            // before that. Name and Description may already be overwritten by then.
            this.m_nID = new Guid(xConfig.Attribute("ID").Value);
            this.m_szDescription = Config.GetStringXMLProperty(xConfig, "Description");
            this.m_bIsFixedYAxis = Config.GetBoolXMLProperty(xConfig, "IsFixedAxis");

            return true;
        }

        /// <summary>
        /// initialize by xml config
        /// </summary>
        /// <param name="xConfig">xml</param>
        public void InitializeByXML(XElement xConfig)
        {
            // Unlike Initialize, this does not check the element name and assigns through the
            // properties.
            this.Name = Config.GetStringXMLProperty(xConfig, "Name");
            this.m_nID = new Guid(xConfig.Attribute("ID").Value);
            this.Description = Config.GetStringXMLProperty(xConfig, "Description");
            this.IsFixedYAxis = Config.GetBoolXMLProperty(xConfig, "IsFixedAxis");
        }
        
        /// <summary>
        /// returns a preferred workspace component by the given id
        /// </summary>
        /// <param name="nCompID">component id</param>
        /// <returns>working workspace component</returns>
        public WorkspaceComponent GetCompByID(Guid nCompID)
        {
            WorkspaceComponent objComp = null;

            // Dispose and the Components setter can leave the list null, so lookups return null
            // then.
            if (m_cobjComponents == null)
                return null;

            // When several components share the ID, the loop keeps overwriting, so the last match
            // in list order is returned; no match gives null.
            foreach(WorkspaceComponent objLocalComp in from c in m_cobjComponents where c.ID == nCompID select c)
            {
                objComp = objLocalComp;
            }

            return objComp;
        }

        /// <summary>
        /// returns a preferred curveSettings object by the given id
        /// </summary>
        /// <param name="nMSID">measurement series id</param>
        /// <returns>working curveSettings object</returns>
        public CurveSettings GetCurveByID(short nMSID)
        {
            CurveSettings objCurveSettings = null;

            // After Dispose, or after Curves was set to null, this returns null instead of
            // throwing.
            if (m_cCurveSettings == null || m_cCurveSettings.Count <= 0)
                return null;

            // As with components, the last curve whose LinkID matches wins; null is returned when
            // nothing matches.
            foreach(CurveSettings objCS in from cs in m_cCurveSettings where cs.LinkID == nMSID select cs)
            {
                objCurveSettings = objCS;
            }

            return objCurveSettings;
        }

        /// <summary>
        /// is this curve within this container
        /// </summary>
        /// <param name="nMSID">id</param>
        /// <returns>true/false</returns>
        public bool CurveInContainer(short nMSID)
        {
            bool bInContainer = false;
            // Becomes true if at least one curve carries this LinkID; duplicates change nothing.
            // Unlike the lookups above, there is no null check on the list here.
            foreach(CurveSettings cs in from cs in m_cCurveSettings where cs.LinkID == nMSID select cs)
            {
                bInContainer = true;
            }
            return bInContainer;
        }

        #region Properties

        /// <summary>
        /// gets the guid for this link container
        /// </summary>
        public Guid ID
        {
            get
            {
                return this.m_nID;
            }
        }

        /// <summary>
        /// provide a list of all components
        /// </summary>
        public List<WorkspaceComponent> Components
        {
            get
            {
                return this.m_cobjComponents;
            }
            // Any list, including null, is accepted and kept as the same reference, so changes the
            // caller makes to it show up in this container.
            set
            {
                this.m_cobjComponents = value;
            }
        }

        /// <summary>
        /// get the list of all curves
        /// </summary>
        public List<CurveSettings> Curves
        {
            get
            {
                return this.m_cCurveSettings;
            }
            set
            {
                this.m_cCurveSettings = value;
            }
        }

        /// <summary>
        /// should the y-axis be fixed or shall every curve
        /// have its own y-values
        /// </summary>
        public bool IsFixedYAxis
        {
            get
            {
                return this.m_bIsFixedYAxis;
            }
            set
            {
                this.m_bIsFixedYAxis = value;
            }
        }

        /// <summary>
        /// the name of the link container (cause the user has to select a name
        /// for each container declaration)
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_szName;
            }
            set
            {
                this.m_szName = value;
            }
        }

        /// <summary>
        /// container description
        /// </summary>
        public string Description
        {
            get
            {
                return this.m_szDescription;
            }
            set
            {
                this.m_szDescription = value;
            }
        }

        /// <summary>
        /// store the source xml code for all hc charts
        /// </summary>
        public List<XElement> HCconfigs
        {
            get
            {
                return this.m_cHCConfigs;
            }
            set
            {
                this.m_cHCConfigs = value;
            }
        }
        #endregion

    }
}
