// Stand-in for ZedGraph (the charting library), written for ValdeFen: curves (lines with symbols, bars)
// and the curve list, drawn with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZedGraph
{
	public abstract class CurveItem
	{
		public Label Label;
		public IPointList Points;
		public bool IsVisible = true, IsY2Axis, IsX2Axis, IsSelectable = true;
		public int YAxisIndex;
		public object Tag;
		protected CurveItem(string szLabel, IPointList points) { Label = new Label(szLabel); Points = points ?? new PointPairList(); }
		public abstract Color Color { get; set; }
		/// <summary>
		/// The point list is cast straight to PointPairList, so any other list type throws
		/// InvalidCastException here and in RemovePoint and Clear. ZedGraph instead edits any list
		/// that implements IPointListEdit and throws NotImplementedException only for lists that
		/// don't.
		/// </summary>
		public void AddPoint(double x, double y) => ((PointPairList)Points).Add(new PointPair(x, y));
		public void AddPoint(PointPair point) => ((PointPairList)Points).Add(point);
		public void RemovePoint(int nIndex) => ((PointPairList)Points).RemoveAt(nIndex);
		public void Clear() => ((PointPairList)Points).Clear();
		internal Axis GetXAxis(GraphPane pane) => IsX2Axis ? (Axis)pane.X2Axis : pane.XAxis;
		public Axis GetYAxis(GraphPane pane) => YAxisOf(pane, IsY2Axis, YAxisIndex);
		internal static Axis YAxisOf(GraphPane pane, bool bIsY2Axis, int nIndex)
		{
			if (bIsY2Axis) return pane.Y2AxisList.Count == 0 ? null : pane.Y2AxisList[Math.Max(0, Math.Min(nIndex, pane.Y2AxisList.Count - 1))];
			return pane.YAxisList.Count == 0 ? null : pane.YAxisList[Math.Max(0, Math.Min(nIndex, pane.YAxisList.Count - 1))];
		}
		public override string ToString() => Label.Text;
		/// <summary>Ranges of the valid points; bIgnoreInitial skips leading zero values, bIsBoundedRanges takes only
		/// points whose other coordinate lies inside the other axis' scale.</summary>
		public void GetRange(out double xMin, out double xMax, out double yMin, out double yMax, bool bIgnoreInitial, bool bIsBoundedRanges, GraphPane pane)
		{
			xMin = yMin = double.MaxValue; xMax = yMax = double.MinValue;
			Scale xScale = GetXAxis(pane).Scale, yScale = GetYAxis(pane)?.Scale;
			bool bStarted = !bIgnoreInitial;
			for (int i = 0; i < Points.Count; i++)
			{
				PointPair p = Points[i];
				if (p == null || p.IsInvalid || !(bStarted |= p.Y != 0)) continue;
				bool bInX = !bIsBoundedRanges || (p.X >= xScale.Min && p.X <= xScale.Max);
				bool bInY = !bIsBoundedRanges || yScale == null || (p.Y >= yScale.Min && p.Y <= yScale.Max);
				if (bInY) { xMin = Math.Min(xMin, p.X); xMax = Math.Max(xMax, p.X); }
				if (bInX) { yMin = Math.Min(yMin, p.Y); yMax = Math.Max(yMax, p.Y); }
			}
		}

		/// <summary>Pixel points of the curve, split where a point is missing.</summary>
		internal List<List<PointF>> PixelSegments(GraphPane pane)
		{
			List<List<PointF>> cSegments = new List<List<PointF>> { new List<PointF>() };
			Axis xAxis = GetXAxis(pane), yAxis = GetYAxis(pane);
			for (int i = 0; i < Points.Count && yAxis != null; i++)
			{
				PointPair p = Points[i];
				if (p == null || p.IsInvalid) { if (cSegments[cSegments.Count - 1].Count > 0) cSegments.Add(new List<PointF>()); continue; }
				cSegments[cSegments.Count - 1].Add(new PointF(Clamp(xAxis.Scale.Transform(p.X)), Clamp(yAxis.Scale.Transform(p.Y))));
			}
			return cSegments;
		}
		static float Clamp(float f) => Math.Max(-100000f, Math.Min(100000f, f));
		internal abstract void Draw(Graphics g, GraphPane pane, int nBar, int nBars);
		internal abstract void DrawLegendKey(Graphics g, RectangleF rect);
	}

	public class LineItem : CurveItem
	{
		public Line Line;
		public Symbol Symbol;
		public LineItem(string szLabel, IPointList points, Color color, SymbolType symbolType) : base(szLabel, points)
		{ Line = new Line(color); Symbol = new Symbol(symbolType, color); }
		public override Color Color { get => Line.Color; set { Line.Color = value; Symbol.Border.Color = value; } }
		internal override void Draw(Graphics g, GraphPane pane, int nBar, int nBars)
		{
			Axis yAxis = GetYAxis(pane);
			if (yAxis == null) return;
			float fBase = yAxis.IsVertical ? yAxis.Scale.Transform(Math.Min(yAxis.Scale.Min, yAxis.Scale.Max)) : 0;
			using (Pen p = new Pen(Line.Color, Line.Width))
				foreach (List<PointF> cPts in PixelSegments(pane))
				{
					if (Line.Fill.IsVisible && cPts.Count > 1)
					{
						List<PointF> cPoly = new List<PointF>(cPts) { new PointF(cPts[cPts.Count - 1].X, fBase), new PointF(cPts[0].X, fBase) };
						using (Brush b = Line.Fill.MakeBrush(pane.Chart.Rect)) g.FillPolygon(b, cPoly.ToArray());
					}
					if (Line.IsVisible && cPts.Count > 1) g.DrawLines(p, cPts.ToArray());
					foreach (PointF pt in cPts) Symbol.Draw(g, pt);
				}
		}
		internal override void DrawLegendKey(Graphics g, RectangleF r)
		{
			float fY = r.Top + r.Height / 2;
			if (Line.IsVisible) using (Pen p = new Pen(Line.Color, Line.Width)) g.DrawLine(p, r.Left, fY, r.Right, fY);
			Symbol.Draw(g, new PointF(r.Left + r.Width / 2, fY));
		}
	}

	public class BarItem : CurveItem
	{
		public Bar Bar;
		public BarItem(string szLabel, IPointList points, Color color) : base(szLabel, points) { Bar = new Bar(color); }
		public override Color Color { get => Bar.Fill.Color; set => Bar.Fill.Color = value; }
		internal override void Draw(Graphics g, GraphPane pane, int nBar, int nBars)
		{
			Axis yAxis = GetYAxis(pane);
			if (yAxis == null) return;
			List<PointF> cPts = new List<PointF>();
			PixelSegments(pane).ForEach(cPts.AddRange);
			float fDist = pane.Chart.Rect.Width / 4;
			for (int i = 1; i < cPts.Count; i++) if (Math.Abs(cPts[i].X - cPts[i - 1].X) > 0.5f) fDist = Math.Min(fDist, Math.Abs(cPts[i].X - cPts[i - 1].X));
			float fWidth = Math.Max(1, fDist * 0.75f / nBars);
			double fLow = Math.Min(yAxis.Scale.Min, yAxis.Scale.Max), fHigh = Math.Max(yAxis.Scale.Min, yAxis.Scale.Max);
			float fBase = yAxis.Scale.Transform(Math.Max(fLow, Math.Min(fHigh, 0)));
			foreach (PointF pt in cPts)
			{
				RectangleF r = RectangleF.FromLTRB(pt.X + (nBar - nBars / 2f) * fWidth, Math.Min(pt.Y, fBase), pt.X + (nBar + 1 - nBars / 2f) * fWidth, Math.Max(pt.Y, fBase));
				Bar.Fill.Draw(g, r);
				Bar.Border.Draw(g, r);
			}
		}
		internal override void DrawLegendKey(Graphics g, RectangleF r) { Bar.Fill.Draw(g, r); Bar.Border.Draw(g, r); }
	}

	public class CurveList : List<CurveItem>
	{
		/// <summary>Moves the curve at nIndex by nRelativePos places (kept inside the list); returns its new index.</summary>
		public int Move(int nIndex, int nRelativePos)
		{
			if (nIndex < 0 || nIndex >= Count) return -1;
			CurveItem c = this[nIndex];
			RemoveAt(nIndex);
			int nNew = Math.Max(0, Math.Min(Count, nIndex + nRelativePos));
			Insert(nNew, c);
			return nNew;
		}
	}
}
