/*
 * Lets the user compose a storm-water overflow report and then builds and previews it. One shared
 * XML element, m_cobjReportConfig, holds the time range, title page, header, footer and one Pond
 * element per pond. The tree shows a report-page node plus one node per pond; focusing a node puts
 * a ReportProps or PondProps panel in PropPanel, and edits come back through
 * IRepCallProp.UpdateCompPropConfig, which copies them into the shared XML. On generate, each
 * configured pond's water-level series is fed sample by sample through EventHandler and then
 * StateHandler, a state machine whose open backwater and overflow live in fields. Flow sums are
 * then added per overflow, and rows from every pond are merged into one table for the printed
 * report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.D2W_WSPlugIn;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public partial class SB_StormWaterOverflow : XtraUserControl, IRepCallProp
    {
        #region Members

        private object m_objHost;
        /// <summary>
        /// Shared report configuration read and written by nearly every method; Configuration hands
        /// out this same instance. It must hold TitlePage, Header, Footer and TimeRange children,
        /// because the code dereferences them without null checks.
        /// </summary>
        private XElement m_cobjReportConfig = null;        
        /// <summary>
        /// May be null when the constructor runs; the time range then falls back to the current
        /// clock and ReportProps gets Guid.Empty as its workspace.
        /// </summary>
        private MSDataSet m_objMSDataSet;

        /// Counter used for adding/deleting pond items
        private int m_nTempCnt = 0; 

        /// HystEvenHandler vars
        private ProcessStates m_nCurState;
        /// <summary>
        /// Reset to zero when a backwater ends and copied into m_fAccu on the move from Hysteresis
        /// to Backwater.
        /// </summary>
        private double m_fHystAccu;
        private double m_fAccu;
        /// <summary>
        /// Time spent in the Hysteresis state. StateHandler adds each sample gap to it,
        /// EventHandler compares it with m_objHysteresis, and it is set back to zero when the state
        /// returns to Idle.
        /// </summary>
        private TimeSpan m_objDeltaT;
        /// <summary>
        /// A level strictly above this starts a backwater from Idle and a level strictly below it
        /// ends one; a level exactly equal to it changes nothing.
        /// </summary>
        private double m_fThreshold;
        /// <summary>
        /// Minimum time a level must stay above the threshold before a backwater counts; built from
        /// the pond's THyst value in seconds.
        /// </summary>
        private TimeSpan m_objHysteresis;
        /// <summary>
        /// A level above this inside a backwater opens an overflow. It is also the 100 % reference
        /// for BWRelMaxLevel in GenerateReportTable, which runs for the same pond that set it.
        /// </summary>
        private double m_fHmax;
        /// <summary>
        /// Backwater still open, non-null from StartBackwater until StopBackwater or the close-out
        /// at the end of the data in btnGenReport_Click.
        /// </summary>
        private Backwater m_objBackwater;
        /// <summary>
        /// Overflow still open. It always sits inside m_objBackwater and is attached to that
        /// backwater when it closes.
        /// </summary>
        private Overflow m_objOverflow;
        private Header m_objHeader;
        private Footer m_objFooter;

        /// <summary>
        /// Idle goes to Hysteresis when the level passes the threshold. Hysteresis goes to
        /// Backwater once enough time has passed, or back to Idle if the level drops below the
        /// threshold. Backwater and Overfall switch around m_fHmax, and Backwater goes to Idle when
        /// the level drops below the threshold.
        /// </summary>
        private enum ProcessStates
        {
            Idle,
            Hysteresis,
            Backwater,
            Overfall,
        }

        #endregion

        #region Constructor
        
        /// <summary>
        /// The order of steps matters. The config is first loaded from stored properties and its
        /// time range set from the data set. Values saved in XConfig then replace those defaults.
        /// The tree is built only after InitializeComponent has created it, and saved ponds are
        /// added last.
        /// </summary>
        public SB_StormWaterOverflow(object objHost, MSDataSet objCurMSDataSet, XElement XConfig)
        {
            m_objHost = objHost;
            m_objMSDataSet = objCurMSDataSet;

            // Getting the last defined properties (if they were configured)
            m_cobjReportConfig = ReportProps.GenerateXMLProps(Config.ReportTypes.SB_StormWaterOverflow);

            // adjust time ranges
            if (m_objMSDataSet == null)
            {
                // With no data set the range is the 24 hours up to now. It is written in
                // Config.DateTimeFormatInfo, the same format the Start/Stop parse calls later read
                // back.
                m_cobjReportConfig
                    .Element("TimeRange")
                    .Element("Start")
                    .Value = DateTime.Now.AddDays(-1).ToString(Config.DateTimeFormatInfo);
            }
            else
            {
                m_cobjReportConfig
                    .Element("TimeRange")
                    .Element("Start")
                    .Value = m_objMSDataSet.SelectedStart.ToString(Config.DateTimeFormatInfo);
            }

            if (m_objMSDataSet == null)
            {
                m_cobjReportConfig
                    .Element("TimeRange")
                    .Element("Stop")
                    .Value = DateTime.Now.ToString(Config.DateTimeFormatInfo);
            }
            else
            {
                m_cobjReportConfig
                    .Element("TimeRange")
                    .Element("Stop")
                    .Value = m_objMSDataSet.SelectedStop.ToString(Config.DateTimeFormatInfo);
            }

            // RangeMode defaults to AllData; CopyRepConfProps below may overwrite it with the
            // saved mode.
            m_cobjReportConfig
                .Element("TimeRange")
                .Element("RangeMode")
                .Value = Config.ReportTimeRanges.AllData.ToString();

            InitializeComponent();

            // Copies title page, header, footer and time range only; the Pond elements of XConfig
            // are added separately further down.
            if (XConfig != null)
            {
                CopyRepConfProps(XConfig);
            }

            DefaultPondConfig();

            /// Properties tree view
            var RootNode = tlReportComposer.AppendNode(null, null);
            // The root node is Nodes[0], which the Delete branch refocuses. Its Tag ReportPage
            // selects the ReportProps panel, and image 1 is shown through GetStateImage.
            RootNode.SetValue("name", ResWinComponents.laReport);
            RootNode.ImageIndex = 1;
            RootNode.Tag = Config.ReportItems.ReportPage;
            // Called directly to show the report-page panel at start-up. The handler reads
            // FocusedNode.Tag, so it relies on the new root being the focused node.
            tlReportComposer_FocusedNodeChanged(null, null);

            m_nCurState = ProcessStates.Idle;

            //////////// Ponds Configuration
            if (XConfig != null)
            {
                // adding configured ponds to the list
                var ponds = from b in XConfig.Elements("Pond")
                            select b;
                // Each saved pond element is added to m_cobjReportConfig by AddPond2Tree. Because
                // it still has XConfig as parent, LINQ to XML adds a clone and XConfig is left
                // unchanged.
                foreach (var pond in ponds)
                {
                   AddPond2Tree(pond);
                }
            }

            // The designer attaches no Click handler to this button.
            btnSaveConfig.Visible = false;
        }

        /// <summary>
        /// Builds a Pond element with Type "CO" and empty values for the level and flow series IDs
        /// and for the pond parameters. New ponds from the Plus button use
        /// PondProps.GenerateDefaultPondXMLConf instead.
        /// </summary>
        public static XElement DefaultPondConfig()
        {
            var tempPond = new XElement("Pond");
            tempPond.Add(new XAttribute("Type", "CO"));
            tempPond.Add(new XAttribute("H_ID", string.Empty));
            tempPond.Add(new XAttribute("Q_ID", string.Empty));
            tempPond.Add(new XAttribute("hmax", string.Empty));
            tempPond.Add(new XAttribute("b", string.Empty));
            tempPond.Add(new XAttribute("mu", string.Empty));
            tempPond.Add(new XAttribute("hthresh", string.Empty));
            tempPond.Add(new XAttribute("thyst", string.Empty));

            return tempPond;
        }


        #endregion

        #region Report Props

        #region Report property changing handling

        /// <summary>
        /// At most one property panel lives in PropPanel. Disposing a WinForms control removes it
        /// from its parent, so Controls[0] is always the current panel. The report page gets
        /// ReportProps bound to m_cobjReportConfig itself. A pond gets PondProps with a copy of its
        /// Pond element, so pond edits reach the config only through UpdateCompPropConfig and
        /// CopyPondConfProps.
        /// </summary>
        private void tlReportComposer_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            //////
            /// Xml Properties
            //////
            if (PropPanel.Controls.Count > 0)
            {
                ((IReportCompProps) PropPanel.Controls[0]).Dispose();
            } //END if (this.Controls.Count > 0)

            // A node without a Tag leaves PropPanel empty.
            if (tlReportComposer.FocusedNode.Tag != null)
            {
                //////////// Report Item Config Controls ////////////
                if ((Config.ReportItems) tlReportComposer.FocusedNode.Tag == Config.ReportItems.ReportPage)
                {
                    ddPond.SelectedIndex = 0;
                    // Guid.Empty is passed as the workspace when there is no data set.
                    var PropertyPanel = new ReportProps(m_objMSDataSet != null ? m_objMSDataSet.WorkSpace.ID : Guid.Empty, this, Config.ReportTypes.SB_StormWaterOverflow, false, m_objMSDataSet);

                    ((IReportCompProps)PropertyPanel).SetPropConfig(m_cobjReportConfig);
                    PropPanel.Controls.Add(PropertyPanel);
                }
                else if ((Config.ReportItems) tlReportComposer.FocusedNode.Tag == Config.ReportItems.ReportItem)
                {
                    // The pond ID comes from the node's ID column text, e.g. "4", and picks the
                    // matching Pond element through GetPondConfig.
                    var PropertyPanel =
                        new PondProps(this, m_objMSDataSet);

                    ((IReportCompProps) PropertyPanel).SetPropConfig(
                        new XElement(GetPondConfig(Convert.ToInt16(tlReportComposer.FocusedNode.GetDisplayText("ID")))));

                    PropPanel.Controls.Add(PropertyPanel);

                    // Keeps the dropdown on the same pond as the tree, so the Delete button acts
                    // on the pond being shown.
                    ddPond.SelectedItem = tlReportComposer.FocusedNode.GetDisplayText("name");
                }

            } //END if (tlReportComposer.FocusedNode.Tag != null)
        }

        #endregion

        #region Add/Remove Report Props

        /// <summary>
        /// Plus creates a pond whose dropdown name and config ID share one number. Delete asks for
        /// confirmation, then removes the dropdown entry, the tree node and the Pond element, and
        /// refocuses the report page. Other buttons do nothing.
        /// </summary>
        private void ddPond_ButtonClick
            (object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                // Example: with m_nTempCnt at 3 and the names "<laPond> 3" and "<laPond> 4"
                // present, the loop stops at 5. The new pond is then named "<laPond> 5" and gets
                // ID 5.
                case ButtonPredefines.Plus:
                    //check if the ID exists and increment until found an ID that is free
                    while (
                        ddPond.Properties.Items.Contains(string.Format("{0} {1}", ResWinComponents.laPond, m_nTempCnt))
                    )
                    {
                        m_nTempCnt++;
                    }

                    string szPondName = string.Format("{0} {1}", ResWinComponents.laPond, m_nTempCnt);
                    int nIdx = ddPond.Properties.Items.Add(szPondName);
                    ddPond.SelectedIndex = nIdx;

                    // The default Name attribute is overwritten with the dropdown name so that
                    // GetPondNond(string) can find the node again.
                    var PondConfig =
                        PondProps.GenerateDefaultPondXMLConf(m_nTempCnt);
                    PondConfig.Attribute("Name").Value = szPondName;
                    m_cobjReportConfig.Add(PondConfig);
                    var pondNode = tlReportComposer.AppendNode(null, null);
                    pondNode.SetValue("name", szPondName);
                    pondNode.SetValue("ID", m_nTempCnt.ToString());
                    pondNode.ImageIndex = 2;
                    pondNode.Tag = Config.ReportItems.ReportItem;
                    // Setting the focus fires FocusedNodeChanged, which shows the new pond's
                    // PropProps panel and selects it in the dropdown.
                    tlReportComposer.FocusedNode = pondNode;

                    break;

                case ButtonPredefines.Delete:
                    // Both are needed: the dropdown gives the name to delete and the focused node
                    // supplies the ID.
                    if (
                        ddPond.SelectedItem != null && tlReportComposer.FocusedNode != null
                    )
                    {
                        DialogResult objDialog =
                            MessageBox.Show(ResWinComponents.msgRemoveListItem, ResWinComponents.dpRemoveListItem,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                        if (objDialog == DialogResult.Yes)
                        {
                            // Focus moves to the node named like the selected entry, so the ID
                            // read next belongs to that pond. The focus change also swaps the
                            // panel.
                            tlReportComposer.FocusedNode =
                                GetPondNond(ddPond.SelectedItem.ToString());

                            // The ID is read before anything is removed, because the node and the
                            // XML element are both located by it.
                            var nID = short.Parse(tlReportComposer.FocusedNode.GetDisplayText("ID"));
                            ddPond.Properties.Items.Remove(ddPond.SelectedItem);
                            tlReportComposer.Nodes.Remove(GetPondNond(nID));
                            GetPondConfig(nID).Remove();
                            // Returns to the report-page root, the only node not created for a
                            // pond.
                            tlReportComposer.FocusedNode = tlReportComposer.Nodes[0];
                        }
                    }

                    break;
                    
                default:
                    break;
            }
        }

        #endregion

        #region Drawing properties

        /// <summary>
        /// Custom highlight for the focused node only. The cell is cleared to the window color,
        /// then a highlight box just as wide as the measured text is filled at the content's
        /// top-left and the text drawn on it. Handled stops the default painting; other nodes draw
        /// normally. Example: a text width of 42.3 plus 1 gives 43.3, which Convert.ToInt32 rounds
        /// to 43 pixels.
        /// </summary>
        private void tlReportComposer_CustomDrawNodeCell
            (object sender, CustomDrawNodeCellEventArgs e)
        {
            #region Highlighting

            var tl = sender as TreeList;
            if (e.Node == tl.FocusedNode)
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds); // Clear...
                var nodeRect =
                    new Rectangle
                        (e.EditViewInfo.ContentRect.Left,
                        e.EditViewInfo.ContentRect.Top,
                        Convert.ToInt32
                            (e.Graphics.MeasureString(e.CellText, tlReportComposer.Font).Width + 1f),
                        Convert.ToInt32
                            (e.Graphics.MeasureString(e.CellText, tlReportComposer.Font).Height));

                e.Graphics.FillRectangle(SystemBrushes.Highlight, nodeRect);
                e.Graphics.DrawString(e.CellText, tlReportComposer.Font, SystemBrushes.HighlightText, nodeRect);
                e.Handled = true;
            }

            #endregion

        }

        #endregion

        #region Image Drawing

        /// <summary>
        /// The state image is the node's ImageIndex: 1 for the report page, 2 for a pond not yet
        /// configured, 3 for a configured pond.
        /// </summary>
        private void tlReportComposer_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            #region Display Images

            e.NodeImageIndex = e.Node.ImageIndex;
            
            #endregion
        }

        #endregion

        #endregion

        #region Utils

        /// <summary>
        /// Returns the first Pond element whose ID attribute equals nPondID, or null when none
        /// does. Every Pond element needs a numeric ID attribute, since a missing one makes .Value
        /// throw.
        /// </summary>
        private XElement GetPondConfig(short nPondID)
        {
            #region Get Pond Config
            
            var pondConfig = from pond in
                                 m_cobjReportConfig.Elements("Pond")
                             where Convert.ToInt16(pond.Attribute("ID").Value) == nPondID
                             select pond;

            if (pondConfig.Count() == 0)
            {
                return null;
            }
            return pondConfig.First();

            #endregion
        }

        /// <summary>
        /// Copies the editable report settings one by one into the shared config, adding an empty
        /// MPName first if it is missing. Apart from MPName, every named child must exist in both
        /// elements, because a missing element returns null and .Value then throws. Pond elements
        /// are not touched here.
        /// </summary>
        private void CopyRepConfProps(XElement objReportProps)
        {
            #region Copy all report configuration properties

            if (m_cobjReportConfig.Attribute("MPName") == null)
            {
                m_cobjReportConfig.Add(new XAttribute("MPName", string.Empty));
            }
            if (objReportProps.Attribute("MPName") != null)
            {
                m_cobjReportConfig.Attribute("MPName").Value = objReportProps.Attribute("MPName").Value;
            }

            m_cobjReportConfig.Element("TitlePage").Element("Title").Value =
                objReportProps.Element("TitlePage").Element("Title").Value;
            m_cobjReportConfig.Element("TitlePage").Element("Description").Value =
                objReportProps.Element("TitlePage").Element("Description").Value;
            m_cobjReportConfig.Element("TitlePage").Element("Author").Value =
                objReportProps.Element("TitlePage").Element("Author").Value;
            m_cobjReportConfig.Element("TitlePage").Element("Date").Value =
                objReportProps.Element("TitlePage").Element("Date").Value;
            m_cobjReportConfig.Element("TitlePage").Element("Logo").Value =
                objReportProps.Element("TitlePage").Element("Logo").Value;

            m_cobjReportConfig.Element("Header").Element("Left").Value =
                objReportProps.Element("Header").Element("Left").Value;
            m_cobjReportConfig.Element("Header").Element("Center").Value =
                objReportProps.Element("Header").Element("Center").Value;
            m_cobjReportConfig.Element("Header").Element("Right").Value =
                objReportProps.Element("Header").Element("Right").Value;

            m_cobjReportConfig.Element("Footer").Element("Left").Value =
                objReportProps.Element("Footer").Element("Left").Value;
            m_cobjReportConfig.Element("Footer").Element("Center").Value =
                objReportProps.Element("Footer").Element("Center").Value;
            m_cobjReportConfig.Element("Footer").Element("Right").Value =
                objReportProps.Element("Footer").Element("Right").Value;

            m_cobjReportConfig.Element("TimeRange").Element("RangeMode").Value =
                objReportProps.Element("TimeRange").Element("RangeMode").Value;
            m_cobjReportConfig.Element("TimeRange").Element("Start").Value =
                objReportProps.Element("TimeRange").Element("Start").Value;
            m_cobjReportConfig.Element("TimeRange").Element("Stop").Value =
                objReportProps.Element("TimeRange").Element("Stop").Value;

            #endregion
        }
        
        /// <summary>
        /// Overwrites the stored pond's attributes with those from a PondProps panel, matched by
        /// ID. The pond must already exist and every listed attribute must be present on both
        /// sides. The node image then shows the IsConfigured flag.
        /// </summary>
        private void CopyPondConfProps(XElement objPondProps)
        {
            #region Copy the pond configuration properties

            short nPondID = Convert.ToInt16(objPondProps.Attribute("ID").Value);
            XElement cConvConf = GetPondConfig(nPondID);

            cConvConf.Attribute("Type").Value = objPondProps.Attribute("Type").Value;
            cConvConf.Attribute("H_ID").Value = objPondProps.Attribute("H_ID").Value;
            cConvConf.Attribute("Q_ID").Value = objPondProps.Attribute("Q_ID").Value;
            cConvConf.Attribute("THyst").Value = objPondProps.Attribute("THyst").Value;
            cConvConf.Attribute("HThresh").Value = objPondProps.Attribute("HThresh").Value;
            cConvConf.Attribute("HMax").Value = objPondProps.Attribute("HMax").Value;
            cConvConf.Attribute("Width").Value = objPondProps.Attribute("Width").Value;
            cConvConf.Attribute("OvFlCoef").Value = objPondProps.Attribute("OvFlCoef").Value;
            cConvConf.Attribute("IsConfigured").Value = objPondProps.Attribute("IsConfigured").Value;

            // bool.Parse accepts only "true" or "false", ignoring case; any other text throws.
            if (bool.Parse(cConvConf.Attribute("IsConfigured").Value))
            {
                GetPondNond(nPondID).ImageIndex = 3;
            }
            else
            {
                GetPondNond(nPondID).ImageIndex = 2;
            }

            #endregion

        }
        
        /// <summary>
        /// Scans only the top-level nodes, where every pond node is appended, and compares the ID
        /// text. Returns the first match or null; the root carries no ID, so it never matches.
        /// </summary>
        private TreeListNode GetPondNond(short nPondID)
        {
            #region Get Pond Node
            
            TreeListNode PondNode = null;
            foreach(TreeListNode node in tlReportComposer.Nodes)
            {
                if (node.GetDisplayText("ID") == nPondID.ToString())
                {
                    PondNode = node;
                    break;
                }
            }

            return PondNode;

            #endregion
        }
        
        /// <summary>
        /// Same scan by displayed name; returns the first matching node or null.
        /// </summary>
        private TreeListNode GetPondNond(string szPondName)
        {
            #region Get Pond Node
            
            TreeListNode PondNode = null;
            foreach (TreeListNode node in tlReportComposer.Nodes)
            {
                if (node.GetDisplayText("name") == szPondName)
                {
                    PondNode = node;
                    break;
                }
            }

            return PondNode;

            #endregion
        }
        
        /// <summary>
        /// Adds a saved pond to the dropdown, the config and the tree. m_nTempCnt is raised to the
        /// pond's ID so later Plus clicks start numbering at or above the loaded IDs; for example,
        /// loaded IDs 2 and 7 leave it at 7. Focusing the new node at the end shows its panel.
        /// </summary>
        private void AddPond2Tree(XElement xPondConfig)
        {
            #region Add a pond to the property tree
            
            if (m_nTempCnt < Config.GetInt32XMLProperty(xPondConfig, "ID"))
            {
                m_nTempCnt = Config.GetInt32XMLProperty(xPondConfig, "ID");
            }

            var szPondName = Config.GetStringXMLProperty(xPondConfig, "Name");

            var nIdx = ddPond.Properties.Items.Add(szPondName);
            ddPond.SelectedIndex = nIdx;

            // The element is stored as it stands, so its attributes must already include ID, Name
            // and IsConfigured for the lookups that follow.
            m_cobjReportConfig.Add(xPondConfig);

            var pondNode = tlReportComposer.AppendNode(null, null);
            pondNode.SetValue("name", szPondName);
            pondNode.SetValue("ID", Config.GetInt32XMLProperty(xPondConfig, "ID").ToString());
            if (bool.Parse(xPondConfig.Attribute("IsConfigured").Value))
            {
                GetPondNond((short)Config.GetInt32XMLProperty(xPondConfig, "ID")).ImageIndex = 3;
            }
            else
            {
                GetPondNond((short)Config.GetInt32XMLProperty(xPondConfig, "ID")).ImageIndex = 2;
            }
            pondNode.Tag = Config.ReportItems.ReportItem;
            tlReportComposer.FocusedNode = pondNode;

            #endregion
        }

        #endregion

        #region Private Event Handling

        /// <summary>
        /// For every pond marked IsConfigured, detects backwaters and overflows from the level
        /// series and adds flow sums from the flow series. It then builds report rows and merges
        /// all ponds into one report table and one quantities table. The report is previewed only
        /// when at least one row exists; otherwise an error is sent to the user.
        /// </summary>
        private void btnGenReport_Click(object sender, EventArgs e)
        {
            #region Generate Report
            
            DataTable objResult = null;
            DataTable objQResult = null;
            List<Backwater> result = null;
            int nDecPlaces = 0;

            // MSs config data can come from more than one pond
            try
            {
                /// 1) Due to the difference between the report implementation and
                /// the evaluation mechanism we need to calculate total report quantities
                /// separately

                /// Level and flow MS data
                foreach (var pond in m_cobjReportConfig.Elements("Pond"))
                {
                    /// Storm Generator
                    m_nCurState = ProcessStates.Idle;
                    // The state machine keeps its state in fields, so it is reset for every pond;
                    // otherwise an open event would carry over into the next pond.
                    m_fAccu = 0;
                    m_fHystAccu = 0;
                    m_objBackwater = null;
                    m_objOverflow = null;
                    result = new List<Backwater>();

                    // Ponds not marked as configured get no section in the report.
                    if (bool.Parse(pond.Attribute("IsConfigured").Value))
                    {
                        // Without a level series ID the result stays an empty list, so the pond
                        // adds a quantities row of 0 and no report rows.
                        if (pond.Attribute("H_ID").Value != string.Empty)
                        {
                            var fThresLevel =
                                pond
                                .Attribute("HThresh")
                                .Value
                                .ToMeasurementValue("");
                            // THyst is an integer number of seconds; HEventBackwaters turns it
                            // into a TimeSpan.
                            var nHyst =
                                Convert.ToInt32(pond.
                                Attribute("THyst").Value, Config.DateTimeFormatInfo);
                            m_fHmax =
                                pond
                                .Attribute("HMax")
                                .Value
                                .ToMeasurementValue("");
                            // Turns a water level into a flow rate; StateHandler receives its
                            // CalcFlowRate value for each sample.
                            var q = new Q_RectWeir_NF(
                                pond
                                .Attribute("HMax")
                                .Value
                                .ToMeasurementValue(""),
                                pond
                                .Attribute("Width")
                                .Value
                                .ToMeasurementValue(""),
                                pond
                                .Attribute("OvFlCoef")
                                .Value
                                .ToMeasurementValue(""));

                            /// 1) Start collecting event data
                            result = HEventBackwaters(
                                    Convert.ToInt16(pond.Attribute("H_ID").Value),
                                    fThresLevel,
                                    nHyst,
                                    q,
                                    out nDecPlaces);

                            // A backwater still open when the data ends is closed here. Its open
                            // overflow is closed and attached first, so it lands inside the
                            // backwater before the backwater joins the result.
                            if (m_objBackwater != null)
                            {
                                /// if this is the last and the backwater has not stopped 
                                /// due to the end of the data, stop it here anyway
                                DateTime xStart = DateTime.Now;
                                DateTime xStop = DateTime.Now;
                                
                                // A Start value that cannot be parsed becomes DateTime.MinValue.
                                // That value marks the case where the close-out uses the level
                                // series' own Stop time.
                                try { xStart = DateTime.Parse(m_cobjReportConfig.Element("TimeRange").Element("Start").Value, Config.DateTimeFormatInfo); }
                                catch (Exception) { xStart = DateTime.MinValue; }
                                try { xStop = DateTime.Parse(m_cobjReportConfig.Element("TimeRange").Element("Stop").Value, Config.DateTimeFormatInfo); }
                                catch (Exception) { xStop = DateTime.Now; }
                                
                                if (m_objOverflow != null)
                                {
                                    // If Start could not be read, the open overflow ends at the
                                    // level series' end; otherwise it ends at the configured Stop.
                                    if (xStart == DateTime.MinValue)
                                    {
                                        m_objOverflow.Stop = m_objMSDataSet.GetMSByMSID(Convert.ToInt16(pond.Attribute("H_ID").Value)).Stop;
                                    }
                                    else
                                    {
                                        m_objOverflow.Stop = xStop;
                                    }
                                    
                                    m_objBackwater.Overflows.Add(m_objOverflow);
                                    m_objOverflow = null;
                                }
                                
                                if (xStart == DateTime.MinValue)
                                {
                                    m_objBackwater.Stop = m_objMSDataSet.GetMSByMSID(Convert.ToInt16(pond.Attribute("H_ID").Value)).Stop;    
                                }
                                else
                                {
                                    m_objBackwater.Stop = xStop;
                                }
                                
                                result.Add(m_objBackwater);
                                m_objBackwater = null;
                            }
                        }

                        // The flow sums need both series. For each overflow the Data values of the
                        // flow rows in its interval are added up, e.g. 0.5 + 0.7 + 0.4 = 1.6, and
                        // passed to UpdateSum. Every Data value must be a non-null double.
                        if ((pond.Attribute("H_ID").Value != string.Empty)
                            && (pond.Attribute("Q_ID").Value != string.Empty))
                        {
                            /// Determine the total volume
                            short nMSTotalVolumeID = short.Parse(pond.Attribute("Q_ID").Value);

                            /// collect flow data
                            MeasurementSeries TotalVolumeFlowMS =
                                m_objMSDataSet.GetMSByMSID(nMSTotalVolumeID);

                            foreach (var k in result)
                            {
                                foreach (var item in k.Overflows)
                                {
                                    var totalVolumeFlowData =
                                        TotalVolumeFlowMS.GetData
                                        (
                                        Guid.Empty,
                                        item.Start,
                                        item.Stop,
                                        false
                                        );

                                    double sum = totalVolumeFlowData.AsEnumerable().Select(a => a.Field<double>("Data")).Sum();
                                    
                                    item.UpdateSum(sum);
                                }
                            }
                        }

                        /// 2) Generate reporting data
                        if (objResult == null)
                        {
                            // The first configured pond creates both tables. Each later pond adds
                            // an empty separator row and then merges its rows. With no primary
                            // key, DataTable.Merge appends them, so the quantities table ends with
                            // one row per pond.
                            objResult = GenerateReportTable(result, pond, nDecPlaces, out objQResult);
                        }
                        else
                        {
                            DataTable objQTempResult = null;
                            
                            /// Generate Empty report line - for conjunction
                            DataRow EmptyLineRow = objResult.NewRow();
                            objResult.Rows.Add(EmptyLineRow);
                            
                            objResult.Merge(GenerateReportTable(result, pond, nDecPlaces, out objQTempResult));
                            objQResult.Merge(objQTempResult);
                        }
                    }
                }

                /// 3) Generate Report
                if (objResult != null && objResult.Rows.Count > 0)
                {
                    // Header and footer are built from the config at generation time, so the
                    // latest edits apply. CreateDocument must run before ShowPreview.
                    m_objHeader = new Header(m_cobjReportConfig.Element("Header"));
                    m_objFooter = new Footer(m_cobjReportConfig.Element("Footer"));
                    var dr = new StormWaterOverflowReport(m_cobjReportConfig, objResult, objQResult, m_objHeader, m_objFooter);
                    dr.CreateDocument();
                    dr.ShowPreview();
                }
                else
                {
                    // Reached when every configured pond produced no rows; the error is raised so
                    // the catch below can notify the user.
                    SysMessage objSysMessage =
                        new SysMessage(MsgLevel.ERROR, MsgCategory.REP_STORMREP, MsgAccess.USER, ValdeFen.Common.ResMessages.inStormReportNoValues);
                    throw new ErrorException(objSysMessage);
                }

            }
            catch (ErrorException ex)
            {
                // Only ErrorException reaches the user; any other exception ends generation
                // without a message.
                ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_Message
                (this, ex.SysMessage);
            }
            catch (Exception)
            {
                
            }

            #endregion
        }

        #region Backwater Event Handling

        /// <summary>
        /// Reads the level series over the configured range and runs every sample through
        /// EventHandler and then StateHandler. If Start or Stop cannot be parsed, the data set's
        /// minimum or maximum date is used; a Start of MinValue takes the series' own range.
        /// Returns the backwaters already closed; one still open stays in m_objBackwater for the
        /// caller. A missing series gives an empty list and 0 decimal places.
        /// </summary>
        private List<Backwater>
            HEventBackwaters(short nMSID, double fThresLevel, int nHyst, Q_RectWeir_NF objRectStaticPoleni, out int nDecPlaces)
        {
            #region Storm Behavior Algorithm
            
            m_fThreshold = fThresLevel;
            m_objHysteresis = new TimeSpan(0, 0, nHyst);
            var cBackwaters = new List<Backwater>();
            DateTime xStart = DateTime.Now;
            try { xStart = DateTime.Parse(m_cobjReportConfig.Element("TimeRange").Element("Start").Value, Config.DateTimeFormatInfo); }
            catch (Exception) { xStart = m_objMSDataSet.GetMinDataSetDate(); }
            
            DateTime xStop = DateTime.Now;
            try { xStop = DateTime.Parse(m_cobjReportConfig.Element("TimeRange").Element("Stop").Value, Config.DateTimeFormatInfo); }
            catch (Exception) { xStop = m_objMSDataSet.GetMaxDataSetDate(); }

            MeasurementSeries objWaterLevelMS = m_objMSDataSet.GetMSByMSID(nMSID);
            
            if (xStart == DateTime.MinValue && objWaterLevelMS != null)
            {
                xStart = objWaterLevelMS.Start;
                xStop = objWaterLevelMS.Stop;
            }

            nDecPlaces = objWaterLevelMS != null ? objWaterLevelMS.Unit.DecimalPlaces : 0;

            if (objWaterLevelMS != null)
            {
                DataTable objWaterLevelMs =
                    objWaterLevelMS.GetData(m_objMSDataSet.WorkSpace.ID,
                                            xStart,
                                            xStop, true);

                // The first row gets a zero step. Each later row gets its gap to the previous row;
                // rows at 10:00 and 10:05 give 5 minutes for the second row. Time must hold
                // DateTime and Data must hold double, or the casts throw.
                TimeSpan timeStep = new TimeSpan(0);

                for (int i = 0; i < objWaterLevelMs.Rows.Count; i++)
                {
                    if (i > 0)
                    {
                        timeStep = (DateTime) objWaterLevelMs.Rows[i]["Time"]
                                   - (DateTime) objWaterLevelMs.Rows[i - 1]["Time"];
                    }
                    // EventHandler decides transitions using the hysteresis time summed up to the
                    // previous sample, then StateHandler adds this sample's step. Example with a
                    // 60 s hysteresis and 30 s samples all above the threshold: sample 1 starts
                    // the backwater, steps sum to 0, 30, 60 and 90, and since 60 is not greater
                    // than 60 the state becomes Backwater only on sample 5. The backwater still
                    // starts at sample 1.
                    cBackwaters =
                        EventHandler((double) objWaterLevelMs.Rows[i]["Data"], (DateTime) objWaterLevelMs.Rows[i]["Time"],
                                     cBackwaters);
                    StateHandler(objRectStaticPoleni.CalcFlowRate((double) objWaterLevelMs.Rows[i]["Data"]),
                                 (double) objWaterLevelMs.Rows[i]["Data"],
                                 timeStep);
                }
            }

            return cBackwaters;
            #endregion
        }

        /// <summary>
        /// Opens a backwater at the given time. It becomes the event StateHandler updates and
        /// StopBackwater closes.
        /// </summary>
        private void StartBackwater(DateTime objStart)
        {
            m_objBackwater = new Backwater(objStart);
        }

        /// <summary>
        /// Needs an open backwater. It is stamped with the stop time, appended to the list and the
        /// field cleared so the next rise above the threshold starts a fresh one.
        /// </summary>
        private List<Backwater> StopBackwater(DateTime objStop, List<Backwater> cBackwater)
        {
            m_objBackwater.Stop = objStop;
            cBackwater.Add(m_objBackwater);
            m_objBackwater = null;

            return cBackwater;
        }

        /// <summary>
        /// Opens an overflow inside the current backwater.
        /// </summary>
        private void StartOverlow(DateTime objStart)
        {
            m_objOverflow = new Overflow(objStart);
        }

        /// <summary>
        /// Needs both an open overflow and an open backwater, since the closed overflow is stored
        /// in the backwater's Overflows.
        /// </summary>
        private void StopOverflow(DateTime objStop)
        {
            m_objOverflow.Stop = objStop;
            m_objBackwater.Overflows.Add(m_objOverflow);
            m_objOverflow = null;
        }

        /// <summary>
        /// Performs the transitions for one sample in a fixed order: threshold first, then the
        /// hysteresis time, then m_fHmax. A sample can therefore finish the hysteresis and open an
        /// overflow in the same call. From Overfall, a level below both limits first returns to
        /// Backwater here, and the backwater closes on the next sample still below the threshold.
        /// </summary>
        private List<Backwater> EventHandler(double fMeasVal, DateTime objTimeStamp, List<Backwater> cBackwater)
        {
            if (fMeasVal > m_fThreshold && m_nCurState == ProcessStates.Idle)
            {
                StartBackwater(objTimeStamp);
                m_nCurState = ProcessStates.Hysteresis;
            }
            else if (fMeasVal < m_fThreshold)
            {
                // A drop during hysteresis throws the candidate away without recording it; the
                // Backwater object created by StartBackwater is replaced at the next start.
                if (m_nCurState == ProcessStates.Hysteresis)
                {
                    m_objDeltaT = new TimeSpan(0);
                    m_fHystAccu = 0;
                    m_nCurState = ProcessStates.Idle;
                }
                else if (m_nCurState == ProcessStates.Backwater)
                {
                    cBackwater = StopBackwater(objTimeStamp, cBackwater);
                    m_objDeltaT = new TimeSpan(0);
                    m_fHystAccu = 0;
                    m_fAccu = 0;
                    m_nCurState = ProcessStates.Idle;
                }
            }

            // The comparison is strict, so the time must exceed the hysteresis, not merely reach
            // it.
            if (((m_objDeltaT) > m_objHysteresis) && m_nCurState == ProcessStates.Hysteresis)
            {
                m_fAccu = m_fHystAccu;
                m_fHystAccu = 0;
                m_nCurState = ProcessStates.Backwater;
            }

            // Overflows open only from Backwater, so a level above m_fHmax during hysteresis is
            // not counted until the hysteresis has passed.
            if ((fMeasVal > m_fHmax) && m_nCurState == ProcessStates.Backwater)
            {
                StartOverlow(objTimeStamp);
                m_nCurState = ProcessStates.Overfall;
            }
            else if ((fMeasVal < m_fHmax) && m_nCurState == ProcessStates.Overfall)
            {
                StopOverflow(objTimeStamp);
                m_fAccu = 0;
                m_nCurState = ProcessStates.Backwater;
            }

            return cBackwater;
        }

        /// <summary>
        /// Applies the current state to one sample after EventHandler has set it. Hysteresis adds
        /// the time step and tracks the backwater's peak level. Backwater tracks the peak. Overfall
        /// stores this sample's weir flow in the open overflow's Sum and tracks the peak. Idle does
        /// nothing.
        /// </summary>
        private void StateHandler(double fQVal, double fHVal, TimeSpan objIncrement)
        {
            switch (m_nCurState)
            {
                case ProcessStates.Idle:
                    break;
                case ProcessStates.Hysteresis:
                    m_objDeltaT += objIncrement;

                    if (fHVal > m_objBackwater.MaxValue)
                    {
                        m_objBackwater.MaxValue = fHVal;
                    }
                    break;
                case ProcessStates.Backwater:
                    if (fHVal > m_objBackwater.MaxValue)
                    {
                        m_objBackwater.MaxValue = fHVal;
                    }
                    break;
                case ProcessStates.Overfall:
                    m_objOverflow.Sum = fQVal;

                    if (fHVal > m_objBackwater.MaxValue)
                    {
                        m_objBackwater.MaxValue = fHVal;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds one pond's rows. A backwater without overflows gives one row of backwater
        /// columns. With overflows, sorted by start and then stop, the first overflow shares the
        /// backwater's row and each further overflow gets its own row with only overflow columns;
        /// three overflows give three rows. The quantities table gets one row holding the pond
        /// label and the total of QuantitiesSum.
        /// </summary>
        private DataTable GenerateReportTable(List<Backwater> cBackwaters, XElement XPondConfig, int nDecPlaces, out DataTable objQuantitis)
        {
            DataTable objResult = DefaultReportTable();
            objQuantitis = DefaultQuantitiesTable();
                            
            /// 1) Determine total report values
            double fQuantitySum = 0;
            foreach (var entry in cBackwaters)
            {
                fQuantitySum += entry.QuantitiesSum;
            }
            // The pond label is Type followed by ID, e.g. Type "CO" and ID "2" give "CO2"; the
            // same label fills OFType.
            objQuantitis.Rows[0]["QPond"] = string.Format("{0}{1}",
                                                          XPondConfig.Attribute("Type").Value,
                                                          XPondConfig.Attribute("ID").Value);
            objQuantitis.Rows[0]["QVal"] = fQuantitySum;

            /// 2) Descritize water levels
            short nIdx = 0;

            #region MyRegion
            
            if (cBackwaters != null && cBackwaters.Count > 0)
            {
                foreach (Backwater entry in cBackwaters)
                {
                    DataRow RepRow = objResult.NewRow();
                    RepRow["BWStartDate"] = entry.Start.ToShortDateString();
                    RepRow["BWStopDate"] = entry.Stop.ToShortDateString();
                    // "HH:mm" gives a 24-hour time, e.g. 14:05.
                    RepRow["BWStartTime"] = entry.Start.ToString("HH:mm");
                    RepRow["BWStopTime"] = entry.Stop.ToString("HH:mm");
                    RepRow["BWDuration"] = Config.GetLongTimeSpanString(entry.Stop - entry.Start);
                    RepRow["BWMaxLevel"] = entry.MaxValue.ToString(Config.IDP(2));

                    // The peak as a whole percentage of m_fHmax. Convert.ToInt32 rounds halves to
                    // even, so 0.9 / 1.2 gives 75 and 62.5 gives 62. A non-positive m_fHmax gives
                    // "INF" instead of dividing.
                    if (m_fHmax > 0.0)
                    {
                        RepRow["BWRelMaxLevel"] = Convert.ToInt32((entry.MaxValue / m_fHmax) * 100.0).ToString();
                    }
                    else
                    {
                        RepRow["BWRelMaxLevel"] = "INF";
                    }

                    var orderedByStart =
                        from overflow in entry.Overflows
                        orderby overflow.Start, overflow.Stop
                        select overflow;

                    foreach (Overflow item in orderedByStart)
                    {
                        // nIdx counts the overflow rows already written for this backwater; only
                        // the first overflow reuses the row that holds the backwater columns.
                        if (nIdx > 0)
                        {
                            RepRow = objResult.NewRow();
                        }
                        RepRow["OFStartDate"] = item.Start.ToShortDateString();
                        RepRow["OFStopDate"] = item.Stop.ToShortDateString();
                        RepRow["OFStartTime"] = item.Start.ToString("HH:mm");
                        RepRow["OFStopTime"] = item.Stop.ToString("HH:mm");
                        RepRow["OFDuration"] = Config.GetLongTimeSpanString(item.Stop - item.Start);
                        RepRow["OFSumValue"] = item.SumValue.ToString(Config.IDP(2));

                        RepRow["OFType"] = string.Format("{0}{1}",
                                                         XPondConfig.Attribute("Type").Value,
                                                         XPondConfig.Attribute("ID").Value);

                        objResult.Rows.Add(RepRow);
                        nIdx++;
                    }

                    // No overflows: the backwater row has not been added yet, so it is added here
                    // alone.
                    if (nIdx == 0)
                    {
                        objResult.Rows.Add(RepRow);
                    }

                    nIdx = 0;
                }
            }

            #endregion

            return objResult;
        }

        /// <summary>
        /// Shows a table in a modal window as wide as the primary screen's working area minus 100
        /// pixels, with the height taken from the viewer's grid. The viewer's first control must be
        /// a GridControl. A form shown with ShowDialog is not disposed on closing, hence the
        /// explicit Dispose.
        /// </summary>
        private void ShowDataTable(DataTable objTable)
        {
            var frmPane =
                new XtraForm
                    { Text = ResWinComponents.dpStormWaterOverflow};

            var dataViewer = new D2W_DataViewer(frmPane, objTable);
            dataViewer.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width - 100, ((DevExpress.XtraGrid.GridControl)dataViewer.Controls[0]).Height);
            frmPane.ClientSize = new Size(dataViewer.Size.Width, dataViewer.Size.Height);
            frmPane.Icon = BaseComp.Menu.GetApplicationIcon();
            frmPane.Controls.Add(dataViewer);
            frmPane.StartPosition = FormStartPosition.CenterScreen;
            frmPane.ShowDialog();
            frmPane.Dispose();
        }

        /// <summary>
        /// Report table schema: every column is a string so that formatted dates, times, durations
        /// and "INF" fit. Captions come from resources; Remarks gets none.
        /// </summary>
        private DataTable DefaultReportTable()
        {
            DataTable objResult = new DataTable();
            objResult.Columns.Add("BWStartDate", System.Type.GetType("System.String"));
            objResult.Columns["BWStartDate"].Caption = ResWinComponents.laRepBWStartDate;
            objResult.Columns.Add("BWStartTime", System.Type.GetType("System.String"));
            objResult.Columns["BWStartTime"].Caption = ResWinComponents.laRepBWStartTime;
            objResult.Columns.Add("BWStopDate", System.Type.GetType("System.String"));
            objResult.Columns["BWStopDate"].Caption = ResWinComponents.laRepBWStopDate;
            objResult.Columns.Add("BWStopTime", System.Type.GetType("System.String"));
            objResult.Columns["BWStopTime"].Caption = ResWinComponents.laRepBWStopTime;
            objResult.Columns.Add("BWDuration", System.Type.GetType("System.String"));
            objResult.Columns["BWDuration"].Caption = ResWinComponents.laRepBWDuration;
            objResult.Columns.Add("BWMaxLevel", System.Type.GetType("System.String"));
            objResult.Columns["BWMaxLevel"].Caption = ResWinComponents.laRepMaxHeight;
            objResult.Columns.Add("BWRelMaxLevel", System.Type.GetType("System.String"));
            objResult.Columns["BWRelMaxLevel"].Caption = ResWinComponents.laRepMaxRelHeight;
            objResult.Columns.Add("OFStartDate", System.Type.GetType("System.String"));
            objResult.Columns["OFStartDate"].Caption = ResWinComponents.laRepOFStartDate;
            objResult.Columns.Add("OFStartTime", System.Type.GetType("System.String"));
            objResult.Columns["OFStartTime"].Caption = ResWinComponents.laRepOFStartTime;
            objResult.Columns.Add("OFStopDate", System.Type.GetType("System.String"));
            objResult.Columns["OFStopDate"].Caption = ResWinComponents.laRepOFStopDate;
            objResult.Columns.Add("OFStopTime", System.Type.GetType("System.String"));
            objResult.Columns["OFStopTime"].Caption = ResWinComponents.laRepOFStopTime;
            objResult.Columns.Add("OFDuration", System.Type.GetType("System.String"));
            objResult.Columns["OFDuration"].Caption = ResWinComponents.laRepOFDuration;
            objResult.Columns.Add("OFSumValue", System.Type.GetType("System.String"));
            objResult.Columns["OFSumValue"].Caption = ResWinComponents.laRepQuantity;
            objResult.Columns.Add("OFType", System.Type.GetType("System.String"));
            objResult.Columns["OFType"].Caption = ResWinComponents.laRepOFType;
            objResult.Columns.Add("PassOnValue", System.Type.GetType("System.String"));
            objResult.Columns["PassOnValue"].Caption = ResWinComponents.laRepPassedThrough;
            objResult.Columns.Add("Remarks", System.Type.GetType("System.String"));

            
            return objResult;
        }

        /// <summary>
        /// Comes with one empty row already added, so GenerateReportTable can write Rows[0]
        /// directly. QVal is a double so that the merged pond totals stay numeric.
        /// </summary>
        private DataTable DefaultQuantitiesTable()
        {
            DataTable objResult = new DataTable();
            objResult.Columns.Add("QPond", System.Type.GetType("System.String"));
            objResult.Columns.Add("QVal", System.Type.GetType("System.Double"));

            DataRow r = objResult.NewRow();
            objResult.Rows.Add(r);

            return objResult;
        }

        #endregion
        
        #endregion

        #region Report Collection Implementation
        /// <summary>
        /// Returns the live configuration, not a copy, so changes made by a caller show up in this
        /// control.
        /// </summary>
        public XElement Configuration
        {
            get
            {
                return m_cobjReportConfig;
            }
        }

        #region Callback Implementation

        /// <summary>
        /// Entry point for edits from the property panels. Report-page settings go to
        /// CopyRepConfProps, pond settings go to CopyPondConfProps, and other components are
        /// ignored.
        /// </summary>
        void IRepCallProp.UpdateCompPropConfig(Guid nMSDataSet,
            ValdeFen.Common.Config.MSDataSetComponents nComponent,
            XElement objPropCollection)
        {
            switch (nComponent)
            {
                case Config.MSDataSetComponents.BW_ReportConfig:
                    CopyRepConfProps(objPropCollection);
                    break;
                case Config.MSDataSetComponents.BW_HydraulicData_MeasuringPointConfig:
                    CopyPondConfProps(objPropCollection);
                    break;
                
            }
        }

        /// <summary>
        /// These callbacks have empty bodies, so adding or removing measurement series has no
        /// effect on this control.
        /// </summary>
        void IRepCallProp.AddMS2MSDataSet(Guid nMSDataSet, Guid nContainerID, MeasurementSeries objMS) {}

        void IRepCallProp.RemoveMSFromMSDataSet(Guid nMSDataSet, int nMSID) {}

        void IRepCallProp.RemoveMSFromContainer(Guid nMSDataSet, Guid nContainerID, int nMSID) {}

        #endregion

        #endregion
    }
}
