/*
 * A DevExpress user control that adds nothing visible beyond its designer setup and serves as a
 * home for ZedGraph drawing helpers. One helper fills a combo box with the names of every
 * Graphic-type curve across all panes and preselects the active one. Another rebuilds an
 * associated curve as a LineItem, styles it from its CurveSettings and binds it to the Y axis of
 * its linked data column. A third places a text label at a graphic object's first point, mapping
 * its height from the host curve's range onto the pane's first Y axis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using ZedGraph;
using ValdeFen.Utilities;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.Graphic
{
	[CLSCompliant(true)]
	public class GraphicObject : XtraUserControl
	{
		#region variables

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region destructor
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose(true); the base call runs
			// either way.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		} 
		#endregion

		#region Designer

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphicObject));
			this.SuspendLayout();
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GraphicObject";
			this.ResumeLayout(false);

		}

		#endregion
		public GraphicObject()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region public functions
		/// <summary>
		/// Laden aller Grafikobjekte vor dem draufklapen einer Combobox für 
		/// HostInterpolator, HostSlicingCapability, HostSlopeChange usw.
		/// </summary>
		public void AddCurves2DropDown(ZedGraphControl objZedGraph, ComboBoxEdit objDropDown)
		{
			// With no graph or no master pane, the drop-down is left exactly as it was, old items
			// included.
			if (objZedGraph != null && objZedGraph.MasterPane != null)
			{
				objDropDown.Properties.Items.Clear();
				// Index 0 is the default; when several curves are active the last one found wins,
				// because the index is overwritten each time.
				int nSelectionIndex = 0;
				foreach (GraphPane objPane in objZedGraph.MasterPane.PaneList)
				{
					for (int i = 0; i < objPane.CurveList.Count; i++)
					{
						// Curves whose Tag is not a CurveSettings, or whose type is not Graphic,
						// are skipped and never listed.
						CurveSettings objCurSet = objPane.CurveList[i].Tag as CurveSettings;
						if (objCurSet != null)
							if (objCurSet.Type == WSCurveType.Graphic)
							{
								objDropDown.Properties.Items.Add(objCurSet.Name);
								if (objCurSet.IsActive)
									nSelectionIndex = objDropDown.Properties.Items.Count - 1;
							}
					}
				}

				// The index counts items in PaneList order across all panes, matching the order in
				// which they were added.
				objDropDown.SelectedIndex = nSelectionIndex;
			}
		}

		/// <summary>
		/// Das Anzeigen von assoziierten Grafikobjekten. Diese werden als Kurve dargestellt und ergeben sich
		/// aus ihrem jeweiligen Master-Datenpunkt.
		/// </summary>
		public static LineItem DrawAssociatedCurve(MSDataSet objMSDataSet, AddObject objCurAdd,
			CurveSettings objCS, bool doRedraw, GraphPane objCurPane)
		{
			// A missing pane returns null before any curve, tag or axis is touched.
			if (objCurPane == null)
			{
				return null;
			}

			if (doRedraw)
			{
				// On redraw the previous curve with the same name is removed first, so a redraw
				// replaces it instead of stacking a second copy.
				objCurPane.CurveList.Remove(objMSDataSet.ActiveComponent.GetCurveItemByName(objCS.Name));
			}

			foreach (PointPair cObj in objCS.Points)
			{
				// Every point's Tag is overwritten with an empty DataTick, replacing whatever the
				// points carried before.
				cObj.Tag = new DataTick(string.Empty, string.Empty, string.Empty);
			}

			LineItem objLine = null;

			if (objCurPane == null)
				objLine = objMSDataSet.ActiveComponent.ZedGraph.GraphPane.AddCurve(string.Empty, objCS.Points, objCS.LineColor);
			else
				objLine = objCurPane.AddCurve(string.Empty, objCS.Points, objCS.LineColor);

			objLine.IsSelectable = false;

			// The tag chain LineItem to AddObject to CurveSettings lets the curve's settings be
			// reached from the drawn item.
			objCurAdd.AddClassObject = objCS;
			objLine.Tag = objCurAdd;

			objLine.Color = objCS.LineColor;
			objLine.Line.Width = (float)objCS.Width;
			objLine.Symbol.Type = objCS.Marker;
			objLine.Line.Fill.Type = objCS.FillType;
			objLine.Line.Fill.Color = objCS.FillColor;

			bool bIsSecAxis; int nAxisIndex;
			// The axis is found through the column of the linked data point in the active
			// container; an index of -1 means no match and leaves the curve on the default Y axis.
			string strColumn = objMSDataSet.GetColumnNameByMSID(objCS.LinkedMS.ID,
				objMSDataSet.ActiveContainer);
			objMSDataSet.ActiveComponent.GetAxisByName(strColumn, out bIsSecAxis, out nAxisIndex);
			if (nAxisIndex != -1)
			{
				objLine.IsY2Axis = bIsSecAxis;
				objLine.YAxisIndex = nAxisIndex;
			}

			// Repaints the active component's graph control.
			objMSDataSet.ActiveComponent.ZedGraph.Invalidate();

			return objLine;
		}

		#region Grafiken - Zeichnen - mit dem Maus - QuickDraw
		public static void DrawGraphObject(
			ZedGraphControl objZedGraph, GraphPane objActivePane, AddObject objAddObj,
			bool doRedraw, CurveSettings objHostCurve)
		{
			// A hard cast, so an AddClassObject that is neither null nor a CurveSettings throws
			// InvalidCastException.
			CurveSettings objCurve = (CurveSettings)objAddObj.AddClassObject;

			// Nothing is drawn for an empty point list; only the first point anchors the label.
			if (objCurve.Points.Count > 0)
			{
				PointPair objPoint = objCurve.Points[0];
				// Without a host curve dPos goes unused and the label keeps the point's own Y.
				double dPos = 1;
				double dY = objPoint.Y;
				if (objHostCurve != null)
				{
					// Relative position within the host range, e.g. host 0..200 and Y 50 give
					// 0.25; on a first Y axis scaled 10..90 this becomes 80 * 0.25 + 10 = 30.
					dPos = (objPoint.Y - objHostCurve.YMinValue) /
					   (objHostCurve.YMaxValue - objHostCurve.YMinValue);

					if (objActivePane.YAxisList != null &&
						objActivePane.YAxisList[0] != null)
					{
						dY = (objActivePane.YAxisList[0].Scale.Max -
							objActivePane.YAxisList[0].Scale.Min) * dPos +
							objActivePane.YAxisList[0].Scale.Min;
					}
				}

				// Centred horizontally and bottom-aligned, so the label sits just above its
				// anchor.
				TextObj objText = new TextObj(objCurve.TextLabel, objPoint.X, dY);
				objText.Location.AlignH = AlignH.Center;
				objText.Location.AlignV = AlignV.Bottom;

				// The box is filled with a 45-degree gradient between the two fill colours.
				objText.FontSpec.Fill = new Fill(objCurve.FillColor, objCurve.FillColor2, 45f);
				objText.FontSpec.Fill.Type = objCurve.FillType;
				objText.FontSpec.Border.Color = objCurve.LineColor;
				objText.FontSpec.StringAlignment = StringAlignment.Near;
				objText.FontSpec.FontColor = objCurve.TextColor;
				objText.Tag = objAddObj;

				objActivePane.GraphObjList.Add(objText);
				// AxisChange recalculates the scales so the new label is laid out before the
				// repaint.
				objZedGraph.AxisChange();
				objZedGraph.Invalidate();
			}
		}
		#endregion
		#endregion
	}
}
