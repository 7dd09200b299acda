/*
 * Explicit IWorkingComponent members for the GraphicPlot graph window. Dispose does the teardown:
 * it restores the mouse action if move-point mode is on, unsubscribes from data-set, control and
 * GlobalAPI events, strips curves and point tags from every registered pane, switches off rule and
 * selection on the data set, disposes the graph control and the pane registry, and removes the
 * undo items tied to this component's ID. A flag turns any later Dispose call into a no-op. The
 * remaining members pass menu commands to the ZedGraph control, delegate XML config and expose the
 * component's fields.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using System.Data.OleDb;

using ZedGraph;
using ValdeFen.Utilities;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utils.KeyObject;
using ValdeFen.Utils.UndoAction;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.WinComponents.BaseMenu;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;

namespace ValdeFen.WinComponents.Graphic
{
	public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
	{
		#region IWorkingComponent Members

		void IWorkingComponent.Dispose()
		{
			// The flag is set only at the very end, so a Dispose that throws partway leaves it
			// false.
			if (m_IsDisposed)
			{
				return;
			}
			// restore cursor if switched
			if (BaseComp.Menu.cbMoveDataPoint.Checked)
			{
				GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
				GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Zoom, MSDataSet.ActiveComponent.CurrentCurve.Label.Text);
				GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(((IWorkingComponent)this).EventHandle_ChangeMouseAction);
			}

			#region detach event handlers

			// Each removal builds a new delegate for the same target and method, and delegate
			// equality lets it cancel the matching subscription; without these, the publishers
			// would keep this window referenced and keep calling it after close.
			m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_Handle_MSItemsChanged);
			m_objMSDataSet.Event_MSDataValueChanged -= new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);
			m_objMSDataSet.Event_AxisRangeChanged -= new Delegate_AxisRangeCanged(m_objMSDataSet_Event_AxisRangeChanged);
			m_objMSDataSet.Event_AddGraphPane -= new Delegate_AddGraphPane(m_objMSDataSet_Event_AddGraphPane);
			m_objMSDataSet.Event_PrepareClose -= new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);
			this.zedGraphControl1.ZoomEvent -= new ZedGraphControl.ZoomEventHandler(this.zedGraphControl1_ZoomEvent);
			this.zedGraphControl1.CursorChanged -= new System.EventHandler(this.zedGraphControl1_CursorChanged);
			this.zedGraphControl1.PointValueEvent -= new ZedGraphControl.PointValueHandler(this.zedGraphControl1_PointValueEvent);
			this.zedGraphControl1.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.zedGraphControl1_MouseMove);
			this.zedGraphControl1.MouseDownEvent -= new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl1_MouseDownEvent);
			this.zedGraphControl1.MouseWheel -= new MouseEventHandler(this.zedGraphControl1_MouseWheel);
			GlobalAPI.Event_DataSetPropertiesAxisUpdate -= new Delegate_DataSetPropertiesAxisUpdate(this.GlobalAPI_Event_DataSetPropertiesAxisUpdate);
			GlobalAPI.Event_GraphBackgroundChanged -= new Delegate_GraphBackgroundChanged(this.GlobalAPI_Event_GraphBackgroundChanged);
			GlobalAPI.Event_UpdateYAxisRange -= new Delegate_UpdateYAxisRange(this.GlobalAPI_Event_UpdateYAxisRange);
			GlobalAPI.Event_SelectedCurveChanged -= new Delegate_SelectedCurveChanged(this.GlobalAPI_Event_SelectedCurveChanged);
			GlobalAPI.Event_UnitChanged -= new Delegate_UnitChanged(this.GlobalAPI_Event_UnitChanged);
			GlobalAPI.Event_RuleStatusChanged -= new Delegate_RuleStatusChanged(this.GlobalAPI_Event_RuleStatusChanged);
			GlobalAPI.Event_SelectionStatusChanged -= new Delegate_SelectionStatusChanged(this.GlobalAPI_Event_SelectionStatusChanged);
			GlobalAPI.Event_SelectionDataRangeChanged -= new Delegate_SelectionDataRangeChanged(this.GlobalAPI_Event_SelectionDataRangeChanged);
			GlobalAPI.Event_FlipCurve -= new Delegate_FlipCurve(this.GlobalAPI_Event_FlipCurve);

			#endregion

			#region detach ScaleFormatEvent handlers
			// need to remove event handling, usually when the control is removed from
			// the window without being disposed. prevent memory leaks.

			GraphPane objPane;
			// Walks every pane in the registry; entries that are not a GraphPane are skipped.
			foreach (Guid key in m_cobjGraphPaneObject.KeyObjectList.Keys)
			{
				objPane = m_cobjGraphPaneObject.GetObject1(key) as GraphPane;

				if (objPane != null)
				{
					objPane.XAxis.ScaleFormatEvent -= new Axis.ScaleFormatHandler(XAxis_ScaleFormatEvent);

					for (int i = 0; i < objPane.CurveList.Count; i++)
					{
						// Points, curve tags and every point tag are cleared, so the panes hold no
						// references to curve settings or data ticks.
						objPane.CurveList[i].Clear();
						objPane.CurveList[i].Tag = null;
						for (int j = 0; j < objPane.CurveList[i].Points.Count; j++)
						{
							objPane.CurveList[i].Points[j].Tag = null;
						}
						objPane.CurveList[i].Points = null;
					}
					objPane.CurveList.Clear();
					objPane.Y2AxisList.Clear();
					objPane.YAxisList.Clear();
					objPane = null;
				}
			}

			#endregion

			#region set MSDataSet rule and selection for 'move point' inactive
			if (m_objMSDataSet != null)
			{
				m_objMSDataSet.IsRuleActive = false;
				m_objMSDataSet.IsSelectionActive = false;
			}

			#endregion

			#region dispose control, resources and undo items
			// Panes are cleaned before the control is disposed, and the registry is disposed and
			// nulled only after the loop, which still reads it.
			zedGraphControl1.Dispose();

			m_cobjGraphPaneObject.Dispose();
			m_cobjGraphPaneObject = null;

			// Undo items tied to this component's ID are removed, so undo no longer refers to the
			// closed window.
			UndoIDContainer cobjRemove = new UndoIDContainer();
			cobjRemove.WSCID = m_nComponentID;
			GlobalAPI.ValdeFenUndoThread.Notify_RemoveUndoItems(this,
				UndoClearTyp.AllDataSetRelatedUndoItems, cobjRemove);

			zedGraphControl1 = null;
			
			System.GC.Collect();

			base.Dispose();
			// Set after base.Dispose, so an exception thrown there leaves the component marked as
			// not disposed.
			m_IsDisposed = true;
			#endregion
		}

		void IWorkingComponent.SetTag(object tag)
		{
			m_objHost.Tag = tag;
		}

		void IWorkingComponent.MenuAction(WCMenuAction nMenuAction)
		{
			// Menu actions without a case are ignored.
			switch (nMenuAction)
			{
				case WCMenuAction.Copy:
					m_objZedGraph.Copy(false);
					break;
				case WCMenuAction.Save:
					this.SaveImage(null, null);
					break;
				case WCMenuAction.Reset:
					// Restores the main pane's saved scale.
					m_objZedGraph.RestoreScale(m_objZedGraph.GraphPane);
					break;
				case WCMenuAction.ZoomOut:
					m_objZedGraph.ZoomOutAll(m_objZedGraph.GraphPane);
					// After zooming all the way out, label positions are recomputed for the new
					// scale.
					this.AdaptLablePositions(m_objZedGraph.GraphPane);
					break;
				case WCMenuAction.ZoomIn:
					m_objZedGraph.ZoomOut(m_objZedGraph.GraphPane);
					break;
			}
		}

		XElement IWorkingComponent.GetEmptyXMLConfig()
		{
			return GetEmptyXMLConfig();
		}

		XElement IWorkingComponent.GetCurrentXMLConfig()
		{
			return GetCurrentXMLConfig();
		}

		GraphPane IWorkingComponent.GetPane()
		{
			// Null when the current pane ID is not registered or its object is not a GraphPane.
			return m_cobjGraphPaneObject.GetObject1(m_nCurPaneID) as GraphPane;
		}

		void IWorkingComponent.WorkOnAdditionalObjects()
		{
			this.WriteGraphPaneConfig();
		}

		void IWorkingComponent.FocusParent()
		{
			if (zedGraphControl1 != null)
			{
				zedGraphControl1.Focus();
			}
		}

		MSDataSet IWorkingComponent.WorkspaceDataSet
		{
			get
			{
				return m_objMSDataSet;
			}
		}

		CurveItem IWorkingComponent.CurrentCurve
		{
			get
			{
				return m_objCurrentCurve;
			}
			set
			{
				m_objCurrentCurve = value;
			}
		}

		ZedGraphControl IWorkingComponent.ZedGraph
		{
			get
			{
				return m_objZedGraph;
			}
		}

		MSDataSetComponents IWorkingComponent.Type
		{
			get
			{
				return m_objType;
			}
		}

		string IWorkingComponent.ParentText
		{
			get
			{
				// Throws NullReferenceException while the control has no parent.
				return this.Parent.Text;
			}
		}

		string IWorkingComponent.DefaultName
		{
			get
			{
				// For workspace "W1", container "C2" and a resource text "Graph", the name is
				// "W1-(C2)(Graph)".
				return string.Format("{0}-({1})({2})", m_objMSDataSet.WorkSpace.Name,
					m_objMSDataSet.GetWCContainer(m_nContainerID).Name, ResWinComponents.laGraphName);
			}
		}

		/// <summary>
		/// ID des Grafik-Fensters
		/// </summary>
		Guid IWorkingComponent.ComponentID
		{
			get
			{
				return m_nComponentID;
			}
		}

		/// <summary>
		/// ID des Grafik-Containers mit dem dieses Fenster assoziiert ist
		/// </summary>
		Guid IWorkingComponent.ContainerID
		{
			get
			{
				return m_nContainerID;
			}
		}

		#endregion

		#region class functions
		/// <summary>
		/// tmin and tmax both return the point's Y, so either one works as the key when taking a
		/// minimum or a maximum over points.
		/// </summary>
		static double tmin(ZedGraph.PointPair a)
		{
			return a.Y;
		}
		static double tmax(ZedGraph.PointPair a)
		{
			return a.Y;
		}
		#endregion
	}
}
