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
		public void AddCurves2DropDown(ZedGraphControl m_objZedGraph, ComboBoxEdit objDropDown)
		{
			if (m_objZedGraph != null && m_objZedGraph.MasterPane != null)
			{
				objDropDown.Properties.Items.Clear();
				int g_nSelectionIndex = 0;
				foreach (GraphPane g_objPane in m_objZedGraph.MasterPane.PaneList)
				{
					for (int i = 0; i < g_objPane.CurveList.Count; i++)
					{
						CurveSettings g_objCurSet = g_objPane.CurveList[i].Tag as CurveSettings;
						if (g_objCurSet != null)
							if (g_objCurSet.Type == WSCurveType.Graphic)
							{
								objDropDown.Properties.Items.Add(g_objCurSet.Name);
								if (g_objCurSet.IsActive)
									g_nSelectionIndex = objDropDown.Properties.Items.Count - 1;
							}
					}
				}

				objDropDown.SelectedIndex = g_nSelectionIndex;
			}
		}

		/// <summary>
		/// Das Anzeigen von assoziierten Grafikobjekten. Diese werden als Kurve dargestellt und ergeben sich
		/// aus ihrem jeweiligen Master-Datenpunkt.
		/// </summary>
		public static LineItem DrawAssociatedCurve(MSDataSet objMSDataSet, AddObject objCurAdd,
			CurveSettings objCS, bool doRedraw, GraphPane objCurPane)
		{
			if (objCurPane == null)
			{
				return null;
			}

			if (doRedraw)
			{
				objCurPane.CurveList.Remove(objMSDataSet.ActiveComponent.GetCurveItemByName(objCS.Name));
			}

			foreach (PointPair cObj in objCS.Points)
			{
				cObj.Tag = new DataTick(string.Empty, string.Empty, string.Empty);
			}

			LineItem g_Line = null;

			if (objCurPane == null)
				g_Line = objMSDataSet.ActiveComponent.ZedGraph.GraphPane.AddCurve(string.Empty, objCS.Points, objCS.LineColor);
			else
				g_Line = objCurPane.AddCurve(string.Empty, objCS.Points, objCS.LineColor);

			g_Line.IsSelectable = false;

			objCurAdd.AddClassObject = objCS;
			g_Line.Tag = objCurAdd;

			g_Line.Color = objCS.LineColor;
			g_Line.Line.Width = (float)objCS.Width;
			g_Line.Symbol.Type = objCS.Marker;
			g_Line.Line.Fill.Type = objCS.FillType;
			g_Line.Line.Fill.Color = objCS.FillColor;

			bool g_blsSecAxis; int g_nAxisIndex;
			string g_strColumn = objMSDataSet.GetColumnNameByMSID(objCS.LinkedMS.ID,
				objMSDataSet.ActiveContainer);
			objMSDataSet.ActiveComponent.GetAxisByName(g_strColumn, out g_blsSecAxis, out g_nAxisIndex);
			if (g_nAxisIndex != -1)
			{
				g_Line.IsY2Axis = g_blsSecAxis;
				g_Line.YAxisIndex = g_nAxisIndex;
			}

			objMSDataSet.ActiveComponent.ZedGraph.Invalidate();

			return g_Line;
		}

		#region Grafiken - Zeichnen - mit dem Maus - QuickDraw
		public static void DrawGraphObject(
			ZedGraphControl objZedGraph, GraphPane objActivePane, AddObject objAddObj,
			bool doRedraw, CurveSettings objHostCurve)
		{
			CurveSettings g_Curve = (CurveSettings)objAddObj.AddClassObject;

			if (g_Curve.Points.Count > 0)
			{
				PointPair g_Point = g_Curve.Points[0];
				double g_dPos = 1;
				double g_dY = g_Point.Y;
				if (objHostCurve != null)
				{
					g_dPos = (g_Point.Y - objHostCurve.YMinValue) /
					   (objHostCurve.YMaxValue - objHostCurve.YMinValue);

					if (objActivePane.YAxisList != null &&
						objActivePane.YAxisList[0] != null)
					{
						g_dY = (objActivePane.YAxisList[0].Scale.Max -
							objActivePane.YAxisList[0].Scale.Min) * g_dPos +
							objActivePane.YAxisList[0].Scale.Min;
					}
				}

				TextObj Va = new TextObj(g_Curve.TextLabel, g_Point.X, g_dY);
				Va.Location.AlignH = AlignH.Center;
				Va.Location.AlignV = AlignV.Bottom;

				Va.FontSpec.Fill = new Fill(g_Curve.FillColor, g_Curve.FillColor2, 45f);
				Va.FontSpec.Fill.Type = g_Curve.FillType;
				Va.FontSpec.Border.Color = g_Curve.LineColor;
				Va.FontSpec.StringAlignment = StringAlignment.Near;
				Va.FontSpec.FontColor = g_Curve.TextColor;
				Va.Tag = objAddObj;

				objActivePane.GraphObjList.Add(Va);
				objZedGraph.AxisChange();
				objZedGraph.Invalidate();
			}
		}
		#endregion
		#endregion
	}
}
