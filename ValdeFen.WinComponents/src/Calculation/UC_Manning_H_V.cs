/*
 * Presents and edits the inputs of a Manning height/velocity calculation: reference level,
 * reference velocity, critical level, its offset, an automatic-calculation switch and a number of
 * evaluation values. Defaults and limits come from the calculation parameter set "Manning_h_v",
 * and the unit-aware fields are bound to NUnit objects for metres and metres per second. Each
 * editor stores its value on Enter and, on Leave, registers an undo event with the host if the
 * value changed, tagged with this control's Guid; ProcessUndoRedo later filters by that Guid and
 * writes restored values back. ConfigureUserControl loads values from an XML element and keeps it,
 * and leaving the control writes the current state back into that same element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Resources;
using System.Globalization;
using System.Runtime.CompilerServices;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utils;
using ValdeFen.Utils.UndoAction;
using ValdeFen.Common.BusinessRules;
using ValdeFen.WinComponents;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Manning Calculation 
    /// </summary>
    public partial class UC_Manning_H_V : ClientControlBase, IHostControl, IClientControl
    {

        /// <summary>
        /// Selected Flume Changed Event
        /// Paramater Flume
        /// </summary>
        public event Delegate_SelectedFlumeChanged Event_SelectedFlumeChanged
        {
            // Synchronized locks on the instance during add and remove, so concurrent subscribe
            // and unsubscribe calls cannot lose a handler from the multicast delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { de += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { de -= value; }
        }
        //Subscribers of Event_SelectedFlumeChanged
        private Delegate_SelectedFlumeChanged de;

        /// <summary>
        /// Host that receives undo registrations and close requests; it stays null when the
        /// parameterless constructor is used, and every use checks for that.
        /// </summary>
        private IHostControl m_objHost;
        /// <summary>
        /// Name that FindP compares against, so it must be set right before each m_cParams.Find
        /// call.
        /// </summary>
        private string m_szFindNodeName;
        /// <summary>
        /// Parameter definitions read for "Manning_h_v", supplying the default, minimum and maximum
        /// values used in the constructor.
        /// </summary>
        private List<Param> m_cParams;

        /// <summary>
        /// The configurations of the geometries
        /// </summary>
        protected SortedDictionary<string, ValdeFen.Common.Config.Geometries> m_cGeometries;

        /// <summary>
        /// Element passed to ConfigureUserControl; UC_Manning_H_V_Leave writes the current values
        /// back into this same element.
        /// </summary>
        private XElement m_xConfig;
        private double m_fLastValue;          // Last value to register for undo/redo
        /// <summary>
        /// Integer counterpart of m_fLastValue for the evaluation-count editor, set on Enter and
        /// compared on Leave.
        /// </summary>
        private int m_nLastValue;
        /// <summary>
        /// Checked state of cbAuto captured on Enter and compared on Leave to decide whether an
        /// undo event is needed.
        /// </summary>
        private bool m_bLastAuto;

        /// <summary>
        /// Unit objects built in UnitInitialization, one instance per input field, so changing one
        /// field's unit does not touch another.
        /// </summary>
        private NUnit m_objRefLevel;
        private NUnit m_objRefVelocity;
        private NUnit m_objCritLevel;
        private NUnit m_objCritLevelOff;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UC_Manning_H_V()
        {
            // The Enter handler of cbAuto is subscribed here, while its CheckedChanged and Leave
            // handlers are wired in InitializeComponent.
            InitializeComponent();
            cbAuto.Enter += cbAuto_Enter;
            //Get a Unique ID
            m_nID = Guid.NewGuid();
            // Without a host or parameter set, only the unit fields are set up, each starting at
            // 0.
            UnitInitialization();
        }

        /// <summary>
        /// Constructor of the User Control
        /// </summary>
        /// <param name="objHost">Hosting parent control</param>
        public UC_Manning_H_V(IHostControl objHost, TimeRange objDefaultTimeRange)
        {
            InitializeComponent();

            cbAuto.Enter += cbAuto_Enter;
            m_objHost = objHost;
            m_nID = Guid.NewGuid();
            // Reads the parameter definitions for this calculation method; the lookups below
            // depend on it.
            m_cParams = ValdeFenAPI.GlobalAPI.ReadCalcParams("Manning_h_v");
            // The evaluation count is editable only in automatic mode, the same rule
            // cbAuto_CheckedChanged applies later.
            edtNEvalValues.Enabled = cbAuto.Checked;

            m_szFindNodeName = "nEvalVal";
            // List.Find calls FindP for each entry, which matches on the name set just above.
            Param pNEvalValues = m_cParams.Find(FindP);
            
            // SpinEdit limits are decimal, so the parameter's bounds are converted before
            // assignment.
            edtNEvalValues.Properties.MaxValue = (decimal)(double)pNEvalValues.Max;
            edtNEvalValues.Properties.MinValue = (decimal)(double)pNEvalValues.Min;
            edtNEvalValues.EditValue = pNEvalValues.Value;

            m_szFindNodeName = "HCrit";
            Param pHcrit = m_cParams.Find(FindP);
            // The parameter value is passed through its string form to ToMeasurementValue to get
            // the base value.
            UC_CriticalLevel.BaseValue = Config.ToMeasurementValue(pHcrit.Value.ToString(), "");

            m_szFindNodeName = "HCritOffset";
            Param pHcritOffset = m_cParams.Find(FindP);
            UC_HOffset.BaseValue = Config.ToMeasurementValue(pHcritOffset.Value.ToString(), "");

            // Subscribes to culture changes so the captions can be reloaded; Dispose removes this
            // subscription.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            // Cleared so that the first Dispose call unsubscribes the culture handler.
            m_IsDisposed = false;

            UnitInitialization();
        }

        #region Hosting Control Region - Subscribe to be hosted control

        /// <summary>
        /// Dispose of resources
        /// </summary>
        public void Dispose()
        {
            // The flag makes repeated calls no-ops, so the handler is removed and the base
            // disposed only once.
            if (m_IsDisposed) return;

            // A new delegate for the same method and target compares equal, so this removes the
            // handler subscribed in the constructor.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            base.Dispose();

            m_IsDisposed = true;
        }

        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, String szCulture)
        {
            // Looks up resources under the control's full type name in its own assembly, the same
            // resources InitializeComponent applies.
            ResourceManager rm = new ResourceManager("ValdeFen.WinComponents.Calculation.UC_Manning_H_V", typeof(UC_Manning_H_V).Assembly);
            // If the argument is not a CultureInfo, ci is null and GetString falls back to the
            // current UI culture.
            CultureInfo ci = cultureInfo as CultureInfo;
            cbAuto.Properties.Caption = rm.GetString("cbAuto.Properties.Caption", ci);
            laHcritical.Text = rm.GetString("laHcritical.Text", ci);
            laHoffset.Text = rm.GetString("laHoffset.Text", ci);
            laNrEvalValues.Text = rm.GetString("laNrEvalValues.Text", ci);
            laRefLevel.Text = rm.GetString("laRefLevel.Text", ci);
            laRefVel.Text = rm.GetString("laRefVel.Text", ci);
            // Releases the loaded resource sets, since a new manager is created on each culture
            // change.
            rm.ReleaseAllResources();
        }

        #endregion

        private void cbAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Auto mode on disables manual editing of reference level, reference velocity and
            // offset and enables the evaluation count; off reverses all four. The critical level
            // field is left unchanged.
            UC_RefLevel.IsEnableEditField = !(sender as CheckEdit).Checked;
            UC_RefVel.IsEnableEditField = !(sender as CheckEdit).Checked;
            edtNEvalValues.Enabled = (sender as CheckEdit).Checked;
            UC_HOffset.IsEnableEditField = !(sender as CheckEdit).Checked;
        }

        private void UC_Manning_H_V_Leave(object sender, EventArgs e)
        {
            // Keeps the stored configuration in step with the panel whenever focus leaves the
            // whole control.
            m_vSaveConfig(m_xConfig);     // Save the configuration visible on the control
        }

        private void edtRefLevel_Enter(object sender, EventArgs e)
        {
            // m_fLastValue is shared by the four level/velocity fields; this works because only
            // one field holds focus, and its Enter overwrites the value before its Leave compares.
            m_fLastValue = UC_RefLevel.BaseValue;
        }

        private void edtRefLevel_Leave(object sender, EventArgs e)
        {
            double value = UC_RefLevel.BaseValue;

            // Registers only on a real change, when undo recording is allowed and a host exists;
            // old and new values go as strings with m_nID. Example: Enter at 1.2, Leave at 1.5
            // sends H_ref_changed with the strings for 1.2 and 1.5.
            if (value != m_fLastValue && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
            {
                m_objHost.RegisterUndoEvent(UndoType.H_ref_changed, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(value), m_nID);
            }
        }

        private void edtRefVel_Enter(object sender, EventArgs e)
        {
            m_fLastValue = UC_RefVel.BaseValue;
        }

        private void edtRefVel_Leave(object sender, EventArgs e)
        {
            double value = UC_RefVel.BaseValue;

            // Same pattern as the reference level, recorded as V_ref_changed.
            if (value != m_fLastValue && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
            {
                m_objHost.RegisterUndoEvent(UndoType.V_ref_changed, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(value), m_nID);
            }
        }

        private void edtCriticalLevel_Enter(object sender, EventArgs e)
        {
            m_fLastValue = UC_CriticalLevel.BaseValue;
        }

        private void edtCriticalLevel_Leave(object sender, EventArgs e)
        {
            double value = UC_CriticalLevel.BaseValue;

            // Same pattern, recorded as H_crit_changed.
            if (value != m_fLastValue && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
            {
                m_objHost.RegisterUndoEvent(UndoType.H_crit_changed, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(value), m_nID);
            }
        }

        private void edtHOffset_Enter(object sender, EventArgs e)
        {
            m_fLastValue = UC_HOffset.BaseValue;
        }

        private void edtHOffset_Leave(object sender, System.EventArgs e)
        {
            double value = UC_HOffset.BaseValue;

            // Same pattern, recorded as H_crit_offset_changed.
            if (value != m_fLastValue && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
            {
                m_objHost.RegisterUndoEvent(UndoType.H_crit_offset_changed, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(value), m_nID);
            }
        }

        private void edtNEvalValues_Enter(object sender, EventArgs e)
        {
            // Enter parses EditValue while Leave parses the displayed Text; both must hold an
            // integer string, otherwise Int32.Parse throws a FormatException.
            m_nLastValue = Int32.Parse(edtNEvalValues.EditValue.ToString());
        }

        private void edtNEvalValues_Leave(object sender, EventArgs e)
        {
            int i = Int32.Parse(edtNEvalValues.Text.ToString());

            if (i != m_nLastValue && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
            {
                // Recorded as N_iterations_changed so ProcessUndoRedo can write the count back
                // into the spin editor.
                m_objHost.RegisterUndoEvent(UndoType.N_iterations_changed, Config.ToMeasurementValueString(m_nLastValue), Config.ToMeasurementValueString(i), m_nID);
            }
        }

        private void ddFlumes_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Records a flume change only when both old and new values are non-null, so a first
            // selection from an empty editor creates no undo entry.
            if (e.NewValue != null && e.OldValue != null)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.Flume_type_changed, e.OldValue.ToString(), e.NewValue.ToString(), m_nID);
                }
            }
        }

        private void cbAuto_Enter(object sender, EventArgs e)
        {
            m_bLastAuto = cbAuto.Checked;
        }

        private void cbAuto_Leave(object sender, EventArgs e)
        {
            // Old and new states are sent as "True" or "False" from bool.ToString, which
            // bool.Parse reads back in ProcessUndoRedo.
            if (cbAuto.Checked != m_bLastAuto && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
            {
                m_objHost.RegisterUndoEvent(UndoType.Auto_changed, m_bLastAuto.ToString(), cbAuto.Checked.ToString(), m_nID);
            }
        }

        private Boolean FindP(Param objPara)
        {
            // Exact, case-sensitive match on the parameter name.
            if (objPara.Name == m_szFindNodeName) return true;
            return false;
        }

        private void m_vClose(DialogResult result)
        {
            // Without a host there is nothing to close, so the request is dropped.
            if (m_objHost != null) m_objHost.Close(result);
        }

        private Boolean Notify_SelectedFlumeChanged(object sender, object item)
        {
            try
            {
                // With several subscribers, the result is the return value of the last one
                // invoked.
                if (de != null) return de(sender, item);
            }
            catch (Exception ex)
            {
                // A subscriber exception is reported as a user-level GUI error carrying its
                // message, and false is returned; false is also returned when nobody has
                // subscribed.
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.GUI, MsgAccess.User, ResMessages.erFlumeChange,
                    ex.Message));
            }
            return false;
        }

        private void m_vSaveConfig(XElement xCfg)
        {
            // Writes seven properties: four base values through ToMeasurementValueString, the auto
            // flag, the evaluation count from the editor's text, and the Guid, which lets a later
            // ConfigureUserControl restore the same identity so undo entries still match.
            Config.AddXmlDoubleProperty(xCfg, "RefLevel", Config.ToMeasurementValueString(UC_RefLevel.BaseValue));
            Config.AddXmlDoubleProperty(xCfg, "RefVelocity", Config.ToMeasurementValueString(UC_RefVel.BaseValue));
            Config.AddXmlDoubleProperty(xCfg, "CriticalHeight", Config.ToMeasurementValueString(UC_CriticalLevel.BaseValue));
            Config.AddXmlDoubleProperty(xCfg, "CriticalLevelOffset", Config.ToMeasurementValueString(UC_HOffset.BaseValue));
            Config.AddXmlBoolProperty(xCfg, "CalcAuto", cbAuto.Checked);
            Config.AddXmlDoubleProperty(xCfg, "NValues", edtNEvalValues.Text);
            Config.AddXmlStringProperty(xCfg, "ID", m_nID.ToString());
        }

        private void UnitInitialization()
        {
            //ref. level
            m_objRefLevel = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            // Level category for height-type fields; the reference velocity below uses the speed
            // category.
            m_objRefLevel.Category = Config.UnitCategories.Level.ToString();
            UC_RefLevel.Initialize(m_objRefLevel);
            // Each field starts at 0 in its base unit.
            UC_RefLevel.BaseValue = 0;
            //ref. velocity
            m_objRefVelocity = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m/s").CurrentConfigurationAsXML());
            m_objRefVelocity.Category = Config.UnitCategories.Speed.ToString();
            UC_RefVel.Initialize(m_objRefVelocity);
            UC_RefVel.BaseValue = 0;
            //crit. level
            m_objCritLevel = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objCritLevel.Category = Config.UnitCategories.Level.ToString();
            UC_CriticalLevel.Initialize(m_objCritLevel);
            UC_CriticalLevel.BaseValue = 0;
            //crit. level offset
            m_objCritLevelOff = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objCritLevelOff.Category = Config.UnitCategories.Level.ToString();
            UC_HOffset.Initialize(m_objCritLevelOff);
            UC_HOffset.BaseValue = 0;
        }

        #region IHostControl Members

        void IHostControl.Close(DialogResult result)
        {
            m_vClose(result);
        }

        void IHostControl.Save(object sender, object content)
        {
        }

        #endregion

        #region IClientControl Members

        /// <summary>
        /// Method for disposing the standard input user control
        /// </summary>
        void IClientControl.Dispose()
        {
            this.Dispose();
        }

        /// <summary>
        /// Method for configuring the user control from xml-element
        /// </summary>
        /// <param name="xCfg">Containing the configuration for the user control</param>
        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            //Gets the configuration for the ManningHV control
            if (xCfg.Attribute("Type").Value == Config.CalcMethods.ManningHV.ToString())
            {
                //Save the xml
                m_xConfig = xCfg;

                //Get the guid id
                if (xCfg.Attribute("ID") != null) m_nID = new Guid(xCfg.Attribute("ID").Value);

                // Property names match those written by m_vSaveConfig, so a saved element reloads
                // into the same fields.
                UC_CriticalLevel.BaseValue = Config.GetDoubleXMLProperty(xCfg, "CriticalHeight");
                UC_HOffset.BaseValue = Config.GetDoubleXMLProperty(xCfg, "CriticalLevelOffset");
                // NValues is stored as a double property and assigned to the spin editor as such.
                edtNEvalValues.EditValue = Config.GetDoubleXMLProperty(xCfg, "NValues");

                UC_RefLevel.BaseValue = Config.GetDoubleXMLProperty(xCfg, "RefLevel");
                UC_RefVel.BaseValue = Config.GetDoubleXMLProperty(xCfg, "RefVelocity");

                // Toggling true then false makes CheckedChanged fire at least once whatever the
                // prior state, so the editors' enabled states are refreshed and manual mode is
                // left unless CalcAuto says otherwise. Example: if already checked, the first
                // assignment raises nothing and the second fires.
                cbAuto.Checked = true;
                cbAuto.Checked = false;
                if (xCfg.Attribute("CalcAuto") != null)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case; other text throws a
                    // FormatException.
                    cbAuto.Checked = Convert.ToBoolean(xCfg.Attribute("CalcAuto").Value);
                }
            }
            else throw new Exception(ResMessages.erCfgElem);
        }

        /// <summary>
        /// Method for saving the user control configuration into xml-element
        /// </summary>
        /// <param name="xCfg">The usercontrols configuration element</param>
        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            m_vSaveConfig(xCfg);
        }

        /// <summary>
        ///  Method for processing undo and redo actions
        /// </summary>
        /// <param name="objUndoAction">Action object</param>
        /// <param name="xConfig">Configuration to restore</param>
        void IClientControl.ProcessUndoRedo(UndoAction objUndoAction, XElement xConfig)
        {
            // Ignores null actions and actions recorded by another instance, whose Guid differs
            // from m_nID.
            if (objUndoAction == null) return;
            if (objUndoAction.IDContainer.UCID != m_nID) return;

            // Sentinel values: a converted result equal to them is not written to the field.
            double dblValue = double.MinValue;
            bool autoValue = false;
            int ioValue = int.MinValue;
            switch (objUndoAction.Type)
            {
                case UndoType.Auto_changed:
                    // The "Value" element holds the state to restore; setting Checked also raises
                    // CheckedChanged, so the editors' enabled states follow.
                    autoValue = bool.Parse(xConfig.Element("Value").Value);
                    cbAuto.Checked = autoValue;
                    break;

                case UndoType.H_crit_changed:
                    dblValue = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                    if (dblValue != double.MinValue)
                    {
                       UC_CriticalLevel.BaseValue = dblValue;
                    }
                    break;

                case UndoType.H_crit_offset_changed:
                    dblValue = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                    if (dblValue != double.MinValue)
                    {
                       UC_HOffset.BaseValue = dblValue;
                    }
                    break;

                case UndoType.N_iterations_changed:
                    // int.Parse throws on non-integer text rather than returning int.MinValue, so
                    // the check below only skips an explicit int.MinValue.
                    ioValue = int.Parse(xConfig.Element("Value").Value);
                    if (ioValue != int.MinValue)
                    {
                        edtNEvalValues.EditValue = ioValue;
                    }
                    break;

                case UndoType.H_ref_changed:
                    dblValue = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                    if (dblValue != double.MinValue)
                    {
                        UC_RefLevel.BaseValue = dblValue;
                    }
                    break;

                case UndoType.V_ref_changed:
                    dblValue = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                    if (dblValue != double.MinValue)
                    {
                        UC_RefVel.BaseValue = dblValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the message of the user input check
        /// </summary>
        /// <returns>string</returns>
        string IClientControl.GetParameterCheckMessage(List<Config.ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            String szMessage = String.Empty;
            
            return szMessage;
        }

        /// <summary>
        /// Width
        /// </summary>
        int IClientControl.Width { get { return this.Width; } }
        /// <summary>
        /// Height
        /// </summary>
        int IClientControl.Height { get { return this.Height; } }

        #endregion
    }
}
