/*
 * Connects five unit-aware value editors and a checkbox to a trapezoidal weir geometry object,
 * which is handed to a flow calculation that the host reads through IClientControl. In the
 * constructor, the geometry is first given its default XML config. UnitInitialization then loads
 * each NUnit from stored settings and writes its value into the geometry, and RefreshParameters
 * copies the geometry back into the editors. After each edit, a handler updates the geometry,
 * refreshes the angle readout, calls the host's OnParameterChanged and saves the control settings
 * again. The geometry's MaxHeight holds channel height plus weir (start overflow) height, and the
 * channel height editor shows their difference.
 */
using System;
using System.Windows.Forms;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;
using System.Xml.Linq;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_TrapezWeir_NF : NF_ClientUC, IClientControl, IHostControl
    {
        /// <summary>
        /// Calculation object, given the geometry through IStdCalculations.Initialize and exposed
        /// via m_IStdCalculations.
        /// </summary>
        private Q_TrapezWeir_NF m_QMethod;
        /// <summary>
        /// Shared by every handler. Its MaxHeight is the sum of channel height and StartOverlow,
        /// not the channel height alone.
        /// </summary>
        private G_TrapezWeir_NF m_objGeometry;
        /// <summary>
        /// The NUnit objects are created by ControlConfig in UnitInitialization. The edit handlers
        /// read BaseValue from them, and GetCurCtrlConfig and UpdateCurCtrlConfig write them to
        /// settings.
        /// </summary>
        private NUnit m_objTopWidth;
        private NUnit m_objBottomWidth;
        private NUnit m_objAngle;
        private NUnit m_objWeirHeight;
        private NUnit m_objChannelHeight;

        /// <summary>
        /// Fixed key under which GlobalAPI reads and writes this control's settings.
        /// </summary>
        private Guid m_nID = new Guid("6FF90958-F281-4b51-8731-ADE759DCAFB3");

        #region Constructor/Destructor

        /// <summary>
        /// With bIsHC true, every input is disabled. With it false, the inputs are enabled but the
        /// angle editor's edit field is turned off, so the angle is never typed directly.
        /// </summary>
        public UC_TrapezWeir_NF(object objHost, bool bIsHC)
        {
            // Set before anything can fire a handler: RefreshParameters sets
            // cbMaxAtBottom.Checked, which can raise CheckedChanged and reach the host.
            m_objHost = objHost;
            InitializeComponent();

            m_QMethod = new Q_TrapezWeir_NF();
            m_objGeometry = new G_TrapezWeir_NF();
            // Defaults come first, because UnitInitialization assigns stored values over them and
            // reads nothing else from the geometry beforehand.
            m_objGeometry.Initialize(G_TrapezWeir_NF.DefaultXMLConfig());

            ((IStdCalculations)m_QMethod).Initialize(m_objGeometry);
            // The base field read by IClientControl.Calculation.
            m_IStdCalculations = m_QMethod;

            // This order matters. UnitInitialization may replace geometry values with defaults,
            // and RefreshParameters then pushes the geometry's values, not the NUnit values, into
            // the editors.
            UnitInitialization(ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));
            RefreshParameters();
            pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;
            // Writes the settings once after setup.
            UC_Event_UnitChanged();

            UC_Angle.IsEnableEditField = bIsHC;
            UC_Angle.Enabled = UC_BottomWidth.Enabled = UC_ChannelHeight.Enabled = UC_TopWidth.Enabled = UC_WeirHeight.Enabled
                = cbMaxAtBottom.Enabled = !bIsHC;
        }

        /// <summary>
        /// Forwards to m_Dispose. The designer's Dispose(bool) handles the components container
        /// separately.
        /// </summary>
        void IClientControl.Dispose()
        { m_Dispose(); }

        #endregion

        /// <summary>
        /// Overwrites the captions applied from the resource file with the labels from
        /// Common.ResPropLabels.
        /// </summary>
        private void UC_TrapezWeir_NF_Load(object sender, System.EventArgs e)
        {
            la_Angle.Text = Common.ResPropLabels.baOpeningAngle;
            la_MaxHeight.Text = Common.ResPropLabels.baWeirHeight;
            la_BottomWidth.Text = Common.ResPropLabels.baBottomWidth;
            la_TopWidth.Text = Common.ResPropLabels.baTopWidth;
            la_StartOverflow.Text = Common.ResPropLabels.baStartOverflow;
        }

        public void m_Dispose()
        {
        }

        /// <summary>
        /// Channel height edit. MaxHeight is rebuilt from the new channel height and the current
        /// StartOverlow, for example 0.5 + 0.2 = 0.7, and the angle readout shows the geometry's
        /// Angle afterwards. Any exception is swallowed. Assignments made before the throw stay in
        /// place, and the host call and settings save are skipped.
        /// </summary>
        private void edtMaxHeigth_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                double h = m_objChannelHeight.BaseValue;
                m_objGeometry.MaxHeight = h + m_objGeometry.StartOverlow;
                UC_Angle.BaseValue = m_objGeometry.Angle;

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
                ;
            }
        }

        private void edtTopWidth_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                double topWidth = m_objTopWidth.BaseValue;
                m_objGeometry.TopWidth = topWidth;
                // Only this handler rounds the angle. ToString("f3") and Double.Parse both use the
                // current culture, so 63.43494 becomes 63.435.
                UC_Angle.BaseValue = Double.Parse(m_objGeometry.Angle.ToString("f3"));

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
                ;
            }
        }

        private void edtBottomWidth_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                double baseValue = m_objBottomWidth.BaseValue;
                m_objGeometry.BottomWidth = baseValue;
                UC_Angle.BaseValue = m_objGeometry.Angle;

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// Copies the checkbox state into IsInverseTrapez, then notifies the host and saves
        /// settings as the other handlers do.
        /// </summary>
        private void cbMaxAtBottom_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbMaxAtBottom.Checked)
                {
                    if (m_objGeometry != null) m_objGeometry.IsInverseTrapez = true;
                }
                else
                {
                    if (m_objGeometry != null) m_objGeometry.IsInverseTrapez = false;
                }

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// Weir height edit. StartOverlow is set, then MaxHeight is recomputed so the channel
        /// height stays as shown. With channel 0.5, raising weir height from 0.2 to 0.3 moves
        /// MaxHeight from 0.7 to 0.8.
        /// </summary>
        private void edtStartOverflow_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                double baseValue = m_objWeirHeight.BaseValue;
                m_objGeometry.StartOverlow = baseValue;
                m_objGeometry.MaxHeight = m_objChannelHeight.BaseValue + baseValue;

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// Keeps the value held before editing in m_fDummy, or NaN when no geometry exists.
        /// </summary>
        private void edtMaxHeigth_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null) m_fDummy = m_objGeometry.MaxHeight;
            else m_fDummy = double.NaN;
        }

        private void edtAngle_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null) m_fDummy = m_objGeometry.Angle;
            else m_fDummy = double.NaN;
        }

        void IClientControl.RefreshParameters()
        { RefreshParameters(); }

        /// <summary>
        /// The channel height shown is MaxHeight minus StartOverlow, the inverse of the sum the
        /// handlers store.
        /// </summary>
        private void RefreshParameters()
        {
            UC_TopWidth.BaseValue = m_objGeometry.TopWidth;
            UC_BottomWidth.BaseValue = m_objGeometry.BottomWidth;
            UC_Angle.BaseValue = m_objGeometry.Angle;
            UC_ChannelHeight.BaseValue = m_objGeometry.MaxHeight - m_objGeometry.StartOverlow;
            // Setting Checked can raise cbMaxAtBottom_CheckedChanged, which notifies the host and
            // saves settings.
            cbMaxAtBottom.Checked = m_objGeometry.IsInverseTrapez;
            UC_WeirHeight.BaseValue = m_objGeometry.StartOverlow;
        }

        /// <summary>
        /// Each of the five fields follows the same steps. ControlConfig returns the NUnit and a
        /// default flag, the value goes into the geometry, and the editor is initialized and wired.
        /// When the flag is set, the geometry value is replaced by the one from a freshly defaulted
        /// G_TrapezWeir_NF, but the NUnit keeps its own value.
        /// </summary>
        private void UnitInitialization(XElement xLastSettings)
        {
            bool bDefault = false;
            G_TrapezWeir_NF objDefault = new G_TrapezWeir_NF();
            objDefault.Initialize(G_TrapezWeir_NF.DefaultXMLConfig());

            m_objTopWidth = NF_ClientUC.ControlConfig(m_nID, m_objTopWidth, Common.Config.CalcControlNames.TopWidth.ToString(), Common.Config.UnitCategories.Length, out bDefault);
            m_objGeometry.TopWidth = m_objTopWidth.BaseValue;
            UC_TopWidth.Initialize(m_objTopWidth);
            UC_TopWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtTopWidth_EditValueChanged);
            UC_TopWidth.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefault)
            {
                m_objGeometry.TopWidth = objDefault.TopWidth;
                bDefault = false;
            }

            m_objBottomWidth = NF_ClientUC.ControlConfig(m_nID, m_objBottomWidth, Common.Config.CalcControlNames.BottomWidth.ToString(), Common.Config.UnitCategories.Length, out bDefault);
            m_objGeometry.BottomWidth = m_objBottomWidth.BaseValue;
            UC_BottomWidth.Initialize(m_objBottomWidth);
            UC_BottomWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtBottomWidth_EditValueChanged);
            UC_BottomWidth.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefault)
            {
                m_objGeometry.BottomWidth = objDefault.BottomWidth;
                bDefault = false;
            }

            // No EditValueChanged handler is hooked for the angle, only unit changes. The angle
            // changes only through the geometry after width or height edits.
            m_objAngle = NF_ClientUC.ControlConfig(m_nID, m_objAngle, Common.Config.CalcControlNames.Angle.ToString(), Common.Config.UnitCategories.Angle, out bDefault);
            m_objGeometry.Angle = m_objAngle.BaseValue;
            UC_Angle.Initialize(m_objAngle);
            UC_Angle.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefault)
            {
                m_objGeometry.Angle = objDefault.Angle;
                bDefault = false;
            }

            // Must run before the channel height block, which adds StartOverlow to form MaxHeight.
            m_objWeirHeight = NF_ClientUC.ControlConfig(m_nID, m_objWeirHeight, Common.Config.CalcControlNames.StartOverflow.ToString(), Common.Config.UnitCategories.Length, out bDefault);
            m_objGeometry.StartOverlow = m_objWeirHeight.BaseValue;
            UC_WeirHeight.Initialize(m_objWeirHeight);
            UC_WeirHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtStartOverflow_EditValueChanged);
            UC_WeirHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefault)
            {
                m_objGeometry.StartOverlow = objDefault.StartOverlow;
                bDefault = false;
            }

            // Stored under the MaxHeight control name, but this value is the channel height. The
            // geometry total is channel height plus the StartOverlow set just above. If defaulted,
            // the total is replaced by the default MaxHeight.
            m_objChannelHeight = NF_ClientUC.ControlConfig(m_nID, m_objChannelHeight, Common.Config.CalcControlNames.MaxHeight.ToString(), Common.Config.UnitCategories.Length, out bDefault);
            m_objGeometry.MaxHeight = m_objChannelHeight.BaseValue + m_objGeometry.StartOverlow;
            UC_ChannelHeight.Initialize(m_objChannelHeight);
            UC_ChannelHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtMaxHeigth_EditValueChanged);
            UC_ChannelHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bDefault)
            {
                m_objGeometry.MaxHeight = objDefault.MaxHeight;
                bDefault = false;
            }

            // In central-unit mode the unit selectors are locked. UC_Event_UnitChanged then writes
            // only values, through UpdateCurCtrlConfig.
            if (ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                UC_TopWidth.IsEnableUnitField = false;
                UC_BottomWidth.IsEnableUnitField = false;
                UC_Angle.IsEnableUnitField = false;
                UC_WeirHeight.IsEnableUnitField = false;
                UC_ChannelHeight.IsEnableUnitField = false;
            }
        }

        /// <summary>
        /// Builds a Control element with ID and Type attributes. It holds one child per NUnit,
        /// copied from CurrentConfigurationAsXML and tagged with CtrlName and Category, with the
        /// base value as its text. Weir height is saved under StartOverflow and channel height
        /// under MaxHeight.
        /// </summary>
        private XElement GetCurCtrlConfig()
        {
            XElement xCtrl = new XElement("Control",
                new XAttribute("ID", m_nID.ToString()),
                new XAttribute("Type", GetType().Name));

            XElement xTopWidth = new XElement(m_objTopWidth.CurrentConfigurationAsXML());
            xTopWidth.Add(new XAttribute("CtrlName", Common.Config.CalcControlNames.TopWidth.ToString()));
            xTopWidth.Add(new XAttribute("Category", m_objTopWidth.Category));
            xTopWidth.Value = Common.Config.ToMeasurementValueString(m_objTopWidth.BaseValue);
            xCtrl.Add(xTopWidth);

            XElement xBottomWidth = new XElement(m_objBottomWidth.CurrentConfigurationAsXML());
            xBottomWidth.Add(new XAttribute("CtrlName", Common.Config.CalcControlNames.BottomWidth.ToString()));
            xBottomWidth.Add(new XAttribute("Category", m_objBottomWidth.Category));
            xBottomWidth.Value = Common.Config.ToMeasurementValueString(m_objBottomWidth.BaseValue);
            xCtrl.Add(xBottomWidth);

            XElement xAngle = new XElement(m_objAngle.CurrentConfigurationAsXML());
            xAngle.Add(new XAttribute("CtrlName", Common.Config.CalcControlNames.Angle.ToString()));
            xAngle.Add(new XAttribute("Category", m_objAngle.Category));
            xAngle.Value = Common.Config.ToMeasurementValueString(m_objAngle.BaseValue);
            xCtrl.Add(xAngle);

            XElement xWeirHeight = new XElement(m_objWeirHeight.CurrentConfigurationAsXML());
            xWeirHeight.Add(new XAttribute("CtrlName", Common.Config.CalcControlNames.StartOverflow.ToString()));
            xWeirHeight.Add(new XAttribute("Category", m_objWeirHeight.Category));
            xWeirHeight.Value = Common.Config.ToMeasurementValueString(m_objWeirHeight.BaseValue);
            xCtrl.Add(xWeirHeight);

            XElement xChannelHeight = new XElement(m_objChannelHeight.CurrentConfigurationAsXML());
            xChannelHeight.Add(new XAttribute("CtrlName", Common.Config.CalcControlNames.MaxHeight.ToString()));
            xChannelHeight.Add(new XAttribute("Category", m_objChannelHeight.Category));
            xChannelHeight.Value = Common.Config.ToMeasurementValueString(m_objChannelHeight.BaseValue);
            xCtrl.Add(xChannelHeight);

            return xCtrl;
        }

        private XElement UpdateCurCtrlConfig()
        {
            // Starts from the stored settings. If none exist yet, it first stores a full
            // GetCurCtrlConfig and reads that back.
            XElement xCtrl = ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            if (xCtrl == null)
            {
                ApplStructure.ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                xCtrl = ApplStructure.ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            }

            foreach (XElement xUnit in xCtrl.Elements("Unit"))
            {
                // Unit elements without a CtrlName are left untouched.
                if (xUnit.Attribute("CtrlName") == null)
                    continue;

                // Enum.Parse throws for a name that is not in CalcControlNames, and nothing here
                // catches it.
                Common.Config.CalcControlNames ctrlName = (Common.Config.CalcControlNames)Enum.Parse(typeof(Common.Config.CalcControlNames), xUnit.Attribute("CtrlName").Value);
                switch (ctrlName)
                {
                    // These names do not belong to this control, so their stored values are kept.
                    case Common.Config.CalcControlNames.Width:
                    case Common.Config.CalcControlNames.Height:
                    case Common.Config.CalcControlNames.Diameter:
                        break;
                    // Only the value text is replaced. The unit configuration already stored in
                    // the element is kept.
                    case Common.Config.CalcControlNames.TopWidth:
                        xUnit.Value = Common.Config.ToMeasurementValueString(m_objTopWidth.BaseValue);
                        break;
                    case Common.Config.CalcControlNames.BottomWidth:
                        xUnit.Value = Common.Config.ToMeasurementValueString(m_objBottomWidth.BaseValue);
                        break;
                    case Common.Config.CalcControlNames.Angle:
                        xUnit.Value = Common.Config.ToMeasurementValueString(m_objAngle.BaseValue);
                        break;
                    case Common.Config.CalcControlNames.StartOverflow:
                        xUnit.Value = Common.Config.ToMeasurementValueString(m_objWeirHeight.BaseValue);
                        break;
                    case Common.Config.CalcControlNames.MaxHeight:
                        xUnit.Value = Common.Config.ToMeasurementValueString(m_objChannelHeight.BaseValue);
                        break;
                }
            }
            return xCtrl;
        }

        /// <summary>
        /// Runs after every edit, checkbox change and unit change. Outside central-unit mode it
        /// stores the full current config, including units. In central-unit mode it refreshes only
        /// the values in the stored config.
        /// </summary>
        private void UC_Event_UnitChanged()
        {
            if (!ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
                ApplStructure.ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
            else
                ApplStructure.ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());
        }

        /// <summary>
        /// The host reads the geometry and calculation that the handlers keep up to date.
        /// </summary>
        IStdProfiles IClientControl.Geometry => m_objGeometry;

        IStdCalculations IClientControl.Calculation => m_IStdCalculations;

        int IClientControl.Width => this.Width;

        int IClientControl.Height => this.Height;
    }
}
