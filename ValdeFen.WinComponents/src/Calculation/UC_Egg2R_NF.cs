/*
 * Edits radius, decline and absolute roughness for a G_ATVProfile_NF geometry that a Q_ATVProfile
 * calculation is initialized with, and exposes both to the host through IClientControl. The
 * constructor builds the geometry from its default XML configuration, lets UnitInitialization
 * create the unit values and wire the editor events, then copies the geometry into the editors and
 * stores the settings. Each edit writes the editor's base value into the geometry and calls the
 * host's OnParameterChanged. Radius and roughness edits and any unit change also store the
 * settings under m_nID, either by updating the stored XML or by rebuilding it.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_Egg2R_NF : NF_ClientUC, IClientControl, IHostControl
    {
        /// <summary>
        /// Fixed key under which this control's unit settings are read and written through
        /// GetControlSettings and SetControlSettings.
        /// </summary>
        private Guid m_nID = new Guid("679399B5-5739-4c97-A935-2DD29313D800");
        private Q_ATVProfile m_QMethod;
        private G_ATVProfile_NF m_objGeometry;

        /// <summary>
        /// Created by ControlConfig in UnitInitialization and read again whenever the settings XML
        /// is built or updated, so both must be set before UC_Event_UnitChanged runs.
        /// </summary>
        private NUnit m_objRadius;
        private NUnit m_objDecline;

        #region Public Functions
        public UC_Egg2R_NF(object objHost, bool bIsHC)
        {
            m_objHost = objHost;
            InitializeComponent();
            m_QMethod = new Q_ATVProfile();

            m_objGeometry = new G_ATVProfile_NF(ATVTableTypes.Decline);
            m_objGeometry.Initialize(G_ATVProfile_NF.DefaultXMLConfig());
            m_objGeometry.ATVType = ATVTableTypes.Decline;
            ((IStdCalculations)m_QMethod).Initialize(m_objGeometry);

            // Inherited field that backs IClientControl.Calculation.
            m_IStdCalculations = m_QMethod;
            pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;

            // Needs the editors from InitializeComponent, and must run before the roughness
            // handler is attached and before RefreshParameters below.
            UnitInitialization(ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));

            uC_Roughness.Event_ConfigValueChanged += new Delegate_ConfigValueChanged(edtRoughness_EditValueChanged);
            uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
            uC_Roughness.LoadDropDown();

            // Copies the geometry, including any defaults chosen in UnitInitialization for new
            // variables, into the three editors, then stores the current settings under m_nID.
            this.RefreshParameters();
            UC_Event_UnitChanged();

            // When bIsHC is true the radius stays read-only; UpdateVisibilityStatus never changes
            // this editor.
            UC_Radius.Enabled = bIsHC ? false : true;
        }
        #endregion

        #region IClientControl
        void IClientControl.Dispose() { this.m_Dispose(); }
        void IClientControl.UpdateVisibilityStatus(CalculationMode nCalcMode)
        {
            // Water_Level enables roughness and decline, Discharge disables both; any other mode
            // leaves them as they are.
            switch (nCalcMode)
            {
                case CalculationMode.Water_Level:
                    uC_Roughness.Enabled = true;
                    UC_Decline.Enabled = true;
                    break;
                case CalculationMode.Discharge:
                    uC_Roughness.Enabled = false;
                    UC_Decline.Enabled = false;
                    break;
            }
        }
        void IClientControl.RefreshParameters() { this.RefreshParameters(); }

        IStdProfiles IClientControl.Geometry { get { return m_objGeometry; } }
        IStdCalculations IClientControl.Calculation { get { return m_IStdCalculations; } }
        int IClientControl.Width { get { return base.Width; } }
        int IClientControl.Height { get { return base.Height; } }
        #endregion 
        //---------------------------------------------------------------
        #region Private Functions
        private void UC_Egg2R_NF_Load(object sender, EventArgs e)
        {
            this.la_Decline.Text = ResPropLabels.baDecline;
            this.la_Radius.Text = ResPropLabels.baRadius;
            this.la_Roughness.Text = ResPropLabels.baAbsRoughness;
        }
        private void m_Dispose() { }
        /// <summary>
        /// The whole update runs in a try block, so an exception here, such as a host that is not
        /// an IHostControl, silently skips the remaining steps.
        /// </summary>
        private void edtRadius_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double dbValue = UC_Radius.BaseValue;
                m_objGeometry.Radius = dbValue;
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception) { }
        }
        private void edtRoughness_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // ConfigValue is turned into text and parsed back; a parse failure is swallowed
                // and leaves AbsRoughness unchanged.
                double dbValue = Double.Parse(uC_Roughness.ConfigValue.ToString());
                m_objGeometry.AbsRoughness = dbValue;

                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Unlike the radius and roughness handlers, this one does not store settings, so a decline
        /// edit is saved only with the next store from another edit or a unit change.
        /// </summary>
        private void edtDecline_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double dbValue = UC_Decline.BaseValue;
                m_objGeometry.Decline = dbValue;
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Runs in the opposite direction to the edit handlers: geometry values go into the
        /// editors.
        /// </summary>
        private void RefreshParameters()
        {
            UC_Radius.BaseValue = m_objGeometry.Radius;
            UC_Decline.BaseValue = m_objGeometry.Decline;
            uC_Roughness.ConfigValue = m_objGeometry.AbsRoughness;
        }
        #endregion

        #region Unit Init function
        /// <summary>
        /// For radius, decline and roughness in turn, ControlConfig supplies the unit object for
        /// m_nID and reports through bIsNewVariable whether it is new. The geometry first takes
        /// that object's base value; the editor is initialized and its edit and unit events wired;
        /// a new variable then has the geometry overwritten with the value from a freshly built
        /// default geometry.
        /// </summary>
        private void UnitInitialization(XElement xLastSettings)
        {
            bool bIsNewVariable = false;

            G_ATVProfile_NF objDefaultGeometry = new G_ATVProfile_NF(ATVTableTypes.Decline);
            objDefaultGeometry.Initialize(G_ATVProfile_NF.DefaultXMLConfig());

            m_objRadius = ControlConfig(m_nID, m_objRadius,
                CalcControlNames.uC_Radius.ToString(), UnitCategories.Length, out bIsNewVariable);
            m_objGeometry.Radius = m_objRadius.BaseValue;
            UC_Radius.Initialize(m_objRadius);
            UC_Radius.EventEditValueChanged += new Delegate_EditValueChanged(edtRadius_EditValueChanged);
            UC_Radius.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            // The editor still shows m_objRadius at this point, so the default only reaches it
            // when the constructor calls RefreshParameters.
            if (bIsNewVariable)
            {
                m_objGeometry.Radius = objDefaultGeometry.Radius;
                bIsNewVariable = false;
            }

            m_objDecline = ControlConfig(m_nID, m_objDecline,
                CalcControlNames.uC_Decline.ToString(), UnitCategories.Slope, out bIsNewVariable);
            m_objGeometry.Decline = m_objDecline.BaseValue;
            UC_Decline.Initialize(m_objDecline);
            UC_Decline.EventEditValueChanged += new Delegate_EditValueChanged(edtDecline_EditValueChanged);
            UC_Decline.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bIsNewVariable)
            {
                m_objGeometry.Decline = objDefaultGeometry.Decline;
                bIsNewVariable = false;
            }

            // The roughness unit lives on uC_Roughness.Unit, while its events come from the inner
            // UC_Unit editor.
            uC_Roughness.Unit = ControlConfig(m_nID, uC_Roughness.Unit,
                CalcControlNames.uC_Rougness.ToString(), UnitCategories.Length, out bIsNewVariable);
            m_objGeometry.AbsRoughness = uC_Roughness.Unit.BaseValue;
            uC_Roughness.UC_Unit.EventEditValueChanged += new Delegate_EditValueChanged(edtRoughness_EditValueChanged);
            uC_Roughness.UC_Unit.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bIsNewVariable)
            {
                m_objGeometry.AbsRoughness = objDefaultGeometry.AbsRoughness;
                bIsNewVariable = false;
            }

            // Central-unit mode locks the unit selectors of all three editors, so only values can
            // change.
            if (ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                UC_Radius.IsEnableUnitField = false;
                uC_Roughness.UC_Unit.IsEnableUnitField = false;
                UC_Decline.IsEnableUnitField = false;
            }
        }
        /// <summary>
        /// Builds a fresh Control element with ID and Type attributes plus one copied unit
        /// configuration per value, each tagged with CtrlName and Category and holding its base
        /// value as text.
        /// </summary>
        private XElement GetCurCtrlConfig()
        {
            XElement xSettings = new XElement("Control",
                new XAttribute("ID", m_nID.ToString()),
                new XAttribute("Type", GetType().Name));

            XElement xUnit = new XElement(m_objRadius.CurrentConfigurationAsXML());
            xUnit.Add(new XAttribute("CtrlName", CalcControlNames.uC_Radius.ToString()));
            xUnit.Add(new XAttribute("Category", m_objRadius.Category));
            xUnit.Value = Config.ToMeasurementValueString(m_objRadius.BaseValue);
            xSettings.Add(xUnit);

            xUnit = new XElement(m_objDecline.CurrentConfigurationAsXML());
            xUnit.Add(new XAttribute("CtrlName", CalcControlNames.uC_Decline.ToString()));
            xUnit.Add(new XAttribute("Category", m_objDecline.Category));
            xUnit.Value = Config.ToMeasurementValueString(m_objDecline.BaseValue);
            xSettings.Add(xUnit);

            xUnit = new XElement(uC_Roughness.Unit.CurrentConfigurationAsXML());
            xUnit.Add(new XAttribute("CtrlName", CalcControlNames.uC_Rougness.ToString()));
            xUnit.Add(new XAttribute("Category", uC_Roughness.Unit.Category));
            xUnit.Value = Config.ToMeasurementValueString(uC_Roughness.UC_Unit.BaseValue);
            xSettings.Add(xUnit);

            return xSettings;
        }
        /// <summary>
        /// Keeps the stored XML with its unit choices and rewrites only the text of Unit children
        /// whose CtrlName matches one of the three controls; if nothing is stored yet, a fresh
        /// configuration is stored first and read back.
        /// </summary>
        private XElement UpdateCurCtrlConfig()
        {
            XElement xSettings = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            if (xSettings == null)
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                xSettings = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            }

            foreach (XElement xUnit in xSettings.Elements("Unit"))
            {
                if (xUnit.Attribute("CtrlName") != null)
                {
                    CalcControlNames nCtrlName;
                    // A CtrlName that is not a CalcControlNames member makes Enum.Parse throw, and
                    // this method does not catch it.
                    nCtrlName = (CalcControlNames)Enum.Parse(typeof(CalcControlNames), xUnit.Attribute("CtrlName").Value);
                    switch (nCtrlName)
                    {
                        case CalcControlNames.uC_Radius:
                            xUnit.Value = Config.ToMeasurementValueString(m_objRadius.BaseValue);
                            break;
                        case CalcControlNames.uC_Decline:
                            xUnit.Value = Config.ToMeasurementValueString(m_objDecline.BaseValue);
                            break;
                        case CalcControlNames.uC_Rougness:
                            xUnit.Value = Config.ToMeasurementValueString(uC_Roughness.Unit.BaseValue);
                            break;
                    }
                }
            }

            return xSettings;
        }

        private void UC_Event_UnitChanged()
        {
            // In central-unit mode only the stored values are refreshed; otherwise the whole
            // element is rebuilt from the current unit objects.
            if (ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());
            else
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
        }
        #endregion
    }
}
