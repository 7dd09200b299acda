/*
 * Wraps one "Container" XML element that groups geometry configs. It caches the element's ID,
 * Name, Description, writable flag and a localization tag in fields. A null input builds a new
 * element with a fresh GUID. The Name getter returns a label looked up by tag in the
 * Common.ResPropLabels resources and falls back to the raw name, while baName always exposes the
 * raw name for the property grid. XMLConfiguration writes all five fields back into the element
 * before returning it, which is how GeoManager obtains up-to-date container XML when saving.
 */
using System;
using System.Text;
using System.Xml.Linq;
using ValdeFen.Common;
using System.ComponentModel;

namespace ValdeFen.Utilities.Geometries
{
    public class GeoContainer : GlobalizedObject
    {
        private Guid m_nID;
        private string m_szName;
        private string m_szDescription;
        private bool m_bIsWritable;

        private string m_szTag; // Used to facilitate the support of multi-languages

        private XElement m_xConfig;

        public GeoContainer(XElement xContainer)
        {
            if (xContainer != null) m_xConfig = xContainer;
            else m_xConfig = DefaultContainer();

            m_nID = new Guid(Config.GetStringXMLProperty(m_xConfig, "ID"));
            m_szName = Config.GetStringXMLProperty(m_xConfig, "Name");
            m_szDescription = Config.GetStringXMLProperty(m_xConfig, "Description");

            // A missing Writable attribute means the container is writable.
            if (m_xConfig.Attribute("Writable") == null)
            {
                m_bIsWritable = true;
            }
            else
            {
                m_bIsWritable = Config.GetBoolXMLProperty(m_xConfig, "Writable");
            }

            // A missing Tag leaves the tag empty, which makes Name return the raw stored name.
            if (m_xConfig.Attribute("Tag") == null)
            {
                m_szTag = string.Empty;
            }
            else
            {
                m_szTag = Config.GetStringXMLProperty(m_xConfig, "Tag");
            }
             

        }

        /// <summary>
        /// Returns the raw name for an empty tag. Otherwise it returns the resource string for the
        /// tag, or the raw name when the resources have no non-empty entry for it. Example: tag "X"
        /// with no resource entry gives m_szName.
        /// </summary>
        private string GetContainerTagName()
        {
            if (m_szTag == string.Empty) return m_szName;
            else
            {
                // A new ResourceManager is created on every lookup, since the result is not cached
                // in a field.
                System.Resources.ResourceManager objRM = new System.Resources.ResourceManager("Common.ResPropLabels", typeof(Common.ResMessages).Assembly);
                if (objRM == null || string.IsNullOrEmpty(objRM.GetString(m_szTag))) return m_szName;
                else return objRM.GetString(m_szTag);
            }
        }

        public void Dispose()
        {
        }

        #region XML Functions
        private XElement DefaultContainer()
        {
            XElement xContainer = new XElement("Container");
            xContainer.Add(new XAttribute("Name", string.Empty));
            xContainer.Add(new XAttribute("Description", string.Empty));
            // Each default container gets its own GUID, so two new containers never share an ID.
            xContainer.Add(new XAttribute("ID", Guid.NewGuid().ToString()));
            xContainer.Add(new XAttribute("Writable", bool.TrueString));
            xContainer.Add(new XAttribute("Tag", string.Empty));

            return xContainer;
        }

        private void GetUpdatedXMLConfig()
        {
            if (m_xConfig == null) return;
            Config.AddXmlStringProperty(m_xConfig, "Name", m_szName);
            Config.AddXmlStringProperty(m_xConfig, "Description", m_szDescription);
            Config.AddXmlStringProperty(m_xConfig, "ID", m_nID.ToString());
            // bool.ToString yields "True"/"False", the same form as bool.TrueString used in
            // DefaultContainer.
            Config.AddXmlStringProperty(m_xConfig, "Writable", m_bIsWritable.ToString());
            Config.AddXmlStringProperty(m_xConfig, "Tag", m_szTag);
        }
        #endregion

        #region Getter Setter Functions
        [Browsable(false)]
        public Guid ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        [Browsable(false)]
        public string Name
        {
            get { return GetContainerTagName(); }
            // The raw name is what gets stored, so reading Name back can return localized text
            // instead whenever the tag resolves to a resource string.
            set { m_szName = value; ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty); }
        }

        [GlobalCategoryAttribute("catGeoContainer"),
        GlobalDescriptionAttribute("descGeoContainer"),
        Browsable(true),
        ReadOnly(false)]
        public string baName
        {
            get { return m_szName; }
            // This raw-name setter raises no project-structure notification, unlike the Name
            // setter.
            set { m_szName = value;}
        }

        [Browsable(false)]
        public string Description
        {
            get { return m_szDescription; }
            set { m_szDescription = value; }
        }

        [GlobalCategoryAttribute("catGeoContainer"),
        GlobalDescriptionAttribute("descGeoContainer"),
        Browsable(true),
        ReadOnly(false)]
        public string baDescription
        {
            get { return m_szDescription; }
            set { m_szDescription = value; }
        }

        [Browsable(false)]
        public XElement XMLConfiguration
        {
            get { GetUpdatedXMLConfig(); return m_xConfig; }
            set { m_xConfig = value; }
        }

        [Browsable(false)]
        public string TagID
        {
            get { return m_szTag; }
            set { m_szTag = value; }
        }

        [Browsable(false)]
        public bool IsWritable
        {
            get { return m_bIsWritable; }
            set { m_bIsWritable = value; }
        }

        #endregion

    }
}
