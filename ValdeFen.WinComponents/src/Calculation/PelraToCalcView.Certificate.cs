/*
 * Sets up the unit-aware input and output fields of the flow calculation view, exposes the active
 * geometry, its XML configuration and the latest result, and drives the examination-certificate
 * pages. The active geometry is always looked up as m_cobjUCGeo[m_nActiveGeometry], and that entry
 * must implement IClientControl. The certificate pages share two pieces of state. The first is
 * m_objECDataEntry, created when the data-entry page is first shown or when the certificate is
 * serialized. The second is m_nErrorThreshold, set by the two mirrored threshold checkboxes. Plot
 * refresh and report generation fall back to the before-calibration type and null tables while no
 * data-entry control exists, whereas XML export creates it first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Xml.Linq;
using System.Xml.XPath;
using ValdeFen.Utils;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;
using ValdeFen.Utilities.Geometries;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utilities;
using ValdeFen.Common;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// The view that is used to enter params for the pelraTo-Calculation.
    /// </summary>
    public partial class PelraToCalcView : DevExpress.XtraEditors.XtraUserControl, IHostControl
    {
        #region Private

        /// <summary>
        /// Initialisiert die NUnits
        /// </summary>
        private void UnitInitialization()
        {
            #region Initializing the out parameters

            // Each field gets a fresh NUnit built from the application's configured unit for the
            // given display name. Initialize binds the field to that NUnit, and only then are the
            // base value and the handlers set on the field.
            m_objLevel = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objLevel.Category = "Length";
            UC_Level.Initialize(m_objLevel);
            UC_Level.BaseValue = 0;
            // Level edits go to edtScalarValue_EditValueChanged, while unit switches go to
            // UC_Event_UnitChanged, the handler also shared by the height, velocity and flow-rate
            // calculation fields below.
            UC_Level.EventEditValueChanged += new Delegate_EditValueChanged(edtScalarValue_EditValueChanged);
            UC_Level.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

            m_objVelocity = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m/s").CurrentConfigurationAsXML());
            m_objVelocity.Category = "Velocity";
            UC_Velocity.Initialize(m_objVelocity);
            UC_Velocity.BaseValue = 0;
            // The velocity field is locked against typing but still has a change handler attached,
            // edtScalarVValue_EditValueChanged.
            UC_Velocity.EventEditValueChanged += new Delegate_EditValueChanged(edtScalarVValue_EditValueChanged);
            UC_Velocity.IsEnableEditField = false;

            m_objQuantity = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("l/s").CurrentConfigurationAsXML());
            m_objQuantity.Category = Config.UnitCategories.FlowRate.ToString();
            UC_Quantity.Initialize(m_objQuantity);
            UC_Quantity.BaseValue = 0;
            // Flow rate is a pure result field: it starts at zero, cannot be edited and gets no
            // change handler.
            UC_Quantity.IsEnableEditField = false;

            // Start level, stop level and increment are length inputs with no handlers attached
            // here.
            m_objStartLevel = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objStartLevel.Category = Config.UnitCategories.Length.ToString();
            UC_StartLevel.Initialize(m_objStartLevel);

            m_objStopLevel = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objStopLevel.Category = Config.UnitCategories.Length.ToString();
            UC_StopLevel.Initialize(m_objStopLevel);

            m_objIncrement = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objIncrement.Category = Config.UnitCategories.Length.ToString();
            UC_Increment.Initialize(m_objIncrement);

            #endregion

            #region Initializong the calc units

            // Every calculation field has its own value-change handler. Height, velocity and flow
            // rate also share the unit-change handler, while decline, roughness, maximum height
            // and increment react only to value edits.
            m_objCalcH = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objCalcH.Category = Config.UnitCategories.Length.ToString();
            UC_CalcH.Initialize(m_objCalcH);
            UC_CalcH.EventEditValueChanged += new Delegate_EditValueChanged(UC_CalcH_Event_EditValueChanged);
            UC_CalcH.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

            m_objCalcV = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m/s").CurrentConfigurationAsXML());
            m_objCalcV.Category = Config.UnitCategories.Speed.ToString();
            UC_CalcV.Initialize(m_objCalcV);
            UC_CalcV.EventEditValueChanged += new Delegate_EditValueChanged(UC_CalcVEvent_EditValueChanged);
            UC_CalcV.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

            m_objCalcDecline = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("%").CurrentConfigurationAsXML());
            m_objCalcDecline.Category = Config.UnitCategories.Dimensionless.ToString();
            UC_CalcDecline.Initialize(m_objCalcDecline);
            UC_CalcDecline.EventEditValueChanged += new Delegate_EditValueChanged(UC_CalcDeclineEvent_EditValueChanged);

            m_objCalcRoughness = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("mm").CurrentConfigurationAsXML());
            m_objCalcRoughness.Category = Config.UnitCategories.Length.ToString();
            UC_CalcRougness.Initialize(m_objCalcRoughness);
            UC_CalcRougness.EventEditValueChanged += new Delegate_EditValueChanged(UC_CalcRougnessEvent_EditValueChanged);

            m_objCalcArea = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m²").CurrentConfigurationAsXML());
            m_objCalcArea.Category = Config.UnitCategories.Area.ToString();

            m_objCalcQ = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("l/s").CurrentConfigurationAsXML());
            m_objCalcQ.Category = Config.UnitCategories.FlowRate.ToString();
            UC_CalcFlowRate.Initialize(m_objCalcQ);
            UC_CalcFlowRate.EventEditValueChanged += new Delegate_EditValueChanged(UC_CalcFlowRateEvent_EditValueChanged);
            UC_CalcFlowRate.EventUnitChanged += new Delegate_UnitChanged(UC_Event_UnitChanged);

            m_objCalcHMax = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objCalcHMax.Category = Config.UnitCategories.Length.ToString();
            UC_CalcHMax.Initialize(m_objCalcHMax);
            UC_CalcHMax.EventEditValueChanged += new Delegate_EditValueChanged(UC_CalcHMax_Event_EditValueChanged);

            m_objCalcIncrement = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            m_objCalcIncrement.Category = Config.UnitCategories.Length.ToString();
            UC_CalcIncrement.Initialize(m_objCalcIncrement);
            UC_CalcIncrement.EventEditValueChanged += new Delegate_EditValueChanged(UC_CalcIncrement_Event_EditValueChanged);

            // The control type is set before LoadDropDown is called, and the embedded unit field
            // starts at base value 1.3E-06.
            UC_Viscosity.Type = UC_ConstValue.ConfigTypes.Viscosity;
            UC_Viscosity.LoadDropDown();
            UC_Viscosity.UC_Unit.BaseValue = 1.3E-06;
            UC_Viscosity.UC_Unit.EventEditValueChanged += new Delegate_EditValueChanged(uC_Viscosity_EditValueChanged);

            m_objECQmax = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("l/s").CurrentConfigurationAsXML());
            m_objECQmax.Category = Config.UnitCategories.FlowRate.ToString();
            // Certificate Qmax gets no default here; its base value feeds the plot, the report and
            // the XML export.
            UC_ECQmax.Initialize(m_objECQmax);

            // Thresholds are kept as fractions in the percent unit. The guaranty default is 6.0f /
            // 100.0f, about 0.06, and the traffic default below is about 0.10. The base value is
            // set on the NUnit before Initialize hands it to the field.
            m_objECGuarantyErrorThreshold = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("%").CurrentConfigurationAsXML());
            m_objECGuarantyErrorThreshold.Category = Config.UnitCategories.Dimensionless.ToString();
            m_objECGuarantyErrorThreshold.BaseValue = 6.0f / 100.0f;
            UC_ECGuarantyET.Initialize(m_objECGuarantyErrorThreshold);

            m_objECTrafficErrorThreshold = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("%").CurrentConfigurationAsXML());
            m_objECTrafficErrorThreshold.Category = Config.UnitCategories.Dimensionless.ToString();
            m_objECTrafficErrorThreshold.BaseValue = 10.0f / 100.0f;
            UC_ECTrafficET.Initialize(m_objECTrafficErrorThreshold);
            // The traffic threshold starts locked; the checkbox handlers later unlock whichever
            // threshold is selected and lock the other.
            UC_ECTrafficET.IsEnableEditField = false;
            #endregion
        }

        /// <summary>
        /// Erzeugt die Topfzeile für den generierten Bericht.
        /// </summary>
        private Image GetShortReportImage()
        {
            // The geometry list is indexed by the active geometry value, and the cast throws if
            // that entry's control does not implement IClientControl.
            IStdProfiles objGeometry = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry;

            // Both the standard and the user-defined rectangular weir cast the geometry to
            // G_RectWeir_NF, so both must be that type, and IsWasteWeir picks between two stock
            // header images. V and trapezoid weirs use fixed images, and every other geometry
            // supplies its own GeometryImage.
            switch (m_nActiveGeometry)
            {
                case Config.Geometries.G_RectWeir_NF:
                case Config.Geometries.G_UserDefinedRectWeir_NF:
                    if (((G_RectWeir_NF)objGeometry).IsWasteWeir)
                        return ValdeFen.Utils.ResUtils.PelraTo_RectWeir_OFSlash_SR;
                    else
                        return ValdeFen.Utils.ResUtils.PelraTo_RectWeir_SR;
                case Config.Geometries.G_VWeir_NF:
                    return ValdeFen.Utils.ResUtils.PelraTo_VWeir_SR;
                case Config.Geometries.G_TrapezWeir_NF:
                    return ValdeFen.Utils.ResUtils.PelraTo_TrapezWeir_SR;
                default:
                    return objGeometry.GeometryImage;
            }
        }

        #endregion


        #region public Properties

        /// <summary>
        /// Returns the XML configuration of whichever geometry is active at the moment of reading,
        /// so the result follows m_nActiveGeometry.
        /// </summary>
        public XElement CurrentConfig
        {
            get
            {
                return ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetCurrentXMLConfig();
            }
        }

        public XElement CertificationConfig
        {
            get
            {
                // Certificate XML is produced only while the page at index 3 of the main tab
                // control is selected; on any other page the property is null. Reading it can
                // create the certificate data-entry control as a side effect of
                // GetCertificateAsXML.
                if (this.tcPelraToPages.SelectedTabPageIndex == 3)
                    return GetCertificateAsXML();

                return null;
            }
        }

        public IStdProfiles CurrentGeometry
        {
            get
            {
                return ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry;
            }
        }

        public FlowResult Result
        {
            get
            {
                // Returns the stored result without recalculating it.
                return m_nResult;
            }
        }

        /// <summary>
        /// Nach erfolgreichem Übernehmen der Messdaten und anschließendem Speichern
        /// in der Datenbank ist dies die ID der gespeicherten Daten.
        /// </summary>
        public GeoConfig Save2GeoConfig
        {
            get { return m_objSaveGeoConfig; }
        }

        /// <summary>
        /// Nach erfolgreichem Übernehmen der Messdaten und anschließendem Speichern
        /// in @Lordatec ist dies die ID des gespeicherten Messstellenelements.
        /// </summary>
        public MeasurementPoint Save2MP
        {
            get { return m_objSaveMP; }
        }

        #endregion


        #region IHostControl Members

        /// <summary>
        /// Requests to close, save or register undo through this host interface have no effect in
        /// this view.
        /// </summary>
        void IHostControl.Close(System.Windows.Forms.DialogResult result)
        {
        }

        void IHostControl.Save(object sender, object content)
        {
        }

        void IHostControl.RegisterUndoEvent(ValdeFen.Utils.UndoAction.UndoType nType, string szLastValue, string szNewValue,Guid nID)
        {
        }

        /// <summary>
        /// Recomputes the displayed flow rate after a parameter change, but only while
        /// IsMaxLevelExceeded reports false. Exceptions from the check or the update are caught and
        /// dropped, so the caller never sees them.
        /// </summary>
        void IHostControl.OnParameterChanged()
        {
            try
            {
                if (!this.IsMaxLevelExceeded())
                {
                    this.UpdateScalarQValue();
                }
            }
            catch (Exception)
            {
            }
        }

        void IHostControl.SendMessage(string szMessage)
        {
            // The message is written to both message labels at once.
            this.laMessage.Text = szMessage;
            this.laMessage2.Text = szMessage;
        }

        #endregion

        /// <summary>
        /// The two threshold checkboxes mirror each other. Setting the partner's Checked to the
        /// opposite raises the partner's handler, which writes back the value this box already has,
        /// so the exchange ends after one round. Example: checking guaranty unchecks traffic, and
        /// the traffic handler then leaves guaranty's edit field unlocked. Back here, the traffic
        /// field is locked and Guaranty is stored. m_nErrorThreshold is set only on the checked
        /// side, because the partner's handler covers the other case.
        /// </summary>
        private void cbECGuarantyET_CheckedChanged(object sender, EventArgs e)
        {
            cbECTrafficET.Checked = !cbECGuarantyET.Checked;
            UC_ECTrafficET.IsEnableEditField = !cbECGuarantyET.Checked;
            if (cbECGuarantyET.Checked)
                this.m_nErrorThreshold = ECErrorThreshold.Guaranty;
       }

        /// <summary>
        /// This is the same pairing from the traffic side: checking traffic unchecks guaranty,
        /// locks the guaranty field and stores Traffic as the active threshold kind.
        /// </summary>
        private void cbECTrafficET_CheckedChanged(object sender, EventArgs e)
        {
            cbECGuarantyET.Checked = !cbECTrafficET.Checked;
            UC_ECGuarantyET.IsEnableEditField = !cbECTrafficET.Checked;
            if(cbECTrafficET.Checked)
                this.m_nErrorThreshold = ECErrorThreshold.Traffic;
        }

        private void rbgECCalibrationState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects the before-calibration table and index 1 the after-calibration
            // table. The choice is applied only when the data-entry control already exists, and
            // any other index leaves the table type unchanged.
            if (rbgECCalibrationState.SelectedIndex == 0)
            {
                if (m_objECDataEntry != null)
                    m_objECDataEntry.CurTableType = UC_ECDataEntry.TableType.BeforeCal;
            }
            else if (rbgECCalibrationState.SelectedIndex == 1)
            {
                if (m_objECDataEntry != null)
                    m_objECDataEntry.CurTableType = UC_ECDataEntry.TableType.AfterCal;
            }
        }

        private void tcExaminationCertification_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Page 0 is data entry: only the calibration-state selector stays usable, and the
            // data-entry control is created and placed in pcECTable the first time this page is
            // shown. Page 1 enables the threshold controls and the refresh button and redraws the
            // plot. Page 2 disables every certificate control. Any other index leaves the enabled
            // states as they were.
            if (this.tcExaminationCertification.SelectedTabPageIndex == 0)
            {
                rbgECCalibrationState.Enabled = true;
                la_ECGuarantyErrorThreshold.Enabled = false;
                la_ECTrafficErrorThreshold.Enabled = false;
                UC_ECTrafficET.Enabled = false;
                UC_ECGuarantyET.Enabled = false;
                cbECGuarantyET.Enabled = false;
                cbECTrafficET.Enabled = false;
                btnECRefreshGraphic.Enabled = false;

                if (m_objECDataEntry == null)
                {
                    m_objECDataEntry = new UC_ECDataEntry();
                    pcECTable.Controls.Add(m_objECDataEntry);
                }
            }
            else if (this.tcExaminationCertification.SelectedTabPageIndex == 1)
            {
                rbgECCalibrationState.Enabled = true;
                la_ECGuarantyErrorThreshold.Enabled = true;
                la_ECTrafficErrorThreshold.Enabled = true;
                UC_ECTrafficET.Enabled = true;
                UC_ECGuarantyET.Enabled = true;
                cbECGuarantyET.Enabled = true;
                cbECTrafficET.Enabled = true;
                btnECRefreshGraphic.Enabled = true;

                UpdateECGraph();
            }
            else if (this.tcExaminationCertification.SelectedTabPageIndex == 2)
            {
                rbgECCalibrationState.Enabled = false;
                la_ECGuarantyErrorThreshold.Enabled = false;
                la_ECTrafficErrorThreshold.Enabled = false;
                UC_ECTrafficET.Enabled = false;
                UC_ECGuarantyET.Enabled = false;
                cbECGuarantyET.Enabled = false;
                cbECTrafficET.Enabled = false;
                btnECRefreshGraphic.Enabled = false;
            }
        }

        /// <summary>
        /// Used to determine the active table of ec. Returns AfterCalibration, if the selectedindex is correct, else BeforeCalibration-table.
        /// </summary>
        /// <returns></returns>
        private DataTable GetActiveTable()
        {
            // Without a data-entry control there is no table, and callers such as the plot receive
            // null.
            if (m_objECDataEntry == null)
                return null;

            if (m_objECDataEntry.CurTableType == UC_ECDataEntry.TableType.AfterCal)
                return m_objECDataEntry.AfterCalTable;
            else
                return m_objECDataEntry.BeforeCalTable;
        }

        private double GetActiveErrorThreshold()
        {
            // Returns the base value of the threshold chosen by m_nErrorThreshold, for example
            // about 0.06 for the default guaranty threshold. Any value other than Guaranty reads
            // the traffic field.
            if (this.m_nErrorThreshold == ECErrorThreshold.Guaranty)
            {
                return this.UC_ECGuarantyET.Unit.BaseValue;
            }
            else
            {
                return UC_ECTrafficET.BaseValue;
            }
        }

        private void UpdateECGraph()
        {
            // The plot is rebuilt on every call from the active table, the table type (BeforeCal
            // when no data entry exists), the selected threshold value and kind, and Qmax.
            ValdeFen.WinComponents.Graphic.UC_ExaminationCertificationPlot obj = 
                new Graphic.UC_ExaminationCertificationPlot(GetActiveTable(), 
                    m_objECDataEntry == null ? UC_ECDataEntry.TableType.BeforeCal : m_objECDataEntry.CurTableType,
                    GetActiveErrorThreshold(), 
                    m_nErrorThreshold, 
                    this.UC_ECQmax.BaseValue);

            // Controls.Clear detaches children without disposing them, so the control sitting
            // first in the panel is disposed explicitly before the new plot is added.
            if (pcECGraphic.Controls.Count > 0)
            {
                ValdeFen.WinComponents.Graphic.UC_ExaminationCertificationPlot ctrl =
                    this.pcECGraphic.Controls[0] as ValdeFen.WinComponents.Graphic.UC_ExaminationCertificationPlot;
                if (ctrl != null)
                {
                    ctrl.Dispose();
                }
                else
                {
                    pcECGraphic.Controls[0].Dispose();
                }
            }

            this.pcECGraphic.Controls.Clear();
            this.pcECGraphic.Controls.Add(obj);
        }

        private void btnECRefreshGraphic_Click(object sender, EventArgs e)
        {
             UpdateECGraph();
        }

        /// <summary>
        /// Collects the header data and certificate settings, refreshes the on-screen plot, then
        /// builds the flow report from the curve segments and the active geometry and shows it in a
        /// preview window.
        /// </summary>
        private void btnECReport_Click(object sender, EventArgs e)
        {
            ECConfig objECConfig = new ECConfig();

            ReportInformation objInfo = new ReportInformation();

            // The picked date is used when present, and it must then be a DateTime or the cast
            // throws. An empty picker falls back to the current time. Image and info table are
            // always switched on.
            objInfo.ReportDate = ddECDate.EditValue != null ? (DateTime)ddECDate.EditValue : DateTime.Now;
            objInfo.Project = edtECProject.Text.ToString();
            objInfo.Construction = this.edtECConstruction.Text.ToString();
            objInfo.MeasurementPoint = edtECMeasurementPoint.Text.ToString();
            objInfo.Firstname = this.edtECFirstname.Text.ToString();
            objInfo.Lastname = this.edtECLastname.Text.ToString();
            objInfo.Street = this.edtECStreet.Text.ToString();
            objInfo.City = this.edtECCity.Text.ToString();
            objInfo.Editor = this.edtECEditor.Text.ToString();
            objInfo.ShowCurve = this.cbECShowGraph.Checked;
            objInfo.ShowGrid = this.cbECShowTable.Checked;
            objInfo.HideHeaderFooter = cbHideHF1.Checked;
            objInfo.ShowImage = true;
            objInfo.ShowInfoTable = true;

            // Without a data-entry control the report gets BeforeCal and null tables. Here the
            // threshold value is chosen by the guaranty checkbox state.
            objECConfig.CalType = this.m_objECDataEntry == null ? UC_ECDataEntry.TableType.BeforeCal : this.m_objECDataEntry.CurTableType;
            objECConfig.ErrorType = this.m_nErrorThreshold;
            objECConfig.ErrorThreshold = (cbECGuarantyET.Checked) ? this.UC_ECGuarantyET.BaseValue : this.UC_ECTrafficET.BaseValue;
            objECConfig.Qmax = this.UC_ECQmax.BaseValue;
            objECConfig.DataAfterCalVis = this.m_objECDataEntry == null ? null : this.m_objECDataEntry.AfterCalVisualTable;
            objECConfig.DataBeforeCalVis = this.m_objECDataEntry == null ? null : this.m_objECDataEntry.BeforeCalVisualTable;
            objECConfig.DataAfterCal = this.m_objECDataEntry == null ? null : this.m_objECDataEntry.AfterCalTable;
            objECConfig.DataBeforeCal = this.m_objECDataEntry == null ? null : this.m_objECDataEntry.BeforeCalTable;

            UpdateECGraph();

           // Velocity is passed only when cbUseVelocity is checked; otherwise NaN is handed to the
           // report in its place.
           double velocity= cbUseVelocity.Checked ? this.UC_Velocity.BaseValue : double.NaN;
           ReportGeneration.FlowReport report = new ValdeFen.WinComponents.ReportGeneration.FlowReport(null, null, this.m_cobjCurveSegments, ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry, objInfo, objECConfig,velocity);
            // CreateDocument builds the report before the preview form receives it, and Show opens
            // the preview without blocking this view.
            report.CreateDocument();
            ValdeFen.WinComponents.ReportGeneration.ReportPreview Form = new ValdeFen.WinComponents.ReportGeneration.ReportPreview(report);
            Form.Icon = ValdeFen.Utils.ResUtils.DorrarenIcon;
            Form.Show();
        }

        private XElement GetCertificateAsXML()
        {
            // Builds a CertificationConfig element holding an empty name, the creation time, Qmax,
            // the data-entry units, both threshold values and which one is chosen, the calibration
            // state, the before and after data, and a ReportConfig child with the report header
            // fields.
            XElement ECXML = new XElement("CertificationConfig");
            Config.AddXmlStringProperty(ECXML, "Name", string.Empty);
            Config.AddXmlDateTimeProperty(ECXML, "CreationDate", DateTime.Now);
            ECXML.Add(new XElement("Qmax", Config.ToMeasurementValueString(this.UC_ECQmax.BaseValue)));
            // The data-entry control is created here just as in the page handler, because its
            // units and data are read below even if the data-entry page was never opened.
            if (m_objECDataEntry == null)
            {
                m_objECDataEntry = new UC_ECDataEntry();
                pcECTable.Controls.Add(m_objECDataEntry);
            }
            ECXML.Add(new XElement("FlowrateUnit", this.m_objECDataEntry.FlowrateUnit));
            ECXML.Add(new XElement("LevelUnit", this.m_objECDataEntry.LevelUnit));
            ECXML.Add(new XElement("GETValue", Config.ToMeasurementValueString(this.UC_ECGuarantyET.BaseValue)));
            ECXML.Add(new XElement("TETValue", Config.ToMeasurementValueString(this.UC_ECTrafficET.BaseValue)));
            ECXML.Add(new XElement("GuarantyErrorThreshold", this.cbECGuarantyET.Checked.ToString()));
            // Only selector index 0 writes True; index 1, or no selection at all, writes False.
            if (rbgECCalibrationState.SelectedIndex == 0)
            {
                ECXML.Add(new XElement("BeforeCalibration", bool.TrueString));
            }
            else
            { 
                ECXML.Add(new XElement("BeforeCalibration", bool.FalseString));
            }

            ECXML.Add(m_objECDataEntry.GetDataBefore());
            ECXML.Add(m_objECDataEntry.GetDataAfter());

            XElement report = new XElement("ReportConfig");
            // Dates are written with the invariant culture, so the stored text does not depend on
            // the user's regional settings. An empty picker stores the current time.
            System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
            if (this.ddECDate.EditValue != null)
            {
                 report.Add(new XElement("Date",  ((DateTime)this.ddECDate.EditValue).ToString(provider)));
            }
            else
            {
                 report.Add(new XElement("Date", DateTime.Now.ToString(provider)));
            }
            report.Add(new XElement("City", edtECCity.Text));
            report.Add(new XElement("Contruction", edtECConstruction.Text));
            report.Add(new XElement("Editor", edtECEditor.Text));
            report.Add(new XElement("Firstname", edtECFirstname.Text));
            report.Add(new XElement("Lastname", edtECLastname.Text));
            report.Add(new XElement("MeasurementPoint", edtECMeasurementPoint.Text));
            report.Add(new XElement("Project", edtECProject.Text));
            report.Add(new XElement("Street", edtECStreet.Text));
            // Checkbox states are stored as the text of bool.ToString, True or False.
            report.Add(new XElement("UseGraphic", cbECShowGraph.Checked.ToString()));
            report.Add(new XElement("UseTable", cbECShowTable.Checked.ToString()));
            report.Add(new XElement("HideHeaderFooter", cbHideHF1.Checked.ToString()));
            ECXML.Add(report);

            return ECXML;
        }

    }
}
