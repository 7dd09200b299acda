/*
 * Hosts a form for the geometry of a V-shaped weir. The form has four unit-aware editors: opening
 * angle, feed-in width, overflow start height and channel height above the overflow. Each edit is
 * written into a G_VWeir_NF geometry, which was handed to a Q_VWeir_NF calculation at
 * construction. Each edit also notifies the host and saves the editors' units and values as XML
 * control settings under this control's fixed Guid. The geometry keeps MaxHeight as overflow
 * height plus channel height, and the form shows channel height as the difference between the two.
 */
namespace ValdeFen.WinComponents.Calculation
{
	using System;
	using System.Linq;

	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using ValdeFen.Utilities.StandardCalculations;
	using static ValdeFen.Common.Config;
	using ValdeFen.WinComponents.Units;

	/// <summary>
	/// Client control that exposes its geometry and calculation to the host through IClientControl.
	/// </summary>
	public class UC_VWeir_NF : NF_ClientUC, IClientControl, IHostControl
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so the host always sees the same
		/// geometry and calculation instances.
		/// </summary>
		Q_VWeir_NF	m_QMethod	= null;
		G_VWeir_NF	m_objGeometry = null;

		/// <summary>
		/// Unit and value holders that back the four editors; each BaseValue is what gets copied
		/// into the geometry and saved to settings.
		/// </summary>
		ApplStructure.NUnit	m_objAngle;
		ApplStructure.NUnit	m_objWeirHeight;
		ApplStructure.NUnit	m_objChannelWidth;
		ApplStructure.NUnit	m_objChannelHeight;

		/// <summary>
		/// Key for reading and writing this control's settings through the global API; changing it
		/// orphans previously saved settings.
		/// </summary>
		Guid		m_nID		= new Guid("A0ACB082-1FEE-4497-8C2C-9EC92FC11C9E");

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl la_Angle;
		private DevExpress.XtraEditors.LabelControl la_MaxHeight;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.LabelControl la_ChannelWidth;
		private DevExpress.XtraEditors.LabelControl la_OFHeight;
		private UC_NUnit UC_Angle;
		private UC_NUnit UC_WeirHeight;
		private UC_NUnit UC_ChannelWidth;
		private UC_NUnit UC_ChannelHeight;

		//------------------------------------------------------------------------------------

		public UC_VWeir_NF(Object objHost, Boolean bIsHC)
		{
			// The host is stored before anything else, because UC_Event_UnitChanged and the edit
			// handlers call back into it.
			m_objHost = objHost;

			InitializeComponent();

			m_QMethod	= new Q_VWeir_NF();
			m_objGeometry= new G_VWeir_NF();

			// The geometry must hold its default configuration before UnitInitialization, which
			// overwrites single values and falls back to defaults.
			m_objGeometry.Initialize(G_VWeir_NF.DefaultXMLConfig());

			((IStdCalculations)m_QMethod).Initialize((IStdProfiles)m_objGeometry);

			// The same instance is held both as m_QMethod and as the IStdCalculations the host
			// reads through IClientControl.Calculation.
			m_IStdCalculations = m_QMethod;

			// get the system units and measurements
			UnitInitialization(ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));

			// Runs after UnitInitialization so that defaults restored into the geometry on a
			// settings error are copied back into the editors.
			RefreshParameters();

			pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;

			// Saves the resulting configuration once at start-up, so a control with no stored
			// settings gets an entry.
			UC_Event_UnitChanged();

