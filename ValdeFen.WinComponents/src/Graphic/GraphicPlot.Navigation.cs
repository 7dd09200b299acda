using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.Utils.KeyObject;
using ZedGraph;
using MouseActions = ValdeFen.Common.Config.MouseActions;

namespace ValdeFen.WinComponents.Graphic
{
	/// <summary>
	/// Summary description for GraphicPlot.
	/// </summary>
	public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
	{
		/// <summary>
		/// Gets an object containing all panes of the ZedGraphControl control
		/// </summary>
		public MSDataSet MSDataSet
		{
			get
			{
				return m_objMSDataSet;
			}
		}

		/// <summary>
		/// Gets or sets a switch indicating, whether the value of a data point may be modified or not.
		/// </summary>
		public bool MoveDataPoint
		{
			get
			{
				return m_bMovePoint;
			}
			set
			{
				m_bMovePoint = value;
			}
		}

		/// <summary>
		/// Is called when the cursor of the mouse is changed by a MouseEvent or a command of the user
		/// </summary>
		/// <param name="nExtMouseAction">Defines the new mouse cursor shape</param>
		/// <param name="szCurve">Defines the curve, for which the cursor shape is valid</param>
		void IWorkingComponent.EventHandle_ChangeMouseAction(object sender, MouseActions nExtMouseAction, string szCurve)
		{
			if(this.zedGraphControl1 != null)
			{
				// Point value tooltips are shown only when no mouse action is active. They would
				// interfere with dragging or rule actions.
				if(nExtMouseAction == MouseActions.Unknown)
					this.zedGraphControl1.IsShowPointValues = true;
				else
					this.zedGraphControl1.IsShowPointValues = false;

				this.m_nMouseAction = nExtMouseAction;
				// An empty curve name changes only the mouse mode and keeps the previously
				// associated curve, settings and curve item. A null name is not empty and is
				// passed to the lookups.
				if(szCurve != String.Empty)
				{
					this.m_szAssociatedCurve = szCurve;
					this.m_objActiveCS = this.GetCurveSettingsByName(szCurve);
					this.m_objCurrentCurve = ((IWorkingComponent)this).GetCurveItemByName(szCurve);
				}
			}
		}

		/// <summary>
		/// This method searches for the right CurveSettings object within the PaneList, which corresponds to the Name defined by the method's parameter list
		/// </summary>
		/// <param name="szCurve">Defines the curve, which is associated with the CurveSettings object, to be returned</param>
		/// <param name="bIsY2Member">Outputparameter: Indicates, whether or not the requested curve is linked to the X2Axis</param>
		/// <param name="nYIndex">Outputparameter: Indicates the linked Y-Axis</param>
		public void GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex)
		{
			#region Local Declarations
			List<ZedGraph.GraphPane> cobjGraphList;
			CurveSettings cobjCurveSettings;
			#endregion

			bIsY2Member = false;
			nYIndex = -1;

			cobjGraphList = this.GetGraphPaneList();
			if(cobjGraphList.Count == 0)
				return;

			
			foreach(GraphPane cobjGraph in cobjGraphList)
			{
				foreach(CurveItem cobjCurve in cobjGraph.CurveList)
				{
					cobjCurveSettings = cobjCurve.Tag as CurveSettings;
					// There is no early exit, so when several curves share a name, the last match
					// in pane order wins. If there is no match, the result stays false and -1.
					if(cobjCurveSettings != null && cobjCurveSettings.Name == szCurve)
					{
						bIsY2Member = cobjCurve.IsY2Axis;
						nYIndex = cobjCurve.YAxisIndex;
					}
				}
			}
		}

