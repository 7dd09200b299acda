/*
 * Edits one pond entry of a report configuration, held as an XElement, through text boxes, a
 * two-choice radio group and two series drop-downs filled from the active container's curves. Each
 * edit writes the control's text or a looked-up series ID back into the element, recomputes
 * IsConfigured and which inputs are enabled, and, once m_bForceUpdate is set, sends a copy of the
 * element to the host through IRepCallProp. SetPropConfig loads an element into the controls with
 * forced updates off, so the selection events it raises change the element without calling the
 * host. A UI culture change reloads the label texts from resources.
 */
namespace ValdeFen.WinComponents.ReportGeneration
{
    using System;
    using System.Xml.Linq;
    using ValdeFen.ApplStructure;
    using static ValdeFen.ApplStructure.ValdeFenAPI;
    using ValdeFen.Common;
    using static ValdeFen.Common.Config;
    using ValdeFen.Utilities;

    public partial class PondProps : DevExpress.XtraEditors.XtraUserControl, IReportCompProps
    {
        /// <summary>
        /// Starts true so that Dispose is a no-op until the constructor has finished; set back to
        /// true after disposal so a second Dispose call returns at once.
        /// </summary>
        private bool m_IsDisposed = true;

        /// <summary>
        /// Gates host notification; false while SetPropConfig is pushing values into the controls,
        /// true afterwards.
        /// </summary>
        private bool m_bForceUpdate;
        private XElement m_XReportProps;
        private object m_objHost;
        private MSDataSet m_objMSDataSet;

        public PondProps(object objHost, MSDataSet objMSDataSet)
        {
            this.m_objHost = objHost;
            this.m_objMSDataSet = objMSDataSet;
            // Built before the drop-downs are filled because the selection handlers that filling
            // can raise write attributes of m_XReportProps, which must not be null.
            this.m_XReportProps = PondProps.GenerateDefaultPondXMLConf(0);
            this.InitializeComponent();

            this.FillLevelDD();
            this.FillFlowDD();
            // Width and overflow coefficient start disabled; CheckValidConfigurations enables them
            // only when a height series is chosen without a flow series.
            this.edtWidth.Enabled = this.edtOvflConst.Enabled = false;

            GlobalAPI.Event_UICultureChanged +=new Delegate_UICultureChanged(this.GlobalAPI_Event_UICultureChanged);
            this.m_IsDisposed = false;
        }

        /// <summary>
        /// Clears the element with RemoveAll before dropping it; since SetPropConfig stores the
        /// caller's element by reference, this also empties the element the host passed in.
        /// </summary>
        public void Dispose()
        {
            if (this.m_IsDisposed)
            {
                return;
            }

            this.m_bForceUpdate = false;

            if (this.m_XReportProps != null)
            {
                this.m_XReportProps.RemoveAll();
                this.m_XReportProps = null;
            }
            GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(this.GlobalAPI_Event_UICultureChanged);
            base.Dispose();
            this.m_IsDisposed = true;
        }

        #region 多语言切换响应

        /// <summary>
        /// The cast uses as, so a non-CultureInfo argument yields null and ResourceManager then
        /// looks values up for the current UI culture. Only the label texts are refreshed here.
        /// </summary>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("ValdeFen.WinComponents.ReportGeneration.PondProps", typeof(PondProps).Assembly);
            System.Globalization.CultureInfo UIculture = cultureInfo as System.Globalization.CultureInfo;

            this.laFlowSeries.Text = resources.GetString("laFlowSeries.Text", UIculture);
            this.laHeightSeries.Text = resources.GetString("laHeightSeries.Text", UIculture);
            this.laHyst.Text = resources.GetString("laHyst.Text", UIculture);
            this.laMaxHeight.Text = resources.GetString("laMaxHeight.Text", UIculture);
            this.laOvflConst.Text = resources.GetString("laOvflConst.Text", UIculture);
            this.laThreshold.Text = resources.GetString("laThreshold.Text", UIculture);
            this.laWidth.Text = resources.GetString("laWidth.Text", UIculture);
            resources.ReleaseAllResources();
        }
        #endregion 

        /// <summary>
        /// Index 0 is the "not selected" entry and curve names follow in container order, so the
        /// handlers treat index 0 as no series and any other index as a curve name.
        /// </summary>
        private void FillLevelDD()
        {
            this.ddHeightSeries.Properties.Items.Clear();
            this.ddHeightSeries.Properties.Items.Add(ResWinComponents.laNotSelected);
            foreach (CurveSettings c in this.m_objMSDataSet.GetWCContainer(this.m_objMSDataSet.ActiveContainer).Curves)
            {
                this.ddHeightSeries.Properties.Items.Add(c.Name);
            }
            this.ddHeightSeries.SelectedIndex = 0;
        }