			// Chained assignment: all four editors are enabled only when bIsHC is false.
			UC_Angle.Enabled		= 
			UC_ChannelHeight.Enabled= 
			UC_ChannelWidth.Enabled	= 
			UC_WeirHeight.Enabled	= !bIsHC;
		}
		//------------------------------------------------------------------------------------

		private void UC_VWeir_NF_Load(object sender, EventArgs e)
		{
			// Labels are set from resources at load time rather than in InitializeComponent.
			la_Angle.Text			= Common.ResPropLabels.baOpeningAngle;
			la_ChannelWidth.Text	= Common.ResPropLabels.baFeedInWidth;
			la_MaxHeight.Text		= Common.ResPropLabels.baWeirHeight;
			la_OFHeight.Text		= Common.ResPropLabels.baStartOverflow;
		}
		//------------------------------------------------------------------------------------

		private void m_Dispose()
		{
		}
		//------------------------------------------------------------------------------------

		private void edtMaxHeigth_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The channel-height editor holds height above the overflow, so MaxHeight is
				// rebuilt by adding the current overflow height, e.g. 0.3 + 0.2 = 0.5.
				Double fValue = m_objChannelHeight.BaseValue;

				m_objGeometry.MaxHeight = fValue + m_objGeometry.OverflowHeight;

				if(m_objHost != null)
					((IHostControl)m_objHost).OnParameterChanged();

				((IHostControl)m_objHost).SendMessage(String.Empty);

				UC_Event_UnitChanged();
			}
			catch(Exception) {}
		}
		//------------------------------------------------------------------------------------

		private void edtAngle_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Only the angle is validated here, and any resulting message is sent to the host;
				// the other handlers send an empty message, which clears earlier text.
				Double fValue = m_objAngle.BaseValue;

				m_objGeometry.Angle = fValue;

				String sMessage = CheckParameter(((IStdProfiles)m_objGeometry).ValidateParameter(ValidationParameter.Angle, fValue), null);

				((IHostControl)m_objHost).SendMessage(sMessage);

				if(m_objHost != null)
					((IHostControl)m_objHost).OnParameterChanged();

				UC_Event_UnitChanged();
			}
			catch(Exception) {}
		}
		//------------------------------------------------------------------------------------

		private void edtChannelWidth_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				Double fValue = m_objChannelWidth.BaseValue;

				m_objGeometry.ChannelWidth = fValue;

				if(m_objHost != null)
					((IHostControl)m_objHost).OnParameterChanged();

				((IHostControl)m_objHost).SendMessage(String.Empty);

				UC_Event_UnitChanged();
			}
			catch(Exception) {}
		}
		//------------------------------------------------------------------------------------

		private void edtOFHeight_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Moving the overflow height keeps the channel height fixed and shifts MaxHeight
				// with it, e.g. overflow 0.2 to 0.25 with channel height 0.3 gives MaxHeight 0.55.
				Double fValue = m_objWeirHeight.BaseValue;

				m_objGeometry.OverflowHeight = fValue;


				m_objGeometry.MaxHeight = m_objGeometry.OverflowHeight + UC_ChannelHeight.BaseValue;


				if(m_objHost != null)
					((IHostControl)m_objHost).OnParameterChanged();

				UC_Event_UnitChanged();
			}
			catch(Exception) {}
		}

		//------------------------------------------------------------------------------------

		public String CheckParameter(List<ValidationErrors> cnErrors, ApplStructure.NUnit objBaseUnit)
		{
			// Builds one message from the reported error tags, each part followed by a space; a
			// null list or a list with none of the three handled tags yields an empty string.
			String sMessage = String.Empty;

			// no errors to handle
			if(cnErrors == null)
				return sMessage;

			// angle error (below defined min or max value of the angle)
			if(cnErrors.Contains(ValidationErrors.Angle))
			{
				// A copy of the angle unit's configuration converts limits into the user's current
				// display unit without touching the live editor value.
				ApplStructure.NUnit objTmpUnit = new ValdeFen.ApplStructure.NUnit( m_objAngle.CurrentConfigurationAsXML());

				// 20 and 110 in base units are reported as the lower and upper limits of the
				// allowed angle.
				objTmpUnit.BaseValue = 20;

				String sMinValue = String.Format("{0} [{1}]", objTmpUnit.DisplayValue.ToString(), objTmpUnit.DisplayUnit);

				objTmpUnit.BaseValue = 110;

				String sMaxValue = String.Format("{0} [{1}]", objTmpUnit.DisplayValue.ToString(), objTmpUnit.DisplayUnit);

				String sTmpErr = String.Format(Common.ResMessages.faVWeirAngle, sMinValue, sMaxValue);

				sMessage += sTmpErr + " ";
			}

			if(cnErrors.Contains(ValidationErrors.SuggestedHeight))
			{
				sMessage += Common.ResMessages.faVWeirHeight + " ";
			}


			// The height range runs from 0.05 above the overflow start up to MaxHeight. Its limits
			// are shown in the caller's unit when one is given, otherwise as plain meters with two
			// decimals.
			if(cnErrors.Contains(ValidationErrors.MaxHeight))
			{
				if(objBaseUnit != null)
				{
					ApplStructure.NUnit objTmpUnit = new ValdeFen.ApplStructure.NUnit(objBaseUnit.CurrentConfigurationAsXML());

					// E.g. overflow 0.2 gives a minimum of 0.25 in base units before conversion.
					objTmpUnit.BaseValue = 0.05 + m_objGeometry.OverflowHeight;

					String sMinValue = String.Format("{0} [{1}]", objTmpUnit.DisplayValue.ToString(), objTmpUnit.DisplayUnit);

					objTmpUnit.BaseValue = m_objGeometry.MaxHeight;

					String sMaxValue = String.Format("{0} [{1}]", objTmpUnit.DisplayValue.ToString(), objTmpUnit.DisplayUnit);

					String sTmpErr = String.Format(Common.ResMessages.faVWeirH, sMinValue, sMaxValue);

					sMessage += sTmpErr + " ";
				}
				else
				{
					// height range from overflow start + 50 mm up to the max height, in meters
					String sMinValue = String.Format("{0} [m]", (0.05 + m_objGeometry.OverflowHeight).ToString("f2"));
					// With MaxHeight 0.5 this reads "0.50 [m]", using the current culture's
					// decimal format.
					String sMaxValue = String.Format("{0} [m]", m_objGeometry.MaxHeight.ToString("f2"));

					String sTmpErr = String.Format(Common.ResMessages.faVWeirH, sMinValue, sMaxValue);

					sMessage += sTmpErr + " ";
				}
			}

			return sMessage;
		}
		//------------------------------------------------------------------------------------

		private void edtMaxHeigth_Enter(object sender, EventArgs e)
		{
			// Each Enter handler stores the geometry value as it was before editing, or NaN if no
			// geometry exists yet.
			m_fDummy = (m_objGeometry != null ? m_objGeometry.MaxHeight : Double.NaN);
		}
		//------------------------------------------------------------------------------------

		private void edtAngle_Enter(object sender, EventArgs e)
		{
			m_fDummy = (m_objGeometry != null ? m_objGeometry.Angle : Double.NaN);
		}
		//------------------------------------------------------------------------------------

		private void edtChannelWidth_Enter(object sender, EventArgs e)
		{
			m_fDummy = (m_objGeometry != null ? m_objGeometry.ChannelWidth : Double.NaN);
		}
		//------------------------------------------------------------------------------------

		private void edtOFHeight_Enter(object sender, EventArgs e)
		{
			m_fDummy = (m_objGeometry != null ? m_objGeometry.OverflowHeight : Double.NaN);
		}
		//------------------------------------------------------------------------------------

		private void RefreshParameters()
		{
			UC_Angle.BaseValue = m_objGeometry.Angle;
			UC_ChannelWidth.BaseValue = m_objGeometry.ChannelWidth;
			// Channel height is derived, not stored: MaxHeight 0.5 minus overflow 0.2 shows 0.3.
			UC_ChannelHeight.BaseValue = (m_objGeometry.MaxHeight - m_objGeometry.OverflowHeight);
			UC_WeirHeight.BaseValue = m_objGeometry.OverflowHeight; 
		}
		//------------------------------------------------------------------------------------

		private void UnitInitialization(System.Xml.Linq.XElement xLastSettings)
		{
			// One error flag is reused for all four quantities and reset after each check.
			Boolean bErr = false;

			// A separately initialized geometry supplies default values for any quantity whose
			// stored configuration reported an error.
			G_VWeir_NF objNewGeometry = new G_VWeir_NF();

			objNewGeometry.Initialize(G_VWeir_NF.DefaultXMLConfig());

			m_objChannelWidth = ControlConfig(m_nID, m_objChannelWidth, CalcControlNames.CW.ToString(), UnitCategories.length, out bErr);

			// The geometry takes the loaded value first; if ControlConfig flagged an error, it is
			// overwritten with the default just below, while the editor keeps the loaded unit.
			m_objGeometry.ChannelWidth = m_objChannelWidth.BaseValue;

			UC_ChannelWidth.Initialize(m_objChannelWidth);
			UC_ChannelWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtChannelWidth_EditValueChanged);
			UC_ChannelWidth.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bErr)
			{
				m_objGeometry.ChannelWidth = objNewGeometry.ChannelWidth;
				bErr = false;
			}


			m_objAngle = ControlConfig(m_nID, m_objAngle, CalcControlNames.A.ToString(), UnitCategories.angle, out bErr);

			m_objGeometry.Angle = m_objAngle.BaseValue;

			UC_Angle.Initialize(m_objAngle);
			UC_Angle.EventEditValueChanged += new Delegate_EditValueChanged(edtAngle_EditValueChanged);
			UC_Angle.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bErr)
			{
				m_objGeometry.Angle = objNewGeometry.Angle;
				bErr = false;
			}


			// The overflow height must load before the channel height, because MaxHeight below
			// adds m_objWeirHeight.BaseValue.
			m_objWeirHeight = ControlConfig(m_nID, m_objWeirHeight, CalcControlNames.OFH.ToString(), UnitCategories.length, out bErr);

			m_objGeometry.OverflowHeight = m_objWeirHeight.BaseValue;

			UC_WeirHeight.Initialize(m_objWeirHeight);
			UC_WeirHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtOFHeight_EditValueChanged);
			UC_WeirHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bErr)
			{
				m_objGeometry.OverflowHeight = objNewGeometry.OverflowHeight;
				bErr = false;
			}


			m_objChannelHeight = ControlConfig(m_nID, m_objChannelHeight, CalcControlNames.Z1B1.ToString(), UnitCategories.length, out bErr);

			// The fallback below restores the default MaxHeight as a whole, not the default
			// channel height.
			m_objGeometry.MaxHeight = m_objChannelHeight.BaseValue + m_objWeirHeight.BaseValue;

			UC_ChannelHeight.Initialize(m_objChannelHeight);
			UC_ChannelHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtMaxHeigth_EditValueChanged);
			UC_ChannelHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bErr)
			{
				m_objGeometry.MaxHeight = objNewGeometry.MaxHeight;
				bErr = false;
			}


			// With central units, the unit selectors are locked and only values stay editable.
			if(ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
			{
				UC_ChannelHeight.IsEnableUnitField = 
				UC_ChannelWidth.IsEnableUnitField = 
				UC_WeirHeight.IsEnableUnitField =
				UC_Angle.IsEnableUnitField = false;
			}
		}

		private System.Xml.Linq.XElement GetCurCtrlConfig()
		{
			// Builds this control's complete settings from scratch: a Control element with ID and
			// type, then one child per quantity.
			System.Xml.Linq.XElement xCfg = new System.Xml.Linq.XElement("Control",
										new System.Xml.Linq.XAttribute("ID", m_nID.ToString()),
										new System.Xml.Linq.XAttribute("Type", GetType().Name));

			// Each child is the unit's own configuration XML, tagged with the control name used to
			// match it on load and with its category, and holds the base value as text.
			System.Xml.Linq.XElement xTmpCW = new System.Xml.Linq.XElement(m_objChannelWidth.CurrentConfigurationAsXML());
			xTmpCW.Add(new System.Xml.Linq.XAttribute("CtrlName", CalcControlNames.CW.ToString()));
			xTmpCW.Add(new System.Xml.Linq.XAttribute("Category", m_objChannelWidth.Category));
			xTmpCW.Value = ToMeasurementValueString(m_objChannelWidth.BaseValue);

			xCfg.Add(xTmpCW);


			System.Xml.Linq.XElement xTmpCH = new System.Xml.Linq.XElement(m_objChannelHeight.CurrentConfigurationAsXML());
			xTmpCH.Add(new System.Xml.Linq.XAttribute("CtrlName", CalcControlNames.Z1B1.ToString()));
			xTmpCH.Add(new System.Xml.Linq.XAttribute("Category", m_objChannelHeight.Category));
			xTmpCH.Value = ToMeasurementValueString(m_objChannelHeight.BaseValue);

			xCfg.Add(xTmpCH);

			System.Xml.Linq.XElement xTmpA = new System.Xml.Linq.XElement(m_objAngle.CurrentConfigurationAsXML());
			xTmpA.Add(new System.Xml.Linq.XAttribute("CtrlName", CalcControlNames.A.ToString()));
			xTmpA.Add(new System.Xml.Linq.XAttribute("Category", m_objAngle.Category));
			xTmpA.Value = ToMeasurementValueString(m_objAngle.BaseValue);

			xCfg.Add(xTmpA);


			System.Xml.Linq.XElement xTmpOFH = new System.Xml.Linq.XElement(m_objWeirHeight.CurrentConfigurationAsXML());
			xTmpOFH.Add(new System.Xml.Linq.XAttribute("CtrlName", CalcControlNames.OFH.ToString()));
			xTmpOFH.Add(new System.Xml.Linq.XAttribute("Category", m_objWeirHeight.Category));
			xTmpOFH.Value = ToMeasurementValueString(m_objWeirHeight.BaseValue);

			xCfg.Add(xTmpOFH);

			return xCfg;
		}

		private System.Xml.Linq.XElement UpdateCurCtrlConfig()
		{
			// Used in central-unit mode: the stored unit settings are kept, and only the values
			// inside them are refreshed.
			System.Xml.Linq.XElement xCfg = ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);

			// With nothing stored yet, a full configuration is written first and read back, so the
			// loop below always has an element to update.
			if(xCfg == null)
			{
				ApplStructure.ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
				xCfg = ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
			}

			// Only Unit children that carry a CtrlName attribute are touched; a name that is not a
			// CalcControlNames member makes Enum.Parse throw.
			foreach(System.Xml.Linq.XElement xTmp in xCfg.Elements("Unit"))
			{
				if(xTmp.Attribute("CtrlName") != null)
				{
					CalcControlNames eTag = (CalcControlNames)Enum.Parse(typeof(CalcControlNames), xTmp.Attribute("CtrlName").Value);

					switch(eTag)
					{
						// FA and any unlisted names are left as stored.
						case CalcControlNames.FA: continue;
						case CalcControlNames.Z1B1:
							xTmp.Value = ToMeasurementValueString(m_objChannelHeight.BaseValue);
							break;
						case CalcControlNames.CW:
							xTmp.Value = ToMeasurementValueString(m_objChannelWidth.BaseValue);
							break;
						case CalcControlNames.A:
							xTmp.Value = ToMeasurementValueString(m_objAngle.BaseValue);
							break;
						case CalcControlNames.OFH:
							xTmp.Value = ToMeasurementValueString(m_objWeirHeight.BaseValue);
							break;
					
						default: continue;
					}
				}
			}

			return xCfg;
		}

		private void UC_Event_UnitChanged()
		{
			// Without central units, the whole configuration including unit choices is replaced.
			// With central units, only values are written into the existing settings.
			if(!ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
				ApplStructure.ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
			else
				ApplStructure.ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());

			if(m_objHost != null)
				((IHostControl)m_objHost).OnParameterChanged();
		}
		//------------------------------------------------------------------------------------

		void IClientControl.Dispose()
		{
			// Interface disposal goes to m_Dispose, which holds no cleanup code; component
			// disposal happens in the Dispose(bool) override.
			m_Dispose();
		}
		//------------------------------------------------------------------------------------

		void IClientControl.RefreshParameters()
		{
			RefreshParameters();
		}
		//------------------------------------------------------------------------------------

		String IClientControl.GetParameterCheckMessage(List<ValidationErrors> cnErrorTags, ApplStructure.NUnit objBaseUnit)
		{
			return CheckParameter(cnErrorTags, objBaseUnit);
		}
		//------------------------------------------------------------------------------------

		IStdProfiles IClientControl.Geometry
		{
			get
			{
				return m_objGeometry;
			}
		}

		IStdCalculations IClientControl.Calculation
		{
			get
			{
				return m_IStdCalculations;
			}
		}

		int IClientControl.Width
		{
			get
			{
				return Width;
			}
		}

		int IClientControl.Height
		{
			get
			{
				return Height;
			}
		}
		//------------------------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			// Standard disposal of designer components, done only on explicit disposal.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//------------------------------------------------------------------------------------

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_VWeir_NF));
			la_Angle			= new DevExpress.XtraEditors.LabelControl();
			la_MaxHeight		= new DevExpress.XtraEditors.LabelControl();
			pictureBox1			= new System.Windows.Forms.PictureBox();
			la_ChannelWidth		= new DevExpress.XtraEditors.LabelControl();
			la_OFHeight			= new DevExpress.XtraEditors.LabelControl();
			UC_Angle			= new UC_NUnit();
			UC_WeirHeight		= new UC_NUnit();
			UC_ChannelWidth		= new UC_NUnit();
			UC_ChannelHeight	= new UC_NUnit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			SuspendLayout();

			// la_Angle
			resources.ApplyResources(la_Angle, "la_Angle");
			la_Angle.Name = "la_Angle";

			// la_MaxHeight
			la_MaxHeight.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(la_MaxHeight, "la_MaxHeight");
			la_MaxHeight.Name = "la_MaxHeight";

			// pictureBox1
			pictureBox1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;

			// la_ChannelWidth
			resources.ApplyResources(la_ChannelWidth, "la_ChannelWidth");
			la_ChannelWidth.Name = "la_ChannelWidth";

			// la_OFHeight
			resources.ApplyResources(la_OFHeight, "la_OFHeight");
			la_OFHeight.Name = "la_OFHeight";

			// UC_Angle
			UC_Angle.BaseValue = Double.NaN;
			UC_Angle.DisplayValue = Double.NaN;
			UC_Angle.IsEnableEditField = true;
			UC_Angle.IsEnableUnitField = true;
			resources.ApplyResources(UC_Angle, "UC_Angle");
			UC_Angle.Name = "UC_Angle";
			UC_Angle.Unit = null;

			// UC_WeirHeight
			UC_WeirHeight.BaseValue = Double.NaN;
			UC_WeirHeight.DisplayValue = Double.NaN;
			UC_WeirHeight.IsEnableEditField = true;
			UC_WeirHeight.IsEnableUnitField = true;
			resources.ApplyResources(UC_WeirHeight, "UC_WeirHeight");
			UC_WeirHeight.Name = "UC_WeirHeight";
			UC_WeirHeight.Unit = null;

			// UC_ChannelWidth
			UC_ChannelWidth.BaseValue = Double.NaN;
			UC_ChannelWidth.DisplayValue = Double.NaN;
			UC_ChannelWidth.IsEnableEditField = true;
			UC_ChannelWidth.IsEnableUnitField = true;
			resources.ApplyResources(UC_ChannelWidth, "UC_ChannelWidth");
			UC_ChannelWidth.Name = "UC_ChannelWidth";
			UC_ChannelWidth.Unit = null;

			// UC_ChannelHeight
			UC_ChannelHeight.BaseValue = Double.NaN;
			UC_ChannelHeight.DisplayValue = Double.NaN;
			UC_ChannelHeight.IsEnableEditField = true;
			UC_ChannelHeight.IsEnableUnitField = true;
			resources.ApplyResources(UC_ChannelHeight, "UC_ChannelHeight");
			UC_ChannelHeight.Name = "UC_ChannelHeight";
			UC_ChannelHeight.Unit = null;

			// UC_VWeir_NF
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(UC_ChannelHeight);
			Controls.Add(UC_ChannelWidth);
			Controls.Add(UC_WeirHeight);
			Controls.Add(UC_Angle);
			Controls.Add(la_OFHeight);
			Controls.Add(la_ChannelWidth);
			Controls.Add(la_Angle);
			Controls.Add(la_MaxHeight);
			Controls.Add(pictureBox1);
			Name = "UC_VWeir_NF";
			Load += new System.EventHandler(UC_VWeir_NF_Load);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
