/*
 * Combines a pipe-size drop-down with a numeric length field, so a user either picks a standard DN
 * entry or types a diameter. Picking an entry takes the first digit run from its text, divides it
 * by 1000 into the field's base value and locks the field, while an entry without digits unlocks
 * it. Changes leave the control through three events, each raised by a Notify method that posts
 * handler exceptions to the global message channel. Initialize must run before field edits reach
 * m_objDNValue and Event_DiameterValueChanged. The IClientControl members save and restore the
 * value and the drop-down text as XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;
using System.Reflection;
using System.Xml.Linq;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using static ValdeFen.Common.Config;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Units;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Receives the drop-down text before and after a selection change, as passed on from
    /// ddDiameter_EditValueChanging.
    /// </summary>
    public delegate void Delegate_SelectedDiameterChanged(string szLastValue, string szCurrentValue);
    /// <summary>
    /// Receives the old and new field values, already formatted by Config.ToMeasurementValueString.
    /// </summary>
    public delegate void Delegate_RadiusValueChanged(string szLastValue, string szCurrentValue);
    /// <summary>
    /// Raised with this control as sender and null event args, after the field's base value has
    /// been copied.
    /// </summary>
    public delegate void Delegate_DiameterValueChanged(object sender, EventArgs e);

    /// <summary>
    /// 管径控件
    /// </summary>
    public class UC_DNDiameter : ClientControlBase,IClientControl
    {
        #region private fields
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 管径下拉条
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit ddDiameter;

        /// <summary>
        /// Value field holding the diameter; its BaseValue is what Diameter returns and what
        /// m_vSaveUserControlConfig writes.
        /// </summary>
        private UC_NUnit UC_DNValue;

        /// <summary>
        /// 配置文件
        /// </summary>
        protected XElement m_xConfig;

        /// <summary>
        /// Field value captured on enter and compared on leave to decide whether a change is
        /// reported.
        /// </summary>
        private double m_fLastRadius; //半径前一个值

        /// <summary>
        /// Last base value taken from the field, either by an edit or by the Diameter setter.
        /// </summary>
        private double m_fDiameter;   //管道直径

        /// <summary>
        /// Unit model for the field, built in Initialize from the mm unit and kept in step with the
        /// field's base value on each edit.
        /// </summary>
        private NUnit m_objDNValue;

        #endregion

        #region Events definition
        
        /// <summary>
        /// 选择的管径改变事件
        /// </summary>
        public event Delegate_SelectedDiameterChanged Event_SelectedDiamterChanged;

        /// <summary>
        /// 半径值改变事件
        /// </summary>
        public event Delegate_RadiusValueChanged Event_RadiusValueChanged;

        /// <summary>
        /// 管径值改变事件
        /// </summary>
        public event Delegate_DiameterValueChanged Event_DiameterValueChanged;
        #endregion

        #region constructor
        /// <summary>
        /// 构造
        /// </summary>
        public UC_DNDiameter()
        {
            InitializeComponent();

            m_IsDisposed = false;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DNDiameter));
            this.ddDiameter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.UC_DNValue = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDiameter.Properties)).BeginInit();
            this.SuspendLayout();
            //  
            // ddDiameter  
            //  
            resources.ApplyResources(this.ddDiameter, "ddDiameter");
            this.ddDiameter.Name = "ddDiameter";
            this.ddDiameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDiameter.Properties.Buttons"))))});
            this.ddDiameter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddDiameter.SelectedIndexChanged += new System.EventHandler(this.ddDiameter_SelectedIndexChanged);
            this.ddDiameter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddDiameter_EditValueChanging);
            //  
            // UC_DNValue  
            //  
            this.UC_DNValue.BaseValue = double.NaN;
            this.UC_DNValue.DisplayValue = double.NaN;
            this.UC_DNValue.IsEnableEditField = true;
            this.UC_DNValue.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_DNValue, "UC_DNValue");
            this.UC_DNValue.Name = "UC_DNValue";
            this.UC_DNValue.Unit = null;
            //  
            // UC_DNDiameter  
            //  
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_DNValue);
            this.Controls.Add(this.ddDiameter);
            this.Name = "UC_DNDiameter";
            ((System.ComponentModel.ISupportInitialize)(this.ddDiameter.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Methods
        
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // A second call returns here, so the base disposal runs only once.
            if (m_IsDisposed)
            {
                return;
            }

            base.Dispose();
            m_IsDisposed = true;                      
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Length unit shown with five decimal places; the edit handler is subscribed only
            // after this model exists, because edtDiaMeter_EditValueChanged writes into it.
            m_objDNValue = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("mm").CurrentConfigurationAsXML());
            m_objDNValue.Category = UnitCategories.Length.ToString();
            m_objDNValue.DecimalPlaces = 5;
            UC_DNValue.Initialize(m_objDNValue);            
            UC_DNValue.EventEditValueChanged += new Delegate_EditValueChanged(edtDiaMeter_EditValueChanged);
                    
        }

        /// <summary>
        /// 国际化变更
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <param name="szCulture"></param>
        public void GlobalAPI_Event_UICultureChanged(Object cultureInfo, string szCulture)
        {
            // Builds a manager over this control's resource base name and releases its cached
            // resource sets.
            ResourceManager rm = new ResourceManager("ValdeFen.WinComponents.Calculation.UC_DNDiameter", typeof(UC_DNDiameter).Assembly);
                        
            rm.ReleaseAllResources();
        }        
      
        #endregion

        #region Private Methods
        /// <summary>
        /// 选择管径改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddDiameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // First run of digits in the entry text: "DN150" gives "150", "DN 2.5" would give only
            // "2", and text without digits gives an empty string.
            string szDisplayValue = Regex.Match(ddDiameter.Text, @"(([\d]{1,}))").Value;

            if (szDisplayValue != "")
            {
                // Divides the number by 1000 into the base value (150 becomes 0.15). The field's
                // change notice is raised explicitly after this programmatic assignment, and
                // typing is locked so the value stays tied to the entry.
                UC_DNValue.BaseValue = double.Parse(szDisplayValue) / 1000;               
                UC_DNValue.Notify_EditValueChanged(this, null);
                UC_DNValue.IsEnableEditField = false;
            }
            else
            {
                // An entry with no digits leaves the field editable for a free value.
                UC_DNValue.IsEnableEditField = true;
            }
      
        }
        /// <summary>
        /// 选择管径改变之前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddDiameter_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Reports only a real change between two non-null texts while undo registration is
            // allowed, so a first assignment with no old value is not reported.
            if (e.OldValue != null && e.NewValue != null && e.OldValue.ToString() != e.NewValue.ToString() && 
                ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
            {
                Notify_SelectedDiamterChanged(e.OldValue.ToString(), e.NewValue.ToString());
            }
        }

        
        /// <summary>
        /// Pairs with edtDiaMeter_Leave: the value on entry is kept so that leaving can tell
        /// whether it changed.
        /// </summary>
        private void edtDiaMeter_Enter(object sender, EventArgs e)
        {
            m_fLastRadius = UC_DNValue.BaseValue;            
        }

        private void edtDiaMeter_Leave(object sender, EventArgs e)
        {
            double fRadiusValue = UC_DNValue.BaseValue;
            // Exact double comparison; a change is reported only when the values differ and undo
            // registration is allowed.
            if (fRadiusValue != m_fLastRadius && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
            {
                Notify_RadiusValueChanged(Config.ToMeasurementValueString(m_fLastRadius), Config.ToMeasurementValueString(fRadiusValue));
            }
        }

        /// <summary>
        /// Raises Event_RadiusValueChanged and returns true. A handler exception is posted through
        /// Notify_Message instead: an ErrorException with its own SysMessage, any other exception
        /// wrapped as an error. False is then returned.
        /// </summary>
        public bool Notify_RadiusValueChanged(string szLastValue, string szCurrentValue)
        {            
            try
            {
                if (Event_RadiusValueChanged != null)
                {
                    Event_RadiusValueChanged(szLastValue, szCurrentValue);
                }
                return true;

            }
            catch (ErrorException e)
            {                
                ValdeFenAPI.GlobalAPI.Notify_Message(this, e.SysMessage);
            }
            catch (Exception e)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error,
                    MsgCategory.ComputeCore, MsgAccess.Warning, ResMessages.erNotifyChangeDiameterValue, e));
            } 
            return false;
        }

        /// <summary>
        /// Same pattern for Event_SelectedDiamterChanged: true on success, false after the
        /// handler's exception has been posted.
        /// </summary>
        public bool Notify_SelectedDiamterChanged(string szLastValue, string szCurrentValue)
        {
            try
            {
                if (Event_SelectedDiamterChanged != null)
                {                    
                    Event_SelectedDiamterChanged(szLastValue, szCurrentValue);
                }
                return true;
            }
            catch (ErrorException e)
            {
                
                ValdeFenAPI.GlobalAPI.Notify_Message(this, e.SysMessage);
            }
            catch (Exception e)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error,
                    MsgCategory.ComputeCore, MsgAccess.Warning, ResMessages.erNotifyChangeRadiusValue, e));
            }
            return false;
        }

        /// <summary>
        /// Same pattern for Event_DiameterValueChanged, passing sender and args through unchanged.
        /// </summary>
        public bool Notify_DiameterValueChaned(Object sender , EventArgs e)
        {
            try
            {
                if (Event_DiameterValueChanged != null)
                {
                    Event_DiameterValueChanged(sender, e);
                }
                return true;
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error,
                    MsgCategory.ComputeCore, MsgAccess.Warning, ResMessages.erNotifyChangeRadiusValue, ex));
            }
            return false;
       }


        /// <summary>
        /// Runs on each field edit. It copies the base value into m_fDiameter and the unit model,
        /// then raises the value-changed event; exceptions thrown along the way are swallowed here.
        /// </summary>
        private void edtDiaMeter_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_fDiameter =UC_DNValue.BaseValue;
                m_objDNValue.BaseValue = m_fDiameter;
                Notify_DiameterValueChaned(this, null);
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// 保存当前的配置为已知的配置部分
        /// </summary>
        /// <param name="xCfg"></param>
        private void m_vSaveUserControlConfig(XElement xCfg)
        {
            // Written with Config.ToMeasurementValueString; ConfigureUserControl reads it back
            // with double.Parse.
            string szVoltaged = Config.ToMeasurementValueString(UC_DNValue.BaseValue);
            if (xCfg.Attribute("Diameter") == null)
            {
                xCfg.Add(new XAttribute("Diameter", szVoltaged));
            }
            else
            {
                xCfg.Attribute("Diameter").Value = szVoltaged;
            }
            
            string szDN_Diameter = ddDiameter.Text;
            // The localized custom label is stored as the fixed word "Custom", and
            // ConfigureUserControl maps it back, so a configuration saved under one UI language
            // loads under another.
            if (szDN_Diameter == ResWinComponents.laCustom)
            {
                szDN_Diameter = "Custom";
            }
            if (xCfg.Attribute("DN_Diameter") == null)
            {
                xCfg.Add(new XAttribute("DN_Diameter", szDN_Diameter));
            }
            else
            {
                xCfg.Attribute("DN_Diameter").Value = szDN_Diameter;
            }
            
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// 加载管径下拉条
        /// </summary>
        public void LoadDropDown()
        {
            // Items are rebuilt from the default DN profiles, using each entry's Value as the
            // shown text, and DN150 is then preset.
            ddDiameter.Properties.Items.Clear();
            foreach (var item in G_Pipe_NF.GetDefaultDNProfiles())
            {
                ddDiameter.Properties.Items.Add(item.Value);
            }
            ddDiameter.Text = "DN150";
        }
        #endregion

        #region Properties

        /// <summary>
        /// 管径值
        /// </summary>
        public double Diameter
        {
            get
            {
                return UC_DNValue.BaseValue;
            }
            set
            {
                // Entry 0 is the one that Enabled treats as free editing. The value is assigned
                // after the selection, so whatever the selection handler wrote to the field is
                // overwritten.
                ddDiameter.SelectedIndex = 0;
                m_fDiameter = value;
                UC_DNValue.BaseValue = m_fDiameter;                               
            }
        }

        /// <summary>
        /// NUnit类对象
        /// </summary>
        public NUnit Unit
        {
            get            
            {
                return m_objDNValue;
            }
            set
            {
                // Pushes the unit to the value field and repaints it before keeping it as the
                // model that the getter returns.
                UC_Unit.Unit = value;
                UC_Unit.Invalidate();
                m_objDNValue = value;
            }
        }

        /// <summary>
        /// UC_NUnit单位控件对象
        /// </summary>
        public UC_NUnit UC_Unit
        {
            get
            {
                return UC_DNValue;
            }
            set
            {
                UC_DNValue = value;
            }
        }

        /// <summary>
        /// 可用属性
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // When enabling, only entry 0 leaves the value field editable, matching how a DN
                // selection locks it. When disabling, the edit flag is set to true while
                // base.Enabled disables the whole control.
                if (value)
                {
                    if (ddDiameter.SelectedIndex == 0)
                    {
                        UC_DNValue.IsEnableEditField = true;
                    }
                    else
                    {
                        UC_DNValue.IsEnableEditField = false;
                    }
                }
                else
                {
                    UC_DNValue.IsEnableEditField = true;
                }

                base.Enabled = value;
            }
        }   	
        #endregion
        #region IClientControl 成员

        void IClientControl.Dispose()
        {
            Dispose();
        }

        UserControl IClientControl.GetUserControl()
        {
            return this;
        }

        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            // Without a saved Diameter attribute, the drop-down falls back to the custom label and
            // the field keeps its current value.
            string szDN_Diameter = ResWinComponents.laCustom;
            m_xConfig = xCfg;
            if (xCfg.Attribute("Diameter") != null)
            {
                // Parsed with the current culture. DN_Diameter is read unconditionally here, so a
                // configuration with Diameter must also carry DN_Diameter, as
                // m_vSaveUserControlConfig always writes both.
                UC_DNValue.BaseValue = double.Parse(xCfg.Attribute("Diameter").Value);
                szDN_Diameter = xCfg.Attribute("DN_Diameter").Value;
                if (szDN_Diameter == "Custom")
                {
                    szDN_Diameter = ResWinComponents.laCustom;
                }                
            }   
            // The drop-down text is set only after the saved value has been restored.
            ddDiameter.Text = szDN_Diameter;
        }

        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            m_vSaveUserControlConfig(xCfg);
        }

        /// <summary>
        /// This control does no validation: it returns no series and an empty check message.
        /// </summary>
        MeasurementSeries IClientControl.ProcessValidation(TimeRange objTimeRange, MeasurementSeries[] cSeriesArgs)
        {
            return null;
        }

        string IClientControl.GetParameterCheckMessage(System.Collections.Generic.List<ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            return string.Empty;
        }

        int IClientControl.Width
        {
            get { return base.Width; }
        }

        int IClientControl.Height
        {
            get { return base.Height; }
        }

        #endregion
    }
}
