// Stand-in for the report controls of DevExpress.XtraReports.UI (XRControl, XRLabel, XRTable, XRPictureBox, XRPanel,
// XRPageInfo, XRSubreport, XRPageBreak, styles) of the commercial DevExpress library, written for ValdeFen from its callers;
// nothing is taken from the maker. Sizes are hundredths of an inch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	#region Helpers
	/// <summary>State of one layout run: the report whose styles apply, the current data row and the bricks made.</summary>
	internal class RenderContext
	{
		public XtraReport Report;
		public DataRow Row;
		public int RowIndex;
		public XRControlStyle Style;
		public List<Brick> Bricks;
		public List<RepeatBlock> Repeats;
		public Graphics Measure;
		private readonly Dictionary<Font, Font> m_dicFonts = new Dictionary<Font, Font>();

		/// <summary>The font sized in hundredths of an inch, so that it scales with the drawing units.</summary>
		public Font WorldFont(Font objFont)
		{
			Font objWorld;
			if (!m_dicFonts.TryGetValue(objFont, out objWorld))
			{
				m_dicFonts[objFont] = objWorld = new Font(objFont.FontFamily, objFont.SizeInPoints * 100 / 72, objFont.Style, GraphicsUnit.World);
			}
			return objWorld;
		}
	}

	/// <summary>A group header that is printed again at the top of each page up to the end of its report body.</summary>
	internal class RepeatBlock
	{
		public float Start, End, Height;
		public List<Brick> Bricks;
	}

	/// <summary>Which style properties a control uses (kept as set).</summary>
	public class StylePriority
	{
		public bool UseFont, UseTextAlignment, UseBorders, UsePadding, UseForeColor, UseBackColor;
	}

	/// <summary>The children of a control (bands of a report, rows of a table, cells of a row).</summary>
	public class XRControlCollection : IEnumerable<XRControl>
	{
		private readonly XRControl m_objOwner;
		private readonly List<XRControl> m_lstItems = new List<XRControl>();

		internal XRControlCollection(XRControl objOwner) { m_objOwner = objOwner; }

		public XRControl this[int nIndex] { get { return m_lstItems[nIndex]; } }

		public int Add(XRControl objControl)
		{
			if (m_lstItems.Contains(objControl))
			{
				return m_lstItems.IndexOf(objControl); // bands of a base report listed again by the derived one
			}
			objControl.Parent = m_objOwner;
			m_lstItems.Add(objControl);
			return m_lstItems.Count - 1;
		}

		public void AddRange(XRControl[] aControls)
		{
			foreach (XRControl objControl in aControls)
			{
				Add(objControl);
			}
		}

		public void SetChildIndex(XRControl objControl, int nIndex)
		{
			m_lstItems.Remove(objControl);
			m_lstItems.Insert(nIndex, objControl);
		}

		public IEnumerator<XRControl> GetEnumerator() { return m_lstItems.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_lstItems.GetEnumerator(); }
	}

	/// <summary>A named back and fore colour pair (even and odd table rows).</summary>
	public class XRControlStyle
	{
		public string Name { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
	}

	public class XRControlStyleSheet
	{
		private readonly Dictionary<string, XRControlStyle> m_dicStyles = new Dictionary<string, XRControlStyle>();
		public XRControlStyle this[string szName] { get { XRControlStyle objStyle; m_dicStyles.TryGetValue(szName ?? string.Empty, out objStyle); return objStyle; } }
		public void Add(XRControlStyle objStyle) { m_dicStyles[objStyle.Name] = objStyle; }
	}

	public class Formatting
	{
		public TextAlignment TextAlignment { get; set; }
	}

	/// <summary>A named formatting (kept as set).</summary>
	public class FormattingRule
	{
		public string Name { get; set; }
		public Formatting Formatting { get; } = new Formatting();
	}

	/// <summary>Binds a label's Text to a column of the report's data source.</summary>
	public class XRBindingCollection
	{
		internal string m_szDataMember;
		public void Add(string szPropertyName, object objDataSource, string szDataMember) { m_szDataMember = szDataMember; }
	}
	#endregion

	/// <summary>Base of all report elements: place, size and the look its children inherit.</summary>
	public class XRControl : Component
	{
		#region Members
		private static readonly Font s_objDefaultFont = new Font("Arial", 9.75f);
		private float m_fLeft, m_fTop, m_fWidth = 100, m_fHeight = 23;
		private Font m_objFont;
		internal Color? m_objForeColor, m_objBackColor;
		private Color? m_objBorderColor;
		private BorderSide? m_nBorders;
		private float? m_fBorderWidth;
		private TextAlignment? m_nTextAlignment;
		private PaddingInfo? m_objPadding;
		#endregion

		public XRControl() { Controls = new XRControlCollection(this); }

		#region Properties
		public string Name { get; set; }
		public virtual string Text { get; set; }
		public bool Visible { get; set; } = true;
		public XRControl Parent { get; internal set; }
		public XRControlCollection Controls { get; }
		public StylePriority StylePriority { get; } = new StylePriority();

		public float TopF { get { return m_fTop; } set { m_fTop = value; } }
		public float WidthF { get { return m_fWidth; } set { m_fWidth = value; } }
		public float HeightF { get { return m_fHeight; } set { m_fHeight = value; } }
		public int Width { get { return (int)m_fWidth; } set { m_fWidth = value; } }
		public int Height { get { return (int)m_fHeight; } set { m_fHeight = value; } }
		public PointF LocationF { get { return new PointF(m_fLeft, m_fTop); } set { m_fLeft = value.X; m_fTop = value.Y; } }
		public PointFloat LocationFloat { get { return new PointFloat(m_fLeft, m_fTop); } set { m_fLeft = value.X; m_fTop = value.Y; } }
		public Point Location { get { return Point.Round(LocationF); } set { LocationF = value; } }
		public SizeF SizeF { get { return new SizeF(m_fWidth, m_fHeight); } set { m_fWidth = value.Width; m_fHeight = value.Height; } }
		public Size Size { get { return Size.Round(SizeF); } set { SizeF = value; } }

		public Font Font { get { return m_objFont ?? Parent?.Font ?? s_objDefaultFont; } set { m_objFont = value; } }
		public Color ForeColor { get { return m_objForeColor ?? Parent?.ForeColor ?? Color.Black; } set { m_objForeColor = value; } }
		public Color BackColor { get { return m_objBackColor ?? Parent?.BackColor ?? Color.Transparent; } set { m_objBackColor = value; } }
		public Color BorderColor { get { return m_objBorderColor ?? Parent?.BorderColor ?? Color.Black; } set { m_objBorderColor = value; } }
		public BorderSide Borders { get { return m_nBorders ?? Parent?.Borders ?? BorderSide.None; } set { m_nBorders = value; } }
		public float BorderWidth { get { return m_fBorderWidth ?? Parent?.BorderWidth ?? 1; } set { m_fBorderWidth = value; } }
		public TextAlignment TextAlignment { get { return m_nTextAlignment ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; } set { m_nTextAlignment = value; } }
		public PaddingInfo Padding { get { return m_objPadding ?? Parent?.Padding ?? new PaddingInfo(); } set { m_objPadding = value; } }
		#endregion

		#region Layout
		/// <summary>Lays the control out with its top left corner at (fX, fY) and returns the height it takes.</summary>
		internal virtual float Render(RenderContext c, float fX, float fY)
		{
			AddBox(c, new RectangleF(fX, fY, m_fWidth, m_fHeight), null);
			return Math.Max(m_fHeight, RenderChildren(c, fX, fY));
		}

		/// <summary>Lays out the visible children; a child that grows pushes down the children below it. Returns the lowest bottom.</summary>
		internal float RenderChildren(RenderContext c, float fX, float fY)
		{
			List<Tuple<float, float>> lstDone = new List<Tuple<float, float>>();
			float fBottom = 0;
			foreach (XRControl objChild in Controls.Where(o => o.Visible).OrderBy(o => o.m_fTop).ThenBy(o => o.m_fHeight))
			{
				float fShift = lstDone.Where(t => t.Item1 <= objChild.m_fTop).Select(t => t.Item2 - t.Item1).Concat(new float[] { 0 }).Max();
				float fTop = objChild.m_fTop + fShift;
				float fHeight = objChild.Render(c, fX + objChild.m_fLeft, fY + fTop);
				lstDone.Add(Tuple.Create(objChild.m_fTop + objChild.m_fHeight, fTop + fHeight));
				fBottom = Math.Max(fBottom, fTop + fHeight);
			}
			return fBottom;
		}

		/// <summary>Adds a brick that fills the back colour, paints the content and draws the borders.</summary>
		internal void AddBox(RenderContext c, RectangleF objRect, Action<Graphics, RectangleF, int, int> fnContent)
		{
			Color objBack = m_objBackColor ?? c.Style?.BackColor ?? BackColor, objBorderColor = BorderColor;
			BorderSide nBorders = Borders;
			float fBorderWidth = BorderWidth;
			c.Bricks.Add(new Brick
			{
				Rect = objRect,
				Paint = (g, r, nPage, nPages) =>
				{
					if (objBack.A > 0)
					{
						using (Brush objBrush = new SolidBrush(objBack)) g.FillRectangle(objBrush, r);
					}
					fnContent?.Invoke(g, r, nPage, nPages);
					using (Pen objPen = new Pen(objBorderColor, fBorderWidth))
					{
						if ((nBorders & BorderSide.Left) != 0) g.DrawLine(objPen, r.Left, r.Top, r.Left, r.Bottom);
						if ((nBorders & BorderSide.Top) != 0) g.DrawLine(objPen, r.Left, r.Top, r.Right, r.Top);
						if ((nBorders & BorderSide.Right) != 0) g.DrawLine(objPen, r.Right, r.Top, r.Right, r.Bottom);
						if ((nBorders & BorderSide.Bottom) != 0) g.DrawLine(objPen, r.Left, r.Bottom, r.Right, r.Bottom);
					}
				}
			});
		}
		#endregion
	}

	/// <summary>A text box; its Text may come from a data column and it grows to its text.</summary>
	public class XRLabel : XRControl
	{
		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }
		public bool Multiline { get; set; }
		public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

		/// <summary>Text shown on a page (XRPageInfo puts in page numbers or the time).</summary>
		internal virtual string PageText(string szText, int nPage, int nPages) { return szText; }

		/// <summary>The bound column's value in the current data row, else Text.</summary>
		internal string BoundText(RenderContext c)
		{
			return (DataBindings.m_szDataMember != null && c.Row != null) ? Convert.ToString(c.Row[DataBindings.m_szDataMember]) : Text;
		}

		internal override float Render(RenderContext c, float fX, float fY)
		{
			string szText = BoundText(c);
			PaddingInfo objPad = Padding;
			float fHeight = HeightF;
			if (CanGrow && !string.IsNullOrEmpty(szText))
			{
				fHeight = Math.Max(fHeight, c.Measure.MeasureString(szText, c.WorldFont(Font), (int)Math.Max(1, WidthF - objPad.Left - objPad.Right)).Height + objPad.Top + objPad.Bottom);
			}
			RenderText(c, new RectangleF(fX, fY, WidthF, fHeight), szText);
			return fHeight;
		}

		/// <summary>Adds the label's box with its text inside the padding.</summary>
		internal void RenderText(RenderContext c, RectangleF objRect, string szText)
		{
			Font objFont = c.WorldFont(Font);
			Color objFore = m_objForeColor ?? c.Style?.ForeColor ?? ForeColor;
			PaddingInfo objPad = Padding;
			int nAlign = (int)TextAlignment;
			AddBox(c, objRect, (g, r, nPage, nPages) =>
			{
				using (Brush objBrush = new SolidBrush(objFore))
				using (StringFormat objFormat = new StringFormat { Alignment = (StringAlignment)(nAlign % 3), LineAlignment = (StringAlignment)(nAlign / 3) })
				{
					g.DrawString(PageText(szText, nPage, nPages), objFont, objBrush, new RectangleF(r.X + objPad.Left, r.Y + objPad.Top, r.Width - objPad.Left - objPad.Right, r.Height - objPad.Top - objPad.Bottom), objFormat);
				}
			});
		}
	}

	/// <summary>Prints "page / pages" or the time the document was made.</summary>
	public class XRPageInfo : XRLabel
	{
		private readonly DateTime m_dtCreated = DateTime.Now;
		public PageInfo PageInfo { get; set; }

		internal override string PageText(string szText, int nPage, int nPages)
		{
			return PageInfo == PageInfo.DateTime ? m_dtCreated.ToString() : string.Format("{0} / {1}", nPage + 1, nPages);
		}
	}

	/// <summary>A cell of a table row; its width share is Weight, or WidthF when no Weight is set.</summary>
	public class XRTableCell : XRLabel
	{
		public double Weight { get; set; } = double.NaN;
	}

	/// <summary>A row of a table; its height share is Weight, or HeightF when no Weight is set.</summary>
	public class XRTableRow : XRControl
	{
		public double Weight { get; set; } = double.NaN;
		public XRControlCollection Cells { get { return Controls; } }
	}

	/// <summary>A table: rows share its height, cells share its width; in a data band its rows take the even and odd styles.</summary>
	public class XRTable : XRControl
	{
		public string OddStyleName { get; set; }
		public string EvenStyleName { get; set; }
		public XRControlCollection Rows { get { return Controls; } }
		public void BeginInit() { }
		/// <summary>Grows the table to the rows added in code (rows without a Weight keep their own height).</summary>
		public void EndInit() { HeightF = Math.Max(HeightF, Rows.OfType<XRTableRow>().Where(r => double.IsNaN(r.Weight)).Sum(r => r.HeightF)); }

		internal override float Render(RenderContext c, float fX, float fY)
		{
			XRControlStyle objOldStyle = c.Style;
			if (c.Row != null)
			{
				c.Style = c.Report.StyleSheet[c.RowIndex % 2 == 0 ? EvenStyleName : OddStyleName] ?? objOldStyle;
			}
			AddBox(c, new RectangleF(fX, fY, WidthF, HeightF), null);
			List<XRTableRow> lstRows = Rows.OfType<XRTableRow>().Where(r => r.Visible).ToList();
			double fRowSum = lstRows.Sum(r => double.IsNaN(r.Weight) ? r.HeightF : r.Weight);
			foreach (XRTableRow objRow in lstRows)
			{
				float fHeight = (float)(HeightF * (double.IsNaN(objRow.Weight) ? objRow.HeightF : objRow.Weight) / fRowSum);
				List<XRTableCell> lstCells = objRow.Cells.OfType<XRTableCell>().Where(o => o.Visible).ToList();
				double fCellSum = lstCells.Sum(o => double.IsNaN(o.Weight) ? o.WidthF : o.Weight);
				float fLeft = fX;
				foreach (XRTableCell objCell in lstCells)
				{
					float fWidth = (float)(WidthF * (double.IsNaN(objCell.Weight) ? objCell.WidthF : objCell.Weight) / fCellSum);
					objCell.RenderText(c, new RectangleF(fLeft, fY, fWidth, fHeight), objCell.BoundText(c));
					fLeft += fWidth;
				}
				fY += fHeight;
			}
			c.Style = objOldStyle;
			return HeightF;
		}
	}

	/// <summary>Shows an image in its box as Sizing says.</summary>
	public class XRPictureBox : XRControl
	{
		public Image Image { get; set; }
		public ImageSizeMode Sizing { get; set; }

		internal override float Render(RenderContext c, float fX, float fY)
		{
			Image objImage = Image;
			ImageSizeMode nSizing = Sizing;
			AddBox(c, new RectangleF(fX, fY, WidthF, HeightF), (g, r, nPage, nPages) =>
			{
				if (objImage == null)
				{
					return;
				}
				float fDpi = objImage.HorizontalResolution > 0 ? objImage.HorizontalResolution : 96;  // Mono gives 0 for bitmaps made in memory
				SizeF objSize = new SizeF(objImage.Width * 100f / fDpi, objImage.Height * 100f / fDpi);
				if (nSizing == ImageSizeMode.StretchImage)
				{
					objSize = r.Size;
				}
				else if (nSizing == ImageSizeMode.ZoomImage)
				{
					float fZoom = Math.Min(r.Width / objSize.Width, r.Height / objSize.Height);
					objSize = new SizeF(objSize.Width * fZoom, objSize.Height * fZoom);
				}
				bool bCenter = nSizing == ImageSizeMode.ZoomImage || nSizing == ImageSizeMode.CenterImage;
				GraphicsState objState = g.Save();
				g.SetClip(r);
				g.DrawImage(objImage, bCenter ? r.X + (r.Width - objSize.Width) / 2 : r.X, bCenter ? r.Y + (r.Height - objSize.Height) / 2 : r.Y, objSize.Width, objSize.Height);
				g.Restore(objState);
			});
			return HeightF;
		}
	}

	/// <summary>A box holding other controls.</summary>
	public class XRPanel : XRControl
	{
	}

	/// <summary>Prints another report's body in place; its height is that of the printed body.</summary>
	public class XRSubreport : XRControl
	{
		public XtraReport ReportSource { get; set; }

		internal override float Render(RenderContext c, float fX, float fY)
		{
			if (ReportSource == null)
			{
				return 0;
			}
			RenderContext objSub = new RenderContext { Report = ReportSource, Bricks = c.Bricks, Repeats = c.Repeats, Measure = c.Measure };
			return ReportSource.RenderBody(objSub, fX, fY);
		}
	}

	/// <summary>Starts a new page at its place.</summary>
	public class XRPageBreak : XRControl
	{
		internal override float Render(RenderContext c, float fX, float fY)
		{
			c.Bricks.Add(new Brick { Rect = new RectangleF(fX, fY, 0, 0) });
			return 0;
		}
	}
}
