/*
 * Keeps the curves, added objects and vertical ruler of the ZedGraph panes in step with the data
 * model and the stored configuration. SetValueInCurve writes a measurement value into every curve
 * linked to that measurement and widens its Y axis when the value falls outside it. The Add/Remove
 * methods change both the pane (CurveList for line objects, GraphObjList for text objects) and the
 * active container's component, then persist through WriteGraphPaneConfig. The unit-change handler
 * converts stored Y values of linked text and line objects to the new unit. The ruler code shares
 * three pieces of state: m_cobjPane2RuleCS (pane ID to ruler CurveSettings),
 * m_cobjRuleCSID2TextObj (ruler ID to info TextObj) and m_fXRulePosition (ruler X), so
 * CreateRuleInfoBox must run before UpdateRuleInfoBox, and SetRulePosition supplies the X that is
 * interpolated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.Utils.KeyObject;
using ZedGraph;

namespace ValdeFen.WinComponents.Graphic
{
	public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
	{
		
		#region Member Functions

		/// <summary>
		/// Searches every pane for curves whose CurveSettings tag links to measurement nMSID, so
		/// one value can update several curves; each match gets the point set and its own Y axis
		/// checked.
		/// </summary>
		private void SetValueInCurve(short nMSID, DateTime objTimePoint, double fValue)
		{
			foreach (GraphPane curGraphPane in m_objZedGraph.MasterPane.PaneList)
			{
				foreach (CurveItem curCurve in curGraphPane.CurveList)
				{
					if (curCurve.Tag is CurveSettings)
					{
						if ((curCurve.Tag as CurveSettings).LinkedMS.ID == nMSID)
						{
							// X values in the point lists are XDate doubles and are compared with
							// exact equality, so only an identical time stamp overwrites an
							// existing point.
							double fSearchPoint = new XDate(objTimePoint);
							var point = from a in ((PointPairList)curCurve.Points).AsEnumerable() where a.X == fSearchPoint select a;
							PointPair timePoint = null;
							// No point exists at this X, so a new one is inserted through
							// InsertPointPair with index -1.
							if (point == null || point.Count() == 0)
							{
								timePoint = new PointPair(new XDate(objTimePoint), fValue);
								this.InsertPointPair(curCurve, timePoint, -1);
							}
							else
							{
								// If several points share this X, only the first one found is
								// changed.
								timePoint = point.First();
								timePoint.Y = fValue;
							}

							// Min and max are taken over all Y values of the curve after the
							// change, so the new value is included.
							double fYMin = (from a in ((PointPairList)curCurve.Points).AsEnumerable() select a.Y).Min();
							double fYMax = (from a in ((PointPairList)curCurve.Points).AsEnumerable() select a.Y).Max();

							if (curCurve.IsY2Axis == false)
							{
								// The axis is only ever widened, never narrowed, with 5% of the
								// data span as padding; e.g. data 10..30 and Scale.Min 12 gives
								// Min = 10 - 0.05*20 = 9. AxisChange recomputes the layout after
								// each change.
								if (curGraphPane.YAxisList[curCurve.YAxisIndex].Scale.Min > fYMin)
								{
									curGraphPane.YAxisList[curCurve.YAxisIndex].Scale.Min = fYMin - 0.05 * Math.Abs(fYMax - fYMin);
									m_objZedGraph.AxisChange();
								}
								if (curGraphPane.YAxisList[curCurve.YAxisIndex].Scale.Max < fYMax)
								{
									curGraphPane.YAxisList[curCurve.YAxisIndex].Scale.Max = fYMax + 0.05 * Math.Abs(fYMax - fYMin);
									m_objZedGraph.AxisChange();
								}
							}
							else
							{
								// Same widening for curves on a Y2 axis; YAxisIndex then indexes
								// Y2AxisList.
								if (curGraphPane.Y2AxisList[curCurve.YAxisIndex].Scale.Min > fYMin)
								{
									curGraphPane.Y2AxisList[curCurve.YAxisIndex].Scale.Min = fYMin - 0.05 * Math.Abs(fYMax - fYMin);
									m_objZedGraph.AxisChange();
								}
								if (curGraphPane.Y2AxisList[curCurve.YAxisIndex].Scale.Max < fYMax)
								{
									curGraphPane.Y2AxisList[curCurve.YAxisIndex].Scale.Max = fYMax + 0.05 * Math.Abs(fYMax - fYMin);
									m_objZedGraph.AxisChange();
								}
							}
						}
					}
				}
			}
		}





		/// <summary>
		/// 清除指定ID的AddObject对象。
		/// </summary>
		/// <param name="nID">指定对象ID。</param>
		public void RemoveAddObjectByID(Guid nID)
		{
			// Line-type added objects are curves tagged with an AddObject, so the search runs over
			// CurveList.
			foreach (GraphPane curPane in m_objZedGraph.MasterPane.PaneList)
			{
				foreach (CurveItem curCurve in curPane.CurveList)
				{
					AddObject addobj = curCurve.Tag as AddObject;
					if (addobj != null && addobj.ID == nID)
					{
						WCContainer curContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
						// A tagged curve is removed only if the active container's component also
						// lists the AddObject; the config entry goes first, then the curve, then
						// the config is written.
						if (curContainer != null && curContainer.GetCompByID(m_nComponentID) != null && curContainer.GetCompByID(m_nComponentID).GetAddObjectByID(nID) != null)
						{
							curContainer.GetCompByID(m_nComponentID).RemoveAddObject(nID);
							curPane.CurveList.Remove(curCurve);
							WriteGraphPaneConfig();
							m_objZedGraph.Invalidate();
							// Leaves the inner loop at once because the CurveList being enumerated
							// was just modified; other panes are still searched.
							break;
						}
					}

				}

			}
		}



		/// <summary>
		/// 添加指定的AddObject的对象，并加载到指定的GraphPane。
		/// </summary>
		public void AddAddObject(XElement xConfig, Guid nPaneID)
		{
			m_nCurPaneID = nPaneID;
			// The ID comes from the AdditionalObject child element; new Guid throws if the
			// attribute is missing or malformed.
			AddObject curObject = new AddObject(Config.WSCurveType.Line, new Guid(xConfig.Element("AdditionalObject").Attribute("ID").Value));
			curObject.Defintion = xConfig.Element("AdditionalObject");

			// The line is drawn first, then registered in the active component's
			// AdditionalObjects, and the pane configuration is written last.
			LineDrawing objLineDrawing = new LineDrawing(m_objMSDataSet);
			objLineDrawing.PlaceLine(curObject);

			m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).GetCompByID(m_nComponentID).AdditionalObjects.Add(curObject);

			WriteGraphPaneConfig();
		}



		/// <summary>
		/// 添加指定的AddObject的文本对象，并加载到指定的GraphPane。
		/// </summary>
		public void AddTextObject(XElement xConfig, Guid nPaneID)
		{
			m_nCurPaneID = nPaneID;
			AddObject curAddObject = null;
			// Accepts either a wrapper holding an AdditionalObject element or the element itself,
			// recognised by its own ID attribute.
			if (xConfig.Element("AdditionalObject") != null)
			{
				curAddObject = new AddObject(Config.WSCurveType.Text, new Guid(xConfig.Element("AdditionalObject").Attribute("ID").Value));
				curAddObject.Defintion = xConfig.Element("AdditionalObject");
			}
			else if (xConfig.Attribute("ID") != null)
			{
				curAddObject = new AddObject(Config.WSCurveType.Text, new Guid(xConfig.Attribute("ID").Value));
				curAddObject.Defintion = xConfig;
			}

			WCContainer curContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
			CurveSettings curCS = null;
			// A LinkID attribute ties the text to a measurement; its CurveSettings in the active
			// container is passed to PlaceTextLabel, otherwise null is passed.
			if (curAddObject.Defintion != null && curAddObject.Defintion.Attribute("LinkID") != null && curContainer != null)
			{
				short nMSID = (short)Config.GetInt32XMLProperty(curAddObject.Defintion, "LinkID");

				curCS = m_objMSDataSet.GetCurveSettingsByID(nMSID, curContainer.ID);
			}
			TextLabel curTextLabel = new TextLabel(m_objMSDataSet);
			curTextLabel.PlaceTextLabel(curAddObject, curCS);
			// Without an active container the label is placed but not registered with any
			// component.
			if (curContainer != null)
			{
				curContainer.GetCompByID(m_nComponentID).AdditionalObjects.Add(curAddObject);
			}

			WriteGraphPaneConfig();
		}



		/// <summary>
		/// 通过ID删除文本对象。
		/// </summary>
		public void RemoveTextObjectByID(Guid nID)
		{
			// Text added objects are GraphObj items rather than curves, so this mirrors
			// RemoveAddObjectByID over GraphObjList.
			foreach (GraphPane curPane in m_objZedGraph.MasterPane.PaneList)
			{
				foreach (GraphObj curObj in curPane.GraphObjList)
				{
					AddObject addobj = curObj.Tag as AddObject;
					if (addobj != null && addobj.ID == nID)
					{
						WCContainer curContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
						if (curContainer != null && curContainer.GetCompByID(m_nComponentID) != null && curContainer.GetCompByID(m_nComponentID).GetAddObjectByID(nID) != null)
						{
							curContainer.GetCompByID(m_nComponentID).RemoveAddObject(nID);
							curPane.GraphObjList.Remove(curObj);
							WriteGraphPaneConfig();
							m_objZedGraph.Invalidate();
							break;
						}
					}

				}

			}
		}

		/// <summary>
		/// 判断指定的文本对象是否存在
		/// </summary>
		public bool FindTextObject(Guid nID)
		{
			// Looks only at GraphObj tags in the panes, not at the component's stored objects.
			foreach (GraphPane curPane in m_objZedGraph.MasterPane.PaneList)
			{
				foreach (GraphObj curObj in curPane.GraphObjList)
				{
					AddObject addobj = curObj.Tag as AddObject;
					if (addobj != null && addobj.ID == nID)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 判断指定附加对象是否存在
		/// </summary>
		public bool FindAddObject(Guid nID)
		{
			// Looks only at curve tags in the panes, so text objects are never found here.
			foreach (GraphPane curPane in m_objZedGraph.MasterPane.PaneList)
			{
				foreach (CurveItem curCurve in curPane.CurveList)
				{
					AddObject addobj = curCurve.Tag as AddObject;
					if (addobj != null && addobj.ID == nID)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 获得指定ID的AddObject对象所对应的Curve。
		/// </summary>
		/// <param name="nAddObjID">指定的AddObject的对象ID。</param>
		/// <returns>查询到的对象，若未找到返回null。</returns>
		private CurveItem GetCurve4AddObject(Guid nAddObjID)
		{
			// Returns the first matching curve in pane order.
			foreach (GraphPane curGraphPane in m_objZedGraph.MasterPane.PaneList)
			{
				foreach (CurveItem curCurve in curGraphPane.CurveList)
				{
					AddObject curAddObj = curCurve.Tag as AddObject;
					if (curAddObj != null && curAddObj.ID == nAddObjID)
					{
						return curCurve;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// 处理单位改变事件。
		/// </summary>
		private void GlobalAPI_Event_UnitChanged(object sender, int nMSID, NUnit oldUnit, NUnit newUnit)
		{
			// Converts each linked object's stored Y from the old visual unit to base and then to
			// the new visual unit, writing the result into the XML definition, the CurveSettings
			// points and, for text, the drawn object; the whole workspace config is written per
			// match. Any exception silently ends the handler with earlier updates kept.
			try
			{
				WCContainer curWCContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
				if (curWCContainer != null)
				{
					CurveSettings curCS = curWCContainer.GetCurveByID((short)nMSID);
					if (curCS != null)
					{
						WorkspaceComponent curComp = curWCContainer.GetCompByID(m_nComponentID);
						if (curComp != null && curComp.IWorkComp != null)
						{
							foreach (AddObject curAddObj in curComp.AdditionalObjects)
							{
								// Text objects are matched through their LinkID against the
								// measurement whose unit changed.
								if (curAddObj.Type == Config.WSCurveType.Text)
								{
									if (curAddObj.Defintion.Attribute("LinkID") != null)
									{
										short nCurvID = (short)Config.GetInt32XMLProperty(curAddObj.Defintion, "LinkID");
										if (nCurvID == nMSID)
										{
											CurveSettings curTextCS = curAddObj.AddClassObject as CurveSettings;
											if (curTextCS != null && curTextCS.Points.Count > 0)
											{
												// Only the first point's Y is converted for a text
												// object.
												double fNewValue = newUnit.GetVisualValue(oldUnit.GetBaseValue(curTextCS.Points[0].Y));

												foreach (GraphPane curPane in ((IWorkingComponent)curComp.IWorkComp).ZedGraph.MasterPane.PaneList)
												{
													foreach (GraphObj curGraphObj in curPane.GraphObjList)
													{
														AddObject curCGAddObj = curGraphObj.Tag as AddObject;
														if (curCGAddObj != null)
														{
															if (curCGAddObj.ID == curAddObj.ID && curWCContainer.GetCompByID(m_nComponentID) != null)
															{
																// Definition, CurveSettings point and drawn location
																// get the same value, so the display and a later
																// reload agree.
																Config.AddXmlDoubleProperty(curAddObj.Defintion, "Y-Pos", fNewValue);
																curTextCS.Points[0].Y = fNewValue;


																curGraphObj.Location.Y = fNewValue;

																WriteGraphPaneConfig();

																m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());


															}

														}
													}
												}
											}

										}

									}
								}
								else if (curAddObj.Type == Config.WSCurveType.Line)
								{
									if (curAddObj.Defintion != null)
									{
										if (curAddObj.Defintion.Attribute("LinkID") != null)
										{
											// Line objects compare their LinkMS property with the
											// changed measurement ID.
											short nLinkMS = (short)Config.GetInt32XMLProperty(curAddObj.Defintion, "LinkMS");
											if (nLinkMS == nMSID)
											{

												CurveSettings curLineCS = curAddObj.AddClassObject as CurveSettings;
												if (curLineCS != null && curLineCS.Points.Count > 0)
												{
													// Both endpoints of the line are converted the same
													// way as the text position.
													double fNewValueP0 = newUnit.GetVisualValue(oldUnit.GetBaseValue(curLineCS.Points[0].Y));
													double fNewValueP1 = newUnit.GetVisualValue(oldUnit.GetBaseValue(curLineCS.Points[1].Y));


													foreach (GraphPane curCGPane in ((IWorkingComponent)curComp.IWorkComp).ZedGraph.MasterPane.PaneList)
													{
														foreach (LineItem curCGCurve in curCGPane.CurveList)
														{
															AddObject curCGAddObj = curCGCurve.Tag as AddObject;
															if (curCGAddObj != null)
															{
																if (curCGAddObj.ID == curAddObj.ID && curWCContainer.GetCompByID(m_nComponentID) != null)
																{
																	Config.AddXmlDoubleProperty(curAddObj.Defintion, "Y-Start", fNewValueP0);
																	Config.AddXmlDoubleProperty(curAddObj.Defintion, "Y-End", fNewValueP1);

																	curLineCS.Points[0].Y = fNewValueP0;
																	curLineCS.Points[1].Y = fNewValueP1;

																	WriteGraphPaneConfig();

																	m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());



																}
															}

														}

													}
												}
											}

										}
									}
								}
							}

							((IWorkingComponent)curComp.IWorkComp).ZedGraph.Invalidate();
						}
					}
				}
			}
			catch
			{
			}
		}


		/// <summary>
		/// 获取指定Pane的Y轴最大最小值。
		/// </summary>
		private void GetAbsoluteYRange(Guid nPaneID, out double fYMin, out double fYMax)
		{
			// Starting from MaxValue/MinValue lets any scale narrow the range; if the pane is
			// missing or has no curves, these start values come back unchanged.
			fYMin = double.MaxValue;
			fYMax = double.MinValue;

			try
			{
				GraphPane curPane = GetPaneByID(nPaneID);
				if (curPane == null)
				{
					return;
				}

				// The result spans every Y or Y2 axis used by a curve of the pane.
				foreach (CurveItem curCurve in curPane.CurveList)
				{
					if (curCurve.IsY2Axis == false)
					{
						fYMin = Math.Min(fYMin, curPane.YAxisList[curCurve.YAxisIndex].Scale.Min);
						fYMax = Math.Max(fYMax, curPane.YAxisList[curCurve.YAxisIndex].Scale.Max);
					}
					else
					{
						fYMin = Math.Min(fYMin, curPane.Y2AxisList[curCurve.YAxisIndex].Scale.Min);
						fYMax = Math.Max(fYMax, curPane.Y2AxisList[curCurve.YAxisIndex].Scale.Max);
					}
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// 指定的Pane内创建指示信息文本框，用于显示标尺指示值。
		/// </summary>
		private void CreateRuleInfoBox(Guid nPaneID, Guid nRuleCSID)
		{
			try
			{
				GraphPane curPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
				if (curPane == null)
				{
					return;
				}


				// Any existing box for this ruler is removed first, so each ruler ID maps to one
				// TextObj on the pane.
				if (m_cobjRuleCSID2TextObj.Contains(nRuleCSID))
				{
					curPane.GraphObjList.Remove(m_cobjRuleCSID2TextObj[nRuleCSID] as TextObj);
					m_cobjRuleCSID2TextObj.Remove(nRuleCSID);
				}

				// The start location is provisional; UpdateRuleInfoPosition moves the box next to
				// the ruler.
				TextObj curTextObj = new TextObj(string.Empty, 0.18f, 0.40f, CoordType.AxisXYScale);
				curTextObj.Location.AlignH = AlignH.Center;
				curTextObj.Location.AlignV = AlignV.Bottom;
				curTextObj.FontSpec.Border.IsVisible = false;
				curTextObj.FontSpec.Fill.Color = Color.Tomato;
				curTextObj.FontSpec.Fill.SecondaryValueGradientColor = Color.Tomato;
				curTextObj.FontSpec.Fill.Type = FillType.None;
				curTextObj.FontSpec.Fill.IsVisible = false;
				curTextObj.FontSpec.FontColor = Color.Black;
				curTextObj.FontSpec.Size = Config.GraphFontSize;
				curTextObj.FontSpec.Family = Config.GraphFontFamily;
				curTextObj.FontSpec.StringAlignment = StringAlignment.Near;
				curTextObj.FontSpec.IsBold = true;
				curTextObj.IsVisible = true;

				m_cobjRuleCSID2TextObj.Add(nRuleCSID, curTextObj);

				curPane.GraphObjList.Add(curTextObj);


				// The legend is made floating, transparent and borderless so it can sit beside the
				// ruler; IsHStack false lists entries one per row.
				curPane.Legend.Position = LegendPos.Float;
				curPane.Legend.Location = new Location(0.5, 0.5, CoordType.AxisXYScale, AlignH.Right, AlignV.Top);
				curPane.Legend.FontSpec.Size = Config.GraphFontSize;
				curPane.Legend.FontSpec.Family = Config.GraphFontFamily;
				curPane.Legend.FontSpec.Fill.Color = Color.Transparent;
				curPane.Legend.FontSpec.Fill.SecondaryValueGradientColor = Color.Transparent;
				curPane.Legend.FontSpec.Fill.Type = FillType.None;
				curPane.Legend.FontSpec.Fill.IsVisible = false;

				curPane.Legend.Border.IsVisible = false;
				curPane.Legend.Fill.Color = Color.Transparent;
				curPane.Legend.Fill.SecondaryValueGradientColor = Color.Transparent;
				curPane.Legend.Fill.Type = FillType.None;

				curPane.Legend.IsHStack = false;

				curPane.Legend.IsVisible = true;
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// 更新指示框内容。
		/// </summary>
		private void UpdateRuleInfoBox(Guid nPaneID, Guid nRuleCSID)
		{
			try
			{
				// Returns quietly while no ruler or info box has been created.
				if (m_cobjPane2RuleCS == null || m_cobjPane2RuleCS.Count == 0)
				{
					return;
				}
				if (m_cobjRuleCSID2TextObj == null || m_cobjRuleCSID2TextObj.Count == 0)
				{
					return;
				}

				TextObj curTextItem = (TextObj)m_cobjRuleCSID2TextObj[nRuleCSID];
				if (curTextItem == null)
				{
					return;
				}

				GraphPane curPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
				if (curPane == null)
				{
					return;
				}


				foreach (CurveItem curCurve in curPane.CurveList)
				{
					CurveSettings curCS = curCurve.Tag as CurveSettings;
					if (curCS != null)
					{
						// A fresh NUnit is built from each measurement's unit configuration to
						// format that curve's value.
						NUnit discUnit = new NUnit(curCS.LinkedMS.Unit.CurrentConfigurationAsXML());

						// ZedGraph returns double.MaxValue when the ruler X lies outside the
						// curve's data, which selects the "-" label below.
						double fInterpValue = ((PointPairList)curCurve.Points).InterpolateX(m_fXRulePosition);

						if (fInterpValue != double.MaxValue)
						{
							// Undoes the plotted scaling: base = (plotted - Constant) / Factor;
							// e.g. plotted 2500, Constant 0, Factor 1000 gives 2.5.
							discUnit.BaseValue = (fInterpValue - discUnit.Constant) / discUnit.Factor;
							curCurve.Label.Text = string.Format("{0} [{1}]", discUnit.DisplayValue, discUnit.DisplayUnit);
						}
						else
						{
							curCurve.Label.Text = string.Format("{0} [{1}]", "-", discUnit.DisplayUnit);
						}
					}
				}

				// Repositions before setting the text so the box and legend follow the current
				// ruler X.
				UpdateRuleInfoPosition(nPaneID, nRuleCSID);


				// The box shows the ruler's time as a DateTime string.
				curTextItem.Text = new XDate(m_fXRulePosition).DateTime.ToString();
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// 更新指示框位置。
		/// </summary>
		private void UpdateRuleInfoPosition(Guid nPaneID, Guid nRuleCSID)
		{
			try
			{
				GraphPane curPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
				TextObj curTextObj = m_cobjRuleCSID2TextObj[nRuleCSID] as TextObj;

				// Needs at least one curve and Y axis 0, whose scale sets the height of the box.
				if (curPane == null || curTextObj == null || curPane.CurveList.Count == 0 || curPane.YAxisList.Count == 0)
				{
					return;
				}

				double fYLocation = double.MaxValue;

				// Places the anchor 15% of the span from the visual top; e.g. Min 0, Max 100 gives
				// 85, or 15 when the axis is reversed.
				if (curPane.YAxisList[0].Scale.IsReverse == false)
				{
					fYLocation = curPane.YAxisList[0].Scale.Max - 0.15 * Math.Abs(curPane.YAxisList[0].Scale.Max - curPane.YAxisList[0].Scale.Min);
				}
				else
				{
					fYLocation = curPane.YAxisList[0].Scale.Min + 0.15 * Math.Abs(curPane.YAxisList[0].Scale.Max - curPane.YAxisList[0].Scale.Min);
				}

				// Converts to pixels so fixed pixel offsets can be applied before converting back.
				PointF objLoc = curPane.GeneralTransform(m_fXRulePosition, fYLocation, CoordType.AxisXYScale);
				curPane.Legend.Location.CoordinateFrame = CoordType.AxisXYScale;
				PointF legendPos = new PointF(objLoc.X, objLoc.Y);
				// Within 150 px of the chart's right edge the legend is right-aligned and moved 5
				// px left, otherwise left-aligned and moved 5 px right, keeping it inside the
				// chart.
				if (objLoc.X + 150 > curPane.Chart.Rect.Right)
				{
					curPane.Legend.Location.AlignH = AlignH.Right;
					legendPos.X -= 5f;

				}
				else
				{
					curPane.Legend.Location.AlignH = AlignH.Left;
					legendPos.X += 5f;
				}
				curPane.Legend.Location.AlignV = AlignV.Top;
				double x, y;
				// Back to axis scale values, because the legend location uses AxisXYScale
				// coordinates.
				curPane.ReverseTransform(legendPos, out x, out y);
				curPane.Legend.Location.X = x;
				curPane.Legend.Location.Y = y;



				curTextObj.Location.CoordinateFrame = CoordType.AxisXYScale;

				// The time text sits 20 px above the legend anchor, with the same side choice.
				PointF txtLoc = new PointF(objLoc.X, objLoc.Y - 20f);
				if (objLoc.X + 150 > curPane.Chart.Rect.Right)
				{
					curTextObj.Location.AlignH = AlignH.Right;
					txtLoc.X -= 5f;

				}
				else
				{
					curTextObj.Location.AlignH = AlignH.Left;
					txtLoc.X += 5f;
				}

				double f, z;

				curPane.ReverseTransform(txtLoc, out f, out z);
				curTextObj.Location.AlignV = AlignV.Top;
				curTextObj.Location.X = f;
				curTextObj.Location.Y = z;


			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// 更新所有指示信息框的位置。
		/// </summary>
		private void RefreshAllRulePositions()
		{
			try
			{
				// Pixel offsets map to different scale values once scales or the chart rectangle
				// change, so each pane's ruler box and legend are placed again.
				foreach (Guid nPaneID in m_cobjPane2RuleCS.Keys)
				{
					GraphPane curPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
					if (curPane == null)
					{
						continue;
					}

					CurveSettings curCS = m_cobjPane2RuleCS[nPaneID] as CurveSettings;

					if (curCS != null)
					{
						UpdateRuleInfoPosition(nPaneID, curCS.ID);
					}
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// 清除所有规则标记及其附加的文本内容
		/// </summary>
		private void RemoveAllRules()
		{
			try
			{
				// For each pane's ruler: drops the AddObject sharing the ruler's ID from the
				// active component, removes the info box and the ruler curve, then clears both
				// maps.
				foreach (Guid nPaneID in m_cobjPane2RuleCS.Keys)
				{
					GraphPane curPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
					if (curPane == null)
					{
						continue;
					}

					CurveSettings curCS = m_cobjPane2RuleCS[nPaneID] as CurveSettings;
					if (curCS != null)
					{
						TextObj curTextObj = m_cobjRuleCSID2TextObj[curCS.ID] as TextObj;

						if (m_objMSDataSet != null && m_objMSDataSet.ActiveWorkspaceComponent != null && m_objMSDataSet.ActiveWorkspaceComponent.AdditionalObjects != null && m_objMSDataSet.ActiveWorkspaceComponent.AdditionalObjects.Count() > 0)
						{
							AddObject addToDelete = null;
							foreach (AddObject curAddObj in m_objMSDataSet.ActiveWorkspaceComponent.AdditionalObjects)
							{
								if (curAddObj.ID == curCS.ID)
								{
									addToDelete = curAddObj;
									break;
								}
							}

							if (addToDelete != null)
							{
								m_objMSDataSet.ActiveWorkspaceComponent.AdditionalObjects.Remove(addToDelete);
							}
						}

						if (curTextObj != null)
						{
							curPane.GraphObjList.Remove(curTextObj);
						}

						// GetCurve4AddObject searches all panes; the curve found is removed from
						// this pane.
						CurveItem curCurve = GetCurve4AddObject(curCS.ID);
						curPane.CurveList.Remove(curCurve);
					}
				}

				m_cobjPane2RuleCS.Clear();
				m_cobjRuleCSID2TextObj.Clear();
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// 更新指示标尺的位置
		/// </summary>
		private void SetRulePosition(double fXValue)
		{
			try
			{
				// Moves the info box, the ruler line and the legend of each ruler pane to fXValue
				// without recomputing pixel offsets, then stores the X used for interpolation.
				foreach (Guid nPaneID in m_cobjPane2RuleCS.Keys)
				{
					GraphPane curPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
					if (curPane == null)
					{
						continue;
					}

					CurveSettings curCS = m_cobjPane2RuleCS[nPaneID] as CurveSettings;
					if (curCS != null)
					{
						TextObj curTextObj = m_cobjRuleCSID2TextObj[curCS.ID] as TextObj;

						if (curTextObj != null)
						{
							curTextObj.Location.X = fXValue;
						}

						CurveItem curCurve = GetCurve4AddObject(curCS.ID);
						if (curCurve != null)
						{
							// The ruler is a two-point curve; giving both points the same X keeps
							// it vertical.
							curCurve.Points[0].X = fXValue;
							curCurve.Points[1].X = fXValue;
						}
					}

					// The legend X is set even when the pane has no ruler CurveSettings.
					curPane.Legend.Location.X = fXValue;
				}

				m_fXRulePosition = fXValue;
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// 获取指定面板YAxis0的CurveSettings。
		/// </summary>
		private CurveSettings GetYAxis0CS(Guid nPaneID)
		{
			try
			{
				// Returns the first CurveSettings-tagged curve on primary Y axis 0; a missing pane
				// or no such curve gives null.
				GraphPane curPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;

				foreach (CurveItem curCurve in curPane.CurveList)
				{
					if (curCurve.IsY2Axis == false && curCurve.YAxisIndex == 0)
					{
						CurveSettings curCurveCS = curCurve.Tag as CurveSettings;
						if (curCurveCS != null)
						{
							return curCurveCS;
						}
					}
				}
			}
			catch
			{

			}

			return null;
		}
		#endregion
	}
}