        private void FillFlowDD()
        {
            this.ddFlowSeries.Properties.Items.Clear();
            this.ddFlowSeries.Properties.Items.Add(ResWinComponents.laNotSelected);
            foreach (CurveSettings c in this.m_objMSDataSet.GetWCContainer(this.m_objMSDataSet.ActiveContainer).Curves)
            {
                this.ddFlowSeries.Properties.Items.Add(c.Name);
            }
            this.ddFlowSeries.SelectedIndex = 0;
        }

        /// <summary>
        /// All values are stored as strings; defaults are hysteresis 120, overflow coefficient 1,
        /// zero heights and width, no series IDs, and IsConfigured False.
        /// </summary>
        public static XElement GenerateDefaultPondXMLConf(int nPondID)
        {
            XElement nRGPond = new XElement("Pond");
            nRGPond.Add(new XAttribute("ID", nPondID.ToString()));
            nRGPond.Add(new XAttribute("Name", string.Empty));
            nRGPond.Add(new XAttribute("Type", ResWinComponents.laPO));
            nRGPond.Add(new XAttribute("H_ID", ""));
            nRGPond.Add(new XAttribute("Q_ID", ""));
            nRGPond.Add(new XAttribute("THyst", "120"));
            nRGPond.Add(new XAttribute("HThresh", "0.0"));
            nRGPond.Add(new XAttribute("HMax", "0.0"));
            nRGPond.Add(new XAttribute("Width", "0.0"));
            nRGPond.Add(new XAttribute("OvFlCoef", "1"));
            nRGPond.Add(new XAttribute("IsConfigured", bool.FalseString));

            return nRGPond;
        }

        #region event handling
        
        /// <summary>
        /// Leave handlers copy the masked text as typed into the matching attribute, then notify
        /// the host; setting Text in code does not raise Leave.
        /// </summary>
        private void edtWidth_Leave(object sender, EventArgs e)
        {
            this.m_XReportProps.Attribute("Width").Value = this.edtWidth.Text;
            this.ForceHostUpdate();
        }

        private void edtMaxHeight_Leave(object sender, EventArgs e)
        {
            this.m_XReportProps.Attribute("HMax").Value = this.edtMaxHeight.Text;
            this.ForceHostUpdate();
        }

        private void edtOvflConst_Leave(object sender, EventArgs e)
        {
            this.m_XReportProps.Attribute("OvFlCoef").Value = this.edtOvflConst.Text;
            this.ForceHostUpdate();
        }

        private void edtThreshold_Leave(object sender, EventArgs e)
        {
            this.m_XReportProps.Attribute("HThresh").Value = this.edtThreshold.Text;
            this.ForceHostUpdate();
        }

        private void edtHyst_Leave(object sender, EventArgs e)
        {
            this.m_XReportProps.Attribute("THyst").Value = this.edtHyst.Text;
            this.ForceHostUpdate();
        }

