/*
 * Builds a printable table report from the rows of a measurement data set in its selected
 * start-to-stop range for the active container. The report binds to that table and gets two
 * code-built XRTables. A header table with one bold caption cell per column goes into the group
 * header, which repeats on every page. A detail table with one cell bound to each column goes into
 * the Detail band, giving one printed row per data row. Column widths are an equal integer share
 * of the printable width. A footer caption is built from the XML config's CapID, UseCaption and
 * Caption attributes.
 */
using System;
using DevExpress.XtraPrinting;
using ValdeFen.Utilities;
using DevExpress.XtraReports.UI;
using System.Xml.Linq;
using ValdeFen.Common;
using System.Data;
using System.Drawing;
using ValdeFen.ApplStructure;
using System.Drawing.Printing;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public partial class GridReport : XRLayout
    {
        public GridReport(XElement XConfig, MSDataSet objMSDataSet, Header objHeader, Footer objFooter, String szTitle)
        {
            // Stays set while the report table is fetched and built, and is cleared as the last
            // step.
            objMSDataSet.IsReportGeneration = true;
            InitializeComponent();

            // Only an exact empty string hides the title; any other text, including spaces, is
            // printed.
            if (szTitle == string.Empty)
            {
                xrva_PageTitle.Text = String.Empty;
                xrva_PageTitle.HeightF = 0;
                Detail.HeightF = 20;
            }
            else
            {
                xrva_PageTitle.Text = szTitle;
            }

            ChangeVisibilityPageCount(true);
            SetHeader(objHeader.Left, objHeader.Center, objHeader.Right);
            SetFooter(objFooter.Left, objFooter.Center, objFooter.Right);

            DataTable dtReportTable = objMSDataSet.GetDataSetTable(objMSDataSet.SelectedStart, objMSDataSet.SelectedStop, string.Empty, objMSDataSet.ActiveContainer);

            // Grid
            DataSource = dtReportTable;
                  
            // Printable width is the page width less the left and right margins, which the
            // designer sets to 50 each; a page width of 850 gives 750.
            int iTableWidth = PageWidth - Margins.Left - Margins.Right;
            
            XRTable xrtHeader = new XRTable();
            xrtHeader.WidthF = iTableWidth;
            xrtHeader.HeightF = 40;
            xrtHeader.BeginInit();
            xrtHeader.BorderWidth = 2;
            xrtHeader.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left |
                                                      DevExpress.XtraPrinting.BorderSide.Top |
                                                      DevExpress.XtraPrinting.BorderSide.Right |
                                                      DevExpress.XtraPrinting.BorderSide.Bottom);
            XRTableRow xrtrHeader = new XRTableRow();
            xrtrHeader.BackColor = Color.LightGray;

            XRTable xrtDetail = new XRTable();
            xrtDetail.WidthF = iTableWidth;
            xrtDetail.BeginInit();
            xrtDetail.BorderWidth = 2;
            xrtDetail.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left |
                                                      DevExpress.XtraPrinting.BorderSide.Top |
                                                      DevExpress.XtraPrinting.BorderSide.Right |
                                                      DevExpress.XtraPrinting.BorderSide.Bottom);
            
            XRTableRow xrtrDetail = new XRTableRow();

            // The styles are added to the report's sheet before their names go on the table, so
            // both names resolve, and detail rows alternate between them.
            StyleSheet.Add(m_cStyleSheets["TableOdd"]);
            StyleSheet.Add(m_cStyleSheets["TableEven"]);
            xrtDetail.OddStyleName = m_cStyleSheets["TableOdd"].Name;
            xrtDetail.EvenStyleName = m_cStyleSheets["TableEven"].Name;

            for (int i = 0; i < dtReportTable.Columns.Count; i++)
            {
                #region Header
                XRTableCell xrtc = new XRTableCell();
                // Only the printed caption changes; the detail binding below still uses the raw
                // column name "Time".
                if (dtReportTable.Columns[i].ColumnName == "Time")
                {
                    xrtc.Text = ResWinComponents.cmTime;
                }
                else
                {
                    xrtc.Text = dtReportTable.Columns[i].ColumnName;
                }
                // Integer division: 750 across 4 columns gives 187 per cell, leaving 2 units
                // unused at the right. With no columns the loop never runs, so nothing is divided
                // by zero.
                xrtc.WidthF = iTableWidth / dtReportTable.Columns.Count;
                xrtc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                xrtc.Font = new Font(ValdeFen.Common.Config.ReportFontFamily, ValdeFen.Common.Config.ReportFontSize-1, FontStyle.Bold);
                xrtrHeader.Cells.Add(xrtc);
                #endregion
                #region Detail
                XRTableCell xrtcDetail = new XRTableCell();
                // Text is bound to the column of the same name, so each printed row of the Detail
                // band shows that data row's value.
                xrtcDetail.DataBindings.Add("Text", DataSource, dtReportTable.Columns[i].ColumnName);
                xrtcDetail.WidthF = iTableWidth / dtReportTable.Columns.Count;
                xrtcDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
                xrtcDetail.Padding = new PaddingInfo(5,0,0,0);
                xrtcDetail.Font = new Font(ValdeFen.Common.Config.ReportFontFamily, ValdeFen.Common.Config.ReportFontSize - 1);
                // Detail cells draw no bottom edge, so only the top edge separates one row from
                // the next.
                xrtcDetail.Borders = (DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right);
                xrtcDetail.BorderColor = Color.LightGray;
                xrtcDetail.HeightF = 20;
                xrtrDetail.Cells.Add(xrtcDetail);
                #endregion
            }
            
            // Rows are added between BeginInit and EndInit, and the finished header sits in
            // GridGroupHeader, which has RepeatEveryPage set.
            GridGroupHeader.Controls.Add((XRControl)xrtHeader);
            xrtHeader.Rows.Add(xrtrHeader);
            xrtHeader.EndInit();

            Detail.Controls.Add((XRControl)xrtDetail);
            xrtDetail.Rows.Add(xrtrDetail);
            xrtDetail.EndInit();

            // With CapID "3" this prints the capGrid text followed by " 3:". A missing CapID
            // attribute throws here, since Value is read without a check.
            xrva_CaptionID.Text = String.Format("{0} {1}:", ResWinComponents.capGrid, XConfig.Attribute("CapID").Value);
            xrva_CaptionID.Font = new Font(ValdeFen.Common.Config.ReportFontFamily, ValdeFen.Common.Config.ReportFontSize, FontStyle.Bold);
            // Caption text appears only when both attributes exist and UseCaption parses as true;
            // bool.Parse throws on text other than true or false.
            if ((XConfig.Attribute("UseCaption") != null) && (XConfig.Attribute("Caption") != null) && bool.Parse(XConfig.Attribute("UseCaption").Value))
            {
                xrva_CaptionText.Text = XConfig.Attribute("Caption").Value;
            }
            else
            {
                xrva_CaptionText.Text = String.Empty;
            }
            xrva_CaptionText.Font = new Font(ValdeFen.Common.Config.ReportFontFamily, ValdeFen.Common.Config.ReportFontSize);

            objMSDataSet.IsReportGeneration = false;
        }
    }
}
