/*
 * Builds a report table that lays a DataTable's rows out in nBlocks side-by-side copies of its
 * columns, filling each block top to bottom before starting the next. The values are copied into a
 * new table with nBlocks times the column count. One detail cell is bound to each new column,
 * under a bold caption row that repeats on every page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Table of a report (subreport): the columns of a DataTable under their captions, the rows spread over
    /// nBlocks blocks side by side
    /// </summary>
    public class GeneralGrid : XtraReport
    {
        public GeneralGrid(DataTable objTable, int nBlocks)
        {
            // nRows is the number of rows per block, rounded up: 10 rows in 3 blocks give (10 + 2)
            // / 3 = 4, so the blocks hold 4, 4 and 2 rows; nBlocks must be at least 1.
            int nColumns = objTable.Columns.Count, nRows = (objTable.Rows.Count + nBlocks - 1) / nBlocks;
            DataTable objBlocks = new DataTable();
            XRTableRow xrtrHeader = new XRTableRow(), xrtrDetail = new XRTableRow();
            for (int i = 0; i < nBlocks * nColumns; i++)
            {
                objBlocks.Columns.Add(i.ToString());
                xrtrHeader.Cells.Add(new XRTableCell { Text = objTable.Columns[i % nColumns].Caption, Font = new Font(Config.ReportFontFamily, Config.ReportFontSize, FontStyle.Bold) });
                XRTableCell xrtcDetail = new XRTableCell { Font = new Font(Config.ReportFontFamily, Config.ReportFontSize) };
                xrtcDetail.DataBindings.Add("Text", objBlocks, i.ToString());
                xrtrDetail.Cells.Add(xrtcDetail);
            }
            for (int nRow = 0; nRow < nRows; nRow++)
            {
                // Cell i takes column i % nColumns of source row nRow + (i / nColumns) * nRows;
                // with 4 rows per block, row 1 of block 2 reads source row 9, and indexes past the
                // last source row are left empty.
                objBlocks.Rows.Add(Enumerable.Range(0, nBlocks * nColumns).Select(i => nRow + i / nColumns * nRows < objTable.Rows.Count ? objTable.Rows[nRow + i / nColumns * nRows][i % nColumns] : null).ToArray());
            }
            DataSource = objBlocks;
            GroupHeaderBand objHeader = new GroupHeaderBand { HeightF = 20F, RepeatEveryPage = true };
            objHeader.Controls.Add(NewTable(xrtrHeader, Color.LightGray));
            DetailBand objDetail = new DetailBand { HeightF = 20F };
            objDetail.Controls.Add(NewTable(xrtrDetail, Color.Transparent));
            Bands.AddRange(new Band[] { objHeader, objDetail });
        }

        private static XRTable NewTable(XRTableRow xrtrRow, Color objBackColor)
        {
            XRTable xrtTable = new XRTable { SizeF = new SizeF(707F, 20F), Borders = BorderSide.All, BackColor = objBackColor, TextAlignment = TextAlignment.MiddleCenter };
            xrtTable.Rows.Add(xrtrRow);
            return xrtTable;
        }

        /// <summary>
        /// The level/quantity pairs of all curve segments in one table
        /// </summary>
        public static DataTable ConvertCurveSegment2Table(List<CurveSegment> cobjCurveSegments)
        {
            // Clone copies only the schema of the first segment, so the list needs at least one
            // segment; Merge then adds each segment's rows to the combined table.
            DataTable objTable = cobjCurveSegments[0].LineSegment.Clone();
            foreach (CurveSegment objSegment in cobjCurveSegments)
            {
                objTable.Merge(objSegment.LineSegment);
            }
            return objTable;
        }
    }
}
