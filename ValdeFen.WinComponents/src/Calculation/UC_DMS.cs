/*
 * Edits the parameters of the DMS calculation method. Four spin editors hold integer counts, three
 * unit-aware fields hold HMin, HCrit and Threshold, and a text editor holds HMax. The host-aware
 * constructor prepares the units, then reads the DMS parameter list and sets each editor's limits
 * and default by name. ConfigureUserControl loads the values from an XElement and m_vSaveConfig
 * writes them back with the control's ID. Each edit is reported to the host as an undo step
 * carrying the old and new value as strings, and ProcessUndoRedo writes such a string back into
 * the matching editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using ValdeFen.WinComponents;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Units;
using ValdeFen.Utils.UndoAction;
using ValdeFen.Common.BusinessRules;
using System.Xml.Linq;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_DMS : ClientControlBase,IHostControl,IClientControl
    {
        /// <summary>
        /// Handler chain behind Event_SelectedFlumeChanged; it stays null until something
        /// subscribes, and Notify_SelectedFlumeChanged checks for that.
        /// </summary>
        private Delegate_SelectedFlumeChanged df = null;

        /// <summary>
        /// Stays null when the parameterless constructor is used, so every close and undo
        /// registration below checks it first.
        /// </summary>
        private IHostControl m_objHost = null;
        /// <summary>
        /// Name that FindP compares against. List.Find passes only the Param, so this field must be
        /// set before each Find call in the constructor.
        /// </summary>
        private string m_szFindNodeName;

        /// <summary>
        /// Parameter definitions for the DMS method, each with a Name, Min, Max and default Value.
        /// </summary>
        private List<Param> m_cParams;
        protected SortedDictionary<string, Config.Geometries> m_cGeometries;

        /// <summary>
        /// Last XElement accepted by ConfigureUserControl.
        /// </summary>
        private XElement m_xConfig = null;

        #region Undo
        /// <summary>
        /// Values captured when an editor gains focus. Its Leave handler compares against them to
        /// decide whether an undo step is registered.
        /// </summary>
        private Int32 m_nNStart;
        private Int32 m_nNDamp;
        private Int32 m_nAbort;
        private Int32 m_nAbortGaps;
        private Double m_fHMin;
        private Double m_fThreshold;
        #endregion

        /// <summary>
        /// Unit objects built in UnitInitialization and handed to the three unit fields.
        /// </summary>
        private NUnit m_objHMin;
        private NUnit m_objHCrit;
        private NUnit m_objThresh;

        #region Event Region

        /// <summary>
        /// The add and remove accessors combine handlers into df and remove them from it.
        /// </summary>
        public event Delegate_SelectedFlumeChanged Event_SelectedFlumeChanged
        {
            add
            {
                df += new Delegate_SelectedFlumeChanged(value);
            }
            remove
            {
                df -= new Delegate_SelectedFlumeChanged(value);
            }
        }

        #endregion

        /// <summary>
        /// Creates no host link, applies no parameter limits and does not subscribe to culture
        /// changes.
        /// </summary>
        public UC_DMS()
        {
            InitializeComponent();
            // Identifies this control in every undo registration and in saved configuration;
            // ConfigureUserControl replaces it when the XML carries an ID.
            m_nID = Guid.NewGuid();
        }

        public UC_DMS(IHostControl objHost, TimeRange objDefaultTimeRange)
        {
            // The full constructor used with a host: it prepares the units and then seeds every
            // editor from the DMS parameter list.
            InitializeComponent();
            m_nID = Guid.NewGuid();
            m_objHost = objHost;
            //init
            this.UnitInitialization();

            //read params
            m_cParams = ValdeFenAPI.GlobalAPI.ReadCalcParams(Config.CalcMethods.DMS.ToString());
            //set paramater
            m_szFindNodeName = "NStart";
            // Find returns null when no parameter has this name, so each name used here must exist
            // in the list. Spin editor limits are decimals, hence the conversions.
            Param objP = m_cParams.Find(this.FindP);
            edtNStart.Properties.MaxValue = Convert.ToDecimal(objP.Max);
            edtNStart.Properties.MinValue = Convert.ToDecimal(objP.Min);
            edtNStart.EditValue = objP.Value;

            m_szFindNodeName = "Threshold";
            objP = m_cParams.Find(this.FindP);
            this.UC_Thres.Max = objP.Max;
            this.UC_Thres.Min = objP.Min;
            this.UC_Thres.BaseValue = objP.Value;

            m_szFindNodeName = "NDamp";
            objP = m_cParams.Find(this.FindP);
            edtNDamp.Properties.MaxValue = Convert.ToDecimal(objP.Max);
            edtNDamp.Properties.MinValue = Convert.ToDecimal(objP.Min);
            edtNDamp.EditValue = objP.Value;

            m_szFindNodeName = "HMin";
            objP = m_cParams.Find(this.FindP);
            this.UC_HMin.BaseValue = objP.Value;
            this.UC_HMin.Min = objP.Min;
            this.UC_HMin.Max = objP.Max;

            m_szFindNodeName = "MAbort";
            objP = m_cParams.Find(this.FindP);
            edtAbort.Properties.MaxValue = Convert.ToDecimal(objP.Max);
            edtAbort.Properties.MinValue = Convert.ToDecimal(objP.Min);
            edtAbort.EditValue = objP.Value;

            m_szFindNodeName = "MAbortGaps";
            objP = m_cParams.Find(this.FindP);
            edtAbortGaps.Properties.MaxValue = Convert.ToDecimal(objP.Max);
            edtAbortGaps.Properties.MinValue = Convert.ToDecimal(objP.Min);
            edtAbortGaps.EditValue = objP.Value;

            // Only the value is taken for HCrit, so UC_Hcrit keeps the designer's limits of
            // double.MinValue to double.MaxValue.
            m_szFindNodeName = "HCrit";
            objP = m_cParams.Find(this.FindP);
            this.UC_Hcrit.BaseValue = objP.Value;

            // Removed again in Dispose, so the global API stops calling this control after
            // disposal.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            // Lets Dispose run its cleanup exactly once.
            this.m_IsDisposed = false;
        }

        /// <summary>
        /// The early return makes repeated calls harmless, since the unsubscribe and base disposal
        /// are not repeated. IClientControl.Dispose forwards here.
        /// </summary>
        public void Dispose( )
        {
            if( this.m_IsDisposed )
                return;

            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            base.Dispose();
            this.m_IsDisposed = true;
        }

        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // Loads the same resource base name the designer reads and refreshes only the label
            // captions, not the editor masks. If cultureInfo is not a CultureInfo, culture is null
            // and the resource manager uses the current UI culture.
            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager("ValdeFen.WinComponents.Calculation.UC_DMS", typeof(UC_DMS).Assembly);
            CultureInfo culture = cultureInfo as CultureInfo;

            laAbort.Text = resManager.GetString("laAbort.Text", culture);
            laAbortGaps.Text = resManager.GetString("laAbortGaps.Text", culture);
            laHcrit.Text = resManager.GetString("laHcrit.Text", culture);
            laHmax.Text = resManager.GetString("laHmax.Text", culture);
            laHmin.Text = resManager.GetString("laHmin.Text", culture);
            laNDamp.Text = resManager.GetString("laNDamp.Text", culture);
            laNStart.Text = resManager.GetString("laNStart.Text", culture);
            laThreshold.Text = resManager.GetString("laThreshold.Text", culture);

            // Frees the resource sets loaded by this short-lived manager.
            resManager.ReleaseAllResources();
        }

        /// <summary>
        /// Find matching p
        /// </summary>
        /// <param name="objPara">objPara</param>
        /// <returns>找到结果</returns>
        private bool FindP(Param objPara)
        {
            // The comparison is exact and case-sensitive, so "nstart" would not match "NStart".
            if (objPara.Name == m_szFindNodeName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks the host to close with the given result; without a host nothing happens.
        /// </summary>
        private void m_vClose(DialogResult result)
        {
            if (m_objHost != null)
                m_objHost.Close(result);
        }

        /// <summary>
        /// Returns the handler's result, which for several subscribers is the last one's. Returns
        /// false when nobody subscribed or a handler throws; a thrown exception is reported as an
        /// error message instead of propagating.
        /// </summary>
        private bool Notify_SelectedFlumeChanged(object sender, object item)
        {
            try
            {
                if (df != null)
                    return df(sender, item);
            }
            catch (Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.ClientLogic, MsgAccess.Normal, ResMessages.erFlumeChange, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// HMin and HCrit use the unit with display name "m" in the General category. Threshold
        /// uses "%" in the Angular category. Each field gets its own NUnit copy built from the
        /// unit's XML and starts at base value 0.
        /// </summary>
        private void UnitInitialization()
        {
            m_objHMin = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objHMin.Category = Config.UnitCategories.General.ToString();
            UC_HMin.Initialize(m_objHMin);
            UC_HMin.BaseValue = 0;

            m_objHCrit = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objHCrit.Category = Config.UnitCategories.General.ToString();
            UC_Hcrit.Initialize(m_objHCrit);
            UC_Hcrit.BaseValue = 0;

            m_objThresh = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("%").CurrentConfigurationAsXML());
            m_objThresh.Category = Config.UnitCategories.Angular.ToString();
            UC_Thres.Initialize(m_objThresh);
            UC_Thres.BaseValue = 0;
        }
               
        private void m_vSaveConfig(XElement xCfg)
        {
            //NStart
            Config.AddXmlStringProperty(xCfg, "NStart", edtNStart.Text);
            //Threshold
            Config.AddXmlDoubleProperty(xCfg, "Threshold", Config.ToMeasurementValueString(UC_Thres.BaseValue));
            //NDamp
            Config.AddXmlStringProperty(xCfg, "NDamp", edtNDamp.Text);
            //HMin
            Config.AddXmlDoubleProperty(xCfg, "HMin", Config.ToMeasurementValueString(UC_HMin.BaseValue));
            //HMax
            Config.AddXmlDoubleProperty(xCfg, "HMax", Config.ToMeasurementValueString(Convert.ToDouble(edtHmax.EditValue)));
            //HCrit
            Config.AddXmlDoubleProperty(xCfg, "HCrit", Config.ToMeasurementValueString(UC_Hcrit.BaseValue));
            //MAbort
            Config.AddXmlStringProperty(xCfg, "MAbort", edtAbort.Text);
            //MAbortGaps
            Config.AddXmlStringProperty(xCfg, "MAbortGaps", edtAbortGaps.Text);

            // Saving the Guid lets a reloaded control keep the same identity in undo
            // registrations.
            Config.AddXmlStringProperty(xCfg, "ID", m_nID.ToString());
        }

        #region IHostControl Members

        /// <summary>
        /// Routes the host-interface close to m_vClose.
        /// </summary>
        void IHostControl.Close(DialogResult result)
        {
            m_vClose(result);
        }

        /// <summary>
        /// 在产品运行模式下，这个控件不需要设置.用不到这个方法
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="content">content</param>
        void IHostControl.Save(object sender, object content)
        {


        }

        #endregion

        #region IClientControl Members

        void IClientControl.Dispose()
        {
            this.Dispose();
        }

        /// <summary>
        /// The Type attribute must exist and equal the DMS method name. Any other value throws
        /// erCfgElem, and a missing attribute fails on .Value. The keys match those written by
        /// m_vSaveConfig.
        /// </summary>
        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            if (xCfg.Attribute("Type").Value == Config.CalcMethods.DMS.ToString())
            {
                m_xConfig = xCfg;
                //NStart
                edtNStart.EditValue = Config.GetInt32XMLProperty(xCfg, "NStart");
                UC_Thres.BaseValue = Config.GetDoubleXMLProperty(xCfg, "Threshold");
                edtNDamp.EditValue = Config.GetInt32XMLProperty(xCfg, "NDamp");
                UC_HMin.BaseValue = Config.GetDoubleXMLProperty(xCfg, "HMin");
                edtHmax.EditValue = Config.GetDoubleXMLProperty(xCfg, "HMax");
                UC_Hcrit.BaseValue = Config.GetDoubleXMLProperty(xCfg, "HCrit");
                edtAbort.EditValue = Config.GetInt32XMLProperty(xCfg, "MAbort");
                edtAbortGaps.EditValue = Config.GetInt32XMLProperty(xCfg, "MAbortGaps");

                if (xCfg.Attribute("ID") != null)
                {
                    // A missing ID attribute keeps the current Guid; an ID that is not a valid
                    // Guid string throws.
                    m_nID = new Guid(xCfg.Attribute("ID").Value);
                }
            }
            else
            {
                throw new Exception(ResMessages.erCfgElem);
            }
        }

        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            m_vSaveConfig(xCfg);
        }

        /// <summary>
        /// Writes the string in the Value element back into the editor for the given undo type.
        /// Count types are parsed with Int32.Parse and measurements with ToMeasurementValue. For
        /// example, an NDamp step with Value "3" sets edtNDamp to 3. The MinValue checks skip
        /// assignment only when parsing yields exactly that value. Types without a case, including
        /// DamBreakType, change nothing.
        /// </summary>
        void IClientControl.ProcessUndoRedo(UndoAction objUndoAction, XElement xConfig)
        {
            if (objUndoAction == null)
                return;

            int nResult = Int32.MinValue;
            Double nResult1 = Double.MinValue;

            switch (objUndoAction.Type)
            {
                case UndoType.MAbout:
                    {
                        nResult = Int32.Parse(xConfig.Element("Value").Value);
                        if (nResult != Int32.MinValue)
                            edtAbort.EditValue = nResult;
                        break;
                    }
                case UndoType.MAboutGaps:
                    {
                        nResult = Int32.Parse(xConfig.Element("Value").Value);
                        if (nResult != Int32.MinValue)
                            edtAbortGaps.EditValue = nResult;
                        break;
                    }
                case UndoType.NDamp:
                    {
                        nResult = Int32.Parse(xConfig.Element("Value").Value);
                        if (nResult != Int32.MinValue)
                            edtNDamp.EditValue = nResult;
                        break;
                    }
                case UndoType.HCrit:
                    {
                        nResult1 = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                        if (nResult1 != Double.MinValue)
                            UC_Hcrit.BaseValue = nResult1;
                        break;
                    }
                case UndoType.Hmax:
                    {
                        nResult1 = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                        if (nResult1 != Double.MinValue)
                            edtHmax.EditValue = nResult1;
                        break;
                    }
                case UndoType.HMin:
                    {
                        nResult1 = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                        if (nResult1 != Double.MinValue)
                            UC_HMin.BaseValue = nResult1;
                        break;
                    }
                case UndoType.NStart:
                    {
                        nResult = Int32.Parse(xConfig.Element("Value").Value);
                        if (nResult != Int32.MinValue)
                            edtNStart.EditValue = nResult;
                        break;
                    }
                case UndoType.Threshold:
                    {
                        nResult1 = Config.ToMeasurementValue(xConfig.Element("Value").Value, "");
                        if (nResult1 != Double.MinValue)
                            UC_Thres.BaseValue = nResult1;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Performs no checks and always reports an empty message.
        /// </summary>
        string IClientControl.GetParameterCheckMessage(List<Config.ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            return string.Empty;
        }

        #endregion

        #region Enter and  Leave Event

        /// <summary>
        /// Snapshot for undo; the text must parse as an integer under the current culture,
        /// otherwise int.Parse throws.
        /// </summary>
        private void edtNStart_Enter(object sender, EventArgs e)
        {
            m_nNStart = int.Parse(this.edtNStart.Text.ToString());
        }

        /// <summary>
        /// Registers a step only when the value changed, undo registration is globally allowed and
        /// a host exists. For example, entering at 10 and leaving at 12 registers NStart with "10"
        /// and "12".
        /// </summary>
        private void edtNStart_Leave(object sender, EventArgs e)
        {
            int nStart = int.Parse(this.edtNStart.Text.ToString());

            if (nStart != m_nNStart)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.NStart, m_nNStart.ToString(), nStart.ToString(),m_nID);
                }
            }
        }

        /// <summary>
        /// Same snapshot as for NStart, for the NDamp editor.
        /// </summary>
        private void edtNDamp_Enter(object sender, EventArgs e)
        {
            m_nNDamp = int.Parse(this.edtNDamp.Text.ToString());
        }

        /// <summary>
        /// Registers an NDamp step under the same three conditions as NStart.
        /// </summary>
        private void edtNDamp_Leave(object sender, EventArgs e)
        {
            int nNDamp = int.Parse(this.edtNDamp.Text.ToString());

            if (nNDamp != m_nNDamp)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.NDamp, m_nNDamp.ToString(), nNDamp.ToString(), m_nID);
                }
            }
        }

        /// <summary>
        /// Snapshot of the abort count on focus.
        /// </summary>
        private void edtAbort_Enter(object sender, EventArgs e)
        {
            m_nAbort = int.Parse(edtAbort.Text.ToString());
        }

        /// <summary>
        /// The abort editor registers under UndoType.MAbout, which ProcessUndoRedo maps back to
        /// edtAbort.
        /// </summary>
        private void edtAbort_Leave(object sender, EventArgs e)
        {
            int nSpanNan = int.Parse(this.edtAbort.Text.ToString());

            if (nSpanNan != m_nAbort)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.MAbout, m_nAbort.ToString(), nSpanNan.ToString(), m_nID);
                }
            }
        }

        private void edtAbortGaps_Enter(object sender, EventArgs e)
        {
            m_nAbortGaps = int.Parse(edtAbortGaps.Text.ToString());
        }

        /// <summary>
        /// The abort-gaps editor registers under UndoType.MAboutGaps, which ProcessUndoRedo maps
        /// back to edtAbortGaps.
        /// </summary>
        private void edtAbortGaps_Leave(object sender, EventArgs e)
        {
            int nAbortGaps = int.Parse(this.edtAbortGaps.Text.ToString());

            if (nAbortGaps != m_nAbortGaps)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.MAboutGaps, m_nAbortGaps.ToString(), nAbortGaps.ToString(), m_nID);
                }
            }
        }

        /// <summary>
        /// Keeps the base value, not the displayed value, so old and new values are compared in the
        /// same unit.
        /// </summary>
        private void edtHmin_Enter(object sender, EventArgs e)
        {
            m_fHMin = UC_HMin.BaseValue;
        }

        /// <summary>
        /// Both values pass through ToMeasurementValueString, the format the HMin case of
        /// ProcessUndoRedo parses. Because NaN never equals NaN, a field that stays NaN still
        /// counts as changed here.
        /// </summary>
        private void edtHmin_Leave(object sender, EventArgs e)
        {
            double fHmin = UC_HMin.BaseValue;

            if (fHmin != m_fHMin)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.HMin, Config.ToMeasurementValueString( m_fHMin), Config.ToMeasurementValueString( fHmin), m_nID);
                }
            }
        }

        private void edtThreshold_Enter(object sender, EventArgs e)
        {
            m_fThreshold = UC_Thres.BaseValue;
        }

        /// <summary>
        /// Same pattern as HMin, using the threshold base value and UndoType.Threshold.
        /// </summary>
        private void edtThreshold_Leave(object sender, EventArgs e)
        {
            double fThreshold = UC_Thres.BaseValue;

            if (fThreshold != m_fThreshold)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.Threshold, Config.ToMeasurementValueString( m_fThreshold), Config.ToMeasurementValueString( fThreshold), m_nID);
                }
            }
        }

        /// <summary>
        /// Runs on every value change rather than on focus, so the event's old and new values take
        /// the place of a snapshot. Values are compared as numbers, so going from "1.0" to "1"
        /// registers nothing. Non-numeric text makes double.Parse throw.
        /// </summary>
        private void edtHmax_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.OldValue == null || e.NewValue == null)
                return;

            if (double.Parse(e.OldValue.ToString()) != double.Parse(e.NewValue.ToString()))
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.Hmax, Config.ToMeasurementValueString( double.Parse(e.OldValue.ToString())), Config.ToMeasurementValueString( double.Parse(e.NewValue.ToString())), m_nID);
                }
            }
        }

        /// <summary>
        /// Same numeric comparison as HMax, registered as UndoType.HCrit, which ProcessUndoRedo
        /// applies to UC_Hcrit.
        /// </summary>
        private void edtHcrit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.OldValue == null || e.NewValue == null)
                return;

            if (double.Parse(e.OldValue.ToString()) != double.Parse(e.NewValue.ToString()))
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.HCrit, Config.ToMeasurementValueString( double.Parse(e.OldValue.ToString())), Config.ToMeasurementValueString( double.Parse(e.NewValue.ToString())), m_nID);
                }
            }
        }

        /// <summary>
        /// Compares the raw strings and registers UndoType.DamBreakType, a type that
        /// ProcessUndoRedo handles only through its default case.
        /// </summary>
        private void ddFlumes_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.OldValue == null || e.NewValue == null)
                return;

            if (e.OldValue.ToString() != e.NewValue.ToString())
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                {
                    m_objHost.RegisterUndoEvent(UndoType.DamBreakType, e.OldValue.ToString(), e.NewValue.ToString(), m_nID);
                }
            }
        }

        /// <summary>
        /// The size reported through IClientControl is the control's own Width and Height.
        /// </summary>
        int IClientControl.Width { get {return base.Width;} }
        int IClientControl.Height { get{return base.Height;} }
        #endregion
    }
}
