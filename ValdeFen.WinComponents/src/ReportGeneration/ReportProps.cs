/*
 * Edits report settings for the title page, header, footer and time range, and keeps a
 * ReportConfig XML tree in step with every editor. The constructor builds an empty tree with
 * GenerateXMLProps. SetPropConfig then loads a stored tree into the editors while host
 * notification is switched off. Each editor's change handler writes its value into the matching
 * element and, when m_bForceUpdate is set, passes the whole tree to the host through
 * IRepCallProp.UpdateCompPropConfig. The time range handlers also copy start and stop into the
 * dataset's RootMP. A global culture event relabels the controls, and Dispose removes that
 * subscription.
 */
using System;
using System.ComponentModel;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using System.Xml.Linq;
using System.Resources;
using System.Globalization;
using ValdeFen.Utilities;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using Config = ValdeFen.Common.Config;
using ReportTypes = ValdeFen.Common.Config.ReportTypes;
using ReportTimeRanges = ValdeFen.Common.Config.ReportTimeRanges;
using MSDataSetComponents = ValdeFen.Common.Config.MSDataSetComponents;


namespace ValdeFen.WinComponents.ReportGeneration
{
    using Graphic = ValdeFen.Utilities.Graphic;
    /// <summary>
    /// The control works as an IReportCompProps and reports back to a host that must implement
    /// IRepCallProp, because every notification casts m_objHost to that interface.
    /// </summary>
    public class ReportProps : DevExpress.XtraEditors.XtraUserControl, IReportCompProps
    {
        #region Consts
        #endregion

        #region Members
        /// <summary>
        /// The live configuration tree. It is created in the constructor, edited by the control
        /// handlers and sent whole to the host. Dispose clears it and sets it to null.
        /// </summary>
        XElement m_XReportProps = null;
        /// <summary>
        /// The owner that receives UpdateCompPropConfig calls. It is typed as object and cast to
        /// IRepCallProp each time it is used.
        /// </summary>
        object m_objHost;
        /// <summary>
        /// The identifier passed back to the host with every update so the host can tell which
        /// dataset the configuration belongs to.
        /// </summary>
        Guid m_nMSDataSetID;
        /// <summary>
        /// The gate for host notification. Handlers still write into the tree while it is false and
        /// only skip the UpdateCompPropConfig call. It is cleared during construction, config
        /// loading, range switching and disposal so that programmatic edits don't flood the host.
        /// </summary>
        bool m_bForceUpdate;
        /// <summary>
        /// Starts as true so that a Dispose call made before the constructor has subscribed to the
        /// culture event returns at once. The constructor clears it once that subscription is in
        /// place.
        /// </summary>
        bool m_IsDisposed = true;
        /// <summary>
        /// Supplies the default start and stop times for the range modes, and its RootMP receives
        /// the chosen start and stop strings.
        /// </summary>
        MSDataSet m_objMSDataSet;
        #endregion

        #region Constructor-Destructor
        /// <summary>
        /// nID, objHost and objMSDataSet are stored before anything can raise a handler. The
        /// handlers run as soon as the range selection changes and depend on them, so this order
        /// matters.
        /// </summary>
        public ReportProps(Guid nID, object objHost, ReportTypes nRepType, bool bStartIndicator, MSDataSet objMSDataSet)
        {
            InitializeComponent();
            m_objMSDataSet = objMSDataSet;
            m_objHost = objHost;
            m_nMSDataSetID = nID;
            m_bForceUpdate = true;

            // The tree has to exist before rgRange.SelectedIndex is set below. That assignment
            // runs rgRange_SelectedIndexChanged, which writes RangeMode into it.
            m_XReportProps = GenerateXMLProps(nRepType);
            // Difference reports get no title page and allow only the Workspace, Full and Custom
            // range modes. Full (index 1) is preselected with notification off, so the host is not
            // called during construction.
            if (nRepType == ReportTypes.DifferenceReport)
            {
                tpTitelPage.PageEnabled = false;
                m_bForceUpdate = false;
                rgRange.Properties.Items[3].Enabled = false;
                rgRange.Properties.Items[4].Enabled = false;
                rgRange.Properties.Items[5].Enabled = false;
                rgRange.SelectedIndex = 1;
                m_bForceUpdate = true;
            }
            // The radio descriptions come from ResWinComponents rather than the designer
            // resources. The culture handler repeats the same six assignments.
            rgRange.Properties.Items[0].Description = ResWinComponents.laRepWorkspace;
            rgRange.Properties.Items[1].Description = ResWinComponents.laRepFullRange;
            rgRange.Properties.Items[2].Description = ResWinComponents.laRepCustomRange;
            rgRange.Properties.Items[3].Description = ResWinComponents.laRepDaily;
            rgRange.Properties.Items[4].Description = ResWinComponents.laRepWeekly;
            rgRange.Properties.Items[5].Description = ResWinComponents.laRepMontly;

            // A global event subscription, so the control stays referenced by GlobalAPI until
            // Dispose removes it.
            GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            m_IsDisposed = false;

            // Index 3 is tpTimeRange, the fourth page added to tcReportConfig in
            // InitializeComponent.
            if (bStartIndicator)
            {
                tcReportConfig.SelectedTabPageIndex = 3;
            }
        }

        /// <summary>
        /// Runs once. Later calls return through m_IsDisposed. Notification is switched off first,
        /// so that controls changing during teardown can't push a half-cleared tree to the host.
        /// </summary>
        public void Dispose()
        {
            if (m_IsDisposed)
                return;
            m_bForceUpdate = false;
            m_XReportProps.RemoveAll();
            m_XReportProps = null;

            // A new delegate instance still removes the earlier subscription, because delegate
            // removal matches on target and method, not on the instance.
            GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            // Component.Dispose() goes on to call the protected Dispose(bool) override near the
            // end of the class. That override releases the designer container.
            base.Dispose();
            m_IsDisposed = true;
        }
        #endregion

