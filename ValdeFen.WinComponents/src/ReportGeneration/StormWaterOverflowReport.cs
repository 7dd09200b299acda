/*
 * Builds a landscape report of storm water overflow events from a result table, with a
 * pond-quantity table feeding the footer totals. The constructor reads the optional
 * measuring-point name, sets page header and footer text, binds the report to the result table and
 * then fills three bands. The group header gets a title label and a two-row column header table,
 * the detail band gets one data-bound row repeated per record, and the group footer gets per-pond
 * sums and totals. The InitializeXxx helpers call BeginInit on their tables, and the constructor
 * calls EndInit only after each table is added to its band. Header and data columns use the same
 * width sequence, so the rows line up.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Layout for storm water overflow report
    /// </summary>
    public partial class StormWaterOverflowReport : ReportLayout_Landscape
    {
        #region Variables
       
        /// <summary>
        /// Shared by all the table builders for localized captions; it is released at the end of
        /// the constructor, after the last lookup.
        /// </summary>
        private ResourceManager rm = new ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);
        /// <summary>
        /// The UI culture is captured once when the report is built, so every caption uses the same
        /// culture.
        /// </summary>
        private CultureInfo ci = CultureInfo.CurrentUICulture;

        #endregion

        #region Constructors
        /// <summary>
        /// XConfig, objHeader and objFooter are dereferenced directly, so they must not be null;
        /// objResultTable must hold the columns named in InitializeDataTable, and objPondQuant the
        /// QPond and QVal columns.
        /// </summary>
        public StormWaterOverflowReport(XElement XConfig, DataTable objResultTable, DataTable objPondQuant, Header objHeader, Footer objFooter)
        {
            InitializeComponent();

            string szMPName = string.Empty;
            // MPName is optional; without it the title just has an empty name between the caption
            // and the date.
            if (XConfig.Attribute("MPName") != null)
            {
                szMPName = XConfig.Attribute("MPName").Value;
            }

            ChangeVisibilityPageCount(true);
            SetHeader(objHeader.Left, objHeader.Center, objHeader.Right);
            SetFooter(objFooter.Left, objFooter.Center, objFooter.Right);
            
            // Set before InitializeDataTable runs, because AddDataCell binds each cell to
            // this.DataSource; building the data table first would bind against a null source.
            this.DataSource = objResultTable;

            #region  controls
            //the title label
            XRLabel labTitle = new XRLabel(); //title label
            labTitle.HeightF = 40;
            // The title spans the printable width, i.e. the page width minus the left and right
            // margins.
            labTitle.WidthF = (float)this.PageWidth - this.Margins.Left - this.Margins.Right;
            labTitle.Font = new Font("Arial", 14, FontStyle.Bold);
            labTitle.TextAlignment = TextAlignment.MiddleLeft;
            // The date is taken when the report is constructed, not when it is printed, so a
            // report rendered later still shows the construction day.
            labTitle.Text = string.Format("{0} {1}: {2} {3}",
                                                    rm.GetString("laStormWaterOverflowTitle", ci),
                                                    szMPName,
                                                    DateTime.Now.DayOfWeek,
                                                    DateTime.Now.ToShortDateString());

            this.GroupHeader.Controls.Add(labTitle);

            //the table for header (bw, overflow)
            XRTable tbHeader = InitializeTableHeader(); //the header table
            // Placed 20 units below the 40-high title, i.e. at y = 60, inside the 50-high group
            // header band.
            tbHeader.LocationF = new PointF(0, labTitle.HeightF + 20);
            this.GroupHeader.Controls.Add(tbHeader);
            tbHeader.EndInit();

            //the table for data (with the various overflow times)
            XRTable tbData = InitializeDataTable();
            this.Detail.Controls.Add(tbData);
            tbData.EndInit();

            //the table for the footer (if there are any pond overflows)
            XRTable tbFooter = InitializeFooterTable(objPondQuant);
            this.GroupFooter.Controls.Add(tbFooter);
            tbFooter.EndInit();

            // Safe only here: every GetString call, including those in InitializeFooterTable, has
            // already run.
            rm.ReleaseAllResources();
            #endregion
        }

        #region Header/Data/Footer tables
        /// <summary>
        /// Two header rows: the upper one splits the width into a BW half and an overflow half, and
        /// the lower one holds the fourteen column titles.
        /// </summary>
        private XRTable InitializeTableHeader()
        {
            int iExtWidth = this.PageWidth - this.Margins.Left - this.Margins.Right;

            XRTable tbHeader = new XRTable();
            tbHeader.WidthF = iExtWidth; //the overall table width
            tbHeader.HeightF = 40;
            tbHeader.BeginInit();
            tbHeader.BorderWidth = 2;
            tbHeader.Borders = BorderSide.All;

            //the header row
            XRTableRow xtrHeader = new XRTableRow();
            xtrHeader.BackColor = Color.LightGray;

            #region upper header row: bw vs overflow
            // 535 equals the sum of the first seven lower-row widths (100+60+100+60+75+70+70), and
            // the second 535 the last seven (100+60+100+60+75+90+50), so each upper cell sits
            // exactly over its group of columns.
            xtrHeader = AddHeaderCell(535, rm.GetString("laStormWaterOverflowBW", ci), xtrHeader, true);
            xtrHeader = AddHeaderCell(535, rm.GetString("laStormWaterOVerflowOF",ci), xtrHeader, true);

            tbHeader.Rows.Add(xtrHeader);
            #endregion

            #region lower header row: column titles
            xtrHeader = new XRTableRow();
            xtrHeader.BackColor = Color.LightGray;

            // These widths must match the AddDataCell widths in InitializeDataTable in order, or
            // titles and values drift apart.
            xtrHeader = AddHeaderCell(100, rm.GetString("laRepBWStartDate", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(60, rm.GetString("laRepBWStartTime", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(100, rm.GetString("laRepBWStopDate", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(60, rm.GetString("laRepBWStopTime", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(75, rm.GetString("laRepBWDuration", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(70, rm.GetString("laRepMaxHeight", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(70, rm.GetString("laRepMaxRelHeight", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(100, rm.GetString("laRepOFStartDate", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(60, rm.GetString("laRepOFStartTime", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(100, rm.GetString("laRepOFStopDate", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(60, rm.GetString("laRepOFStopTime", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(75, rm.GetString("laRepOFDuration", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(90, rm.GetString("laRepQuantity", ci), xtrHeader, false);
            xtrHeader = AddHeaderCell(50, rm.GetString("laRepOFType", ci), xtrHeader, false);

            tbHeader.Rows.Add(xtrHeader);
            #endregion

            return tbHeader;
        }

        /// <summary>
        /// Appends the cell to the row it was given and returns that same row, so the callers'
        /// reassignment keeps the same reference and only enables chaining.
        /// </summary>
        private XRTableRow AddHeaderCell(float fWidth, string szText, XRTableRow objHeaderRow, bool bBold)
        {
            XRTableCell xtcHeader = new XRTableCell();
            xtcHeader.Text = szText;
            xtcHeader.WidthF = fWidth;
            xtcHeader.TextAlignment = TextAlignment.MiddleCenter;
            if (bBold ==  true)
            {
                xtcHeader.Font = new Font("Arail", 10, FontStyle.Bold);
            }
            else
            {
                xtcHeader.Font = new Font("Arail", 10);
            }
            
            objHeaderRow.Cells.Add(xtcHeader);

            return objHeaderRow;
        }

        /// <summary>
        /// Builds one template row; the report repeats it for each record in the data source, with
        /// alternating odd and even styles.
        /// </summary>
        private XRTable InitializeDataTable()
        {
            int iExtWidth = this.PageWidth - this.Margins.Left - this.Margins.Right;

            XRTable tbData = new XRTable();
            tbData.WidthF = iExtWidth; //the overall table width
            tbData.BeginInit();
            tbData.BorderWidth = 2;
            tbData.Borders = BorderSide.All;
            
            XRTableRow xrData = new XRTableRow();
            // The styles come from the base layout's m_cStyleSheets and must be added to the
            // report's style sheet before their names are assigned to the table.
            base.StyleSheet.Add(m_cStyleSheets["TableOdd"]);
            base.StyleSheet.Add(m_cStyleSheets["TableEven"]);
            tbData.OddStyleName = m_cStyleSheets["TableOdd"].Name;
            tbData.EvenStyleName = m_cStyleSheets["TableEven"].Name;
            
            // Each string is a column name in objResultTable; a name missing from the table leaves
            // the bound cell without data.
            xrData = AddDataCell(100, "BWStartDate", xrData);
            xrData = AddDataCell(60, "BWStartTime", xrData);
            xrData = AddDataCell(100, "BWStopDate", xrData);
            xrData = AddDataCell(60, "BWStopTime", xrData);
            xrData = AddDataCell(75, "BWDuration", xrData);
            xrData = AddDataCell(70, "BWMaxLevel", xrData);
            xrData = AddDataCell(70, "BWRelMaxLevel", xrData);
            xrData = AddDataCell(100, "OFStartDate", xrData);
            xrData = AddDataCell(60, "OFStartTime", xrData);
            xrData = AddDataCell(100, "OFStopDate", xrData);
            xrData = AddDataCell(60, "OFStopTime", xrData);

            xrData = AddDataCell(75, "OFDuration", xrData);
            xrData = AddDataCell(90, "OFSumValue", xrData);
            xrData = AddDataCell(50, "OFType", xrData);

            tbData.Rows.Add(xrData);
            
            return tbData;
        }

        /// <summary>
        /// Binds the cell's Text to the named column of the report's current data source, so the
        /// cell shows that field of the current record.
        /// </summary>
        private XRTableRow AddDataCell(float fWidth, string szColumnName, XRTableRow objDataRow)
        {
            XRTableCell xrcData = new XRTableCell();

            xrcData.DataBindings.Add("Text", this.DataSource, szColumnName);
            xrcData.WidthF = fWidth;
            xrcData.TextAlignment = TextAlignment.MiddleCenter;
            xrcData.Padding = new PaddingInfo(5, 0, 0, 0);
            xrcData.Font = new Font("Arail", 9);
            xrcData.BorderColor = System.Drawing.Color.LightGray;
            xrcData.Borders = BorderSide.All;
            xrcData.HeightF = 20;

            objDataRow.Cells.Add(xrcData);

            return objDataRow;
        }

        /// <summary>
        /// Starts with an empty 40-high spacer row, adds one row per pond with its quantity, then
        /// adds up to two total rows.
        /// </summary>
        private XRTable InitializeFooterTable(DataTable objPondQuant)
        {
            int iExtWidth = this.PageWidth  - this.Margins.Left - this.Margins.Right;

            XRTable tbFooter = new XRTable();
            tbFooter.WidthF = iExtWidth; //the overall table width
            tbFooter.BeginInit();
            tbFooter.BorderWidth = 0;
            tbFooter.Borders = BorderSide.None;

            double dblPOVal = 0.0;
            double dblCOVal = 0.0;
            Int16 iCountPO = 0;
            Int16 iCountCO = 0;
            XRTableRow xtrFooter = null;

            xtrFooter = new XRTableRow();
            xtrFooter.HeightF = 40;
            tbFooter.Rows.Add(xtrFooter);

            // QPond must hold a string and QVal a boxed double; other types, including DBNull,
            // make the casts throw.
            foreach (DataRow objSumRow in objPondQuant.Rows)
            {
                xtrFooter = new XRTableRow();
                xtrFooter.HeightF = 20;
                // 930 covers the first twelve columns (535+100+60+100+60+75), so the 90 cell below
                // sits under the quantity column and the 50 cell under the type column.
                xtrFooter = AddFooterCell(930, string.Format("{0}: {1}", rm.GetString("laStormWaterOverflowSum", ci), objSumRow["QPond"]), xtrFooter, true, "Left");
                xtrFooter = AddFooterCell(90, ((double)(objSumRow["QVal"])).ToString(Config.IDP(2)), xtrFooter, false, "Center");
                xtrFooter = AddFooterCell(50, string.Empty, xtrFooter, false, "Center");

                //here we check if the pond is a combined overflow or not
                if (((string)objSumRow["QPond"]).Contains(rm.GetString("laPO",ci)) == true)
		        {
                    // A pond whose name contains the localized laPO text counts toward the PO
                    // total, any other toward the CO total; e.g. QVal 1.5 and 2.0 for two PO ponds
                    // and 3.0 for another give a PO total of 3.5 (count 2) and a CO total of 3.0
                    // (count 1).
                    dblPOVal += (double)(objSumRow["QVal"]);
                    iCountPO++;
		        }
                else
                {
                    dblCOVal += (double)(objSumRow["QVal"]);
                    iCountCO++;
                }
                
                tbFooter.Rows.Add(xtrFooter);

            }//foreach (DataRow objSumRow in objPondQuant.Rows)

            //now show the total values for the combined overflows and for the pond overflows
            if (iCountPO > 0)
            {
                // Total rows appear only for a kind that had at least one pond, so an empty
                // objPondQuant leaves just the spacer row.
                xtrFooter = new XRTableRow();
                xtrFooter.HeightF = 20;
                xtrFooter = AddFooterCell(930, string.Format("{0}", rm.GetString("laStormWaterOverflowSumTotalPO", ci)), xtrFooter, true, "Left");
                xtrFooter = AddFooterCell(90, dblPOVal.ToString(Config.IDP(2)), xtrFooter, false, "Center");
                xtrFooter = AddFooterCell(50, string.Empty, xtrFooter, false, "Center");
                tbFooter.Rows.Add(xtrFooter);
            }
            
            if (iCountCO > 0)
            {
                xtrFooter = new XRTableRow();
                xtrFooter.HeightF = 20;
                xtrFooter = AddFooterCell(930, string.Format("{0}", rm.GetString("laStormWaterOverflowSumTotalCO", ci)), xtrFooter, true, "Left");
                xtrFooter = AddFooterCell(90, dblCOVal.ToString(Config.IDP(2)), xtrFooter, false, "Center");
                xtrFooter = AddFooterCell(50, string.Empty, xtrFooter, false, "Center");
                tbFooter.Rows.Add(xtrFooter);
            }

            return tbFooter;
        }

        /// <summary>
        /// szType is the cell text; szPos accepts "Left" or "Center", and any other value leaves
        /// the cell's default alignment.
        /// </summary>
        private XRTableRow AddFooterCell(float fCellWidth, string szType, XRTableRow objFooterRow, bool bBold, string szPos)
        {
            XRTableCell xrcFooter = new XRTableCell();
            xrcFooter.Text = szType;
            xrcFooter.WidthF = fCellWidth;
            if (szPos == "Left")
            {
                xrcFooter.TextAlignment = TextAlignment.MiddleLeft;
            }
            else if (szPos == "Center")
            {
                xrcFooter.TextAlignment = TextAlignment.MiddleCenter;
            }
            
            xrcFooter.Padding = new PaddingInfo(5, 0, 0, 0);
            xrcFooter.HeightF = 20;
            if (bBold == true)
            {
                xrcFooter.Font = new Font("Arail", 9, FontStyle.Bold);
            }
            else
            {
                xrcFooter.Font = new Font("Arail", 9);
            }

            objFooterRow.Cells.Add(xrcFooter);

            return objFooterRow;
        }
        #endregion
        #endregion
    }//public partial class StormWaterOverflowReport : ReportLayout_Landscape
}
