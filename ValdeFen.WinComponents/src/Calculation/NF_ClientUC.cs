/*
 * Provides a base user control for calculation clients that satisfies the IHostControl and
 * IClientControl contracts, mostly with explicit members that do nothing or return null. It holds
 * state for derived controls: the change flag, the calculation reference, an untyped host
 * reference and a scratch double. It also has two static helpers. BuildErrorString joins
 * validation tags into one string. ControlConfig builds an NUnit for a named control from the
 * stored control settings, the central unit of a category, or a fixed default unit per category,
 * and tells the caller whether a value still has to be loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using static ValdeFen.Common.Config;
using ValdeFen.Utils;
using UndoAction = ValdeFen.Utils.UndoAction;
using DevExpress.XtraEditors.Controls;
using ValdeFen.Utilities.StandardCalculations;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Basic ClientControl with some often necessary functions
    /// </summary>
    public class NF_ClientUC : XtraUserControl, IHostControl, IClientControl
    {
        // ===========================================================================
        /// <summary>
        /// Indicates if the userinterface has changed after last save state
        /// </summary>
        protected bool m_bIsChanged;
        /// <summary>
        /// Reference to the caluclation unit
        /// </summary>
        protected IStdCalculations m_IStdCalculations;
        /// <summary>
        /// Reference to the Clientcontrol manager
        /// </summary>
        protected Object m_objHost;
        /// <summary>
        /// Dummy to take up return values (should avoid typing)
        /// </summary>
        protected double m_fDummy;

        private System.ComponentModel.IContainer components;

        public NF_ClientUC()
        {
            InitializeComponent();
        }

        #region IHostControl

        /// <summary>
        /// Every IHostControl member in this region is an explicit, empty implementation, so calls
        /// made through the interface have no effect unless a derived class re-implements the
        /// interface.
        /// </summary>
        void IHostControl.Close(DialogResult result)
        {
        }

        void IHostControl.Save(Object sender, Object content)
        {
        }

        void IHostControl.RegisterUndoEvent(UndoAction.UndoType nType, string szLastValue, string szNewValue, Guid nID)
        {
        }

        void IHostControl.OnParameterChanged()
        {
        }

        void IHostControl.SendMessage(string szMessage)
        {
        }
        #endregion

        #region IClientControl

        /// <summary>
        /// Both accessors discard the handler, so subscribing through IClientControl registers
        /// nothing and this class never raises the event.
        /// </summary>
        event Delegate_SelectedFlumeChanged IClientControl.Event_SelectedFlumeChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Forwards to Component.Dispose(), which ends in the Dispose(bool) override below with
        /// disposing set to true.
        /// </summary>
        void IClientControl.Dispose()
        {
            this.Dispose();
            return;
        }

        System.Windows.Forms.UserControl IClientControl.GetUserControl()
        {
            return (UserControl)this;
        }

        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
        }

        /// <summary>
        /// No validation is done here: the result is null whatever series are passed.
        /// </summary>
        MeasurementSeries IClientControl.ProcessValidation(ValdeFen.Common.TimeRange objTimeRange, params MeasurementSeries[] cSeriesArgs)
        {
            return null;
        }


        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
        }

        void IClientControl.ProcessUndoRedo(UndoAction.UndoAction objUndo, XElement xConfig)
        {
        }

        void IClientControl.UpdateVisibilityStatus(CalculationMode nCalcMode)
        {
        }

        void IClientControl.RefreshParameters()
        {
        }

        string IClientControl.GetParameterCheckMessage(List<ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            return string.Empty;
        }

        IStdProfiles IClientControl.Geometry
        {
            get { return null; }
        }

        /// <summary>
        /// Returns null even after the public Calculation property has been set, so callers going
        /// through IClientControl do not see m_IStdCalculations.
        /// </summary>
        IStdCalculations IClientControl.Calculation
        {
            get { return null; }
        }
        #endregion
        
        #region ToolsFunction

        /// <summary>
        /// InvalidValue handler that only replaces the editor's error text with the shared
        /// invalid-number-format message; it is protected so derived controls can attach it to
        /// their editors.
        /// </summary>
        protected void edt_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ValdeFen.Common.ResMessages.erInvalidNumberFormat;
        }

        /// <summary>
        /// Each tag is appended after a space, so ["A","B"] gives " A B" with a leading space. A
        /// null or empty list gives string.Empty.
        /// </summary>
        public static string BuildErrorString(List<string> cszErrorTags)
        {
            string szTags = string.Empty;
            if (cszErrorTags != null && cszErrorTags.Count > 0)
            {
                foreach (string szTag in cszErrorTags)
                {
                    try
                    {
                        szTags = string.Format("{0} {1}", szTags, szTag);
                    }
                    catch (Exception) { }
                }
            }
            return szTags;
        }

        /// <summary>
        /// Builds the unit for control szCtrlName under settings key nID. In central mode the
        /// configuration comes from the central unit of nCategory. Otherwise it comes from the
        /// control's stored Unit element, and without one from a fixed default unit for the
        /// category. The stored element's text, if not empty, becomes BaseValue; otherwise
        /// bLoadValue is set to true so the caller knows no value was restored. The result is a
        /// newly built NUnit.
        /// </summary>
        public static NUnit ControlConfig(Guid nID, NUnit objDestinationUnit, string szCtrlName, ValdeFen.Common.Config.UnitCategories nCategory, out bool bLoadValue)
        {
            Boolean mklCfg = false;
            XElement xConfDefault = null, xConf = null, xPreConf = null;
            bLoadValue = false;
            xConf = ValdeFenAPI.GlobalAPI.GetControlSettings(nID);
            if (xConf != null)
            {
                // Only the first Unit element whose CtrlName attribute equals szCtrlName is used.
                // In every mode it supplies the saved value, and outside central mode it also
                // supplies the configuration.
                IEnumerable<XElement> enumXUnits = xConf.Elements("Unit").Where(a => a.Attribute("CtrlName").Value == szCtrlName);
                if (enumXUnits != null && enumXUnits.Count() > 0)
                {
                    xPreConf = enumXUnits.First();
                }
            }
            // Central mode takes the configuration from the category's central unit even when a
            // stored element exists, so that element's unit settings are not used, though its
            // value is still applied at the end.
            if (ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                NUnitCategory objNUnitCategory = new NUnitCategory(nCategory.ToString());
                if (objNUnitCategory == null)
                {
                    mklCfg = true;
                }
                else
                {
                    xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetCentralUnit(objNUnitCategory).CurrentConfigurationAsXML();
                }
            }
            else if (xConf != null)
            {
                if (xPreConf == null)
                {
                    mklCfg = true;
                }
                else
                {
                    xConfDefault = xPreConf;
                }
            }
            else
            {
                mklCfg = true;
            }

            // Reached when no stored configuration fits. For example, Velocity with central mode
            // off and no stored settings arrives here and takes the "m/s" unit, and bLoadValue
            // later becomes true because xPreConf is null. Categories not listed, like
            // NominalDiameter, get "ND".
            if (mklCfg)
            {
                switch (nCategory)
                {
                    case UnitCategories.Level:
                    case UnitCategories.Length:
                    case UnitCategories.length:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.NominalDiameter:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("ND").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.CrossSectionArea:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m2").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.Tilt:
                    case UnitCategories.Angle:
                    case UnitCategories.angle:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("grad").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.RelativeMeasure:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("‰").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.Percent:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("%").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.Temperature:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("°C").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.Velocity:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m/s").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.Volume:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m3").CurrentConfigurationAsXML();
                        break;
                    case UnitCategories.KinematicViscosities:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("mm2_s").CurrentConfigurationAsXML();
                        break;
                    default:
                        xConfDefault = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("ND").CurrentConfigurationAsXML();
                        break;
                }
                // Strips ParseName child elements from the default configuration before the NUnit
                // is built; stored and central configurations are used as they are.
                xConfDefault.Elements("ParseName").Remove();
            }
            objDestinationUnit = new NUnit(xConfDefault);
            objDestinationUnit.Category = nCategory.ToString();
            // An element with empty text counts as having no saved value, so bLoadValue asks the
            // caller to load one.
            if (xPreConf != null && xPreConf.Value != string.Empty)
            {
                objDestinationUnit.BaseValue = ValdeFen.Common.Config.ToMeasurementValue(xPreConf.Value, string.Empty);
            }
            else
                bLoadValue = true;

            return objDestinationUnit;
        }
        #endregion

        /// <summary>
        /// Reference to the caluclation unit (IStdCalculations interface)
        /// </summary>
        public IStdCalculations Calculation
        {
            set
            {
                this.m_IStdCalculations = value;
            }
            get
            {
                return this.m_IStdCalculations;
            }
        }

        /// <summary>
        /// Returns value indicating if unit has changed
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return this.m_bIsChanged;
            }

            set
            {
                this.m_bIsChanged = value;
            }
        }

        #region Visual Inherited
        /// <summary>
        /// Interface callers get the control's current size in pixels.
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

        #region Component Designer generated code
        /// <summary>
        /// Designer components are disposed only on explicit disposal (disposing true) and before
        /// the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NF_ClientUC));
            this.SuspendLayout();
            // 
            // NF_ClientUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NF_ClientUC";
            this.ResumeLayout(false);

        }

        #endregion
   
        #endregion
    }
}