        #region Eventhandling
        /// <summary>
        /// Reloads each visible caption from this control's own resource set for the culture raised
        /// by the event. If cultureInfo is not a CultureInfo, the as cast gives null, and
        /// ResourceManager then falls back to the current UI culture.
        /// </summary>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // A fresh manager is built on every culture change and released at the end of the
            // handler.
            var resources = new ResourceManager(@"ValdeFen.WinComponents.ReportGeneration.ReportProps", typeof(ReportProps).Assembly);
            var currentcultureInfo = cultureInfo as CultureInfo;
            this.btnUploadLogo.Text = resources.GetString("btnUploadLogo.Text", currentcultureInfo);
            this.cbSeparateTimePage.Properties.Caption = resources.GetString("cbSeparateTimePage.Properties.Caption", currentcultureInfo);
            this.laAuthor.Text = resources.GetString("laAuthor.Text", currentcultureInfo);
            this.laDate.Text = resources.GetString("laDate.Text", currentcultureInfo);
            this.laDescription.Text = resources.GetString("laDescription.Text", currentcultureInfo);
            this.laFootCenter.Text = resources.GetString("laFootCenter.Text", currentcultureInfo);
            this.laFootLeft.Text = resources.GetString("laFootLeft.Text", currentcultureInfo);
            this.laFootRight.Text = resources.GetString("laFootRight.Text", currentcultureInfo);
            this.laHeadCenter.Text = resources.GetString("laHeadCenter.Text", currentcultureInfo);
            this.laHeadLeft.Text = resources.GetString("laHeadLeft.Text", currentcultureInfo);
            this.laHeadRight.Text = resources.GetString("laHeadRight.Text", currentcultureInfo);
            this.laRepStart.Text = resources.GetString("laRepStart.Text", currentcultureInfo);
            this.laRepStop.Text = resources.GetString("laRepStop.Text", currentcultureInfo);
            this.laTitle.Text = resources.GetString("laTitle.Text", currentcultureInfo);
            this.tpFooter.Text = resources.GetString("tpFooter.Text", currentcultureInfo);
            this.tpHeader.Text = resources.GetString("tpHeader.Text", currentcultureInfo);
            this.tpTimeRange.Text = resources.GetString("tpTimeRange.Text", currentcultureInfo);
            this.tpTitelPage.Text = resources.GetString("tpTitelPage.Text", currentcultureInfo);
            // The radio descriptions come from ResWinComponents, which resolves them through its
            // own culture lookup instead of the cultureInfo passed in.
            rgRange.Properties.Items[0].Description = ResWinComponents.laRepWorkspace;
            rgRange.Properties.Items[1].Description = ResWinComponents.laRepFullRange;
            rgRange.Properties.Items[2].Description = ResWinComponents.laRepCustomRange;
            rgRange.Properties.Items[3].Description = ResWinComponents.laRepDaily;
            rgRange.Properties.Items[4].Description = ResWinComponents.laRepWeekly;
            rgRange.Properties.Items[5].Description = ResWinComponents.laRepMontly;
            resources.ReleaseAllResources();
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Builds a new ReportConfig tree with empty leaf elements for every setting the handlers
        /// touch. Its root attributes are Type, which holds the enum name, and Date, the creation
        /// time formatted in the current culture. SeparatePage4TimeRange starts as "True", and
        /// every other leaf starts empty. Handlers reach leaves through Element(...).Element(...)
        /// chains, so each element they use must exist here, or those calls throw
        /// NullReferenceException.
        /// </summary>
        public static XElement GenerateXMLProps(ReportTypes nReportType)
        {
            XElement xTempProps = null;
            if (xTempProps == null)
            {
                xTempProps = new XElement("ReportConfig");
            }
            xTempProps.RemoveAll();
            xTempProps.Add(new XAttribute("Type", nReportType.ToString()));
            xTempProps.Add(new XAttribute("Date", DateTime.Now.ToString()));
            xTempProps.Add(new XElement("TitlePage"));
            xTempProps.Element("TitlePage").Add(new XElement("Title"));
            xTempProps.Element("TitlePage").Add(new XElement("Description"));
            xTempProps.Element("TitlePage").Add(new XElement("Author"));
            xTempProps.Element("TitlePage").Add(new XElement("Date"));
            xTempProps.Element("TitlePage").Add(new XElement("Logo"));
            xTempProps.Add(new XElement("Header"));
            xTempProps.Element("Header").Add(new XElement("Left"));
            xTempProps.Element("Header").Add(new XElement("Center"));
            xTempProps.Element("Header").Add(new XElement("Right"));
            xTempProps.Add(new XElement("Footer"));
            xTempProps.Element("Footer").Add(new XElement("Left"));
            xTempProps.Element("Footer").Add(new XElement("Center"));
            xTempProps.Element("Footer").Add(new XElement("Right"));
            xTempProps.Add(new XElement("TimeRange"));
            xTempProps.Element("TimeRange").Add(new XElement("RangeMode"));
            xTempProps.Element("TimeRange").Add(new XElement("Start"));
            xTempProps.Element("TimeRange").Add(new XElement("Stop"));
            // Boolean.TrueString is the same text that cbSeparateTimePage_CheckedChanged writes
            // through bool.ToString() and that SetPropConfig reads back with Boolean.Parse.
            xTempProps.Element("TimeRange").Add(new XElement("SeparatePage4TimeRange", Boolean.TrueString));
            xTempProps.Element("TitlePage").Add(new XElement("Logo"));

            return (xTempProps);
        }
        #endregion

