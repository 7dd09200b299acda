/*
 * Ribbon toolbar handlers for the graph tools of the current data set. They open single-instance
 * floating tool windows for line drawing, text labels and curve filling. They also change the
 * drawing order of the selected curve in every ZedGraph pane, flip axes, and validate and apply
 * axis minimum and maximum values. The remaining handlers toggle axis title and axis visibility
 * and switch the global mouse action. Most handlers find their target through
 * m_objCurDataSet.ActiveComponent and its CurrentCurve, or through the curve name selected in
 * rbbeActiveMS. Undo entries are registered only while
 * ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration is true. The Y min and Y max editors share the
 * m_bDummyUndo / m_fDummyUndo pair, so that a typed edit produces one undo entry and each spin
 * change produces its own.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

using ZedGraph;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Graphic;

namespace ValdeFen.WinComponents.BaseMenu
{
	public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
	{
		#region event handling
		#region tool bar for draw tools

		/// <summary>
		/// event handle for draw line
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">ItemClickEventArgs</param>
		private void btnDrawLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Stays true unless a dock panel already carries the line-draw title, so repeated
				// clicks open at most one line tool window; the loop does not break, so every
				// panel is checked.
				bool bRun = true;
				foreach (DockPanel objDockPanel in m_objDockManger.Panels)
				{
					if (objDockPanel.Text == ResWinComponents.dpDrawLine)
					{
						bRun = false;
					}
				}
				if (bRun)
				{
					//show line draw tool window
					LineDrawing objLineDrawControl = new LineDrawing(null, m_objCurDataSet);
					// Places the floating panel near the right edge of the primary screen's
					// working area, e.g. a 1920-pixel-wide area and a 300-pixel-wide control give
					// 1920 - 300 - 15 = 1605.
					int nLeft = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - objLineDrawControl.Size.Width - 15;
					DockPanel objDockPanel = this.m_objDockManger.AddPanel(new Point(nLeft, 10));
					objDockPanel.ClosedPanel += new DockPanelEventHandler(this.objDockPanel_ClosedPanel);
					// This title is what the duplicate check above compares against, so it must
					// stay equal to ResWinComponents.dpDrawLine.
					objDockPanel.Text = ResWinComponents.dpDrawLine;
					// DockingStyle.None leaves the panel floating instead of docked to an edge of
					// the host.
					objDockPanel.Dock = DockingStyle.None;
					objDockPanel.Controls.Add(objLineDrawControl);
					// InitHost is given the panel after the control has been added to it, and the
					// control's closing handler is attached to that same panel afterwards.
					objLineDrawControl.InitHost(objDockPanel);	
				    
					//fix close and window variables
					objDockPanel.ClosingPanel+=new DockPanelCancelEventHandler(objLineDrawControl.m_objHost_ClosingPanel);
					// The float size is the control size plus 5 pixels of width and 20 of height,
					// e.g. a 300×200 control gives a 305×220 panel.
					objDockPanel.FloatSize = new Size(objLineDrawControl.Size.Width + 5, objLineDrawControl.Size.Height+20);
				}
			}
			catch
			{}
		}

		/// <summary>
		/// handler for adding text to the graph pane
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">ItemClickEventArgs</param>
		private void btnAddLabel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Same single-instance check as the line tool, keyed on the text-label title.
				bool bRun = true;
				foreach (DockPanel objDockPanel in m_objDockManger.Panels)
				{
					if (objDockPanel.Text == ResWinComponents.dpTextLabel)
					{
						bRun = false;
					}
				}
				if (bRun)
				{
					//show add text tool window
					TextLabel objTextControl = new TextLabel(null, m_objCurDataSet);
					int nLeft = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - objTextControl.Size.Width - 15;
					DockPanel objDockPanel = this.m_objDockManger.AddPanel(new Point(nLeft, 10));
					objDockPanel.ClosedPanel += new DockPanelEventHandler(this.objDockPanel_ClosedPanel);
					// The title must stay equal to ResWinComponents.dpTextLabel for the duplicate
					// check above to find this panel.
					objDockPanel.Text = ResWinComponents.dpTextLabel;
					objDockPanel.Dock = DockingStyle.None;
					objDockPanel.Controls.Add(objTextControl);
					objTextControl.InitHost(objDockPanel);
					
					//fix close and window variables
					objTextControl.m_objHost.ClosingPanel += new DockPanelCancelEventHandler(objTextControl.m_objHost_ClosingPanel);
					// Same padding as the line tool: control width + 5, height + 20.
					objDockPanel.FloatSize = new Size(objTextControl.Size.Width + 5, objTextControl.Size.Height+20);
				}
			}
			catch
			{}
		}

#endregion 


#region control event handling

		/// <summary>
		/// handlers for moving curve
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">ItemClickEventArgs</param>
		private void cbMoveDataPoint_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// The state after the click decides the direction: checked enters move-data-point
				// mode, unchecked returns to no mouse action.
				if (((BarCheckItem)sender).Checked)
				{
					if ( m_objCurDataSet != null &&  m_objCurDataSet.ActiveComponent != null)
					{
						// The active component's handler is subscribed before the notification
						// below, so it receives the MoveDataPoint action; without an active
						// component the notification is still sent.
						ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
					}
					ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maMoveDataPoint);
					// The selected curve name from rbbeActiveMS travels with the action; a null
					// EditValue throws here and the empty catch ends the handler.
					ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, Config.MouseActions.MoveDataPoint, rbbeActiveMS.EditValue.ToString());
				}
				else
				{
					ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
					// None is announced while the handler is still attached, so the active
					// component sees the mode end before it is detached.
					ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, Config.MouseActions.None, rbbeActiveMS.EditValue.ToString());
					if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
					{
						// Unsubscribing with a fresh delegate works because delegate equality
						// compares target and method.
						ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// handler for fill area
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">ItemClickEventArgs</param>
		private void btnFillCurveToXAxis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Single-instance check for the fill-area window, keyed on its panel title.
				bool bRun = true;
				foreach (DockPanel objDockPanel in m_objDockManger.Panels)
				{
					if (objDockPanel.Text == ResWinComponents.dpFillArea)
					{
						bRun = false;
					}
				}
				if (bRun)
				{
					//show fill area tool window
					FillCurve2XAxis objFillControl = new FillCurve2XAxis(null, m_objCurDataSet);
					int nLeft = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - objFillControl.Size.Width - 15;
					DockPanel objDockPanel = this.m_objDockManger.AddPanel(new Point(nLeft, 10));
					objDockPanel.ClosedPanel += new DockPanelEventHandler(this.objDockPanel_ClosedPanel);
					objDockPanel.Text = ResWinComponents.dpFillArea;
					objDockPanel.Dock = DockingStyle.None;
					objDockPanel.Controls.Add(objFillControl);
					objFillControl.InitHost(objDockPanel);
					objDockPanel.FloatSize = new Size(objFillControl.Size.Width + 5, objFillControl.Size.Height+20);
				}
			}
			catch
			{}
		}

		/// <summary>
		/// move a curve to the back
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">ItemClickEventArgs</param>
		private void btnSend2Back_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Both indices stay -1 when no curve matches, and they are passed to undo
				// registration in that case as well.
				int nLastIndex = -1;
				int nCurIndex = -1;
				MoveCurve2Back(out nLastIndex, out nCurIndex);
				// The bool returned by MoveCurve2Back is not consulted; only the global undo flag
				// decides whether an entry is registered.
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
				{
					this.RegisterMove2Back4Undo(nLastIndex, nCurIndex);
				}		
			}
			catch
			{}
		}

		/// <summary>
		/// move curve to back
		/// </summary>
		/// <param name="nLastIndex">out last position</param>
		/// <param name="nCurIndex">out current position</param>
		/// <returns>true if a curve was moved</returns>
		private bool MoveCurve2Back(out int nLastIndex, out int nCurIndex)
		{
			bool bRetValue = false;
			nLastIndex = nCurIndex = -1;
			try
			{
				//get panes
				foreach (GraphPane objPane in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
				{
					// nCount is read once per pane; the break right after the move keeps the loop
					// from iterating the reordered list.
					int nCount = objPane.CurveList.Count;
					for (int i = 0; i < nCount; i++)
					{
						CurveItem objCurve = objPane.CurveList[i] as CurveItem;
						CurveSettings objCurveSettings = objCurve.Tag as CurveSettings;
						if (objCurveSettings != null)
						{
							// Curves are matched by their CurveSettings name against the ribbon's
							// active-curve selection; curves whose Tag holds no CurveSettings are
							// skipped.
							if (objCurveSettings.Name == this.rbbeActiveMS.EditValue.ToString())
							{
								// ZedGraph's CurveList.Move takes a relative offset, and earlier
								// list entries are drawn in front of later ones; an offset of the
								// curve count pushes the curve to the last index, e.g. index 1 in
								// a list of 4 moves by 4 and ends at index 3.
								objPane.CurveList.Move(i, nCount);
								nLastIndex = i;
								// nCurIndex records the offset passed to Move, not the resulting
								// index, and that offset is what undo registration receives.
								nCurIndex = nCount;
								bRetValue = true;
								break;
							}
						}
					}
				}
				// The graph is redrawn once after all panes, even when no curve moved.
				this.m_objCurDataSet.ActiveComponent.ZedGraph.Invalidate();
			}
			catch
			{}
			return bRetValue;
		}

		/// <summary>
		/// move a curve to the top
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">ItemClickEventArgs</param>
		private void btnSend2Front_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				int nLastIndex = -1;
				int nCurIndex = -1;
				MoveCurve2Front(out nLastIndex, out nCurIndex);
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
				{
					this.RegisterMove2Front4Undo(nLastIndex, nCurIndex);
				}
			}
			catch
			{}
		}

		/// <summary>
		/// move curve to front
		/// </summary>
		/// <param name="nLastIndex">last index</param>
		/// <param name="nCurIndex">current index</param>
		/// <returns>true if a curve was moved</returns>
		private bool MoveCurve2Front(out int nLastIndex, out int nCurIndex)
		{
			bool bRetValue = false;
			nLastIndex = nCurIndex = -1;
			try
			{
				//get panes
				foreach (GraphPane objPane in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
				{
					int nCount = objPane.CurveList.Count;
					for (int i = 0; i < nCount; i++)
					{
						// Same pane-by-pane search by active curve name as MoveCurve2Back.
						CurveItem objCurve = objPane.CurveList[i] as CurveItem;
						CurveSettings objCurveSettings = objCurve.Tag as CurveSettings;
						if (objCurveSettings != null)
						{
							if (objCurveSettings.Name == this.rbbeActiveMS.EditValue.ToString())
							{
								// An offset of -i brings the curve at index i to index 0, the
								// front of the drawing order, e.g. index 3 moves by -3 to 0; a
								// curve already at index 0 gets offset 0 and stays.
								objPane.CurveList.Move(i, -i);
								nLastIndex = i;
								// The negative offset, not the new index, is stored for the undo
								// registration.
								nCurIndex = -i;
								bRetValue = true;
								break;
							}
						}
					}
				}
				this.m_objCurDataSet.ActiveComponent.ZedGraph.Invalidate();
			}
			catch
			{}
			return bRetValue;
		}

		/// <summary>
		/// Move Curve to Position
		/// </summary>
		/// <param name="nNewIndex">New Index to Position</param>
		private void MoveCurve2Position(int nNewIndex)
		{
			try
			{
				//get panes
				foreach (GraphPane objPane in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
				{
					// nNewIndex is a relative offset as well; 0 would leave the curve in place, so
					// it becomes -999, which drives the curve to the front. The replacement
					// persists for every later pane.
					if (nNewIndex == 0)
					{
						nNewIndex = -999;
					}
					int nCount = objPane.CurveList.Count;
					for (int i = 0; i < nCount; i++)
					{
						CurveItem objCurve = objPane.CurveList[i] as CurveItem;
						CurveSettings objCurveSettings = objCurve.Tag as CurveSettings;
						if (objCurveSettings != null)
						{
							if (objCurveSettings.Name == this.rbbeActiveMS.EditValue.ToString())
							{
								objPane.CurveList.Move(i, nNewIndex);
								break;
							}
						}
					}
				}
				this.m_objCurDataSet.ActiveComponent.ZedGraph.Invalidate();
			}
			catch
			{}
		}

		/// <summary>
		/// flip axes and refresh values for the curve
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event argument</param>
		private void btnFlipCurve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// FlipCurrentAxis returns null when the current curve carries no CurveSettings,
				// and undo is registered only for a non-null result.
				CurveSettings objCS = this.FlipCurrentAxis();
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && objCS != null)
				{
					this.RegisterFlipAxisStatus4Undo();
				}
			}
			catch (Exception err)
			{
				throw err;
			}
		}

		/// <summary>
		/// flip both axis
		/// </summary>
		private CurveSettings FlipCurrentAxis()
		{
			CurveSettings objCS = null;
			try
			{
				// The flip is requested through a global notification keyed by the workspace ID
				// and the ID of the curve's LinkedMS.
				objCS = this.m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings; 
				if (objCS == null)
				{
					return null;
				}
				ValdeFenAPI.GlobalAPI.Notify_FlipCurve(this, this.m_objCurDataSet.WorkSpace.ID, objCS.LinkedMS.ID);
			}
			catch (ValdeFen.Common.ErrorException)
			{
				return objCS;
			}
			catch (Exception)
			{
			}
			// Any other exception also reaches this return, giving null only if it occurred before
			// objCS was assigned.
			return objCS;
		}

		/// <summary>
		/// flip axis for scatter plot
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">item click</param>
		private void btnFlipScatter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Only a scatter plot switches its axes; other component types leave the click
				// without effect.
				if (m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.ScatterPlot)
				{
					((ScatterPlot)m_objCurDataSet.ActiveComponent).switchAxis();
				}
			}
			catch (Exception err)
			{
				throw err;
			}
		}

		/// <summary>
		/// update statistics
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event argument</param>
		private void btnUpdateStatistic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Without a current data set the click does nothing; otherwise the data set raises
				// its statistic update with this component as sender.
				if (m_objCurDataSet != null)
				{
					m_objCurDataSet.Notify_StatisticUpdate(this);
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// update calculator
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event arguments</param>
		private void btnUpdateCalc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Same guard as the statistic update, here for the calculator notification.
				if (m_objCurDataSet != null)
				{
					m_objCurDataSet.Notify_UpdateCalculator(this);
				}
			}
			catch
			{ }
		}

#endregion


		/// <summary>
		/// handler for fixing the current axis
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event argument</param>
		private void cbFixYAxis_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Only GraphicPlot components take part in fixing the Y axis; for others the
				// toggle changes nothing and registers no undo.
				IWorkingComponent objWC = this.m_objCurDataSet.ActiveComponent;
				GraphicPlot objGraphPlot = objWC as GraphicPlot;
				if (objGraphPlot != null)
				{
					objGraphPlot.SwitchFixedYAxis(this.cbFixYAxis.Checked);
					// The editors' enabled state is read back from the active container's
					// IsFixedYAxis after the switch, so it follows the state the plot actually
					// ended up in.
					if (m_objCurDataSet.GetWCContainer(m_objCurDataSet.ActiveContainer).IsFixedYAxis)
					{
						this.rbbeYMax.Enabled = false;
						this.rbbeYMin.Enabled = false;
					}
					else
					{
						this.rbbeYMax.Enabled = true;
						this.rbbeYMin.Enabled = true;
					}
					//switch undo state
					if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
					{
						// Undo records the check box state after the switch has been applied.
						RegisterFixAxisStatus4Undo(cbFixYAxis.Checked);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Validates a new Y minimum from the spin editor and applies it to the Y-axis settings of
		/// a scatter plot or to the current curve's settings otherwise, keeping rbbeYMin and the
		/// data set listeners in step.
		/// </summary>
		private void speYMin_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				SpinEdit objYMin = sender as SpinEdit;
				CurveSettings objActiveCS = null;
				if (this.m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.ScatterPlot)
				{
					objActiveCS = ((ScatterPlot)this.m_objCurDataSet.ActiveComponent).GetYAxis();
				}
				else
				{
					//get current curveitem
					objActiveCS = this.m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
				}
				if (objActiveCS != null && rbbeYMin.EditValue != null)
				{
					// The maximum for the workspace is formatted with Config.IDP for the unit's
					// decimal places and parsed back, so the comparison uses the rounded maximum.
					string strMaxValueTmp = objActiveCS.GetMaxValue(this.m_objCurDataSet.WorkSpace.ID).ToString(Config.IDP(objActiveCS.LinkedMS.Unit.DecimalPlaces));
					// A minimum equal to or above the maximum is rejected by writing the last
					// accepted rbbeYMin value back into the editor; e.g. with maximum 10.0, typing
					// 12 restores the previous minimum.
					if (Convert.ToDouble(objYMin.EditValue) >= Convert.ToDouble(strMaxValueTmp))
					{
						objYMin.EditValue = Convert.ToDouble(this.rbbeYMin.EditValue.ToString());
					}
					else
					{
						// An accepted value goes to the settings first, then to the ribbon item,
						// then to listeners as a YAxisMin change.
						objActiveCS.YMinValue = Convert.ToDouble(objYMin.EditValue);
						this.rbbeYMin.EditValue = Convert.ToDouble(objYMin.EditValue);
						this.m_objCurDataSet.Notify_AxisRangeChanged(this, objActiveCS, Config.AxisValues.YAxisMin, Convert.ToDouble(objYMin.EditValue));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Registers an undo entry for each value change while m_bDummyUndo is true, that is while
		/// no typed edit is in progress; typed edits are collected by KeyPress and Leave instead.
		/// Only graphic plots register.
		/// </summary>
		private void speYMin_EditValueChanging(object sender, ChangingEventArgs e)
		{
			try
			{
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && this.m_bDummyUndo && this.m_objCurDataSet != null && m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot)
				{
					int nMS = this.m_objCurDataSet.GetMSIDByColumnName(this.rbbeActiveMS.EditValue.ToString());
					CurveItem objCI = this.m_objCurDataSet.ActiveComponent.GetCurveItemByName(this.rbbeActiveMS.EditValue.ToString());
					if (objCI == null)
					{
						return;
					}
					// A curve without CurveSettings in its Tag registers nothing; otherwise the
					// old and new minimum are paired with the curve's unchanged YMaxValue.
					CurveSettings objCS = objCI.Tag as CurveSettings;
					if (objCS == null)
					{
						return;
					}

					((GraphicPlot)m_objCurDataSet.ActiveComponent).RegisterMoveReferenceStatus4Undo(Convert.ToDouble(e.OldValue.ToString()), objCS.YMaxValue, Convert.ToDouble(e.NewValue.ToString()), objCS.YMaxValue);
				}
			}
			catch
			{}
		}

		/// <summary>
		/// After a typed edit, when m_bDummyUndo is false, focus loss registers one undo entry from
		/// the value saved at the first keystroke to the current minimum, with the maximum
		/// unchanged on both sides; e.g. 2 typed to 5 with maximum 10 gives (2, 10) → (5, 10).
		/// </summary>
		private void speYMin_Leave(object sender, EventArgs e)
		{
			try
			{
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && this.m_objCurDataSet != null && m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot && !this.m_bDummyUndo)
				{
					if (Convert.ToDouble(rbbeYMin.EditValue) != this.m_fDummyUndo)
					{
						double fMax = Convert.ToDouble(rbbeYMax.EditValue);
						// Resetting the flag lets later spin changes register again; when the
						// value did not change, this line is not reached and the flag stays false.
						this.m_bDummyUndo = true;
						((GraphicPlot)m_objCurDataSet.ActiveComponent).RegisterMoveReferenceStatus4Undo(this.m_fDummyUndo, fMax, Convert.ToDouble(rbbeYMin.EditValue), fMax);
					}
				}
			}
			catch
			{}
		}

		private void speYMin_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Only the first keystroke of an edit clears the flag and saves the current
				// rbbeYMin value as the undo start; later keystrokes keep that value until Leave
				// resets the flag.
				if (this.m_bDummyUndo)
				{
					this.m_bDummyUndo = false;
					this.m_fDummyUndo = Convert.ToDouble(rbbeYMin.EditValue);
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Mirror of the Y minimum handler: a maximum at or below the rounded minimum restores the
		/// last accepted rbbeYMax value.
		/// </summary>
		private void speYMax_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				SpinEdit objYMax = sender as SpinEdit;
				CurveSettings objActiveCS = null;
				if (this.m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.ScatterPlot)
				{
					objActiveCS = ((ScatterPlot)this.m_objCurDataSet.ActiveComponent).GetYAxis();
				}
				else
				{
					//get current curveitem
					objActiveCS = this.m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
				}
				if (objActiveCS != null && rbbeYMax.EditValue != null)
				{
					string strMinValueTmp = objActiveCS.GetMinValue(this.m_objCurDataSet.WorkSpace.ID).ToString(Config.IDP(objActiveCS.LinkedMS.Unit.DecimalPlaces));
					if (Convert.ToDouble(objYMax.EditValue) <= Convert.ToDouble(strMinValueTmp))
					{
						objYMax.EditValue = Convert.ToDouble(this.rbbeYMax.EditValue.ToString());
					}
					else
					{
						// Settings, ribbon item and YAxisMax listeners are updated in the same
						// order as for the minimum.
						objActiveCS.YMaxValue = Convert.ToDouble(objYMax.EditValue);
						this.rbbeYMax.EditValue = Convert.ToDouble(objYMax.EditValue);
						this.m_objCurDataSet.Notify_AxisRangeChanged(this, objActiveCS, Config.AxisValues.YAxisMax, Convert.ToDouble(objYMax.EditValue));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Spin-change undo for the maximum keeps the curve's YMinValue on both sides of the entry.
		/// </summary>
		private void speYMax_EditValueChanging(object sender, ChangingEventArgs e)
		{
			try
			{
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && this.m_bDummyUndo && this.m_objCurDataSet != null && this.m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot)
				{
					int nMS = this.m_objCurDataSet.GetMSIDByColumnName(this.rbbeActiveMS.EditValue.ToString());
					CurveItem objCI = this.m_objCurDataSet.ActiveComponent.GetCurveItemByName(this.rbbeActiveMS.EditValue.ToString());
					if (objCI == null)
					{
						return;
					}
					CurveSettings objCS = objCI.Tag as CurveSettings;
					if (objCS == null)
					{
						return;
					}
					((GraphicPlot)m_objCurDataSet.ActiveComponent).RegisterMoveReferenceStatus4Undo(objCS.YMinValue, Convert.ToDouble(e.OldValue.ToString()), objCS.YMinValue, Convert.ToDouble(e.NewValue.ToString()));
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Typed-edit undo for the maximum, using the start value saved by speYMax_KeyPress and the
		/// current minimum on both sides.
		/// </summary>
		private void speYMax_Leave(object sender, EventArgs e)
		{
			try
			{
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && this.m_objCurDataSet != null && m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot && !this.m_bDummyUndo)
				{
					if (Convert.ToDouble(rbbeYMax.EditValue) != this.m_fDummyUndo)
					{
						double fMin = Convert.ToDouble(rbbeYMin.EditValue);
						this.m_bDummyUndo = true;
						((GraphicPlot)m_objCurDataSet.ActiveComponent).RegisterMoveReferenceStatus4Undo(fMin, this.m_fDummyUndo, fMin, Convert.ToDouble(this.rbbeYMax.EditValue));
					}
				}
			}
			catch
			{}
		}

		private void speYMax_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Shares m_bDummyUndo and m_fDummyUndo with the Y minimum editor, so only one
				// typed edit is tracked at a time across the two editors.
				if (this.m_bDummyUndo)
				{
					this.m_bDummyUndo = false;
					this.m_fDummyUndo = Convert.ToDouble(rbbeYMax.EditValue);
				}
			}
			catch
			{}
		}

		/// <summary>
		/// X minimum handler: a scatter plot supplies its X-axis settings, and the value is checked
		/// against the rounded maximum as for Y.
		/// </summary>
		private void speXMin_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				SpinEdit objXMin = sender as SpinEdit;
				CurveSettings objActiveCS = null;
				if (this.m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.ScatterPlot)
				{
					objActiveCS = ((ScatterPlot)this.m_objCurDataSet.ActiveComponent).GetXAxis();
				}
				else
				{
					//get current curveitem
					objActiveCS = this.m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
				}                
				if (objActiveCS != null && rbbeXMin.EditValue != null)
				{
					string strMaxValueTmp = objActiveCS.GetMaxValue(this.m_objCurDataSet.WorkSpace.ID).ToString(Config.IDP(objActiveCS.LinkedMS.Unit.DecimalPlaces));
					if (Convert.ToDouble(objXMin.EditValue) >= Convert.ToDouble(strMaxValueTmp))
					{
						objXMin.EditValue = Convert.ToDouble(this.rbbeXMin.EditValue.ToString());
					}
					else
					{
						objActiveCS.YMinValue = Convert.ToDouble(objXMin.EditValue);
						this.rbbeXMin.EditValue = Convert.ToDouble(objXMin.EditValue);
						// Listeners receive the accepted value as an XAxisMin change.
						this.m_objCurDataSet.Notify_AxisRangeChanged(this, objActiveCS, Config.AxisValues.XAxisMin, Convert.ToDouble(objXMin.EditValue));
					}
				}
			}
			catch
			{
			}    
		}

		/// <summary>
		/// X maximum handler: a value at or below the rounded minimum restores the last accepted
		/// rbbeXMax value.
		/// </summary>
		private void speXMax_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				SpinEdit objXMax = sender as SpinEdit;
				CurveSettings objActiveCS = null;
				if (this.m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.ScatterPlot)
				{
					objActiveCS = ((ScatterPlot)this.m_objCurDataSet.ActiveComponent).GetXAxis();
				}
				else
				{
					//get current curveitem
					objActiveCS = this.m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
				}                
				if (objActiveCS != null && rbbeXMax.EditValue != null)
				{
					string strMinValueTmp = objActiveCS.GetMinValue(this.m_objCurDataSet.WorkSpace.ID).ToString(Config.IDP(objActiveCS.LinkedMS.Unit.DecimalPlaces));
					if (Convert.ToDouble(objXMax.EditValue) <= Convert.ToDouble(strMinValueTmp))
					{
						objXMax.EditValue = Convert.ToDouble(this.rbbeXMax.EditValue.ToString());
					}
					else
					{
						objActiveCS.YMaxValue = Convert.ToDouble(objXMax.EditValue);
						this.rbbeXMax.EditValue = Convert.ToDouble(objXMax.EditValue);
						// Listeners receive the accepted value as an XAxisMax change.
						this.m_objCurDataSet.Notify_AxisRangeChanged(this, objActiveCS, Config.AxisValues.XAxisMax, Convert.ToDouble(objXMax.EditValue));
					}
				}
			}
			catch
			{
			}    
		}

		/// <summary>
		/// event handler for update y axis range
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="objActiveCS">current curve settings</param>
		/// <param name="fYMax">y axis max value</param>
		/// <param name="fYMin">y axis min value</param>
		private void objAPI_Event_UpdateYAxisRange(object sender, CurveSettings objActiveCS, double fYMax, double fYMin)
		{
			// Applies a range pushed through the API: each bound is shown in its ribbon editor
			// formatted to the unit's decimal places and stored unrounded in the given settings,
			// maximum first.
			try
			{
				this.rbbeYMax.EditValue = fYMax.ToString(Config.IDP(objActiveCS.LinkedMS.Unit.DecimalPlaces));
				objActiveCS.YMaxValue = fYMax;
				this.rbbeYMin.EditValue = fYMin.ToString(Config.IDP(objActiveCS.LinkedMS.Unit.DecimalPlaces));
				objActiveCS.YMinValue = fYMin;
			}
			catch
			{}
		}

		#region check card events

		/// <summary>
		/// show or hide axis label
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event argument</param>
		private void cbShowTitle_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Undo is registered before the switch, with the new check state.
			try
			{
				//process undo
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
				{
					this.RegisterAxisTitelVisibilityStatus4Undo(cbShowTitle.Checked);
				}
				//switch new state
                SwitchVisStateOfTitel(cbShowTitle.Checked);
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// switch visibility state of the axis titel
        /// </summary>
        /// <param name="bNewStatus">the new status</param>
        private void SwitchVisStateOfTitel(bool bNewStatus)
        {
            try
            {
                // Title visibility is stored on the current curve's CurveSettings and applied
                // through UpdateYAxisOptions; other component types or curves without settings
                // stay unchanged.
                IWorkingComponent objWC = this.m_objCurDataSet.ActiveComponent;
                GraphicPlot objGraphPlot = objWC as GraphicPlot;
                if (objGraphPlot != null)
                {
                    CurveSettings objCS = this.m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
                    if (objCS != null)
                    {
                        objCS.doShowTitle = bNewStatus;
                        objGraphPlot.UpdateYAxisOptions(objCS);
                    }
                }
            }
            catch
            {
            }
        }


		/// <summary>
		/// show or hide axis
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event argument</param>
		private void cbShowAxis_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// As with the title, undo is registered before the axis visibility is switched.
			try
			{
				//process undo
				if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
				{
					this.RegisterAxisVisibilityStatus4Undo(this.cbShowAxis.Checked);
				}
				//switch new state
                SwitchVisStateOfAxis(cbShowAxis.Checked);
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// switch visibility state of the axis
        /// </summary>
        /// <param name="bNewStatus">the new status</param>
        private void SwitchVisStateOfAxis(bool bNewStatus)
        {
            try
            {
                // Axis visibility follows the same path as the title, through doShowAxis and
                // UpdateYAxisOptions.
                IWorkingComponent objWC = this.m_objCurDataSet.ActiveComponent;
                GraphicPlot objGraphPlot = objWC as GraphicPlot;
                if (objGraphPlot != null)
                {
                    CurveSettings objCS = this.m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
                    if (objCS != null)
                    {
                        objCS.doShowAxis = bNewStatus;
                        objGraphPlot.UpdateYAxisOptions(objCS);
                    }
                }
            }
            catch
            {
            }
        }

#endregion

		/// <summary>
		/// move zero reference for the graphic plot
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event argument</param>
		private void btnMoveZeroReference_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Moving the zero reference is offered only for graphic plots.
				if (this.m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicPlot)
				{
					// The active component's handler is attached only around this one
					// notification, so unlike move-data-point mode it is detached at once and does
					// not see later mouse-action changes.
					ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
					ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maMoveZeroReference);
					ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, Config.MouseActions.MoveZeroReference, rbbeActiveMS.EditValue.ToString());
					ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(m_objCurDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
				}
			}
			catch
			{}
		}
		#endregion
	}
}
