/*
 * Builds an in-memory model of the geometry schemas read from the global API. Each "Container"
 * element becomes a GeoContainer, and each of its "NF_Schema" children becomes a GeoConfig tagged
 * with that container's ID. Both are kept in two flat lists rather than a tree. Each mutator
 * changes the lists or a config's ContainerID and then immediately rebuilds the whole XML and
 * writes it back with WriteTotalSchema. On save, configs are nested under containers by
 * ContainerID, not by their original XML parent. The Containers and Geometries properties expose
 * the live lists, so changes made through them are stored only when SaveGeoManager2DataSource is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using ValdeFen.Common;

namespace ValdeFen.Utilities.Geometries
{
    public class GeoManager
    {
        private List<GeoContainer> m_cGeoContainers;
        private List<GeoConfig> m_cGeoConfigs;

        private XElement m_xSchemas;

        #region Constructor
        public GeoManager()
        {
            m_cGeoConfigs = new List<GeoConfig>();
            m_cGeoContainers = new List<GeoContainer>();

            m_xSchemas = ApplStructure.ValdeFenAPI.GlobalAPI.ReadSchemas();

            GeoContainer objContainer;
            GeoConfig objConfig;

            // Only direct children named "Container" are loaded; other elements under the root are
            // ignored and are not in the rebuilt tree.
            var containers = m_xSchemas.Elements("Container");
            foreach (XElement container in containers)
            {
                objContainer = new GeoContainer(container);
                m_cGeoContainers.Add(objContainer);

                var configs = container.Elements("NF_Schema");
                foreach (XElement config in configs)
                {
                    objConfig = new GeoConfig(config, objContainer.ID);
                    m_cGeoConfigs.Add(objConfig);
                }
            }
        }

        #endregion

        #region Public Functionality
        /// <summary>
        /// Linear scan that keeps list order; an unknown ID yields an empty list, never null.
        /// </summary>
        public List<GeoConfig> GetConfigsInContainer(Guid nContainerID)
        {
            List<GeoConfig> objRes = new List<GeoConfig>();
            foreach (GeoConfig objConfig in m_cGeoConfigs)
            {
                if (objConfig.ContainerID == nContainerID) objRes.Add(objConfig);
            }
            return objRes;
        }

        public void AddContainer(GeoContainer objNewContainer)
        {
            m_cGeoContainers.Add(objNewContainer);
            SaveGeoManager2DataSource();
        }

        public void RemoveConfig(Guid nConfigID)
        {
            // Iterating backwards keeps RemoveAt from shifting indexes that are still to be
            // visited, so every config with a matching ID is removed, duplicates included.
            for (int i = m_cGeoConfigs.Count - 1; i >= 0; i--)
            {
                if (m_cGeoConfigs[i].ID == nConfigID)
                {
                    m_cGeoConfigs.RemoveAt(i);
                }
            }
            SaveGeoManager2DataSource();
        }

        /// <summary>
        /// Configs pointing at the removed container stay in m_cGeoConfigs. Because
        /// GetXMLRepresentation emits configs only under listed containers, they drop out of the
        /// saved schema.
        /// </summary>
        public void RemoveContainer(Guid nContainerID)
        {
            for (int i = m_cGeoContainers.Count - 1; i >= 0; i--)
            {
                if (m_cGeoContainers[i].ID == nContainerID)
                {
                    m_cGeoContainers.RemoveAt(i);
                }
            }
            SaveGeoManager2DataSource();
        }

        public void MoveGeoConfig2Container(GeoConfig objCurConfig, Guid nNewContainerID)
        {
            // Only the in-memory ContainerID changes; the save regroups the config. If no
            // container has this ID, the config is not written.
            objCurConfig.ContainerID = nNewContainerID;
            SaveGeoManager2DataSource();
        }

        /// <summary>
        /// Compares against Name, which may be the localized label rather than the raw name when a
        /// tag resolves.
        /// </summary>
        public bool ContainerExists(string szContainerName)
        {
            foreach (GeoContainer objContainer in m_cGeoContainers)
            {
                if (objContainer.Name == szContainerName) return true;
            }
            return false;
        }

        public GeoContainer GetContainerByID(Guid nGuid)
        {
            foreach (GeoContainer objContainer in m_cGeoContainers)
            {
                if (objContainer.ID == nGuid) return objContainer;
            }
            return null;
        }

        public GeoConfig GetConfigByID(Guid nGuid)
        {
            foreach (GeoConfig objConfig in m_cGeoConfigs)
            {
                if (objConfig.ID == nGuid) return objConfig;
            }
            return null;
        }
        #endregion

        #region Private Functionality
        /// <summary>
        /// Rebuilds the full tree from the two lists. Containers keep list order, and within each
        /// container configs keep m_cGeoConfigs order.
        /// </summary>
        private XElement GetXMLRepresentation()
        {
            XElement xSchemas = new XElement("Schemas");

            foreach (GeoContainer geoContainer in m_cGeoContainers)
            {
                XElement xContainer = geoContainer.XMLConfiguration;
                // XMLConfiguration returns the live container element, so its old children are
                // cleared in place before the current configs are added; its attributes stay.
                xContainer.RemoveNodes();
                foreach (GeoConfig geoConfig in GetConfigsInContainer(geoContainer.ID))
                {
                    if (geoConfig.XMLCertification != null)
                    {
                        XElement xConfigCertification = geoConfig.XMLConfiguration;
                        // The certification child is added only when the config element is not
                        // already its parent, which prevents a second copy on repeated saves.
                        if (geoConfig.XMLCertification.Parent != xConfigCertification) xConfigCertification.Add(geoConfig.XMLCertification);
                        xContainer.Add(xConfigCertification);
                    }
                    else
                    {
                        xContainer.Add(geoConfig.XMLConfiguration);
                    }
                }

                // LINQ to XML adds a copy of an element that still has a parent, so containers
                // still parented by the loaded root are copied into the new tree.
                xSchemas.Add(xContainer);
            }
            return xSchemas;
        }
        #endregion

        #region Standard Functions
        public void SaveGeoManager2DataSource()
        {
            XElement xSchemas = GetXMLRepresentation();
            ApplStructure.ValdeFenAPI.GlobalAPI.WriteTotalSchema(xSchemas);
        }

        /// <summary>
        /// Calls Dispose on every container and config; in GeoContainer and GeoConfig those methods
        /// have empty bodies.
        /// </summary>
        public void Dispose()
        {
            if (m_cGeoContainers != null)
            {
                foreach (GeoContainer objContainer in m_cGeoContainers)
                {
                    objContainer.Dispose();
                }
            }
            if (m_cGeoConfigs != null)
            {
                foreach (GeoConfig objConfig in m_cGeoConfigs)
                {
                    objConfig.Dispose();
                }
            }
        }
        #endregion

        #region Getter Setter
        public List<GeoContainer> Containers
        {
            get { return m_cGeoContainers; }
        }

        public List<GeoConfig> Geometries
        {
            get { return m_cGeoConfigs; }
        }
        #endregion
    }
}
