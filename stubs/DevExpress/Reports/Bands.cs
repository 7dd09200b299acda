// Stand-in for the report bands of DevExpress.XtraReports.UI (Band, DetailBand, margin, page, report and group bands,
// DetailReportBand) of the commercial DevExpress library, written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public enum PageBreak { None, AfterBand }

	public enum MultiColumnMode { UseColumnCount }

	/// <summary>Column settings of a detail band (kept as set).</summary>
	public class MultiColumn
	{
		public MultiColumnMode Mode { get; set; }
	}

	/// <summary>A horizontal strip of a report holding controls; it is as high as HeightF or its lowest control.</summary>
	public class Band : XRControl
	{
		public PageBreak PageBreak { get; set; }

		/// <summary>Lays the band out at (fX, fY) and returns its height; a break after the band is marked.</summary>
		internal float RenderBand(RenderContext c, float fX, float fY)
		{
			if (!Visible)
			{
				return 0;
			}
			float fHeight = Math.Max(HeightF, RenderChildren(c, fX, fY));
			if (PageBreak == PageBreak.AfterBand)
			{
				c.Bricks.Add(new Brick { Rect = new RectangleF(fX, fY + fHeight, 0, 0) });
			}
			return fHeight;
		}
	}

	public class DetailBand : Band
	{
		public MultiColumn MultiColumn { get; } = new MultiColumn();
	}

	/// <summary>Its height is the report's top margin.</summary>
	public class TopMarginBand : Band { }

	/// <summary>Its height is the report's bottom margin.</summary>
	public class BottomMarginBand : Band { }

	/// <summary>Printed at the top of every page.</summary>
	public class PageHeaderBand : Band { }

	/// <summary>Printed at the bottom of every page.</summary>
	public class PageFooterBand : Band { }

	/// <summary>Printed once before everything else of the report body.</summary>
	public class ReportHeaderBand : Band { }

	/// <summary>Printed before the detail rows, and again at the top of the following pages when RepeatEveryPage.</summary>
	public class GroupHeaderBand : Band
	{
		public bool RepeatEveryPage { get; set; }
	}

	/// <summary>Printed after the detail rows.</summary>
	public class GroupFooterBand : Band { }

	/// <summary>Common part of reports and detail reports: bands and a data source whose rows repeat the detail band.</summary>
	public class XtraReportBase : Band
	{
		public XRControlCollection Bands { get { return Controls; } }
		public object DataSource { get; set; }

		/// <summary>Lays out report header, group headers, a detail band for each data row (followed by the detail
		/// reports by Level) and group footers from fY down; returns the height taken.</summary>
		internal float RenderBody(RenderContext c, float fX, float fY)
		{
			float fStart = fY;
			foreach (ReportHeaderBand objBand in Bands.OfType<ReportHeaderBand>())
			{
				fY += objBand.RenderBand(c, fX, fY);
			}
			foreach (GroupHeaderBand objBand in Bands.OfType<GroupHeaderBand>())
			{
				int nFirst = c.Bricks.Count;
				float fHeight = objBand.RenderBand(c, fX, fY);
				if (objBand.RepeatEveryPage && objBand.Visible)
				{
					c.Repeats.Add(new RepeatBlock { Start = fY, Height = fHeight, Bricks = c.Bricks.GetRange(nFirst, c.Bricks.Count - nFirst) });
				}
				fY += fHeight;
			}
			DataTable objTable = DataSource as DataTable;
			int nRow = 0;
			foreach (DataRow objRow in objTable != null ? objTable.Rows.Cast<DataRow>() : new DataRow[] { null })
			{
				c.Row = objRow;
				c.RowIndex = nRow++;
				foreach (DetailBand objBand in Bands.OfType<DetailBand>())
				{
					fY += objBand.RenderBand(c, fX, fY);
				}
				foreach (DetailReportBand objDetail in Bands.OfType<DetailReportBand>().Where(o => o.Visible).OrderBy(o => o.Level))
				{
					fY += objDetail.RenderBody(c, fX, fY);
				}
			}
			c.Row = null;
			foreach (GroupFooterBand objBand in Bands.OfType<GroupFooterBand>())
			{
				fY += objBand.RenderBand(c, fX, fY);
			}
			foreach (RepeatBlock objRepeat in c.Repeats.Where(r => r.End == 0))
			{
				objRepeat.End = fY;
			}
			return fY - fStart;
		}
	}

	/// <summary>A nested report body printed after the master's detail band, ordered by Level.</summary>
	public class DetailReportBand : XtraReportBase
	{
		public int Level { get; set; }
	}
}
