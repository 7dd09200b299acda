/*
 * A WinForms control that edits the radius, decline and absolute roughness of a K800-type
 * G_ATVProfile_NF geometry and uses it to drive a Q_ATVProfile flow calculation. The constructor
 * builds the geometry and calculation, then UnitInitialization loads the stored unit settings for
 * each input, subscribes its value and unit events, and falls back to a Standard-type profile's
 * defaults when loading reports an error. Each edit writes the input's base value into the shared
 * geometry, tells the host through IHostControl.OnParameterChanged and saves the settings again
 * through UC_Event_UnitChanged. The IClientControl members let the host reach the geometry, the
 * calculation and the control's size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using System.Xml.Linq;
using ValdeFen.Utilities.StandardCalculations;
using static ValdeFen.Common.Config;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;
using ValdeFen.Common;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.Calculation
{
  public partial class UC_Egg3R_NF : NF_ClientUC, IClientControl, IHostControl
  {
    /// <summary>
    /// Calculation object that is also handed to the host as m_IStdCalculations; it is initialized
    /// with m_objGeometry, so edits to the geometry reach it.
    /// </summary>
    private Q_ATVProfile m_QMethod;
    private G_ATVProfile_NF m_objGeometry;
    /// <summary>
    /// Unit-aware values behind UC_Radius and UC_Decline. They stay null until UnitInitialization
    /// assigns them, and GetCurCtrlConfig and UpdateCurCtrlConfig read them.
    /// </summary>
    private NUnit m_objRadius;
    private NUnit m_objDecline;

    public UC_Egg3R_NF(
      object objHost,
      bool bIsHC)
    {
      // Object of Owner GUI
      m_objHost = objHost;

      // Must run before any child control is touched, because the unit setup, event wiring and
      // RefreshParameters below all use the designer-created controls.
      InitializeComponent();

      // create profile object and set in the UCcombo
      m_QMethod = new Q_ATVProfile();
      // The type is passed to the constructor and set again after Initialize with the default XML
      // config, so the geometry ends up K800 whatever that config holds.
      m_objGeometry = new G_ATVProfile_NF(ATVTableTypes.K800);
      m_objGeometry.Initialize(G_ATVProfile_NF.DefaultXMLConfig());
      m_objGeometry.ATVType = ATVTableTypes.K800;
      m_QMethod.Initialize(m_objGeometry);
      m_IStdCalculations = m_QMethod;

      this.pictureBox1.Image = m_objGeometry.GeometryImage;

      // initialize the units
      UnitInitialization(ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));

      // subscribing to configuration value event
      uC_Roughness.Event_ConfigValueChanged +=
        new Delegate_ConfigValueChanged(edtRoughness_EditValueChanged);
      // LoadDropDown comes after Type is set, so the roughness list is filled for the Roughness
      // category.
      uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
      uC_Roughness.LoadDropDown();

      // Runs after UnitInitialization so the editors show the geometry's values, including any
      // fallback defaults written there after a failed settings load.
      RefreshParameters();

      // Saves the control's settings once at startup, which creates a stored entry for m_nID if
      // none existed.
      UC_Event_UnitChanged();

      // Radius editing is switched on or off only here; UpdateVisibilityStatus leaves UC_Radius
      // alone.
      if (bIsHC)
        this.UC_Radius.Enabled = false;
      else
        this.UC_Radius.Enabled = true;
    }

    #region _private methods_

    private void UC_Egg3R_NF_Load(
      object sender,
      EventArgs e)
    {
      // Captions come from the label resource class on load and replace the texts applied from the
      // designer resources.
      this.la_Decline.Text = ResPropLabels.baDecline;
      this.la_Radius.Text = ResPropLabels.baRadius;
      this.la_Roughness.Text = ResPropLabels.baAbsRoughness;
    }

    private void m_Dispose()
    {
    }

    private void edtRadius_EditValueChanged_1(
      object sender,
      EventArgs e)
    {
      // Any exception while applying the value, notifying the host or saving settings is caught
      // and ignored, so a failure can leave the geometry updated but the host not told.
      try
      {
        double dVal = this.UC_Radius.BaseValue;
        m_objGeometry.Radius = dVal;

        if (m_objHost != null)
          ((IHostControl)m_objHost).OnParameterChanged();

        UC_Event_UnitChanged();
      }
      catch (Exception ex)
      {
      }
    }

    private void edtDecline_EditValueChanged(
      object sender,
      EventArgs e)
    {
      try
      {
        double dVal = this.UC_Decline.BaseValue;
        m_objGeometry.Decline = dVal;

        if (m_objHost != null)
          ((IHostControl)m_objHost).OnParameterChanged();

        UC_Event_UnitChanged();
      }
      catch (Exception ex)
      {
      }
    }

    private void edtRoughness_EditValueChanged(
      object sender,
      EventArgs e)
    {
      try
      {
        // Reads the base value from the roughness control's unit object, not from its displayed
        // value, so the geometry always gets base units.
        double dVal = this.uC_Roughness.Unit.BaseValue;

        // stepping it into profile geometry base units.
        m_objGeometry.AbsRoughness = dVal;

        if (m_objHost != null)
          ((IHostControl)m_objHost).OnParameterChanged();

        UC_Event_UnitChanged();
      }
      catch (Exception ex)
      {
      }
    }

    private void RefreshParameters()
    {
      // Copies geometry values into the editors as base values, so each editor converts them to
      // its selected unit for display.
      this.UC_Radius.BaseValue = m_objGeometry.Radius;
      this.UC_Decline.BaseValue = m_objGeometry.Decline;

      // update for roughness user control.
      this.uC_Roughness.ConfigValue = m_objGeometry.AbsRoughness;
    }

    private void UnitInitialization(XElement xLastSettings)
    {
      // Note: this function should be executed exactly once!
      Boolean bErrorOccurred = false;
      // Throwaway Standard-type profile whose default Radius, Decline and AbsRoughness are used
      // only as fallbacks when a setting fails to load.
      G_ATVProfile_NF tp = new G_ATVProfile_NF(ATVTableTypes.Standard);
      tp.Initialize(G_ATVProfile_NF.DefaultXMLConfig());

      #region _Radius_

      // Returns the NUnit for this control's Radius setting from the settings stored under m_nID,
      // with Length as its category, and raises bErrorOccurred when loading fails.
      m_objRadius = NF_ClientUC.ControlConfig(m_nID, m_objRadius,
            CalcControlNames.Radius.ToString(), UnitCategories.Length,
            out bErrorOccurred);
      // The loaded value goes into the geometry before the error check, so on failure the fallback
      // below replaces it in the geometry while UC_Radius still holds the loaded NUnit until
      // RefreshParameters runs.
      m_objGeometry.Radius = m_objRadius.BaseValue;
      this.UC_Radius.Initialize(m_objRadius);

      this.UC_Radius.EventEditValueChanged +=
  new Delegate_EditValueChanged(edtRadius_EditValueChanged_1);
      this.UC_Radius.EventUnitChanged +=
            new Delegate_UnitChanged(UC_Event_UnitChanged);

      if (bErrorOccurred)
      {
        m_objGeometry.Radius = tp.Radius;

        // reset flag
        bErrorOccurred = false;
      }

      #endregion

      #region _Decline_

      // Same load, subscribe and fall back sequence as for the radius, keyed by the Decline
      // control name.
      m_objDecline = NF_ClientUC.ControlConfig(m_nID, m_objDecline,
            CalcControlNames.Decline.ToString(), UnitCategories.Roughness,
            out bErrorOccurred);
      m_objGeometry.Decline = m_objDecline.BaseValue;
      this.UC_Decline.Initialize(m_objDecline);

      this.UC_Decline.EventEditValueChanged +=
            new Delegate_EditValueChanged(edtDecline_EditValueChanged);
      this.UC_Decline.EventUnitChanged +=
            new Delegate_UnitChanged(UC_Event_UnitChanged);

      if (bErrorOccurred)
      {
        m_objGeometry.Decline = tp.Decline;

        // reset flag
        bErrorOccurred = false;
      }

      #endregion

      // _Roughness_
      uC_Roughness.Unit = NF_ClientUC.ControlConfig(m_nID,
            uC_Roughness.Unit, CalcControlNames.AbsRoughness.ToString(),
            UnitCategories.Length, out bErrorOccurred);
      // Roughness keeps its NUnit in uC_Roughness.Unit instead of a field here, and its edit
      // events are subscribed on the embedded UC_Unit editor.
      m_objGeometry.AbsRoughness = uC_Roughness.Unit.BaseValue;

      // subscribe to value and unit change events
      uC_Roughness.UC_Unit.EventEditValueChanged += new Delegate_EditValueChanged(
            edtRoughness_EditValueChanged);
      uC_Roughness.UC_Unit.EventUnitChanged +=
            new Delegate_UnitChanged(UC_Event_UnitChanged);

      if (bErrorOccurred)
      {
        m_objGeometry.AbsRoughness = tp.AbsRoughness;

        // reset flag
        bErrorOccurred = false;
      }

      // With central units on, users cannot change units per field, and UC_Event_UnitChanged then
      // refreshes only the stored values.
      if (ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
      {
        // individual changes are not supported
        UC_Radius.IsEnableUnitField = false;
        uC_Roughness.UC_Unit.IsEnableUnitField = false;
        UC_Decline.IsEnableUnitField = false;      
      }
    }

    /// <summary>
    /// Gets the control config xml code.
    /// </summary>
    /// <returns></returns>
    private XElement GetCurCtrlConfig()
    {
      // Root element identifies the settings by the control's GUID and its runtime type name.
      XElement xSettings = new XElement("Control",
        new XAttribute("ID", m_nID.ToString()),
        new XAttribute("Type", this.GetType().Name));

      // Each child starts as a copy of the unit's own configuration XML, is tagged with CtrlName
      // and Category so UpdateCurCtrlConfig can match it, and carries the base value as text.
      XElement xElement1 = new XElement(
            m_objRadius.CurrentConfigurationAsXML());
      xElement1.Add(new XAttribute("CtrlName",
            CalcControlNames.Radius.ToString()));
      xElement1.Add(new XAttribute("Category",
            m_objRadius.Category));
      xElement1.Value = m_objRadius.BaseValue.ToMeasurementValueString();
      xSettings.Add(xElement1);

      XElement xElement2 = new XElement(
            m_objDecline.CurrentConfigurationAsXML());
      xElement2.Add(new XAttribute("CtrlName",
            CalcControlNames.Decline.ToString()));
      xElement2.Add(new XAttribute("Category",
            m_objDecline.Category));
      xElement2.Value = m_objDecline.BaseValue.ToMeasurementValueString();
      xSettings.Add(xElement2);

      XElement xElement3 = new XElement(
            this.uC_Roughness.Unit.CurrentConfigurationAsXML());
      xElement3.Add(new XAttribute("CtrlName",
            CalcControlNames.AbsRoughness.ToString()));
      xElement3.Add(new XAttribute("Category",
            this.uC_Roughness.Unit.Category));
      xElement3.Value = this.uC_Roughness.UC_Unit.BaseValue.ToMeasurementValueString();
      xSettings.Add(xElement3);

      return xSettings;
    }

    /// <summary>
    /// Refreshes only the value text of the stored Unit elements and leaves their stored unit
    /// choices untouched; if nothing is stored yet, a full configuration is saved and read back
    /// first.
    /// </summary>
    private XElement UpdateCurCtrlConfig()
    {
      // variable declaration
      XElement xCtrl = ValdeFenAPI.GlobalAPI.GetControlSettings(
            m_nID);
      if (xCtrl == null)
      {
        ApplStructure.ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID,
              this.GetCurCtrlConfig());
        xCtrl = ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(
              m_nID);
      }

      // take over the selected unit
      CalcControlNames nCtrlName;
      foreach (XElement xElement in xCtrl.Elements("Unit"))
      {
        if (xElement.Attribute("CtrlName") == null)
          continue;

        // Enum.Parse throws on a CtrlName that is not a CalcControlNames member; a valid name
        // other than the three handled below is skipped by the switch.
        nCtrlName = (CalcControlNames)Enum.Parse(typeof(CalcControlNames),
              xElement.Attribute("CtrlName").Value);

        switch (nCtrlName)
        {
          case CalcControlNames.Radius:
            xElement.Value = m_objRadius.BaseValue.ToMeasurementValueString();
            break;
          case CalcControlNames.Decline:
            xElement.Value = m_objDecline.BaseValue.ToMeasurementValueString();
            break;
          case CalcControlNames.AbsRoughness:
            xElement.Value = this.uC_Roughness.Unit.BaseValue.ToMeasurementValueString();
            break;
        }
      }

      return xCtrl;
    }

    private void UC_Event_UnitChanged()
    {
      // Without central units the whole configuration, unit choice included, is rebuilt and saved;
      // with them only the values inside the stored configuration are updated.
      if (ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit == false)
      {
        ValdeFenAPI.GlobalAPI.SetControlSettings(
              m_nID, this.GetCurCtrlConfig());
      }
      else
      {
        ValdeFenAPI.GlobalAPI.SetControlSettings(
              m_nID, this.UpdateCurCtrlConfig());
      }
    }
    #endregion

    #region IClientControl Member Functions

    void IClientControl.Dispose()
    {
      this.m_Dispose();
    }

    void IClientControl.UpdateVisibilityStatus(CalculationMode nCalcMode)
    {
      // Q_hu mode enables roughness and decline, h_Q mode disables them, and any other mode leaves
      // their current state.
      switch (nCalcMode)
      {
        case CalculationMode.Cm_Q_hu:
          this.uC_Roughness.Enabled = true;
          this.UC_Decline.Enabled = true;
          break;
        case CalculationMode.Cm_h_Q:
          // editing is not possible, because it's an inverse function f(h) = Q
          this.uC_Roughness.Enabled = false;
          this.UC_Decline.Enabled = false;
          break;
        default:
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

    /// <summary>
    /// Width and Height pass through the control's own size so the host can lay it out through the
    /// interface.
    /// </summary>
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