        /// <summary>
        /// Index 0 stores laCO and any other index laPO; SetPropConfig maps a Type of "CO" back to
        /// index 0.
        /// </summary>
        private void rbgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rbgType.SelectedIndex == 0)
            {
                this.m_XReportProps.Attribute("Type").Value = ResWinComponents.laCO;
            }
            else
            {
                this.m_XReportProps.Attribute("Type").Value = ResWinComponents.laPO;
            }
            this.ForceHostUpdate();
        }

        /// <summary>
        /// CheckValidConfigurations reads only the selected indices, so running it before the ID is
        /// written gives the same result; ForceHostUpdate runs it again. A real series is stored as
        /// the measurement ID found for its column name.
        /// </summary>
        private void ddHeightSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckValidConfigurations();

            //选择“不选择”时不记录任何的ID
            if (this.ddHeightSeries.SelectedIndex == 0)
            {
                this.m_XReportProps.Attribute("H_ID").Value = string.Empty;
            }
            else
            {
                this.m_XReportProps.Attribute("H_ID").Value = this.m_objMSDataSet.GetMSIDByColumnName(this.ddHeightSeries.SelectedItem.ToString()).ToString();
            }
            this.ForceHostUpdate();
        }

        private void ddFlowSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckValidConfigurations();

            //选择“不选择”时不记录任何的ID
            if (this.ddFlowSeries.SelectedIndex == 0)
            {
                this.m_XReportProps.Attribute("Q_ID").Value = string.Empty;
            }
            else
            {
                this.m_XReportProps.Attribute("Q_ID").Value = this.m_objMSDataSet.GetMSIDByColumnName(this.ddFlowSeries.SelectedItem.ToString()).ToString();
            }
            this.ForceHostUpdate();
        }

        /// <summary>
        /// Passes a deep copy made by the XElement copy constructor, so the host cannot change this
        /// control's element through the argument.
        /// </summary>
        private void ForceHostUpdate()
        {
            this.CheckValidConfigurations();

            //强制报表程序更新报表数据
            if (this.m_bForceUpdate)
            {
                ((IRepCallProp)this.m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.unDefine, new XElement(this.m_XReportProps));
            }
        }

        /// <summary>
        /// Example: height chosen, flow "not selected" gives IsConfigured True with width and
        /// coefficient editable; both chosen gives True with both disabled; no height gives False
        /// and both disabled, whatever the flow choice.
        /// </summary>
        private void CheckValidConfigurations()
        {
            this.edtWidth.Enabled = this.edtOvflConst.Enabled = true;     //默认输入框可输入
            if ((this.ddHeightSeries.SelectedIndex != 0) && (this.ddFlowSeries.SelectedIndex == 0))
            {
                this.m_XReportProps.Attribute("IsConfigured").Value = bool.TrueString;
            }
            else if ((this.ddHeightSeries.SelectedIndex != 0) && (this.ddFlowSeries.SelectedIndex != 0))
            {
                this.m_XReportProps.Attribute("IsConfigured").Value = bool.TrueString;
                this.edtWidth.Enabled = this.edtOvflConst.Enabled = false;
            }
            else
            {
                this.m_XReportProps.Attribute("IsConfigured").Value = bool.FalseString;
                this.edtWidth.Enabled = this.edtOvflConst.Enabled = false;
            }
        }        
        #endregion

        #region IReportCompProps 成员

        /// <summary>
        /// A null XConfig keeps the current element and controls but still turns forced updates on.
        /// Any of the numeric or Type attributes missing throws, since Value is read without a null
        /// check; only H_ID and Q_ID are checked.
        /// </summary>
        void IReportCompProps.SetPropConfig(XElement XConfig)
        {
            this.m_bForceUpdate = false;

            if (XConfig != null)
            {
                this.m_XReportProps = XConfig;

                this.edtMaxHeight.Text = Config.ToMeasurementValue(this.m_XReportProps.Attribute("HMax").Value, string.Empty).ToString();
                this.edtOvflConst.Text = Config.ToMeasurementValue(this.m_XReportProps.Attribute("OvFlCoef").Value, string.Empty).ToString();
                this.edtWidth.Text = Config.ToMeasurementValue(this.m_XReportProps.Attribute("Width").Value, string.Empty).ToString();

                if (this.m_XReportProps.Attribute("Type").Value == "CO")
                {
                    this.rbgType.SelectedIndex = 0;
                }
                else
                {
                    this.rbgType.SelectedIndex = 1;
                }
                // The threshold is parsed with Config.DateTimeFormatInfo as the format provider
                // instead of going through ToMeasurementValue like the other numeric fields.
                this.edtThreshold.Text = Convert.ToDouble(this.m_XReportProps.Attribute("HThresh").Value, Config.DateTimeFormatInfo).ToString();
                this.edtHyst.Text = Config.ToMeasurementValue(this.m_XReportProps.Attribute("THyst").Value, string.Empty).ToString();

                if ((this.m_XReportProps.Attribute("H_ID") != null) && (this.m_XReportProps.Attribute("H_ID").Value != string.Empty))
                {
                    // The stored ID is parsed as Int16 and mapped back to a column name in the
                    // active container, which is then selected by value in the drop-down.
                    this.ddHeightSeries.SelectedItem = this.m_objMSDataSet.GetColumnNameByMSID(Convert.ToInt16(this.m_XReportProps.Attribute("H_ID").Value), this.m_objMSDataSet.ActiveContainer);
                }
                else
                {
                    this.ddHeightSeries.SelectedIndex = 0;
                }
                if ((this.m_XReportProps.Attribute("Q_ID") != null) && (this.m_XReportProps.Attribute("Q_ID").Value != string.Empty))
                {
                    this.ddFlowSeries.SelectedItem = this.m_objMSDataSet.GetColumnNameByMSID(Convert.ToInt16(this.m_XReportProps.Attribute("Q_ID").Value), this.m_objMSDataSet.ActiveContainer);
                }
                else
                {
                    this.ddFlowSeries.SelectedIndex = 0;
                }
                // Run again once both drop-downs are set, because each drop-down's event fired
                // while the other still held its previous index.
                this.CheckValidConfigurations();
            }

            this.m_bForceUpdate = true;
        }

        /// <summary>
        /// The pond editor has no caption or graph, so these interface members are accepted and
        /// ignored.
        /// </summary>
        void IReportCompProps.SetCaptionStatus(bool bStatus)
        {
            //do nothing
        }

        void IReportCompProps.SetGraphRotation(bool bStatus)
        {
            //do nothing
        }

        void IReportCompProps.SetCaptionText(string szCaption)
        {
            //do nothing;
        }

        /// <summary>
        /// Routes the interface call to the class's own Dispose so the same guard and cleanup
        /// apply.
        /// </summary>
        void IReportCompProps.Dispose()
        {
            this.Dispose();
        }
        #endregion
    }
}