		/// <summary>
		/// This method returns the correct CurveItem out of a list of PaneLists, which corresponds to the Name, which is defined in the method's parameter list
		/// </summary>
		/// <param name="szCurveName">Defines the object which is provided with the CurveItem object to be returned</param>
		/// <returns>Returns the CurveItem object, which stands in relationship to the object defined in the method's parameter list</returns>
		CurveItem IWorkingComponent.GetCurveItemByName(string szCurveName)
		{
			#region Local Declarations
			List<ZedGraph.GraphPane> cobjPaneList;
			CurveSettings cobjCS;
			AddObject cobjAddObject;
			CurveSettings cobjCurveSettings;
			#endregion

			// Null is returned while the control has no current GraphPane.
			if(zedGraphControl1.GraphPane != null)
			{
				cobjPaneList = this.GetGraphPaneList();
				if(cobjPaneList.Count == 0)
					return null;

				foreach(GraphPane cobjGraph in cobjPaneList)
				{
					foreach(CurveItem cobjCurve in cobjGraph.CurveList)
					{
						// The Tag holds either the CurveSettings itself or an AddObject wrapping
						// one. The first match in pane order is returned.
						if(cobjCurve.Tag != null)
						{
							if((cobjCS = cobjCurve.Tag as CurveSettings) != null)
							{
								if(cobjCS.Name == szCurveName)
									return cobjCurve;
							}
							else if((cobjAddObject = cobjCurve.Tag as AddObject) != null)
							{
								if((cobjCurveSettings = cobjAddObject.AddClassObject as CurveSettings) != null && cobjCurveSettings.Name == szCurveName)
									return cobjCurve;
							}
						}
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Gets or sets pane identifier
		/// </summary>
		public Guid PaneID
		{
			get
			{
				return this.m_nCurPaneID;
			}
			set
			{
				this.m_nCurPaneID = value;
			}
		}
		/// <summary>
		/// Gets or sets container for graphic panes
		/// </summary>
		public KeyObjectClass PaneContainer
		{
			get
			{
				return this.m_cobjGraphPaneObject;
			}
			set
			{
				this.m_cobjGraphPaneObject = value;
			}
		}

		#region NamedEvents

		public event Delegate_GetCoordinates Event_GetCoordinates
		{
			// Synchronized on an instance accessor locks on this object for the duration of the
			// add or remove.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				bw += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				bw -= value;
			}
		}
		#endregion

		/// <summary>
		/// This method calculates the closest x-position from the current x-position to the left or right side of the graphic's pane container
		/// </summary>
		/// <param name="fCurrentPosition">Defines the current x-position of the user</param>
		/// <param name="bIsToLeft">Indicates, whether the closest x-position is within the left side or the right side from the current position</param>
		/// <returns>Returns a double value defining the calculated x-position</returns>
		double FindNearestXPosition(double fCurrentPosition, bool bIsToLeft)
		{
			// The rule's current X position serves as the reference.
			return FindNearestXPosition(fCurrentPosition, m_fXRulePosition, bIsToLeft);
		}

		/// <summary>
		/// This method calculates the closest x-position from a reference position to the left or right side of the graphic's pane container
		/// </summary>
		/// <param name="fCurrentPosition">Defines the current x-position of the user</param>
		/// <param name="fReference">Defines the x-position from which to calculate the closest position</param>
		/// <param name="bIsToLeft">Indicates, whether the closest x-position is within the left side or the right side from the current position</param>
		/// <returns>Returns a double value defining the calculated x-position</returns>
		double FindNearestXPosition(double fCurrentPosition, double fReference, bool bIsToLeft)
		{
			#region Local Declarations
			double fXPosition;
			List<double> objTempStart;
			#endregion

			fXPosition = fCurrentPosition;
			try
			{
				objTempStart = new List<double>();
				foreach(Guid nGuid in this.m_cobjGraphPaneObject.KeyObjectList.Keys)
				{
					GraphPane primaryPane = this.m_cobjGraphPaneObject.GetObject1(nGuid) as GraphPane;
					if(primaryPane != null)
					{
						foreach(CurveItem cobjItem in  primaryPane.CurveList)
						{
							if(bIsToLeft == true)
							{
								// The comparison is strict, so a point lying exactly on the
								// reference is skipped and repeated key presses keep moving. A
								// curve whose Points is not a PointPairList throws here, and the
								// catch then returns fCurrentPosition.
								var v = from a in ((PointPairList) cobjItem.Points).ToArray().OrderByDescending(a => a.X)
													   where a.X - fReference < 0
														 select a.X;
								if(v != null && v.Count() > 0)
									objTempStart.Add(v.Max());
							}
							else
							{
								var v = from a in ((PointPairList)cobjItem.Points).ToArray().OrderBy(a => a.X)
													   where a.X - fReference > 0
													   select a.X;
								if(v != null && v.Count() > 0)
									objTempStart.Add(v.Min());
							}
						}
					}
				}

				// Across all curves, the nearest point on the left is the largest candidate and
				// the nearest on the right is the smallest. For example, with reference 10 and
				// curves holding X {8,9,12} and {7,11}, left gives 9 and right gives 11. If no
				// curve has a point strictly on that side, fCurrentPosition is returned unchanged.
				if(objTempStart.Count > 0 && bIsToLeft != false)
					fXPosition = objTempStart.Max();
				else if(objTempStart.Count > 0 && bIsToLeft != true)
					fXPosition = objTempStart.Min();
			}
			catch { }

			return fXPosition;
		}

		/// <summary>
		/// This method executes the code to create a new box object being visualized within the graphic
		/// </summary>
		/// <param name="nPaneID">Defines the pane, to which the box object is linked</param>
		/// <returns>Returns the box object to be visualized within the graphic</returns>
		BoxObj CreateSelectionObject(Guid nPaneID)
		{
			try
			{
				GraphPane cobjPane = this.m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
				// Null is returned without adding anything when the pane is unknown or has no Y
				// axis. Any exception also returns null.
				if(cobjPane == null)
					return null;

				if(cobjPane.YAxisList == null || cobjPane.YAxisList.Count == 0)
					return null;

				// Any earlier box for this pane is removed first, so each pane holds at most one
				// selection box.
				if(this.m_cobjPane2Selection.Contains(nPaneID))
				{
					cobjPane.GraphObjList.Remove((BoxObj)this.m_cobjPane2Selection[nPaneID]);
					this.m_cobjPane2Selection.Remove(nPaneID);
				}

				double xSize = this.m_objRightSelection - this.m_objLeftSelection;
				double ySize = ((Axis)cobjPane.YAxisList[0]).Scale.Max - ((Axis) cobjPane.YAxisList[0] ).Scale.Min;

				// The box's top-left corner is (left selection, Y maximum), and its height is the
				// full first-axis range. For example, a selection of 5..8 on a scale of 0..100
				// gives a box at (5,100) with width 3 and height 100.
				BoxObj cobjSelectionBox = new BoxObj((double)this.m_objLeftSelection, ((Axis) cobjPane.YAxisList[0] ).Scale.Max, xSize, ySize);
				cobjSelectionBox.Fill = new Fill(Color.LightBlue);
				cobjSelectionBox.Border.IsVisible = false;
				cobjSelectionBox.ZOrder = ZOrder.C_BehindChartBorder;
				cobjSelectionBox.IsClippedToChartRect = true;
				cobjSelectionBox.Location.CoordinateFrame =  CoordType.AxisXYScale;
				cobjPane.GraphObjList.Add(cobjSelectionBox);

				return cobjSelectionBox;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// This method removes all box objects from all panes of the object ZedGraphControl
		/// </summary>
		void RemoveAllSelections()
		{
			#region Local Declarations
			GraphPane cobjPane;
			BoxObj cobjSelectionBox;
			#endregion
			try
			{
				foreach(Guid nPaneID in this.m_cobjPane2Selection.Keys)
				{
					cobjPane = this.m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
					if(cobjPane != null)
					{
						cobjSelectionBox = this.m_cobjPane2Selection[nPaneID] as BoxObj;
						if(cobjSelectionBox != null)
						{
							cobjPane.GraphObjList.Remove(cobjSelectionBox);
						}
					}
				}
				// The map is cleared after the loop because removing entries while enumerating its
				// keys is not allowed.
				this.m_cobjPane2Selection.Clear();
			}
			catch{ }
		}

		void AddSelection2AllPanes()
		{
			#region Local Declarations
			Guid nPaneID;
			BoxObj cobjSelectionBox;
			#endregion

			try
			{

				foreach(GraphPane cobjPane in this.zedGraphControl1.MasterPane.PaneList)
				{
					// Only panes that hold curves and have a known pane ID get a selection box.
					if(cobjPane.CurveList.Count > 0)
					{
						nPaneID = this.GetPaneID(cobjPane);
						if(nPaneID != Guid.Empty)
						{
							if(this.m_cobjPane2Selection.Contains(nPaneID))
							{
								cobjPane.GraphObjList.Remove(this.m_cobjPane2Selection[nPaneID] as BoxObj);
								this.m_cobjPane2Selection.Remove(nPaneID);
							}

							// The result can be null, and null is stored as the entry. Readers of
							// the map use "as BoxObj" and skip such entries.
							cobjSelectionBox = this.CreateSelectionObject(nPaneID);
							this.m_cobjPane2Selection.Add(nPaneID, cobjSelectionBox);
						}
					}
				}
			}
			catch{ }
		}

		void AdaptSelectionHeight()
		{
			#region Local Declarations
			GraphPane cobjPane;
			BoxObj cobjSelectionBox;
			double xSize;
			double ySize;
			#endregion

			try
			{
				foreach(Guid nPaneID in this.m_cobjPane2Selection.Keys)
				{
					cobjPane = this.m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
					if(cobjPane != null)
					{
						cobjSelectionBox = this.m_cobjPane2Selection[nPaneID] as BoxObj;
						if(cobjPane.YAxisList == null || cobjPane.YAxisList.Count == 0 || cobjSelectionBox == null)
							return;

						xSize = (double)this.m_objRightSelection - (double)this.m_objLeftSelection;
						ySize = ((Axis) cobjPane.YAxisList[0]).Scale.Max - ((Axis) cobjPane.YAxisList[0]).Scale.Min;
                                        
						cobjSelectionBox.Location.X = (double)this.m_objLeftSelection;
						cobjSelectionBox.Location.Y = ((Axis) cobjPane.YAxisList[0]).Scale.Max;
						cobjSelectionBox.Location.Width = xSize;
						cobjSelectionBox.Location.Height = ySize;

					}
				}
			}
			catch{ }
		}

		#region Navigation Events
		
		/// <summary>
		/// This method is called if a key is pressed. This function updates the position of the rule object within the graphic
		/// </summary>
		/// <param name="sender">Defines the calling object</param>
		/// <param name="e">Defines the arguments of the event window</param>
		void zedGraphControl1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			try
			{
				// Arrow keys move the rule only in rule mode. Otherwise key presses are ignored
				// here.
				if(m_nMouseAction == MouseActions.ActionRule)
				{
					if(e.KeyCode == Keys.Left)
					{
						this.m_fXRulePosition = FindNearestXPosition(this.m_fXRulePosition, true);
					}
					else if(e.KeyCode == Keys.Right)
					{
						this.m_fXRulePosition = FindNearestXPosition(this.m_fXRulePosition, false);
					}
					
					XDate objCurrentPosition = new XDate(this.m_fXRulePosition);
					// After stepping, the rule is clamped to the data set's
					// DisplayStart..DisplayStop range. Keys other than Left and Right still clamp
					// and refresh the rule.
					if(objCurrentPosition.DateTime < this.m_objMSDataSet.DisplayStart)
					{
						this.m_fXRulePosition = (double) new XDate(this.m_objMSDataSet.DisplayStart);
					}
					else if(objCurrentPosition.DateTime > this.m_objMSDataSet.DisplayStop)
					{
						this.m_fXRulePosition = (double) new XDate(this.m_objMSDataSet.DisplayStop);
					}

					SetRulePosition(this.m_fXRulePosition);
					// Each pane's rule info box is refreshed for the new position before all rule
					// positions are redrawn.
					foreach(Guid nPane in this.m_cobjPane2RuleCS.Keys)
					{
						CurveSettings objRuleCS = this.m_cobjPane2RuleCS[nPane] as CurveSettings;
						if(objRuleCS != null)
						{
							UpdateRuleInfoBox(nPane, objRuleCS.ID);
						}
					}

					RefreshAllRulePositions();
					zedGraphControl1.Invalidate();
				}
			}
			catch{ }
		}

		/// <summary>
		/// This method is called when the focus is cleared from the graphic package
		/// </summary>
		/// <param name="sender">Defines the calling object</param>
		/// <param name="e">Defines the arguments of the event</param>
		void zedGraphControl1_Leave(object sender, System.EventArgs e)
		{
			if(m_nMouseAction == MouseActions.ActionRule)
			{
				try
				{
					// Leaving the control ends rule mode. The active curve name is passed along so
					// the curve selection survives the mode change.
					if(this.m_objActiveCS != null)
						ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Unknown, m_objActiveCS.Name);
					else
						ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Unknown, String.Empty);

					ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maSelectCurve);
				}
				catch{ }
			}
		}

		/// <summary>
		/// This method is called when the focus is cleared from the ZedGraphPlot object
		/// </summary>
		/// <param name="sender">Defines the calling object</param>
		/// <param name="e">Defines the arguments of the event</param>
		private void GraphicPlot_Leave(object sender, EventArgs e)
		{
			try
			{
				if(this.m_objActiveCS != null)
				{
					// The change is both broadcast and applied to this component directly.
					ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Unknown, m_objActiveCS.Name);
					((IWorkingComponent)this).EventHandle_ChangeMouseAction(this, MouseActions.Unknown, m_objActiveCS.Name);
				}
				else
				{
					ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Unknown, String.Empty);
					((IWorkingComponent)this).EventHandle_ChangeMouseAction(this, MouseActions.Unknown, String.Empty);
				}
			}
			catch{ }
		}

		void UpdateCurveScaling()
		{
			#region Local Declarations
			List<ZedGraph.GraphPane> cobjPaneList;
			CurveSettings cobjCurveSettings;
			#endregion

			try
			{
				if(this.m_cobjGraphPaneObject == null || this.m_cobjGraphPaneObject.KeyObjectList == null || this.m_cobjGraphPaneObject.KeyObjectList.Count == 0)
					return;

				
				cobjPaneList = new List<ZedGraph.GraphPane>();
				foreach(Guid nGuid in this.m_cobjGraphPaneObject.KeyObjectList.Keys)
				{
					// GetObject1 may yield entries that are not panes. These are added as null and
					// skipped below.
					cobjPaneList.Add(this.m_cobjGraphPaneObject.GetObject1(nGuid) as GraphPane);
				}

				foreach(GraphPane cobjGraph in cobjPaneList)
				{
					if(cobjGraph != null)
					{
						foreach(CurveItem cobjCurve in cobjGraph.CurveList)
						{
							cobjCurveSettings = cobjCurve.Tag as CurveSettings;
							if(cobjCurveSettings != null)
							{
								// The Y scale currently shown for each curve is written back to
								// its settings and to the linked object, so the displayed range is
								// kept there.
								cobjCurveSettings.YMinValue = cobjCurve.GetYAxis(cobjGraph).Scale.Min;
								cobjCurveSettings.YMaxValue = cobjCurve.GetYAxis(cobjGraph).Scale.Max;
								if(cobjCurveSettings.LinkedMS != null)
								{
									cobjCurveSettings.LinkedMS.CurveMinValue = cobjCurveSettings.YMinValue;
									cobjCurveSettings.LinkedMS.CurveMaxValue = cobjCurveSettings.YMaxValue;
								}
							}
						}
					}
				}
			}
			catch{ }
		}

		void AdaptLablePositions(GraphPane objPane)
		{
			#region Local Declarations
			CurveSettings cobjCS;
			double fTemp;
			WCContainer cobjWC;
			PointPair cobjTemp;
			double min;
			double max;
			double fRelPosition;
			double fAbsPosition;
			#endregion

			try
			{
				if(this.m_objCurrentCurve == null || objPane == null)
					return;

				cobjCS = null;
				if(this.m_objCurrentCurve.Tag != null)
				{
					cobjCS = this.m_objCurrentCurve.Tag as CurveSettings;
				}

				if(cobjCS != null)
				{
					foreach(object cobjObj in objPane.GraphObjList)
					{
						TextObj cobjText = cobjObj as TextObj;
						if(cobjText != null)
						{
							AddObject cobjAddObject = cobjText.Tag as AddObject;
							if(cobjAddObject != null && cobjAddObject.Defintion != null && cobjAddObject.Defintion.Attribute("LinkID") != null && cobjAddObject.Defintion.Attribute("Y-Pos") != null)
							{
								short nLinkID = (short)Config.GetInt32XMLProperty(cobjAddObject.Defintion, "LinkID");
								fTemp = Config.ToMeasurementValue(cobjAddObject.Defintion.Attribute(("Y-Pos")).Value, "");
								if(nLinkID != cobjCS.LinkedMS.ID)
								{
									// Labels linked to other curves are only repositioned while
									// the current curve is on the primary Y axis with index 0.
									if(this.m_objCurrentCurve.YAxisIndex != 0 || this.m_objCurrentCurve.IsY2Axis)
									{
										continue;
									}

									cobjWC = this.m_objMSDataSet.GetWCContainer(this.m_objMSDataSet.ActiveContainer);
									if(cobjWC == null)
										return;

									if(cobjWC.GetCurveByID(nLinkID) == null)
										return;

									min = cobjWC.GetCurveByID(nLinkID).YMinValue;
									max = cobjWC.GetCurveByID(nLinkID).YMaxValue;
									fRelPosition = (fTemp - min) / (max - min);
									// Labels of another curve are mapped by their relative height
									// within that curve's own Y range onto the first Y axis. For
									// example, Y-Pos 50 in a curve range of 0..200 gives 0.25, and
									// on a first axis of 10..30 that gives 10 + 20 * 0.25 = 15. If
									// max equals min, the double division yields infinity or NaN
									// rather than throwing.
									fAbsPosition = (((Axis)objPane.YAxisList[0]).Scale.Max - ((Axis)objPane.YAxisList[0]).Scale.Min) * fRelPosition + ((Axis)objPane.YAxisList[0]).Scale.Min;
									cobjText.Location = new Location(cobjText.Location.X, fAbsPosition, CoordType.AxisXYScale);
									continue;
								}

								// These stay NaN if the curve's axis index is outside the axis
								// list, and then the computed label position is NaN.
								double fMax = double.NaN, fMin = double.NaN;

								if(!this.m_objCurrentCurve.IsY2Axis)
								{
									if(objPane.YAxisList.Count > this.m_objCurrentCurve.YAxisIndex)
									{
										fMax = ((Axis) objPane.YAxisList[this.m_objCurrentCurve.YAxisIndex]).Scale.Max;
										fMin = ((Axis) objPane.YAxisList[this.m_objCurrentCurve.YAxisIndex]).Scale.Min;
									}
								}
								else
								{
									if(objPane.Y2AxisList.Count > this.m_objCurrentCurve.YAxisIndex)
									{
										fMax = ((Axis) objPane.Y2AxisList[this.m_objCurrentCurve.YAxisIndex]).Scale.Max;
										fMin = ((Axis) objPane.Y2AxisList[this.m_objCurrentCurve.YAxisIndex]).Scale.Min;
									}
								}

								cobjWC = this.m_objMSDataSet.GetWCContainer(this.m_objMSDataSet.ActiveContainer);
								if(cobjWC == null)
									return;

								if(cobjWC.GetCurveByID(nLinkID) == null)
									return;

								cobjTemp = new PointPair(cobjText.Location.X, cobjText.Location.Y);
								fRelPosition = 1.0;
								fAbsPosition = (cobjTemp as PointPairBase).Y;
								// The label's Y-Pos is taken relative to the current curve's own
								// axis and projected onto the first Y axis, the same way as for
								// other curves.
								fRelPosition = (fTemp - fMin) / (fMax - fMin);
								if(objPane.YAxisList != null && objPane.YAxisList[0] != null)
									fAbsPosition = (((Axis)objPane.YAxisList[0]).Scale.Max -((Axis)objPane.YAxisList[0]).Scale.Min) * fRelPosition + ((Axis)objPane.YAxisList[0]).Scale.Min;
								
								cobjText.Location = new Location(cobjText.Location.X, fAbsPosition, CoordType.AxisXYScale);
							}
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Event handler method for scroll events within the target of the ZedGraphControl control to adapt all panes of the control.
		/// </summary>
		/// <param name="sender">Defines the calling object</param>
		/// <param name="scrollBar">Defines the arguments of the event</param>
		/// <param name="oldState">Defines the old zoom state of the active X-Axis</param>
		/// <param name="newState">Defines the new zoom state of the active X-Axis</param>
		void zedGraphControl1_ScrollProgressEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
		{
			try
			{
				// The main pane's X range is copied to every pane so all panes scroll in step
				// while the scroll is in progress.
				double dMax = this.m_objZedGraph.GraphPane.XAxis.Scale.Max;
				double dMin = this.m_objZedGraph.GraphPane.XAxis.Scale.Min;

				foreach(GraphPane cobjPane in this.m_objZedGraph.MasterPane.PaneList)
				{
					cobjPane.XAxis.Scale.Max = dMax;
					cobjPane.XAxis.Scale.Min = dMin;
				}
			}
			catch{ }
		}

		/// <summary>
		/// Event handler method for scroll events within the target of the ZedGraphControl control to adapt all panes of the control.
		/// </summary>
		/// <param name="sender">Defines the calling object</param>
		/// <param name="scrollBar">Defines the arguments of the event</param>
		/// <param name="oldState">Defines the old zoom state of the active X-Axis</param>
		/// <param name="newState">Defines the new zoom state of the active X-Axis</param>
		void zedGraphControl1_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
		{
			try
			{
				// The X ranges are synchronised here just as during scrolling, before the rule and
				// display range are derived from them.
				double dMax = m_objZedGraph.GraphPane.XAxis.Scale.Max;
				double dMin = m_objZedGraph.GraphPane.XAxis.Scale.Min;

				foreach(GraphPane cobjPane in this.m_objZedGraph.MasterPane.PaneList)
				{
					cobjPane.XAxis.Scale.Max = dMax;
					cobjPane.XAxis.Scale.Min = dMin;
				}

				if(this.m_bIsRuleActive)
				{
					double fExt = dMax - dMin;
					// The rule is kept in the inner 98% of the visible range. If it falls within
					// 1% of either edge or outside the range, it jumps to the centre. For example,
					// with dMin=0 and dMax=100, any rule position below 1 or above 99 becomes 50.
					if(this.m_fXRulePosition < dMin + 0.01 * fExt || this.m_fXRulePosition > dMax - 0.01 * fExt)
						this.m_fXRulePosition = ((dMax - dMin) / 2.0) + dMin;

					foreach(Guid nPane in this.m_cobjPane2RuleCS.Keys)
					{
						CurveSettings objRuleCS = this.m_cobjPane2RuleCS[nPane] as CurveSettings;
						// Each rule curve is a vertical line made of at least two points, and both
						// points get the same X.
						CurveItem cobjCurve = this.GetCurve4AddObject(objRuleCS.ID);
						cobjCurve.Points[0].X = this.m_fXRulePosition;
						cobjCurve.Points[1].X = this.m_fXRulePosition;

						UpdateRuleInfoBox(nPane, objRuleCS.ID);
						UpdateRuleInfoPosition(nPane, objRuleCS.ID);

						this.m_objZedGraph.Invalidate();
					}
				}

				// The X axis holds XDate values, which are converted back to DateTime for the data
				// set.
				this.m_objMSDataSet.DisplayStart = new XDate(dMin).DateTime;
				this.m_objMSDataSet.DisplayStop = new XDate(dMax).DateTime;
				// Milliseconds are stripped so the display range is stored in whole seconds. For
				// example, 12:00:03.750 becomes 12:00:03. This must run after the XDate conversion
				// above.
				this.m_objMSDataSet.DisplayStart = this.m_objMSDataSet.DisplayStart.AddMilliseconds(-this.m_objMSDataSet.DisplayStart.Millisecond);
				this.m_objMSDataSet.DisplayStop = this.m_objMSDataSet.DisplayStop.AddMilliseconds(-this.m_objMSDataSet.DisplayStop.Millisecond);
				ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, this.m_objMSDataSet.DisplayStart, this.m_objMSDataSet.DisplayStop);
				NotifyYAxisUpdate();
			}
			catch{ }
		}
		#endregion
	}
}
