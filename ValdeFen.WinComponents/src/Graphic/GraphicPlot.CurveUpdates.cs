/*
 * Keeps a ZedGraph plot in step with changes to its container's curves and to the shared display
 * time window, and sets the scales and styling of its axes. The change handler removes a curve
 * together with its axis and, if the pane is left empty, the pane itself. It can also add a curve,
 * reload every curve of the container, or move every pane's X scale to the display window.
 * Afterwards it saves the pane configuration, sends notifications and rebuilds the rule and
 * selection overlays. Y scaling either fits all axes of a pane to one padded range over the
 * container's curves, or scales each curve's axis through SetYAxisScaling. SetYAxisScaling reads
 * its pane from m_nCurPaneID, so callers that work on another pane switch that field and then
 * restore it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

using ValdeFen;
using ValdeFen.Utils;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.Utils.KeyObject;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.WinComponents.BaseMenu;

using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.Graphic
{
    public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
    {
        #region Handle Events

        /// <summary>
        /// Works out what to do from e. If ChangedCurveItems is set, a "remove" for this container
        /// removes the curve, and any other operation for this container adds it. If
        /// ChangedCurveItems is null, the operation may be "UpdateTimeRange" or "Reload". The
        /// shared steps that follow run for every case that does not return early: saving the
        /// configuration, notifications, rebuilding the rule or selection, and UpdateCurveScaling.
        /// The catch is empty, so an exception at any step skips all later steps.
        /// </summary>
        private void m_Handle_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            try
            {
                #region AddCurve|RemoveCurve|Repaint
                if (e.ChangedCurveItems != null)
                {
                    CurveSettings objCS = e.ChangedCurveItems;

                    // The operation string has to match exactly, and so does the container ID. If
                    // ChangedCurveItems is set but the event is for another container, neither
                    // branch runs, though the shared steps below still run.
                    if (e.Operation == "remove" && e.ContainerID == m_nContainerID)
                    {
                        #region Remove Curve from Container

                        // The container is read before any curves are removed. It may be null,
                        // which is checked before the first SetYAxis call.
                        WCContainer objContainer = m_objMSDataSet.GetWCContainer(m_nContainerID);

                        // If no pane holds the curve, the handler returns here, before the
                        // configuration is saved or the overlays are refreshed.
                        GraphPane objPane = GetPaneByCurveSettings(objCS);
                        if (objPane == null) { return; }
                        short nCurveElement = -1;//used to store the index of a CurveItem that must be deleted as we remove its original
                        int nYIndex = -1;//as above, store YAxisIndex of a (normal) CurveItem that is also in property curves because we need to adapt all the YAxisIndex of the curves following
                        int nY2Index = -1;// as above, store YAxisIndex of a right CurveItem 

                        //first remove all curves originated with the same linked measurements
                        for (int nLoop = objPane.CurveList.Count - 1; nLoop >= 0; nLoop--)
                        {
                            // The loop runs from the end so that RemoveAt does not shift curves
                            // not yet visited. Only non-series curves whose LinkedMS equals the
                            // removed curve's LinkedMS are taken out. They are also removed from
                            // the workspace against ActiveContainer, not against m_nContainerID.
                            CurveSettings objOtherCS = objPane.CurveList[nLoop].Tag as CurveSettings;
                            if (objOtherCS != null)
                            {
                                if (!objOtherCS.IsSeries && objOtherCS.LinkedMS == objCS.LinkedMS)
                                {
                                    objPane.CurveList.RemoveAt(nLoop);
                                    m_objMSDataSet.WorkSpace.vRemoveCurve(objOtherCS, m_objMSDataSet.ActiveContainer);
                                }
                            }
                        }

                        // A curve matches if its name equals either the event's column name or the
                        // removed settings' name. If several curves match, the last one wins, so
                        // at most one curve is removed below. The axis index of each match is
                        // stored in nYIndex or nY2Index, depending on the side it is drawn on.
                        for (short nLoop = 0; nLoop < objPane.CurveList.Count; nLoop++)
                        {
                            CurveSettings objListCS = objPane.CurveList[nLoop].Tag as CurveSettings;
                            if (objListCS != null)
                            {
                                if (objListCS.Name == e.ColumnName || objListCS.Name == objCS.Name)
                                {
                                    nCurveElement = nLoop;

                                    if (!objPane.CurveList[nLoop].IsY2Axis)
                                    {
                                        nYIndex = objPane.CurveList[nLoop].YAxisIndex;
                                    }
                                    else
                                    {
                                        nY2Index = objPane.CurveList[nLoop].YAxisIndex;
                                    }

                                }
                            }
                        }
                        if (nCurveElement >= 0)
                        {
                            objPane.CurveList.RemoveAt(nCurveElement);
                        }

                        // Axes are removed only for series curves. On each side, the axis whose
                        // title text equals e.ColumnName is removed; if several match, only the
                        // last is removed.
                        if (objCS.IsSeries)
                        {
                            #region Remove axis
                            nCurveElement = -1;
                            //first (normal) y axis
                            for (short nLoop = 0; nLoop < objPane.YAxisList.Count; nLoop++)
                            {
                                if (objPane.YAxisList[nLoop].Title.Text == e.ColumnName)
                                {
                                    nCurveElement = nLoop;
                                }
                            }
                            if (nCurveElement >= 0)
                            {
                                objPane.YAxisList.RemoveAt(nCurveElement);
                            }

                            //then y2 axis
                            nCurveElement = -1;
                            for (short nLoop = 0; nLoop < objPane.Y2AxisList.Count; nLoop++)
                            {
                                if (objPane.Y2AxisList[nLoop].Title.Text == e.ColumnName)
                                {
                                    nCurveElement = nLoop;
                                }
                            }
                            if (nCurveElement >= 0)
                            {
                                objPane.Y2AxisList.RemoveAt(nCurveElement);
                            }

                            //Check if the area is now empty
                            if (objPane.YAxisList.Count == 0 && objPane.Y2AxisList.Count > 0)
                            {   // this indicates the last curves where left curves, which we have just sucked away
                                // No left axis is left but right axes are, so the first right axis
                                // becomes a new left axis. The new axis copies the right axis's
                                // title text and its scale and title colours, and it is styled
                                // with both title and axis shown.
                                YAxis objNewYAxis = new YAxis(objPane.Y2AxisList[0].Title.Text);
                                SetDefaultYAxis(objNewYAxis, true, true);
                                objNewYAxis.Scale.FontSpec.FontColor = objPane.Y2AxisList[0].Scale.FontSpec.FontColor;
                                objNewYAxis.Title.FontSpec.FontColor = objPane.Y2AxisList[0].Title.FontSpec.FontColor;
                                objNewYAxis.Title.Text = objPane.Y2AxisList[0].Title.Text;
                                objPane.YAxisList.Add(objNewYAxis);
                                // SetYAxis is skipped when the container could not be found.
                                if (objContainer != null)
                                {
                                    SetYAxis(objContainer.IsFixedYAxis, m_objMSDataSet.WorkSpace.ID, objPane);
                                }

                                //We must scale the curves that were belonging to the  y2 axis
                                double dMinRange;
                                double dMaxRange;
                                double dPos = 0;//unused
                                double dNeg = 0;//unused

                                // Curves on right axis 0 move to the left side. They keep index 0,
                                // which is now the new left axis, and that axis's range is set
                                // from the curve's Y range, so the last such curve's range is
                                // kept. Curves on higher right axes drop one index because right
                                // axis 0 is removed next. For example, right indexes 1 and 2
                                // become 0 and 1.
                                foreach (CurveItem objCurve in objPane.CurveList)
                                {
                                    if (objCurve.IsY2Axis && objCurve.YAxisIndex == 0)
                                    {
                                        objCurve.GetRange(out dPos, out dNeg, out dMinRange, out dMaxRange, false, true, objPane);
                                        objNewYAxis.Scale.Min = dMinRange;
                                        objNewYAxis.Scale.Max = dMaxRange;
                                        objCurve.IsY2Axis = false;
                                    }
                                    else if (objCurve.IsY2Axis && objCurve.YAxisIndex != 0)
                                    {
                                        objCurve.YAxisIndex--;
                                    }
                                }

                                objPane.Y2AxisList.Remove(objPane.Y2AxisList[0]); // This must be done at the end, because we will loose "y2"				
                            }
                            else
                            {   // we must update the YAxisIndex for the remaining curves
                                // Only curves on the same side as the removed curve's axis, with a
                                // higher index, move down. For example, if nYIndex is 1, left
                                // curves on 2 and 3 become 1 and 2, and left curves on 0 and all
                                // right curves stay as they are.
                                for (int nLoop = 0; nLoop < objPane.CurveList.Count; nLoop++)
                                {
                                    if (nYIndex >= 0 && !objPane.CurveList[nLoop].IsY2Axis && objPane.CurveList[nLoop].YAxisIndex > nYIndex)
                                    {
                                        objPane.CurveList[nLoop].YAxisIndex--;
                                    }
                                    else if (nY2Index >= 0 && objPane.CurveList[nLoop].IsY2Axis && objPane.CurveList[nLoop].YAxisIndex > nY2Index)
                                    {
                                        objPane.CurveList[nLoop].YAxisIndex--;
                                    }
                                }
                            }

                            #endregion
                        }

                        // A pane with no curves loses its X-axis format handler and is removed
                        // from the pane collection. The first remaining key found becomes the
                        // current pane, and the master pane is redrawn. If no pane is left, the
                        // master pane's list is cleared.
                        if (objPane.CurveList.Count == 0)
                        {
                            #region Remove Pane
                            ((Axis)objPane.XAxis).ScaleFormatEvent -= XAxis_ScaleFormatEvent;
                            m_cobjGraphPaneObject.RemoveElement(m_cobjGraphPaneObject.GetKeyForObject1(objPane));
                            if (m_cobjGraphPaneObject.KeyObjectList.Count > 0)
                            {
                                foreach (Guid objGuid in m_cobjGraphPaneObject.KeyObjectList.Keys)
                                {
                                    m_nCurPaneID = objGuid;
                                    break;
                                }
                                RedrawMasterPane();
                            }
                            else
                            {
                                zedGraphControl1.MasterPane.PaneList.Clear();
                            }
                            #endregion
                        }
                        //update y-axis in case fixed y axis is on          
                        this.SetYAxis(objContainer.IsFixedYAxis, m_objMSDataSet.WorkSpace.ID, objPane);


                        #endregion
                    }
                    else if (m_nContainerID == e.ContainerID) // i.e. when adding a curve, we must understand if we need to add also a new axis, hence we send always false, but then reevaluate it for different axis type
                    {
                        #region Add curve to the container

                        // If AddCurve returns null, nothing else happens in this branch. If it
                        // succeeds, the new curve becomes m_objCurrentCurve before any
                        // notification goes out.
                        CurveItem objCurve = AddCurve(false, objCS, false, -1, e.TargetCurve);

                        if (objCurve != null)
                        {
                            m_objCurrentCurve = objCurve;

                            // Series curves also send a tree-selection change for their LinkedMS
                            // with an empty string, and then add their timestamps to m_cfTimeLine.
                            if (objCS.IsSeries) // this is a little bit like a dirty tric
                            {
                                GlobalAPI.Notify_SelectedTreeItemChanged(objCS.LinkedMS, "");
                                GetUpdatedTimeLine();
                            }
                            GlobalAPI.Notify_SelectedCurveChanged(this, objCS);

                            GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                        }

                        #endregion
                    }
                }
                else if (e.Operation == "UpdateTimeRange")
                {
                    #region Update Time Range

                    // The panes are collected from the keys first, and then every pane's X scale
                    // is set to the display window. AxisChange recalculates the axes before
                    // Invalidate repaints the control.
                    List<GraphPane> lsPanes = new List<GraphPane>();
                    foreach (Guid objPaneKey in m_cobjGraphPaneObject.KeyObjectList.Keys)
                    {
                        lsPanes.Add(m_cobjGraphPaneObject.GetObject1(objPaneKey) as GraphPane);
                    }

                    if (lsPanes.Count > 0)
                    {
                        foreach (GraphPane objPane in lsPanes)
                        {
                            ((Axis)objPane.XAxis).Scale.Min = new XDate(m_objMSDataSet.DisplayStart);
                            ((Axis)objPane.XAxis).Scale.Max = new XDate(m_objMSDataSet.DisplayStop);
                        }

                        zedGraphControl1.AxisChange();
                        zedGraphControl1.Invalidate();
                    }

                    #endregion
                }
                else if (e.Operation == "Reload") // this is for update method, we need to readd all curves because we dont know which has changed
                {
                    // Every curve of the container is taken off its pane and added again, whether
                    // it changed or not. A curve whose pane cannot be found ends the whole
                    // handler, not just this loop pass.
                    WCContainer objContainer = m_objMSDataSet.GetWCContainer(m_nContainerID);
                    foreach (CurveSettings objCS in objContainer.Curves)
                    {
                        GraphPane objPane = GetPaneByCurveSettings(objCS);
                        if (objPane == null) { return; }
                        int nLoop = -1;
                        bool bIsY2Axis = false;
                        int nIndex = -1;
                        for (int i = 0; i < objPane.CurveList.Count; i++)
                        {
                            CurveSettings objOtherCS = objPane.CurveList[i].Tag as CurveSettings;
                            if (objOtherCS != null)
                            {
                                if (objOtherCS.ID == objCS.ID)
                                {
                                    nLoop = i;
                                    bIsY2Axis = objPane.CurveList[i].IsY2Axis;
                                    nIndex = objPane.CurveList[i].YAxisIndex;
                                    break;
                                }
                            }
                        }
                        if (nLoop >= 0)
                        {
                            // Remove Curve                            
                            objPane.CurveList.RemoveAt(nLoop);
                            // The current pane is switched to this curve's pane because
                            // SetYAxisScaling reads its pane from m_nCurPaneID. It is restored
                            // afterwards, so the user's current pane does not change.
                            Guid nLastPane = m_nCurPaneID;
                            m_nCurPaneID = (Guid)m_cobjGraphPaneObject.GetKeyForObject1(objPane);
                            // Readd curve but keep the axis setting in case it is already there
                            AddCurve(false, objCS, bIsY2Axis, nIndex, e.TargetCurve); // we specify that we DONT want to add a new axis and the axis objects that the curve was referred to                            

                            // The re-added curve keeps its old side and axis index, so only the
                            // limits of that axis are recalculated here.
                            SetYAxisScaling(objCS, m_objMSDataSet.WorkSpace.ID);

                            if (m_bIsSelectionActive)
                            {
                                AdaptSelectionHeight();
                            }
                            m_nCurPaneID = nLastPane;
                        }
                    }
                }


                // While the workspace is reloading, nothing is written. Otherwise the pane
                // configuration is written first and then the whole workspace configuration as
                // XML.
                if (!m_objMSDataSet.WorkSpace.IsReload)
                {
                    WriteGraphPaneConfig();

                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                }

                // The time-range case runs only when ChangedCurveItems is null, so this fires
                // whenever ChangedCurveItems is set, including events for other containers.
                if (e.ChangedCurveItems != null && e.Operation != "UpdateTimeRange")
                {
                    GlobalAPI.Notify_DataSetPropertiesUpdate(this);
                }
                #endregion

                #region Switch Rule/Selection
                // When the graphic is the active component, the rule is rebuilt from scratch and
                // the selection is fitted to the new heights. Otherwise the existing rule lines
                // are only moved.
                if (m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.Graphic)
                {
                    #region Regenerate Rule/Selection
                    if (m_bIsRuleActive)
                    {
                        //a change in the configuration (like remove or add a curve), could have removed the previous rule position, or had put our position outside the X axis. We have to be sure that the X rule position is correct, using the actual min and max of the X axis
                        XDate xMin = new XDate(m_objMSDataSet.DisplayStart);
                        XDate xMax = new XDate(m_objMSDataSet.DisplayStop);
                        // A rule on or before the start of the display window, or after its end,
                        // moves to the centre. For example, with a start of 45000, an end of 45002
                        // and a rule at 45003, the rule moves to 45001.
                        if (m_fXRulePosition <= xMin || m_fXRulePosition > xMax)//if the rule position is outside the area, use the center position
                        {
                            m_fXRulePosition = xMin + (xMax - xMin) / 2;
                        }
                        //store it
                        double fPositionSaved = m_fXRulePosition;
                        //after this we'll have m_cobjPane2RuleCS empty and m_bIsRuleActive false
                        RemoveAllRules();//remove (hide) all the rules (this also empty m_cobj2PaneRuleCS)
                        // The rules are removed and added back for every current curve, so removed
                        // or added curves get the right rule lines. The saved position is applied
                        // only after they are added back, so the new rules start there.
                        GlobalAPI_Event_RuleStatusChanged(true, m_objMSDataSet.WorkSpace.ID);//re-add all rules for each curve
                        //now set the position saved before
                        SetRulePosition(fPositionSaved);
                        RefreshAllRulePositions();
                        zedGraphControl1.Invalidate();
                    }
                    if (m_bIsSelectionActive)
                    {
                        AdaptSelectionHeight();
                        zedGraphControl1.Invalidate();
                    }
                    #endregion
                }
                else
                {
                    #region Regenerate Rule for curve selection    
                    //always necessary to update rule cusot because values change!
                    //reposition all the CustomValues stored in GraphSettingsCS objects
                    RefreshAllRulePositions();
                    //then go for each curve and update the info box
                    foreach (Guid nCS in m_cobjPane2RuleCS.Keys)
                    {
                        CurveSettings objCS = (m_cobjPane2RuleCS[nCS] as CurveSettings);
                        // Each rule entry is looked up by its curve ID. Setting both points of the
                        // rule curve to the same X keeps the line vertical at the rule position,
                        // and then its info box is updated.
                        CurveItem objCurve = GetCurve4AddObject(objCS.ID);
                        //refresh both line points (normal and bold)
                        objCurve.Points[0].X = m_fXRulePosition;
                        objCurve.Points[1].X = m_fXRulePosition;
                        //update the infoBox
                        UpdateRuleInfoBox(nCS, objCS.ID);
                    }
                    zedGraphControl1.Invalidate();
                    #endregion
                }
                #endregion

                // This runs last on every path that does not return early, after the axes and
                // overlays have been updated.
                UpdateCurveScaling();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Adds the time of every row to m_cfTimeLine as an XDate double. The rows come from each
        /// curve of the active container that has a LinkedMS, within SelectedStart to SelectedStop.
        /// Values already present are kept, so the list is the sorted union of every call. For
        /// example, a timeline of {1, 3} and new rows {2, 3} gives {1, 2, 3}. It does nothing if
        /// there is no data set, no container or no curve.
        /// </summary>
        private void GetUpdatedTimeLine()
        {
            try
            {
                if (m_objMSDataSet == null) { return; }
                WCContainer objContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
                if (objContainer == null || objContainer.Curves.Count == 0)
                {
                    return;
                }

                if (m_cfTimeLine == null)
                {
                    m_cfTimeLine = new List<double>();
                }

                foreach (CurveSettings objCS in objContainer.Curves)
                {
                    if (objCS.LinkedMS != null)
                    {
                        DataTable objNewDataTable = objCS.LinkedMS.GetDataNoLoad(m_objMSDataSet.WorkSpace.ID, m_objMSDataSet.SelectedStart, m_objMSDataSet.SelectedStop);
                        if (objNewDataTable != null && objNewDataTable.Rows.Count > 0)
                        {
                            // The "Time" column is read as DateTime. Distinct does not promise any
                            // order, so the union is sorted again after merging.
                            var table1Enum = from c in objNewDataTable.AsEnumerable() orderby c.Field<DateTime>("Time") select (double)new ZedGraph.XDate(c.Field<DateTime>("Time"));
                            var timelineEnum = from b in m_cfTimeLine select b;
                            var someObjectEnum = (table1Enum.Concat(timelineEnum)).Distinct();
                            m_cfTimeLine = (from cr in someObjectEnum orderby cr select cr).ToList();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #region Selection and Lines
        /// <summary>
        /// True when the value is at or to the right of the last mouse position. For example, with
        /// the mouse at 5, a value of 5 gives true here.
        /// </summary>
        private bool GetValueLeft(double objListValue)
        {
            if (objListValue >= m_fLastMousePosition)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strictly to the right of the last mouse position: with the mouse at 5, a value of 5
        /// gives false here but true in GetValueLeft.
        /// </summary>
        private bool GetValueRight(double objListValue)
        {
            if (objListValue > m_fLastMousePosition)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Skipped when the sender is an IWorkingComponent whose data set is generating a report.
        /// The interface is found by its name. Otherwise every pane's X scale is set to the display
        /// window, the rule is moved back inside the window, and the selection is rebuilt.
        /// </summary>
        private void GlobalAPI_Event_DataSetPropertiesAxisUpdate(object sender, DateTime objStart, DateTime objStop)
        {
            try
            {
                if (sender != null && sender.GetType().GetInterface("IWorkingComponent") != null && ((IWorkingComponent)sender).WorkspaceDataSet.IsReportGeneration)
                {
                    return;
                }
                List<GraphPane> lsPanes = new List<GraphPane>();
                foreach (Guid objPaneKey in m_cobjGraphPaneObject.KeyObjectList.Keys)
                {
                    lsPanes.Add(m_cobjGraphPaneObject.GetObject1(objPaneKey) as GraphPane);
                }

                if (lsPanes.Count > 0)
                {
                    foreach (GraphPane objPane in lsPanes)
                    {
                        ((Axis)objPane.XAxis).Scale.Min = new XDate(m_objMSDataSet.DisplayStart);
                        ((Axis)objPane.XAxis).Scale.Max = new XDate(m_objMSDataSet.DisplayStop);
                    }

                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                #region Regenerate Rule/Selection
                if (m_bIsRuleActive)
                {
                    //a change in the configuration (like remove or add a curve), could have removed the previous rule position, or had put our position outside the X axis. We have to be sure that the X rule position is correct, using the actual min and max of the X axis
                    XDate xMin = new XDate(m_objMSDataSet.DisplayStart);
                    XDate xMax = new XDate(m_objMSDataSet.DisplayStop);
                    // Unlike the change handler, positions exactly on the start or the end are
                    // kept here. SetRulePosition is called only when the rule was outside and has
                    // been moved to the centre.
                    if (m_fXRulePosition < xMin || m_fXRulePosition > xMax)//if the rule position is outside the area, use the center position
                    {
                        m_fXRulePosition = xMin + (xMax - xMin) / 2;
                        SetRulePosition(m_fXRulePosition);
                    }

                    RefreshAllRulePositions();
                    zedGraphControl1.Invalidate();
                }

                if (m_bIsSelectionActive)
                {
                    // The selections are removed and added to every pane again, not just resized
                    // as in the change handler.
                    RemoveAllSelections();
                    AddSelection2AllPanes();
                    zedGraphControl1.Invalidate();
                }
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes an object so that one method can style either kind of Y axis; an object of any
        /// other type is left unchanged. The title is italic and both title and scale use the
        /// configured graph font. Tics are drawn outside and only on the axis side. The major grid
        /// is shown when the grid button's caption equals the btnGridOff text; the zero line is
        /// turned off in both cases.
        /// </summary>
        private void SetDefaultYAxis(object objYAxis, bool bShowTitle, bool bShowAxis)
        {
            try
            {
                YAxis objYAx = objYAxis as YAxis;
                if (objYAx != null)
                {
                    ((YAxis)objYAxis).Title.FontSpec.IsItalic = true;
                    ((YAxis)objYAxis).Title.FontSpec.Size = Config.GraphFontSize;
                    ((YAxis)objYAxis).Title.FontSpec.Family = Config.GraphFontFamily;
                    ((YAxis)objYAxis).Title.IsVisible = bShowTitle;
                    ((YAxis)objYAxis).IsVisible = bShowAxis;
                    ((YAxis)objYAxis).MajorTic.IsInside = false;
                    ((YAxis)objYAxis).MinorTic.IsInside = false;
                    ((YAxis)objYAxis).MajorTic.IsOpposite = false;
                    ((YAxis)objYAxis).MinorTic.IsOpposite = false;

                    // - grid can be off, on or on with zeroline
                    if (BaseComp.Menu.btnGraphicGrid.Caption == ValdeFen.WinComponents.ResWinComponents.btnGridOff)
                    {
                        ((YAxis)objYAxis).MajorGrid.IsVisible = true;
                        ((YAxis)objYAxis).MajorGrid.IsZeroLine = false;
                    }
                    else
                    {
                        ((YAxis)objYAxis).MajorGrid.IsVisible = false;
                        ((YAxis)objYAxis).MajorGrid.IsZeroLine = false;
                    }

                    ((YAxis)objYAxis).Scale.FontSpec.Size = Config.GraphFontSize;
                    ((YAxis)objYAxis).Scale.FontSpec.Family = Config.GraphFontFamily;
                    ((YAxis)objYAxis).Scale.IsVisible = bShowAxis;
                }

                // In ZedGraph, Y2Axis is not a YAxis, so right-side axes need this second block,
                // which applies the same styling.
                Y2Axis objY2Ax = objYAxis as Y2Axis;
                if (objY2Ax != null)
                {
                    ((Y2Axis)objYAxis).Title.FontSpec.IsItalic = true;
                    ((Y2Axis)objYAxis).Title.FontSpec.Size = Config.GraphFontSize;
                    ((Y2Axis)objYAxis).Title.FontSpec.Family = Config.GraphFontFamily;
                    ((Y2Axis)objYAxis).Title.IsVisible = bShowTitle;
                    ((Y2Axis)objYAxis).IsVisible = bShowAxis;
                    ((Y2Axis)objYAxis).MajorTic.IsInside = false;
                    ((Y2Axis)objYAxis).MinorTic.IsInside = false;
                    ((Y2Axis)objYAxis).MajorTic.IsOpposite = false;
                    ((Y2Axis)objYAxis).MinorTic.IsOpposite = false;

                    // - grid can be off, on or on with zeroline
                    if (BaseComp.Menu.btnGraphicGrid.Caption == ValdeFen.WinComponents.ResWinComponents.btnGridOff)
                    {
                        ((Y2Axis)objYAxis).MajorGrid.IsVisible = true;
                        ((Y2Axis)objYAxis).MajorGrid.IsZeroLine = false;
                    }
                    else
                    {
                        ((Y2Axis)objYAxis).MajorGrid.IsVisible = false;
                        ((Y2Axis)objYAxis).MajorGrid.IsZeroLine = false;
                    }

                    ((Y2Axis)objYAxis).Scale.FontSpec.Size = Config.GraphFontSize;
                    ((Y2Axis)objYAxis).Scale.FontSpec.Family = Config.GraphFontFamily;
                    ((Y2Axis)objYAxis).Scale.IsVisible = bShowAxis;
                }
            }
            catch
            {
                // we catch this in case the object was destroyed in the meantime (not sure if it causes problems)
            }
        }

        /// <summary>
        /// Sets the limits of the curve's own axis. The starting limits are the curve settings' own
        /// minimum and maximum for the given workspace ID. Depending on m_nScaling, each limit may
        /// then be replaced by the LinkedMS value, and Dynamic keeps the starting limits. Equal
        /// limits are widened so the axis never has zero height. The axis is then restyled,
        /// recalculated and repainted.
        /// </summary>
        public void SetYAxisScaling(CurveSettings objCS, Guid nGuid)
        {
            try
            {
                GraphPane objPane = m_cobjGraphPaneObject.GetObject1(m_nCurPaneID) as GraphPane;
                double dTmpMax = objCS.GetMaxValue(nGuid);
                double dTmpMin = objCS.GetMinValue(nGuid);

                // Check for Scaling Set Min/Max 
                switch (m_nScaling)
                {
                    case Scaling.LinkedMeasurements:
                        // A LinkedMS minimum still at Double.MinValue, or a maximum still at
                        // Double.MaxValue, is not applied, and the starting limit is kept. A null
                        // LinkedMS also keeps both starting limits.
                        if (objCS.LinkedMS != null && objCS.LinkedMS.MinValue != Double.MinValue)
                        {
                            dTmpMin = objCS.LinkedMS.MinValue;
                        }
                        if (objCS.LinkedMS != null && objCS.LinkedMS.MaxValue != Double.MaxValue)
                        {
                            dTmpMax = objCS.LinkedMS.MaxValue;
                        }
                        break;
                    case Scaling.Curve:
                        if (objCS.LinkedMS != null && objCS.LinkedMS.CurveMinValue != Double.MinValue)
                        {
                            dTmpMin = objCS.LinkedMS.CurveMinValue;
                        }
                        if (objCS.LinkedMS != null && objCS.LinkedMS.CurveMaxValue != Double.MaxValue)
                        {
                            dTmpMax = objCS.LinkedMS.CurveMaxValue;
                        }
                        break;
                    case Scaling.Dynamic:
                        break;
                }

                if (dTmpMax == dTmpMin) // This will happen when more than one curve have been moved to same axis, that's ok
                {
                    // For example, a minimum and maximum both at 3 give an axis from 2.9 to 3.1.
                    dTmpMax += 0.1;
                    dTmpMin -= 0.1;
                }

                // The axis is returned as an object, so both types are tried and at most one
                // branch applies.
                object objCurAx = GetYAxisObject(objCS);

                YAxis objYAx = objCurAx as YAxis;
                if (objYAx != null)
                {
                    objYAx.Scale.Min = dTmpMin;
                    objYAx.Scale.Max = dTmpMax;
                    SetDefaultYAxis(objYAx, objCS.doShowTitle, objCS.doShowAxis);
                }

                Y2Axis objY2Ax = objCurAx as Y2Axis;
                if (objY2Ax != null)
                {
                    objY2Ax.Scale.Min = dTmpMin;
                    objY2Ax.Scale.Max = dTmpMax;
                    SetDefaultYAxis(objY2Ax, objCS.doShowTitle, objCS.doShowAxis);
                }

                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the fixed or free Y scaling to every pane and stores the flag on the active
        /// container each time a pane is found. Rule and selection heights depend on the Y ranges,
        /// so they are updated after all panes are rescaled and before the final repaint.
        /// </summary>
        public void SwitchFixedYAxis(bool bState)
        {
            try
            {
                foreach (Guid objPaneID in m_cobjGraphPaneObject.KeyObjectList.Keys)
                {
                    GraphPane objPane = GetPaneByID(objPaneID);
                    if (objPane != null)
                    {
                        SetYAxis(bState, m_objMSDataSet.WorkSpace.ID, objPane);

                        WCContainer objContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
                        if (objContainer != null)
                        {
                            objContainer.IsFixedYAxis = bState;
                        }
                    }
                }

                if (m_bIsRuleActive)
                {
                    UpdateRule();
                }

                if (m_bIsSelectionActive)
                {
                    AdaptSelectionHeight();
                }

                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
            }
            catch
            {
            }
        }

        private void SetYAxis(bool IsFixed, Guid nGuid, GraphPane objPane)
        {
            // This is v.imp. Here we set the scale of the axis on each pane, we make sure that each axis only gets set once.
            // Function must be able to handle both splitscreen and full graphpane
            if (IsFixed)
            {
                // The limits start at the opposite extremes, so the first curve's values replace
                // both of them.
                double dMax = double.MinValue;
                double dMin = double.MaxValue;
                // Find out if we need to update the value range for this graphpane
                foreach (CurveSettings objCS in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
                {
                    if (objCS.GetMaxValue(nGuid) > dMax)
                    {
                        dMax = objCS.GetMaxValue(nGuid);
                    }
                    if (objCS.GetMinValue(nGuid) < dMin)
                    {
                        dMin = objCS.GetMinValue(nGuid);
                    }
                }

                double dRange = dMax - dMin;
                if (dRange == 0)
                {
                    dMax = dMax + 0.1;
                    dMin = dMin - 0.1;
                }
                else
                {
                    // The range is padded by 5% on each side. For example, a minimum of 10 and a
                    // maximum of 30 give a range of 20, and the axis runs from 9 to 31. A zero
                    // range is widened by 0.1 on each side instead.
                    dMax = dMax + 0.05 * Math.Abs(dRange);
                    dMin = dMin - 0.05 * Math.Abs(dRange);
                }

                #region Set Axis scaling

                foreach (CurveItem objCurve in objPane.CurveList)
                {
                    CurveSettings objCS = objCurve.Tag as CurveSettings;
                    if (objCS != null)
                    {
                        if (!objCurve.IsY2Axis)
                        {
                            // YAxisIndex indexes the list for the curve's side. An axis shared by
                            // several curves is set more than once, with the same limits each
                            // time, so every axis in this pane gets the same range.
                            YAxis objYAxis = objPane.YAxisList[objCurve.YAxisIndex];
                            objYAxis.Scale.Min = dMin;
                            objYAxis.Scale.Max = dMax;
                            SetDefaultYAxis(objYAxis, objCS.doShowTitle, objCS.doShowAxis);
                        }
                        else
                        {
                            Y2Axis objY2Axis = objPane.Y2AxisList[objCurve.YAxisIndex];
                            objY2Axis.Scale.Min = dMin;
                            objY2Axis.Scale.Max = dMax;
                            SetDefaultYAxis(objY2Axis, objCS.doShowTitle, objCS.doShowAxis);
                        }
                    }
                }
                #endregion
            }

            else
            {
                // In free mode each curve of the container is scaled on its own. SetYAxisScaling
                // works on the pane in m_nCurPaneID, not on objPane.
                foreach (CurveSettings objCS in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
                {
                    SetYAxisScaling(objCS, m_objMSDataSet.WorkSpace.ID);
                }
            }

            // - grid should follow setting X grid                
            if (BaseComp.Menu.btnGraphicGrid.Caption == ValdeFen.WinComponents.ResWinComponents.btnGridOff)
            {
                // The X grid uses the same caption test as the Y grids in SetDefaultYAxis, so all
                // grids switch on and off together.
                objPane.XAxis.MajorGrid.IsVisible = true;
            }
            else
            {
                objPane.XAxis.MajorGrid.IsVisible = false;
            }

            // The X values are XDate numbers, so the axis is set to Date to show them as times.
            objPane.XAxis.Type = AxisType.Date;

            // The X scale is moved to the display window only when the first curve has points;
            // otherwise the current X scale is kept.
            if (objPane.CurveList.Count > 0 && ((CurveItem)objPane.CurveList[0]).Points.Count > 0)
            {
                ((Axis)objPane.XAxis).Scale.Min = new XDate(m_objMSDataSet.DisplayStart);
                ((Axis)objPane.XAxis).Scale.Max = new XDate(m_objMSDataSet.DisplayStop);
            }

            objPane.XAxis.Scale.FontSpec.Size = Config.GraphFontSize;
            objPane.XAxis.Scale.FontSpec.Family = Config.GraphFontFamily;

            // AxisChange recalculates the axis layout after the scale changes, before Invalidate
            // repaints the control.
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }
    }
}
