using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.Units;
using static ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// 圆管水力计算辅助界面
    /// </summary>
	public partial class UC_Pipe_NF : NF_ClientUC, IClientControl, IHostControl
	{
        private Q_Pipe_NF m_QMethod = null;
        private G_Pipe_NF m_objGeometry = null;
        private NUnit m_objDecline = null;      // NV115 管坡

        /// <summary>
        /// Starts true so that radius and roughness change events raised during setup do not write
        /// into the geometry. Decline is not gated by this flag.
        /// </summary>
        private Boolean m_bBlockUpdate = true;
        /// <summary>
        /// A fixed ID, so every instance and session reads and writes the same stored control
        /// settings.
        /// </summary>
        private Guid m_nID = new Guid("8AB7F5D4-9479-4ccf-8C25-0DC3ACDAEED5");

        /// <param name="objHost">计算控件</param>
        public UC_Pipe_NF(object objHost, bool bIsHC)
		{
            this.m_objHost = objHost;
			this.InitializeComponent();

            this.uC_DNDiameter.Initialize();        // NV500

            this.m_QMethod = new Q_Pipe_NF();
            this.m_objGeometry = new G_Pipe_NF();
            // The geometry must hold its defaults before the calculation is bound to it.
            m_objGeometry.Initialize(G_Pipe_NF.DefaultXMLConfig());
            ((IStdCalculations)m_QMethod).Initialize(m_objGeometry);
            this.m_IStdCalculations = m_QMethod;

            pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;

            // Cleared before the units are restored, so the handlers wired in UnitInitialization
            // may already update the geometry.
            this.m_bBlockUpdate = false;

			// 恢复上次设置
            this.UnitInitialization(GlobalAPI.GetControlSettings(m_nID));

            // !NV500
            this.uC_Roughness.Event_ConfigValueChanged += this.edtRoughness_EditValueChanged;
            this.uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
            this.uC_Roughness.LoadDropDown();

            this.uC_DNDiameter.Event_DiameterValueChanged += this.edtRadius_EditValueChanged;
            this.uC_DNDiameter.LoadDropDown();
            
            // Runs after the units are restored, so the controls show the loaded or fallback
            // geometry values.
            this.RefreshParameters();
            // Stores the settings once, so a first run leaves a complete set under m_nID.
            this.UC_Event_UnitChanged();// NV500

            // NV638 has to be assigned at the end of initialization!
            this.uC_DNDiameter.Enabled = !bIsHC;
        }

		private void UC_Pipe_NF_Load(object sender, EventArgs e)
		{
            this.la_Decline.Text = ResPropLabels.baDecline;
            this.la_Diameter.Text = ResPropLabels.baDiameter;
            this.la_Roughness.Text = ResPropLabels.baAbsRoughness;
        }

		#region IClientControl Members

		void IClientControl.Dispose()
		{
			m_Dispose();
		}

		void IClientControl.UpdateVisibilityStatus(Config.CalculationMode nCalcMode)
		{
			// Modes other than NORMAL and REVERSE leave the enabled state unchanged.
			switch (nCalcMode)
			{
                case Config.CalculationMode.NORMAL:
                    this.uC_Roughness.Enabled = true;        // NV500
					this.UC_Decline.Enabled = true;
					this.UC_Decline.Enabled = true;
					break;
				case Config.CalculationMode.REVERSE:
                    this.uC_Roughness.Enabled = false;        // NV500
					this.UC_Decline.Enabled = false;
					this.UC_Decline.Enabled = false;
					break;
			}
		}

		void IClientControl.RefreshParameters()
		{			
			this.RefreshParameters();
		}

		IStdProfiles IClientControl.Geometry
		{
			get { return m_objGeometry; }
		}

		IStdCalculations IClientControl.Calculation
		{
			get { return this.m_IStdCalculations; }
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

		private void m_Dispose()
		{}

		#region change parameters
		private void edtRadius_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_bBlockUpdate)
				{
                    // The control supplies a diameter and the geometry stores a radius: 0.3
                    // becomes 0.15.
                    Double fNewValue = this.uC_DNDiameter.Unit.BaseValue / 2;

                    this.m_objGeometry.Radius = fNewValue;
					if (this.m_objHost != null)
					{
                        ((IHostControl)(this.m_objHost)).OnParameterChanged();
					}
					this.UC_Event_UnitChanged();
				}
			}
			catch (Exception) {}
		}
		private void edtDecline_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
                // Any exception here is swallowed, including one from m_objDecline before it is
                // assigned. The geometry keeps its old value and the host is not notified.
                Double fNewValue = this.m_objDecline.BaseValue; // NV115
				this.m_objGeometry.Decline = fNewValue;
				if (this.m_objHost != null)
				{
                    ((IHostControl)(this.m_objHost)).OnParameterChanged();
				}
				this.UC_Event_UnitChanged();
			} catch (Exception) {}
		}
		private void edtRoughness_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_bBlockUpdate)
				{
                    // Parsed with the current culture; text that fails to parse throws, the
                    // exception is swallowed, and the geometry is left unchanged.
                    double fNewValue = double.Parse(this.uC_Roughness.ConfigValue.ToString());
					this.m_objGeometry.AbsRoughness = fNewValue;
					if (m_objHost != null)
					{
                        ((IHostControl)(m_objHost)).OnParameterChanged();
					}
					this.UC_Event_UnitChanged();
				}
			}
			catch (Exception) {}
		}
		#endregion
		
		#region backup current setting for esc
		private void edtRadius_Enter(object sender, EventArgs e)
		{
            // Remembers the value on entry so it can be restored on Escape; NaN when there is no
            // geometry yet.
            m_fDummy = (m_objGeometry != null) ? m_objGeometry.Radius : Double.NaN;
		}
		private void edtDecline_Enter(object sender, EventArgs e)
		{
            m_fDummy = (m_objGeometry != null) ? m_objGeometry.Decline : Double.NaN;
		}
		private void edtRoughness_Enter(object sender, EventArgs e)
		{
            m_fDummy = (m_objGeometry != null) ? m_objGeometry.AbsRoughness : Double.NaN;
		}
		#endregion

		private void RefreshParameters()
		{
            // NV115

            this.UC_Decline.BaseValue = this.m_objGeometry.Decline;

            // Radius back to diameter: 0.15 becomes 0.3.
            this.uC_DNDiameter.Diameter = 2 * (this.m_objGeometry.Radius);// NV500

            // NV500
            this.uC_Roughness.ConfigValue = this.m_objGeometry.AbsRoughness;
        }

		/// <summary>
		/// For each parameter the unit is loaded from the settings stored under m_nID, copied into
		/// the geometry, and its events are wired. When ControlConfig reports bUpdated, only the
		/// geometry falls back to the default; the control keeps the loaded unit.
		/// </summary>
		private void UnitInitialization(XElement xLastSettings)
		{
            Boolean bUpdated = false;
            G_Pipe_NF objDefaultParams = new G_Pipe_NF();
            objDefaultParams.Initialize(G_Pipe_NF.DefaultXMLConfig());

            this.uC_DNDiameter.Unit = ControlConfig(m_nID, this.uC_DNDiameter.Unit,
                Config.CalcControlNames.NF_Pipe_Diameter.ToString(),
                Config.UnitCategories.UNDEFINED, out bUpdated);
            this.uC_DNDiameter.Diameter = this.uC_DNDiameter.Unit.BaseValue; // NV_UPGRADE
            this.m_objGeometry.Radius = this.uC_DNDiameter.Unit.BaseValue / 2;

            // Subscriptions are added on every call, so calling this twice would fire the handlers
            // twice.
            this.uC_DNDiameter.UC_Unit.EventEditValueChanged += edtRadius_EditValueChanged;
            this.uC_DNDiameter.UC_Unit.EventUnitChanged += UC_Event_UnitChanged;
            if (bUpdated)
            {
                this.m_objGeometry.Radius = objDefaultParams.Radius;
                bUpdated = false;
            }

            this.m_objDecline = ControlConfig(m_nID, m_objDecline,
                Config.CalcControlNames.NF_Pipe_Decline.ToString(),
                Config.UnitCategories.DECLINE, out bUpdated);
            this.m_objGeometry.Decline = this.m_objDecline.BaseValue;
            this.UC_Decline.Initialize(this.m_objDecline);
            this.UC_Decline.EventEditValueChanged += edtDecline_EditValueChanged;
            this.UC_Decline.EventUnitChanged += UC_Event_UnitChanged;
            if (bUpdated)
            {
                this.m_objGeometry.Decline = objDefaultParams.Decline;
                bUpdated = false;
            }

            this.uC_Roughness.Unit = ControlConfig(m_nID, this.uC_Roughness.Unit,
                Config.CalcControlNames.NF_Pipe_Rough.ToString(),
                Config.UnitCategories.UNDEFINED, out bUpdated);
            this.m_objGeometry.AbsRoughness = this.uC_Roughness.Unit.BaseValue;            
            this.uC_Roughness.Invalidate(); // !#35.04
            this.uC_Roughness.UC_Unit.EventEditValueChanged += edtRoughness_EditValueChanged;
            this.uC_Roughness.UC_Unit.EventUnitChanged += UC_Event_UnitChanged;
            if (bUpdated)
            {
                this.m_objGeometry.AbsRoughness = objDefaultParams.AbsRoughness;
                bUpdated = false;
            }
            
            // In central-unit mode the user cannot change the unit selectors, only the values.
            if (GlobalAPI.UserSettings.IsCentralUnit)
            { 
                this.uC_DNDiameter.UC_Unit.IsEnableUnitField = false;
                this.uC_Roughness.UC_Unit.IsEnableUnitField = false;
                this.UC_Decline.IsEnableUnitField = false;                
            }            
		}

        /// <summary>
        /// Builds a complete settings element: one entry per parameter, tagged with CtrlName and
        /// Category, holding the value in base units.
        /// </summary>
        private XElement GetCurCtrlConfig()
        {
            XElement xCalcSettings = new XElement("Control", 
                new XAttribute("ID", m_nID.ToString()), 
                new XAttribute("Type", this.GetType().Name));

            XElement xSettings = null;
            Config.CalcControlNames enuControlName;
                        
            // Pipe Diameter: DiameterUI
            enuControlName = Config.CalcControlNames.NF_Pipe_Diameter;
            // The XElement copy constructor clones the unit's XML, so adding attributes does not
            // change the unit's own configuration.
            xSettings = new XElement(this.uC_DNDiameter.Unit.CurrentConfigurationAsXML());
            xSettings.Add(new XAttribute("CtrlName", enuControlName.ToString()));
            xSettings.Add(new XAttribute("Category", this.uC_DNDiameter.Unit.Category));
            xSettings.Value = Config.ToMeasurementValueString(this.uC_DNDiameter.Unit.BaseValue);
            xCalcSettings.Add(xSettings);

            // Pipe Decline: DeclineUI
            enuControlName = Config.CalcControlNames.NF_Pipe_Decline;
            xSettings = new XElement(this.m_objDecline.CurrentConfigurationAsXML());
            xSettings.Add(new XAttribute("CtrlName", enuControlName.ToString()));
            xSettings.Add(new XAttribute("Category", this.m_objDecline.Category));
            xSettings.Value = Config.ToMeasurementValueString(this.m_objDecline.BaseValue);
            xCalcSettings.Add(xSettings);

            // Pipe-Rough: RoughnessUI
            enuControlName = Config.CalcControlNames.NF_Pipe_Rough;
            xSettings = new XElement(this.uC_Roughness.Unit.CurrentConfigurationAsXML());
            xSettings.Add(new XAttribute("CtrlName", enuControlName.ToString()));
            xSettings.Add(new XAttribute("Category", this.uC_Roughness.Unit.Category));
            xSettings.Value = Config.ToMeasurementValueString(this.uC_Roughness.Unit.BaseValue);
            xCalcSettings.Add(xSettings);

            return xCalcSettings;
        }

        /// <summary>
        /// Keeps the stored entries, including their unit choices, and replaces only the values. If
        /// nothing is stored yet, a full set is written first and read back.
        /// </summary>
        private XElement UpdateCurCtrlConfig()
        {
            XElement xCalcSettings = GlobalAPI.GetControlSettings(m_nID);
            if (xCalcSettings == null)
            {
                GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                xCalcSettings = GlobalAPI.GetControlSettings(m_nID);
            }

            Config.CalcControlNames enuControlName;

            foreach (XElement xUnit in xCalcSettings.Elements("Unit"))
            {
                if (xUnit.Attribute("CtrlName") != null)
                {
                    // An unknown CtrlName makes Enum.Parse throw and aborts the whole update.
                    // Entries without CtrlName, or with names other than the three below, are left
                    // untouched.
                    enuControlName = (Config.CalcControlNames)Enum.Parse(
                        typeof(Config.CalcControlNames), xUnit.Attribute("CtrlName").Value);

                    switch (enuControlName)
                    {
                        // NF_Pipe_Diameter updated with uC_DNDiameter.UC_Unit.BaseValue
                        case Config.CalcControlNames.NF_Pipe_Diameter:
                            xUnit.Value = Config.ToMeasurementValueString(this.uC_DNDiameter.Unit.BaseValue);
                            break;
                        // NF_Pipe_Decline updated with m_objDecline.BaseValue
                        case Config.CalcControlNames.NF_Pipe_Decline:
                            xUnit.Value = Config.ToMeasurementValueString(this.m_objDecline.BaseValue);
                            break;
                        // NF_Pipe_Rough updated with uC_Roughness.UC_Unit.BaseValue
                        case Config.CalcControlNames.NF_Pipe_Rough:
                            xUnit.Value = Config.ToMeasurementValueString(this.uC_Roughness.Unit.BaseValue);
                            break;
                    }
                }
            }

            return xCalcSettings;
        }

		/// <summary>
		/// Outside central-unit mode the stored settings are replaced completely; in central-unit
		/// mode only the values are updated.
		/// </summary>
		private void UC_Event_UnitChanged()
		{
            if (!ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                return;
            }

            GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());
        }
	}
}
