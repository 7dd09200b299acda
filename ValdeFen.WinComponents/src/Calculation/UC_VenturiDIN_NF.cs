/*
 * A user control for editing three lengths of a flume geometry: feed-in width, contraction width
 * and maximum height. Each edit is written into a geometry object, the host is told a parameter
 * changed, and the units and values are saved to a global settings store under the control's fixed
 * Guid. The constructor must run in order: create the geometry with defaults, hand it to the
 * calculation object, bind the unit editors from stored settings, then copy the geometry back into
 * the editors. The host reads the geometry and the calculation through IClientControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using ValdeFen.Common;

using System.Xml.Linq;
using System.Resources;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_VenturiDIN_NF : NF_ClientUC, IClientControl, IHostControl
    {
        #region PrivateVariables
        /// <summary>
        /// Key for this control's entry in the global settings store; every read and write of its
        /// saved configuration uses this value, so changing it points the control at a different
        /// entry.
        /// </summary>
        private Guid m_nID = new Guid("16C887BF-42B3-47b3-891A-72E69C375CE8");
        /// <summary>
        /// Initialized in the constructor with m_objGeometry, and exposed to the host through
        /// IClientControl.Calculation.
        /// </summary>
        private Q_VenturiDIN15559_NF m_QMethod;
        private G_VenturiDIN15559_NF m_objGeometry;

        /// <summary>
        /// Value-and-unit objects behind the three editors; their BaseValue is what goes into the
        /// geometry and into the saved XML.
        /// </summary>
        private NUnit m_objHeight;
        private NUnit m_objChannelWidth;
        private NUnit m_objContractionWidth;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must come before UnitInitialization, which binds the
        /// designer-created editors, and the geometry must exist before UnitInitialization writes
        /// values into it.
        /// </summary>
        public UC_VenturiDIN_NF(object objHost, bool bIsHC)
        {
            m_objHost = objHost;
            InitializeComponent();
            m_QMethod = new Q_VenturiDIN15559_NF();
            m_objGeometry = new G_VenturiDIN15559_NF();
            m_objGeometry.Initialize(G_VenturiDIN15559_NF.DefaultXMLConfig());
            m_QMethod.Initialize(m_objGeometry);
            m_IStdCalculations = m_QMethod as IStdCalculations;
            UnitInitialization(ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));
            // UnitInitialization may have put defaults into the geometry instead of the stored
            // values, so the editors are synced from the geometry afterwards.
            RefreshParameters();
            pictureBox1.Image = m_objGeometry.GeometryImage;

            // Saves the current configuration right away, so a settings entry exists for this Guid
            // even before the user edits anything.
            UC_Event_UnitChanged();

            // In host-controlled mode (bIsHC true) all three value editors are disabled.
            UC_ChannelWidth.Enabled = UC_ContractionWidth.Enabled = UC_Height.Enabled = !bIsHC;
        }
        #endregion

        #region Events
        private void UC_VenturiDIN_NF_Load(object sender, EventArgs e)
        {
            // Label texts come from ResPropLabels at load time and replace whatever the designer
            // resources set.
            la_ContractionB.Text = ResPropLabels.baContractionWidth;
            la_FeedInB.Text = ResPropLabels.baFeedInWidth;
            la_MaxHeight.Text = ResPropLabels.baCheekHeight;
        }
        #endregion

        #region Functions
        private void m_Dispose()
        { }

        /// <summary>
        /// Steps: read BaseValue, write it into the geometry, notify the host, save settings. An
        /// exception is caught and discarded, so the steps after the failing one do not run.
        /// </summary>
        private void edtMaxHeight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double val = UC_Height.BaseValue;
                m_objGeometry.MaxHeight = val;
                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same sequence as the height handler, for the feed-in (channel) width.
        /// </summary>
        private void edtFeedInB_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double val = UC_ChannelWidth.BaseValue;
                m_objGeometry.FeedInWidth = val;
                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same sequence as the height handler, for the contraction width.
        /// </summary>
        private void edtContractionB_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double val = UC_ContractionWidth.BaseValue;
                m_objGeometry.ContractionWidth = val;
                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies geometry values into the three editors; used in the constructor and by the host
        /// through IClientControl.RefreshParameters.
        /// </summary>
        private void RefreshParameters()
        {
            UC_ContractionWidth.BaseValue = m_objGeometry.ContractionWidth;
            UC_ChannelWidth.BaseValue = m_objGeometry.FeedInWidth;
            UC_Height.BaseValue = m_objGeometry.MaxHeight;
        }

        /// <summary>
        /// For each length, ControlConfig returns the NUnit and a flag. The geometry takes the
        /// NUnit's BaseValue, the editor is bound and both events are hooked. If the flag is true,
        /// the geometry value is then replaced by the default from a freshly initialized geometry.
        /// For example, if the flag is set for FeedInWidth, the geometry gets
        /// objDefaultVals.FeedInWidth, and the constructor's later RefreshParameters shows that
        /// default in UC_ChannelWidth.
        /// </summary>
        private void UnitInitialization(XElement xLastSettings = null)
        {
            bool bControl;

            // A separate geometry holding only default values, used as the fallback source below.
            G_VenturiDIN15559_NF objDefaultVals = new G_VenturiDIN15559_NF();
            objDefaultVals.Initialize(G_VenturiDIN15559_NF.DefaultXMLConfig());

            //ChannelWidth
            m_objChannelWidth = ControlConfig(m_nID, m_objChannelWidth, Config.CalcControlNames.FeedInWidth.ToString(), Config.UnitCategories.Length, out bControl);
            m_objGeometry.FeedInWidth = m_objChannelWidth.BaseValue;
            UC_ChannelWidth.Initialize(m_objChannelWidth);
            UC_ChannelWidth.EventEditValueChanged += new Units.Delegate_EditValueChanged(edtFeedInB_EditValueChanged);
            UC_ChannelWidth.EventUnitChanged += new Units.Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bControl)
            {
                m_objGeometry.FeedInWidth = objDefaultVals.FeedInWidth;
                bControl = false;
            }

            //ContractionWidth
            m_objContractionWidth = ControlConfig(m_nID, m_objContractionWidth,Config.CalcControlNames.ContractionWidth.ToString(), Config.UnitCategories.Length, out bControl);
            m_objGeometry.ContractionWidth = m_objContractionWidth.BaseValue;
            UC_ContractionWidth.Initialize(m_objContractionWidth);
            UC_ContractionWidth.EventEditValueChanged += new Units.Delegate_EditValueChanged(edtContractionB_EditValueChanged);
            UC_ContractionWidth.EventUnitChanged += new Units.Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bControl)
            {
                m_objGeometry.ContractionWidth = objDefaultVals.ContractionWidth;
                bControl = false;
            }

            //Height
            m_objHeight = ControlConfig(m_nID, m_objHeight,Config.CalcControlNames.MaxHeight.ToString(), Config.UnitCategories.Length, out bControl);
            m_objGeometry.MaxHeight = m_objHeight.BaseValue;
            UC_Height.Initialize(m_objHeight);
            UC_Height.EventEditValueChanged += new Units.Delegate_EditValueChanged(edtMaxHeight_EditValueChanged);
            UC_Height.EventUnitChanged += new Units.Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bControl)
            {
                m_objGeometry.MaxHeight = objDefaultVals.MaxHeight;
                bControl = false;
            }


            // With central units the unit selectors are locked, so only the numeric values can be
            // edited.
            if (ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                UC_Height.IsEnableUnitField = false;
                UC_ChannelWidth.IsEnableUnitField = false;
                UC_ContractionWidth.IsEnableUnitField = false;
            }
        }

        /// <summary>
        /// Builds a Control element with ID and Type attributes. It holds one child per NUnit,
        /// copied from that NUnit's configuration XML, tagged with CtrlName and Category, and given
        /// the BaseValue as text. The children are in the order feed-in width, height, contraction
        /// width.
        /// </summary>
        private XElement GetCurCtrlConfig()
        {
            XElement xeRet = new XElement("Control", new XAttribute("ID", m_nID.ToString()), new XAttribute("Type", GetType().Name));

            //m_objChannelWidth.MeasurementUnit
            XElement xeM_objBase = new XElement(this.m_objChannelWidth.CurrentConfigurationAsXML());
            xeM_objBase.Add(new XAttribute("CtrlName", Config.CalcControlNames.FeedInWidth.ToString()));
            xeM_objBase.Add(new XAttribute("Category", m_objChannelWidth.Category));
            xeM_objBase.Value = ValdeFen.Common.Config.ToMeasurementValueString(this.m_objChannelWidth.BaseValue);

            //m_objHeight.MeasurementUnit
            XElement xeM_objH = new XElement(this.m_objHeight.CurrentConfigurationAsXML());
            xeM_objH.Add(new XAttribute("CtrlName", Config.CalcControlNames.MaxHeight.ToString()));
            xeM_objH.Add(new XAttribute("Category", m_objHeight.Category));
            xeM_objH.Value = ValdeFen.Common.Config.ToMeasurementValueString(this.m_objHeight.BaseValue);

            //m_objContractionWidth.MeasurementUnit
            XElement xeM_objTemp = new XElement(this.m_objContractionWidth.CurrentConfigurationAsXML());
            xeM_objTemp.Add(new XAttribute("CtrlName", Config.CalcControlNames.ContractionWidth.ToString()));
            xeM_objTemp.Add(new XAttribute("Category", m_objContractionWidth.Category));
            xeM_objTemp.Value = ValdeFen.Common.Config.ToMeasurementValueString(this.m_objContractionWidth.BaseValue);

            xeRet.Add(xeM_objBase);
            xeRet.Add(xeM_objH);
            xeRet.Add(xeM_objTemp);

            return xeRet;
        }

        /// <summary>
        /// Used in central-unit mode. The stored entry is kept and only the value text of its Unit
        /// children is rewritten, so their unit settings stay as stored. If nothing is stored yet,
        /// the entry is first seeded from GetCurCtrlConfig.
        /// </summary>
        private XElement UpdateCurCtrlConfig()
        {
            XElement xeRet = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);

            if (xeRet == null)
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                xeRet = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            }

            foreach (XElement objElm in xeRet.Elements("Unit"))
            {
                if (objElm.Attribute("CtrlName") != null)
                {
                    // Enum.Parse throws on a CtrlName that is not a CalcControlNames member; a
                    // member other than these three leaves the element unchanged.
                    switch ((Config.CalcControlNames)Enum.Parse(typeof(Config.CalcControlNames), objElm.Attribute("CtrlName").Value))
                    {
                        case Config.CalcControlNames.MaxHeight:
                            objElm.Value = Config.ToMeasurementValueString(this.m_objHeight.BaseValue);
                            break;
                        case Config.CalcControlNames.FeedInWidth:
                            objElm.Value = Config.ToMeasurementValueString(this.m_objChannelWidth.BaseValue);
                            break;
                        case Config.CalcControlNames.ContractionWidth:
                            objElm.Value = Config.ToMeasurementValueString(this.m_objContractionWidth.BaseValue);
                            break;
                    }
                }
            }

            return xeRet;
        }

        /// <summary>
        /// Runs after every edit and unit change, and once from the constructor. Without central
        /// units the full current configuration replaces the stored one. With central units only
        /// the stored values are updated.
        /// </summary>
        private void UC_Event_UnitChanged()
        {
            if (!ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
            else
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());
        }
        #endregion

        #region IClientControl
        void IClientControl.Dispose()
        {
            m_Dispose();
        }

        void IClientControl.RefreshParameters()
        {
            RefreshParameters();
        }

        /// <summary>
        /// Returns the same geometry instance that the edit handlers write to.
        /// </summary>
        ValdeFen.Utilities.StandardCalculations.IStdProfiles IClientControl.Geometry
        {
            get { return m_objGeometry; }
        }

        ValdeFen.Utilities.StandardCalculations.IStdCalculations IClientControl.Calculation
        {
            get { return m_IStdCalculations; }
        }

        int IClientControl.Width
        {
            get { return this.Width; }
        }

        int IClientControl.Height
        {
            get { return this.Height; }
        }
        #endregion

    }
}
