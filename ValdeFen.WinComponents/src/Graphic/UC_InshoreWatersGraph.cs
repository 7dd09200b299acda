/*
 * Plots one curve from the first two double columns of a DataTable on a ZedGraph pane and adds a
 * gray polygon behind the axes that follows the curve. The constructor runs every step in a set
 * order: it applies the axis reversal, hooks the menu builder, calls CreateGraph, extracts the
 * columns, then calls AddCurve, AddBorders2Graph and ConfigureGraph, and finally recalculates and
 * repaints. The curve is bound to the top X2 axis and to a newly added, reversed Y axis. The
 * bottom X axis is hidden, but its scale mirrors X2. Zooming, scrolling and several menu entries
 * are turned off, so the view keeps the ranges computed here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValdeFen.ApplStructure;
using ValdeFen.Common;

using ZedGraph;

namespace ValdeFen.WinComponents.Graphic {
	/// <summary>
	/// WC-Component to create an inshore waters plot
	/// </summary>
	public class UC_InshoreWatersGraph : UC_ZedgraphBase {

		private object m_objHost;
		private DataTable m_objTotalData;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Constructor
		/// </summary>
		public UC_InshoreWatersGraph(object objHost, DataTable objDataTable, bool bIsInverse) : base() {
			m_objHost = objHost;

			m_objTotalData = objDataTable;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The chained assignment gives both horizontal axes the same direction.
			objZedGraph.GraphPane.XAxis.Scale.IsReverse =
			objZedGraph.GraphPane.X2Axis.Scale.IsReverse = bIsInverse;

			objZedGraph.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(objZedGraph_ContextMenuBuilder);

			CreateGraph();

			// Field<double> requires the first two columns to hold doubles. The first column is x
			// and the second is y.
			string szXName = m_objTotalData.Columns[0].ColumnName;
			double[] dX = m_objTotalData.AsEnumerable().Select(a => a.Field<double>(szXName)).ToArray();

			string szYName = m_objTotalData.Columns[1].ColumnName;
			double[] dY = m_objTotalData.AsEnumerable().Select(a => a.Field<double>(szYName)).ToArray();
			AddCurve(
				dX, dY,
				Color.FromName(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.LineColors["1"].ToString()),
				m_objTotalData.Columns[0].Caption,
				m_objTotalData.Columns[1].Caption
			);

			// Needs the curve's data first and runs before ConfigureGraph, which styles and hides
			// the axes.
			AddBorders2Graph(dX, dY);

			ConfigureGraph();

			objZedGraph.AxisChange();
			objZedGraph.Invalidate();
		}
		/// <summary>
		/// Copies the X2 axis font colors onto the Y and bottom X axes. It applies the configured
		/// font family and size, with titles 2 points larger.
		/// </summary>
		private void ConfigureGraph() {
			SetDefaultX2Axis(objZedGraph.GraphPane.X2Axis, true, true);
			SetDefaultYAxis(objZedGraph.GraphPane.YAxis, true, true);

			((MinorGrid)objZedGraph.GraphPane.YAxis.MajorGrid).IsVisible =
			((MinorGrid)objZedGraph.GraphPane.X2Axis.MajorGrid).IsVisible = true;

			objZedGraph.GraphPane.YAxis.Color = objZedGraph.GraphPane.XAxis.Color;
			objZedGraph.GraphPane.YAxis.Scale.FontSpec.FontColor = objZedGraph.GraphPane.X2Axis.Scale.FontSpec.FontColor;
			objZedGraph.GraphPane.YAxis.Scale.FontSpec.Family = Config.GraphFontFamily;
			objZedGraph.GraphPane.YAxis.Scale.FontSpec.Size = Config.GraphFontSize;
			((ZedGraph.Label)objZedGraph.GraphPane.YAxis.Title).FontSpec.FontColor = ((ZedGraph.Label)objZedGraph.GraphPane.X2Axis.Title).FontSpec.FontColor;
			((ZedGraph.Label)objZedGraph.GraphPane.YAxis.Title).FontSpec.Size = Config.GraphFontSize + 2;
			((ZedGraph.Label)objZedGraph.GraphPane.YAxis.Title).FontSpec.Family = Config.GraphFontFamily;

			objZedGraph.GraphPane.XAxis.Color = objZedGraph.GraphPane.XAxis.Color;
			objZedGraph.GraphPane.XAxis.Scale.FontSpec.FontColor = objZedGraph.GraphPane.X2Axis.Scale.FontSpec.FontColor;
			objZedGraph.GraphPane.XAxis.Scale.FontSpec.Family = Config.GraphFontFamily;
			objZedGraph.GraphPane.XAxis.Scale.FontSpec.Size = Config.GraphFontSize;
			((ZedGraph.Label)objZedGraph.GraphPane.XAxis.Title).FontSpec.FontColor = ((ZedGraph.Label)objZedGraph.GraphPane.X2Axis.Title).FontSpec.FontColor;
			((ZedGraph.Label)objZedGraph.GraphPane.XAxis.Title).FontSpec.Size = Config.GraphFontSize + 2;
			((ZedGraph.Label)objZedGraph.GraphPane.XAxis.Title).FontSpec.Family = Config.GraphFontFamily;

			// With zooming and scroll bars off, the ranges set in AddCurve stay in effect.
			objZedGraph.IsEnableHZoom = 
			objZedGraph.IsEnableVZoom = 
			objZedGraph.IsEnableZoom = 
			objZedGraph.IsEnableWheelZoom =
			objZedGraph.IsScrollY2 =
			objZedGraph.IsShowHScrollBar =
			objZedGraph.IsShowVScrollBar = false;

			objZedGraph.GraphPane.Legend.IsVisible = false;

			objZedGraph.ContextMenuStrip.Items.Remove(objZedGraph.ContextMenuStrip.Items["set_default"]);

			// Only the top axis is shown, because the curve is bound to X2.
			objZedGraph.GraphPane.XAxis.IsVisible = false;
			objZedGraph.GraphPane.X2Axis.IsVisible = true;
		}

		/// <summary>
		/// Builds a closed polygon. It starts at (padded min x, 0), follows every data row, steps
		/// right to (padded max x, last y), rises to the padded max y, and returns left. For x
		/// {0,10} and y {2,8}, the padding is 0.5 and 0.4, which gives (-0.5,0), (0,2), (10,8),
		/// (10.5,8), (10.5,8.4) and (-0.5,8.4).
		/// </summary>
		private void AddBorders2Graph(double[] cfXValues, double[] cfYValues) {
			// Four slots beyond the data cover the start point and the three closing corners.
			PointD[] dPts = new PointD[cfXValues.Count() + 4];
			dPts[0] = new PointD(cfXValues.Min() - Math.Abs(0.05f * cfXValues.Max()), 0);

			int nIdx = 1;
			// Reads the same rows as cfXValues, so the row count matches the array size.
			foreach (DataRow r in m_objTotalData.Rows) {
				dPts[nIdx] = new PointD((double)r[0], (double)r[1]);
				nIdx++;
			}

			dPts[nIdx++] = new PointD(cfXValues.Max() + Math.Abs(0.05f * cfXValues.Max()), cfYValues.Last());
			dPts[nIdx++] = new PointD(cfXValues.Max() + Math.Abs(0.05f * cfXValues.Max()), cfYValues.Max() + Math.Abs(0.05f * cfYValues.Max()));
			dPts[nIdx++] = new PointD(cfXValues.Min() - Math.Abs(0.05f * cfXValues.Max()), cfYValues.Max() + Math.Abs(0.05f * cfYValues.Max()));

			PolyObj l = new PolyObj(dPts, Color.Gray, Color.Gray);

			// Draws behind the axes so the curve and grid stay visible over the gray fill.
			l.ZOrder = ZOrder.D_BehindAxis;
			objZedGraph.GraphPane.GraphObjList.Add(l);

		}

		/// <summary>
		/// Runs each time the menu opens and strips the set-default, unzoom and undo-all entries.
		/// The entries are collected first and removed afterwards, because removing items from the
		/// collection while enumerating it would throw.
		/// </summary>
		private void objZedGraph_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState) {
			List<ToolStripMenuItem> lstRemove = new List<ToolStripMenuItem>();
			foreach (ToolStripMenuItem t in menuStrip.Items) {
				if ((string)t.Tag == "set_default" || (string)t.Tag == "unzoom" || (string)t.Tag == "undo_all") {
					lstRemove.Add(t);
				}
			}

			foreach (ToolStripMenuItem t in lstRemove) {
				menuStrip.Items.Remove(t);
			}
		}

		/// <summary>
		/// Adds the curve on X2 and on a new Y axis that is appended to YAxisList. It then pads
		/// both ranges by 5% of the absolute maximum. For x in [2,20], the range becomes [1,21].
		/// When all values are equal, a fixed 0.05 is used instead, so 3 gives [2.95,3.05].
		/// </summary>
		private void AddCurve(double[] cXValues, double[] cYValues, Color objColor, string szXLabel, string szYLabel) {

			GraphPane myPane = objZedGraph.GraphPane;

			LineItem myCurve = null;

			PointPairList cvl = new PointPairList();
			for (int i = 0; i < cXValues.Count(); i++) {
				PointPair p = new PointPair(cXValues[i], cYValues[i]);
				cvl.Add(p);
			}

			myCurve = myPane.AddCurve(szYLabel, cvl, objColor);

			myCurve.Symbol.Fill.Color = objColor;
			myCurve.Symbol.Fill.Type = FillType.Solid;

			myCurve.Line.Fill.Color = objColor;
			myCurve.Line.Fill.Type = FillType.None;

			myCurve.IsSelectable = false;

			myCurve.Line.Width = 1.5F;
			myCurve.Line.IsVisible = true;
			myCurve.IsX2Axis = true;

			YAxis tempAxis = new YAxis(szYLabel);
			myPane.YAxisList.Add(tempAxis);

			SetDefaultYAxis(tempAxis, true, true);

			myPane.X2Axis.Title.Text = szXLabel;
			SetDefaultXAxis(myPane.X2Axis, true, true);
			tempAxis.Title.Text = szYLabel;
			tempAxis.Scale.FontSpec.FontColor =
			tempAxis.Title.FontSpec.FontColor = objColor;
			((MinorGrid)tempAxis.MajorGrid).IsVisible = true;
			// The reversed scale puts larger y values toward the bottom.
			tempAxis.Scale.IsReverse = true;
			myPane.YAxis.IsVisible = true;

			myCurve.IsY2Axis = false;
			// The last index is the axis added just above.
			myCurve.YAxisIndex = myPane.YAxisList.Count - 1;

			if (cXValues.Max() != cXValues.Min()) {
				myPane.X2Axis.Scale.Max = cXValues.Max() + Math.Abs(0.05f * cXValues.Max());
				myPane.X2Axis.Scale.Min = cXValues.Min() - Math.Abs(0.05f * cXValues.Max());

				// Gives the bottom X axis the same range as X2, so items drawn on the primary axes
				// line up horizontally with the curve.
				myPane.XAxis.Scale.Max = cXValues.Max() + Math.Abs(0.05f * cXValues.Max());
				myPane.XAxis.Scale.Min = cXValues.Min() - Math.Abs(0.05f * cXValues.Max());
			} else {
				myPane.X2Axis.Scale.Max = cXValues.Max() + 0.05;
				myPane.X2Axis.Scale.Min = cXValues.Min() - 0.05;

				myPane.XAxis.Scale.Max = cXValues.Max() + 0.05;
				myPane.XAxis.Scale.Min = cXValues.Min() - 0.05;
			}

			if (cYValues.Max() != cYValues.Min()) {
				tempAxis.Scale.Max = cYValues.Max() + Math.Abs(0.05f * cYValues.Max());
				tempAxis.Scale.Min = cYValues.Min() - Math.Abs(0.05f * cYValues.Max());
			} else {
				tempAxis.Scale.Max = cYValues.Max() + 0.05;
				tempAxis.Scale.Min = cYValues.Min() - 0.05;
			}
		}

		/// <summary>
		/// Adds a curve on the last axis in YAxisList. It only ever widens objYAxis, and by 5% of
		/// the exceeding value itself. For a scale of [0,10] and a data max of 20, the max becomes
		/// 21.
		/// </summary>
		private void AddCurve(double[] cXValues, double[] cYValues, Color objColor, YAxis objYAxis) {
			GraphPane myPane = objZedGraph.GraphPane;

			LineItem myCurve = null;
			PointPairList cvl = new PointPairList();
			for (int i = 0; i < cXValues.Count(); i++) {
				PointPair p = new PointPair(cXValues[i], cYValues[i]);
				cvl.Add(p);
			}


			myCurve = myPane.AddCurve(objYAxis.Title.Text, cXValues, cYValues, objColor);
			myCurve.Symbol.Fill.Color = objColor;
			myCurve.Symbol.Fill.Type = FillType.Solid;

			myCurve.Line.Fill.Color = objColor;
			myCurve.Line.Fill.Type = FillType.None;

			myCurve.IsSelectable = false;

			myCurve.Line.Width = 1.5F;
			myCurve.Line.IsVisible = true;
			myPane.YAxis.IsVisible = true;

			myCurve.IsY2Axis = false;
			myCurve.YAxisIndex = myPane.YAxisList.Count - 1;

			if (cYValues.Max() > objYAxis.Scale.Max) {
				objYAxis.Scale.Max = cYValues.Max() + Math.Abs(cYValues.Max() * 0.05);
			}
			if (cYValues.Min() < objYAxis.Scale.Min) {
				objYAxis.Scale.Min = cYValues.Min() - Math.Abs(cYValues.Min() * 0.05);
			}

			// A zero-width range is widened by 0.05 on each side.
			if (objYAxis.Scale.Min == objYAxis.Scale.Max) {
				objYAxis.Scale.Min -= 0.05;
				objYAxis.Scale.Max += 0.05;
			}

			// Unlike the first overload, this pads the minimum by 5% of the absolute minimum.
			if (cXValues.Max() != cXValues.Min()) {
				myPane.XAxis.Scale.Max = cXValues.Max() + Math.Abs(0.05f * cXValues.Max());
				myPane.XAxis.Scale.Min = cXValues.Min() - Math.Abs(0.05f * cXValues.Min());
			} else {
				myPane.XAxis.Scale.Max = cXValues.Max() + 0.05;
				myPane.XAxis.Scale.Min = cXValues.Min() - 0.05;
			}
		}

		/// <summary>
		/// XYGraph control object
		/// </summary>
		public ZedGraphControl XYGraph {
			// Exposes the underlying control so callers can work on the finished graph.
			get { return objZedGraph; }
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_InshoreWatersGraph));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UC_InshoreWatersGraph";
			this.ResumeLayout(false);
		}
	}
}
