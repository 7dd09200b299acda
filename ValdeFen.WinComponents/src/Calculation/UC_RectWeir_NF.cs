/*
 * Provides the input panel for a rectangular weir, used either as a plain weir or as a waste weir,
 * and keeps five unit-aware values in step with a G_RectWeir_NF geometry that a Q_RectWeir_NF
 * calculation is built on. The constructor builds the geometry from its default XML, binds each
 * UC_NUnit editor to an NUnit in UnitInitialization, then pushes the geometry back into the
 * editors. An edit writes its base value into the geometry, may send a validation text to the
 * host, and normally ends in UC_Event_UnitChanged, which stores the control settings under m_nID
 * and notifies the host. The height editor holds MaxHeight minus OverflowHeight, so every height
 * change rebuilds MaxHeight as that sum.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;

using DevExpress.XtraEditors;

#endregion

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_RectWeir_NF : NF_ClientUC, IClientControl, IHostControl
    {
        #region Variable declaration

        /// <summary>
        /// Key under which this control's settings are read and written through GetControlSettings
        /// and SetControlSettings; the new modifier hides a member of the same name in the base
        /// class.
        /// </summary>
        new Guid m_nID = new Guid("9CF1C2FB-3287-4459-B4F6-E415E81E7816");

        /// <summary>
        /// Calculation method initialized with m_objGeometry; it is also handed out through
        /// IClientControl.Calculation via m_IStdCalculations.
        /// </summary>
        private Q_RectWeir_NF m_QMethod;
        /// <summary>
        /// Geometry that every edit handler writes into and that RefreshParameters reads back into
        /// the editors.
        /// </summary>
        private G_RectWeir_NF m_objGeometry;

        /// <summary>
        /// Set once in the constructor; it selects the default geometry XML, the labels shown on
        /// Load, the crown image and whether the coefficient editor is enabled.
        /// </summary>
        private bool m_bIsWasteWeir = false;
        /// <summary>
        /// Each NUnit holds one value with its unit; UnitInitialization binds it to its editor, and
        /// the handlers and the settings XML read BaseValue from it.
        /// </summary>
        private NUnit m_objChannelWidth;
        private NUnit m_objOverflowWidth;
        private NUnit m_objStartOverflow;
        private NUnit m_objOverflowCoefficient;
        private NUnit m_objChannelHeight;

        #endregion

        #region Constructor

        /// <summary>
        /// bIsWasteWeir picks the weir kind; bIsHC disables the four geometry editors for width and
        /// height, leaving only the coefficient editor to the waste-weir rule in RefreshParameters.
        /// </summary>
        public UC_RectWeir_NF(Object objHost, bool bIsWasteWeir, bool bIsHC)
        {
            // Host and flag are stored before InitializeComponent so that the code below and later
            // event handlers can rely on them.
            m_objHost = objHost;
            m_bIsWasteWeir = bIsWasteWeir;
            
            InitializeComponent();

            m_QMethod = new Q_RectWeir_NF();
            m_objGeometry = new G_RectWeir_NF();
            // The default XML depends on the weir kind, and the IsWasteWeir attribute is then
            // overwritten with the flag before the geometry reads it.
            XElement xGeometryParams = G_RectWeir_NF.DefaultXMLConfig(m_bIsWasteWeir);
            xGeometryParams.Element("Geometry").Attribute("IsWasteWeir").Value = m_bIsWasteWeir.ToString();
            m_objGeometry.Initialize(xGeometryParams);
            // The calculation is initialized only after the geometry holds its parameters.
            m_QMethod.Initialize(m_objGeometry);
            m_IStdCalculations = m_QMethod;

            this.pictureBox1.Image = m_objGeometry.GeometryImage;
            if (bIsWasteWeir)
            {
                this.UC_ChannelWidth.Enabled = false;
                // The crown image is picked by the user's language; any language other than German
                // or French falls back to the English image.
                switch (ValdeFenAPI.GlobalAPI.UserSettings.UserLanguage)
                {
                    case "de-DE":
                        this.picKrown.Image = ResUtils.PelraTo_OverflowKrown_DE;
                        break;
                    case "en-GB":
                        this.picKrown.Image = ResUtils.PelraTo_OverflowKrown_EN;
                        break;
                    case "fr-FR":
                        this.picKrown.Image = ResUtils.PelraTo_OverflowKrown_FR;
                        break;
                    default:
                        this.picKrown.Image = ResUtils.PelraTo_OverflowKrown_EN;
                        break;
                }
            }

            // Binds the editors and loads each value into the geometry; this must run before
            // RefreshParameters, which reads the geometry back.
            UnitInitialization(ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));

            // Pushes the geometry values, including any defaults restored during unit
            // initialization, into the editors; UC_Event_UnitChanged then stores the resulting
            // settings and notifies the host.
            RefreshParameters();
            UC_Event_UnitChanged();
            // These assignments run after the waste-weir branch above, so they set the final
            // Enabled state of UC_ChannelWidth as well.
            this.UC_ChannelHeight.Enabled = !bIsHC;
            this.UC_ChannelWidth.Enabled = !bIsHC;
            this.UC_StartOverflow.Enabled = !bIsHC;
            this.UC_SwellWidth.Enabled = !bIsHC;
        }
        
        #endregion

        #region Event-Handler

        /// <summary>
        /// Label texts are set when the control loads; for a waste weir the height label reads as
        /// overflow height and the feed-in width label and editor are hidden.
        /// </summary>
        private void UC_RectWeir_NF_Load(object sender, EventArgs e)
        {
            if (m_bIsWasteWeir)
            {
                this.laMaxHeight.Text = ValdeFen.Common.ResPropLabels.baOverflowHeight;
                this.laChannelWidth.Visible = false;
                this.UC_ChannelWidth.Visible = false;
            }
            else
            {
                this.laMaxHeight.Text = ValdeFen.Common.ResPropLabels.baWeirHeight;
                this.laChannelWidth.Visible = true;
                this.UC_ChannelWidth.Visible = true;
            }
            this.laOverflowWidth.Text = ValdeFen.Common.ResPropLabels.baOverflowWidth;
            this.laChannelWidth.Text = ValdeFen.Common.ResPropLabels.baFeedInWidth;
            this.laStartOverflow.Text = ValdeFen.Common.ResPropLabels.baStartOverflow;
            this.laOverflowCoefficient.Text = ValdeFen.Common.ResPropLabels.baOverflowCoeff;
        }
        #endregion

        #region Funktionen

        private void m_Dispose()
        {
        }

        /// <summary>
        /// Weir height edit: the editor shows the height above the overflow start, so MaxHeight is
        /// that value plus OverflowHeight; for example 1.2 entered with OverflowHeight 0.3 gives
        /// MaxHeight 1.5.
        /// </summary>
        private void edtMaxHeight_EditValueChanged(object sender, EventArgs e)
        {
            // Any exception in these handlers is caught and dropped, so the steps after the
            // failing one, including the settings update, do not run for that edit.
            try
            {
                double nTmpDouble = m_objChannelHeight.BaseValue;

                m_objGeometry.MaxHeight = nTmpDouble + m_objGeometry.OverflowHeight;

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();

                // The host receives OnParameterChanged here and again inside UC_Event_UnitChanged.
                UC_Event_UnitChanged();
            }
            catch (System.Exception)
            {
            } 
        }
        
        /// <summary>
        /// Overflow width edit: stores the value as EdgeWidth, then turns the geometry's validation
        /// result into a message text for the host.
        /// </summary>
        private void edtSwellWidth_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double nTmpDouble = m_objOverflowWidth.BaseValue;
                m_objGeometry.EdgeWidth = nTmpDouble;
                string tmp = CheckParameter(m_objGeometry.ValidateParameter(ValidationParameter.Overflow_Width, nTmpDouble), null);
                ((IHostControl)m_objHost).SendMessage(tmp);

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch (System.Exception)
            {
            } 
        }

        /// <summary>
        /// Coefficient edit: stores the value without validation; RefreshParameters keeps this
        /// editor enabled only for a waste weir.
        /// </summary>
        private void edtOFCoeff_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double nTmpDouble = m_objOverflowCoefficient.BaseValue;
                m_objGeometry.OverflowCoeffcient = nTmpDouble;

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch (System.Exception)
            {
            } 
        }
        /// <summary>
        /// OverflowHeight is set first because MaxHeight is rebuilt from it and the unchanged
        /// height editor; raising the start from 0.3 to 0.5 with height 1.2 moves MaxHeight from
        /// 1.5 to 1.7.
        /// </summary>
        private void edtStartOverflow_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double nTmpDouble = m_objStartOverflow.BaseValue;
                m_objGeometry.OverflowHeight = nTmpDouble;
                m_objGeometry.MaxHeight = UC_ChannelHeight.BaseValue + m_objGeometry.OverflowHeight;

                string tmp = CheckParameter(m_objGeometry.ValidateParameter(ValidationParameter.Start_Height, nTmpDouble), null);
                ((IHostControl)m_objHost).SendMessage(tmp);

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch (System.Exception)
            {
            } 
        }
        /// <summary>
        /// Channel width edit: stores the value in the geometry and sends its validation text to
        /// the host.
        /// </summary>
        private void edtChannelWidth_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double nTmpDouble = m_objChannelWidth.BaseValue;
                m_objGeometry.ChannelWidth = nTmpDouble;
                string tmp = CheckParameter(m_objGeometry.ValidateParameter(ValidationParameter.Channel_Width, nTmpDouble), null);
                ((IHostControl)m_objHost).SendMessage(tmp);

                if (m_objHost != null)
                    ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch (System.Exception)
            {
            } 
        }

        /// <summary>
        /// Builds one message from the validation errors, each known error adding its text followed
        /// by a space; a null list or one without those three errors gives an empty string.
        /// </summary>
        private string CheckParameter(List<ValidationErrors> cnErrors, NUnit objBaseUnit)
        {
            string tmp = string.Empty;

            if (cnErrors != null)
            {
                if (cnErrors.Contains(ValidationErrors.Only0orW0))
                {
                    tmp = tmp + ResMessages.faRectWeirRelationB0W0 + " ";
                }
                
                if (cnErrors.Contains(ValidationErrors.OverflowHText))
                {
                    // A new NUnit built from the overflow editor's configuration shows the fixed
                    // base value 0.3 in the unit currently chosen for the overflow start.
                    NUnit objOverflowH = new NUnit(m_objStartOverflow.CurrentConfigurationAsXML());
                    objOverflowH.BaseValue = 0.3;
                    string surHeight = string.Format("{0} [{1}]", objOverflowH.DisplayValue.ToString(), objOverflowH.DisplayUnit);
                    string tmpUpToMin03 = string.Format(ResMessages.faRectW0, surHeight);
                    tmp = tmp + tmpUpToMin03 + " ";
                }

                if (cnErrors.Contains(ValidationErrors.Inapplicabilities))
                {
                    // With a base unit the limits are shown in that unit and shifted by
                    // OverflowHeight: ChannelWidth 2, EdgeWidth 1 and OverflowHeight 0.3 give a
                    // minimum of 0.025 * 2 / 1 + 0.3 = 0.35 and a maximum of 0.8 + 0.3 = 1.1.
                    if (objBaseUnit != null)
                    {
                        NUnit objHeight = new NUnit(objBaseUnit.CurrentConfigurationAsXML());
                        // An EdgeWidth of zero does not throw here; the double division yields
                        // Infinity or NaN, which then appears in the text.
                        objHeight.BaseValue = (0.025 * m_objGeometry.ChannelWidth) / m_objGeometry.EdgeWidth + m_objGeometry.OverflowHeight;
                        string minHeight = string.Format("{0} [{1}]", objHeight.DisplayValue.ToString(), objHeight.DisplayUnit);
                        objHeight.BaseValue = 0.8 + m_objGeometry.OverflowHeight;
                        string maxHeight = string.Format("{0} [{1}]", objHeight.DisplayValue.ToString(), objHeight.DisplayUnit);
                        string tmpVWeirHeight = string.Format(ResMessages.faVWeirH, minHeight, maxHeight);
                        tmp = tmp + tmpVWeirHeight + " ";
                    }
                    else
                    {
                        // Without a base unit the limits are given in metres with two decimals and
                        // no overflow offset, using a separate message; the same inputs give 0.05
                        // and 0.80.
                        string minHeight = string.Format("{0} [{1}]", ((0.025 * m_objGeometry.ChannelWidth) / m_objGeometry.EdgeWidth).ToString("f2"), "m");
                        string maxHeight = string.Format("{0} [{1}]", 0.8.ToString("f2"), "m");
                        string tmpVWeirHeight = string.Format(ResMessages.faRectH, minHeight, maxHeight);
                        tmp = tmp + tmpVWeirHeight + " ";
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// The Enter handlers copy the geometry value of the entered field into m_fDummy, or NaN
        /// when no geometry exists yet.
        /// </summary>
        private void edtMaxHeight_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null)
                m_fDummy = m_objGeometry.MaxHeight;
            else
                m_fDummy = double.NaN;
        }

        private void edtSwellWidth_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null)
                m_fDummy = m_objGeometry.EdgeWidth;
            else
                m_fDummy = double.NaN;
        }

        private void edtOFCoeff_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null)
                m_fDummy = m_objGeometry.OverflowCoeffcient;
            else
                m_fDummy = double.NaN;
        }

        private void edtStartOverflow_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null)
                m_fDummy = m_objGeometry.OverflowHeight;
            else
                m_fDummy = double.NaN;
        }

        private void edtChannelWidth_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null)
                m_fDummy = m_objGeometry.ChannelWidth;
            else
                m_fDummy = double.NaN;
        }

        /// <summary>
        /// Pushes geometry values into the editors; the height editor gets MaxHeight minus
        /// OverflowHeight, the inverse of what the height handlers store.
        /// </summary>
        private void RefreshParameters()
        {
            UC_ChannelHeight.BaseValue = m_objGeometry.MaxHeight - m_objGeometry.OverflowHeight;
            UC_OFCoeff.BaseValue = m_objGeometry.OverflowCoeffcient;
            UC_SwellWidth.BaseValue = m_objGeometry.EdgeWidth;
            // The overflow coefficient can be edited only for a waste weir.
            if (m_bIsWasteWeir)
                UC_OFCoeff.Enabled = true;
            else
                UC_OFCoeff.Enabled = false;
            UC_StartOverflow.BaseValue = m_objGeometry.OverflowHeight;
            UC_ChannelWidth.BaseValue = m_objGeometry.ChannelWidth;
       }

        /// <summary>
        /// For each of five values, gets an NUnit from ControlConfig, copies its base value into
        /// the geometry, binds the editor and subscribes the edit and unit handlers.
        /// </summary>
        private void UnitInitialization(XElement xLastSettings)
        {
            bool bResetProfileValue = false;
            // Default geometry of the same weir kind; its value replaces a loaded one whenever
            // ControlConfig reports that the value must be reset.
            G_RectWeir_NF objDefaultGeometry = new G_RectWeir_NF();
            objDefaultGeometry.Initialize(G_RectWeir_NF.DefaultXMLConfig(m_bIsWasteWeir));

            #region ChannelWidth

            this.m_objChannelWidth = ControlConfig(m_nID, this.m_objChannelWidth, CalcControlNames.ChannelWidth.ToString(), UnitCategories.Length, out bResetProfileValue);

            m_objGeometry.ChannelWidth = this.m_objChannelWidth.BaseValue;

            UC_ChannelWidth.Initialize(this.m_objChannelWidth);
            UC_ChannelWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtChannelWidth_EditValueChanged);
            UC_ChannelWidth.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            // The editor already holds the NUnit value; the reset changes only the geometry, and
            // the constructor's later RefreshParameters shows the default in the editor.
            if (bResetProfileValue)
            {
                m_objGeometry.ChannelWidth = objDefaultGeometry.ChannelWidth;
                bResetProfileValue = false;
            }
            #endregion

            #region Overflow Coefficient

            this.m_objOverflowCoefficient = ControlConfig(m_nID, this.m_objOverflowCoefficient, CalcControlNames.OverflowCoefficient.ToString(), UnitCategories.Unknown, out bResetProfileValue);

            m_objGeometry.OverflowCoeffcient = this.m_objOverflowCoefficient.BaseValue;

            UC_OFCoeff.Initialize(this.m_objOverflowCoefficient);
            UC_OFCoeff.EventEditValueChanged += new Delegate_EditValueChanged(edtOFCoeff_EditValueChanged);
            UC_OFCoeff.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bResetProfileValue)
            {
                m_objGeometry.OverflowCoeffcient = objDefaultGeometry.OverflowCoeffcient;
                bResetProfileValue = false;
            }
            #endregion

            #region Overflow Width

            this.m_objOverflowWidth = ControlConfig(m_nID, this.m_objOverflowWidth, CalcControlNames.OverflowWidth.ToString(), UnitCategories.Length, out bResetProfileValue);

            m_objGeometry.EdgeWidth = this.m_objOverflowWidth.BaseValue;

            UC_SwellWidth.Initialize(this.m_objOverflowWidth);
            UC_SwellWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtSwellWidth_EditValueChanged);
            UC_SwellWidth.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bResetProfileValue)
            {
                m_objGeometry.EdgeWidth = objDefaultGeometry.EdgeWidth;
                bResetProfileValue = false;
            }
            #endregion

            #region Overflow Height

            // This region must come before Channel Height, which reads UC_StartOverflow.BaseValue
            // to build MaxHeight.
            this.m_objStartOverflow = ControlConfig(m_nID, this.m_objStartOverflow, CalcControlNames.StartOverflow.ToString(), UnitCategories.Length, out bResetProfileValue);

            m_objGeometry.OverflowHeight = this.m_objStartOverflow.BaseValue;

            UC_StartOverflow.Initialize(this.m_objStartOverflow);
            UC_StartOverflow.EventEditValueChanged += new Delegate_EditValueChanged(edtStartOverflow_EditValueChanged);
            UC_StartOverflow.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bResetProfileValue)
            {
                m_objGeometry.OverflowHeight = objDefaultGeometry.OverflowHeight;
                bResetProfileValue = false;
            }
            #endregion

            #region Channel Height

            this.m_objChannelHeight = ControlConfig(m_nID, this.m_objChannelHeight, CalcControlNames.ChannelHeight.ToString(), UnitCategories.Length, out bResetProfileValue);

            // MaxHeight is the stored weir height plus the overflow start, matching what
            // edtMaxHeight_EditValueChanged stores.
            m_objGeometry.MaxHeight = this.m_objChannelHeight.BaseValue + UC_StartOverflow.BaseValue;

            UC_ChannelHeight.Initialize(this.m_objChannelHeight);
            UC_ChannelHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtMaxHeight_EditValueChanged);
            UC_ChannelHeight.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);
            if (bResetProfileValue)
            {
                m_objGeometry.MaxHeight = objDefaultGeometry.MaxHeight;
                bResetProfileValue = false;
            }
            #endregion

            // With a central unit setting, units cannot be changed per editor; values stay
            // editable.
            if (ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                UC_ChannelHeight.IsEnableUnitField = false;
                UC_ChannelWidth.IsEnableUnitField = false;
                UC_OFCoeff.IsEnableUnitField = false;
                UC_StartOverflow.IsEnableUnitField = false;
                UC_SwellWidth.IsEnableUnitField = false;
            }
        }

        /// <summary>
        /// Builds a fresh settings element: a Control element carrying this control's ID and type
        /// name, with one child per value copied from its NUnit configuration, tagged with CtrlName
        /// and Category and holding the base value as text.
        /// </summary>
        private XElement GetCurCtrlConfig()
        {
            XElement xCurrentWeirCtrlConfig = new XElement("Control", new XAttribute("ID", m_nID.ToString()), new XAttribute("Type", this.GetType().Name));

            #region Distance
            XElement xChannelWidth = new XElement(m_objChannelWidth.CurrentConfigurationAsXML());
            xChannelWidth.Add(new XAttribute("CtrlName", CalcControlNames.ChannelWidth.ToString()));
            xChannelWidth.Add(new XAttribute("Category", m_objChannelWidth.Category));
            xChannelWidth.Value = this.m_objChannelWidth.BaseValue.ToMeasurementValueString();
            xCurrentWeirCtrlConfig.Add(xChannelWidth);
            #endregion

            #region Height
            XElement xWeirHeight = new XElement(m_objChannelHeight.CurrentConfigurationAsXML());
            xWeirHeight.Add(new XAttribute("CtrlName", CalcControlNames.ChannelHeight.ToString()));
            xWeirHeight.Add(new XAttribute("Category", m_objChannelHeight.Category));
            xWeirHeight.Value = this.m_objChannelHeight.BaseValue.ToMeasurementValueString();
            xCurrentWeirCtrlConfig.Add(xWeirHeight);
            #endregion

            #region Overflow Coefficient
            XElement xOCCoefficient = new XElement(m_objOverflowCoefficient.CurrentConfigurationAsXML());
            xOCCoefficient.Add(new XAttribute("CtrlName", CalcControlNames.OverflowCoefficient.ToString()));
            xOCCoefficient.Add(new XAttribute("Category", m_objOverflowCoefficient.Category));
            xOCCoefficient.Value = m_objOverflowCoefficient.BaseValue.ToMeasurementValueString();
            xCurrentWeirCtrlConfig.Add(xOCCoefficient);
            #endregion

            #region Overflow Width

            XElement xOverflowWidth = new XElement(m_objOverflowWidth.CurrentConfigurationAsXML());
            xOverflowWidth.Add(new XAttribute("CtrlName", CalcControlNames.OverflowWidth.ToString()));
            xOverflowWidth.Add(new XAttribute("Category", m_objOverflowWidth.Category));
            xOverflowWidth.Value = m_objOverflowWidth.BaseValue.ToMeasurementValueString();
            xCurrentWeirCtrlConfig.Add(xOverflowWidth);
            #endregion

            #region Overflow Height

            XElement xOverflow = new XElement(m_objStartOverflow.CurrentConfigurationAsXML());
            xOverflow.Add(new XAttribute("CtrlName", CalcControlNames.StartOverflow.ToString()));
            xOverflow.Add(new XAttribute("Category", m_objStartOverflow.Category));
            xOverflow.Value = m_objStartOverflow.BaseValue.ToMeasurementValueString();
            xCurrentWeirCtrlConfig.Add(xOverflow);
            #endregion

            return xCurrentWeirCtrlConfig;
        }

        /// <summary>
        /// Used with a central unit: keeps the stored settings, so their unit attributes stay as
        /// they are, and only replaces the value text of each child named Unit.
        /// </summary>
        private XElement UpdateCurCtrlConfig()
        {
            XElement xLastSetting = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            // With no stored settings yet, a full current configuration is stored first and read
            // back, so the loop below has an element to update.
            if (xLastSetting == null)
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                xLastSetting =  ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            }
            foreach (XElement xElem in xLastSetting.Elements("Unit"))
            {
                if (xElem.Attribute("CtrlName") != null)
                {
                    // Enum.Parse throws if a stored CtrlName is not a CalcControlNames member.
                    CalcControlNames cnAttribute = (CalcControlNames)Enum.Parse(typeof(CalcControlNames), xElem.Attribute("CtrlName").Value);

                    switch (cnAttribute)
                    {
                        case CalcControlNames.ChannelHeight:
                            {
                                xElem.Value = this.m_objChannelHeight.BaseValue.ToMeasurementValueString();
                                break;
                            }
                        case CalcControlNames.ChannelWidth:
                            {
                                xElem.Value = this.m_objChannelWidth.BaseValue.ToMeasurementValueString();
                                break;
                            }
                        case CalcControlNames.OverflowCoefficient:
                            {
                                xElem.Value = this.m_objOverflowCoefficient.BaseValue.ToMeasurementValueString();
                                break;
                            }
                        case CalcControlNames.StartOverflow:
                            {
                                xElem.Value = this.m_objStartOverflow.BaseValue.ToMeasurementValueString();
                                break;
                            }
                        case CalcControlNames.OverflowWidth:
                            {
                                xElem.Value = this.m_objOverflowWidth.BaseValue.ToMeasurementValueString();
                                break;
                            }
                        // Children with other control names keep their stored value.
                        default:
                            break;
                    }
                }
            }
            return xLastSetting;
        }

        /// <summary>
        /// Runs after every edit and unit change; the full current configuration replaces the
        /// stored one, or, with a central unit, only the values in the stored one are updated, and
        /// the host is then notified.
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
            
            if (m_objHost != null)
               ((IHostControl)m_objHost).OnParameterChanged();
        }

        #endregion
        #region IClientControl-Implementierung

        void IClientControl.Dispose()
        {
            m_Dispose();
        }

        /// <summary>
        /// Lets the host push geometry values back into the editors after it has changed the
        /// geometry itself.
        /// </summary>
        void IClientControl.RefreshParameters()
        {
            RefreshParameters();
        }

        /// <summary>
        /// The host may pass a base unit so that height limits are shown in that unit instead of in
        /// metres.
        /// </summary>
        string IClientControl.GetParameterCheckMessage(List<ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            return CheckParameter(cnErrorTags, objBaseUnit);
        }
        /// <summary>
        /// Returns the same geometry object the editors write into, so the host sees every edit at
        /// once.
        /// </summary>
        IStdProfiles IClientControl.Geometry
        {
            get { return m_objGeometry; }
        }

        /// <summary>
        /// Returns the Q_RectWeir_NF stored in the constructor, which was initialized with this
        /// geometry.
        /// </summary>
        IStdCalculations IClientControl.Calculation
        {
            get { return m_IStdCalculations; }
        }

        #endregion

        #region NF_ClientUC Relations

        /// <summary>
        /// Explicit implementation forwarding to the control's own Width; Height below does the
        /// same for Height.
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
