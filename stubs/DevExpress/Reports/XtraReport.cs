// Stand-in for DevExpress.XtraReports.UI.XtraReport (page layout, preview, printing and export) and its preview control
// of the commercial DevExpress library, written for ValdeFen from its callers; nothing is taken from the maker.
// Pages are laid out in hundredths of an inch, printed through System.Drawing.Printing and exported as page images.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UI
{
	/// <summary>A report: margin and page bands on every page, its body laid out over as many pages as it needs.</summary>
	public class XtraReport : XtraReportBase, ISupportInitialize
	{
		#region Members
		private int m_nPageWidth = 827, m_nPageHeight = 1169;
		private PaperKind m_nPaperKind = PaperKind.A4;
		#endregion

		#region Properties
		public bool Landscape { get; set; }
		public int PageWidth { get { return Landscape ? m_nPageHeight : m_nPageWidth; } set { if (Landscape) m_nPageHeight = value; else m_nPageWidth = value; } }
		public int PageHeight { get { return Landscape ? m_nPageWidth : m_nPageHeight; } set { if (Landscape) m_nPageWidth = value; else m_nPageHeight = value; } }
		public PaperKind PaperKind
		{
			get { return m_nPaperKind; }
			set
			{
				m_nPaperKind = value;
				if (value == PaperKind.A4)
				{
					m_nPageWidth = 827;
					m_nPageHeight = 1169;
				}
			}
		}
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
		public string Version { get; set; }
		public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
		public List<FormattingRule> FormattingRuleSheet { get; } = new List<FormattingRule>();
		/// <summary>The laid-out pages (CreateDocument fills them; pages of other reports may be added).</summary>
		public List<Page> Pages { get; } = new List<Page>();
		#endregion

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		#region Layout
		/// <summary>Lays the report out on pages of PageWidth x PageHeight.</summary>
		public void CreateDocument()
		{
			Pages.Clear();
			using (Bitmap objBmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(objBmp))
			{
				RenderContext c = new RenderContext { Report = this, Bricks = new List<Brick>(), Repeats = new List<RepeatBlock>(), Measure = g };
				float fTop = Bands.OfType<TopMarginBand>().Select(b => b.HeightF).DefaultIfEmpty(Margins.Top).First();
				float fBottom = PageHeight - Bands.OfType<BottomMarginBand>().Select(b => b.HeightF).DefaultIfEmpty(Margins.Bottom).First();
				float fHeader, fFooter, fDummy;
				List<Brick> lstFixed = PageBands<TopMarginBand>(c, 0, out fDummy);
				lstFixed.AddRange(PageBands<PageHeaderBand>(c, fTop, out fHeader));
				lstFixed.AddRange(PageBands<BottomMarginBand>(c, fBottom, out fDummy));
				List<Brick> lstFooter = PageBands<PageFooterBand>(c, 0, out fFooter);
				lstFixed.AddRange(lstFooter.Select(b => b.Move(fBottom - fFooter)));
				fBottom -= fFooter;

				RenderBody(c, Margins.Left, 0);

				Page objPage = null;
				float fStart = 0, fCursor = 0;
				bool bBreak = false;
				Action<float> NewPage = fY =>
				{
					objPage = new Page { m_fWidth = PageWidth, m_fHeight = PageHeight };
					objPage.m_lstBricks.AddRange(lstFixed);
					Pages.Add(objPage);
					fStart = fY;
					fCursor = fTop + fHeader;
					bBreak = false;
					foreach (RepeatBlock objRepeat in c.Repeats.Where(r => r.Start < fY && fY < r.End))
					{
						objPage.m_lstBricks.AddRange(objRepeat.Bricks.Select(b => b.Move(fCursor - objRepeat.Start)));
						fCursor += objRepeat.Height;
					}
				};
				foreach (Brick objBrick in c.Bricks.OrderBy(b => b.Rect.Y))
				{
					if (objBrick.Paint == null)
					{
						bBreak = objPage != null;
						continue;
					}
					if (objPage == null || bBreak || (objBrick.Rect.Bottom - fStart + fCursor > fBottom && objBrick.Rect.Y > fStart))
					{
						NewPage(objBrick.Rect.Y);
					}
					objPage.m_lstBricks.Add(objBrick.Move(fCursor - fStart));
				}
				if (objPage == null)
				{
					NewPage(0);
				}
			}
		}

		/// <summary>Lays out the bands of one kind at fY on their own (margin, page header and footer bands).</summary>
		private List<Brick> PageBands<T>(RenderContext c, float fY, out float fHeight) where T : Band
		{
			RenderContext objBand = new RenderContext { Report = this, Bricks = new List<Brick>(), Repeats = c.Repeats, Measure = c.Measure };
			fHeight = Bands.OfType<T>().Sum(b => b.RenderBand(objBand, Margins.Left, fY));
			return objBand.Bricks;
		}
		#endregion

		#region Preview, print, export
		/// <summary>Shows the pages in a preview window with print and export.</summary>
		public void ShowPreview()
		{
			Form objForm = new Form { Text = "Print Preview", Width = 900, Height = 1000 };
			objForm.Controls.Add(new DocumentViewer { Dock = DockStyle.Fill, DocumentSource = this });
			objForm.Show();
		}

		/// <summary>Prints the pages on the default printer.</summary>
		public void Print()
		{
			using (PrintDocument objDoc = CreatePrintDocument())
			{
				objDoc.Print();
			}
		}

		public void ExportToPdf(string szPath)
		{
			EnsureDocument();
			Page.ExportToPdf(Pages, szPath);
		}

		/// <summary>Writes all pages below each other into one image.</summary>
		public void ExportToImage(string szPath, ImageFormat objFormat)
		{
			EnsureDocument();
			Page.ExportToImage(Pages, szPath, objFormat);
		}

		internal void EnsureDocument()
		{
			if (Pages.Count == 0)
			{
				CreateDocument();
			}
		}

		/// <summary>A print document that draws the pages one by one (Graphics in hundredths of an inch).</summary>
		internal PrintDocument CreatePrintDocument()
		{
			EnsureDocument();
			PrintDocument objDoc = new PrintDocument();
			objDoc.DefaultPageSettings.Landscape = Landscape;
			objDoc.DefaultPageSettings.PaperSize = new PaperSize(m_nPaperKind.ToString(), m_nPageWidth, m_nPageHeight);
			int nPage = 0;
			objDoc.BeginPrint += (s, e) => nPage = 0;
			objDoc.PrintPage += (s, e) =>
			{
				Page.ToHundredths(e.Graphics);
				e.Graphics.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
				Pages[nPage].Draw(e.Graphics, nPage, Pages.Count);
				e.HasMorePages = ++nPage < Pages.Count;
			};
			return objDoc;
		}
		#endregion
	}
}

