/*
 * A WinForms control for editing the settings of the InBand calculation: a working measurement
 * series plus absolute and relative delta bounds. The full constructor reads default relative
 * bounds from the calculation parameters and fills the series drop-down. ConfigureUserControl
 * loads values from an XML element, and SaveUserControlConfig writes them back; relative bounds
 * are stored as fractions but shown multiplied by 100. Each edit box records its value on Enter in
 * one shared field and, on Leave, registers an undo event with the host if the value changed.
 * ProcessUndoRedo writes values back only for actions carrying this control's ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValdeFen.Common;
using ValdeFen.Utilities;
using System.Globalization;
using System.Resources;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Utils.UndoAction;
using ValdeFen.Common.BusinessRules;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_InBand : ClientControlBase, IClientControl
    {
        /// <summary>
        /// Host that receives undo registrations and close requests; it stays null after the
        /// parameterless constructor, and every use checks for null first.
        /// </summary>
        private IHostControl m_objHost;
        private XElement m_xConfig;
        private MSDataSet m_objMSDataSet;
        private List<Param> m_cParams;
        /// <summary>
        /// Name that FindP matches; it must be set before each m_cParams.Find call because the
        /// predicate reads it.
        /// </summary>
        private string m_szFindNodeName;
        /// <summary>
        /// Value an edit box held when it gained focus. All four boxes share it, since only one box
        /// can be focused between its Enter and Leave.
        /// </summary>
        private double m_fLastValue = 0;

        #region constructor
        /// <summary>
        /// Builds only the layout and a fresh ID: no host, data set, parameters or event
        /// subscriptions.
        /// </summary>
        public UC_InBand()
        {
            InitializeComponent();
            // Identifies this control in undo events; ConfigureUserControl replaces it when the
            // configuration has an ID.
            m_nID = Guid.NewGuid();

        }
        public UC_InBand(IHostControl objHost, MSDataSet objMSDataSet)
        {
            InitializeComponent();
            m_objHost = objHost;
            m_nID = Guid.NewGuid();
            m_objMSDataSet = objMSDataSet;
            // Dispose removes both of these subscriptions again.
            m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            m_cParams = ValdeFenAPI.GlobalAPI.ReadCalcParams("InBand");
            m_szFindNodeName = "MaxRel";
            // Relative bounds arrive as fractions and are shown multiplied by 100, so a Value of
            // 0.05 is displayed as 5 with the format from Config.IDP(2).
            Param objParam = m_cParams.Find(new Predicate<Param>(FindP));
            edtDMaxRel.Text = (objParam.Value * 100).ToString(Config.IDP(2));
            m_szFindNodeName = "MinRel";
            objParam = m_cParams.Find(new Predicate<Param>(FindP));
            edtDMinRel.Text = (objParam.Value * 100).ToString(Config.IDP(2));

            // Fills the drop-down with no preset text and -1 as the series ID.
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, ddWorkingSeries, "", -1);
            m_IsDisposed = false;
        }

        /// <summary>
        /// Free up and deattach from events
        /// </summary>
        public void Dispose()
        {
            // Guards against a second call unsubscribing or disposing the base twice.
            if (m_IsDisposed)
                return;
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            base.Dispose();
            m_IsDisposed = true;
        }

        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // Only the five label texts are reloaded for the new culture. A null ci makes
            // GetString fall back to the current UI culture.
            ResourceManager resMan = new ResourceManager(typeof(UC_InBand));
            CultureInfo ci = cultureInfo as CultureInfo;

            laDMaxAbs.Text = resMan.GetString("laDMaxAbs.Text", ci);
            laDMaxRel.Text = resMan.GetString("laDMaxRel.Text", ci);
            laDMinAbs.Text = resMan.GetString("laDMinAbs.Text", ci);
            laDMinRel.Text = resMan.GetString("laDMinRel.Text", ci);
            laWorkingSeries.Text = resMan.GetString("laWorkingSeries.Text", ci);

            resMan.ReleaseAllResources();
        }
        #endregion



        #region Change Handling
        #region Data entry for double values
        private void edtDMaxAbs_Enter(object sender, EventArgs e)
        {
            // The old value is read from EditValue here, while Leave reads the new one from Text.
            m_fLastValue = Config.ToDouble(edtDMaxAbs.EditValue.ToString());
        }

        private void edtDMaxAbs_Leave(object sender, EventArgs e)
        {
            double nValue = Config.ToDouble(edtDMaxAbs.Text.ToString());
            // Exact comparison, so any change registers an undo step, provided registration is
            // allowed and a host exists. The old value comes first, the new one second, and m_nID
            // lets ProcessUndoRedo route the step back here.
            if (nValue != m_fLastValue)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                    m_objHost.RegisterUndoEvent(UndoType.DeltaMaxAbs, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(nValue), m_nID);
            }
        }


        private void edtDMinAbs_Enter(object sender, EventArgs e)
        {
            m_fLastValue = Config.ToDouble(edtDMinAbs.EditValue.ToString());
        }

        private void edtDMinAbs_Leave(object sender, EventArgs e)
        {
            double nValue = Config.ToDouble(edtDMinAbs.Text.ToString());
            if (nValue != m_fLastValue)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                    m_objHost.RegisterUndoEvent(UndoType.DeltaMinAbs, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(nValue), m_nID);
            }
        }

        /// <summary>
        /// The relative boxes compare and register the displayed value multiplied by 100, so
        /// ProcessUndoRedo writes that same number back into the box.
        /// </summary>
        private void edtDMaxRel_Enter(object sender, EventArgs e)
        {
            m_fLastValue = Config.ToDouble(edtDMaxRel.EditValue.ToString());
        }

        private void edtDMaxRel_Leave(object sender, EventArgs e)
        {
            double nValue = Config.ToDouble(edtDMaxRel.Text.ToString());
            if (nValue != m_fLastValue)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                    m_objHost.RegisterUndoEvent(UndoType.DeltaMaxRel, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(nValue), m_nID);
            }
        }


        private void edtDMinRel_Enter(object sender, EventArgs e)
        {
            m_fLastValue = Config.ToDouble(edtDMinRel.EditValue.ToString());
        }

        private void edtDMinRel_Leave(object sender, EventArgs e)
        {
            double nValue = Config.ToDouble(edtDMinRel.Text.ToString());
            if (nValue != m_fLastValue)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                    m_objHost.RegisterUndoEvent(UndoType.DeltaMinRel, Config.ToMeasurementValueString(m_fLastValue), Config.ToMeasurementValueString(nValue), m_nID);
            }
        }
        #endregion

        private void ddWorkingSeries_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // No undo step when either value is null, for example while the drop-down is being
            // filled.
            if (e.NewValue != null && e.OldValue != null)
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                    m_objHost.RegisterUndoEvent(UndoType.WorkingSeries, e.OldValue.ToString(), e.NewValue.ToString(), m_nID);
            }
        }
        #endregion

        #region private functionality
        /// <summary>
        /// Close
        /// </summary>
        /// <param name="result">used to close with DialogResult value</param> 
        private void m_vClose(DialogResult result)
        {
            // Does nothing when no host is set.
            if (m_objHost != null)
                m_objHost.Close(result);

        }
        private bool FindP(Param objPara)
        {
            // Exact, case-sensitive match against the name set just before the Find call.
            if (objPara.Name == m_szFindNodeName)
                return true;
            return false;
        }

        #region WriteConfig
        private void m_vSaveConfig(XElement xCfg)
        {
            // Finds the series by its displayed text. WorkingSeriesID is written only when a
            // series matches, so the saved element may lack it.
            MeasurementSeries objMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddWorkingSeries.Text); ;
            if (objMS != null)
                Config.AddXmlStringProperty(xCfg, "WorkingSeriesID", objMS != null ? objMS.ID.ToString() : "");

            Config.AddXmlDoubleProperty(xCfg, "DeltaMaxAbs", Config.ToDouble(edtDMaxAbs.Text));
            Config.AddXmlDoubleProperty(xCfg, "DeltaMinAbs", Config.ToDouble(edtDMinAbs.Text));

            // Reverses the display scaling: 5 in the box is saved as 0.05.
            double fValue = Config.ToDouble(edtDMaxRel.Text) / 100;
            Config.AddXmlDoubleProperty(xCfg, "DeltaMaxRel", fValue);

            fValue = Config.ToDouble(edtDMinRel.Text) / 100;
            Config.AddXmlDoubleProperty(xCfg, "DeltaMinRel", fValue);
            // Saving the ID lets a reload restore the same GUID, so later undo steps still reach
            // this control.
            Config.AddXmlStringProperty(xCfg, "ID", m_nID.ToString());

        }
        #endregion

        #endregion
        #region Events catched on NUnitView

        private void m_objMSDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            // Refills the list and passes the current text so the selection is kept.
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, ddWorkingSeries, this.ddWorkingSeries.Text, -1);
        }
        #endregion

        #region IClientControl Implementation

        #region Dispose
        void IClientControl.Dispose()
        {
            // The interface call forwards to the public Dispose, which is guarded against repeated
            // calls.
            Dispose();
        }
        #endregion

        #region Configuration

        /// <summary>
        /// Init the Configuration of this Control
        /// </summary>
        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            // Accepts only elements whose Type equals the InBand method name and throws for any
            // other.
            if (xCfg.Attribute("Type").Value == ValdeFen.Common.Config.CalcMethods.InBand.ToString())
            {
                m_xConfig = xCfg;

                // ID is optional; without it, the GUID from the constructor stays.
                if (xCfg.Attribute("ID") != null)
                    m_nID = new Guid(xCfg.Attribute("ID").Value);


                // The drop-down is filled before the absolute bounds are set. If selecting the
                // series raises SelectedIndexChanged, the bounds it computes are then overwritten
                // by the stored ones.
                int nWSID = Config.GetInt32XMLProperty(xCfg, "WorkingSeriesID");
                HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, ddWorkingSeries, "", nWSID);

                edtDMaxAbs.Text = Config.GetDoubleXMLProperty(xCfg, "DeltaMaxAbs").ToString();
                edtDMinAbs.Text = Config.GetDoubleXMLProperty(xCfg, "DeltaMinAbs").ToString();


                // Stored fraction times 100 for display: 0.05 becomes 5.
                double fValue = Config.GetDoubleXMLProperty(xCfg, "DeltaMaxRel") * 100;
                edtDMaxRel.Text = Config.ToMeasurementValueString(fValue);

                fValue = Config.GetDoubleXMLProperty(xCfg, "DeltaMinRel") * 100;
                edtDMinRel.Text = Config.ToMeasurementValueString(fValue);
            }
            else
                throw new Exception(ResMessages.erCfgElem);
        }

        #region Write Config
        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            m_vSaveConfig(xCfg);
        }
        #endregion

        private void ddWorkingSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Suggests absolute bounds from the series' data range widened by 1 percent. With a
            // minimum of 2 and a maximum of 12, the range is 10, giving 10.1 and -10.1.
            MeasurementSeries objMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddWorkingSeries.SelectedItem.ToString());
            if (objMS != null)
            {
                // The false argument is passed through to the series' min/max lookups for the
                // current workspace.
                double fMinVal = objMS.GetMinDataValue(m_objMSDataSet.WorkSpace.ID, false);
                double fMaxVal = objMS.GetMaxDataValue(m_objMSDataSet.WorkSpace.ID, false);

                edtDMaxAbs.Text = ((fMaxVal - fMinVal) * 1.01).ToString(Config.IDP(3));
                edtDMinAbs.Text = (-(fMaxVal - fMinVal) * 1.01).ToString(Config.IDP(3));
            }
            else
                edtDMaxAbs.Text = edtDMinAbs.Text = 0.0.ToString(Config.IDP(3));
        }

        #endregion

        void IClientControl.ProcessUndoRedo(UndoAction objUndoAction, XElement xConfig)
        {
            // Ignores null actions and actions registered by another control instance.
            if (objUndoAction == null)
                return;
            if (objUndoAction.IDContainer.UCID != m_nID)
                return;

            // A result equal to double.MinValue counts as no value and leaves the box unchanged.
            double val = double.MinValue;
            switch (objUndoAction.Type)
            {
                case UndoType.WorkingSeries:
                    // Setting SelectedItem can raise SelectedIndexChanged, which recomputes both
                    // absolute bounds.
                    ddWorkingSeries.SelectedItem = xConfig.Element("Value").Value;
                    break;
                case UndoType.DeltaMaxAbs:
                    val = Config.ToMeasurementValue(xConfig.Element("Value").Value);
                    if (val != double.MinValue)
                        edtDMaxAbs.EditValue = val;
                    break;
                case UndoType.DeltaMinAbs:
                    val = Config.ToMeasurementValue(xConfig.Element("Value").Value);
                    if (val != double.MinValue)
                        edtDMinAbs.EditValue = val;
                    break;
                case UndoType.DeltaMaxRel:
                    val = Config.ToMeasurementValue(xConfig.Element("Value").Value);
                    if (val != double.MinValue)
                        edtDMaxRel.EditValue = val;
                    break;
                case UndoType.DeltaMinRel:
                    val = Config.ToMeasurementValue(xConfig.Element("Value").Value);
                    if (val != double.MinValue)
                        edtDMinRel.EditValue = val;
                    break;
            }
        }

        #region Plausibility Check
        /// <summary>
        /// Reports no plausibility message for any input.
        /// </summary>
        string IClientControl.GetParameterCheckMessage(List<Config.ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        { return String.Empty; }
        #endregion

        #endregion

        #region Width and Height for CalcelWin
        /// <summary>
        /// Get Width of control
        /// </summary>
        int IClientControl.Width
        {
            get
            {
                // Exposes the control's own Width through the interface.
                return this.Width;
            }
        }
        /// <summary>
        /// Get Height of control
        /// </summary>
        int IClientControl.Height
        {
            get
            {
                return this.Height;
            }
        }
        #endregion
    }
}