        #region Interfaces
        #region IReportCompProps
        /// <summary>
        /// Loads a stored tree into the editors. Notification is off for the whole load, and the
        /// host is not notified once it ends. Setting the editors still runs their handlers, so
        /// m_XReportProps picks up each value along the way. A null XConfig changes nothing. A
        /// missing TitlePage, Header, Footer or TimeRange section, an unparsable date or an
        /// unparsable boolean throws. The catch ignores the exception, so fields after the failing
        /// one keep their earlier values.
        /// </summary>
        void IReportCompProps.SetPropConfig(XElement XConfig)
        {
            m_bForceUpdate = false;
            try
            {
                if (XConfig != null)
                {
                    if (XConfig.Element("TitlePage").Element("Title") != null)
                        edtTitle.Text = XConfig.Element("TitlePage").Element("Title").Value;

                    if (XConfig.Element("TitlePage").Element("Description") != null)
                        edtDescription.Text = XConfig.Element("TitlePage").Element("Description").Value;

                    if (XConfig.Element("TitlePage").Element("Author") != null)
                        edtAuthor.Text = XConfig.Element("TitlePage").Element("Author").Value;

                    if (XConfig.Element("TitlePage").Element("Date") != null)
                        edtDate.Text = XConfig.Element("TitlePage").Element("Date").Value;

                    if (XConfig.Element("Header").Element("Left") != null)
                        edtHeadLeft.Text = XConfig.Element("Header").Element("Left").Value;

                    if (XConfig.Element("Header").Element("Center") != null)
                        edtHeadCenter.Text = XConfig.Element("Header").Element("Center").Value;

                    if (XConfig.Element("Header").Element("Right") != null)
                        edtHeadRight.Text = XConfig.Element("Header").Element("Right").Value;

                    if (XConfig.Element("Footer").Element("Left") != null)
                        edtFootLeft.Text = XConfig.Element("Footer").Element("Left").Value;

                    if (XConfig.Element("Footer").Element("Center") != null)
                        edtFootCenter.Text = XConfig.Element("Footer").Element("Center").Value;

                    if (XConfig.Element("Footer").Element("Right") != null)
                        edtFootRight.Text = XConfig.Element("Footer").Element("Right").Value;


                    // RangeMode is applied before Start and Stop. The range handler first fills
                    // the dates with dataset defaults, and the stored times then overwrite them.
                    // An empty RangeMode leaves the current selection as it is.
                    if (XConfig.Element("TimeRange").Element("RangeMode") != null && XConfig.Element("TimeRange").Element("RangeMode").Value != String.Empty)
                        rgRange.SelectedIndex = (int)Enum.Parse(typeof(ReportTimeRanges), m_XReportProps.Element("TimeRange").Element("RangeMode").Value = XConfig.Element("TimeRange").Element("RangeMode").Value);

                    // Start and Stop are parsed with Config.DateTimeFormatInfo, the same format
                    // the date handlers write. The date editor takes only the date part, and the
                    // time editor takes the full value.
                    if (XConfig.Element("TimeRange").Element("Start") != null)
                        edtRepStartDate.EditValue = DateTime.Parse(XConfig.Element("TimeRange").Element("Start").Value, Config.DateTimeFormatInfo).Date;

                    if (XConfig.Element("TimeRange").Element("Start") != null)
                        edtRepStartTime.EditValue = DateTime.Parse(XConfig.Element("TimeRange").Element("Start").Value, Config.DateTimeFormatInfo);


                    if (XConfig.Element("TimeRange").Element("Stop") != null)
                        edtRepStopDate.EditValue = DateTime.Parse(XConfig.Element("TimeRange").Element("Stop").Value, Config.DateTimeFormatInfo).Date;

                    if (XConfig.Element("TimeRange").Element("Stop") != null)
                        edtRepStopTime.EditValue = DateTime.Parse(XConfig.Element("TimeRange").Element("Stop").Value, Config.DateTimeFormatInfo);

                    if (XConfig.Element("TimeRange").Element("SeparatePage4TimeRange") != null)
                        cbSeparateTimePage.Checked = Boolean.Parse(XConfig.Element("TimeRange").Element("SeparatePage4TimeRange").Value);

                    // Unlike the other leaves, Logo has no null check, so a tree without it throws
                    // here and the catch ends the load. The picture editor has no change handler,
                    // so the Base64 text is copied into the live tree directly.
                    if (XConfig.Element("TitlePage").Element("Logo").Value != String.Empty)
                    {
                        edtLogo.Image = Graphic.Base64ToImage(XConfig.Element("TitlePage").Element("Logo").Value);
                        m_XReportProps.Element("TitlePage").Element("Logo").Value = XConfig.Element("TitlePage").Element("Logo").Value;
                    }

                }
            }
            catch (Exception)
            {

            }

            m_bForceUpdate = true;
        }
        /// <summary>
        /// These three IReportCompProps members do nothing for this component. It has no caption
        /// and no graph rotation to set.
        /// </summary>
        void IReportCompProps.SetCaptionStatus(bool bStatus) { }
        void IReportCompProps.SetGraphRotation(bool bStatus) { }
        void IReportCompProps.SetCaptionText(string szCaption) { }
        /// <summary>
        /// The explicit interface member forwards to the public Dispose, so callers holding either
        /// reference get the same guarded teardown.
        /// </summary>
        void IReportCompProps.Dispose()
        {
            this.Dispose();
        }
        #endregion
        #endregion

        #region Controls Eventhandler

