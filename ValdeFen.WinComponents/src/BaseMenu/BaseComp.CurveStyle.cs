/*
 * Keeps the ribbon's curve-style controls (colour, line width, marker, connect-points, grid, axis
 * limits, active series) in step with the ZedGraph curves of the active component of
 * m_objCurDataSet. Global API events copy the selected curve's settings into the controls. The
 * controls' change handlers write each new value back to every curve whose CurveSettings name
 * matches the current curve, set IsChanged and repaint. m_bISSelectedMSChangedEvent links the two
 * directions: rbbeActiveMS_EditValueChanged raises Notify_SelectedCurveChanged only while it is
 * true, and GlobalAPI_Event_SelectedCurveChanged clears it while it fills the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using ZedGraph;

using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.Properties;
using ValdeFen.WinComponents.Graphic;

using static ValdeFen.ApplStructure.ValdeFenAPI;
using WSCurveType = ValdeFen.Common.Config.WSCurveType;
using VisualizationType = ValdeFen.Common.Config.VisualizationType;
using MSDataSetComponents = ValdeFen.Common.Config.MSDataSetComponents;

namespace ValdeFen.WinComponents.BaseMenu
{
	/// <summary>
	/// Stellt die Basisklasse für Komponenten dar, deren Benutzeroberfläche eigenständig in der Applikation verwendet werden können.
	/// </summary>
	/// <remarks>Diese Klasse vereinfacht alle zugrunde liegenden Ereignis-Prozeduren für Aktionen (Aktualisierung der Benutzeroberfläche, Aktualisierung von Datenstrukturen, Vermittlung von Nachrichten).</remarks>
	public partial class BaseComp : BaseWorkingComponent,IWorkingComponent
	{
		#region BaseWorkingComponent MEMBERS FOR VIEW				

		#region IWorkingComponent MEMBERS FOR VIEW
		#region GlobalAPI Event-Handler
		/// <summary>
		/// Shows the text of the current mouse action in the status caption.
		/// </summary>
		private void GlobalAPI_Event_UpdateMouseActionText(object sender, string szAction)
		{
			this.laMouseAction.Caption = szAction;			
		}

		/// <summary>
		/// Copies the three preformatted strings of the data point under the cursor into their
		/// captions, without parsing them.
		/// </summary>
		private void GlobalAPI_Event_DataPointValue(object sender, string szCurCurve, string szCurDate, string szCurVal)
		{
			this.laCurrentCurve.Caption = szCurCurve;			
			this.laCurrentDate.Caption = szCurDate;

			this.laCurrentValue.Caption = szCurVal;			
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Walks every curve of every pane and loads each measured, active curve into the controls,
		/// so when several qualify the last one visited wins. The flag is set back to true only at
		/// the end, so an early return or an exception leaves it false.
		/// </summary>
		private void GlobalAPI_Event_SelectedCurveChanged(object sender, CurveSettings objCurrCS)
		{
			try
			{
				m_bISSelectedMSChangedEvent = false;
				if (m_objCurDataSet == null) return;
				if (m_objCurDataSet.ActiveComponent == null) return;
				if (m_objCurDataSet.ActiveComponent.ZedGraph == null) return;

				foreach (GraphPane gp in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
				{
					foreach (CurveItem curv in gp.CurveList)
					{
						CurveSettings cs = GraphicPlot.GetCurveSettings(curv.Tag);

						if (cs.Type == WSCurveType.Measured && cs.IsActive)
						{
							UpdateGraphicBar(m_objCurDataSet);

							this.ddColor.EditValue = curv.Color;
							if (cs.LinkedMS.VisualizationType == VisualizationType.Line)
							{
								// Convert.ToInt16 rounds the float width to the nearest whole
								// number, with halves going to the even number: 2.5 gives "2pt"
								// and 3.5 gives "4pt". This matches the "1pt" to "10pt" format
								// that rbbeLineWidth_EditValueChanged strips.
								this.rbbeLineWidth.EditValue = String.Format("{0}pt", Convert.ToInt16(((LineItem)curv).Line.Width));
								// Uses the enum name as text, which rbbeMarker_EditValueChanged
								// turns back into a SymbolType with Enum.Parse.
								this.rbbeMarker.EditValue = ((LineItem)curv).Symbol.Type.ToString();
								if (((LineItem)curv).Line.IsVisible)
								{
									this.cbConnectPoints.Checked = true;
								}
								else
								{
									this.cbConnectPoints.Checked = false;
								}
							}
							this.cbShowTitle.Checked = cs.doShowTitle;
							this.cbShowAxis.Checked = cs.doShowAxis;
							// The limits are looked up per workspace ID and formatted with the
							// pattern Config.IDP builds from the unit's decimal places.
							double dMax = cs.GetMaxValue(m_objCurDataSet.WorkSpace.ID);
							double dMin = cs.GetMinValue(m_objCurDataSet.WorkSpace.ID);
							this.rbbeYMax.EditValue = dMax.ToString(Config.IDP(cs.LinkedMS.Unit.DecimalPlaces));
							this.rbbeYMin.EditValue = dMin.ToString(Config.IDP(cs.LinkedMS.Unit.DecimalPlaces));
						}
					}										
				}
				m_bISSelectedMSChangedEvent = true;
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// A fixed Y axis disables all four axis-limit editors. Otherwise they are enabled only
		/// when the data set has at least one measurement series; an empty collection leaves them
		/// as they were.
		/// </summary>
		private void GlobalAPI_Event_SelectedGraphChanged(object sender, object objGraphicView, string szWindowName)
		{
			try
			{
				if (m_objCurDataSet == null) return;
				if (m_objCurDataSet.ActiveComponent == null) return;
				if (m_objCurDataSet.ActiveComponent.ZedGraph == null) return;

				if (m_objCurDataSet.WorkSpace.IsFixedYAxis)
				{
					this.rbbeYMax.Enabled = false;
					this.rbbeYMin.Enabled = false;
					this.rbbeXMin.Enabled = false;
					this.rbbeXMax.Enabled = false;
				} 
				else
				{
					if (m_objCurDataSet.MSCollection.Count > 0)
					{
						rbbeYMax.Enabled = true;
						rbbeYMin.Enabled = true;
						rbbeXMin.Enabled = true;
						rbbeXMax.Enabled = true;
					}
				}				
			}
			catch {}
		}
		#endregion
		#endregion # BaseWorkingComponent MEMBERS FOR VIEW				
		#endregion # IWorkingComponent MEMBERS FOR VIEW
		#region Own Event-Handler
		#region method "private void rbbeMarker_EditValueChanged"
		/// <summary>
		/// Applies the chosen marker to curves named like the current curve, but only in the pane
		/// returned by GetPane, not in every pane. Text that is not a SymbolType name makes
		/// Enum.Parse throw, and the handler throws that exception again.
		/// </summary>
		private void rbbeMarker_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				CurveSettings cs = m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
				GraphPane gp = m_objCurDataSet.ActiveComponent.GetPane();

				if (gp == null) return;

				foreach ( CurveItem curve in gp.CurveList)
				{
					CurveSettings curveSettings = curve.Tag as CurveSettings;
					if (curveSettings != null)
					{
						if (curveSettings.Name == cs.Name)
						{
							if (curveSettings.LinkedMS.VisualizationType == VisualizationType.Line)
							{
								((LineItem) curve).Symbol.Type = (SymbolType) System.Enum.Parse ( typeof (SymbolType), rbbeMarker.EditValue.ToString());
								// Writes the marker into the current curve's settings (cs), which
								// share their name with the matching curve.
								cs.Marker = ((LineItem) curve).Symbol.Type;
							}
							cs.IsChanged = true;					
							m_objCurDataSet.ActiveComponent.ZedGraph.Invalidate();
						}	
					}
				}	
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion
		#region method "private void AddMarker2DropDown()"
		/// <summary>
		/// Offers only three symbol types, added as enum values so that their text is the enum
		/// name.
		/// </summary>
		private void AddMarker2DropDown()
		{
			try
			{
				this.ddMarker.Items.Clear();
				this.ddMarker.Items.Add(SymbolType.None);
				this.ddMarker.Items.Add(SymbolType.Circle);
				this.ddMarker.Items.Add(SymbolType.Square);			
			}
			catch {}
		}
		#endregion
		#region method "private void AddLineWidth2DropDown()"
		/// <summary>
		/// Fills the width list with "1pt" to "10pt". rbbeLineWidth_EditValueChanged strips the
		/// "pt" suffix before parsing the number.
		/// </summary>
		private void AddLineWidth2DropDown()
		{
			try
			{
				this.ddLineWidth.Items.Clear();
				this.ddLineWidth.Items.Add("1pt");
				this.ddLineWidth.Items.Add("2pt");
				this.ddLineWidth.Items.Add("3pt");
				this.ddLineWidth.Items.Add("4pt");
				this.ddLineWidth.Items.Add("5pt");
				this.ddLineWidth.Items.Add("6pt");
				this.ddLineWidth.Items.Add("7pt");
				this.ddLineWidth.Items.Add("8pt");
				this.ddLineWidth.Items.Add("9pt");						
				this.ddLineWidth.Items.Add("10pt");						
			}
			catch {}
		}
		#endregion
		#region method "private void cbConnectPoints_CheckedChanged"
		/// <summary>
		/// Turns the line between points on or off for every curve named like the current curve,
		/// across all panes. The sender must be a BarCheckItem. Any exception is reported in a
		/// message box through Notify_Message.
		/// </summary>
		private void cbConnectPoints_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			try
			{
				CurveSettings cs = m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;

				foreach ( GraphPane gp in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
				{
					foreach ( CurveItem curve in gp.CurveList)
					{
						CurveSettings curveSettings = GraphicPlot.GetCurveSettings(curve.Tag);
						if (curveSettings.Name == cs.Name)
						{
							if (curveSettings.LinkedMS.VisualizationType == VisualizationType.Line)
							{
								if (((BarCheckItem)sender).Checked) 
								{
									// The chained assignment sets Line.IsVisible first and then
									// stores the same value in ConnectingPoints, so the plot and
									// the settings stay equal.
									curveSettings.ConnectingPoints = ((LineItem) curve).Line.IsVisible = true;							
									cbConnectPoints.ImageIndex = 171;
									cbConnectPoints.ImageIndexDisabled = 174;
								}
								else
								{
									// Hiding the line also hides the symbol border; checking the
									// box again does not turn the border back on.
									curveSettings.ConnectingPoints = ((LineItem) curve).Line.IsVisible = false;
									((LineItem) curve).Symbol.Border.IsVisible = false;
									cbConnectPoints.ImageIndex = 155;
									cbConnectPoints.ImageIndexDisabled = 156;
								}
							}
							// A failed repaint is ignored here so that undo registration below
							// still runs.
							try
							{
								m_objCurDataSet.ActiveComponent.ZedGraph.Refresh();
							}
							catch {}
							
							// Runs inside the loop, so one undo entry is registered for each
							// matching curve, using the check state of the ribbon item.
							if (GlobalAPI.IsAllowUndoRegistration) 
							{
								RegisterConnectPointsStatus4Undo(this.cbConnectPoints.Checked);
							}
						}
					}										
				}	

				cs.IsChanged = true;
			}
			catch (Exception ex)
			{
				GlobalAPI.Notify_Message ( this , new SysMessage( MsgLevel.lUnhandled, MsgCategory.cUnhandled, MsgAccess.aShowMessageBox, ex.Message, ex ) );
			}
		}
		#endregion		
		#region method "private void rbbeLineWidth_EditValueChanged"
		/// <summary>
		/// Sets the width of every line curve named like the current curve. Only the current
		/// curve's visualization type is checked. A missing CurveSettings on the current curve ends
		/// the handler silently.
		/// </summary>
		private void rbbeLineWidth_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				CurveSettings cs = m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
				if (cs == null) return;

				foreach ( GraphPane gp in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
				{
					foreach ( CurveItem curve in gp.CurveList)
					{
						CurveSettings curveSettings = curve.Tag as CurveSettings;
						if (curveSettings != null)
						{					
							if (curveSettings.Name == cs.Name)
							{
								if (cs.LinkedMS.VisualizationType == VisualizationType.Line)
								{
									// Turns, for example, "3pt" into 3, which becomes Line.Width
									// 3f and cs.Width 3. Text that is not numeric after stripping
									// throws, and the catch throws it again.
									int iWidth = Convert.ToInt32(this.rbbeLineWidth.EditValue.ToString().Replace("pt",""));
									((LineItem) curve).Line.Width = (float)iWidth;
									m_objCurDataSet.ActiveComponent.ZedGraph.Refresh();
									cs.IsChanged = true;
									cs.Width = Convert.ToInt32(iWidth);
								}
							}
						}
					}										
				}	
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion
		#region method "private void btnGraphicGrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)"
		/// <summary>
		/// Reads the grid state from the button caption: the "grid off" caption means the grid is
		/// shown, so this click hides it. The undo step is registered before the change is applied.
		/// </summary>
		private void btnGraphicGrid_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				bool doGridOn;
				if (this.btnGraphicGrid.Caption == ResWinComponents.btnGridOff) 
				{
					doGridOn = false;
				}
				else
				{
					doGridOn = true;
				}

				if (GlobalAPI.IsAllowUndoRegistration) 
				{
					RegisterGridStatus4Undo(doGridOn);
				}
				WorkOnGridStatus (doGridOn);
			}
			catch {}
		}
		#endregion
		#region method "private void WorkOnGridStatus (bool bGridOn)"
		/// <summary>
		/// Sets the major grid on the X axis and on every Y and Y2 axis of every pane, then sets
		/// the caption to the opposite action. The repaint happens once, after all panes. Any
		/// failure, such as a missing active component, is swallowed.
		/// </summary>
		private void WorkOnGridStatus (bool bGridOn)
		{
			try
			{
				foreach ( GraphPane gp in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
				{
					if (!bGridOn)
					{
						gp.XAxis.MajorGrid.IsVisible = false;						
						foreach (YAxis ya in gp.YAxisList)
						{
							ya.MajorGrid.IsVisible = false;
						}
						foreach (Y2Axis ya in gp.Y2AxisList)
						{
							ya.MajorGrid.IsVisible = false;
						}
						this.btnGraphicGrid.Caption = ResWinComponents.btnGridOn;
					}
					else
					{
						gp.XAxis.MajorGrid.IsVisible = true;						
						foreach (YAxis ya in gp.YAxisList)
						{
							ya.MajorGrid.IsVisible = true;
						}
						foreach (Y2Axis ya in gp.Y2AxisList)
						{
							ya.MajorGrid.IsVisible = true;
						}
						this.btnGraphicGrid.Caption = ResWinComponents.btnGridOff;
					}			
				}
				m_objCurDataSet.ActiveComponent.ZedGraph.Refresh();	
			}
			catch {}
		}
		#endregion


		#region method "private void rbbeActiveMS_EditValueChanged(object sender, System.EventArgs e)"
		/// <summary>
		/// Makes the series named in rbbeActiveMS the active curve. Undo registration is switched
		/// off while the controls are updated, and the finally block restores the saved value even
		/// on failure.
		/// </summary>
		private void rbbeActiveMS_EditValueChanged(object sender, System.EventArgs e)
		{
			MeasurementSeries ms = null;
			bool bLoaded = GlobalAPI.IsAllowUndoRegistration;
			try
			{
				GlobalAPI.IsAllowUndoRegistration = false;
				if (m_objCurDataSet != null)
				{
					if (m_objCurDataSet.ActiveComponent != null)
					{
						ms = m_objCurDataSet.GetMeasurementSeriesByColumnName(rbbeActiveMS.EditValue.ToString());
						if (ms != null)
						{
							// The spin step is 10 to the power (1 − decimal places): 2 places give
							// 0.1, 3 places give 0.01 and 0 places give 10.
							speYMax.Increment = Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(-ms.Unit.DecimalPlaces+1)));
							speYMin.Increment = Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(-ms.Unit.DecimalPlaces+1)));
							speXMax.Increment = Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(-ms.Unit.DecimalPlaces+1)));
							speXMin.Increment = Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(-ms.Unit.DecimalPlaces+1)));					

							GlobalAPI.Notify_SelectedTreeItemChanged(ms, "");
							
							CurveSettings csTmp = null;
							// When the active component is a bar view, each curve is marked active
							// or inactive by name. The matching curve becomes CurrentCurve, and
							// its style is copied into the controls.
							if (m_objCurDataSet.ActiveComponent.Type == MSDataSetComponents.BarView)
							{
								foreach ( GraphPane gp in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
								{
									foreach (CurveItem curve in gp.CurveList)
									{
										CurveSettings curveSettings = GraphicPlot.GetCurveSettings(curve.Tag);
										if (curveSettings != null)
										{
											if (curveSettings.Name == this.rbbeActiveMS.EditValue.ToString())
											{
												m_objCurDataSet.ActiveComponent.CurrentCurve = curve;													
												csTmp = curveSettings;
												curveSettings.IsActive = true;
												this.ddColor.EditValue = curve.Color;
												if (curveSettings.LinkedMS.VisualizationType == VisualizationType.Line)
												{
													this.rbbeLineWidth.EditValue = string.Format("{0}pt", ((LineItem)curve).Line.Width);
													this.rbbeMarker.EditValue = ((LineItem)curve).Symbol.Type.ToString();
													this.cbConnectPoints.Checked = ((LineItem)curve).Line.IsVisible;
												}
												// With a fixed Y axis the limit editors keep their
												// values, since they are disabled by
												// GlobalAPI_Event_SelectedGraphChanged.
												if (!m_objCurDataSet.WorkSpace.IsFixedYAxis)
												{
													this.rbbeYMax.EditValue = curveSettings.GetMaxValue(m_objCurDataSet.WorkSpace.ID).ToString(Config.IDP(curveSettings.LinkedMS.Unit.DecimalPlaces));
													this.rbbeYMin.EditValue = curveSettings.GetMinValue(m_objCurDataSet.WorkSpace.ID).ToString(Config.IDP(curveSettings.LinkedMS.Unit.DecimalPlaces));
												}													
												this.cbShowTitle.Checked = curveSettings.doShowTitle;
												this.cbShowAxis.Checked = curveSettings.doShowAxis;												
											}	
											else
											{
												curveSettings.IsActive = false;
											}
										}
									}
								}
							} 
							else
							{
								// Otherwise the active flags are updated on every bar-view
								// component in the active container. csTmp stays null on this
								// path, so no curve-change notification is sent.
								WCContainer wcc = m_objCurDataSet.GetWCContainer(m_objCurDataSet.ActiveContainer);
								if (wcc != null)
								{
									foreach ( WorkspaceComponent wc in wcc.Components)
									{
										if (wc.Type == MSDataSetComponents.BarView)
										{
											IWorkingComponent iwc = (IWorkingComponent)wc.IWorkComp;
											foreach ( GraphPane gp in iwc.ZedGraph.MasterPane.PaneList)
											{
												foreach (CurveItem curve in gp.CurveList)
												{
													CurveSettings curveSettings = GraphicPlot.GetCurveSettings(curve.Tag);
													if (curveSettings.Name == this.rbbeActiveMS.EditValue.ToString())
													{
														iwc.CurrentCurve = curve;
														curveSettings.IsActive = true;
													}
													else
													{
														curveSettings.IsActive = false;
													}
												}
											}
										}
									}
								}
							}
							// Notifies only when a bar-view curve was found and
							// GlobalAPI_Event_SelectedCurveChanged is not in the middle of filling
							// the controls.
							if (csTmp != null)
							{
								if (this.m_bISSelectedMSChangedEvent)
								{									
									GlobalAPI.Notify_SelectedCurveChanged(this, csTmp);  
								}
							}
						}
					}
				}
				GlobalAPI.IsAllowUndoRegistration = bLoaded;
			}
			catch (Exception ex)
			{
				// The failure is logged and raised again through the message channel.
				GlobalAPI.Notify_Message ( this , new SysMessage( MsgLevel.lUnhandled, MsgCategory.cUnhandled, MsgAccess.aLogAndReRaise, ex.Message ) );
			}
			finally
			{
				GlobalAPI.IsAllowUndoRegistration = bLoaded;
			}
		}
		#endregion

		#region method "private void ddColor_EditValueChanged(object sender, System.EventArgs e)"
		/// <summary>
		/// Finds the target curve by the name in the current curve's settings, falling back to the
		/// rbbeActiveMS text. It then recolours every curve with that name in every pane. Line
		/// curves take the curve colour, and bar curves take it on both border and fill.
		/// </summary>
		private void ddColor_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				CurveItem curveItem;
				if (m_objCurDataSet.ActiveComponent != null)
				{
					if (m_objCurDataSet.ActiveComponent.CurrentCurve != null)
					{
						CurveSettings oCS = m_objCurDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings;
						if (oCS != null)
						{
							curveItem = m_objCurDataSet.ActiveComponent.GetCurveItemByName(oCS.Name);
						}
						else
						{
							curveItem = m_objCurDataSet.ActiveComponent.GetCurveItemByName(this.rbbeActiveMS.EditValue.ToString());	
						}
					}
					else
					{
						curveItem = m_objCurDataSet.ActiveComponent.GetCurveItemByName(this.rbbeActiveMS.EditValue.ToString());
					}
					if (curveItem != null)
					{
						CurveSettings csCurv = curveItem.Tag as CurveSettings;
						if (csCurv == null) return;
						foreach ( GraphPane gp in m_objCurDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
						{
							foreach (CurveItem curve in gp.CurveList)
							{
								CurveSettings curveSettings = curve.Tag as CurveSettings;
								if (curveSettings != null)
								{
									if (curveSettings.Name == csCurv.Name)
									{
										if (curveSettings.LinkedMS.VisualizationType == VisualizationType.Line)
										{
											curve.Color = ((Color)(this.ddColor.EditValue));			
										} 
										else if (curveSettings.LinkedMS.VisualizationType == VisualizationType.Bar)
										{
											((ZedGraph.BarItem) curve).Bar.Border.Color = ((Color)(this.ddColor.EditValue));			
											((ZedGraph.BarItem) curve).Bar.Fill.Color = ((Color)(this.ddColor.EditValue));			
										}
										// Stores the colour in both the matching curve's settings
										// and the target's settings, so each is saved as changed.
										curveSettings.LineColor = curve.Color;
										curveSettings.IsChanged = true;
										csCurv.IsChanged = true;
										csCurv.LineColor = ((Color)(this.ddColor.EditValue));

										// YAxisIndex points into either the Y2 list or the Y list,
										// depending on IsY2Axis. That axis's scale and title text
										// take the curve colour, so each axis reads as belonging
										// to its curve.
										if (curve.IsY2Axis)
										{											
											gp.Y2AxisList[curve.YAxisIndex].Scale.FontSpec.FontColor = curveSettings.LineColor;
											gp.Y2AxisList[curve.YAxisIndex].Title.FontSpec.FontColor = curveSettings.LineColor;
										}
										else
										{
											gp.YAxisList[curve.YAxisIndex].Scale.FontSpec.FontColor = curveSettings.LineColor;
											gp.YAxisList[curve.YAxisIndex].Title.FontSpec.FontColor = curveSettings.LineColor;
										}
										// In a scatter view the X axis shows the same series, so
										// it is coloured to match as well.
										if (m_objCurDataSet.ActiveComponent.Type == MSDataSetComponents.Scatter)
										{
											gp.XAxis.Scale.FontSpec.FontColor = curveSettings.LineColor;
											gp.XAxis.Title.FontSpec.FontColor = curveSettings.LineColor;
										}
										m_objCurDataSet.ActiveComponent.ZedGraph.Invalidate();
									}
								}
							}										
						}
					}
				}
			}
			catch(ErrorException ex)
			{
				// Only ErrorException is caught and passed on as its SysMessage; any other
				// exception leaves the handler.
				GlobalAPI.Notify_Message ( this , ex.SysMessage);
			}				
		}
		#endregion 

		#endregion

	}
}
