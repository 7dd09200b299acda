// Stand-in for ZedGraph (the charting library), written for ValdeFen: the Windows Forms control that paints its
// master pane and handles zoom, pan, scroll bars, point values, the context menu and image export.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ZedGraph
{
	public struct ScrollRange
	{
		public bool IsScrollable;
	}

	public class ScrollRangeList : List<ScrollRange> { }

	public class ZedGraphControl : UserControl
	{
		public enum ContextMenuObjectState { Background }
		public delegate bool ZedMouseEventHandler(ZedGraphControl sender, MouseEventArgs e);
		public delegate void ZoomEventHandler(ZedGraphControl sender, ZoomState oldState, ZoomState newState);
		public delegate string PointValueHandler(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt);
		public delegate void ContextMenuBuilderEventHandler(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ContextMenuObjectState objState);
		public delegate void ScrollProgressHandler(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState);
		public delegate void ScrollDoneHandler(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState);

		public event ZedMouseEventHandler MouseDownEvent, MouseUpEvent;
		public event ZoomEventHandler ZoomEvent;
		public event PointValueHandler PointValueEvent;
		public event ContextMenuBuilderEventHandler ContextMenuBuilder;
		public event ScrollProgressHandler ScrollProgressEvent;
		public event ScrollDoneHandler ScrollDoneEvent;

		public MasterPane MasterPane = new MasterPane();
		public bool IsShowPointValues, IsShowContextMenu = true, IsEnableHZoom = true, IsEnableVZoom = true, IsEnableWheelZoom = true;
		public bool IsEnableHPan = true, IsEnableVPan = true, IsAutoScrollRange, IsScrollY2;
		public double ScrollGrace, ScrollMinX, ScrollMaxX, ScrollMinY, ScrollMaxY, ScrollMinY2, ScrollMaxY2;
		public ScrollRangeList YScrollRangeList = new ScrollRangeList();
		/// <summary>
		/// Never read: this control has no point editing, which ZedGraph offers through its edit
		/// modifier keys and buttons.
		/// </summary>
		public Keys EditModifierKeys;

		readonly HScrollBar m_objHScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, Maximum = 10000 };
		readonly VScrollBar m_objVScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false, Maximum = 10000 };
		readonly ToolTip m_objToolTip = new ToolTip();
		string m_szToolTip;
		GraphPane m_objDragPane;
		Point m_objDragStart, m_objDragEnd, m_objMenuPoint;
		bool m_bZooming, m_bPanning, m_bShowH, m_bShowV;
		ZoomState m_objDragState, m_objScrollState;

		public ZedGraphControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			Controls.Add(m_objHScroll);
			Controls.Add(m_objVScroll);
			m_objHScroll.Scroll += (s, e) => OnScrollBar(m_objHScroll, e);
			m_objVScroll.Scroll += (s, e) => OnScrollBar(m_objVScroll, e);
			ContextMenuStrip = new ContextMenuStrip();
			ContextMenuStrip.Opening += (s, e) => { e.Cancel = !IsShowContextMenu; if (!e.Cancel) BuildContextMenu(); };
			BuildContextMenu();
		}

		public GraphPane GraphPane
		{
			get => MasterPane.PaneList.Count > 0 ? MasterPane.PaneList[0] : null;
			set { if (MasterPane.PaneList.Count > 0) MasterPane.PaneList[0] = value; else MasterPane.PaneList.Add(value); }
		}
		public bool IsEnableZoom { set => IsEnableHZoom = IsEnableVZoom = value; }
		public bool IsShowHScrollBar { get => m_bShowH; set { m_objHScroll.Visible = m_bShowH = value; Invalidate(); } }
		public bool IsShowVScrollBar { get => m_bShowV; set { m_objVScroll.Visible = m_bShowV = value; Invalidate(); } }

		/// <summary>Recomputes the scale ranges of all panes from their curves.</summary>
		public void AxisChange()
		{
			SetMasterRect();
			MasterPane.AxisChange();
			UpdateScrollBars();
		}

		void SetMasterRect()
		{
			Rectangle r = ClientRectangle;
			MasterPane.Rect = new RectangleF(0, 0, Math.Max(1, r.Width - (m_bShowV ? m_objVScroll.Width : 0)),
				Math.Max(1, r.Height - (m_bShowH ? m_objHScroll.Height : 0)));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			SetMasterRect();
			MasterPane.Draw(e.Graphics);
			if (m_bZooming)
				using (Pen p = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
					e.Graphics.DrawRectangle(p, ZoomRect());
			if (m_objScrollState == null) UpdateScrollBars();
			base.OnPaint(e);
		}

		#region Zoom and pan
		Rectangle ZoomRect()
		{
			RectangleF c = m_objDragPane.Chart.Rect;
			int x1 = Math.Min(m_objDragStart.X, m_objDragEnd.X), x2 = Math.Max(m_objDragStart.X, m_objDragEnd.X);
			int y1 = Math.Min(m_objDragStart.Y, m_objDragEnd.Y), y2 = Math.Max(m_objDragStart.Y, m_objDragEnd.Y);
			if (!IsEnableHZoom) { x1 = (int)c.Left; x2 = (int)c.Right; }
			if (!IsEnableVZoom) { y1 = (int)c.Top; y2 = (int)c.Bottom; }
			return Rectangle.FromLTRB(x1, y1, x2, y2);
		}

		IEnumerable<Axis> ZoomAxes(GraphPane pane, bool bVertical) => bVertical
			? pane.YAxisList.Cast<Axis>().Concat(pane.Y2AxisList) : new Axis[] { pane.XAxis, pane.X2Axis };

		static void SetRange(Scale s, float fPix1, float fPix2)
		{
			double f1 = s.ReverseTransform(fPix1), f2 = s.ReverseTransform(fPix2);
			s.Min = Math.Min(f1, f2); s.Max = Math.Max(f1, f2);
		}

		void RaiseZoom(GraphPane pane, ZoomState oldState, ZoomState.StateType type)
		{
			pane.AxisChange();
			ZoomEvent?.Invoke(this, oldState, new ZoomState(pane, type));
			Invalidate();
		}

		public void ZoomOut(GraphPane pane)
		{
			if (pane == null || pane.ZoomStack.IsEmpty) return;
			ZoomState oldState = new ZoomState(pane, pane.ZoomStack.Top.Type);
			pane.ZoomStack.Pop(pane);
			RaiseZoom(pane, oldState, oldState.Type);
		}

		public void ZoomOutAll(GraphPane pane)
		{
			if (pane == null || pane.ZoomStack.IsEmpty) return;
			ZoomState oldState = new ZoomState(pane, pane.ZoomStack.Top.Type);
			pane.ZoomStack.PopAll(pane);
			RaiseZoom(pane, oldState, oldState.Type);
		}

		/// <summary>Back to automatic scales for every axis of the pane.</summary>
		public void RestoreScale(GraphPane pane)
		{
			if (pane == null) return;
			ZoomState oldState = new ZoomState(pane, ZoomState.StateType.Zoom);
			foreach (Axis a in ZoomAxes(pane, false).Concat(ZoomAxes(pane, true)))
				a.Scale.MinAuto = a.Scale.MaxAuto = a.Scale.MajorStepAuto = a.Scale.MinorStepAuto = true;
			pane.ZoomStack.Clear();
			RaiseZoom(pane, oldState, ZoomState.StateType.Zoom);
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			m_objMenuPoint = e.Location;
			if (MouseDownEvent != null && MouseDownEvent(this, e)) return;
			m_objDragPane = MasterPane.FindPane(e.Location);
			if (m_objDragPane == null || !m_objDragPane.Chart.Rect.Contains(e.Location)) return;
			m_objDragStart = m_objDragEnd = e.Location;
			bool bPan = e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control);
			if (bPan && (IsEnableHPan || IsEnableVPan)) m_bPanning = true;
			else if (e.Button == MouseButtons.Left && ModifierKeys == Keys.None && (IsEnableHZoom || IsEnableVZoom)) m_bZooming = true;
			if (m_bPanning || m_bZooming) m_objDragState = new ZoomState(m_objDragPane, m_bPanning ? ZoomState.StateType.Pan : ZoomState.StateType.Zoom);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_bZooming) { m_objDragEnd = e.Location; Invalidate(); return; }
			if (m_bPanning)
			{
				foreach (bool bVertical in new[] { false, true })
					if (bVertical ? IsEnableVPan : IsEnableHPan)
						foreach (Axis a in ZoomAxes(m_objDragPane, bVertical))
						{
							float fShift = bVertical ? m_objDragEnd.Y - e.Y : m_objDragEnd.X - e.X;
							SetRange(a.Scale, a.Scale.Transform(a.Scale.Min) + fShift, a.Scale.Transform(a.Scale.Max) + fShift);
						}
				m_objDragEnd = e.Location;
				Invalidate();
				return;
			}
			ShowPointValue(e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			bool bHandled = MouseUpEvent != null && MouseUpEvent(this, e);
			if (m_bZooming && !bHandled)
			{
				m_objDragEnd = e.Location;
				Rectangle r = ZoomRect();
				if (r.Width > 4 && r.Height > 4)
				{
					m_objDragPane.ZoomStack.Add(m_objDragState);
					if (IsEnableHZoom) foreach (Axis a in ZoomAxes(m_objDragPane, false)) SetRange(a.Scale, r.Left, r.Right);
					if (IsEnableVZoom) foreach (Axis a in ZoomAxes(m_objDragPane, true)) SetRange(a.Scale, r.Bottom, r.Top);
					RaiseZoom(m_objDragPane, m_objDragState, ZoomState.StateType.Zoom);
				}
			}
			else if (m_bPanning && !bHandled)
			{
				m_objDragPane.ZoomStack.Add(m_objDragState);
				RaiseZoom(m_objDragPane, m_objDragState, ZoomState.StateType.Pan);
			}
			m_bZooming = m_bPanning = false;
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			GraphPane pane = MasterPane.FindPane(e.Location);
			if (!IsEnableWheelZoom || pane == null || !pane.Chart.Rect.Contains(e.Location)) return;
			ZoomState oldState = pane.ZoomStack.Push(pane, ZoomState.StateType.WheelZoom);
			// Each wheel event scales the range about the pointer by 0.8 to zoom in or 1.25 to
			// zoom out. For example, 0..100 on pixels 100..600 with the pointer at 350 becomes
			// pixels 150..550, that is 10..90. ZedGraph steps by a tenth and by default zooms
			// about the chart's centre.
			float fFactor = e.Delta > 0 ? 0.8f : 1.25f;
			foreach (bool bVertical in new[] { false, true })
				if (bVertical ? IsEnableVZoom : IsEnableHZoom)
					foreach (Axis a in ZoomAxes(pane, bVertical))
					{
						float fAt = bVertical ? e.Y : e.X, f1 = a.Scale.Transform(a.Scale.Min), f2 = a.Scale.Transform(a.Scale.Max);
						SetRange(a.Scale, fAt + (f1 - fAt) * fFactor, fAt + (f2 - fAt) * fFactor);
					}
			RaiseZoom(pane, oldState, ZoomState.StateType.WheelZoom);
		}

		/// <summary>Shows the value of the curve point under the mouse as a tool tip.</summary>
		void ShowPointValue(Point pt)
		{
			string szText = null;
			GraphPane pane = MasterPane.FindPane(pt);
			if (IsShowPointValues && pane != null && pane.FindNearestPoint(pt, out CurveItem curve, out int i))
			{
				szText = PointValueEvent?.Invoke(this, pane, curve, i);
				if (szText == null)
				{
					Axis xAxis = curve.GetXAxis(pane);
					szText = curve.Label.Text + ": " + xAxis.Scale.FormatValue(pane, curve.Points[i].X, -1) + ", " + curve.Points[i].Y.ToString("G6");
				}
			}
			if (szText == m_szToolTip) return;
			m_szToolTip = szText;
			if (szText == null) m_objToolTip.Hide(this); else m_objToolTip.Show(szText, this, pt.X + 12, pt.Y + 12);
		}
		#endregion

		#region Context menu, clipboard, image
		void BuildContextMenu()
		{
			ContextMenuStrip.Items.Clear();
			GraphPane pane = MasterPane.FindPane(m_objMenuPoint) ?? GraphPane;
			Action<string, string, Action> add = (szTag, szText, action) =>
				ContextMenuStrip.Items.Add(new ToolStripMenuItem(szText, null, (s, e) => action()) { Name = szTag, Tag = szTag });
			// There are no Page Setup or Print entries, so a ContextMenuBuilder handler that looks
			// up items named page_setup or print finds none, unlike ZedGraph.
			add("copy", "Copy", () => Copy(true));
			add("save_as", "Save Image As...", SaveAs);
			add("show_val", "Show Point Values", () => IsShowPointValues = !IsShowPointValues);
			((ToolStripMenuItem)ContextMenuStrip.Items["show_val"]).Checked = IsShowPointValues;
			add("unzoom", "Un-Zoom", () => ZoomOut(pane));
			add("undo_all", "Undo All Zoom", () => ZoomOutAll(pane));
			add("set_default", "Set Scale to Default", () => RestoreScale(pane));
			// Always reports Background, whatever lies under the pointer, while ZedGraph passes
			// other states for a point over a chart or outside every pane.
			ContextMenuBuilder?.Invoke(this, ContextMenuStrip, m_objMenuPoint, ContextMenuObjectState.Background);
		}

		Bitmap GetImage() { SetMasterRect(); return MasterPane.GetImage(); }

		/// <summary>Puts the graph's image on the clipboard.</summary>
		public void Copy(bool bIsShowMessage)
		{
			Clipboard.SetImage(GetImage());
			if (bIsShowMessage) MessageBox.Show("Image Copied to ClipBoard");
		}

		/// <summary>Asks for a file name and saves the graph's image (png, jpg, bmp or gif by the extension).</summary>
		public void SaveAs()
		{
			// Only four formats are offered, and any other extension gets PNG data, while
			// ZedGraph's dialog also offers EMF and TIFF.
			using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PNG Format (*.png)|*.png|JPEG Format (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|Gif Format (*.gif)|*.gif", DefaultExt = "png" })
			{
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				string szExt = System.IO.Path.GetExtension(dlg.FileName).ToLowerInvariant();
				ImageFormat format = szExt == ".jpg" ? ImageFormat.Jpeg : szExt == ".bmp" ? ImageFormat.Bmp : szExt == ".gif" ? ImageFormat.Gif : ImageFormat.Png;
				using (Bitmap b = GetImage()) b.Save(dlg.FileName, format);
			}
		}
		#endregion

		#region Scroll bars
		/// <summary>The scrolled range of an axis: the fixed scroll range or (automatic) the data range, always holding the scale.</summary>
		void ScrollLimits(GraphPane pane, Axis a, double fFixedMin, double fFixedMax, out double fMin, out double fMax)
		{
			if (IsAutoScrollRange || fFixedMin >= fFixedMax) pane.DataRange(a, out fMin, out fMax);
			else { fMin = fFixedMin; fMax = fFixedMax; }
			double fGrace = (fMax - fMin) * ScrollGrace;
			fMin = Math.Min(fMin - fGrace, a.Scale.Min); fMax = Math.Max(fMax + fGrace, a.Scale.Max);
		}

		List<Tuple<Axis, double, double>> ScrollAxes(GraphPane pane, bool bVertical)
		{
			List<Tuple<Axis, double, double>> cAxes = new List<Tuple<Axis, double, double>>();
			if (!bVertical) cAxes.Add(Tuple.Create((Axis)pane.XAxis, ScrollMinX, ScrollMaxX));
			else
			{
				while (YScrollRangeList.Count < pane.YAxisList.Count) YScrollRangeList.Add(new ScrollRange { IsScrollable = YScrollRangeList.Count == 0 });
				for (int i = 0; i < pane.YAxisList.Count; i++)
					if (YScrollRangeList[i].IsScrollable) cAxes.Add(Tuple.Create((Axis)pane.YAxisList[i], i == 0 ? ScrollMinY : 0, i == 0 ? ScrollMaxY : 0));
				if (IsScrollY2) foreach (Y2Axis a in pane.Y2AxisList) cAxes.Add(Tuple.Create((Axis)a, ScrollMinY2, ScrollMaxY2));
			}
			return cAxes;
		}

		void UpdateScrollBars()
		{
			GraphPane pane = GraphPane;
			if (pane == null) return;
			foreach (ScrollBar bar in new ScrollBar[] { m_objHScroll, m_objVScroll })
			{
				List<Tuple<Axis, double, double>> cAxes = ScrollAxes(pane, bar == m_objVScroll);
				if (!(bar == m_objVScroll ? m_bShowV : m_bShowH) || cAxes.Count == 0) continue;
				Scale s = cAxes[0].Item1.Scale;
				ScrollLimits(pane, cAxes[0].Item1, cAxes[0].Item2, cAxes[0].Item3, out double fMin, out double fMax);
				double fRange = fMax - fMin <= 0 ? 1 : fMax - fMin;
				int nLarge = Math.Max(1, Math.Min(10000, (int)((s.Max - s.Min) / fRange * 10000)));
				int nValue = (int)((bar == m_objVScroll ? fMax - s.Max : s.Min - fMin) / fRange * 10000);
				bar.LargeChange = nLarge;
				bar.SmallChange = Math.Max(1, nLarge / 10);
				bar.Value = Math.Max(0, Math.Min(10000 - nLarge + 1, nValue));
			}
		}

		void OnScrollBar(ScrollBar bar, ScrollEventArgs e)
		{
			GraphPane pane = GraphPane;
			if (pane == null) return;
			if (m_objScrollState == null) m_objScrollState = new ZoomState(pane, ZoomState.StateType.Scroll);
			foreach (Tuple<Axis, double, double> t in ScrollAxes(pane, bar == m_objVScroll))
			{
				Scale s = t.Item1.Scale;
				ScrollLimits(pane, t.Item1, t.Item2, t.Item3, out double fMin, out double fMax);
				double fWindow = s.Max - s.Min, fPos = e.NewValue / 10000.0 * (fMax - fMin);
				if (bar == m_objVScroll) { s.Max = fMax - fPos; s.Min = s.Max - fWindow; }
				else { s.Min = fMin + fPos; s.Max = s.Min + fWindow; }
			}
			ZoomState newState = new ZoomState(pane, ZoomState.StateType.Scroll);
			if (e.Type == ScrollEventType.EndScroll) { ScrollDoneEvent?.Invoke(this, bar, m_objScrollState, newState); m_objScrollState = null; }
			else ScrollProgressEvent?.Invoke(this, bar, m_objScrollState, newState);
			Invalidate();
		}
		#endregion
	}
}
