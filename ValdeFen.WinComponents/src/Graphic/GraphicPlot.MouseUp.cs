/*
 * Handles mouse release, wheel, zoom and drag-and-drop on the ZedGraph control of a graph
 * component. A right-button release with no modifier keys fills and opens the graph popup menu.
 * Any other release completes the action that m_nMouseAction names: selecting a curve, reading
 * coordinates, moving a point or the zero reference, box-zooming or picking a time range. The
 * wheel narrows or widens the Y scales of the current pane. A ZoomEvent that is not a wheel zoom
 * copies the X range into the data set's display period. Dropping a tree node adds one series, or
 * every series of one container type from its point, to the data set while undo registration is
 * switched off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using ZedGraph;

using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using static ValdeFen.ApplStructure.ValdeFenAPI;

using DevExpress.XtraTreeList.Nodes;


namespace ValdeFen.WinComponents.Graphic
{
    public partial class GraphicPlot : BaseWorkingComponent
    {
        #region Events zedGraphControl1
        /// <summary>
        /// Returns true only when the right-click popup was shown; ZedGraph then treats the event
        /// as handled. Every other path returns false, including one that ends in the empty catch.
        /// </summary>
        private bool zedGraphControl1_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            try
            {
                // Falls back to the settings tagged on the current curve, so the branches below
                // that read m_objActiveCS have a value even when no settings were made active yet.
                if (m_objActiveCS == null && m_objCurrentCurve != null)
                    m_objActiveCS = (m_objCurrentCurve.Tag as CurveSettings);

                // Without a current curve none of the actions below has a curve to work on, so the
                // release is ignored.
                if (m_objCurrentCurve == null)
                    return false;

                // Activates the hosting window when the menu's current data set is a different
                // one, or when its active component is not this graph.
                if (BaseMenu.BaseComp.Menu.CurMSDataSet != m_objMSDataSet ||
                    BaseMenu.BaseComp.Menu.CurMSDataSet.ActiveComponent != this)
                    m_objHost.Activate();

                GraphPane curPane = sender.GraphPane;
                GraphPane pane;
                int nPanePosition;
                object objNearestPaneObject;
                // Looks up the pane under the pointer in the master pane. When one is found it
                // replaces the sender's GraphPane, so a layout with several panes acts on the pane
                // that was actually clicked.
                this.zedGraphControl1.MasterPane.FindNearestPaneObject(new PointF(e.X, e.Y), this.CreateGraphics(), out pane, out objNearestPaneObject, out nPanePosition);

                if (pane != null)
                    curPane = pane;

                if (curPane == null)
                    return false;

                PointF mousePt = new PointF(e.X, e.Y);

                CurveSettings cs = null;

                // Find the nearest curve to the mouse pointer
                CurveItem curve;
                int index;
                // curve and index receive the curve and point nearest the pointer, or null when
                // none is close enough; only SelectCurve uses them.
                curPane.FindNearestPoint(mousePt, out curve, out index);

                DevExpress.XtraBars.PopupMenu graphMenu = BaseMenu.BaseComp.Menu.pmGraphMenu;

                // A plain right click opens the context menu; with Ctrl, Shift or Alt held the
                // release falls through to the mouse action switch instead.
                if (e.Button == MouseButtons.Right && Control.ModifierKeys == 0 && this.m_objZedGraph != null)
                {
                    // doNewView becomes false as soon as any pane has no curves, so the new-pane
                    // item is offered only when every existing pane holds at least one curve.
                    bool doNewView = true;
                    foreach (GraphPane checkPane in this.zedGraphControl1.MasterPane.PaneList)
                    {
                        if (checkPane.CurveList.Count == 0)
                            doNewView = false;
                    }
                    if (m_objCurrentCurve != null)
                    {
                        CurveSettings curveSettings = m_objCurrentCurve.Tag as CurveSettings;
                        if (curveSettings != null)
                        {
                            // Limits still at double.MaxValue or double.MinValue go into the Y
                            // edit fields unchanged. Any other limit is formatted with the format
                            // Config.IDP builds from the unit's decimal places and then parsed
                            // back to a double.
                            if (curveSettings.YMinValue == double.MaxValue || curveSettings.YMinValue == double.MinValue || curveSettings.YMaxValue == double.MaxValue || curveSettings.YMaxValue == double.MinValue)
                            {
                                BaseMenu.BaseComp.Menu.rbbeYMin.EditValue = curveSettings.YMinValue;
                                BaseMenu.BaseComp.Menu.rbbeYMax.EditValue = curveSettings.YMaxValue;
                            }
                            else
                            {
                                BaseMenu.BaseComp.Menu.rbbeYMin.EditValue = double.Parse(curveSettings.YMinValue.ToString(Config.IDP(curveSettings.LinkedMS.Unit.DecimalPlaces)));
                                BaseMenu.BaseComp.Menu.rbbeYMax.EditValue = double.Parse(curveSettings.YMaxValue.ToString(Config.IDP(curveSettings.LinkedMS.Unit.DecimalPlaces)));
                            }
                        }
                        else
                        {
                            // A current curve without CurveSettings shows a fixed range of -0.1 to
                            // 0.1 in the edit fields.
                            BaseMenu.BaseComp.Menu.rbbeYMin.EditValue = -0.1;
                            BaseMenu.BaseComp.Menu.rbbeYMax.EditValue = 0.1;
                        }
                    }
                    // The popup's items are prepared first, and the graph-specific visibility and
                    // enabling set below is applied after that.
                    BaseMenu.BaseComp.Menu.InitApplicationComponents("pmGraphMenu");

                    BaseMenu.BaseComp.Menu.btnUndoAllZoom.Enabled = true;
                    BaseMenu.BaseComp.Menu.btnUndoLastZoom.Enabled = true;
                    BaseMenu.BaseComp.Menu.btnFindReplace.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    BaseMenu.BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    BaseMenu.BaseComp.Menu.rbbeXMin.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    BaseMenu.BaseComp.Menu.rbbeXMax.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    // Reads m_objActiveCS rather than the current curve's tag. A visualization
                    // type other than curve or bar graph leaves the marker, line-width and
                    // connect-points items as they were.
                    if (m_objActiveCS.LinkedMS.VisualizationType == VisualizationType.CurveGraph)
                    {
                        BaseMenu.BaseComp.Menu.rbbeMarker.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        BaseMenu.BaseComp.Menu.rbbeLineWidth.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        BaseMenu.BaseComp.Menu.cbConnectPoints.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                    else if (m_objActiveCS.LinkedMS.VisualizationType == VisualizationType.BarGraph)
                    {
                        BaseMenu.BaseComp.Menu.rbbeMarker.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        BaseMenu.BaseComp.Menu.rbbeLineWidth.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        BaseMenu.BaseComp.Menu.cbConnectPoints.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }

                    // The switch button offers the opposite style: a bar graph shows the as-line
                    // caption and a curve graph the as-bar caption.
                    if (m_objActiveCS.LinkedMS.VisualizationType == VisualizationType.BarGraph)
                    {
                        BaseMenu.BaseComp.Menu.btnSwitchLineType.Caption = ResWinComponents.btnAsLine;
                    }
                    else if (m_objActiveCS.LinkedMS.VisualizationType == VisualizationType.CurveGraph)
                    {
                        BaseMenu.BaseComp.Menu.btnSwitchLineType.Caption = ResWinComponents.btnAsBar;
                    }

                    if (doNewView)
                        BaseMenu.BaseComp.Menu.btnCreateNewPane.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    else
                        BaseMenu.BaseComp.Menu.btnCreateNewPane.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    // Find/replace is enabled only when the data set exists and holds at least one
                    // series.
                    if (m_objMSDataSet != null && m_objMSDataSet.MSCollection.Count > 0)
                        BaseMenu.BaseComp.Menu.btnFindReplace.Enabled = true;
                    else
                        BaseMenu.BaseComp.Menu.btnFindReplace.Enabled = false;

                    Point point = new Point(e.X, e.Y);
                    // ShowPopup expects screen coordinates, so the position in control coordinates
                    // is converted through m_objZedGraph.
                    point = m_objZedGraph.PointToScreen(point);

                    graphMenu.ShowPopup(point);

                    BaseMenu.BaseComp.Menu.rbmWindow.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    BaseMenu.BaseComp.Menu.rbmSyncComponents.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    BaseMenu.BaseComp.Menu.rbmEmptyComponents.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                    // Returning here skips the zoom re-enabling, refresh and UpdateCurveScaling
                    // that run after the switch.
                    return true;
                }

                switch (m_nMouseAction)
                {
                    case MouseActions.SelectCurve:
                        // A release counts as a click only within 2 pixels of the mouse-down point
                        // on both axes, so a drag does not change the selection. For example, down
                        // at (100,50) and up at (102,48) selects, while up at (103,50) does not,
                        // because 3 is not below 3.
                        if (Math.Abs(m_nStartMouseDownX - e.X) < 3 && Math.Abs(m_nStartMouseDownY - e.Y) < 3 && curve != null)
                        {
                            // Curves are matched by CurveSettings name, not by reference. Each
                            // match becomes active and current, and every other curve with
                            // settings is set inactive. If several curves share the name, the last
                            // one in the list ends as current.
                            foreach (CurveItem curveItem in curPane.CurveList)
                            {
                                CurveSettings csItem = curveItem.Tag as CurveSettings;
                                CurveSettings csCurve = curve.Tag as CurveSettings;
                                if (csItem != null && csCurve != null && csItem.Name == csCurve.Name)
                                {
                                    csItem.IsActive = true;
                                    cs = csItem;
                                    m_objActiveCS = csItem;
                                    m_objCurrentCurve = curveItem;
                                    // Only series-backed settings move the tree selection to their
                                    // linked series.
                                    if (csItem.IsSeries)
                                        ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(csItem.LinkedMS, "");
                                }
                                else if (csItem != null)
                                {
                                    csItem.IsActive = false;
                                }
                            }
                            // Sent even when nothing matched, in which case cs is null.
                            GlobalAPI.Notify_SelectedCurveChanged(this, cs);
                        }
                        break;
                    // The three coordinate cases run the same steps. Each converts the release
                    // point to values on the axis GetAxisByName returns for m_szAssociatedCurve,
                    // reports them, then ends the action.
                    case MouseActions.GetCoordinatesX:
                        bool isY2Axis;
                        int yAxisIndex;
                        GetAxisByName(m_szAssociatedCurve, out isY2Axis, out yAxisIndex);

                        double x1, y1;
                        // ReverseTransform turns the pixel position into scale values. false
                        // selects the primary X axis rather than X2, and isY2Axis and yAxisIndex
                        // pick the Y axis.
                        curPane.ReverseTransform(new PointF(e.X, e.Y), false, isY2Axis, yAxisIndex, out x1, out y1);
                        Notify_GetCoordinates(this, m_objActiveCS, x1, y1, curPane);

                        // Clearing the action and the associated curve name and turning
                        // point-value tips back on makes the next click an ordinary one.
                        m_nMouseAction = MouseActions.NoAction;
                        m_szAssociatedCurve = string.Empty;
                        sender.IsShowPointValues = true;
                        break;
                    case MouseActions.GetCoordinatesY:
                        GetAxisByName(m_szAssociatedCurve, out isY2Axis, out yAxisIndex);
                        curPane.ReverseTransform(new PointF(e.X, e.Y), false, isY2Axis, yAxisIndex, out x1, out y1);
                        Notify_GetCoordinates(this, m_objActiveCS, x1, y1, curPane);

                        m_nMouseAction = MouseActions.NoAction;
                        m_szAssociatedCurve = string.Empty;
                        sender.IsShowPointValues = true;
                        break;
                    case MouseActions.GetCoordinatesXY:
                        GetAxisByName(m_szAssociatedCurve, out isY2Axis, out yAxisIndex);
                        curPane.ReverseTransform(new PointF(e.X, e.Y), false, isY2Axis, yAxisIndex, out x1, out y1);
                        Notify_GetCoordinates(this, m_objActiveCS, x1, y1, curPane);

                        m_nMouseAction = MouseActions.NoAction;
                        m_szAssociatedCurve = string.Empty;
                        sender.IsShowPointValues = true;
                        break;
                    case MouseActions.MovePoint:
                        // A negative m_nMovePointIndex means no point was picked, so nothing is
                        // recorded. Otherwise the point already holds its new position, and here
                        // that value change is announced and registered for undo.
                        if (m_nMovePointIndex >= 0)
                        {
                            // Only curves whose settings are series-backed record a value change.
                            CurveSettings curveSettings = (CurveSettings)this.m_objCurrentCurve.Tag;
                            if (curveSettings.IsSeries == true)
                            {
                                // The data-changed status is captured before the change is
                                // announced and is handed to the undo registration below.
                                DataTable table = BaseMenu.BaseComp.Menu.SaveMSDataChangedStatus();
                                MeasurementSeries ms = curveSettings.LinkedMS;
                                ChangedDataValues vals = new ChangedDataValues(ms);
                                // The point's X is an XDate number and becomes the time stamp of
                                // the change. Its Y is passed through the unit's GetBaseValue to
                                // give the new value.
                                vals.DateTimeStamp = new XDate(((PointPairBase)m_objCurrentCurve.Points[m_nMovePointIndex]).X).DateTime;
                                vals.IsSaved = false;
                                vals.MSID = (int)((CurveSettings)this.m_objCurrentCurve.Tag).LinkID;
                                vals.NewValue = ms.Unit.GetBaseValue(((PointPairBase)m_objCurrentCurve.Points[m_nMovePointIndex]).Y);
                                double dLastValue;
                                // LastValue is set only when the series has a value at that time
                                // stamp in this data set's workspace; otherwise it keeps the value
                                // ChangedDataValues starts with.
                                if (ms.GetValueByDateTimeStamp(vals.DateTimeStamp, this.m_objMSDataSet.WorkSpace.ID, out dLastValue))
                                    vals.LastValue = dLastValue;

                                m_objMSDataSet.Notify_MSDataValueChanged(this, vals);

                                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                                {
                                    CurveSettings cs1 = m_objCurrentCurve.Tag as CurveSettings;
                                    // short.MinValue is passed as the series ID when the tag is
                                    // not CurveSettings.
                                    short nMsid = short.MinValue;
                                    if (cs1 != null)
                                        nMsid = cs1.LinkedMS.ID;
                                    BaseMenu.BaseComp.Menu.RegisterChangePointValue4Undo(vals, nMsid, m_nComponentID, table);
                                }
                            }
                        }
                        break;
                    // The current scale of the curve's Y or Y2 axis becomes the active settings'
                    // stored Y range. The old stored range is handed to undo before it is
                    // overwritten.
                    case MouseActions.MoveZeroReference:
                        double yMin, yMax;

                        if (!m_objCurrentCurve.IsY2Axis)
                        {
                            yMin = curPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Min;
                            yMax = curPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Max;
                        }
                        else
                        {
                            yMin = curPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Min;
                            yMax = curPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Max;
                        }
                        if (GlobalAPI.IsAllowUndoRegistration)
                        {
                            RegisterMoveReferenceStatus4Undo(m_objActiveCS.YMinValue, m_objActiveCS.YMaxValue, yMin, yMax);
                        }
                        m_objActiveCS.YMinValue = yMin;
                        m_objActiveCS.YMaxValue = yMax;

                        NotifyYAxisUpdate();

                        zedGraphControl1.Cursor = Cursors.Default;

                        m_bMoveZeroReference = false;
                        m_nMouseAction = MouseActions.NoAction;
                        m_szAssociatedCurve = string.Empty;
                        sender.IsShowPointValues = true;
                        ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
                        break;
                    // Box zoom: the stored start values and the release point span the new X and Y
                    // scales. Min and Max are taken, so dragging in any direction works; for
                    // example start X 10 and release X 4 give an X scale of 4 to 10.
                    case MouseActions.FixXAxis:
                        double dX, dY;
                        curPane.ReverseTransform(new PointF(e.X, e.Y), false, m_objCurrentCurve.IsY2Axis, m_objCurrentCurve.YAxisIndex, out dX, out dY);

                        curPane.XAxis.Scale.Min = Math.Min(m_fStartXValue, dX);
                        curPane.XAxis.Scale.Max = Math.Max(m_fStartXValue, dX);
                        if (!m_objCurrentCurve.IsY2Axis)
                        {
                            curPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Min = yMin = Math.Min(dY, m_fStartYValue);
                            curPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Max = yMax = Math.Max(dY, m_fStartYValue);
                        }
                        else
                        {
                            curPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Min = yMin = Math.Min(dY, m_fStartYValue);
                            curPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Max = yMax = Math.Max(dY, m_fStartYValue);
                        }

                        if (GlobalAPI.IsAllowUndoRegistration)
                        {
                            // The undo state is registered after the new scales have already been
                            // written to the pane.
                            RegisterAllZoomStateChanged();
                        }

                        m_objActiveCS.YMinValue = yMin;
                        m_objActiveCS.YMaxValue = yMax;
                        // The X scale holds XDate numbers, which are converted to DateTime to
                        // become the data set's display period.
                        m_objMSDataSet.DisplayStart = new XDate(curPane.XAxis.Scale.Min).DateTime;
                        m_objMSDataSet.DisplayStop = new XDate(curPane.XAxis.Scale.Max).DateTime;
                        GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);

                        NotifyYAxisUpdate();

                        zedGraphControl1.Cursor = Cursors.Default;

                        m_bSingleYAxisZoom = false;
                        // The box graph object is taken off the pane and the field is cleared.
                        curPane.GraphObjList.Remove(box);
                        box = null;
                        m_nMouseAction = MouseActions.NoAction;
                        m_szAssociatedCurve = string.Empty;
                        sender.IsShowPointValues = true;
                        ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
                        zedGraphControl1.AxisChange();
                        zedGraphControl1.Invalidate();

                        if (box != null)
                        {
                            curPane.GraphObjList.Remove(box);
                        }
                        m_bRenewBox = true;
                        // The rule and the selection are updated after the scale change, each only
                        // when it is shown.
                        if (m_bIsRuleActive)
                        {
                            UpdateRule();
                        }

                        if (m_bIsSelectionActive)
                        {
                            AdaptSelectionHeight();
                        }
                        zedGraphControl1.Invalidate();
                        zedGraphControl1.AxisChange();
                        break;
                    // Passes the stored start X and the release X as the two coordinate values, so
                    // this report carries a time range, not an X/Y point. Both zoom directions are
                    // re-enabled afterwards.
                    case MouseActions.SelectTimeRange:
                        GetAxisByName(m_szAssociatedCurve, out isY2Axis, out yAxisIndex);
                        curPane.ReverseTransform(new PointF(e.X, e.Y), false, isY2Axis, yAxisIndex, out x1, out y1);
                        Notify_GetCoordinates(this, m_objActiveCS, m_fStartXValue, x1, curPane);

                        zedGraphControl1.Cursor = Cursors.Default;

                        m_nMouseAction = MouseActions.NoAction;
                        sender.IsEnableVZoom = true;
                        sender.IsEnableHZoom = true;
                        m_bSelectTimeRange = false;
                        if (box != null)
                        {
                            curPane.GraphObjList.Remove(box);
                        }
                        m_bRenewBox = true;
                        zedGraphControl1.AxisChange();
                        zedGraphControl1.Invalidate();
                        break;
                    // Ending a rule or border move only re-enables zoom and clears the matching
                    // flag.
                    case MouseActions.MoveRule:
                        sender.IsEnableVZoom = true;
                        sender.IsEnableHZoom = true;
                        m_bMoveRule = false;
                        break;
                    case MouseActions.MoveBorders:
                        sender.IsEnableVZoom = true;
                        sender.IsEnableHZoom = true;
                        m_bMoveSelectionBorders = false;
                        break;
                }
                // After any action other than the popup, point moving ends, both zoom directions
                // are re-enabled and the control redraws.
                m_bMovePoint = false;

                sender.IsEnableHZoom = true;
                sender.IsEnableVZoom = true;
                sender.Refresh();
                sender.Invalidate();
                // UpdateCurveScaling runs last, after whatever scale change the case above made.
                UpdateCurveScaling();
            }
            catch { }

            return false;
        }

        /// <summary>
        /// For each curve in the current pane, shrinks or grows its Y or Y2 axis by
        /// Config.WheelZoomIncrement of the span on each side, keeping the centre. With an
        /// increment of 0.1 and a scale of 0 to 100, wheel up gives 10 to 90 and wheel down gives
        /// -10 to 110.
        /// </summary>
        private void zedGraphControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                bool wheelUp = false;
                // A positive Delta counts as wheel up; zero or negative counts as down.
                if (e.Delta > 0)
                {
                    wheelUp = true;
                }
                
                // The pane is the current one by m_nCurPaneID, not the one under the pointer.
                GraphPane pane = GetPaneByID(m_nCurPaneID);

                foreach (CurveItem curve in pane.CurveList)
                {
                    double zoom = 0;

                    if (!curve.IsY2Axis)
                    {
                        YAxis yAxis = pane.YAxisList[curve.YAxisIndex];
                        if (yAxis != null)
                        {
                            // The step is taken from the span before either limit moves, so both
                            // ends shift by the same amount.
                            zoom = Config.WheelZoomIncrement * Math.Abs(yAxis.Scale.Max - yAxis.Scale.Min);

                            if (wheelUp)
                            {
                                yAxis.Scale.Max -= zoom;
                                yAxis.Scale.Min += zoom;
                            }
                            else
                            {
                                yAxis.Scale.Max += zoom;
                                yAxis.Scale.Min -= zoom;
                            }
                        }
                    }
                    else if (pane.Y2AxisList != null)
                    {
                        Y2Axis y2Axis = pane.Y2AxisList[curve.YAxisIndex];
                        if (y2Axis != null)
                        {
                            zoom = Config.WheelZoomIncrement * Math.Abs(y2Axis.Scale.Max - y2Axis.Scale.Min);

                            if (wheelUp)
                            {
                                y2Axis.Scale.Max -= zoom;
                                y2Axis.Scale.Min += zoom;
                            }
                            else
                            {
                                y2Axis.Scale.Max += zoom;
                                y2Axis.Scale.Min -= zoom;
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
                    UpdateCurveScaling();
                    zedGraphControl1.Invalidate();
                    zedGraphControl1.AxisChange();
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// After a ZedGraph zoom, registers undo state and copies the current pane's X range into
        /// the data set's display period, then notifies listeners.
        /// </summary>
        private void zedGraphControl1_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            try
            {
                // If either the old or the new state is a wheel zoom, nothing is registered or
                // copied.
                if ((oldState != null && oldState.Type == ZoomState.StateType.WheelZoom) ||
                    (newState != null && newState.Type == ZoomState.StateType.WheelZoom))
                    return;

                if (m_objMSDataSet.RootMP != null && this.m_objZedGraph != null)
                {
                    // The pane comes from m_nCurPaneID, not from sender.
                    GraphPane pane = m_cobjGraphPaneObject.GetObject1(m_nCurPaneID) as GraphPane;

                    if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                    {
                        RegisterAllZoomStateChanged();
                    }
                    XDate max = new XDate(pane.XAxis.Scale.Max);
                    XDate min = new XDate(pane.XAxis.Scale.Min);
                    // Subtracting each time's millisecond part truncates the period to whole
                    // seconds; for example 12:00:05.750 becomes 12:00:05.
                    min.DateTime = min.DateTime.AddMilliseconds(-min.DateTime.Millisecond);
                    max.DateTime = max.DateTime.AddMilliseconds(-max.DateTime.Millisecond);
                    m_objMSDataSet.DisplayStart = min.DateTime;
                    m_objMSDataSet.DisplayStop = max.DateTime;
                    GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, min.DateTime, max.DateTime);
                    NotifyYAxisUpdate();
                }
            }
            catch { }
        }


        #region Events
        /// <summary>
        /// Every drag is shown as a copy. When a different component of the data set is active, the
        /// parent control gets the focus.
        /// </summary>
        private void zedGraphControl1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;

            if (m_objMSDataSet.ActiveComponent.ComponentID != m_nComponentID)
               this.Parent.Focus();

        }

        /// <summary>
        /// Adds the dropped tree node's data to this graph's data set. Undo registration is
        /// switched off for the whole drop and switched back on at the end, including after a
        /// caught error.
        /// </summary>
        private void zedGraphControl1_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
            try
            {
                GraphPane pane;
                int nPanePosition;
                object objNearestPaneObject;
                
                // Drop coordinates are converted through the parent before the pane lookup. The
                // key of the pane found in m_cobjGraphPaneObject then becomes m_nCurPaneID.
                zedGraphControl1.MasterPane.FindNearestPaneObject(this.Parent.PointToClient(new Point(e.X, e.Y)), this.CreateGraphics(), out pane, out objNearestPaneObject, out nPanePosition);
                if (pane != null)
                {
                    foreach (Guid paneID in m_cobjGraphPaneObject.KeyObjectList.Keys)
                    {
                        if ((m_cobjGraphPaneObject.GetObject1(paneID) as GraphPane) == pane)
                            m_nCurPaneID = paneID;
                    }
                }

                TreeListNode srcNode;
                // Only a TreeListNode payload is handled; any other payload leaves srcNode null
                // and nothing is added.
                srcNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));

                if (srcNode != null)
                {
                    #region DragDropTeeListNodes
                    object objNode;
                    NodeType nodeType = MSUtilities.DecodeNode(srcNode, out objNode);

                    if (nodeType == NodeType.MeasurmentSeries)      // check first whether tag of the TreeListNode is MeasurementSeries
                    {
                        MeasurementSeries MSSelected = objNode as MeasurementSeries;
                        // CheckRootProject and CheckRootMP may each return a replacement series.
                        // When one does, the replacement is used from then on and
                        // project-structure listeners are notified.
                        MeasurementSeries tmp = BaseMenu.MS2Working.CheckRootProject(MSSelected,
                            m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                        if (tmp != null)
                        {
                            MSSelected = tmp;
                            GlobalAPI.Notify_ProjectStructureChanged(this, "");
                        }

                        tmp = BaseMenu.MS2Working.CheckRootMP(MSSelected, m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                        if (tmp != null)
                        {
                            MSSelected = tmp;
                            GlobalAPI.Notify_ProjectStructureChanged(this, "");
                        }

                        // The series' parent is cast to MeasurementPoint to register this
                        // component under it, before the series itself is added.
                        m_objMSDataSet.AddComponentToList(m_objType, this, (MeasurementPoint)MSSelected.Parent, m_objHost != null ? m_objHost.Text : string.Empty);
                        m_objMSDataSet.AddSeries(MSSelected, true, this.m_nContainerID);
                        m_objHost.Tag = m_objMSDataSet.ActiveWorkspaceComponent;
                        m_objMSDataSet.ActiveWorkspaceComponent.HostMP = m_objMSDataSet.RootMP;
                    }
                    else if (nodeType == NodeType.TimeBasedContainer || nodeType == NodeType.PhysicalBasedContainer ||
                        nodeType == NodeType.DepthBasedContainer)
                    {
                        NodeItem nodeitem = objNode as NodeItem;
                        // A container belonging to a point other than the data set's root point is
                        // refused with an error message. While there is no root point yet, any
                        // point is accepted.
                        if (m_objMSDataSet.RootMP != null && ((MeasurementPoint)nodeitem.Parent).ID != m_objMSDataSet.RootMP.ID)
                        {
                            SysMessage msg = new SysMessage(MsgLevel.Error, MsgCategory.Registration, MsgAccess.ErrorMessage, ResMessages.faContainer2MSDataSet);
                            throw new ErrorException(msg);
                        }
                        m_objMSDataSet.AddComponentToList(m_objType, this, (MeasurementPoint)nodeitem.Parent, m_objHost != null ? m_objHost.Text : string.Empty);
                        // Only series whose type matches the container kind are added; for
                        // example, a time-based container adds only its point's Time series.
                        foreach (MeasurementSeries ms in ((MeasurementPoint)nodeitem.Parent).MS_List)
                        {
                            if ((ms.Type == MeasurmentSeriesContainer.Time && nodeType == NodeType.TimeBasedContainer) ||
                               (ms.Type == MeasurmentSeriesContainer.Physical && nodeType == NodeType.PhysicalBasedContainer) ||
                                (ms.Type == MeasurmentSeriesContainer.Depth && nodeType == NodeType.DepthBasedContainer))
                            {
                                m_objMSDataSet.AddSeries(ms, true, this.m_nContainerID);
                            }
                        }
                        ((WorkspaceComponent)m_objHost.Tag).HostMP = m_objMSDataSet.RootMP;
                    }
                    else
                    {
                        // Any other node kind reaches the general catch and is reported as an
                        // undefined error.
                        throw new System.Exception(""); 
                    }
                    #endregion
                }

                e.Effect = DragDropEffects.None;
            }
            catch (ErrorException ex)
            {
                // An ErrorException carries its own SysMessage. Other exceptions are wrapped in an
                // Undefined registration message with access AllHide.
                GlobalAPI.Notify_Message(this, ex.SysMessage);
                e.Effect = DragDropEffects.None;
            }
            catch (System.Exception ex)
            {
                GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Registration, MsgAccess.AllHide, ResMessages.Undefined, ex));
                e.Effect = DragDropEffects.None;
            }
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
            Cursor = Cursors.Default;
        }
        #endregion
    }
}
