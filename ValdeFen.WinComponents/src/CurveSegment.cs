using System;
using System.Data;
using System.Drawing;

namespace ValdeFen.WinComponents
{
    /// <summary>
    /// One segment of a computed curve (level/quantity pairs) drawn in one colour; its table has the columns XLabel and YLabel
    /// </summary>
    public class CurveSegment : IDisposable
    {
        /// <summary>
        /// Set both labels before the first AddDataPoint; they become the column names and are
        /// fixed after that.
        /// </summary>
        public string XLabel;
        public string YLabel;
        public Color LineColor;
        public DataTable LineSegment = new DataTable();

        public void AddDataPoint(double fX, double fY)
        {
            // The columns are created on the first point only, so a later label change does not
            // rename them.
            if (LineSegment.Columns.Count == 0)
            {
                LineSegment.Columns.Add(XLabel, typeof(double));
                LineSegment.Columns.Add(YLabel, typeof(double));
            }
            LineSegment.Rows.Add(fX, fY);
        }

        public void Dispose()
        {
            LineSegment.Dispose();
        }
    }
}
