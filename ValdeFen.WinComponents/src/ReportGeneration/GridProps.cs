/*
 * Keeps a grid component's caption settings in a GridConfig element and sends that element to the
 * host whenever the caption checkbox or caption text changes. SetPropConfig fills the editors with
 * sending switched off, so loading a configuration is not reported back as a change.
 */
using System;
using System.Xml.Linq;
using static ValdeFen.Common.Config;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Properties of a table (grid) component of a report: its caption
    /// </summary>
    public class GridProps : GeneralProps, IReportCompProps
    {
        private Guid m_nMSDataSet;
        private Guid m_nContainerID;
        private object m_objHost;
        private bool m_bForceUpdate;
        private XElement m_XConfig = new XElement("GridConfig", new XElement("UseCaption", bool.FalseString), new XElement("Caption"), new XElement("ContainerID"));

        public GridProps(Guid nMSDataSet, Guid nContainerID, object objHost)
        {
            m_nMSDataSet = nMSDataSet;
            m_nContainerID = nContainerID;
            m_objHost = objHost;
            cbUseCaption.CheckStateChanged += (sender, e) => UpdateConfig("UseCaption", cbUseCaption.Checked.ToString());
            edtRepCompCaption.EditValueChanged += (sender, e) => UpdateConfig("Caption", edtRepCompCaption.Text);
            m_bForceUpdate = true;
        }

        private void UpdateConfig(string szName, string szValue)
        {
            m_XConfig.Element(szName).Value = szValue;
            // The container ID is written on every change, so each element sent to the host names
            // its container.
            m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
            if (m_bForceUpdate)
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSet, MSDataSetComponents.Grid, m_XConfig);
        }

        void IReportCompProps.SetPropConfig(XElement XConfig)
        {
            // Setting the editors raises their change events; clearing the flag stops UpdateConfig
            // from calling the host until loading is finished.
            m_bForceUpdate = false;
            cbUseCaption.Checked = bool.Parse(XConfig.Attribute("UseCaption").Value);
            edtRepCompCaption.Text = XConfig.Attribute("Caption").Value;
            m_bForceUpdate = true;
        }
    }
}
