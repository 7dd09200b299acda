// Stand-in for ZedGraph (the charting library), written for ValdeFen: the graph pane (ranges, layout,
// transforms, hit tests, drawing), the master pane that stacks panes, and the zoom states.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZedGraph
{
	public class GraphPane
	{
		public Label Title;
		public XAxis XAxis;
		public X2Axis X2Axis = new X2Axis("X2 Axis");
		public YAxisList YAxisList = new YAxisList();
		public Y2AxisList Y2AxisList = new Y2AxisList();
		public CurveList CurveList = new CurveList();
		public GraphObjList GraphObjList = new GraphObjList();
		public Legend Legend = new Legend();
		public Chart Chart = new Chart();
		internal Fill Fill = new Fill(Color.White);
		public Border Border = new Border();
		public RectangleF Rect;
		/// <summary>
		/// Never read here: fonts are always drawn at their point size whatever the pane's size,
		/// while ZedGraph scales them with the pane when this is true.
		/// </summary>
		public bool IsFontsScaled = true;
		internal ZoomStateStack ZoomStack = new ZoomStateStack();
		RectangleF m_objTitleRect;

		public GraphPane()
		{
			Rect = new RectangleF(0, 0, 500, 375);
			Title = new Label("");
			Title.FontSpec.IsBold = true;
			Title.FontSpec.Size = 12;
			XAxis = new XAxis("X Axis");
			YAxisList.Add(new YAxis("Y Axis"));
			Y2AxisList.Add(new Y2Axis("Y2 Axis"));
		}
		public YAxis YAxis => YAxisList.Count > 0 ? YAxisList[0] : null;
		public Y2Axis Y2Axis => Y2AxisList.Count > 0 ? Y2AxisList[0] : null;
		IEnumerable<Axis> AllAxes => new Axis[] { XAxis, X2Axis }.Concat(YAxisList).Concat(Y2AxisList);

		#region Curves
		public LineItem AddCurve(string szLabel, IPointList points, Color color) => AddCurve(szLabel, points, color, SymbolType.Square);
		public LineItem AddCurve(string szLabel, double[] x, double[] y, Color color) => AddCurve(szLabel, new PointPairList(x, y), color, SymbolType.Square);
		public LineItem AddCurve(string szLabel, IPointList points, Color color, SymbolType symbolType)
		{
			LineItem c = new LineItem(szLabel, points, color, symbolType);
			CurveList.Add(c);
			return c;
		}
		#endregion

		#region Scales and layout
		/// <summary>Computes the automatic scale ranges from the curves, then the layout.</summary>
		public void AxisChange()
		{
			using (Bitmap b = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(b)) AxisChange(g);
		}
		internal void AxisChange(Graphics g)
		{
			foreach (Axis axis in AllAxes)
			{
				DataRange(axis, out double fMin, out double fMax);
				axis.Scale.PickScale(fMin, fMax);
			}
			Layout(g);
		}

		/// <summary>Range of the visible curves' values on the axis (min &gt; max when there are none).</summary>
		internal void DataRange(Axis axis, out double fMin, out double fMax)
		{
			fMin = double.MaxValue; fMax = double.MinValue;
			foreach (CurveItem c in CurveList)
			{
				if (!c.IsVisible || (axis.IsVertical ? c.GetYAxis(this) : c.GetXAxis(this)) != axis) continue;
				for (int i = 0; i < c.Points.Count; i++)
				{
					PointPair p = c.Points[i];
					if (p == null || p.IsInvalid) continue;
					double f = axis.IsVertical ? p.Y : p.X;
					fMin = Math.Min(fMin, f); fMax = Math.Max(fMax, f);
				}
				if (c is BarItem && axis.IsVertical && c.Points.Count > 0) { fMin = Math.Min(fMin, 0); fMax = Math.Max(fMax, 0); }
			}
		}

		/// <summary>Places title, legend, axes and the chart inside Rect and sets the scales' pixels.</summary>
		internal void Layout(Graphics g)
		{
			float fLeft = Rect.Left + 10, fRight = Rect.Right - 10, fTop = Rect.Top + 10, fBottom = Rect.Bottom - 10;
			m_objTitleRect = RectangleF.Empty;
			if (Title.IsVisible && !string.IsNullOrEmpty(Title.Text))
			{
				SizeF s = Title.FontSpec.Measure(g, Title.Text);
				m_objTitleRect = new RectangleF((Rect.Left + Rect.Right - s.Width) / 2, fTop, s.Width, s.Height);
				fTop += s.Height + 4;
			}
			Legend.m_objRect = RectangleF.Empty;
			if (Legend.IsVisible && Legend.Position == LegendPos.Top && LegendEntries.Any())
			{
				SizeF s = LegendSize(g, fRight - fLeft);
				Legend.m_objRect = new RectangleF((fLeft + fRight - s.Width) / 2, fTop, s.Width, s.Height);
				fTop += s.Height + 4;
			}
			fBottom -= XAxis.CalcSpace(g, this);
			fTop += X2Axis.CalcSpace(g, this);
			float fOffset = 0;
			foreach (YAxis a in YAxisList) { a.m_fOffset = fOffset; fOffset += a.CalcSpace(g, this); }
			fLeft += fOffset;
			fOffset = 0;
			foreach (Y2Axis a in Y2AxisList) { a.m_fOffset = fOffset; fOffset += a.CalcSpace(g, this); }
			fRight -= Math.Max(fOffset, Math.Max(XAxis.m_fOverhang, X2Axis.m_fOverhang));
			Chart.Rect = new RectangleF(fLeft, fTop, Math.Max(1, fRight - fLeft), Math.Max(1, fBottom - fTop));
			RectangleF c = Chart.Rect;
			foreach (Axis a in AllAxes)
				if (a.IsVertical) a.Scale.SetPixels(c.Bottom, c.Top); else a.Scale.SetPixels(c.Left, c.Right);
		}
		#endregion

		#region Transforms
		/// <summary>Pixel of a point given in the coordinate frame.</summary>
		public PointF GeneralTransform(double x, double y, CoordType coord)
		{
			RectangleF c = Chart.Rect;
			if (coord == CoordType.ChartFraction) return new PointF((float)(c.Left + x * c.Width), (float)(c.Top + y * c.Height));
			Axis yAxis = coord == CoordType.AxisXY2Scale ? (Axis)Y2Axis : YAxis;
			return new PointF(XAxis.Scale.Transform(x), yAxis == null ? (float)(c.Bottom - y * c.Height) : yAxis.Scale.Transform(y));
		}

		public void ReverseTransform(PointF pt, out double x, out double y) => ReverseTransform(pt, false, false, 0, out x, out y);
		public void ReverseTransform(PointF pt, bool bIsX2Axis, bool bIsY2Axis, int nYAxisIndex, out double x, out double y)
		{
			x = (bIsX2Axis ? (Axis)X2Axis : XAxis).Scale.ReverseTransform(pt.X);
			Axis yAxis = CurveItem.YAxisOf(this, bIsY2Axis, nYAxisIndex);
			y = yAxis == null ? 0 : yAxis.Scale.ReverseTransform(pt.Y);
		}
		#endregion

		#region Hit tests
		public bool FindNearestPoint(PointF pt, out CurveItem nearestCurve, out int iNearest) => FindNearestPoint(pt, CurveList, out nearestCurve, out iNearest);
		public bool FindNearestPoint(PointF pt, CurveItem targetCurve, out CurveItem nearestCurve, out int iNearest) =>
			FindNearestPoint(pt, new List<CurveItem> { targetCurve }, out nearestCurve, out iNearest);
		/// <summary>Finds the curve point nearest to pt inside 7 pixels, looking only inside the chart.</summary>
		bool FindNearestPoint(PointF pt, List<CurveItem> cCurves, out CurveItem nearestCurve, out int iNearest)
		{
			nearestCurve = null; iNearest = -1;
			if (!Chart.Rect.Contains(pt)) return false;
			double fBest = 7 * 7;
			foreach (CurveItem c in cCurves)
			{
				Axis xAxis = c?.GetXAxis(this), yAxis = c?.GetYAxis(this);
				if (c == null || !c.IsVisible || yAxis == null) continue;
				for (int i = 0; i < c.Points.Count; i++)
				{
					PointPair p = c.Points[i];
					if (p == null || p.IsInvalid) continue;
					double dx = xAxis.Scale.Transform(p.X) - pt.X, dy = yAxis.Scale.Transform(p.Y) - pt.Y;
					if (dx * dx + dy * dy < fBest) { fBest = dx * dx + dy * dy; nearestCurve = c; iNearest = i; }
				}
			}
			return nearestCurve != null;
		}
		/// <summary>The graph object under pt (front first), else the nearest curve point.</summary>
		internal bool FindNearestObject(PointF pt, Graphics g, out object nearestObj, out int index)
		{
			index = -1;
			// Only graph objects, the legend and curve points are tested here, while ZedGraph's
			// search also finds the title and the axes.
			nearestObj = GraphObjList.LastOrDefault(o => o.IsVisible && o.m_objLastBox.Contains(pt));
			if (nearestObj != null) { index = GraphObjList.IndexOf((GraphObj)nearestObj); return true; }
			if (Legend.m_objRect.Contains(pt)) { nearestObj = Legend; return true; }
			bool bFound = FindNearestPoint(pt, out CurveItem c, out index);
			nearestObj = c;
			return bFound;
		}
		#endregion

		#region Drawing
		IEnumerable<CurveItem> LegendEntries => CurveList.Where(c => c.IsVisible && c.Label.IsVisible && !string.IsNullOrEmpty(c.Label.Text));

		SizeF LegendSize(Graphics g, float fMaxWidth)
		{
			float fW = 0, fH = 0, fRowW = 0, fRowH = 0;
			foreach (CurveItem c in LegendEntries)
			{
				SizeF s = Legend.FontSpec.Measure(g, c.Label.Text);
				float fEntry = 30 + s.Width + 8;
				if (fRowW > 0 && (!Legend.IsHStack || fRowW + fEntry > fMaxWidth)) { fW = Math.Max(fW, fRowW); fH += fRowH; fRowW = fRowH = 0; }
				fRowW += fEntry; fRowH = Math.Max(fRowH, s.Height + 2);
			}
			return new SizeF(Math.Max(fW, fRowW) + 4, fH + fRowH + 4);
		}

		void DrawLegend(Graphics g)
		{
			if (!Legend.IsVisible || !LegendEntries.Any()) return;
			if (Legend.Position == LegendPos.Float)
			{
				SizeF s = LegendSize(g, Rect.Width);
				PointF p = GeneralTransform(Legend.Location.X, Legend.Location.Y, Legend.Location.CoordinateFrame);
				AlignH h = Legend.Location.AlignH; AlignV v = Legend.Location.AlignV;
				Legend.m_objRect = new RectangleF(p.X - (h == AlignH.Left ? 0 : h == AlignH.Center ? s.Width / 2 : s.Width),
					p.Y - (v == AlignV.Top ? 0 : v == AlignV.Center ? s.Height / 2 : s.Height), s.Width, s.Height);
			}
			RectangleF r = Legend.m_objRect;
			Legend.Fill.Draw(g, r);
			Legend.Border.Draw(g, r);
			float fX = r.Left + 2, fY = r.Top + 2, fRowH = 0;
			foreach (CurveItem c in LegendEntries)
			{
				SizeF s = Legend.FontSpec.Measure(g, c.Label.Text);
				float fEntry = 30 + s.Width + 8;
				if (fX > r.Left + 2 && (!Legend.IsHStack || fX + fEntry > r.Right)) { fX = r.Left + 2; fY += fRowH; fRowH = 0; }
				c.DrawLegendKey(g, new RectangleF(fX + 2, fY + 2, 24, s.Height - 2));
				Legend.FontSpec.Draw(g, c.Label.Text, new PointF(fX + 30, fY + 1), AlignH.Left, AlignV.Top);
				fX += fEntry; fRowH = Math.Max(fRowH, s.Height + 2);
			}
		}

		void DrawObjects(Graphics g, ZOrder zOrder) { foreach (GraphObj o in GraphObjList.ToList()) if (o.ZOrder == zOrder) o.Draw(g, this); }

		/// <summary>Draws the whole pane inside Rect.</summary>
		internal void Draw(Graphics g)
		{
			Layout(g);
			Fill.Draw(g, Rect);
			Border.Draw(g, Rect);
			if (!m_objTitleRect.IsEmpty) Title.FontSpec.Draw(g, Title.Text, m_objTitleRect.Location, AlignH.Left, AlignV.Top);
			RectangleF c = Chart.Rect;
			Chart.Fill.Draw(g, c);
			foreach (Axis a in AllAxes) a.Draw(g, this, true);
			DrawObjects(g, ZOrder.E_BehindCurves);
			System.Drawing.Drawing2D.GraphicsState st = g.Save();
			g.SetClip(c);
			List<CurveItem> cBars = CurveList.Where(x => x is BarItem && x.IsVisible).ToList();
			for (int i = CurveList.Count - 1; i >= 0; i--)
				if (CurveList[i].IsVisible) CurveList[i].Draw(g, this, cBars.IndexOf(CurveList[i]), Math.Max(1, cBars.Count));
			g.Restore(st);
			DrawObjects(g, ZOrder.D_BehindAxis);
			foreach (Axis a in AllAxes) a.Draw(g, this, false);
			DrawObjects(g, ZOrder.C_BehindChartBorder);
			Chart.Border.Draw(g, c);
			DrawLegend(g);
			DrawObjects(g, ZOrder.A_InFront);
		}

		public Bitmap GetImage() => GetImage((int)Rect.Width, (int)Rect.Height, 96);
		/// <summary>
		/// fDpi is ignored here, so the bitmap keeps the default resolution and the fonts keep
		/// their point size, while ZedGraph uses it for the bitmap's resolution and the drawing's
		/// scale.
		/// </summary>
		public Bitmap GetImage(int nWidth, int nHeight, float fDpi)
		{
			Bitmap b = new Bitmap(Math.Max(1, nWidth), Math.Max(1, nHeight));
			RectangleF oldRect = Rect;
			Rect = new RectangleF(0, 0, b.Width, b.Height);
			using (Graphics g = Graphics.FromImage(b)) { Draw(g); Rect = oldRect; Layout(g); }
			return b;
		}
		#endregion
	}

	public class PaneList : List<GraphPane> { }

	public class MasterPane
	{
		public PaneList PaneList = new PaneList();
		internal Fill Fill = new Fill(Color.White);
		public Border Border = new Border { IsVisible = false };
		internal RectangleF Rect = new RectangleF(0, 0, 500, 375);
		internal MasterPane() { PaneList.Add(new GraphPane()); }
		public void Add(GraphPane pane) => PaneList.Add(pane);
		/// <summary>
		/// Both arguments are ignored: the panes are always stacked in one column of equal heights
		/// with no margins or gaps, while ZedGraph arranges them by the given layout and leaves
		/// margins and gaps between panes.
		/// </summary>
		public void SetLayout(Graphics g, PaneLayout layout) => DoLayout();
		/// <summary>Stacks the panes in one column inside Rect.</summary>
		internal void DoLayout()
		{
			float fH = Rect.Height / Math.Max(1, PaneList.Count);
			for (int i = 0; i < PaneList.Count; i++) PaneList[i].Rect = new RectangleF(Rect.X, Rect.Y + i * fH, Rect.Width, fH);
		}
		internal void AxisChange() { DoLayout(); foreach (GraphPane p in PaneList) p.AxisChange(); }
		public GraphPane FindPane(PointF pt) => PaneList.FirstOrDefault(p => p.Rect.Contains(pt));
		public bool FindNearestPaneObject(PointF pt, Graphics g, out GraphPane pane, out object nearestObj, out int index)
		{
			pane = FindPane(pt);
			nearestObj = null; index = -1;
			return pane != null && pane.FindNearestObject(pt, g, out nearestObj, out index);
		}
		internal void Draw(Graphics g)
		{
			DoLayout();
			Fill.Draw(g, Rect);
			foreach (GraphPane p in PaneList) p.Draw(g);
			Border.Draw(g, Rect);
		}
		public Bitmap GetImage() => GetImage((int)Rect.Width, (int)Rect.Height, 96);
		/// <summary>The panes drawn into a new bitmap of the given size (fDpi is not used: fonts keep their points).</summary>
		public Bitmap GetImage(int nWidth, int nHeight, float fDpi)
		{
			Bitmap b = new Bitmap(Math.Max(1, nWidth), Math.Max(1, nHeight));
			RectangleF oldRect = Rect;
			Rect = new RectangleF(0, 0, b.Width, b.Height);
			using (Graphics g = Graphics.FromImage(b)) { Draw(g); Rect = oldRect; DoLayout(); foreach (GraphPane p in PaneList) p.Layout(g); }
			return b;
		}
	}

	public class ZoomState
	{
		public enum StateType { Zoom, WheelZoom, Pan, Scroll }
		public StateType Type;
		readonly List<object[]> m_cScales = new List<object[]>();
		internal ZoomState(GraphPane pane, StateType type)
		{
			Type = type;
			foreach (Scale s in Scales(pane)) m_cScales.Add(new object[] { s.Min, s.Max, s.MajorStep, s.MinorStep, s.MinAuto, s.MaxAuto, s.MajorStepAuto, s.MinorStepAuto });
		}
		static IEnumerable<Scale> Scales(GraphPane pane) => new Axis[] { pane.XAxis, pane.X2Axis }.Concat(pane.YAxisList).Concat(pane.Y2AxisList).Select(a => a.Scale);
		internal void ApplyState(GraphPane pane)
		{
			int i = 0;
			foreach (Scale s in Scales(pane).Take(m_cScales.Count))
			{
				object[] v = m_cScales[i++];
				s.Min = (double)v[0]; s.Max = (double)v[1]; s.MajorStep = (double)v[2]; s.MinorStep = (double)v[3];
				s.MinAuto = (bool)v[4]; s.MaxAuto = (bool)v[5]; s.MajorStepAuto = (bool)v[6]; s.MinorStepAuto = (bool)v[7];
			}
		}
	}

	internal class ZoomStateStack : List<ZoomState>
	{
		internal bool IsEmpty => Count == 0;
		internal ZoomState Top => IsEmpty ? null : this[Count - 1];
		internal ZoomState Push(GraphPane pane, ZoomState.StateType type) { ZoomState z = new ZoomState(pane, type); Add(z); return z; }
		internal ZoomState Pop(GraphPane pane)
		{
			ZoomState z = Top;
			if (z == null) return null;
			RemoveAt(Count - 1);
			z.ApplyState(pane);
			return z;
		}
		internal ZoomState PopAll(GraphPane pane)
		{
			ZoomState z = IsEmpty ? null : this[0];
			Clear();
			z?.ApplyState(pane);
			return z;
		}
	}
}
