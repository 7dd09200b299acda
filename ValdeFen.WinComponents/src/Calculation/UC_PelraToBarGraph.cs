using System.Drawing;
using ZedGraph;
using ValdeFen.WinComponents.Graphic;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Bar graph of the levels [% of HMax] where the flow changes its state: Froude number 1 and the Reynolds threshold
	/// (each value array: [0] the level, [1] the full height 100 %)
	/// </summary>
	public class UC_PelraToBarGraph : UC_ZedgraphBase
	{
		/// <summary>
		/// Each array needs element [0][0], and cfFroude also needs [1][0]; cfReynolds[1] is never
		/// read. Both bars share the Y scale capped at the Froude full height.
		/// </summary>
		public UC_PelraToBarGraph(double[][] cfFroude, double[][] cfReynolds)
		{
			Size = new Size(400, 300);
			CreateGraph();
			GraphPane objPane = objZedGraph.GraphPane;
			objPane.YAxisList.Add(new YAxis());
			SetDefaultYAxis(objPane.YAxis, true, true);
			SetDefaultXAxis(objPane.XAxis, true, true);
			objPane.YAxis.Title.Text = "h / HMax [%]";
			objPane.XAxis.Title.Text = ResWinComponents.laFroudeReynolds;
			objPane.CurveList.Add(new BarItem(ResWinComponents.laFroude, new PointPairList { new PointPair(1, cfFroude[0][0]) }, Color.SteelBlue));
			objPane.CurveList.Add(new BarItem("Re", new PointPairList { new PointPair(2, cfReynolds[0][0]) }, Color.Orange));
			// Range 0..3 leaves space around the bars at x = 1 and x = 2.
			objPane.XAxis.Scale.Min = 0;
			objPane.XAxis.Scale.Max = 3;
			objPane.YAxis.Scale.Min = 0;
			objPane.YAxis.Scale.Max = cfFroude[1][0];
			objZedGraph.AxisChange();
			objZedGraph.Invalidate();
		}
	}
}
