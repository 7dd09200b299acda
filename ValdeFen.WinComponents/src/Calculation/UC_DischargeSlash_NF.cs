/*
 * A WinForms user control that edits four slash parameters (width, height, max height over the
 * slash, overflow coefficient) and keeps a geometry object, the calculation built on it, and the
 * stored settings for this control in step. The constructor builds the geometry from its default
 * XML config and hands it to the calculation. It then binds each editor to a unit object from the
 * saved settings and copies the geometry values back into the editors. Every edit writes the
 * editor's base value into the geometry, notifies the host and saves the settings again. The host
 * reaches the geometry and calculation through IClientControl.
 */
using System;
using System.Windows.Forms;

using System.Xml.Linq;
using DevExpress.XtraEditors;

using ValdeFen.ApplStructure;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;
using ValdeFen.Common;
using CalcControlNames = ValdeFen.Common.Config.CalcControlNames;
using UnitCategories = ValdeFen.Common.Config.UnitCategories;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_DischargeSlash_NF : NF_ClientUC, IClientControl, IHostControl
    {
        /// <summary>
        /// objHost may be null, and every handler checks for that before notifying it. When
        /// bIsHydraulicCalc is true, the three length editors are disabled but the overflow
        /// coefficient stays editable.
        /// </summary>
        public UC_DischargeSlash_NF(object objHost, bool bIsHydraulicCalc)
        {
            m_objHost = objHost;

            // Must run first, because UnitInitialization and RefreshParameters below use the
            // designer-created editors.
            InitializeComponent();
            m_QMethod = new Q_DischargeSlash_NF();
            m_objGeometry = new G_DischargeSlash_NF();
            // The geometry is filled from the default config before the calculation gets it, so
            // the calculation starts from complete values.
            m_objGeometry.Initialize(G_DischargeSlash_NF.DefaultXMLConfig());
            ((IStdCalculations)m_QMethod).Initialize((IStdProfiles)m_objGeometry);
            m_IStdCalculations = (IStdCalculations)m_QMethod;
            UnitInitialization(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));
            // Copies the geometry back into the editors, which shows any default values
            // UnitInitialization put into the geometry when bDefUse was set.
            RefreshParameters();
            pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;

            // Saves the configuration right away, so settings exist under m_nID even if the user
            // never edits a value.
            UC_Event_UnitChanged();
            UC_SlashWidth.Enabled = !bIsHydraulicCalc;
            UC_SlashHeight.Enabled = !bIsHydraulicCalc;
            UC_MaxHeight.Enabled = !bIsHydraulicCalc;
        }

        /// <summary>
        /// Sets the label texts from the shared resource labels when the control loads, replacing
        /// the text the designer set through ApplyResources.
        /// </summary>
        private void UC_DischargeSlash_NF_Load(object sender, EventArgs e)
        {
            
            la_MaxHeightOverSlash.Text = ValdeFen.Common.ResPropLabels.baMaxSlashHeight;
            la_OFCoeffSlash.Text = ValdeFen.Common.ResPropLabels.baOverflowValueSlashBorder;
            la_SlashHeight.Text = ValdeFen.Common.ResPropLabels.baSlashHeight;
            la_SlashWidth.Text = ValdeFen.Common.ResPropLabels.baSlashWidth;
        }
        
        /// <summary>
        /// Fixed key for this control's entry in the global control settings. Changing it means
        /// settings stored under the old key are no longer found.
        /// </summary>
        private System.Guid m_nID = new Guid("2E886585-043F-4bd5-8297-E295F89D2709");

        /// <summary>
        /// Reached only through IClientControl.Dispose; it disposes both the geometry and the
        /// calculation.
        /// </summary>
        private void m_Dispose()
        {
            ((IStdProfiles)m_objGeometry).Dispose();
            ((IStdCalculations)m_QMethod).Dispose();
        }

        /// <summary>
        /// All four edit handlers follow one pattern. If reading or assigning the value throws, the
        /// exception is swallowed, the geometry keeps its old value, and the host is neither
        /// notified nor are the settings saved for that edit.
        /// </summary>
        private void edtSlashWidth_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double dPar = UC_SlashWidth.BaseValue;
                m_objGeometry.SlashWidth = dPar;
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as the width handler, for the slash height.
        /// </summary>
        private void edtSlashHeight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double dPar = UC_SlashHeight.BaseValue;
                m_objGeometry.SlashHeight = dPar;
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same pattern, for the maximum height over the slash.
        /// </summary>
        private void edtMaxHeightOverSlash_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double dPar = UC_MaxHeight.BaseValue;
                m_objGeometry.MaxHeight = dPar;
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
            }
          
        }

        /// <summary>
        /// Same pattern, for the dimensionless overflow coefficient.
        /// </summary>
        private void edtOFCoeffSlash_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double dPar = UC_OFCoeff.BaseValue;
                m_objGeometry.OverflowValueSlashBorder = dPar;
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
            }
           
        }
        /// <summary>
        /// Pushes the geometry values into the four editors; the host also calls this through
        /// IClientControl after changing the geometry.
        /// </summary>
        private void RefreshParameters()
        {
            UC_MaxHeight.BaseValue = m_objGeometry.MaxHeight;
            UC_OFCoeff.BaseValue = m_objGeometry.OverflowValueSlashBorder;
            UC_SlashHeight.BaseValue = m_objGeometry.SlashHeight;
            UC_SlashWidth.BaseValue = m_objGeometry.SlashWidth;
        }
        #region unittestcode

        /// <summary>
        /// Unit-aware values returned by ControlConfig, one per editor; each editor is initialized
        /// with its matching object, and GetCurCtrlConfig and UpdateCurCtrlConfig read their base
        /// values.
        /// </summary>
        private NUnit m_objSlashWidth;
        private NUnit m_objSlashHeight;
        private NUnit m_objMaxHeight;
        private NUnit m_objOFCoeff;

        private Q_DischargeSlash_NF m_QMethod;
        private G_DischargeSlash_NF m_objGeometry;
        /// <summary>
        /// Handles each parameter in the same order of steps: get its unit object from
        /// ControlConfig, copy its base value into the geometry, bind the editor, then subscribe
        /// the edit and unit handlers. When ControlConfig reports bDefUse, the geometry value is
        /// replaced with the default, for example def.SlashWidth, while the editor still shows the
        /// loaded value until RefreshParameters runs.
        /// </summary>
        private void UnitInitialization(XElement xLastSettings)
        {
            //SlashWidth
            bool bDefUse = false;
            // A second geometry built from the same default config; it serves only as the source
            // of default values.
            G_DischargeSlash_NF def = new G_DischargeSlash_NF();
            def.Initialize(G_DischargeSlash_NF.DefaultXMLConfig());

            m_objSlashWidth = ControlConfig(m_nID, m_objSlashWidth,
                CalcControlNames.SlashWidth.ToString(), UnitCategories.Length, out bDefUse);

            m_objGeometry.SlashWidth = m_objSlashWidth.BaseValue;
            UC_SlashWidth.Initialize(m_objSlashWidth);
            UC_SlashWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtSlashWidth_EditValueChanged);
            UC_SlashWidth.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefUse)
            {
                m_objGeometry.SlashWidth = def.SlashWidth;
                bDefUse = false;
            }

            //SlashHeight
            m_objSlashHeight = ControlConfig(m_nID, m_objSlashHeight,
                CalcControlNames.SlashHeight.ToString(), UnitCategories.Length, out bDefUse);
            m_objGeometry.SlashHeight = m_objSlashHeight.BaseValue;
            UC_SlashHeight.Initialize(m_objSlashHeight);
            UC_SlashHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtSlashHeight_EditValueChanged);
            UC_SlashHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefUse)
            {
                m_objGeometry.SlashHeight = def.SlashHeight;
                bDefUse = false;
            }

            //MaxHeight
            m_objMaxHeight = ControlConfig(m_nID, m_objMaxHeight,
                CalcControlNames.MaxHeight.ToString(), UnitCategories.Length, out bDefUse);
            m_objGeometry.MaxHeight = m_objMaxHeight.BaseValue;
            UC_MaxHeight.Initialize(m_objMaxHeight);
            UC_MaxHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtMaxHeightOverSlash_EditValueChanged);
            UC_MaxHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefUse)
            {
                m_objGeometry.MaxHeight = def.MaxHeight;
                bDefUse = false;
            }

            //OverflowValueSlashBorder
            m_objOFCoeff = ControlConfig(m_nID, m_objOFCoeff,
                CalcControlNames.Coefficient.ToString(), UnitCategories.Dimensionless, out bDefUse);
            m_objGeometry.OverflowValueSlashBorder = m_objOFCoeff.BaseValue;
            UC_OFCoeff.Initialize(m_objOFCoeff);
            UC_OFCoeff.EventEditValueChanged += new Delegate_EditValueChanged(edtOFCoeffSlash_EditValueChanged);
            UC_OFCoeff.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefUse)
            {
                m_objGeometry.OverflowValueSlashBorder = def.OverflowValueSlashBorder;
                bDefUse = false;
            }
            

            // In central unit mode the unit selectors are locked, so units cannot be changed for
            // this control alone.
            if (ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                UC_MaxHeight.IsEnableUnitField = false;
                UC_OFCoeff.IsEnableUnitField = false;
                UC_SlashHeight.IsEnableUnitField = false;
                UC_SlashWidth.IsEnableUnitField = false;
            }
        }
        /// <summary>
        /// Builds a complete Control element with the ID and the type name, plus one child per
        /// parameter. Each child is a copy of the unit's XML, tagged with CtrlName and Category and
        /// holding the base value as text. The CtrlName values must be CalcControlNames names,
        /// because UpdateCurCtrlConfig parses them back.
        /// </summary>
        private XElement GetCurCtrlConfig()
        {
            XElement xCtrl = new XElement("Control",
                new XAttribute("ID", m_nID.ToString()),
                new XAttribute("Type", this.GetType().Name));

            XElement Un0 = new XElement(m_objSlashWidth.CurrentConfigurationAsXML());
            Un0.Add(new XAttribute("CtrlName", CalcControlNames.SlashWidth.ToString()));
            Un0.Add(new XAttribute("Category", m_objSlashWidth.Category));
            Un0.Value = m_objSlashWidth.BaseValue.ToMeasurementValueString();
            xCtrl.Add(Un0);

            XElement Un1 = new XElement(m_objSlashHeight.CurrentConfigurationAsXML());
            Un1.Add(new XAttribute("CtrlName", CalcControlNames.SlashHeight.ToString()));
            Un1.Add(new XAttribute("Category", m_objSlashHeight.Category));
            Un1.Value = m_objSlashHeight.BaseValue.ToMeasurementValueString();
            xCtrl.Add(Un1);

            XElement Un2 = new XElement(m_objMaxHeight.CurrentConfigurationAsXML());
            Un2.Add(new XAttribute("CtrlName", CalcControlNames.MaxHeight.ToString()));
            Un2.Add(new XAttribute("Category", m_objMaxHeight.Category));
            Un2.Value = m_objMaxHeight.BaseValue.ToMeasurementValueString();
            xCtrl.Add(Un2);

            XElement Un3 = new XElement(m_objOFCoeff.CurrentConfigurationAsXML());
            Un3.Add(new XAttribute("CtrlName", CalcControlNames.Coefficient.ToString()));
            Un3.Add(new XAttribute("Category", m_objOFCoeff.Category));
            Un3.Value = m_objOFCoeff.BaseValue.ToMeasurementValueString();
            xCtrl.Add(Un3);
            
            return xCtrl;
        }
        /// <summary>
        /// Keeps the stored unit configuration and only refreshes the values. If nothing is stored
        /// yet, the full config is saved first and then read back. After that, only children named
        /// Unit that carry a CtrlName get a new value.
        /// </summary>
        private XElement UpdateCurCtrlConfig()
        {
            XElement xCtrl = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            if (xCtrl == null)
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                xCtrl = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            }
            foreach (XElement item in xCtrl.Elements("Unit"))
            {
                if (item.Attribute("CtrlName") != null)
                {
                    // Enum.Parse throws if a stored CtrlName is not a CalcControlNames member;
                    // nothing here catches that.
                    CalcControlNames enName = (CalcControlNames)Enum.Parse(typeof(CalcControlNames),item.Attribute("CtrlName").Value);
                    switch (enName)
                    {
                        case CalcControlNames.SlashHeight:
                            item.Value = m_objSlashHeight.BaseValue.ToMeasurementValueString();
                            break;
                        case CalcControlNames.SlashWidth:
                            item.Value = m_objSlashWidth.BaseValue.ToMeasurementValueString();
                            break;
                        case CalcControlNames.Coefficient:
                            item.Value = m_objOFCoeff.BaseValue.ToMeasurementValueString();
                            break;
                        case CalcControlNames.MaxHeight:
                            item.Value = m_objMaxHeight.BaseValue.ToMeasurementValueString();
                            break;
                    }
                }
            }
            return xCtrl; ;
        }
        /// <summary>
        /// Runs after every edit, on each unit change and from the constructor. Outside central
        /// unit mode, the whole stored config is replaced, units included. In central unit mode,
        /// the stored unit settings are kept and only the values are updated.
        /// </summary>
        private void UC_Event_UnitChanged()
        {
            if (!ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
            }
            else
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());
            }
        }
        #endregion
        
        #region Member functions CALCULATION as IClientControl
        void IClientControl.Dispose()
        {
            m_Dispose();
        }
        void IClientControl.RefreshParameters()
        {
            RefreshParameters();
        }
        /// <summary>
        /// Returns the same geometry instance the editors write into, so the host sees each edit
        /// without copying.
        /// </summary>
        IStdProfiles IClientControl.Geometry
        {
            get { return m_objGeometry; }
        }

        /// <summary>
        /// The calculation that the constructor initialized with this control's geometry.
        /// </summary>
        IStdCalculations IClientControl.Calculation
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