namespace DevExpress.XtraPrinting.Preview
{
	using DevExpress.XtraReports.UI;

	/// <summary>Shows the pages of a report below each other, with Print and Export (PDF, PNG) buttons.</summary>
	public class DocumentViewer : UserControl
	{
		private XtraReport m_objReport;
		private readonly PagePanel m_objPanel = new PagePanel { Dock = DockStyle.Fill };

		public DocumentViewer()
		{
			ToolStrip objBar = new ToolStrip();
			objBar.Items.Add("Print...", null, (s, e) => PrintReport());
			objBar.Items.Add("Export...", null, (s, e) => ExportReport());
			Controls.Add(m_objPanel);
			Controls.Add(objBar);
		}

		/// <summary>The report shown (laid out first when it has no pages yet).</summary>
		public object DocumentSource
		{
			get { return m_objReport; }
			set
			{
				m_objReport = (XtraReport)value;
				m_objReport.EnsureDocument();
				m_objPanel.SetPages(m_objReport.Pages);
			}
		}

		private void PrintReport()
		{
			try
			{
				using (PrintDialog objDialog = new PrintDialog { Document = m_objReport.CreatePrintDocument(), UseEXDialog = true })
				{
					if (objDialog.ShowDialog(this) == DialogResult.OK)
					{
						objDialog.Document.Print();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);
			}
		}

		private void ExportReport()
		{
			using (SaveFileDialog objDialog = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf|PNG (*.png)|*.png" })
			{
				if (objDialog.ShowDialog(this) == DialogResult.OK)
				{
					if (objDialog.FilterIndex == 1)
					{
						m_objReport.ExportToPdf(objDialog.FileName);
					}
					else
					{
						m_objReport.ExportToImage(objDialog.FileName, ImageFormat.Png);
					}
				}
			}
		}

		/// <summary>Scrolling area painting the visible pages at their real size.</summary>
		private class PagePanel : Panel
		{
			private List<Page> m_lstPages = new List<Page>();
			private float m_fScale = 0.96f;

			public PagePanel()
			{
				DoubleBuffered = true;
				AutoScroll = true;
				BackColor = Color.Gray;
			}

			public void SetPages(List<Page> lstPages)
			{
				m_lstPages = lstPages;
				using (Graphics g = CreateGraphics())
				{
					m_fScale = g.DpiX / 100f;
				}
				AutoScrollMinSize = new Size((int)(lstPages.Max(p => p.m_fWidth) * m_fScale) + 20, (int)lstPages.Sum(p => p.m_fHeight * m_fScale + 10) + 10);
				Invalidate();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				float fY = AutoScrollPosition.Y + 10;
				for (int i = 0; i < m_lstPages.Count; i++)
				{
					RectangleF objRect = new RectangleF(AutoScrollPosition.X + 10, fY, m_lstPages[i].m_fWidth * m_fScale, m_lstPages[i].m_fHeight * m_fScale);
					if (objRect.IntersectsWith(e.ClipRectangle))
					{
						e.Graphics.FillRectangle(Brushes.White, objRect);
						Page.ToHundredths(e.Graphics);
						e.Graphics.TranslateTransform(objRect.X / m_fScale, objRect.Y / m_fScale);
						m_lstPages[i].Draw(e.Graphics, i, m_lstPages.Count);
						e.Graphics.ResetTransform();
						e.Graphics.PageUnit = GraphicsUnit.Display;
					}
					fY += objRect.Height + 10;
				}
			}
		}
	}
}
