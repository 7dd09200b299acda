using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using ValdeFen.WinComponents.Calculation;

namespace ValdeFen.WinComponents.Graphic
{
	/// <summary>
	/// Graph of an examination certificate: the deviation of the actual from the target flow rate [% of Qmax]
	/// over the target flow rate [% of Qmax], with the error threshold as limits
	/// </summary>
	public class UC_ExaminationCertificationPlot : UC_ZedgraphBase
	{
		/// <summary>
		/// Column 1 of dtValues holds the target flow and column 2 the actual flow. Without a
		/// positive fQmax, each row is scaled by its own target, so x is then always 100.
		/// </summary>
		public UC_ExaminationCertificationPlot(DataTable dtValues, UC_ECDataEntry.TableType nType, double fErrorThreshold,
			PelraToCalcView.ECErrorThreshold nErrorType, double fQmax)
		{
			Dock = DockStyle.Fill;
			CreateGraph();
			GraphPane objPane = objZedGraph.GraphPane;
			objPane.YAxisList.Add(new YAxis());
			SetDefaultYAxis(objPane.YAxis, true, true);
			SetDefaultXAxis(objPane.XAxis, true, true);
			objPane.Title.Text = nType == UC_ECDataEntry.TableType.AfterCal ? ResWinComponents.laExaminationCertificationGraphAfter : ResWinComponents.laExaminationCertificationGraphBefore;
			objPane.XAxis.Title.Text = string.Format("{0} [% Qmax]", ResWinComponents.cnQtarget);
			objPane.YAxis.Title.Text = "Δ [% Qmax]";

			PointPairList objPoints = new PointPairList();
			// The X range is at least 0..100, so the threshold lines span the full percent range.
			// It widens if a point lies further out.
			double fXMax = 100;
			if (dtValues != null)
				foreach (DataRow objRow in dtValues.Rows)
				{
					double fScale = fQmax > 0 ? fQmax : (double)objRow[1];
					// A zero scale would divide by zero, so that row is skipped.
					if (fScale == 0) continue;
					// Example: Qmax 200, target 50, actual 52 gives the point (25, 1).
					objPoints.Add(new PointPair((double)objRow[1] / fScale * 100, ((double)objRow[2] - (double)objRow[1]) / fScale * 100));
					fXMax = System.Math.Max(fXMax, (double)objRow[1] / fScale * 100);
				}
			LineItem objCurve = objPane.AddCurve(nErrorType.ToString(), objPoints, Color.Blue, SymbolType.Circle);
			// Only symbols are drawn, without connecting lines.
			objCurve.Line.IsVisible = false;
			// fErrorThreshold is a fraction: 0.02 draws the limits at +2 and -2.
			objPane.AddCurve("+", new double[] { 0, fXMax }, new double[] { fErrorThreshold * 100, fErrorThreshold * 100 }, Color.Red).Symbol.Type = SymbolType.None;
			objPane.AddCurve("-", new double[] { 0, fXMax }, new double[] { -fErrorThreshold * 100, -fErrorThreshold * 100 }, Color.Red).Symbol.Type = SymbolType.None;
			objZedGraph.AxisChange();
			objZedGraph.Invalidate();
		}

		/// <summary>
		/// Frees the curves; the control itself goes with its parent panel
		/// </summary>
		public new void Dispose()
		{
			objZedGraph.GraphPane.CurveList.Clear();
		}
	}
}
