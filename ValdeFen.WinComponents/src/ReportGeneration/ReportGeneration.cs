/*
 * Builds one combined DevExpress report from an XML report configuration on a background worker,
 * then opens it in a preview window. The constructor does the whole run. It shows a progress
 * dialog whose worker runs WorkerProcess_DoWork. That method adds a title page and then, for each
 * Workspace element, rebuilds an MSDataSet from the XML, adds optional subtitle, measurement
 * point, geometry and image pages, splits the time span into ranges and renders one detail report
 * per working component and range. Each section is rendered as a report of its own, and its pages
 * are copied into one accumulated XtraReport. Page counts flow back through ReportProgress to the
 * dialog text, and the finished report is read from m_IntTotalReport after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Drawing.Imaging;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.Utilities;
using StandardCalculations = ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils.BGWorker;
using ZedGraph;


namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Work starts and ends in the constructor; apart from it, Dispose is the only public member.
    /// </summary>
    public class ReportGeneration
    {
        /// <summary>
        /// Finished report, assigned by WorkerProcess_DoWork after each workspace and read by the
        /// constructor once the dialog returns; it stays null when no workspace yields a data set.
        /// </summary>
        private XtraReport m_IntTotalReport = null;

        /// <summary>
        /// Caption counters per section type, starting at 1 and written as CapID attributes in
        /// AddDetailReport; they live for the whole run, so numbering continues across workspaces
        /// and time ranges.
        /// </summary>
        private short m_nGraphIndex = 1, m_nGridIndex = 1, m_nScatterIndex = 1, m_nTFIndex = 1, m_nStatisticIndex = 1;

        /// <summary>
        /// Time ranges of the current workspace, keyed by range start with the range stop as value;
        /// keys are unique and kept sorted ascending; rebuilt for every workspace by
        /// BuildDocTimeRanges.
        /// </summary>
        private SortedList<DateTime, DateTime> m_cReportRanges = null;
        
        /// <summary>
        /// Header and footer are built once from the configuration and handed to every section
        /// report.
        /// </summary>
        private Header m_objHeader = null;
        private Footer m_objFooter = null;
        /// <summary>
        /// Used here only for its project name when GetMSDataSet looks up measurement series; the
        /// section pages use the data set's own RootMP instead.
        /// </summary>
        private MeasurementPoint m_objRootMP = null;
        /// <summary>
        /// Whole report configuration; working component elements inside it get their CapID
        /// attribute rewritten while the report is generated.
        /// </summary>
        private XElement m_xConfiguration = null;
        private BGWorkerClass objWorker = null;
        
        /// <summary>
        /// Running total of generated pages shown in the progress text.
        /// </summary>
        private int m_nPageCounter = 0;
        
        public ReportGeneration(XElement XConfiguration, MeasurementPoint objMP)
        {
            m_objRootMP = objMP;
            m_xConfiguration = XConfiguration;

            // Header and Footer are read from the configuration root before any work starts.
            m_objHeader = new Header(XConfiguration.Element("Header"));
            m_objFooter = new Footer(XConfiguration.Element("Footer"));

            objWorker = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.ReportGeneration);
            // Both handlers are wired before ShowDialog; the result check below relies on
            // m_IntTotalReport, which only WorkerProcess_DoWork assigns.
            objWorker.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_DoWork);
            objWorker.WorkerProcess.ProgressChanged += new ProgressChangedEventHandler(WorkerProcess_ProgressChanged);

            // Once this returns, the outcome is judged from CancelAction and m_IntTotalReport.
            objWorker.ShowDialog(ResMessages.inReportGeneration, true);

            // A preview opens only when the run was not canceled and at least one workspace
            // produced a data set; otherwise the canceled message is sent. This includes a
            // configuration with no Workspace elements, even though a title page may exist.
            if ((!objWorker.CancelAction) && (m_IntTotalReport != null))
            {
                ReportPreview objPrw = new ReportPreview(m_IntTotalReport);
                objPrw.Icon = Utils.ResUtils.DorrarenIcon;
                objPrw.Show();
            }
            else
            {
                SysMessage Msg = new SysMessage(MsgLevel.Error, MsgCategory.Programm, MsgAccess.Show, ResMessages.inReportGenCanceled);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, Msg);
            }
        }
        
        /// <summary>
        /// UserState carries the page count of one detail section, sent by ReportProgress in
        /// WorkerProcess_DoWork; the percentage passed there is always 0. Example: sections of 3
        /// and then 2 pages show 3 and then 5 pages generated.
        /// </summary>
        void WorkerProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            m_nPageCounter += (int)e.UserState;
            objWorker.SetInformationText(String.Format("{0} {1}", System.Convert.ToString(m_nPageCounter), ResMessages.laRepPagesGenerated));
        }
        
        /// <summary>
        /// Expects m_cReportRanges to be set, which happens once WorkerProcess_DoWork has built
        /// ranges for a workspace; only the range list is released here.
        /// </summary>
        public void Dispose()
        {
            m_cReportRanges.Clear();
            m_cReportRanges = null;
        }

        /// <summary>
        /// Runs on the worker thread. Per workspace the order is: data set, optional subtitle,
        /// measurement point properties, geometry, images, then each time range with its detail
        /// sections; this order is the page order of the final report.
        /// </summary>
        private void WorkerProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            XtraReport TotalReport = new XtraReport();
            // The title page is added once, ahead of all workspace pages.
            TotalReport = AddReportTitle(m_xConfiguration.Element("TitlePage"), TotalReport);

            // Element returns null when Workspaces is missing, so calling Elements on it throws
            // here.
            IEnumerable<XElement> Workspaces = m_xConfiguration.Element("Workspaces").Elements("Workspace").Select(a => a);

            foreach (XElement XWorkspace in Workspaces)
            {
                // A null data set means the workspace XML could not be turned into one; that
                // workspace then contributes no pages at all.
                MSDataSet objMSDataSet = this.GetMSDataSet(XWorkspace, m_xConfiguration.Element("TimeRange"));
                if (objMSDataSet == null)
                {
                    continue;
                }
                // Sets the display window to the selection loaded from the workspace XML; the
                // range loop below overwrites both windows for each range.
                objMSDataSet.DisplayStart = objMSDataSet.SelectedStart;
                objMSDataSet.DisplayStop = objMSDataSet.SelectedStop;

                // A missing flag attribute counts as false, but a present value other than true or
                // false makes Boolean.Parse throw.
                if ((XWorkspace.Attribute("UseSubtitle") != null) && (Boolean.Parse(XWorkspace.Attribute("UseSubtitle").Value)))
                {
                    TotalReport = AddSubtitlePage(m_xConfiguration.Element("TitlePage"), XWorkspace.Attribute("Title").Value, TotalReport);
                }

                if ((XWorkspace.Attribute("DetailedMPInfo") != null) && (Boolean.Parse(XWorkspace.Attribute("DetailedMPInfo").Value)))
                {
                    // RootMP comes from the first linked measurement series GetMSDataSet found; if
                    // none was found, AddMPropeties fails inside its own catch and adds no page.
                    TotalReport = AddMPropeties(TotalReport, objMSDataSet.RootMP);
                }

                if (XWorkspace.Element("Geometry") != null)
                {
                    TotalReport = AddGeometry(XWorkspace.Element("Geometry"), TotalReport);
                }
                // Image pages are only requested when at least one Image element exists.
                if ((XWorkspace.Element("Images") != null) && XWorkspace.Element("Images").Elements("Image").Count() > 0)
                {
                    TotalReport = AddImage(XWorkspace.Element("Images"), TotalReport, objMSDataSet.RootMP);
                }

                objMSDataSet.IsReportGeneration = true;
                // Replaces m_cReportRanges with this workspace's ranges; if the list comes back
                // empty, the loop below renders no detail sections for this workspace.
                this.BuildDocTimeRanges(m_xConfiguration, objMSDataSet);

                // Default is one separator page per range. SeparatePage4TimeRange can turn this
                // off, but with fewer than two ranges it is forced back on, which also blanks the
                // range title for every detail section.
                Boolean bSepareteByTimeSeperator = true;

                if (m_xConfiguration.Element("TimeRange").Element("SeparatePage4TimeRange") != null)
                {
                    bSepareteByTimeSeperator = Boolean.Parse(m_xConfiguration.Element("TimeRange").Element("SeparatePage4TimeRange").Value);
                    if (m_cReportRanges.Count < 2)
                    {
                        bSepareteByTimeSeperator = true;
                    }
                }

                // SortedList yields keys in ascending order, so ranges are rendered in time order.
                foreach (DateTime dtKey in m_cReportRanges.Keys)
                {
                    // Both selected and display windows are set to the range, because the detail
                    // reports read their time span from the data set.
                    objMSDataSet.DisplayStart = objMSDataSet.SelectedStart = dtKey;
                    objMSDataSet.DisplayStop = objMSDataSet.SelectedStop = m_cReportRanges[dtKey];     
                        string TitleSubPage = objMSDataSet.DisplayStop.ToString();
                        // Range caption in the form start --- stop. It becomes either the
                        // separator subtitle or the title of the first section in the range.
                        String szPageTitle = String.Format("{0} --- {1}", objMSDataSet.DisplayStart.ToString(), TitleSubPage);

                        // Separator pages appear only when there are at least two ranges and
                        // separation is on.
                        if (m_cReportRanges.Count > 1)
                        {
                            if (bSepareteByTimeSeperator)
                            {
                                // Separator pages get a configuration built right here, with
                                // Title, Author, Description, Date and Logo elements, in place of
                                // the TitlePage configuration; szPageTitle supplies the subtitle.
                                XElement XConf = new XElement("TitleDummy");
                                XConf.Add(new XElement("Title"), String.Empty);
                                XConf.Add(new XElement("Author"), String.Empty);
                                XConf.Add(new XElement("Description"), String.Empty);
                                XConf.Add(new XElement("Date"), String.Empty);
                                XConf.Add(new XElement("Logo"), String.Empty);

                                if (objMSDataSet.DisplayStop.Second == 59)
                                {
                                    TitleSubPage = objMSDataSet.DisplayStop.AddSeconds(1).ToString();
                                }

                                TotalReport = AddSubtitlePage(XConf, szPageTitle, TotalReport);
                            }
                        }

                        // Reset for every range, so only the first working component of a range
                        // can carry szPageTitle, and only when separator pages are off. Example:
                        // three ranges without separators give each range's first section the
                        // range title, while later sections get an empty title.
                        Boolean bUseDetailTitle = true;

                        foreach (XElement XLinkContainer in XWorkspace.Elements("LinkContainer"))
                        {
                            int nPagesGenerated;

                            // Selects the container whose components are rendered next; a missing
                            // or malformed ID throws here, outside any catch in this method.
                            objMSDataSet.ActiveContainer = new Guid(XLinkContainer.Attribute("ID").Value);

                            foreach (XElement XWorkingComponent in XLinkContainer.Elements("WorkingComponent"))
                            {
                                // Checked before every section, so a cancel takes effect between
                                // sections; the constructor then discards the partial report
                                // because CancelAction is set.
                                if (objWorker.CancelAction)
                                {
                                    return;
                                }

                                if (bUseDetailTitle == false || bSepareteByTimeSeperator)
                                {
                                    szPageTitle = String.Empty;
                                }

                                // Appends pages to TotalReport and returns their count in
                                // nPagesGenerated, which is then passed to
                                // WorkerProcess_ProgressChanged as UserState.
                                TotalReport = AddDetailReport(XWorkspace, XWorkingComponent, m_xConfiguration.Element("TimeRange"), objMSDataSet, TotalReport, out nPagesGenerated, szPageTitle);

                                (sender as BackgroundWorker).ReportProgress(0, nPagesGenerated);

                                // After the first component, later components in this range
                                // receive an empty title.
                                bUseDetailTitle = false;


                            }
                        }
                }

                // The data set is disposed once all its ranges are rendered; CreateDocument has
                // already produced the pages that reference it.
                objMSDataSet.Dispose();
                objMSDataSet = null;

                // Assigned after each workspace, so the field holds the report up to the last
                // workspace that finished.
                m_IntTotalReport = TotalReport;
            }
        }
        
        /// <summary>
        /// Adds title pages only when TitlePage.CheckPageContent accepts the configuration. Any
        /// error is swallowed, leaving only the pages already copied. The same report object that
        /// was passed in is returned.
        /// </summary>
        private XtraReport AddReportTitle(XElement XConfiguration, XtraReport TotalReport)
        {
            try
            {
                if (TitlePage.CheckPageContent(XConfiguration))
                {
                    TitlePage objPage = new TitlePage(XConfiguration);
                    objPage.CreateDocument();
                    // CreateDocument renders the section, and its pages are then moved one by one
                    // into the combined report; the other Add methods and AddDetailReport follow
                    // the same pattern.
                    for (int j = 0; j < objPage.Pages.Count; j++)
                    {
                        TotalReport.Pages.Add(objPage.Pages[j]);
                    }
                }
            }
            catch { }
            return TotalReport;
        }
        
        /// <summary>
        /// Reads geometry and report settings, builds the profile and calculation objects, and
        /// fills the level/quantity table in m_cobjCurveSegments. It then renders a FlowReport from
        /// them when any of its four sections is enabled.
        /// </summary>
        private XtraReport AddGeometry(XElement XConfiguration, DevExpress.XtraReports.UI.XtraReport TotalReport)
        {
            ReportInformation objInfo = new ReportInformation();
            try
            {
                // A missing or unparsable Date falls back to the current time.
                objInfo.ReportDate = DateTime.Parse(XConfiguration.Element("Date").Value);
            }
            catch (Exception)
            {
                objInfo.ReportDate = DateTime.Now;
            }
            // These text fields have no fallback, unlike the flags and heights below; a missing
            // element throws out of this method.
            objInfo.Project = XConfiguration.Element("Project").Value;
            objInfo.Construction = XConfiguration.Element("Construction").Value;
            objInfo.MeasurementPoint = XConfiguration.Element("MeasurementPoint").Value;
            objInfo.Firstname = XConfiguration.Element("Firstname").Value;
            objInfo.Lastname = XConfiguration.Element("Lastname").Value;
            objInfo.Street = XConfiguration.Element("Street").Value;
            objInfo.City = XConfiguration.Element("City").Value;
            objInfo.Editor = XConfiguration.Element("Editor").Value;
            try
            {
                // Each display flag defaults to false when its element is missing or unparsable.
                objInfo.ShowCurve = Boolean.Parse(XConfiguration.Element("ShowDischargeCurve").Value);
            }
            catch
            {
                objInfo.ShowCurve = false;
            }
            try
            {
                objInfo.ShowGrid = Boolean.Parse(XConfiguration.Element("ShowValueTable").Value);
            }
            catch
            {
                objInfo.ShowGrid = false;
            }
            try
            {
                objInfo.ShowImage = Boolean.Parse(XConfiguration.Element("ShowGeometryGraphic").Value);
            }
            catch
            {
                objInfo.ShowImage = false;
            }
            try
            {
                objInfo.ShowInfoTable = Boolean.Parse(XConfiguration.Element("ShowParameterTable").Value);
            }
            catch
            {
                objInfo.ShowInfoTable = false;
            }
            try
            {
                objInfo.ShowGrid = Boolean.Parse(XConfiguration.Element("ShowValueTable").Value);
            }
            catch
            {
                objInfo.ShowGrid = false;
            }
            // HMin and HMax default to 0.0 when missing or unparsable; with both missing, the
            // table holds the single level 0.0.
            Double fStart = 0.0;
            try
            {
                fStart = Config.ToMeasurementValue(XConfiguration.Element("NF_Schema").Attribute("HMin").Value.ToString(), "");
            }
            catch
            {}
            Double fStop = 0.0;
            try
            {
                fStop = Config.ToMeasurementValue(XConfiguration.Element("NF_Schema").Attribute("HMax").Value.ToString(), "");
            }
            catch
            { }
            // Increment has no fallback here; CreateXYValueTable later raises any value below
            // 0.001 to 0.001.
            Double fIncrement = Config.ToMeasurementValue(XConfiguration.Element("NF_Schema").Attribute("Increment").Value.ToString(), "");

            Double fVelocity = 0;
            try
            {
                fVelocity = Config.ToMeasurementValue(XConfiguration.Element("NF_Schema").Attribute("Velocity").Value.ToString(), "");
            }
            catch { }

            // UseVelocity defaults to false, so a read velocity is ignored unless this flag is
            // set.
            Boolean bUseVelocity = false;

            try
            {
                bUseVelocity = Config.GetBoolXMLProperty(XConfiguration.Element("NF_Schema"), "UseVelocity");
            }
            catch { }

            // The geometry type selects the profile object, and the profile's own GeometryType
            // selects the matching calculation. The calculation is initialised with the profile,
            // so it must come after ICurGeo.Initialize.
            Config.Geometries GeoType = (Config.Geometries)Enum.Parse(typeof(Config.Geometries), XConfiguration.Element("NF_Schema").Attribute("Type").Value);
            StandardCalculations.IStdProfiles ICurGeo = StandardCalculations.G_Schema_NF.GetGeoClassObject(GeoType);

            ICurGeo.Initialize(XConfiguration.Element("NF_Schema"));

            StandardCalculations.IStdCalculations ICurCalc = StandardCalculations.BaseCalcMethod.GetCalcClassObject(ICurGeo.GeometryType);
            
            ICurCalc.Initialize(ICurGeo);

            // Fills m_cobjCurveSegments, which FlowReport receives below; the table is computed
            // even when no section is enabled.
            CreateXYValueTable(fStart, fStop, fIncrement, fVelocity, bUseVelocity, ICurGeo, ICurCalc);

            // NaN marks that no constant velocity applies, the same value CreateXYValueTable
            // passes to Calculation when velocity is off.
            Double fConstVelocity = (bUseVelocity ? fVelocity : double.NaN);

            if (objInfo.ShowCurve || objInfo.ShowGrid || objInfo.ShowImage || objInfo.ShowInfoTable)
            {
                FlowReport objPage = new FlowReport(m_objHeader, m_objFooter, m_cobjCurveSegments, ICurGeo, objInfo, null, fConstVelocity);
                objPage.CreateDocument();
                for (int j = 0; j < objPage.Pages.Count; j++)
                {
                    TotalReport.Pages.Add(objPage.Pages[j]);
                }
            }

            return TotalReport;
        }
        
        /// <summary>
        /// Renders image pages for the measurement point from the Images configuration; errors are
        /// swallowed and leave the report as it was, apart from pages already copied.
        /// </summary>
        private XtraReport AddImage(XElement XConfiguration, XtraReport TotalReport, MeasurementPoint objMP)
        {
            try
            {
                ImageReport objPage = new ImageReport(m_objHeader, m_objFooter, objMP, XConfiguration);
                objPage.CreateDocument();
                for (int j = 0; j < objPage.Pages.Count; j++)
                {
                    TotalReport.Pages.Add(objPage.Pages[j]);
                }
            }
            catch { }
            return TotalReport;
        }

        /// <summary>
        /// Renders the measurement point's MPInfo as property pages; a null objMP fails inside the
        /// try and adds nothing.
        /// </summary>
        private XtraReport AddMPropeties(XtraReport TotalReport, MeasurementPoint objMP)
        {
            try
            {
                MPProperties objPage = new MPProperties(m_objHeader, m_objFooter, objMP.MPInfo);
                objPage.CreateDocument();
                for (int j = 0; j < objPage.Pages.Count; j++)
                {
                    TotalReport.Pages.Add(objPage.Pages[j]);
                }
            }
            catch { }
            return TotalReport;
        }

        /// <summary>
        /// Used both for workspace subtitles and for range separator pages; errors are swallowed.
        /// </summary>
        private XtraReport AddSubtitlePage(XElement XConfiguration, String szSubtitle, XtraReport objReport)
        {
            try
            {
                TitlePage objPage = new TitlePage(XConfiguration, szSubtitle);
                objPage.CreateDocument();
                for (int j = 0; j < objPage.Pages.Count; j++)
                {
                    objReport.Pages.Add(objPage.Pages[j]);
                }
            }
            catch {}
            return objReport;
        }

        /// <summary>
        /// Dispatches on the Type attribute to graph, grid, statistic or text field reports; any
        /// other type adds nothing and reports 0 pages. Exceptions are swallowed, which keeps pages
        /// already appended and the page count set so far.
        /// </summary>
        private XtraReport AddDetailReport(XElement XWorkSpace, XElement XWorkingComponent, XElement xElement, MSDataSet objMSDataSet, XtraReport objReport, out int nPagesGenerated, String szTitle)
        {
            nPagesGenerated = 0;

            try
            {
                if (XWorkingComponent.Attribute("Type").Value == Config.MSDataSetComponents.Graph.ToString())
                {
                    //############################graph#########################
                    if (XWorkingComponent.Attribute("CapID") != null)
                    {
                        // An existing CapID, for example from an earlier range, is removed first
                        // so this render gets a fresh number; the attribute lives in the shared
                        // configuration element.
                        XWorkingComponent.Attribute("CapID").Remove();
                    }

                    // Scaling falls back to SCALE_NONE when the attribute is missing.
                    Config.Scaling Resolution = (XWorkingComponent.Attribute("Scaling") != null) ? (Config.Scaling)Enum.Parse(typeof(Config.Scaling), XWorkingComponent.Attribute("Scaling").Value) : Config.Scaling.SCALE_NONE;

                    // Labels and lines come from workspace-level CurveSettings and are filtered
                    // against the current range's selection.
                    IEnumerable<XElement> qLabels = XWorkSpace.Elements("CurveSettings").Where(a => { return (a.Attribute("Type").Value == ("Label")); });

                    List<XElement> XLabels = null;

                    foreach (XElement EqL in qLabels)
                    {
                        Double X = Config.ToMeasurementValue(EqL.Element("PointPairCollection").Elements("PointPair").First().Attribute("X").Value, String.Empty);
                        // A label is kept when the X of its first point, read as an XDate, lies
                        // inside the selected range inclusive; XLabels stays null when none match.
                        if (new XDate(X) >= objMSDataSet.SelectedStart && new XDate(X) <= objMSDataSet.SelectedStop)
                        {
                            if (XLabels == null)
                            {
                                XLabels = new List<XElement>();
                            }
                            XLabels.Add(EqL);
                        }
                    }

                    IEnumerable<XElement> qLines = XWorkSpace.Elements("CurveSettings").Where(a => { return (a.Attribute("Type").Value == ("Line")); });

                    List<XElement> XLines = null;

                    foreach (XElement Xml in qLines)
                    {
                        Double d = Config.ToMeasurementValue(Xml.Element("PointPairCollection").Elements("PointPair").First().Attribute("X").Value, String.Empty);
                        Double e = Config.ToMeasurementValue(Xml.Element("PointPairCollection").Elements("PointPair").Last().Attribute("X").Value, String.Empty);
                        // A line is kept only when both its first and last point lie inside the
                        // selected range; a line crossing either boundary is left out.
                        if (new XDate(d) >= objMSDataSet.SelectedStart && new XDate(d) <= objMSDataSet.SelectedStop && new XDate(e) >= objMSDataSet.SelectedStart && new XDate(e) <= objMSDataSet.SelectedStop)
                        {
                            if (XLines == null)
                            {
                                XLines = new List<XElement>();
                            }
                            XLines.Add(Xml);
                        }
                    }

                    // The anonymous type captures the value before the post-increment: the first
                    // graph gets CapID 1 and the next gets 2, across all workspaces and ranges.
                    XWorkingComponent.Add(new XAttribute("CapID", new { m_nGraphIndex = (short)(m_nGraphIndex++) }.m_nGraphIndex.ToString()));

                    GraphReport objPage = new GraphReport(XWorkingComponent, objMSDataSet, m_objHeader, m_objFooter, XLabels, XLines, szTitle, Resolution);
                    objPage.CreateDocument();
                    for (int i = 0; i < objPage.Pages.Count; i++)
                    {
                        objReport.Pages.Add(objPage.Pages[i]);
                    }
                    nPagesGenerated = objPage.Pages.Count;
                }
                else if (XWorkingComponent.Attribute("Type").Value == Config.MSDataSetComponents.Grid.ToString())
                {
                    if (XWorkingComponent.Attribute("CapID") != null)
                    {
                        XWorkingComponent.Attribute("CapID").Remove();
                    }

                    // Grids are numbered with their own counter, the same way as graphs.
                    XWorkingComponent.Add(new XAttribute("CapID", new { m_nGridIndex = (short)(m_nGridIndex++) }.m_nGridIndex.ToString()));

                    GridReport objPage = new GridReport(XWorkingComponent, objMSDataSet, m_objHeader, m_objFooter, szTitle);
                    objPage.CreateDocument();
                    for (int i = 0; i < objPage.Pages.Count; i++)
                    {
                        objReport.Pages.Add(objPage.Pages[i]);
                    }
                    nPagesGenerated = objPage.Pages.Count;
                    //############################objGrid##############################
                }
                else if (XWorkingComponent.Attribute("Type").Value == Config.MSDataSetComponents.Statistic.ToString())
                {
                    //#####################Statistics##############################
                    Boolean bUseDailyStatistics = false;

                    if (XWorkingComponent.Attribute("CapID") != null)
                    {
                        XWorkingComponent.Attribute("CapID").Remove();
                    }

                    XWorkingComponent.Add(new XAttribute("CapID", new { m_nStatisticIndex = (short)(m_nStatisticIndex++) }.m_nStatisticIndex.ToString()));

                    StatisticReport objPage = new StatisticReport(XWorkingComponent, objMSDataSet, m_objHeader, m_objFooter, bUseDailyStatistics, TimeSpan.Zero, szTitle);
                    objPage.CreateDocument();
                    for (int i = 0; i < objPage.Pages.Count; i++)
                    {
                        objReport.Pages.Add(objPage.Pages[i]);
                    }

                    // With UseExStatistic, a second, daily statistic report is rendered right
                    // after the standard one for the same component.
                    if ((XWorkingComponent.Attribute("UseExStatistic") != null) && Boolean.Parse(XWorkingComponent.Attribute("UseExStatistic").Value))
                    {
                        if (XWorkingComponent.Attribute("CapID") != null)
                        {
                            XWorkingComponent.Attribute("CapID").Remove();
                        }

                        TimeSpan span = TimeSpan.Zero;
                        // ExStatDailyInterval uses TimeSpan.Parse, so 06:00:00 gives six hours;
                        // without the attribute the span stays zero.
                        if (XWorkingComponent.Attribute("ExStatDailyInterval") != null)
                        {
                            span = TimeSpan.Parse(XWorkingComponent.Attribute("ExStatDailyInterval").Value);
                        }

                        // The second pass takes the next statistic number, so one component with
                        // UseExStatistic consumes two numbers, for example 3 and 4, and its
                        // element ends up with CapID 4.
                        XWorkingComponent.Add(new XAttribute("CapID", new { m_nStatisticIndex = (short)(m_nStatisticIndex++) }.m_nStatisticIndex.ToString()));

                        objPage = new StatisticReport(XWorkingComponent, objMSDataSet, m_objHeader, m_objFooter, true, span, String.Empty);
                        objPage.CreateDocument();
                        for (int i = 0; i < objPage.Pages.Count; i++)
                        {
                            objReport.Pages.Add(objPage.Pages[i]);
                        }

                        // The page count is set only after this extended pass and covers only its
                        // pages; without UseExStatistic this branch reports 0.
                        nPagesGenerated = objPage.Pages.Count;
                    }
                    //#####################Statistics##############################
                }
                else if (XWorkingComponent.Attribute("Type").Value == Config.MSDataSetComponents.TextField.ToString())
                {
                    //#####################TextField################################
                    if (XWorkingComponent.Attribute("CapID") != null)
                    {
                        XWorkingComponent.Attribute("CapID").Remove();
                    }

                    XWorkingComponent.Add(new XAttribute("CapID", new { m_nTFIndex = (short)(m_nTFIndex++) }.m_nTFIndex.ToString()));

                    // Text fields take no data set, only the configuration, header, footer and
                    // title.
                    TextField objPage = new TextField(XWorkingComponent, m_objHeader, m_objFooter, szTitle);
                    objPage.CreateDocument();
                    for (int i = 0; i < objPage.Pages.Count; i++)
                    {
                        objReport.Pages.Add(objPage.Pages[i]);
                    }
                    nPagesGenerated = objPage.Pages.Count;
                    //#####################TextField################################
                }
            }
            catch
            { }
            return objReport;
        }

        /// <summary>
        /// Rebuilds an MSDataSet from a Workspace element: the workspace, then per LinkContainer
        /// its method configs, components with their additional objects, and curve settings linked
        /// to measurement series. RootMP comes from the first series found.
        /// </summary>
        private MSDataSet GetMSDataSet(XElement XWorkSpace, XElement xElement)
        {
            try
            {
                MSDataSet objMSDataSet = new MSDataSet();
                Workspace objWorkSpace = objMSDataSet.WorkSpace;
                objWorkSpace.InitializeByXML(XWorkSpace);

                foreach (XElement XLinkContainer in XWorkSpace.Elements("LinkContainer"))
                {
                    // One container is created and initialised per LinkContainer element, in
                    // document order.
                    WCContainer objContainer = objWorkSpace.AddNewLinkContainer();
                    objContainer.InitializeByXML(XLinkContainer);

                    if (XLinkContainer.Element("Configs") != null)
                    {
                        foreach (XElement XSingleconfig in XLinkContainer.Element("Configs").Elements("Method"))
                        {
                            // Method elements under Configs are stored as raw XElements.
                            objContainer.HCconfigs.Add(XSingleconfig);
                        }
                    }

                    foreach (XElement XWorkingComponent in XLinkContainer.Elements("WorkingComponent"))
                    {
                        WorkspaceComponent objComponent = new WorkspaceComponent();
                        objComponent.InitializeByXML(XWorkingComponent);
                        // PlainConfiguration keeps the element itself next to the values parsed
                        // from it.
                        objComponent.PlainConfiguration = XWorkingComponent;
                        objContainer.Components.Add(objComponent);
                        foreach (XElement XAdditionalObject in XWorkingComponent.Elements("AdditionalObject"))
                        {
                            Config.WSCurveType Type;
                            try
                            {
                                // An unknown or missing Type falls back to eCsGraph instead of
                                // failing the workspace.
                                Type = (Config.WSCurveType)Enum.Parse(typeof(Config.WSCurveType), XAdditionalObject.Attribute("Type").Value);
                            }
                            catch
                            {
                                Type = Config.WSCurveType.eCsGraph;
                            }
                            AddObject objAddObject;
                            // A missing ID gives Guid.Empty; a malformed ID throws and discards
                            // the whole data set through the outer catch.
                            if (XAdditionalObject.Attribute("ID") == null)
                            {
                                objAddObject = new AddObject(Type, Guid.Empty);
                            }
                            else
                            {
                                objAddObject = new AddObject(Type, new Guid(XAdditionalObject.Attribute("ID").Value));
                            }
                            objAddObject.Defintion = XAdditionalObject;
                            objComponent.AdditionalObjects.Add(objAddObject);
                        }

                    }

                    foreach (XElement XCurveSettings in XLinkContainer.Elements("CurveSettings"))
                    {
                        // Here, unlike for additional objects, Type and ID must parse, or the
                        // whole data set is discarded.
                        CurveSettings objCurveSettings = new CurveSettings((Config.WSCurveType)Enum.Parse(typeof(Config.WSCurveType), XCurveSettings.Attribute("Type").Value.ToString()), new Guid(XCurveSettings.Attribute("ID").Value));
                        // LinkID is parsed as Int16 and looked up within the project of the root
                        // measurement point.
                        MeasurementSeries objMS = ValdeFenAPI.GlobalAPI.GetMSByID(Convert.ToInt16(XCurveSettings.Attribute("LinkID").Value), m_objRootMP.RootProject.ProjectName);
                        // Curves whose series is not found are skipped without error.
                        if (objCurveSettings != null && objMS != null)
                        {
                            objCurveSettings.InitializeByXML(XCurveSettings);
                            objCurveSettings.LinkedMS = objMS;
                            objContainer.Curves.Add(objCurveSettings);

                            // Only the first curve with a found series sets RootMP.
                            if (objMSDataSet.RootMP == null)
                            {
                                objMSDataSet.RootMP = objMS.RootMP;
                            }
                        }
                    }
                }
                return objMSDataSet;
            }
            catch
            {
                // Any error discards the whole data set, and the caller skips the workspace.
                return null;
            }
        }

        /// <summary>
        /// Rebuilds m_cReportRanges from the TimeRange settings and the date extent of the data
        /// set's first container. The selection is clipped to that extent. If the selection is
        /// reversed or lies fully outside the extent, or if anything throws, the list stays empty
        /// or only partly filled.
        /// </summary>
        private void BuildDocTimeRanges(XElement xConfiguration, MSDataSet objMSDataSet)
        {
            try
            {
                m_cReportRanges = new SortedList<DateTime, DateTime>();

                if (objMSDataSet.WorkSpace.LinkContainer.Count == 0)
                {
                    return;
                }

                // The first container is activated so that the minimum and maximum dates are taken
                // from it.
                objMSDataSet.ActiveContainer = objMSDataSet.WorkSpace.LinkContainer[0].ID;

                Config.ReportTimeRanges nMode = (Config.ReportTimeRanges)Enum.Parse(typeof(Config.ReportTimeRanges), xConfiguration.Element("TimeRange").Element("RangeMode").Value);

                DateTime minDataT = objMSDataSet.GetMinDataSetDate();
                DateTime maxDataT = objMSDataSet.GetMaxDataSetDate();

                DateTime dtSelStart, dtSelStop;
                // Modes other than DataSetSpan parse Start and Stop with
                // Config.DateTimeFormatInfo; DataSetSpan uses the data extent as the selection.
                if (nMode != Config.ReportTimeRanges.DataSetSpan)
                {
                    dtSelStart = DateTime.Parse(xConfiguration.Element("TimeRange").Element("Start").Value, Config.DateTimeFormatInfo);
                    dtSelStop = DateTime.Parse(xConfiguration.Element("TimeRange").Element("Stop").Value, Config.DateTimeFormatInfo);
                }
                else
                {
                    dtSelStart = minDataT;
                    dtSelStop = maxDataT;
                }

                DateTime dtCalcStart = minDataT;
                DateTime dtCalcStop = maxDataT;

                if (dtSelStop < dtSelStart)
                {
                    return;
                }

                // A selection entirely after or entirely before the data yields no ranges.
                if (dtSelStart > maxDataT && dtSelStop > maxDataT)
                {
                    return;
                }

                if (dtSelStart < minDataT && dtSelStop < minDataT)
                {
                    return;
                }

                // Clips the selection to the data. Example: selection 08:00 to 20:00 with data
                // from 10:00 to 18:00 gives 10:00 to 18:00.
                if (dtSelStart < minDataT)
                {
                    dtCalcStart = minDataT;
                }
                else
                {
                    dtCalcStart = dtSelStart;
                }

                if (dtSelStop > maxDataT)
                {
                    dtCalcStop = maxDataT;
                }
                else
                {
                    dtCalcStop = dtSelStop;
                }

                switch (nMode)
                {
                    // Custom and Selection both produce the single clipped range.
                    case Config.ReportTimeRanges.Custom:
                        {
                            m_cReportRanges.Add(dtCalcStart, dtCalcStop);
                            break;
                        }

                    case Config.ReportTimeRanges.DataSetSpan:
                        {
                            // Whole data extent as one range, independent of any Start and Stop
                            // elements.
                            m_cReportRanges.Add(minDataT, maxDataT);
                            break;
                        }
                    case Config.ReportTimeRanges.Selection:
                        {
                            m_cReportRanges.Add(dtCalcStart, dtCalcStop);
                            break;
                        }
                    case Config.ReportTimeRanges.Day:
                        {
                            // Day and Week step from the unclipped selection start while the start
                            // is before dtCalcStop. Example: a selection beginning at midnight
                            // with dtCalcStop at noon two days later gives three ranges of
                            // 00:00:00 to 23:59:59, the last ending after dtCalcStop.
                            DateTime dtStart = dtSelStart;
                            while (dtStart < dtCalcStop)
                            {
                                m_cReportRanges.Add(dtStart, dtStart.AddDays(1).AddSeconds(-1));
                                dtStart = dtStart.AddDays(1);
                            }
                            break;
                        }
                    case Config.ReportTimeRanges.Week:
                        {
                            DateTime dtStart = dtSelStart;
                            while (dtStart < dtCalcStop)
                            {
                                // Week ranges span seven days ending one second before the next
                                // start.
                                m_cReportRanges.Add(dtStart, dtStart.AddDays(7).AddSeconds(-1));
                                dtStart = dtStart.AddDays(7);
                            }
                            break;
                        }
                    case Config.ReportTimeRanges.Month:
                        {
                            // Truncates dtCalcStart to 00:00:00 on the first of its month; for
                            // example, the 17th at 14:25:10 becomes the 1st at 00:00:00. Each
                            // range runs to one second before the next month begins, and the first
                            // range may start before the data.
                            DateTime dt = dtCalcStart.AddDays(-dtCalcStart.Day + 1);
                            dt = dt.AddHours(-dt.Hour);
                            dt = dt.AddMinutes(-dt.Minute);
                            dt = dt.AddSeconds(-dt.Second);
                            dt = dt.AddMilliseconds(-dt.Millisecond);
                            while (dt < dtCalcStop)
                            {
                                m_cReportRanges.Add(dt, dt.AddMonths(1).AddSeconds(-1));
                                dt = dt.AddMonths(1);
                            }
                            break;
                        }
                }
            }
            catch { }
        }

        /// <summary>
        /// Level/quantity curve produced by CreateXYValueTable and handed to FlowReport in
        /// AddGeometry.
        /// </summary>
        private List<CurveSegment> m_cobjCurveSegments = null;

        /// <summary>
        /// Steps the level from fStart to fStop and records the calculated quantity of each level
        /// as a point in CurveSegment objects stored in m_cobjCurveSegments.
        /// </summary>
        private void CreateXYValueTable(double fStart, double fStop, double fIncrement, double fVelocity, Boolean bUseVelocity, StandardCalculations.IStdProfiles ICurGeo, StandardCalculations.IStdCalculations ICurCalc)
        {
            // Segments from an earlier geometry are disposed before the list is replaced.
            if (m_cobjCurveSegments != null)
            {
                foreach (CurveSegment curveSegment in m_cobjCurveSegments)
                {
                    curveSegment.Dispose();
                }
                m_cobjCurveSegments.Clear();
                m_cobjCurveSegments = null;
            }

            m_cobjCurveSegments = new List<CurveSegment>();

            try
            {
                Boolean IsDataCorrect = true;
                Boolean IsDataWrong = false;
                Double fCurrentValue = Double.MaxValue;
                CurveSegment objCS = null;
                // Enforces a minimum step of 0.001, which also keeps a zero or negative increment
                // from stalling the loop.
                if (fIncrement < 0.001)
                {
                    fIncrement = 0.001;
                }

                // Rounding the level to 4 decimals keeps the steps on the grid. Example: 0.1 + 0.2
                // gives 0.30000000000000004, which rounds to 0.3, so an fStop of 0.3 is still
                // reached.
                for (double fCount = fStart; fCount <= fStop; fCount = Math.Round(fCount + fIncrement, 4))
                {
                    try
                    {
                        if (bUseVelocity == false)
                        {
                            // Quantities are rounded to 7 decimals; NaN is passed as the velocity
                            // when UseVelocity is off.
                            fCurrentValue = Math.Round(ICurCalc.Calculation(fCount, double.NaN), 7);
                        }
                        else
                        {
                            fCurrentValue = Math.Round(ICurCalc.Calculation(fCount, fVelocity), 7);
                        }
                        IsDataCorrect = true;
                    }
                    catch (ErrorException Err)
                    {
                        // A failed calculation ends the table at that level: the method returns,
                        // and the points up to the previous level stay in m_cobjCurveSegments.
                        IsDataCorrect = false;
                        if (Err.Data.Contains("Value"))
                        {
                            fCurrentValue = (Double)Err.Data["Value"];
                        }
                        return;
                    }

                    // A new segment starts on the first point or when the state differs from the
                    // previous point's state. Because a failure returns above, every point
                    // reaching here is correct, so all points land in one segment.
                    if (IsDataCorrect != IsDataWrong || objCS == null)
                    {
                        objCS = new CurveSegment();
                        objCS.XLabel = ResPropLabels.laLevel;
                        objCS.YLabel = ResWinComponents.laQuantity;
                        m_cobjCurveSegments.Add(objCS);
                    }

                    // Blue marks correctly calculated points.
                    if (IsDataCorrect)
                    {
                        objCS.LineColor = System.Drawing.Color.Blue;
                    }
                    else
                    {
                        objCS.LineColor = System.Drawing.Color.Red;
                    }
                    objCS.AddDataPoint(fCount, fCurrentValue);

                    // Keeps this point's state for the comparison on the next point.
                    IsDataWrong = IsDataCorrect;
                }
            }
            catch (Exception)
            {}
        }
    }
}
