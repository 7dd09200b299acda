/*
 * Builds a printable statistic report for the curves in the active container of an MSDataSet,
 * either as one statistic subreport per curve over the selected range, or as an interval table
 * with one row per hour, day or month step of the display range. In the interval case the
 * constructor fills a string DataTable whose columns come from CreateIntervalTable, steps through
 * time with GetIntervalStart, GetIncValue and GetIntervalStop, and then hands the table to
 * CreateIntStatTable, which builds a header row and a bound detail row and makes the table the
 * report's DataSource. Which columns appear is decided by the configured statistic flags through
 * DecimalResolution and TimeResolution. CreateEvenOddStyles has to run before CreateDataTable,
 * because that method looks the row styles up by name. The data set's IsReportGeneration flag is
 * switched on while the report is built and switched off again at the end of the constructor.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Linq;
using ZedGraph;
using ValdeFen.Utilities;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using TNDurations = ValdeFen.Common.Config.TNDurations;
using ExtStatisticParameters = ValdeFen.Common.Config.ExtStatisticParameters;
using StatisticItems = ValdeFen.Utilities.Statistic.StatisticKeys;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Statistic Report class which uses XtraReport
    /// </summary>
	public partial class StatisticReport : XRLayout
    {

        #region Public functions
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="XConfig">xml configuration data</param>
        /// <param name="objMSDataSet">data source</param>
        /// <param name="objHeader">header configuration</param>
        /// <param name="objFooter">footer configuration</param>
        /// <param name="bIntervalStatistic">if true, the statistc will be based on intervals</param>
        /// <param name="szTitle">Title of the statistic</param>
        public StatisticReport(XElement XConfig, MSDataSet objMSDataSet, Header objHeader, Footer objFooter, bool bIntervalStatistic, TimeSpan objBegin, string szTitle)
        {
            // PageWidth, which CreateIntStatTable later reads to size its tables, follows from the
            // paper kind set here.
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;

            //don't activate any internal events here, this will cause problems in report dent generation
            objMSDataSet.IsReportGeneration = true;

            // index receives the position of each added subreport inside the Detail band's
            // controls.
            int index;
            // Vertical offset inside the Detail band where the next subreport goes; it starts at 0
            // without a title and at 60 below the title label.
            float currentHeigth = 0;

            //this is needed to make the XRDesigner work               
            this.InitializeComponent();

            // Only an exact empty string hides the title; a null title takes the else branch.
            // Collapsing the Detail band to height 0 lets the subreports start at its top.
            if (szTitle == string.Empty)
            {
                this.xrva_PageTitle.HeightF = 0;
                this.xrva_PageTitle.Text = string.Empty;
                this.xrva_PageTitle.Visible = false;
                // Without this the band would keep the designer height of 60 and leave a blank gap
                // above the statistics.
                this.Detail.HeightF = 0;
            }
            else
            {
                this.xrva_PageTitle.Text = szTitle;
                // 60 matches the designer height of the Detail band, which holds the title label
                // at y = 10 with a height of 40.
                currentHeigth = 60;
            }

            //create the style sheet used for even/odd row in the statistic
            CreateEvenOddStyles();

            //make PageInfo visible or invisible (default)
            ChangeVisibilityPageCount(true);

            // The left, center and right texts of the header and footer configuration are passed
            // to the layout base class.
            SetHeader(objHeader.Left, objHeader.Center, objHeader.Right);
            SetFooter(objFooter.Left, objFooter.Center, objFooter.Right);
            
            //create the normal statistic
            if (!bIntervalStatistic)
            {
                // Each curve of the active container gets its own subreport, covering
                // SelectedStart to SelectedStop of its linked measurement.
                foreach (CurveSettings objCV in objMSDataSet.GetWCContainer(objMSDataSet.ActiveContainer).Curves)
                {
                    Guid objSource = Guid.Empty;

                    // The workspace ID of the data set becomes the source passed to the Statistic;
                    // Guid.Empty stays in place otherwise.
                    if (objMSDataSet != null)
                    {
                        objSource = objMSDataSet.WorkSpace.ID;
                    }

                    Statistic objStatistic = new Statistic(false, objMSDataSet.SelectedStart, objMSDataSet.SelectedStop, objCV.LinkedMS, objSource, false);
                    // The list of statistic keys to show picks which values GetStatValueTable puts
                    // into the table wrapped by StatisticTable.
                    List<StatisticItems> lstItems = Statistic.StatVal2Show();
                    DevExpress.XtraReports.UI.XRSubreport objSub = new DevExpress.XtraReports.UI.XRSubreport();
                    objSub.ReportSource = new StatisticTable(objStatistic.GetStatValueTable(lstItems));

                    index = Detail.Controls.Add(objSub);
                    Detail.Controls[index].LocationF = new PointF(0, currentHeigth);

                    // Every subreport is placed a fixed 30 units below the previous one, whatever
                    // its content. With a title, three curves land at y = 60, 90 and 120.
                    currentHeigth += 30;
                }
            }
            //otherwise create an interval statistic
            else
            {
                // Variables for the interval statistic, which fills one DataTable row per
                // interval.
                TNDurations nPeriod;
                DataTable objStatTable;
                DateTime objIncStart, objIncStop;
                bool bValuesFound;
                DataRow objRow;
                string szCV;

                nPeriod = TNDurations.Year;
                try
                {
                    // If the ExStatisticInterval attribute is missing or does not parse to a
                    // TNDurations name, an exception is thrown, the empty catch below swallows it,
                    // and no interval table is built at all.
                    nPeriod = (TNDurations)TNDurations.Parse(typeof(TNDurations), XConfig.Attribute("ExStatisticInterval").Value);
                    // Creates the Date and To columns plus six string columns per curve, all named
                    // "{ShortName}_{parameter}".
                    objStatTable = CreateIntervalTable(objMSDataSet);

                    // erster Interval an Position des Zeitstempels                    
                    objIncStart = GetIntervalStart(objMSDataSet.DisplayStart, nPeriod);
                    // Only day intervals are shifted by the hours and minutes of objBegin; its
                    // seconds are ignored. For example, with a display start at 14:20 and objBegin
                    // 06:30, the first interval starts at 06:30 of the same day and runs to 06:30
                    // of the next day.
                    if (nPeriod == TNDurations.Day)
                    {
                        objIncStart = objIncStart.AddMinutes(objBegin.Minutes);
                        objIncStart = objIncStart.AddHours(objBegin.Hours);
                    }
                    // The loop runs while an interval's stop lies before the end of the period
                    // that contains DisplayStop. For hours with DisplayStop 15:40 that limit is
                    // 16:00, so 14:00–15:00 is the last interval processed and 15:00–16:00 is left
                    // out.
                    objIncStop = GetIncValue(objIncStart, nPeriod);

                    //ignore intervals that are outside the displayinterval
                    while (objIncStop < GetIntervalStop(objMSDataSet.DisplayStop, nPeriod))
                    {

                        //indentify weather the interval has data
                        bValuesFound = false;

                        // A row is built for every interval, but it is added to the table only if
                        // at least one curve overlaps the interval.
                        objRow = objStatTable.NewRow();
                        //Fill first two columns
                        switch (nPeriod)
                        {
                            // Date and To are formatted per period: the general date and time for
                            // hours, a short date plus short time for days, and the year-month
                            // pattern for the month steps of the Year period.
                            case TNDurations.Hour:
                                objRow["Date"] = objIncStart.ToString("G");
                                objRow["To"] = objIncStop.ToString("G");
                                break;
                            case TNDurations.Day:
                                objRow["Date"] = string.Format("{0} {1}", objIncStart.ToString("d"), objIncStart.ToString("t"));
                                objRow["To"] = string.Format("{0} {1}", objIncStop.ToString("d"), objIncStop.ToString("t"));
                                break;
                            case TNDurations.Year:
                                objRow["Date"] = objIncStart.ToString("y");
                                objRow["To"] = objIncStop.ToString("y");
                                break;
                        }

                        //Statistik on different curves
                        foreach (CurveSettings objCV in objMSDataSet.GetWCContainer(objMSDataSet.ActiveContainer).Curves)
                        {
                            // The short name is the column prefix, so it has to produce the same
                            // keys that CreateIntervalTable used.
                            szCV = objCV.ShortName;
                            // A curve is skipped only when the whole interval lies after its Stop
                            // or before its Start. Touching a bound still counts as an overlap.
                            // Skipped curves get empty strings in all six cells.
                            if (((objIncStart > (DateTime)objCV.LinkedMS.Stop)) || (objIncStop < (DateTime)objCV.LinkedMS.Start))
                            {

                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.Average)] = string.Empty;
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.Sum)] = string.Empty;
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinVal)] = string.Empty;
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinT)] = string.Empty;
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxVal)] = string.Empty;
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxT)] = string.Empty;
                            }
                            else
                            {
                                // A single overlapping curve is enough to keep the row.
                                bValuesFound = true;
                                Guid objSource = Guid.Empty;
                                if (objMSDataSet != null)
                                {
                                    objSource = objMSDataSet.WorkSpace.ID;
                                }

                                // The statistic starts one second after the interval start while
                                // keeping the full stop. Neighbouring intervals share their
                                // boundary instant, because the stop of one is the start of the
                                // next.
                                Statistic objStatistic = new Statistic(false, objIncStart.AddSeconds(1), objIncStop, objCV.LinkedMS, objSource, true);

                                // Set stats for everyone
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.Average)] = objCV.LinkedMS.Unit.GetVisualValueString(objStatistic.Average);
                                // All table columns are strings, so each value is turned into
                                // display text by the linked measurement's unit at this point.
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.Sum)] = objCV.LinkedMS.Unit.GetVisualValueString(objStatistic.Sum);
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinVal)] = objCV.LinkedMS.Unit.GetVisualValueString(objStatistic.MinValue);
                                // The time of the minimum is formatted per period: "T" within a
                                // day, only minutes and seconds within an hour, and the full "G"
                                // date and time for month steps.
                                switch (nPeriod)
                                {
                                    case TNDurations.Day:
                                        objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinT)] = objStatistic.MinTime.ToString("T");
                                        break;
                                    case TNDurations.Hour:
                                        objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinT)] = objStatistic.MinTime.ToString("mm:ss");
                                        break;
                                    case TNDurations.Year:
                                        objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinT)] = objStatistic.MinTime.ToString("G");
                                        break;
                                }
                                // The maximum value and its time follow the same formatting rules
                                // as the minimum.
                                objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxVal)] = objCV.LinkedMS.Unit.GetVisualValueString(objStatistic.MaxValue);

                                switch (nPeriod)
                                {
                                    case TNDurations.Day:
                                        objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxT)] = objStatistic.MaxTime.ToString("T");
                                        break;
                                    case TNDurations.Hour:
                                        objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxT)] = objStatistic.MaxTime.ToString("mm:ss");
                                        break;
                                    case TNDurations.Year:
                                        objRow[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxT)] = objStatistic.MaxTime.ToString("G");
                                        break;
                                }

                                //LinkedMS Array freigeben. diese wird die ganze Statistik über nicht angelegt.
                                objStatistic.Dispose();
                                // Each Statistic is disposed right after its values are copied
                                // into the row, so only one exists at a time across the loop.
                                objStatistic = null;
                            }
                        }
                        if (bValuesFound)
                        {
                            // Intervals where no curve had data never appear in the report.
                            objStatTable.Rows.Add(objRow);
                        }

                        // The next interval starts exactly at the previous stop, so intervals
                        // follow one another without gaps.
                        objIncStart = objIncStop;
                        objIncStop = GetIncValue(objIncStart, nPeriod);
                    }

                    // The layout is built only after all rows exist; this call also makes the
                    // table the report's DataSource.
                    CreateIntStatTable(XConfig, objStatTable, objMSDataSet);
                }
                catch
                {
                }
            }

            //Caption ID
            xrva_CaptionID.Text = string.Format("{0} {1}:", ResWinComponents.capStatistik, XConfig.Attribute("CapID").Value);
            // CapID is read without a null check, so the attribute must be present, otherwise the
            // constructor throws here. The configured report font, in bold, replaces the
            // designer's Arial.
            xrva_CaptionID.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize, FontStyle.Bold);

            //Caption
            if (XConfig.Attribute("UseCaption") != null && XConfig.Attribute("Caption") != null && System.Convert.ToBoolean(XConfig.Attribute("UseCaption").Value) == true)
            {
                // The caption is shown only if both attributes exist and UseCaption converts to
                // true. Convert.ToBoolean accepts "True" or "False" in any case and throws
                // FormatException on other text.
                xrva_CaptionText.Text = XConfig.Attribute("Caption").Value;
            }
            else
            {
                xrva_CaptionText.Text = string.Empty;
            }
            // The caption text uses the same configured font as the caption ID but without bold.
            xrva_CaptionText.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize);

            //activate events
            objMSDataSet.IsReportGeneration = false;
        }
		#endregion

        #region Private functions

        /// <summary>
        /// create the interval statistic 
        /// </summary>
        /// <param name="XConfig"></param>
        /// <param name="objIntStatTable"></param>
        /// <param name="objMSDataSet"></param>
        private void CreateIntStatTable(XElement XConfig, DataTable objIntStatTable, MSDataSet objMSDataSet)
        {
            // get stat flags
            ConfigFlags cStatFlags = new ConfigFlags(Enum.GetValues(typeof(ExtStatisticParameters)));
            // The coded attribute value is read as a UInt16, and the flag set has one flag for
            // each ExtStatisticParameters value.
            cStatFlags.SetCodedValue(Convert.ToUInt16(XConfig.Attribute("ExStatConfigFlags").Value));

            // always activate curve time column, it should display without having been selected on load-time
            cStatFlags.SetBitValue(ExtStatisticParameters.curve.ToString(), true);
            // The curve flag is forced on just before this count, so the count includes it. The
            // count serves only as the divisor for cell widths. It does not depend on how many
            // columns actually match.
            short nActiveTables = cStatFlags.GetNumActiveFlags();

            // Printable width between the left and right margins. For A4 with the designer margins
            // of 50 and 50 this gives 827 - 50 - 50 = 727, the same span the caption labels cover
            // (191 + 536).
            Int32 nGroupHeaderRange = PageWidth - Margins.Left - Margins.Right;
            DevExpress.XtraReports.UI.XRTable GroupHeaderTable = CreateHeaderTable(Convert.ToSingle(nGroupHeaderRange));
            DevExpress.XtraReports.UI.XRTable DetailTable = CreateDataTable(Convert.ToSingle(nGroupHeaderRange));

            //add header
            XRTableRow GroupHeaderRow = new XRTableRow();
            // Only the header row gets the light gray background; data rows take their colours
            // from the odd/even styles.
            GroupHeaderRow.BackColor = Color.LightGray;

            //add values
            DevExpress.XtraReports.UI.XRTableRow Row = new DevExpress.XtraReports.UI.XRTableRow();
            int k;

            // Only the keys of the two tables are used below, as a filter on column names; the
            // stored decimal places and format string are not read here.
            Hashtable htDecimal = DecimalResolution(objMSDataSet, cStatFlags);
            Hashtable htTime = TimeResolution(objMSDataSet, cStatFlags);

            // Cells follow the DataTable's column order: Date first, then per curve Sum, Average,
            // MinVal, MinT, MaxVal and MaxT, each kept only if its flag is active. The To column
            // is in neither hashtable, so it never appears.
            for (k = 0; k < objIntStatTable.Columns.Count; k++)
            {
                if (htDecimal.Contains(objIntStatTable.Columns[k].ColumnName) || htTime.Contains(objIntStatTable.Columns[k].ColumnName))
                {
                    // add header items
                    // make a header cell for every statparameter
                    XRTableCell GroupHeaderCell = new XRTableCell();
                    // The caption comes from CreateIntervalTable: the localized time text for
                    // Date, and "curve_label [unit]" for value columns.
                    GroupHeaderCell.Text = objIntStatTable.Columns[k].Caption;
                    // Both operands are integers, so the division truncates before the conversion.
                    // For example, 727 / 4 gives 181.
                    GroupHeaderCell.WidthF = Convert.ToSingle(nGroupHeaderRange / nActiveTables);
                    GroupHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                    GroupHeaderCell.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize, FontStyle.Bold);
                    GroupHeaderRow.Cells.Add(GroupHeaderCell);

                    // add value row
                    // create cell object for this parameter
                    DevExpress.XtraReports.UI.XRTableCell Cell = new DevExpress.XtraReports.UI.XRTableCell();
                    // bind it automatically to the table column
                    Cell.DataBindings.Add("Text", this.DataSource, objIntStatTable.Columns[k].ColumnName);
                    // and define formatting
                    Cell.WidthF = Convert.ToSingle(nGroupHeaderRange / nActiveTables);
                    Cell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
                    Cell.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0);
                    // The value cells use a font one point smaller than the bold header cells.
                    Cell.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize - 1);
                    // The bottom border is left off, so the top border of the next row closes each
                    // cell.
                    Cell.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
                    Cell.BorderColor = Color.LightGray;
                    // and the height
                    Cell.HeightF = 20;
                    // and add it to the row
                    Row.Cells.Add(Cell);
                }
            }

            // The header table sits in the group header, which the designer sets to repeat on
            // every page, so the column titles reappear on each page. The single detail row
            // repeats once per DataTable row.
            this.GroupHeader.Controls.Add(GroupHeaderTable);
            GroupHeaderTable.Rows.Add(GroupHeaderRow);
            // EndInit closes the BeginInit from CreateHeaderTable; it comes only after the row has
            // been added.
            GroupHeaderTable.EndInit();
            this.Detail.Controls.Add(DetailTable);
            DetailTable.Rows.Add(Row);
            // EndInit likewise closes the BeginInit from CreateDataTable.
            DetailTable.EndInit();
            // and bind the report to our table
            this.DataSource = objIntStatTable;
        }

        /// <summary>
        /// creat the table used to store the statistic data for the intervals
        /// </summary>
        /// <param name="objMSDataSet">data source</param>
        /// <returns>datatable created for the statistic</returns>
        private DataTable CreateIntervalTable(MSDataSet objMSDataSet)
        {
            // Every column is a string, which is why the constructor formats all values before
            // storing them.
            DataTable objStatTable = new DataTable();

            // Date gets a localized caption; To gets none and is never shown by
            // CreateIntStatTable.
            objStatTable.Columns.Add("Date", System.Type.GetType("System.String"));
            objStatTable.Columns["Date"].Caption = ResWinComponents.cmTime;
            objStatTable.Columns.Add("To", System.Type.GetType("System.String"));

            string szCV;
            foreach (CurveSettings objCV in objMSDataSet.GetWCContainer(objMSDataSet.ActiveContainer).Curves)
            {
                szCV = objCV.ShortName;
                // Two curves with the same short name would add the same column twice; DataTable
                // then throws DuplicateNameException, which ends in the constructor's empty catch.
                objStatTable.Columns.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.Sum), System.Type.GetType("System.String"));
                // The Sum caption shows the volume unit, while Average, MinVal and MaxVal show the
                // display unit; the MinT and MaxT captions carry no unit.
                objStatTable.Columns[string.Format("{0}_{1}", szCV, ExtStatisticParameters.Sum)].Caption = string.Format("{0}_{1} [{2}]", szCV, ResPropLabels.baShortSum, objCV.LinkedMS.Unit.VolUnit); ;
                objStatTable.Columns.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.Average), System.Type.GetType("System.String"));
                objStatTable.Columns[string.Format("{0}_{1}", szCV, ExtStatisticParameters.Average)].Caption = string.Format("{0}_{1} [{2}]", szCV, ResPropLabels.baShortAverage, objCV.LinkedMS.Unit.DisplayUnit);
                objStatTable.Columns.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinVal), System.Type.GetType("System.String"));
                objStatTable.Columns[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinVal)].Caption = string.Format("{0}_{1} [{2}]", szCV, ResPropLabels.baShortMinVal, objCV.LinkedMS.Unit.DisplayUnit);
                objStatTable.Columns.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinT), System.Type.GetType("System.String"));
                objStatTable.Columns[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinT)].Caption = string.Format("{0}_{1}", szCV, ResPropLabels.baShortMinT);
                objStatTable.Columns.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxVal), System.Type.GetType("System.String"));
                objStatTable.Columns[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxVal)].Caption = string.Format("{0}_{1} [{2}]", szCV, ResPropLabels.baShortMaxVal, objCV.LinkedMS.Unit.DisplayUnit);
                objStatTable.Columns.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxT), System.Type.GetType("System.String"));
                objStatTable.Columns[string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxT)].Caption = string.Format("{0}_{1}", szCV, ResPropLabels.baShortMaxT);
            }

            return objStatTable;
        }


        /// <summary>
        /// collects the active value columns shown with decimal resolution
        /// </summary>
        /// <param name="objMSDataSet">data source</param>
        /// <param name="cStatFlags">active statistic parameters</param>
        /// <returns>column names with their decimal places</returns>
        private Hashtable DecimalResolution(MSDataSet objMSDataSet, ConfigFlags cStatFlags)
        {
            // One entry is made per curve and per active value flag, keyed like the table columns
            // and holding the unit's decimal places. Hashtable.Add throws on a duplicate key.
            Hashtable lstReturn = new Hashtable();
            
            string szCV;
            foreach (CurveSettings objCV in objMSDataSet.GetWCContainer(objMSDataSet.ActiveContainer).Curves)
            {
                szCV = objCV.ShortName;
                if (cStatFlags.GetBitValue(ExtStatisticParameters.Average.ToString()))
                {
                    lstReturn.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.Average.ToString()), objCV.LinkedMS.Unit.DecimalPlaces);
                }
                if (cStatFlags.GetBitValue(ExtStatisticParameters.Sum.ToString()))
                {
                    lstReturn.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.Sum.ToString()), objCV.LinkedMS.Unit.DecimalPlaces);
                }
                if (cStatFlags.GetBitValue(ExtStatisticParameters.MinVal.ToString()))
                {
                    lstReturn.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.MinVal.ToString()), objCV.LinkedMS.Unit.DecimalPlaces);
                }
                if (cStatFlags.GetBitValue(ExtStatisticParameters.MaxVal.ToString()))
                {
                    lstReturn.Add(string.Format("{0}_{1}", szCV, ExtStatisticParameters.MaxVal.ToString()), objCV.LinkedMS.Unit.DecimalPlaces);
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// collects the active time columns
        /// </summary>
        /// <param name="objMSDataSet">data source</param>
        /// <param name="cStatFlags">active statistic parameters</param>
        /// <returns>column names with their time format</returns>
        private Hashtable TimeResolution(MSDataSet objMSDataSet, ConfigFlags cStatFlags)
        {
            Hashtable lstReturn = new Hashtable();
            // Date is always included, so the time column appears whatever the flags say.
            string szFmt = "G";
            lstReturn.Add("Date", szFmt);
            
            string szCV;
            foreach (CurveSettings objCV in objMSDataSet.GetWCContainer(objMSDataSet.ActiveContainer).Curves)
            {
                szCV = objCV.ShortName;                
                if (cStatFlags.GetBitValue(ExtStatisticParameters.MinT.ToString()))
                {
                    // The literal suffixes "_MinT" and "_MaxT" must stay equal to the enum names
                    // used for the column names in CreateIntervalTable, or these columns drop out
                    // of the layout.
                    lstReturn.Add(string.Format("{0}_MinT", szCV), szFmt);
                }
                if (cStatFlags.GetBitValue(ExtStatisticParameters.MaxT.ToString()))
                {
                    lstReturn.Add(string.Format("{0}_MaxT", szCV), szFmt);
                }
            }
            return lstReturn;
        }


        /// <summary>
        /// Returns the header table still inside BeginInit; the caller adds its row and then calls
        /// EndInit.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable CreateHeaderTable(float nGroupHeaderRange)
        {
            DevExpress.XtraReports.UI.XRTable Table = new DevExpress.XtraReports.UI.XRTable();
            Table.WidthF = nGroupHeaderRange;
            Table.HeightF = 40;
            Table.BeginInit();
            Table.BorderWidth = 2;
            Table.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            return Table;
        }

        /// <summary>
        /// The data table gets the odd/even row styles by name. The lookup needs
        /// CreateEvenOddStyles to have already registered "TableOdd" and "TableEven" in the
        /// StyleSheet.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable CreateDataTable(float nGroupHeaderRange)
        {
            DevExpress.XtraReports.UI.XRTable Table = new DevExpress.XtraReports.UI.XRTable();
            Table.WidthF = nGroupHeaderRange;
            Table.BeginInit();
            Table.BorderWidth = 2;
            Table.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            Table.OddStyleName = StyleSheet["TableOdd"].Name;
            Table.EvenStyleName = StyleSheet["TableEven"].Name;
            return Table;
        }

        /// <summary>
        /// create styles used for even/odd rows
        /// </summary>
        protected void CreateEvenOddStyles()
        {
            // Create two Dev Express styles, which will be used in table rows
            // depending on whether they have odd or even indexes
            DevExpress.XtraReports.UI.XRControlStyle oddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            // The two styles differ only in background colour and share gray text, so alternating
            // rows are told apart by shading.
            DevExpress.XtraReports.UI.XRControlStyle evenStyle = new DevExpress.XtraReports.UI.XRControlStyle();

            // Name each style
            oddStyle.Name = "TableOdd";
            oddStyle.BackColor = Color.WhiteSmoke;
            oddStyle.ForeColor = Color.Gray;

            evenStyle.Name = "TableEven";
            evenStyle.BackColor = Color.White;
            evenStyle.ForeColor = Color.Gray;

            // Add both of the styles to the StyleSheet collection of the report.
            StyleSheet.Add(oddStyle);
            StyleSheet.Add(evenStyle);
        }

        /// <summary>
        /// calculates the beginning of an interval
        /// </summary>
        /// <param name="objStart">calculation base</param>
        /// <param name="nPeriode">interval type</param>
        /// <returns>start of the interval</returns>
        private DateTime GetIntervalStart(DateTime objStart, TNDurations nPeriode)
        {
            // Truncates by subtracting the smaller components. For hours, 14:37:12 becomes
            // 14:00:00. For days the result is midnight. The Year case truncates only to the first
            // day of the current month, so that period works in whole months.
            DateTime objIntervalStart = objStart;

            switch (nPeriode)
            {
                case TNDurations.Hour:
                    objIntervalStart = objIntervalStart.AddMilliseconds(-objStart.Millisecond);
                    objIntervalStart = objIntervalStart.AddSeconds(-objStart.Second);
                    objIntervalStart = objIntervalStart.AddMinutes(-objStart.Minute);
                    break;
                case TNDurations.Day:
                    objIntervalStart = objIntervalStart.AddMilliseconds(-objStart.Millisecond);
                    objIntervalStart = objIntervalStart.AddSeconds(-objStart.Second);
                    objIntervalStart = objIntervalStart.AddMinutes(-objStart.Minute);
                    objIntervalStart = objIntervalStart.AddHours(-objStart.Hour);
                    break;
                case TNDurations.Year:
                    objIntervalStart = objIntervalStart.AddMilliseconds(-objStart.Millisecond);
                    objIntervalStart = objIntervalStart.AddSeconds(-objStart.Second);
                    objIntervalStart = objIntervalStart.AddMinutes(-objStart.Minute);
                    objIntervalStart = objIntervalStart.AddHours(-objStart.Hour);
                    // Subtracting Day - 1 days moves the date to the first of its month; for
                    // example, the 17th goes back 16 days.
                    objIntervalStart = objIntervalStart.AddDays(-objStart.Day + 1);
                    break;
            }
            return objIntervalStart;
        }

        /// <summary>
        /// calculates the end of an interval
        /// </summary>
        /// <param name="objStop">calculation base</param>
        /// <param name="nPeriode">interval type</param>
        /// <returns>end of the interval</returns>
        private DateTime GetIntervalStop(DateTime objStop, TNDurations nPeriode)
        {
            // Returns the end of the period that contains objStop: the next full hour, the next
            // midnight, or the first day of the next month for Year. A value exactly on a boundary
            // still moves forward, so 15:00 gives 16:00.
            DateTime objIntervalStop = objStop;

            switch (nPeriode)
            {
                case TNDurations.Hour:
                    objIntervalStop = objIntervalStop.AddMilliseconds(-objStop.Millisecond);
                    objIntervalStop = objIntervalStop.AddSeconds(-objStop.Second);
                    objIntervalStop = objIntervalStop.AddMinutes(-objStop.Minute);
                    objIntervalStop = objIntervalStop.AddHours(1);
                    break;
                case TNDurations.Day:
                    objIntervalStop = objIntervalStop.AddMilliseconds(-objStop.Millisecond);
                    objIntervalStop = objIntervalStop.AddSeconds(-objStop.Second);
                    objIntervalStop = objIntervalStop.AddMinutes(-objStop.Minute);
                    objIntervalStop = objIntervalStop.AddHours(-objStop.Hour);
                    objIntervalStop = objIntervalStop.AddDays(1);
                    break;
                case TNDurations.Year:
                    objIntervalStop = objIntervalStop.AddMilliseconds(-objStop.Millisecond);
                    objIntervalStop = objIntervalStop.AddSeconds(-objStop.Second);
                    objIntervalStop = objIntervalStop.AddMinutes(-objStop.Minute);
                    objIntervalStop = objIntervalStop.AddHours(-objStop.Hour);
                    objIntervalStop = objIntervalStop.AddDays(-objStop.Day + 1);
                    objIntervalStop = objIntervalStop.AddMonths(1);
                    break;
            }
            return objIntervalStop;
        }

        /// <summary>
        /// add interval time to a given base time
        /// </summary>
        /// <param name="objStart">base time</param>
        /// <param name="nPeriod">interval type</param>
        /// <returns>new time based on objStart and interval type</returns>
        private DateTime GetIncValue(DateTime objStart, TNDurations nPeriod)
        {
            // Advances by one period, adding a month for Year. Since interval starts fall on the
            // first of a month, AddMonths never has to clamp the day inside the constructor's
            // loop. Any other TNDurations value is returned unchanged.
            DateTime objIncValue = objStart;

            switch (nPeriod)
            {
                case TNDurations.Hour:
                    objIncValue = objIncValue.AddHours(1);
                    break;
                case TNDurations.Day:
                    objIncValue = objIncValue.AddDays(1);
                    break;
                case TNDurations.Year:
                    objIncValue = objIncValue.AddMonths(1);
                    break;
            }
            return objIncValue;
        }

        #endregion
    }
}
