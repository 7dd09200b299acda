// Stand-in for ZedGraph (the charting library), written for ValdeFen: fonts, fills, borders, lines, symbols,
// labels, locations and the graph objects (text, box) with their drawing through System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZedGraph
{
	public class Fill
	{
		public Color Color = Color.White;
		public Color SecondaryValueGradientColor = Color.White;
		public FillType Type;
		Color m_objColor2 = Color.Empty;
		float m_fAngle;
		internal Fill() { }
		public Fill(Color color) { Color = color; Type = FillType.Solid; }
		public Fill(Color color1, Color color2, float fAngle) : this(color1) { m_objColor2 = color2; m_fAngle = fAngle; }
		public bool IsVisible { get => Type != FillType.None; set => Type = value ? FillType.Solid : FillType.None; }
		internal void Draw(Graphics g, RectangleF rect)
		{
			if (!IsVisible || rect.Width <= 0 || rect.Height <= 0) return;
			using (Brush b = MakeBrush(rect)) g.FillRectangle(b, rect);
		}
		internal Brush MakeBrush(RectangleF rect) => m_objColor2.IsEmpty || rect.Width <= 0 || rect.Height <= 0
			? (Brush)new SolidBrush(Color) : new LinearGradientBrush(rect, Color, m_objColor2, m_fAngle);
	}

	public class Border
	{
		public bool IsVisible = true;
		public Color Color = Color.Black;
		public float Width = 1;
		public DashStyle Style = DashStyle.Solid;
		internal Pen MakePen() => new Pen(Color, Width) { DashStyle = Style };
		internal void Draw(Graphics g, RectangleF rect)
		{
			if (!IsVisible) return;
			using (Pen p = MakePen()) g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
		}
	}

	public class FontSpec
	{
		public string Family = "Arial";
		public float Size = 10;
		public Color FontColor = Color.Black;
		public bool IsBold, IsItalic;
		internal float Angle;
		public StringAlignment StringAlignment = StringAlignment.Center;
		public Fill Fill = new Fill();
		public Border Border = new Border { IsVisible = false };
		internal Font MakeFont() => new Font(Family, Math.Max(1f, Size), (IsBold ? FontStyle.Bold : 0) | (IsItalic ? FontStyle.Italic : 0), GraphicsUnit.Point);
		internal SizeF Measure(Graphics g, string szText)
		{
			using (Font f = MakeFont()) return g.MeasureString(szText ?? "", f);
		}
		/// <summary>Draws the text so that the given alignment point of its box lies on pt; returns the box.</summary>
		internal RectangleF Draw(Graphics g, string szText, PointF pt, AlignH alignH, AlignV alignV)
		{
			SizeF s = Measure(g, szText);
			// Any nonzero Angle is handled as a quarter turn: the box only swaps width and height
			// and the text is turned by Angle inside it, whereas ZedGraph sizes the box for the
			// actual angle.
			if (Angle != 0) s = new SizeF(s.Height, s.Width);
			RectangleF box = new RectangleF(pt.X - (alignH == AlignH.Left ? 0 : alignH == AlignH.Center ? s.Width / 2 : s.Width),
				pt.Y - (alignV == AlignV.Top ? 0 : alignV == AlignV.Center ? s.Height / 2 : s.Height), s.Width, s.Height);
			Fill.Draw(g, box);
			Border.Draw(g, box);
			using (Font f = MakeFont())
			using (Brush b = new SolidBrush(FontColor))
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment, LineAlignment = StringAlignment.Center })
			{
				if (Angle == 0) { g.DrawString(szText, f, b, box, sf); return box; }
				GraphicsState st = g.Save();
				g.TranslateTransform(box.X + box.Width / 2, box.Y + box.Height / 2);
				g.RotateTransform(-Angle);
				g.DrawString(szText, f, b, new RectangleF(-box.Height / 2, -box.Width / 2, box.Height, box.Width), sf);
				g.Restore(st);
			}
			return box;
		}
	}

	public class Line
	{
		public Color Color = Color.Black;
		public float Width = 1;
		public bool IsVisible = true;
		public Fill Fill = new Fill();
		internal Line(Color color) { Color = color; }
	}

	public class Symbol
	{
		public SymbolType Type;
		internal float Size = 7;
		public Fill Fill = new Fill();
		public Border Border = new Border();
		internal Symbol(SymbolType type, Color color) { Type = type; Border.Color = color; Fill.Color = color; }
		internal void Draw(Graphics g, PointF pt)
		{
			if (Type == SymbolType.None) return;
			RectangleF r = new RectangleF(pt.X - Size / 2, pt.Y - Size / 2, Size, Size);
			if (Fill.IsVisible) using (Brush b = Fill.MakeBrush(r)) { if (Type == SymbolType.Circle) g.FillEllipse(b, r); else g.FillRectangle(b, r); }
			if (Border.IsVisible) using (Pen p = Border.MakePen()) { if (Type == SymbolType.Circle) g.DrawEllipse(p, r); else g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height); }
		}
	}

	public class Bar
	{
		public Fill Fill;
		public Border Border = new Border();
		internal Bar(Color color) { Fill = new Fill(color); }
	}

	public class Label
	{
		public string Text;
		public bool IsVisible = true;
		public FontSpec FontSpec = new FontSpec();
		internal Label(string szText) { Text = szText; }
	}

	public class Location
	{
		public double X, Y, Width, Height;
		public CoordType CoordinateFrame;
		public AlignH AlignH = AlignH.Left;
		public AlignV AlignV = AlignV.Top;
		public Location(double x, double y, CoordType coordType) { X = x; Y = y; CoordinateFrame = coordType; }
		public Location(double x, double y, CoordType coordType, AlignH alignH, AlignV alignV) : this(x, y, coordType) { AlignH = alignH; AlignV = alignV; }
		/// <summary>The pixel rectangle: in scale frames the height reaches down from Y, in fractions it grows downwards.</summary>
		internal RectangleF TransformRect(GraphPane pane)
		{
			// AlignH and AlignV are not used here, so X and Y always give the rectangle's top-left
			// corner, while ZedGraph shifts the box by the location's alignment.
			PointF p1 = pane.GeneralTransform(X, Y, CoordinateFrame);
			PointF p2 = pane.GeneralTransform(X + Width, CoordinateFrame == CoordType.ChartFraction ? Y + Height : Y - Height, CoordinateFrame);
			return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
		}
	}

	public abstract class GraphObj
	{
		public Location Location;
		public ZOrder ZOrder = ZOrder.A_InFront;
		public bool IsVisible = true;
		public bool IsClippedToChartRect;
		public object Tag;
		internal RectangleF m_objLastBox;
		protected GraphObj(Location loc) { Location = loc; }
		internal void Draw(Graphics g, GraphPane pane)
		{
			if (!IsVisible) return;
			GraphicsState st = g.Save();
			if (IsClippedToChartRect) g.SetClip(pane.Chart.Rect);
			// FindNearestObject tests only this stored box, so an object is found where it was
			// last drawn and never before its first draw, whereas ZedGraph works out the object's
			// box at the time of the test.
			m_objLastBox = DrawObj(g, pane);
			g.Restore(st);
		}
		protected abstract RectangleF DrawObj(Graphics g, GraphPane pane);
	}

	public class TextObj : GraphObj
	{
		public string Text;
		public FontSpec FontSpec = new FontSpec { Border = new Border() };
		public TextObj(string szText, double x, double y) : this(szText, x, y, CoordType.AxisXYScale) { }
		public TextObj(string szText, double x, double y, CoordType coordType)
			: base(new Location(x, y, coordType, AlignH.Center, AlignV.Center)) { Text = szText; }
		protected override RectangleF DrawObj(Graphics g, GraphPane pane) =>
			FontSpec.Draw(g, Text, pane.GeneralTransform(Location.X, Location.Y, Location.CoordinateFrame), Location.AlignH, Location.AlignV);
	}

	public class BoxObj : GraphObj
	{
		public Fill Fill = new Fill(Color.White);
		public Border Border = new Border();
		public BoxObj(double x, double y, double width, double height)
			: base(new Location(x, y, CoordType.AxisXYScale) { Width = width, Height = height }) { }
		public BoxObj(double x, double y, double width, double height, Color borderColor, Color fillColor)
			: this(x, y, width, height) { Border.Color = borderColor; Fill = new Fill(fillColor); }
		protected override RectangleF DrawObj(Graphics g, GraphPane pane)
		{
			RectangleF r = Location.TransformRect(pane);
			Fill.Draw(g, r);
			Border.Draw(g, r);
			return r;
		}
	}

	public struct PointD
	{
		public double X, Y;
		public PointD(double x, double y) { X = x; Y = y; }
	}

	/// <summary>A filled polygon of points in axis scale units.</summary>
	public class PolyObj : GraphObj
	{
		public PointD[] Points;
		public Fill Fill;
		public Border Border = new Border();
		public PolyObj(PointD[] points, Color borderColor, Color fillColor)
			: base(new Location(0, 0, CoordType.AxisXYScale)) { Points = points; Border.Color = borderColor; Fill = new Fill(fillColor); }
		protected override RectangleF DrawObj(Graphics g, GraphPane pane)
		{
			PointF[] pts = Array.ConvertAll(Points, p => pane.GeneralTransform(p.X, p.Y, Location.CoordinateFrame));
			// The fill is always plain Fill.Color, and fill and border are drawn even when their
			// IsVisible is false, unlike ZedGraph, which honours both flags and gradient fills.
			using (Brush b = new SolidBrush(Fill.Color)) g.FillPolygon(b, pts);
			using (Pen p = Border.MakePen()) g.DrawPolygon(p, pts);
			// With an empty box a PolyObj is never found by FindNearestObject, while ZedGraph
			// tests the point against the polygon itself.
			return RectangleF.Empty;
		}
	}

	public class GraphObjList : List<GraphObj> { }

	public class Legend
	{
		public bool IsVisible = true;
		public bool IsHStack = true;
		public LegendPos Position = LegendPos.Top;
		public Location Location = new Location(0, 0, CoordType.ChartFraction);
		public FontSpec FontSpec = new FontSpec();
		public Fill Fill = new Fill(Color.White);
		public Border Border = new Border();
		internal RectangleF m_objRect;
	}

	public class Chart
	{
		public RectangleF Rect { get; internal set; }
		public Fill Fill = new Fill(Color.White);
		internal Border Border = new Border();
	}
}