        /// <summary>
        /// Each text handler from here on follows the same pattern. It copies the editor's text
        /// into one leaf of the tree and then sends the whole tree to the host with
        /// MSDataSetComponents.None, but only when notification is on.
        /// </summary>
        private void edtTitle_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("TitlePage").Element("Title").Value = edtTitle.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }

        }

        /// <summary>
        /// Wired to edtDescription's EditValueChanged in InitializeComponent and fills
        /// TitlePage/Description.
        /// </summary>
        private void memoEdit1_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("TitlePage").Element("Description").Value = edtDescription.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }

        }

        private void edtAuthor_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("TitlePage").Element("Author").Value = edtAuthor.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }

        }

        private void edtDate_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("TitlePage").Element("Date").Value = edtDate.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        /// <summary>
        /// Lets the user pick an image file and stores it in TitlePage/Logo as Base64. The format
        /// is taken from the file extension, so "Logo.PNG" becomes "PNG", then "png", then
        /// ImageFormat.Png. An extension outside the five cases leaves base64 empty, and the logo
        /// stays unchanged. A cancelled dialog does nothing. Exceptions from loading or converting
        /// the image are caught and ignored.
        /// </summary>
        private void btnUploadLogo_Click(object sender, EventArgs e)
        {
            LoadImage.InitialDirectory = GlobalAPI.AppSetting.AppDataPath;
            // The filter lists only JPEG and PNG. The switch below also accepts gif, bmp and wmf
            // when such a name is typed in.
            LoadImage.Filter = @"JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png";
            LoadImage.FileName = string.Empty;
            LoadImage.Title = ResWinComponents.tcOpenDataCSV;

            string strFileName = String.Empty;
            if (LoadImage.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strFileName = LoadImage.FileName;
                LoadImage.Reset();
                LoadImage.Dispose();
                try
                {
                    Image objLoadedPic = Image.FromFile(strFileName);

                    String strExtension = Path.GetExtension(strFileName).Replace(".", "");
                    String base64 = String.Empty;

                    switch (strExtension.ToLower())
                    {
                        case "png": base64 = Graphic.ImageToBase64(objLoadedPic, ImageFormat.Png); break;
                        case "jpg": base64 = Graphic.ImageToBase64(objLoadedPic, ImageFormat.Jpeg); break;
                        case "gif": base64 = Graphic.ImageToBase64(objLoadedPic, ImageFormat.Gif); break;
                        case "bmp": base64 = Graphic.ImageToBase64(objLoadedPic, ImageFormat.Bmp); break;
                        case "wmf": base64 = Graphic.ImageToBase64(objLoadedPic, ImageFormat.Wmf); break;
                    }

                    // The preview and the tree change only after a successful conversion, so the
                    // editor and the stored logo stay in step.
                    if (base64 != String.Empty)
                    {
                        edtLogo.Image = objLoadedPic;
                        m_XReportProps.Element("TitlePage").Element("Logo").Value = base64;
                        if (m_bForceUpdate)
                        {
                            ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Header and footer handlers fill the Left, Center and Right leaves of their section in
        /// the same way as the title-page handlers.
        /// </summary>
        private void edtHeadLeft_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("Header").Element("Left").Value = edtHeadLeft.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        private void edtHeadCenter_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("Header").Element("Center").Value = edtHeadCenter.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }
        private void edtHeadRight_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("Header").Element("Right").Value = edtHeadRight.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        private void edtFootLeft_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("Footer").Element("Left").Value = edtFootLeft.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }
        private void edtFootCenter_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("Footer").Element("Center").Value = edtFootCenter.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        private void edtFootRight_EditValueChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("Footer").Element("Right").Value = edtFootRight.Text;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        /// <summary>
        /// Switches the range mode. It fills the four date and time editors with defaults, enables
        /// the editors the mode lets the user change, and writes the mode name to RangeMode.
        /// Notification is suspended while the editors are set, because each assignment runs a date
        /// or time handler. The flag is then restored, and the host gets a single update at the
        /// end. When this runs from the constructor or from SetPropConfig, the restored value is
        /// false and no update is sent.
        /// </summary>
        private void rgRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime dtStart = m_objMSDataSet.SelectedStart;
            DateTime dtStop = m_objMSDataSet.SelectedStop;

            bool bFormerForceUpdateValue = m_bForceUpdate;
            m_bForceUpdate = false;
            switch (rgRange.SelectedIndex)
            {
                // Workspace mode uses the dataset's display window when both of its ends are set.
                // Otherwise it falls back to the selected window read above.
                case 0:
                    edtRepStartDate.Enabled = edtRepStartTime.Enabled = edtRepStopDate.Enabled = edtRepStopTime.Enabled = false;
                    cbSeparateTimePage.Enabled = false;
                    if (m_objMSDataSet.DisplayStart != DateTime.MinValue && m_objMSDataSet.DisplayStop != DateTime.MinValue)
                    {
                        dtStart = m_objMSDataSet.DisplayStart;
                        dtStop = m_objMSDataSet.DisplayStop;
                    }
                    edtRepStartDate.EditValue = dtStart.Date;
                    edtRepStartTime.EditValue = dtStart;
                    edtRepStopDate.EditValue = dtStop.Date;
                    edtRepStopTime.EditValue = dtStop;
                    m_XReportProps.Element("TimeRange").Element("RangeMode").Value = ReportTimeRanges.Current.ToString();
                    break;
                case 1:
                    edtRepStartDate.Enabled = edtRepStartTime.Enabled = edtRepStopDate.Enabled = edtRepStopTime.Enabled = false;
                    cbSeparateTimePage.Enabled = false;
                    edtRepStartDate.EditValue = dtStart.Date;
                    edtRepStartTime.EditValue = dtStart;
                    edtRepStopDate.EditValue = dtStop.Date;
                    edtRepStopTime.EditValue = dtStop;
                    m_XReportProps.Element("TimeRange").Element("RangeMode").Value = ReportTimeRanges.Full.ToString();
                    break;
                case 2:
                    edtRepStartDate.Enabled = edtRepStartTime.Enabled = edtRepStopDate.Enabled = edtRepStopTime.Enabled = true;
                    cbSeparateTimePage.Enabled = false;
                    edtRepStartDate.EditValue = dtStart.Date;
                    edtRepStartTime.EditValue = dtStart;
                    edtRepStopDate.EditValue = dtStop.Date;
                    edtRepStopTime.EditValue = dtStop;
                    m_XReportProps.Element("TimeRange").Element("RangeMode").Value = ReportTimeRanges.Custom.ToString();
                    break;
                // Daily and Weekly keep the start time editable but fix the stop time. Both times
                // start at midnight, because DateTime.MinValue.Date has a zero time of day.
                case 3:
                    edtRepStartDate.Enabled = edtRepStopDate.Enabled = edtRepStartTime.Enabled =
                    cbSeparateTimePage.Enabled = true;
                    edtRepStopTime.Enabled = false;
                    edtRepStartDate.EditValue = dtStart.Date;
                    edtRepStartTime.EditValue = DateTime.MinValue.Date;
                    edtRepStopDate.EditValue = dtStop.Date;
                    edtRepStopTime.EditValue = DateTime.MinValue.Date;
                    m_XReportProps.Element("TimeRange").Element("RangeMode").Value = ReportTimeRanges.Daily.ToString();
                    break;
                case 4:
                    edtRepStartDate.Enabled = edtRepStopDate.Enabled = edtRepStartTime.Enabled =
                    cbSeparateTimePage.Enabled = true;
                    edtRepStopTime.Enabled = false;
                    edtRepStartDate.EditValue = dtStart.Date;
                    edtRepStartTime.EditValue = DateTime.MinValue.Date;
                    edtRepStopDate.EditValue = dtStop.Date;
                    edtRepStopTime.EditValue = DateTime.MinValue.Date;
                    m_XReportProps.Element("TimeRange").Element("RangeMode").Value = ReportTimeRanges.Weekly.ToString();
                    break;
                // Monthly allows only dates to be chosen. Both time editors are disabled and set
                // to midnight.
                case 5:
                    cbSeparateTimePage.Enabled = true;
                    edtRepStartDate.Enabled = edtRepStopDate.Enabled = true;
                    edtRepStartTime.Enabled = edtRepStopTime.Enabled = false;
                    edtRepStartDate.EditValue = dtStart.Date;
                    edtRepStartTime.EditValue = DateTime.MinValue.Date;
                    edtRepStopDate.EditValue = dtStop.Date;
                    edtRepStopTime.EditValue = DateTime.MinValue.Date;
                    m_XReportProps.Element("TimeRange").Element("RangeMode").Value = ReportTimeRanges.Monthly.ToString();
                    break;
            }
            // RootMP gets the start and stop as read back from the editors. They use default
            // DateTime.ToString formatting, not the Config format that the tree uses.
            if (m_objMSDataSet.RootMP != null)
            {
                m_objMSDataSet.RootMP.MPInfo.MPStartTime = GetStrartFromControls().ToString();
                m_objMSDataSet.RootMP.MPInfo.MPStopTime = GetStopFromControls().ToString();
            }
            m_bForceUpdate = bFormerForceUpdateValue;
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        /// <summary>
        /// Keeps the start no later than the stop. For example, with start 10:00 and stop 09:00 on
        /// the same day, the stop editors are moved to 10:00. Setting those editors runs the stop
        /// handlers in turn. The start is then written to the tree in Config.DateTimeFormat, copied
        /// to RootMP when present, and sent to the host if notification is on.
        /// </summary>
        private void edtRepStartDate_EditValueChanged(object sender, EventArgs e)
        {
            if (GetStrartFromControls() > GetStopFromControls())
            {
                edtRepStopDate.EditValue = GetStrartFromControls().Date;
                edtRepStopTime.EditValue = GetStrartFromControls().TimeOfDay;
            }
            m_XReportProps.Element("TimeRange").Element("Start").Value = GetStrartFromControls().ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo);
            if (m_objMSDataSet.RootMP != null)
            {
                m_objMSDataSet.RootMP.MPInfo.MPStartTime = GetStrartFromControls().ToString();
            }
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        /// <summary>
        /// Does the same as edtRepStartDate_EditValueChanged and runs when only the start time
        /// changes.
        /// </summary>
        private void edtRepStartTime_EditValueChanged(object sender, EventArgs e)
        {
            if (GetStrartFromControls() > GetStopFromControls())
            {
                edtRepStopDate.EditValue = GetStrartFromControls().Date;
                edtRepStopTime.EditValue = GetStrartFromControls().TimeOfDay;
            }
            m_XReportProps.Element("TimeRange").Element("Start").Value = GetStrartFromControls().ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo);

            if (m_objMSDataSet.RootMP != null)
            {
                m_objMSDataSet.RootMP.MPInfo.MPStartTime = GetStrartFromControls().ToString();

            }
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }
        /// <summary>
        /// This is the stop-side mirror. When the stop falls before the start, the start editors
        /// are pulled back to the stop value, and the Stop leaf and RootMP stop time are updated.
        /// </summary>
        private void edtRepStopDate_EditValueChanged(object sender, EventArgs e)
        {
            if (GetStrartFromControls() > GetStopFromControls())
            {
                edtRepStartDate.EditValue = GetStopFromControls().Date;
                edtRepStartTime.EditValue = GetStopFromControls().TimeOfDay;
            }
            m_XReportProps.Element("TimeRange").Element("Stop").Value = GetStopFromControls().ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo);

            if (m_objMSDataSet.RootMP != null)
            {
                m_objMSDataSet.RootMP.MPInfo.MPStopTime = GetStopFromControls().ToString();

            }
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }

        /// <summary>
        /// Does the same as edtRepStopDate_EditValueChanged and runs when only the stop time
        /// changes.
        /// </summary>
        private void edtRepStopTime_EditValueChanged(object sender, EventArgs e)
        {
            if (GetStrartFromControls() > GetStopFromControls())
            {
                edtRepStartDate.EditValue = GetStopFromControls().Date;
                edtRepStartTime.EditValue = GetStopFromControls().TimeOfDay;
            }
            m_XReportProps.Element("TimeRange").Element("Stop").Value = GetStopFromControls().ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo);
            if (m_objMSDataSet.RootMP != null)
            {
                m_objMSDataSet.RootMP.MPInfo.MPStopTime = GetStopFromControls().ToString();

            }
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }


        /// <summary>
        /// Joins the displayed date text and time text with a space and parses the result in the
        /// current culture. The result is only valid if both editors show text in a format
        /// DateTime.Parse accepts. Empty or unparsable text throws FormatException.
        /// </summary>
        private DateTime GetStrartFromControls()
        {
            return (DateTime.Parse(String.Format("{0} {1}", edtRepStartDate.Text, edtRepStartTime.Text)));
        }
        /// <summary>
        /// Does the same as GetStrartFromControls, for the stop editors.
        /// </summary>
        private DateTime GetStopFromControls()
        {
            return (DateTime.Parse(String.Format("{0} {1}", edtRepStopDate.Text, edtRepStopTime.Text)));
        }

        /// <summary>
        /// Scales a picture by whole-number ratios against the size of the logo editor. For a
        /// 1000x300 picture and a 200x100 editor, the ratios are 5 and 3. X wins, so
        /// Graphic.ResizeImage receives 300/5 = 60 and the editor width of 200. When the ratios are
        /// equal, the else branch is used.
        /// </summary>
        private Image GenPreviewImage(Image objLoadedPic)
        {
            Image objPreviewPic;
            int nXRatio = objLoadedPic.Width / edtLogo.Width;
            int nYRatio = objLoadedPic.Height / edtLogo.Height;
            if (nXRatio > nYRatio)
            {
                objPreviewPic = Graphic.ResizeImage(objLoadedPic, objLoadedPic.Height / nXRatio, edtLogo.Width, false);
            }
            else
            {
                objPreviewPic = Graphic.ResizeImage(objLoadedPic, edtLogo.Height, objLoadedPic.Width / nYRatio, false);
            }

            return (objPreviewPic);
        }

        /// <summary>
        /// bool.ToString() writes "True" or "False", which Boolean.Parse in SetPropConfig reads
        /// back.
        /// </summary>
        private void cbSeparateTimePage_CheckedChanged(object sender, EventArgs e)
        {
            m_XReportProps.Element("TimeRange").Element("SeparatePage4TimeRange").Value = cbSeparateTimePage.Checked.ToString();
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.None, m_XReportProps);
            }
        }
        #endregion


        /// <summary>
        /// This is the standard designer override. It disposes the designer's components container
        /// only when called with disposing set to true, and then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportProps));
            this.tcReportConfig = new DevExpress.XtraTab.XtraTabControl();
            this.tpTitelPage = new DevExpress.XtraTab.XtraTabPage();
            this.edtLogo = new DevExpress.XtraEditors.PictureEdit();
            this.btnUploadLogo = new DevExpress.XtraEditors.SimpleButton();
            this.edtDate = new DevExpress.XtraEditors.TextEdit();
            this.edtAuthor = new DevExpress.XtraEditors.TextEdit();
            this.laDate = new DevExpress.XtraEditors.LabelControl();
            this.laAuthor = new DevExpress.XtraEditors.LabelControl();
            this.laDescription = new DevExpress.XtraEditors.LabelControl();
            this.edtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.edtTitle = new DevExpress.XtraEditors.TextEdit();
            this.laTitle = new DevExpress.XtraEditors.LabelControl();
            this.tpHeader = new DevExpress.XtraTab.XtraTabPage();
            this.edtHeadRight = new DevExpress.XtraEditors.TextEdit();
            this.edtHeadCenter = new DevExpress.XtraEditors.TextEdit();
            this.laHeadRight = new DevExpress.XtraEditors.LabelControl();
            this.laHeadCenter = new DevExpress.XtraEditors.LabelControl();
            this.edtHeadLeft = new DevExpress.XtraEditors.TextEdit();
            this.laHeadLeft = new DevExpress.XtraEditors.LabelControl();
            this.tpFooter = new DevExpress.XtraTab.XtraTabPage();
            this.edtFootRight = new DevExpress.XtraEditors.TextEdit();
            this.edtFootCenter = new DevExpress.XtraEditors.TextEdit();
            this.edtFootLeft = new DevExpress.XtraEditors.TextEdit();
            this.laFootRight = new DevExpress.XtraEditors.LabelControl();
            this.laFootCenter = new DevExpress.XtraEditors.LabelControl();
            this.laFootLeft = new DevExpress.XtraEditors.LabelControl();
            this.tpTimeRange = new DevExpress.XtraTab.XtraTabPage();
            this.cbSeparateTimePage = new DevExpress.XtraEditors.CheckEdit();
            this.rgRange = new DevExpress.XtraEditors.RadioGroup();
            this.laRepStop = new DevExpress.XtraEditors.LabelControl();
            this.laRepStart = new DevExpress.XtraEditors.LabelControl();
            this.edtRepStopTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtRepStopDate = new DevExpress.XtraEditors.DateEdit();
            this.edtRepStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.edtRepStartDate = new DevExpress.XtraEditors.DateEdit();
            this.LoadImage = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tcReportConfig)).BeginInit();
            this.tcReportConfig.SuspendLayout();
            this.tpTitelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAuthor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTitle.Properties)).BeginInit();
            this.tpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeadRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeadCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeadLeft.Properties)).BeginInit();
            this.tpFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtFootRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFootCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFootLeft.Properties)).BeginInit();
            this.tpTimeRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeparateTimePage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcReportConfig
            // 
            resources.ApplyResources(this.tcReportConfig, "tcReportConfig");
            this.tcReportConfig.Name = "tcReportConfig";
            this.tcReportConfig.SelectedTabPage = this.tpTitelPage;
            this.tcReportConfig.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpTitelPage,
            this.tpHeader,
            this.tpFooter,
            this.tpTimeRange});
            // 
            // tpTitelPage
            // 
            this.tpTitelPage.Controls.Add(this.edtLogo);
            this.tpTitelPage.Controls.Add(this.btnUploadLogo);
            this.tpTitelPage.Controls.Add(this.edtDate);
            this.tpTitelPage.Controls.Add(this.edtAuthor);
            this.tpTitelPage.Controls.Add(this.laDate);
            this.tpTitelPage.Controls.Add(this.laAuthor);
            this.tpTitelPage.Controls.Add(this.laDescription);
            this.tpTitelPage.Controls.Add(this.edtDescription);
            this.tpTitelPage.Controls.Add(this.edtTitle);
            this.tpTitelPage.Controls.Add(this.laTitle);
            this.tpTitelPage.Name = "tpTitelPage";
            resources.ApplyResources(this.tpTitelPage, "tpTitelPage");
            // 
            // edtLogo
            // 
            resources.ApplyResources(this.edtLogo, "edtLogo");
            this.edtLogo.Name = "edtLogo";
            this.edtLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.edtLogo.Properties.Appearance.Options.UseBackColor = true;
            this.edtLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtLogo.Properties.NullText = resources.GetString("edtLogo.Properties.NullText");
            this.edtLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.edtLogo.ShowToolTips = false;
            // 
            // btnUploadLogo
            // 
            resources.ApplyResources(this.btnUploadLogo, "btnUploadLogo");
            this.btnUploadLogo.Name = "btnUploadLogo";
            this.btnUploadLogo.Click += new System.EventHandler(this.btnUploadLogo_Click);
            // 
            // edtDate
            // 
            resources.ApplyResources(this.edtDate, "edtDate");
            this.edtDate.Name = "edtDate";
            this.edtDate.EditValueChanged += new System.EventHandler(this.edtDate_EditValueChanged);
            // 
            // edtAuthor
            // 
            resources.ApplyResources(this.edtAuthor, "edtAuthor");
            this.edtAuthor.Name = "edtAuthor";
            this.edtAuthor.EditValueChanged += new System.EventHandler(this.edtAuthor_EditValueChanged);
            // 
            // laDate
            // 
            resources.ApplyResources(this.laDate, "laDate");
            this.laDate.Name = "laDate";
            // 
            // laAuthor
            // 
            resources.ApplyResources(this.laAuthor, "laAuthor");
            this.laAuthor.Name = "laAuthor";
            // 
            // laDescription
            // 
            resources.ApplyResources(this.laDescription, "laDescription");
            this.laDescription.Name = "laDescription";
            // 
            // edtDescription
            // 
            resources.ApplyResources(this.edtDescription, "edtDescription");
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.EditValueChanged += new System.EventHandler(this.memoEdit1_EditValueChanged);
            // 
            // edtTitle
            // 
            resources.ApplyResources(this.edtTitle, "edtTitle");
            this.edtTitle.Name = "edtTitle";
            this.edtTitle.EditValueChanged += new System.EventHandler(this.edtTitle_EditValueChanged);
            // 
            // laTitle
            // 
            resources.ApplyResources(this.laTitle, "laTitle");
            this.laTitle.Name = "laTitle";
            // 
            // tpHeader
            // 
            this.tpHeader.Controls.Add(this.edtHeadRight);
            this.tpHeader.Controls.Add(this.edtHeadCenter);
            this.tpHeader.Controls.Add(this.laHeadRight);
            this.tpHeader.Controls.Add(this.laHeadCenter);
            this.tpHeader.Controls.Add(this.edtHeadLeft);
            this.tpHeader.Controls.Add(this.laHeadLeft);
            this.tpHeader.Name = "tpHeader";
            resources.ApplyResources(this.tpHeader, "tpHeader");
            // 
            // edtHeadRight
            // 
            resources.ApplyResources(this.edtHeadRight, "edtHeadRight");
            this.edtHeadRight.Name = "edtHeadRight";
            this.edtHeadRight.EditValueChanged += new System.EventHandler(this.edtHeadRight_EditValueChanged);
            // 
            // edtHeadCenter
            // 
            resources.ApplyResources(this.edtHeadCenter, "edtHeadCenter");
            this.edtHeadCenter.Name = "edtHeadCenter";
            this.edtHeadCenter.EditValueChanged += new System.EventHandler(this.edtHeadCenter_EditValueChanged);
            // 
            // laHeadRight
            // 
            resources.ApplyResources(this.laHeadRight, "laHeadRight");
            this.laHeadRight.Name = "laHeadRight";
            // 
            // laHeadCenter
            // 
            resources.ApplyResources(this.laHeadCenter, "laHeadCenter");
            this.laHeadCenter.Name = "laHeadCenter";
            // 
            // edtHeadLeft
            // 
            resources.ApplyResources(this.edtHeadLeft, "edtHeadLeft");
            this.edtHeadLeft.Name = "edtHeadLeft";
            this.edtHeadLeft.EditValueChanged += new System.EventHandler(this.edtHeadLeft_EditValueChanged);
            // 
            // laHeadLeft
            // 
            resources.ApplyResources(this.laHeadLeft, "laHeadLeft");
            this.laHeadLeft.Name = "laHeadLeft";
            // 
            // tpFooter
            // 
            this.tpFooter.Controls.Add(this.edtFootRight);
            this.tpFooter.Controls.Add(this.edtFootCenter);
            this.tpFooter.Controls.Add(this.edtFootLeft);
            this.tpFooter.Controls.Add(this.laFootRight);
            this.tpFooter.Controls.Add(this.laFootCenter);
            this.tpFooter.Controls.Add(this.laFootLeft);
            this.tpFooter.Name = "tpFooter";
            resources.ApplyResources(this.tpFooter, "tpFooter");
            // 
            // edtFootRight
            // 
            resources.ApplyResources(this.edtFootRight, "edtFootRight");
            this.edtFootRight.Name = "edtFootRight";
            this.edtFootRight.EditValueChanged += new System.EventHandler(this.edtFootRight_EditValueChanged);
            // 
            // edtFootCenter
            // 
            resources.ApplyResources(this.edtFootCenter, "edtFootCenter");
            this.edtFootCenter.Name = "edtFootCenter";
            this.edtFootCenter.EditValueChanged += new System.EventHandler(this.edtFootCenter_EditValueChanged);
            // 
            // edtFootLeft
            // 
            resources.ApplyResources(this.edtFootLeft, "edtFootLeft");
            this.edtFootLeft.Name = "edtFootLeft";
            this.edtFootLeft.EditValueChanged += new System.EventHandler(this.edtFootLeft_EditValueChanged);
            // 
            // laFootRight
            // 
            resources.ApplyResources(this.laFootRight, "laFootRight");
            this.laFootRight.Name = "laFootRight";
            // 
            // laFootCenter
            // 
            resources.ApplyResources(this.laFootCenter, "laFootCenter");
            this.laFootCenter.Name = "laFootCenter";
            // 
            // laFootLeft
            // 
            resources.ApplyResources(this.laFootLeft, "laFootLeft");
            this.laFootLeft.Name = "laFootLeft";
            // 
            // tpTimeRange
            // 
            this.tpTimeRange.Controls.Add(this.cbSeparateTimePage);
            this.tpTimeRange.Controls.Add(this.rgRange);
            this.tpTimeRange.Controls.Add(this.laRepStop);
            this.tpTimeRange.Controls.Add(this.laRepStart);
            this.tpTimeRange.Controls.Add(this.edtRepStopTime);
            this.tpTimeRange.Controls.Add(this.edtRepStopDate);
            this.tpTimeRange.Controls.Add(this.edtRepStartTime);
            this.tpTimeRange.Controls.Add(this.edtRepStartDate);
            this.tpTimeRange.Name = "tpTimeRange";
            resources.ApplyResources(this.tpTimeRange, "tpTimeRange");
            // 
            // cbSeparateTimePage
            // 
            resources.ApplyResources(this.cbSeparateTimePage, "cbSeparateTimePage");
            this.cbSeparateTimePage.Name = "cbSeparateTimePage";
            this.cbSeparateTimePage.Properties.Caption = resources.GetString("cbSeparateTimePage.Properties.Caption");
            this.cbSeparateTimePage.CheckedChanged += new System.EventHandler(this.cbSeparateTimePage_CheckedChanged);
            // 
            // rgRange
            // 
            resources.ApplyResources(this.rgRange, "rgRange");
            this.rgRange.Name = "rgRange";
            this.rgRange.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgRange.Properties.Appearance.Options.UseBackColor = true;
            this.rgRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items2")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items4")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgRange.Properties.Items5"))});
            this.rgRange.SelectedIndexChanged += new System.EventHandler(this.rgRange_SelectedIndexChanged);
            // 
            // laRepStop
            // 
            resources.ApplyResources(this.laRepStop, "laRepStop");
            this.laRepStop.Name = "laRepStop";
            // 
            // laRepStart
            // 
            resources.ApplyResources(this.laRepStart, "laRepStart");
            this.laRepStart.Name = "laRepStart";
            // 
            // edtRepStopTime
            // 
            resources.ApplyResources(this.edtRepStopTime, "edtRepStopTime");
            this.edtRepStopTime.Name = "edtRepStopTime";
            this.edtRepStopTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStopTime.EditValueChanged += new System.EventHandler(this.edtRepStopTime_EditValueChanged);
            // 
            // edtRepStopDate
            // 
            this.edtRepStopDate.EditValue = null;
            resources.ApplyResources(this.edtRepStopDate, "edtRepStopDate");
            this.edtRepStopDate.Name = "edtRepStopDate";
            this.edtRepStopDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.edtRepStopDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtRepStopDate.Properties.Buttons"))))});
            this.edtRepStopDate.Properties.ShowToday = false;
            this.edtRepStopDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStopDate.EditValueChanged += new System.EventHandler(this.edtRepStopDate_EditValueChanged);
            // 
            // edtRepStartTime
            // 
            resources.ApplyResources(this.edtRepStartTime, "edtRepStartTime");
            this.edtRepStartTime.Name = "edtRepStartTime";
            this.edtRepStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStartTime.EditValueChanged += new System.EventHandler(this.edtRepStartTime_EditValueChanged);
            // 
            // edtRepStartDate
            // 
            this.edtRepStartDate.EditValue = null;
            resources.ApplyResources(this.edtRepStartDate, "edtRepStartDate");
            this.edtRepStartDate.Name = "edtRepStartDate";
            this.edtRepStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.edtRepStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtRepStartDate.Properties.Buttons"))))});
            this.edtRepStartDate.Properties.ShowToday = false;
            this.edtRepStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRepStartDate.EditValueChanged += new System.EventHandler(this.edtRepStartDate_EditValueChanged);
            // 
            // LoadImage
            // 
            this.LoadImage.FileName = "Logo";
            // 
            // ReportProps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcReportConfig);
            this.Name = "ReportProps";
            ((System.ComponentModel.ISupportInitialize)(this.tcReportConfig)).EndInit();
            this.tcReportConfig.ResumeLayout(false);
            this.tpTitelPage.ResumeLayout(false);
            this.tpTitelPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAuthor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTitle.Properties)).EndInit();
            this.tpHeader.ResumeLayout(false);
            this.tpHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeadRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeadCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeadLeft.Properties)).EndInit();
            this.tpFooter.ResumeLayout(false);
            this.tpFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtFootRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFootCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFootLeft.Properties)).EndInit();
            this.tpTimeRange.ResumeLayout(false);
            this.tpTimeRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeparateTimePage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStopDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepStartDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This is the designer container that Dispose(bool) releases. It stays null unless the
        /// designer adds non-visual components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl tcReportConfig;
        private DevExpress.XtraTab.XtraTabPage tpTitelPage;
        private DevExpress.XtraEditors.LabelControl laDescription;
        private DevExpress.XtraEditors.MemoEdit edtDescription;
        private DevExpress.XtraEditors.TextEdit edtTitle;
        private DevExpress.XtraEditors.LabelControl laTitle;
        private DevExpress.XtraTab.XtraTabPage tpHeader;
        private DevExpress.XtraTab.XtraTabPage tpFooter;
        private DevExpress.XtraEditors.LabelControl laDate;
        private DevExpress.XtraEditors.LabelControl laAuthor;
        private DevExpress.XtraEditors.TextEdit edtDate;
        private DevExpress.XtraEditors.TextEdit edtAuthor;
        private DevExpress.XtraEditors.TextEdit edtHeadRight;
        private DevExpress.XtraEditors.TextEdit edtHeadCenter;
        private DevExpress.XtraEditors.LabelControl laHeadRight;
        private DevExpress.XtraEditors.LabelControl laHeadCenter;
        private DevExpress.XtraEditors.TextEdit edtHeadLeft;
        private DevExpress.XtraEditors.LabelControl laHeadLeft;
        private DevExpress.XtraEditors.LabelControl laFootLeft;
        private DevExpress.XtraEditors.TextEdit edtFootRight;
        private DevExpress.XtraEditors.TextEdit edtFootCenter;
        private DevExpress.XtraEditors.TextEdit edtFootLeft;
        private DevExpress.XtraEditors.LabelControl laFootRight;
        private DevExpress.XtraEditors.LabelControl laFootCenter;
        private DevExpress.XtraEditors.SimpleButton btnUploadLogo;
        /// <summary>
        /// This dialog is configured anew on each logo upload. The designer's default file name of
        /// "Logo" is replaced by an empty string before the dialog is shown.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog LoadImage;
        private DevExpress.XtraTab.XtraTabPage tpTimeRange;
        private DevExpress.XtraEditors.LabelControl laRepStop;
        private DevExpress.XtraEditors.LabelControl laRepStart;
        private DevExpress.XtraEditors.TimeEdit edtRepStopTime;
        private DevExpress.XtraEditors.DateEdit edtRepStopDate;
        private DevExpress.XtraEditors.TimeEdit edtRepStartTime;
        private DevExpress.XtraEditors.DateEdit edtRepStartDate;
        /// <summary>
        /// Holds six items whose indices 0 to 5 are the range modes handled in
        /// rgRange_SelectedIndexChanged. The constructor disables items 3 to 5 for difference
        /// reports.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgRange;
        /// <summary>
        /// Shows the loaded or stored logo. Zoom size mode scales the image to fit, so the Base64
        /// in the tree keeps the full-size picture.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit edtLogo;
        private DevExpress.XtraEditors.CheckEdit cbSeparateTimePage;


    }
}
