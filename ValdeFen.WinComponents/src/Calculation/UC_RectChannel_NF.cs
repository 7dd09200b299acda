/*
 * Provides a Windows Forms input panel for a rectangular channel with four values: channel width,
 * channel height, decline and absolute roughness. Each edit is written into a G_RectChannel_NF
 * geometry, which the Q_RectChannel_NF calculation was initialized with. The constructor builds
 * both objects and restores each field's unit object through ControlConfig under the control's
 * fixed ID. It then copies the geometry values back into the fields. Every edit takes the same
 * path: read the base value from the unit object, store it on the geometry, notify the host
 * through OnParameterChanged, then save the control settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Common;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;
using CalcControlNames = ValdeFen.Common.Config.CalcControlNames;
using UnitCategories = ValdeFen.Common.Config.UnitCategories;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Zusammenfassung für UC_RectCannel_NF.
	/// </summary>
	public class UC_RectChannel_NF : ValdeFen.WinComponents.Calculation.NF_ClientUC, IClientControl, IHostControl
	{
		#region Variables
		/// <summary>
		/// Fixed key under which this control's settings are read and written through GlobalAPI, so
		/// it must stay the same for stored settings to be found again.
		/// </summary>
		private System.Guid m_nID = new System.Guid("8B58A542-A886-458a-B39A-D55CC3D35E34");
		//Berechnungsobjekte
		private ValdeFen.Utilities.StandardCalculations.Q_RectChannel_NF	m_QMethod;
		/// <summary>
		/// Holds the current channel values; the calculation is initialized with this instance, so
		/// values set here are what the calculation sees.
		/// </summary>
		private ValdeFen.Utilities.StandardCalculations.G_RectChannel_NF	m_objGeometry;
		/// <summary>
		/// Unit objects created by ControlConfig and handed to the matching UC_NUnit fields; the
		/// edit handlers read their BaseValue rather than the field's.
		/// </summary>
		private ValdeFen.ApplStructure.NUnit	m_objChannelWidth; 
		private ValdeFen.ApplStructure.NUnit	m_objChannelHeight;
		private ValdeFen.ApplStructure.NUnit	m_objDecline;
        #endregion

         /// <summary>
         /// Zusammenfassung für UC_RectCannel_NF.
         /// </summary>
         public UC_RectChannel_NF(object objHost, bool bIsHC)
              {
                   // Kept for the edit handlers, which cast it to IHostControl; a null host means
                   // changes are stored but not reported.
                   m_objHost = objHost;
                   //
                   // Erforderlich für die Unterstützung des Windows Form-Designers
                   //
                   InitializeComponent();

					 m_QMethod = new ValdeFen.Utilities.StandardCalculations.Q_RectChannel_NF();
					 m_objGeometry = new ValdeFen.Utilities.StandardCalculations.G_RectChannel_NF();

					 // The geometry must be filled with defaults before the calculation is
					 // initialized with it and before UnitInitialization overwrites single values.
					 m_objGeometry.Initialize(ValdeFen.Utilities.StandardCalculations.G_RectChannel_NF.DefaultXMLConfig());
					 
                    ((IStdCalculations)m_QMethod).Initialize(m_objGeometry);
					 
                    // Exposed to the host through IClientControl.Calculation.
                    m_IStdCalculations = m_QMethod;
                                                              
                      //Unit-Initialisierung
                      UnitInitialization(GlobalAPI.GetControlSettings(m_nID));
                      //Parameter Übergabe
                      RefreshParameters();
					 
					 // Profile Bild
					 this.pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;

					 // Roughness ConstValue MessageBox
					 uC_Roughness.Event_ConfigValueChanged += new Delegate_ConfigValueChanged(edtRoughness_EditValueChanged);
					 uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
					 uC_Roughness.LoadDropDown();

					 // Writes the settings once at construction, so an entry for m_nID exists even
					 // before the user edits anything.
					 UC_Event_UnitChanged();

					 // When bIsHC is true, width and height stay read-only; decline and roughness
					 // stay editable.
					 UC_ChannelHeight.Enabled = !bIsHC;
					 UC_ChannelWidth.Enabled = !bIsHC;
              }
		
		private void UC_RectChannel_NF_Load(object sender, System.EventArgs e)
		{
			la_ChannelWidth.Text = ResPropLabels.baChannelWidth;
			la_Decline.Text = ResPropLabels.baDecline;
			la_Roughness.Text = ResPropLabels.baAbsRoughness;
			la_ChannelHeight.Text = ResPropLabels.baChannelHeight;
		}
		
		private void m_Dispose()
		{
			// Roughness ConstValue MessageBox
			uC_Roughness.Event_ConfigValueChanged -= new Delegate_ConfigValueChanged(edtRoughness_EditValueChanged);
		}

		#region EditValueChanged-Events
       	private void edtChannelWidth_EditValueChanged(object sender, System.EventArgs e) 
		{
			try
			{  
				// The value is taken from the shared unit object in its base unit, so the geometry
				// never holds a display-unit number.
				double temp = m_objChannelWidth.BaseValue;

				m_objGeometry.ChannelWidth = temp;

				// Order matters: the geometry is updated before the host is told, so the host sees
				// the new width; settings are saved last. If a step throws, the rest are skipped.
				if(m_objHost!= null)
					((IHostControl)m_objHost).OnParameterChanged();

				UC_Event_UnitChanged();
			}
			catch(Exception)
			{
			}
		}

		private void edtDecline_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double temp = m_objDecline.BaseValue;

				m_objGeometry.Decline = temp;

				if(m_objHost!= null)
					((IHostControl)m_objHost).OnParameterChanged();

				UC_Event_UnitChanged();
			}
			catch(Exception)
			{
			}
		}

		private void edtRoughness_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double temp = uC_Roughness.Unit.BaseValue;

				m_objGeometry.AbsRoughness = temp;

				if(m_objHost!= null)
					((IHostControl)m_objHost).OnParameterChanged();

				UC_Event_UnitChanged();
			}
			catch(Exception)
			{
			}
		}

		private void edtChannelHeight_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double temp = m_objChannelHeight.BaseValue;

				m_objGeometry.ChannelHeight = temp;

				if(m_objHost!= null)
					((IHostControl)m_objHost).OnParameterChanged();

				UC_Event_UnitChanged();
			}
			catch(Exception)
			{
			}
		}

		#endregion

		/// <summary>
		/// Remembers the geometry value as the field gains focus, or NaN if no geometry exists yet.
		/// </summary>
		private void edtChannelWidth_Enter(object sender, System.EventArgs e)
		{
			if(m_objGeometry != null)
				m_fDummy = m_objGeometry.ChannelWidth;
			else
				m_fDummy = double.NaN;
		}

		private void edtDecline_Enter(object sender, System.EventArgs e)
		{
			if(m_objGeometry != null)
				m_fDummy = m_objGeometry.Decline;
			else
				m_fDummy = double.NaN;
		}

		private void edtRoughness_Enter(object sender, System.EventArgs e)
		{
			if(m_objGeometry != null)
				m_fDummy = m_objGeometry.AbsRoughness;
			else
				m_fDummy = double.NaN;
		}

		#region RefreshParameters()
		/// <summary>
		/// Pushes geometry values into the fields; in the constructor this runs after
		/// UnitInitialization, so any default chosen there also appears in the UI.
		/// </summary>
		void RefreshParameters()
		{
			UC_ChannelWidth.BaseValue = m_objGeometry.ChannelWidth;
			UC_Decline.BaseValue = m_objGeometry.Decline;
			uC_Roughness.ConfigValue = m_objGeometry.AbsRoughness;
			UC_ChannelHeight.BaseValue = m_objGeometry.ChannelHeight;
		}

		void UnitInitialization(XElement xLastSettings)
		{
			bool bChanged = false;

			// A separately initialized default geometry, used only as the source of fallback
			// values below.
			ValdeFen.Utilities.StandardCalculations.G_RectChannel_NF	oComp = new G_RectChannel_NF();
			oComp.Initialize(G_RectChannel_NF.DefaultXMLConfig());

			//ChannelWidth
			m_objChannelWidth = ControlConfig(m_nID, m_objChannelWidth, CalcControlNames.ChannelWidth.ToString(), UnitCategories.Length, out bChanged);

			// The geometry first takes the unit object's value; if ControlConfig reported
			// bChanged, it is replaced by the default just below.
			m_objGeometry.ChannelWidth = m_objChannelWidth.BaseValue;

			UC_ChannelWidth.Initialize(m_objChannelWidth);
			// Handlers are attached after Initialize, so loading the unit object into the field is
			// not treated as a user edit.
			UC_ChannelWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtChannelWidth_EditValueChanged);
			UC_ChannelWidth.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bChanged)
			{
				m_objGeometry.ChannelWidth = oComp.ChannelWidth;
				bChanged = false;
			}

			//ChannelHeight
			m_objChannelHeight = ControlConfig(m_nID, m_objChannelHeight, CalcControlNames.ChannelHeight.ToString(), UnitCategories.Length, out bChanged);

			m_objGeometry.ChannelHeight = m_objChannelHeight.BaseValue;

			UC_ChannelHeight.Initialize(m_objChannelHeight);
			UC_ChannelHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtChannelHeight_EditValueChanged);
			UC_ChannelHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bChanged)
			{
				m_objGeometry.ChannelHeight = oComp.ChannelHeight;
				bChanged = false;
			}
			
			//Decline
			m_objDecline = ControlConfig(m_nID, m_objDecline, CalcControlNames.Decline.ToString(), UnitCategories.Percent, out bChanged);

			m_objGeometry.Decline = m_objDecline.BaseValue;

			UC_Decline.Initialize(m_objDecline);
			UC_Decline.EventEditValueChanged += new Delegate_EditValueChanged(edtDecline_EditValueChanged);
			UC_Decline.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bChanged)
			{
				m_objGeometry.Decline = oComp.Decline;
				bChanged = false;
			}

			//Roughness
			uC_Roughness.Unit = ControlConfig(m_nID, uC_Roughness.Unit, CalcControlNames.AbsRoughness.ToString(), UnitCategories.Length, out bChanged);

			m_objGeometry.AbsRoughness = uC_Roughness.Unit.BaseValue;

			uC_Roughness.UC_Unit.EventEditValueChanged += new Delegate_EditValueChanged(edtRoughness_EditValueChanged);
			uC_Roughness.UC_Unit.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

			if(bChanged)
			{
				m_objGeometry.AbsRoughness = oComp.AbsRoughness;
				bChanged = false;
			}

			// In central-unit mode the unit selectors of width, height and decline are locked; the
			// roughness selector is not changed here.
			if(GlobalAPI.UserSettings.IsCentralUnit)
			{
				this.UC_ChannelHeight.IsEnableUnitField = false;
				this.UC_ChannelWidth.IsEnableUnitField = false;
				this.UC_Decline.IsEnableUnitField = false;
			}
		}
		#endregion

		/// <summary>
		/// Builds a complete settings element from scratch. Each child is a copy of a unit object's
		/// XML with CtrlName and Category attributes added and the base value as its text.
		/// </summary>
		private XElement GetCurCtrlConfig()
		{
			//Neues Config File zusammenstellen
			XElement xCtrlConfig = new XElement("Control", new XAttribute("ID", m_nID.ToString()), new XAttribute("Type", this.GetType().Name));
								
			//ChannelWidth
			XElement xNUnitChannelWidth = new XElement(m_objChannelWidth.CurrentConfigurationAsXML());
			xNUnitChannelWidth.Add(new XAttribute("CtrlName", CalcControlNames.ChannelWidth.ToString()));
			xNUnitChannelWidth.Add(new XAttribute("Category", m_objChannelWidth.Category));
			// Stores the base value, so reloading does not depend on which display unit was
			// selected.
			xNUnitChannelWidth.Value = Config.ToMeasurementValueString(m_objChannelWidth.BaseValue);
			xCtrlConfig.Add(xNUnitChannelWidth);
	
			//ChannelHeight
			XElement xNUnitChannelHeight = new XElement(m_objChannelHeight.CurrentConfigurationAsXML());
			xNUnitChannelHeight.Add(new XAttribute("CtrlName", CalcControlNames.ChannelHeight.ToString()));
			xNUnitChannelHeight.Add(new XAttribute("Category", m_objChannelHeight.Category));
			xNUnitChannelHeight.Value = ValdeFen.Common.Config.ToMeasurementValueString(m_objChannelHeight.BaseValue);
			xCtrlConfig.Add(xNUnitChannelHeight);

			//Decline
			XElement xDecline = new XElement(m_objDecline.CurrentConfigurationAsXML());
			xDecline.Add(new XAttribute("CtrlName", CalcControlNames.Decline.ToString()));
			xDecline.Add(new XAttribute("Category", m_objDecline.Category));
			xDecline.Value = ValdeFen.Common.Config.ToMeasurementValueString(m_objDecline.BaseValue);
			xCtrlConfig.Add(xDecline);

			//Roughness
			XElement xAbsRoughness = new XElement(uC_Roughness.Unit.CurrentConfigurationAsXML());
			xAbsRoughness.Add(new XAttribute("CtrlName", CalcControlNames.AbsRoughness.ToString()));
			xAbsRoughness.Add(new XAttribute("Category", uC_Roughness.Unit.Category));
			xAbsRoughness.Value = ValdeFen.Common.Config.ToMeasurementValueString(uC_Roughness.Unit.BaseValue);
			xCtrlConfig.Add(xAbsRoughness);

			return xCtrlConfig;
		}

		/// <summary>
		/// Keeps the stored settings and only overwrites the value text of each child named Unit
		/// that carries a CtrlName. Other attributes, such as the stored unit, stay as they were.
		/// </summary>
		private XElement UpdateCurCtrlConfig()
		{
			//Aktuelle ControlConfig laden, falls vorhanden
			XElement xCurCtrlConfig = GlobalAPI.GetControlSettings(m_nID);

			//Wenn noch keine Config vorhanden, erstelle eine Default
			if(xCurCtrlConfig == null)
			{
				GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
				xCurCtrlConfig = GlobalAPI.GetControlSettings(m_nID);
			}

			//Aktuelle Konfig updaten
			foreach(XElement xComponent in xCurCtrlConfig.Elements("Unit"))
			{
				if(xComponent.Attribute("CtrlName") != null)
				{
					// Enum.Parse throws if the attribute text is not a CalcControlNames member;
					// members other than the four cases below leave the element unchanged.
					CalcControlNames nCtrlType = (CalcControlNames)Enum.Parse(typeof(CalcControlNames), xComponent.Attribute("CtrlName").Value);
	
					switch(nCtrlType)
					{
						case CalcControlNames.ChannelHeight:
							xComponent.Value = Config.ToMeasurementValueString(m_objChannelHeight.BaseValue);
							break;

						case CalcControlNames.ChannelWidth:
							xComponent.Value = Config.ToMeasurementValueString(m_objChannelWidth.BaseValue);
							break;

						case CalcControlNames.Decline:
							xComponent.Value = Config.ToMeasurementValueString(m_objDecline.BaseValue);
							break;

						case CalcControlNames.AbsRoughness:
							xComponent.Value = Config.ToMeasurementValueString(uC_Roughness.Unit.BaseValue);
							break;
					}
				}
			}

			return xCurCtrlConfig;
		}

		/// <summary>
		/// Without central units, the full current configuration, including the chosen units,
		/// replaces the stored one. With central units, only the values are refreshed inside the
		/// stored configuration.
		/// </summary>
		private void UC_Event_UnitChanged()
		{
			if(!GlobalAPI.UserSettings.IsCentralUnit)
				GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());   //Speichern
			else
				GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());	//Speichern
		}

		#region IClientControl-Members

		ValdeFen.Utilities.StandardCalculations.IStdProfiles IClientControl.Geometry
		{
			get	{ return m_objGeometry; }
		}

		ValdeFen.Utilities.StandardCalculations.IStdCalculations IClientControl.Calculation
		{
			get	{ return m_IStdCalculations; }
		}

		/// <summary>
		/// FreeFlow enables roughness and both decline parts; FlumeSize disables them. Any other
		/// mode leaves the enabled states as they are.
		/// </summary>
		void IClientControl.UpdateVisibilityStatus(ValdeFen.Common.Config.CalculationMode nCalcMode)
		{
			switch(nCalcMode)
			{
				case ValdeFen.Common.Config.CalculationMode.FreeFlow:
					uC_Roughness.Enabled = true;
					UC_Decline.IsEnableEditField = true;
					UC_Decline.IsEnableUnitField = true;
					break;
				case ValdeFen.Common.Config.CalculationMode.FlumeSize:
					uC_Roughness.Enabled = false;
					UC_Decline.IsEnableEditField = false;
					UC_Decline.IsEnableUnitField = false;
					break;
			}
		}

		void IClientControl.Dispose()
		{
			// Detaches the roughness handler; a new delegate with the same target and method
			// removes the one added in the constructor.
			m_Dispose();
		}

		void IClientControl.RefreshParameters()
		{
			RefreshParameters();
		}

		/* Control Base Members*/
		int IClientControl.Width
		{
			get { return this.Width; }
		}
		int IClientControl.Height
		{
			get { return this.Height; }
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Benötigte Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only when called from Dispose(); base.Dispose runs in
			// both cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der 
		/// Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_RectChannel_NF));
			this.la_ChannelWidth = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.la_Decline = new DevExpress.XtraEditors.LabelControl();
			this.la_Roughness = new DevExpress.XtraEditors.LabelControl();
			this.uC_Roughness = new ValdeFen.WinComponents.Calculation.UC_ConstValue();
			this.la_ChannelHeight = new DevExpress.XtraEditors.LabelControl();
			this.UC_ChannelWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
			this.UC_Decline = new ValdeFen.WinComponents.Units.UC_NUnit();
			this.UC_ChannelHeight = new ValdeFen.WinComponents.Units.UC_NUnit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// la_ChannelWidth
			// 
			resources.ApplyResources(this.la_ChannelWidth, "la_ChannelWidth");
			this.la_ChannelWidth.Name = "la_ChannelWidth";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// la_Decline
			// 
			resources.ApplyResources(this.la_Decline, "la_Decline");
			this.la_Decline.Name = "la_Decline";
			// 
			// la_Roughness
			// 
			resources.ApplyResources(this.la_Roughness, "la_Roughness");
			this.la_Roughness.Name = "la_Roughness";
			// 
			// uC_Roughness
			// 
			this.uC_Roughness.ConfigValue = 0D;
			resources.ApplyResources(this.uC_Roughness, "uC_Roughness");
			this.uC_Roughness.Name = "uC_Roughness";
			this.uC_Roughness.Type = ValdeFen.WinComponents.Calculation.UC_ConstValue.ConfigTypes.Roughness;
			// 
			// la_ChannelHeight
			// 
			resources.ApplyResources(this.la_ChannelHeight, "la_ChannelHeight");
			this.la_ChannelHeight.Name = "la_ChannelHeight";
			// 
			// UC_ChannelWidth
			// 
			this.UC_ChannelWidth.BaseValue = double.NaN;
			this.UC_ChannelWidth.DisplayValue = double.NaN;
			this.UC_ChannelWidth.IsEnableEditField = true;
			this.UC_ChannelWidth.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_ChannelWidth, "UC_ChannelWidth");
			this.UC_ChannelWidth.Name = "UC_ChannelWidth";
			this.UC_ChannelWidth.Unit = null;
			// 
			// UC_Decline
			// 
			this.UC_Decline.BaseValue = double.NaN;
			this.UC_Decline.DisplayValue = double.NaN;
			this.UC_Decline.IsEnableEditField = true;
			this.UC_Decline.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_Decline, "UC_Decline");
			this.UC_Decline.Name = "UC_Decline";
			this.UC_Decline.Unit = null;
			// 
			// UC_ChannelHeight
			// 
			this.UC_ChannelHeight.BaseValue = double.NaN;
			this.UC_ChannelHeight.DisplayValue = double.NaN;
			this.UC_ChannelHeight.IsEnableEditField = true;
			this.UC_ChannelHeight.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_ChannelHeight, "UC_ChannelHeight");
			this.UC_ChannelHeight.Name = "UC_ChannelHeight";
			this.UC_ChannelHeight.Unit = null;
			// 
			// UC_RectChannel_NF
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.UC_ChannelHeight);
			this.Controls.Add(this.UC_Decline);
			this.Controls.Add(this.UC_ChannelWidth);
			this.Controls.Add(this.la_ChannelHeight);
			this.Controls.Add(this.uC_Roughness);
			this.Controls.Add(this.la_Roughness);
			this.Controls.Add(this.la_Decline);
			this.Controls.Add(this.la_ChannelWidth);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UC_RectChannel_NF";
			this.Load += new System.EventHandler(this.UC_RectChannel_NF_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private DevExpress.XtraEditors.LabelControl la_ChannelWidth;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.LabelControl la_Decline;
		private DevExpress.XtraEditors.LabelControl la_Roughness;
		/// <summary>
		/// Unlike the other inputs, roughness uses a UC_ConstValue with a drop-down filled by
		/// LoadDropDown in the constructor.
		/// </summary>
		private UC_ConstValue uC_Roughness;
		private DevExpress.XtraEditors.LabelControl la_ChannelHeight;
		private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelWidth;
		private ValdeFen.WinComponents.Units.UC_NUnit UC_Decline;
		private ValdeFen.WinComponents.Units.UC_NUnit UC_ChannelHeight;

		#endregion
	}
}
