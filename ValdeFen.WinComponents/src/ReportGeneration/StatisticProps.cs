using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Globalization;
using ValdeFen.Common;
using System.Resources;
using static ValdeFen.Common.Config;
using ValdeFen.Templates;

namespace ValdeFen.WinComponents.ReportGeneration
{
  /// <summary>
  /// Operating properties for the statistic component as connected to a presentation
  /// </summary>
  public partial class StatisticProps : GeneralProps, IReportCompProps
  {
    private System.Guid m_nMSDataSetID = System.Guid.Empty;
    private object m_objHost = null;
    private XElement m_XConfig = null;
    /// <summary>
    /// False while SetPropConfig pushes stored values into the controls. The change handlers then
    /// update m_XConfig without calling the host; it becomes true once loading ends.
    /// </summary>
    private bool m_bForceUpdate = false;
    /// <summary>
    /// One bit per ExtStatisticParameters value. The coded value is stored as a decimal UInt64
    /// string in ExStatConfigFlags.
    /// </summary>
    private ConfigFlags m_objIntervalFlags = null;
    private System.Guid m_nContainerID = System.Guid.Empty;


    /// <summary>
    /// The main constructor for the properties of the Statistic Component
    /// </summary>
    /// <param name="nID">Identifier for this component in the database</param>
    /// <param name="nContainerID">ID of the containter that holds this component</param>
    /// <param name="objHost">Interface object for the host that holds this component</param>
    public StatisticProps(System.Guid nID, System.Guid nContainerID, object objHost)
    {
      m_objHost = objHost;
      m_nMSDataSetID = nID;
      m_nContainerID = nContainerID;

      InitializeComponent();

      // Must follow InitializeComponent, since ConfigureInterval fills controls created there.
      m_objIntervalFlags = new ConfigFlags(System.Enum.GetValues(typeof(ExtStatisticParameters)));

      ConfigureInterval();

      // register the event handers
      this.cbUseCaption.CheckStateChanged +=new EventHandler(cbUseCaption_CheckStateChanged);
      this.edtRepCompCaption.EditValueChanged += new EventHandler(edtRepCompCaption_EditValueChanged);
      // Starts at zero so ExStatDailyInterval matches the default written by CreateDefaultConfig
      // ("00:00:00").
      this.edtBeginDay.EditValue = System.TimeSpan.Zero;

      CreateDefaultConfig();

      // Dispose removes this handler with a new delegate instance. Removal matches on target and
      // method, so the two must keep naming the same method.
      GlobalAPI.Event_UICultureChanged +=new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
      m_IsDisposed = false;
    }


    /// <summary>
    /// Virtual dispose method to be able to release other resources
    /// </summary>
    public void Dispose()
    {
      // Repeated calls do nothing, so the handler is not removed twice and base.Dispose runs once.
      if (m_IsDisposed)
        return;
      GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
      base.Dispose();
      m_IsDisposed = true;
    }

    /// <summary>
    /// Event handler for a culture change in the host environment
    /// </summary>
    /// <param name="cultureInfo">System.Globalization.CultureInfo object</param>
    /// <param name="szCulture">String representation of the culture</param>
    private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
    {
      // The as cast yields null for a non-CultureInfo argument. GetString then uses the current UI
      // culture.
      ResourceManager res = new ResourceManager("ValdeFen.WinComponents.ReportGeneration.StatisticProps", typeof(StatisticProps).Assembly);
      CultureInfo cinfo = cultureInfo as System.Globalization.CultureInfo;

      this.cbIPAverage.Properties.Caption = res.GetString("cbIPAverage.Properties.Caption", cinfo);
      this.cbIPMax.Properties.Caption = res.GetString("cbIPMax.Properties.Caption", cinfo);
      this.cbIPMaxTime.Properties.Caption = res.GetString("cbIPMaxTime.Properties.Caption", cinfo);
      this.cbIPMin.Properties.Caption = res.GetString("cbIPMin.Properties.Caption", cinfo);
      this.cbIPMinTime.Properties.Caption = res.GetString("cbIPMinTime.Properties.Caption", cinfo);
      this.cbIPSum.Properties.Caption = res.GetString("cbIPSum.Properties.Caption", cinfo);
      this.cbUseInterval.Properties.Caption = res.GetString("cbUseInterval.Properties.Caption", cinfo);
      this.laIntervalVal.Text = res.GetString("laIntervalVal.Text", cinfo);

      base.GlobalAPI_Event_UICultureChanged(cultureInfo, szCulture);
      res.ReleaseAllResources();
    }

