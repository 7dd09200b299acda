/*
 * Wraps one geometry-schema XML element and caches its ID, Name and Description in fields, along
 * with a reference to its optional CertificationConfig child. A null element is replaced by the
 * default NF_Schema from the schema helper. Edits change only the fields. The XMLConfiguration
 * getter writes them back into the element before returning it, so the XML shows current values
 * only when read through that property. Type re-parses the "Type" attribute on every read. The
 * container ID lives only in memory and is never written into this element.
 */
using System;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using System.ComponentModel;

namespace ValdeFen.Utilities.Geometries
{
    public class GeoConfig : GlobalizedObject
    {
        private Guid m_nID;
        private Guid m_nContainerID;
        private string m_szName;
        private string m_szDescription;

        private XElement m_xConfig;
        private XElement m_xCertificationConfig;

        public GeoConfig(XElement xConfig, Guid nContainerID)
        {
            if (xConfig != null) m_xConfig = xConfig;
            else m_xConfig = DefaultConfig();

            // The ID text must parse as a GUID, or the Guid constructor throws.
            m_nID = new Guid(Config.GetStringXMLProperty(m_xConfig, "ID"));
            m_szName = Config.GetStringXMLProperty(m_xConfig, "Name");
            m_szDescription = Config.GetStringXMLProperty(m_xConfig, "Description");

            // The certification child is kept as a separate reference, so GeoManager's save can
            // re-attach it when the config element no longer parents it, for example after
            // XMLCertification has been replaced.
            m_xCertificationConfig = m_xConfig.Element("CertificationConfig") != null ? m_xConfig.Element("CertificationConfig") : null;

            // GeoManager groups configs by this value when it rebuilds the saved schema tree.
            m_nContainerID = nContainerID;
        }

        public void Dispose()
        {
        }

        #region XML Functions
        private XElement DefaultConfig()
        {
            XElement xResult = StandardCalculations.G_Schema_NF.DefaultXMLSchema(Config.Geometries.NF_Schema);
            return xResult;
        }

        private Config.Geometries ParseType()
        {
            if (m_xConfig != null)
            {
                string szType = Config.GetStringXMLProperty(m_xConfig, "Type");
                // Enum.Parse throws if the Type text matches no member of Config.Geometries.
                return (Config.Geometries)Enum.Parse(typeof(Config.Geometries), szType);
            }
            // Reached only when the element has been set to null through the XMLConfiguration
            // setter.
            return Config.Geometries._None;
        }

        /// <summary>
        /// Only Name, Description and ID are written back; Type and the certification child are
        /// left as they are in the XML.
        /// </summary>
        private void GetUpdatedXMLConfig()
        {
            if (m_xConfig == null) return;
            Config.AddXmlStringProperty(m_xConfig, "Name", m_szName);
            Config.AddXmlStringProperty(m_xConfig, "Description", m_szDescription);
            Config.AddXmlStringProperty(m_xConfig, "ID", m_nID.ToString());
        }
        #endregion

        /// <summary>
        /// Reading XMLConfiguration first flushes pending field edits, so the deep-cloned element
        /// carries current values, including any certification child. The copy then gets a fresh ID
        /// in memory, which reaches its XML on its own next XMLConfiguration read.
        /// </summary>
        public GeoConfig Copy()
        {
            GeoConfig objRes = new GeoConfig(new XElement(XMLConfiguration), ContainerID);
            objRes.ID = Guid.NewGuid();
            return objRes;
        }

        #region Getter Setter Functions
        [Browsable(false)]
        public Guid ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        [Browsable(false)]
        public Guid ContainerID
        {
            get { return m_nContainerID; }
            set { m_nContainerID = value; }
        }

        [Browsable(false)]
        public string Name
        {
            get { return m_szName; }
            set { m_szName = value; }
        }

        [GlobalCategoryAttribute("catGeoConfig"),
        GlobalDescriptionAttribute("descGeoConfig"),
        Browsable(true),
        ReadOnly(false)]
        public string baName
        {
            get { return m_szName; }
            // Unlike the Name setter, this property-grid setter also raises a project-structure
            // change notification.
            set { m_szName = value; ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty); }
        }

        [Browsable(false)]
        public string Description
        {
            get { return m_szDescription; }
            set { m_szDescription = value; }
        }

        [GlobalCategoryAttribute("catGeoConfig"),
        GlobalDescriptionAttribute("descGeoConfig"),
        Browsable(true),
        ReadOnly(false)]
        public string baDescription
        {
            get { return m_szDescription; }
            set { m_szDescription = value;  ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty);}
        }

        [Browsable(false)]
        public Config.Geometries Type
        {
            get { return ParseType(); }
        }

        [Browsable(false)]
        public XElement XMLConfiguration
        {
            // Reads have a side effect: cached fields overwrite the matching attributes every
            // time.
            get { GetUpdatedXMLConfig(); return m_xConfig; }
            set { m_xConfig = value; }
        }

        [Browsable(false)]
        public XElement XMLCertification
        {
            get { return m_xCertificationConfig; }
            set { m_xCertificationConfig = value; }
        }
        #endregion
    }
}
