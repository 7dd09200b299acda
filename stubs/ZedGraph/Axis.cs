// Stand-in for ZedGraph (the charting library), written for ValdeFen: axes and their scales (ranges, steps,
// value<->pixel transforms, tick labels).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZedGraph
{
	public class Scale
	{
		double m_fMin, m_fMax = 1, m_fMajorStep = 0.2, m_fMinorStep = 0.05;
		internal Axis m_objAxis;
		internal float m_fPixMin, m_fPixMax = 1;
		internal bool MinAuto = true, MaxAuto = true, MajorStepAuto = true, MinorStepAuto = true;
		public FontSpec FontSpec = new FontSpec();
		public bool IsVisible = true;
		public bool IsReverse;
		public AlignP Align;
		internal Scale(Axis axis) { m_objAxis = axis; }
		public double Min { get => m_fMin; set { m_fMin = value; MinAuto = false; } }
		public double Max { get => m_fMax; set { m_fMax = value; MaxAuto = false; } }
		internal double MajorStep { get => m_fMajorStep; set { m_fMajorStep = value; MajorStepAuto = false; } }
		internal double MinorStep { get => m_fMinorStep; set { m_fMinorStep = value; MinorStepAuto = false; } }
		bool IsDate => m_objAxis.Type == AxisType.Date;
		double Range => m_fMax - m_fMin == 0 ? 1 : m_fMax - m_fMin;

		/// <summary>Pixel of a scale value (after the pane's layout).</summary>
		internal float Transform(double fValue) => (float)(m_fPixMin + (fValue - m_fMin) / Range * (m_fPixMax - m_fPixMin));
		/// <summary>Scale value of a pixel (after the pane's layout).</summary>
		internal double ReverseTransform(float fPixel) => m_fMin + (fPixel - m_fPixMin) / (m_fPixMax == m_fPixMin ? 1 : m_fPixMax - m_fPixMin) * Range;
		/// <summary>Sets the pixels of the low and the high end of the axis.</summary>
		internal void SetPixels(float fLow, float fHigh) { m_fPixMin = IsReverse ? fHigh : fLow; m_fPixMax = IsReverse ? fLow : fHigh; }

		/// <summary>Sets the automatic parts of the scale from the data range.</summary>
		internal void PickScale(double fDataMin, double fDataMax)
		{
			if (fDataMin > fDataMax) { fDataMin = 0; fDataMax = 1; }
			double fMin = MinAuto ? fDataMin : m_fMin, fMax = MaxAuto ? fDataMax : m_fMax;
			if (fMax <= fMin)
			{
				double d = fMin == 0 ? 1 : Math.Abs(fMin) * 0.1;
				if (MinAuto) fMin -= d;
				if (MaxAuto || fMax <= fMin) fMax = fMin + 2 * d;
			}
			double fStep = MajorStepAuto ? AutoStep(fMax - fMin) : m_fMajorStep;
			if (MinAuto) m_fMin = Math.Floor(fMin / fStep) * fStep;
			if (MaxAuto) m_fMax = Math.Ceiling(fMax / fStep) * fStep;
			UpdateSteps();
		}

		internal void UpdateSteps()
		{
			if (MajorStepAuto) m_fMajorStep = AutoStep(Range);
			if (MinorStepAuto) m_fMinorStep = m_fMajorStep / 5;
		}

		double AutoStep(double fRange)
		{
			fRange = Math.Abs(fRange);
			if (IsDate)
			{
				// Date steps here are fixed fractions of days, from one second to one year, using
				// mean month and year lengths (30.4375 and 365.25). Ticks therefore fall on
				// multiples of these from XL date zero, not on month or year starts as ZedGraph's
				// calendar-unit date steps do.
				double[] cfSteps = { 1 / 86400.0, 5 / 86400.0, 15 / 86400.0, 30 / 86400.0, 1 / 1440.0, 5 / 1440.0, 15 / 1440.0, 30 / 1440.0,
					1 / 24.0, 3 / 24.0, 6 / 24.0, 12 / 24.0, 1, 2, 7, 14, 30.4375, 91.3125, 182.625, 365.25 };
				foreach (double f in cfSteps) if (fRange / f <= 8) return f;
				return NiceStep(fRange / 365.25) * 365.25;
			}
			return NiceStep(fRange);
		}

		/// <summary>
		/// Aims at 7 steps and keeps 1, 2, 5 or 10 times a power of ten, switching at 1.5, 3.5 and
		/// 7.5. For a range of 21 the raw step 3 gives 2 in this stub. ZedGraph instead rounds the
		/// leading digit and moves up above 1, 2 and 5, so it gives 5.
		/// </summary>
		static double NiceStep(double fRange)
		{
			double fRaw = fRange / 7;
			if (!(fRaw > 0) || double.IsInfinity(fRaw)) return 1;
			double fMag = Math.Pow(10, Math.Floor(Math.Log10(fRaw))), fNorm = fRaw / fMag;
			return (fNorm < 1.5 ? 1 : fNorm < 3.5 ? 2 : fNorm < 7.5 ? 5 : 10) * fMag;
		}

		/// <summary>The values of the major (or minor) ticks inside the scale.</summary>
		internal List<double> TickValues(bool bMajor)
		{
			List<double> cfValues = new List<double>();
			double fStep = bMajor ? m_fMajorStep : m_fMinorStep, fLow = Math.Min(m_fMin, m_fMax), fHigh = Math.Max(m_fMin, m_fMax);
			if (!(fStep > 0) || (fHigh - fLow) / fStep > 500) return cfValues;
			for (double f = Math.Ceiling(fLow / fStep - 1e-9) * fStep; f <= fHigh + fStep * 1e-9; f += fStep) cfValues.Add(f);
			return cfValues;
		}

		internal string FormatValue(GraphPane pane, double fValue, int nIndex)
		{
			string szText = m_objAxis.RaiseScaleFormat(pane, fValue, nIndex);
			if (szText != null) return szText;
			if (IsDate)
				return XDate.XLDateToDateTime(fValue).ToString((m_fMajorStep >= 1 ? "d" : m_fMajorStep < 1 / 1440.0 ? "T" : Range > 1 ? "g" : "t"));
			int nDigits = Math.Max(0, Math.Min(15, 2 - (int)Math.Floor(Math.Log10(Math.Abs(m_fMajorStep)))));
			return Math.Round(fValue, nDigits).ToString("G");
		}
	}

	public class MinorGrid { public bool IsVisible; internal Color Color = Color.LightGray; }
	public class MajorGrid : MinorGrid { public bool IsZeroLine; public MajorGrid() { Color = Color.Gray; } }
	public class MajorTic { public bool IsInside, IsOpposite; internal float Size = 5; }
	public class MinorTic { public bool IsInside, IsOpposite; internal float Size = 2.5f; }

	public abstract class Axis
	{
		public delegate string ScaleFormatHandler(GraphPane pane, Axis axis, double val, int index);
		public event ScaleFormatHandler ScaleFormatEvent;
		public Label Title;
		public Scale Scale;
		public MajorGrid MajorGrid = new MajorGrid();
		public MinorGrid MinorGrid = new MinorGrid();
		public MajorTic MajorTic = new MajorTic();
		public MinorTic MinorTic = new MinorTic();
		public bool IsVisible = true;
		public Color Color = Color.Black;
		public AxisType Type;
		internal float m_fOffset, m_fSpace, m_fOverhang;
		protected Axis(string szTitle)
		{
			Scale = new Scale(this);
			Title = new Label(szTitle);
			Title.FontSpec.IsBold = true;
		}
		internal abstract bool IsVertical { get; }
		internal string RaiseScaleFormat(GraphPane pane, double fValue, int nIndex) => ScaleFormatEvent?.Invoke(pane, this, fValue, nIndex);

		/// <summary>Room the axis needs beside the chart: ticks, labels and title.</summary>
		internal float CalcSpace(Graphics g, GraphPane pane)
		{
			m_fSpace = m_fOverhang = 0;
			if (!IsVisible) return 0;
			Scale.UpdateSteps();
			float fLabel = 0;
			if (Scale.IsVisible)
			{
				List<double> cfValues = Scale.TickValues(true);
				for (int i = 0; i < cfValues.Count; i++)
				{
					SizeF s = Scale.FontSpec.Measure(g, Scale.FormatValue(pane, cfValues[i], i));
					fLabel = Math.Max(fLabel, IsVertical ? s.Width : s.Height);
					m_fOverhang = Math.Max(m_fOverhang, (IsVertical ? s.Height : s.Width) / 2);
				}
				if (cfValues.Count == 0) fLabel = Scale.FontSpec.Measure(g, "0").Height;
			}
			float fTitle = Title.IsVisible && !string.IsNullOrEmpty(Title.Text) ? Title.FontSpec.Measure(g, Title.Text).Height + 2 : 0;
			return m_fSpace = MajorTic.Size + 3 + fLabel + fTitle + 8;
		}

		/// <summary>Draws grid lines (bGrid) or axis line, ticks, labels and title.</summary>
		internal void Draw(Graphics g, GraphPane pane, bool bGrid)
		{
			if (!IsVisible) return;
			RectangleF c = pane.Chart.Rect;
			bool bLow = this is XAxis || this is YAxis;   // below or left of the chart
			float fSide = 1;
			if (!IsVertical) fSide = bLow ? 1 : -1; else fSide = bLow ? -1 : 1;
			float fBase = IsVertical ? (bLow ? c.Left - m_fOffset : c.Right + m_fOffset) : (bLow ? c.Bottom : c.Top);
			float fOpposite = IsVertical ? (bLow ? c.Right : c.Left) : (bLow ? c.Top : c.Bottom);
			Func<float, float, PointF> pt = (fAlong, fAcross) => IsVertical ? new PointF(fAcross, fAlong) : new PointF(fAlong, fAcross);
			List<double> cfMajor = Scale.TickValues(true);
			if (bGrid)
			{
				using (Pen pMinor = new Pen(MinorGrid.Color) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
					if (MinorGrid.IsVisible) foreach (double f in Scale.TickValues(false)) DrawAcross(g, pMinor, Scale.Transform(f), c, pt);
				using (Pen pMajor = new Pen(MajorGrid.Color) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
					if (MajorGrid.IsVisible) foreach (double f in cfMajor) DrawAcross(g, pMajor, Scale.Transform(f), c, pt);
				if (MajorGrid.IsZeroLine && Math.Min(Scale.Min, Scale.Max) < 0 && Math.Max(Scale.Min, Scale.Max) > 0)
					using (Pen p = new Pen(Color)) DrawAcross(g, p, Scale.Transform(0), c, pt);
				return;
			}
			using (Pen p = new Pen(Color))
			{
				float fLo = IsVertical ? c.Top : c.Left, fHi = IsVertical ? c.Bottom : c.Right;
				g.DrawLine(p, pt(fLo, fBase), pt(fHi, fBase));
				foreach (double f in Scale.TickValues(false))
					DrawTic(g, p, Scale.Transform(f), fBase, fOpposite, fSide, MinorTic.Size, MinorTic.IsInside, MinorTic.IsOpposite, pt);
				for (int i = 0; i < cfMajor.Count; i++)
				{
					float fPix = Scale.Transform(cfMajor[i]);
					DrawTic(g, p, fPix, fBase, fOpposite, fSide, MajorTic.Size, MajorTic.IsInside, MajorTic.IsOpposite, pt);
					if (Scale.IsVisible)
						Scale.FontSpec.Draw(g, Scale.FormatValue(pane, cfMajor[i], i), pt(fPix, fBase + fSide * (MajorTic.Size + 3)),
							IsVertical ? (fSide < 0 ? AlignH.Right : AlignH.Left) : AlignH.Center, IsVertical ? AlignV.Center : (fSide > 0 ? AlignV.Top : AlignV.Bottom));
				}
			}
			if (Title.IsVisible && !string.IsNullOrEmpty(Title.Text))
			{
				Title.FontSpec.Angle = IsVertical ? (bLow ? 90 : -90) : 0;
				float fMid = IsVertical ? (c.Top + c.Bottom) / 2 : (c.Left + c.Right) / 2;
				Title.FontSpec.Draw(g, Title.Text, pt(fMid, fBase + fSide * (m_fSpace - 6)), IsVertical ? (fSide < 0 ? AlignH.Left : AlignH.Right) : AlignH.Center,
					IsVertical ? AlignV.Center : (fSide > 0 ? AlignV.Bottom : AlignV.Top));
			}
		}

		static void DrawAcross(Graphics g, Pen p, float fPix, RectangleF c, Func<float, float, PointF> pt)
		{
			bool bVertical = pt(1, 0).Y == 1;
			if (bVertical ? fPix < c.Top - 0.5f || fPix > c.Bottom + 0.5f : fPix < c.Left - 0.5f || fPix > c.Right + 0.5f) return;
			g.DrawLine(p, pt(fPix, bVertical ? c.Left : c.Top), pt(fPix, bVertical ? c.Right : c.Bottom));
		}

		static void DrawTic(Graphics g, Pen p, float fPix, float fBase, float fOpposite, float fSide, float fSize, bool bInside, bool bOpposite, Func<float, float, PointF> pt)
		{
			g.DrawLine(p, pt(fPix, fBase), pt(fPix, fBase + fSide * fSize));
			if (bInside) g.DrawLine(p, pt(fPix, fBase), pt(fPix, fBase - fSide * fSize));
			if (bOpposite) g.DrawLine(p, pt(fPix, fOpposite), pt(fPix, fOpposite + fSide * fSize));
		}
	}

	public class XAxis : Axis { internal XAxis(string szTitle) : base(szTitle) { } internal override bool IsVertical => false; }
	public class X2Axis : Axis { internal X2Axis(string szTitle) : base(szTitle) { IsVisible = false; } internal override bool IsVertical => false; }
	public class YAxis : Axis { public YAxis() : this("Y Axis") { } public YAxis(string szTitle) : base(szTitle) { } internal override bool IsVertical => true; }
	public class Y2Axis : Axis { public Y2Axis(string szTitle) : base(szTitle) { IsVisible = false; } internal override bool IsVertical => true; }
	public class YAxisList : List<YAxis> { }
	public class Y2AxisList : List<Y2Axis> { }
}