    /// <summary>
    /// Event handler for using the caption
    /// </summary>
    /// <param name="Sender">Checkbox invoking the event</param>
    /// <param name="e">Details of the event</param>
    void cbUseCaption_CheckStateChanged(object sender, EventArgs e)
    {
      // The XML is always updated; the host only hears of it once loading has finished.
      m_XConfig.Element("UseCaption").Value = this.cbUseCaption.Checked.ToString();
      m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
      if (m_bForceUpdate == true)
        ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.NumericViewer, (XElement)m_XConfig);
    }

    /// <summary>
    /// Event handler for the caption content change
    /// </summary>
    /// <param name="Sender">Textedit invoking the event</param>
    /// <param name="e">Details of the event</param>
    void edtRepCompCaption_EditValueChanged(object sender, EventArgs e)
    {
      m_XConfig.Element("Caption").Value = this.edtRepCompCaption.Text;
      m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
      if (m_bForceUpdate == true)
        ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.NumericViewer, (XElement)m_XConfig);
    }

    /// <summary>
    /// Configure even trigger use for the inbuilt interval timer
    /// </summary>
    /// <param name="Sender">Checkbox invoking the change</param>
    /// <param name="e">Details of the event</param>
    private void cbUseInterval_CheckedChanged(object sender, EventArgs e)
    {
      this.gcIntervalConfig.Enabled = cbUseInterval.Checked;
      SetConfigAndUpdate();
    }

    /// <summary>
    /// Initialize the combobox for interval selection
    /// </summary>
    private void ConfigureInterval()
    {
      // The insertion order fixes the indices 0 = Hour, 1 = Day, 2 = Month. SetPropConfig and
      // ddIntervalDefaults_SelectedIndexChanged rely on these numbers.
      this.ddIntervalDefaults.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.Hour, "dd1hour"));
      this.ddIntervalDefaults.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.Day, "dd1day"));
      this.ddIntervalDefaults.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.Month, "dd1month"));
      this.ddIntervalDefaults.SelectedIndex = 0;
      this.cbUseInterval.Checked = false;
    }

    /// <summary>
    /// Create a default config that shows that we don't the ExStatistic engine running
    /// </summary>
    private void CreateDefaultConfig()
    {
      m_XConfig = null;
      // Every element the handlers write must exist here. Element returns null for a missing name.
      m_XConfig = new XElement("StatisticConfig");
      m_XConfig.Add(new XElement("UseExStatistic",  System.Boolean.FalseString));
      m_XConfig.Add(new XElement("ExStatConfigFlags", string.Empty));
      m_XConfig.Add(new XElement("ExStatisticInterval", StatisticPeriods.ToNoDurations.ToString()));
      m_XConfig.Add(new XElement("ExStatDailyInterval", System.TimeSpan.Zero.ToString()));
      m_XConfig.Add(new XElement("UseCaption", System.Boolean.FalseString));
      m_XConfig.Add(new XElement("Caption"));
      m_XConfig.Add(new XElement("ContainerID"));
    }

    /// <summary>
    /// Set the config of the visual component according to a configuration XML
    /// </summary>
    /// <param name="XConfig">XML element that holds all the configuration info</param>
    void IReportCompProps.SetPropConfig(XElement XConfig)
    {
      // first set the parameters for the interval
      m_bForceUpdate = false;
      // Interval settings are read only when UseExStatistic is true. Otherwise those controls keep
      // their current values. Stored values arrive as attributes, while m_XConfig holds elements.
      if (XConfig.Attribute("UseExStatistic") != null && System.Boolean.Parse(XConfig.Attribute("UseExStatistic").Value) == true)
      {
        this.cbUseInterval.Checked = System.Boolean.Parse(XConfig.Attribute("UseExStatistic").Value);
        if (XConfig.Attribute("ExStatisticInterval") != null)
        {
          try
          {
            TNDurations newType = (TNDurations)System.Enum.Parse(typeof(TNDurations), XConfig.Attribute("ExStatisticInterval").Value);
            switch (newType)
            {
              case TNDurations.Hour:
                this.ddIntervalDefaults.SelectedIndex = 0;
                break;
              case TNDurations.Day:
                this.ddIntervalDefaults.SelectedIndex = 1;
                break;
              case TNDurations.Month:
                this.ddIntervalDefaults.SelectedIndex = 2;
                break;
              // This leaves the current selection unchanged. An unparsable value falls back to
              // Hour in the catch.
              case TNDurations.ToNoDurations:
                // this component doesn't support intervals of this granularity
                break;
            }
          }
          catch
          {
            this.ddIntervalDefaults.SelectedIndex = 0;
          }
        }

        if (XConfig.Attribute("ExStatConfigFlags") != null)
        {
          // A fresh flag set is decoded from the stored number. Checkboxes are only switched on
          // here, so a clear bit leaves a box as it was. Each switch fires its CheckedChanged
          // handler, which writes the bit again without notifying the host.
          m_objIntervalFlags = null;
          m_objIntervalFlags = new ConfigFlags(System.Enum.GetValues(typeof(ExtStatisticParameters)));
          m_objIntervalFlags.SetCodedValue(System.Convert.ToUInt64(XConfig.Attribute("ExStatConfigFlags").Value));

          if (m_objIntervalFlags.GetBitValue(ExtStatisticParameters.Average.ToString()) == true)
            cbIPAverage.Checked = true;
          if (m_objIntervalFlags.GetBitValue(ExtStatisticParameters.Sum.ToString()) == true)
            cbIPSum.Checked = true;
          if (m_objIntervalFlags.GetBitValue(ExtStatisticParameters.Max.ToString()) == true)
            cbIPMax.Checked = true;
          if (m_objIntervalFlags.GetBitValue(ExtStatisticParameters.MaxTime.ToString()) == true)
            this.cbIPMaxTime.Checked = true;
          if (m_objIntervalFlags.GetBitValue(ExtStatisticParameters.Min.ToString()) == true)
            cbIPMin.Checked = true;
          if (m_objIntervalFlags.GetBitValue(ExtStatisticParameters.MinTime.ToString()) == true)
            this.cbIPMinTime.Checked = true;
        }

        if (XConfig.Attribute("ExStatDailyInterval") != null)
        {
          // Parsed as a TimeSpan, e.g. "06:00:00" is six hours.
          this.edtBeginDay.EditValue = System.TimeSpan.Parse(XConfig.Attribute("ExStatDailyInterval").Value);
        }
      }

      // set the caption config
      this.cbUseCaption.Checked = System.Boolean.Parse(XConfig.Attribute("UseCaption").Value);
      this.edtRepCompCaption.Text = XConfig.Attribute("Caption").Value;
      // From here on every edit is pushed to the host.
      m_bForceUpdate = true;
    }

    /// <summary>
    /// Virtual Delegate that allow the host to get the component to delete all it's contents
    /// </summary>
    void IReportCompProps.Dispose()
    {
      this.Dispose();
    }


    /// <summary>
    /// Change the avearage MChecked parameter in the config and issue an update if forced for it
    /// </summary>
    /// <param name="Sender">The MCheckedit that invokes this event</param>
    /// <param name="e">Detailed parameters of the event</param>
    private void cbIPAverage_CheckedChanged(object sender, EventArgs e)
    {
      m_objIntervalFlags.SetBitValue(ExtStatisticParameters.Average.ToString(), cbIPAverage.Checked);
      SetConfigAndUpdate();
    }

    /// <summary>
    /// Change the sum MChecked parameter in the config and issue an update if forced for it
    /// </summary>
    /// <param name="Sender">The MCheckedit that invokes this event</param>
    /// <param name="e">Detailed parameters of the event</param>
    private void cbIPSum_CheckedChanged(object sender, EventArgs e)
    {
      m_objIntervalFlags.SetBitValue(ExtStatisticParameters.Sum.ToString(), cbIPSum.Checked);
      SetConfigAndUpdate();
    }

    /// <summary>
    /// Change the Min MChecked parameter in the config and issue an update if forced for it
    /// </summary>
    /// <param name="Sender">The MCheckedit that invokes this event</param>
    /// <param name="e">Detailed parameters of the event</param>
    private void cbIPMin_CheckedChanged(object sender, EventArgs e)
    {
      m_objIntervalFlags.SetBitValue(ExtStatisticParameters.Min.ToString(), cbIPMin.Checked);
      SetConfigAndUpdate();
    }

    /// <summary>
    /// Change the MinTime MChecked parameter in the config and issue an update if forced for it
    /// </summary>
    /// <param name="Sender">The MCheckedit that invokes this event</param>
    /// <param name="e">Detailed parameters of the event</param>
    private void cbIPMinTime_CheckedChanged(object sender, EventArgs e)
    {
      m_objIntervalFlags.SetBitValue(ExtStatisticParameters.MinTime.ToString(), cbIPMinTime.Checked);
      SetConfigAndUpdate();
    }


    /// <summary>
    /// Change the Max MChecked parameter in the config and issue an update if forced for it
    /// </summary>
    /// <param name="Sender">The MCheckedit that invokes this event</param>
    /// <param name="e">Detailed parameters of the event</param>
    private void cbIPMax_CheckedChanged(object sender, EventArgs e)
    {
      m_objIntervalFlags.SetBitValue(ExtStatisticParameters.Max.ToString(), cbIPMax.Checked);
      SetConfigAndUpdate();
    }

    /// <summary>
    /// Change the MaxTime MChecked parameter in the config and issue an update if forced for it
    /// </summary>
    /// <param name="Sender">The MCheckedit that invokes this event</param>
    /// <param name="e">Detailed parameters of the event</param>
    private void cbIPMaxTime_CheckedChanged(object sender, EventArgs e)
    {
      m_objIntervalFlags.SetBitValue(ExtStatisticParameters.MaxTime.ToString(), cbIPMaxTime.Checked);
      SetConfigAndUpdate();
    }

    /// <summary>
    /// Set the config value of the xml in memory and if necessary force an update of the host
    /// </summary>
    private void SetConfigAndUpdate()
    {
      try
      {
        // All interval values are rewritten together. If any step fails, for example with no
        // selected item, the remaining values and the host update are skipped.
        m_XConfig.Element("ExStatConfigFlags").Value = m_objIntervalFlags.CodedValue.ToString();
        m_XConfig.Element("UseExStatistic").Value = this.cbUseInterval.Checked.ToString();
        m_XConfig.Element("ExStatisticInterval").Value = ((TNDurations)((WinComponentsDropDownItem)ddIntervalDefaults.SelectedItem).Key).ToString();
        m_XConfig.Element("ExStatDailyInterval").Value = this.edtBeginDay.EditValue.ToString();
        m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
        if (m_bForceUpdate == true)
          ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.NumericViewer, (XElement)m_XConfig);
      }
      catch
      {
        // return silently
      }
    }

    /// <summary>
    /// Event handler for changing the reset interval
    /// </summary>
    /// <param name="Sender">DropDown combobox that invoked the event</param>
    /// <param name="e">Details of the event</param>
    private void ddIntervalDefaults_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The begin time is editable only while index 1 (Day) is selected.
      this.edtBeginDay.Enabled = this.ddIntervalDefaults.SelectedIndex == 1 ? true : false;
      if(m_bForceUpdate == true)
        SetConfigAndUpdate();
    }

    /// <summary>
    /// Event handler for changing the interval hour
    /// </summary>
    /// <param name="Sender">TimeEdit that invoked the event</param>
    /// <param name="e">Details of the event</param>
    private void edtBeginDay_EditValueChanged(object sender, EventArgs e)
    {
      // Changes made while loading stay local, and SetPropConfig ends with m_bForceUpdate true.
      if (m_bForceUpdate == true)
        SetConfigAndUpdate();
    }
  }
}
