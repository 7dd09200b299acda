/*
 * Handles the graph's mouse and menu events: it extends the context menu, exports the chart image,
 * opens synchronized views, recolors chart backgrounds, and runs the interactive editing modes.
 * The mouse-down handler records the start position and the pane under the cursor, and sets one
 * mode flag for the chosen MouseActions value. The mouse-move handler then reads those flags and
 * start values to move a point, shift an axis, draw a zoom or time-range box, or drag the rule or
 * the selection borders. Both handlers share m_nCurPaneID and m_objCurrentCurve to find the pane
 * and the curve being worked on.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ZedGraph;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.WinComponents.Message;
using ValdeFen.Utils.KeyObject;
using MouseActions = ValdeFen.Common.Config.MouseActions;
using MSDataSetComponents = ValdeFen.Common.Config.MSDataSetComponents;

namespace ValdeFen.WinComponents.Graphic
{
    /// <summary>
    /// The GraphicPlot is the component where you can view measurement values over time.
    /// It is the component used to display the graph in the measurement panel.
    /// The object can also be used to show other in and output.
    /// </summary>
    public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
    {
        #region Event Handlers

        /// <summary>
        /// This method handles the ContextMenuBuilder Event of the ZedGraphControl
        /// This Event occurs just prior to when the context menu is displayed, allowing programmatic modification 
        /// of the context menu before it is displayed. You can modify the menu items, add new menu items, or 
        /// completely replace the menu by altering the menuStrip parameter.
        /// At this moment the check is used to enable/disable some menuitems
        /// We also add some new menuitems to gain some control over this itemgroup
        /// </summary>
        private void zedGraphControl1_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, System.Windows.Forms.ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraph.ZedGraphControl.ContextMenuObjectState objState)
        {
            try
            {
                // The menu state depends only on the control's GraphPane, which in ZedGraph is the
                // first pane of the MasterPane. Curves in any other pane do not count here.
                bool bIsCurve = false;
                if (zedGraphControl1.GraphPane.CurveList.Count > 0)
                {
                    bIsCurve = true;
                }

                // Five items are appended after ZedGraph's own items: image export, followed by
                // four synchronized views. Each one is enabled only when curves exist.
                ToolStripMenuItem objToolMenuItem;
                objToolMenuItem = new ToolStripMenuItem();
                objToolMenuItem.Name = "save_image";
                objToolMenuItem.Tag = "save_image";
                objToolMenuItem.Text = ResWinComponents.cmSaveAs;
                if (bIsCurve)
                {
                    objToolMenuItem.Enabled = true;
                }
                else
                {
                    objToolMenuItem.Enabled = false;
                }
                // SaveImage ignores the sender, so it is the only item that does not need a
                // distinct Name for dispatch.
                objToolMenuItem.Click += new EventHandler(this.SaveImage);
                menuStrip.Items.Add(objToolMenuItem);

                objToolMenuItem = new ToolStripMenuItem();
                objToolMenuItem.Name = "sync_grid";
                objToolMenuItem.Tag = "sync_grid";
                objToolMenuItem.Text = ResWinComponents.cmSyncGrid;
                if (bIsCurve)
                {
                    objToolMenuItem.Enabled = true;
                }
                else
                {
                    objToolMenuItem.Enabled = false;
                }
                // All four sync items share OpenSyncView, which tells them apart by Name. The Name
                // strings set here must stay equal to the case labels there.
                objToolMenuItem.Click += new EventHandler(this.OpenSyncView);
                menuStrip.Items.Add(objToolMenuItem);

                objToolMenuItem = new ToolStripMenuItem();
                objToolMenuItem.Name = "sync_scatter";
                objToolMenuItem.Tag = "sync_scatter";
                objToolMenuItem.Text = ResWinComponents.cmSyncScatter;
                if (bIsCurve)
                {
                    objToolMenuItem.Enabled = true;
                }
                else
                {
                    objToolMenuItem.Enabled = false;
                }
                objToolMenuItem.Click += new EventHandler(this.OpenSyncView);
                menuStrip.Items.Add(objToolMenuItem);

                objToolMenuItem = new ToolStripMenuItem();
                objToolMenuItem.Name = "sync_statistic";
                objToolMenuItem.Tag = "sync_statistic";
                objToolMenuItem.Text = ResWinComponents.cmSyncStatistic;
                if (bIsCurve)
                {
                    objToolMenuItem.Enabled = true;
                }
                else
                {
                    objToolMenuItem.Enabled = false;
                }
                objToolMenuItem.Click += new EventHandler(this.OpenSyncView);
                menuStrip.Items.Add(objToolMenuItem);

                objToolMenuItem = new ToolStripMenuItem();
                objToolMenuItem.Name = "sync_calc";
                objToolMenuItem.Tag = "sync_calc";
                objToolMenuItem.Text = ResWinComponents.cmSyncCalc;
                if (bIsCurve)
                {
                    objToolMenuItem.Enabled = true;
                }
                else
                {
                    objToolMenuItem.Enabled = false;
                }
                objToolMenuItem.Click += new EventHandler(this.OpenSyncView);
                menuStrip.Items.Add(objToolMenuItem);

                // The loop walks ZedGraph's built-in items and the ones added above alike. It
                // identifies built-in items by their Tag string: some are renamed from resources
                // and others are hidden. Items with unmatched tags are left as they are.
                foreach (ToolStripMenuItem objItem in menuStrip.Items)
                {

                    switch ((string)objItem.Tag)
                    {
                        case "set_default":
                            objItem.Text = ResWinComponents.cmDefaultRange;
                            break;
                        case "page_setup":
                            objItem.Visible = false;
                            break;
                        case "print":
                            objItem.Visible = false;
                            break;
                        case "copy":
                            objItem.Text = ResWinComponents.cmClipboard;
                            break;
                        case "save_as":
                            objItem.Visible = false;
                            break;
                        case "undo_all":
                            objItem.Text = ResWinComponents.cmUndoAllZoom;
                            break;
                        case "unzoom":
                            objItem.Text = ResWinComponents.cmUndoZoom;
                            break;
                        case "show_val":
                            objItem.Visible = false;
                            break;
                    }

                    // This overwrites the Enabled value of every item, including the five added
                    // above. With no curves, the whole menu is shown disabled.
                    if (bIsCurve)
                    {
                        objItem.Enabled = true;
                    }
                    else
                    {
                        objItem.Enabled = false;
                    }
                }
            }
            catch
            { }
        }
        
        /// <summary>
        /// save current image as image in a file or a project
        /// </summary>
        private void SaveImage(object sender, EventArgs e)
        {
            try
            {
                bool bShowmSG = false;
                Instructions objInstr;
                // The dialog helper returns the chosen target name and, through out parameters, an
                // instruction saying where to store it and whether to open the result afterwards.
                // The default name and extension are passed in.
                string szDestFile = ExportSaveAs.m_szGetDestinationFile(
                    "ValdeFenGraph",
                    "png",
                    out objInstr,
                    out bShowmSG,
                    ResWinComponents.laExportReport,
                    true,
                    true);
                // For a project save, the PNG is first written to the temp folder under the chosen
                // name. It is then added to the project root as a document, and szDestFile is
                // replaced by the path that szAddDocument returns.
                if (objInstr == Instructions.SAVEPROJECT)
                {
                    string szImageFile = System.IO.Path.GetTempPath() + szDestFile;
                    zedGraphControl1.MasterPane.GetImage().Save(szImageFile, ImageFormat.Png);
                    szDestFile = m_objMSDataSet.RootMP.szAddDocument(szImageFile);
                    // Listeners are told that the project tree changed so that the new document
                    // appears. The temp copy is deleted only after szAddDocument has taken it.
                    GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty);
                    File.Delete(szImageFile);
                }
                else if (objInstr == Instructions.SAVEDISC)
                {
                    zedGraphControl1.MasterPane.GetImage().Save(szDestFile, ImageFormat.Png);
                }
                else
                {
                    // Any instruction other than the two save targets ends here without writing an
                    // image or opening anything.
                    return;
                }
                // A process is started with the saved path as its file name. For a project save,
                // that path is the one returned by the project, not the temp file.
                if (bShowmSG)
                {
                    using (Process p = new Process())
                    {
                        p.StartInfo.FileName = szDestFile;
                        p.Start();
                    }
                }
            }
            catch
            { }
        }
        
        /// <summary>
        /// open a new syncview with the same data
        /// </summary>
        private void OpenSyncView(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem objMenuItem = sender as ToolStripMenuItem;
                if (objMenuItem != null)
                {
                    if (BaseComp.Menu != null)
                    {
                        // Each item Name maps to one MSDataSetComponents view type. Unknown names
                        // do nothing, and nothing happens at all when BaseComp.Menu is null.
                        switch (objMenuItem.Name)
                        {
                            case "sync_grid":
                                BaseComp.Menu.StartSyncView(MSDataSetComponents.LORDATECVIEW);
                                break;
                            case "sync_scatter":
                                BaseComp.Menu.StartSyncView(MSDataSetComponents.SCATTERVIEW);
                                break;
                            case "sync_statistic":
                                BaseComp.Menu.StartSyncView(MSDataSetComponents.STATISTICSVIEW);
                                break;
                            case "sync_calc":
                                BaseComp.Menu.StartSyncView(MSDataSetComponents.CALCULATEVIEW);
                                break;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reaction on a new color for the charts background
        /// </summary>
        private void GlobalAPI_Event_GraphBackgroundChanged(object sender, object objBackground)
        {
            try
            {
                // The event payload arrives as object and must be a Color. Any other type throws,
                // and the exception is swallowed by the catch below.
                Color objColor = (Color)objBackground;
                // The new fill is applied to every pane registered in m_cobjGraphPaneObject. Keys
                // whose object is not a GraphPane are skipped.
                foreach (Guid objPaneID in m_cobjGraphPaneObject.KeyObjectList.Keys)
                {
                    GraphPane objPane = m_cobjGraphPaneObject.GetObject(objPaneID) as GraphPane;
                    if (objPane != null)
                    {
                        objPane.Chart.Fill = new Fill(objColor);
                    }
                }
                // One invalidate after the loop repaints all panes at once.
                zedGraphControl1.Invalidate();
            }
            catch
            { }
        }
        #region Mouse Events from this page

        /// <summary>
        /// If the position change this method takes care of all the actions involved.
        /// </summary>
        private void zedGraphControl1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ZedGraphControl control = sender as ZedGraphControl;
                // Mouse move always works on the pane chosen by the last mouse down through
                // m_nCurPaneID. Without one, no mode is handled.
                GraphPane objPane = m_cobjGraphPaneObject.GetObject(m_nCurPaneID) as GraphPane;
                if (objPane == null)
                {
                    return;
                }

                if (control != null)
                {
                    // When point-value display is off, the value readout is cleared once. The flag
                    // is then reset so the notification is not repeated on every move.
                    if (!control.IsShowPointValues && m_bUpdatePointValue)
                    {
                        GlobalAPI.Notify_DataPointValue(this, string.Empty, string.Empty,string.Empty);
                        m_bUpdatePointValue = false;
                    }

                    double dXCoordinate;
                    double dYCoordinate;
                    double dDistance;

                    // The mode branches below are mutually exclusive. The rule and
                    // selection-border drags that follow are checked independently after them.
                    if (m_bMovePoint)
                    {
                        if (m_nMovePointIndex >= 0)
                        {
                            // The mouse position is converted on the current curve's own Y or Y2
                            // axis, so the new value is in that curve's units.
                            objPane.ReverseTransform(new PointF(e.X, e.Y), false, m_objCurrentCurve.IsY2Axis, m_objCurrentCurve.YAxisIndex, out dXCoordinate, out dYCoordinate);

                            // Only Y changes; X keeps the point's original time stamp.
                            // m_nMovePointIndex comes from FindNearestPoint in mouse down, and a
                            // negative index means no point was found.
                            m_objCurrentCurve.Points[m_nMovePointIndex].Y = dYCoordinate;
                            // The readout shows the curve label, the point's X converted through
                            // XDate to a DateTime, and the new Y. Y is formatted with the decimal
                            // places of the measurement unit linked in the curve's CurveSettings
                            // tag.
                            ValdeFenAPI.GlobalAPI.Notify_DataPointValue(this, m_objCurrentCurve.Label.Text, new XDate(m_objCurrentCurve.Points[m_nMovePointIndex].X).DateTime.ToString(), dYCoordinate.ToString(Common.Config.IDP((int)((CurveSettings)m_objCurrentCurve.Tag).LinkedMS.Unit.DecimalPlaces)));
                            control.Invalidate();
                        }
                    }
                    else if (m_bMoveZeroReference)
                    {
                        // dDistance is axis units per pixel, measured from the scale captured at
                        // mouse down. Example: a scale of 0..100 on a 200-pixel chart gives 0.5,
                        // so dragging 40 pixels down adds 20 to both limits, giving 20..120.
                        dDistance = (m_fStartMaxValue - m_fStartMinValue) / Convert.ToDouble(objPane.Chart.Rect.Height);
                        if (!m_objCurrentCurve.IsY2Axis)
                        {
                            // Min and max move by the same offset, so the span stays fixed and
                            // only the zero line shifts. Both are always computed from the start
                            // values, so the result does not build up error across moves.
                            objPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Min = m_fStartMinValue + Convert.ToDouble(e.Y - m_nStartMouseDownY) * dDistance;
                            objPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Max = m_fStartMaxValue + Convert.ToDouble(e.Y - m_nStartMouseDownY) * dDistance;
                        }
                        else
                        {
                            objPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Min = m_fStartMinValue + Convert.ToDouble(e.Y - m_nStartMouseDownY) * dDistance;
                            objPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Max = m_fStartMaxValue + Convert.ToDouble(e.Y - m_nStartMouseDownY) * dDistance;
                        }

                        // Rule and selection drawings depend on the axis scale, so they are
                        // refreshed after the shift.
                        if (m_bIsRuleActive)
                        {
                            UpdateRule();
                        }
                        if (m_bIsSelectionActive)
                        {
                            AdaptSelectionHeight();
                        }

                        // Labels are repositioned for the new scale before the repaint. AxisChange
                        // then recomputes the axis layout.
                        AdaptLablePositions(objPane);
                        control.Invalidate();
                        zedGraphControl1.AxisChange();
                    }
                    else if (m_bSingleYAxisZoom)
                    {
                        // A new box is created on the first move of a drag, or when m_bRenewBox
                        // asks for one. It is drawn dashed in the active curve's line color and
                        // added to the current pane.
                        if (box == null || m_bRenewBox)
                        {
                            box = new BoxObj(m_fStartXBox, m_fStartYBox, 0, 0, m_objActiveCS.LineColor, Color.Transparent);
                            box.Border.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                            box.IsClippedToChartRect = true;
                            objPane.GraphObjList.Add(box);
                            m_bRenewBox = false;
                        }
                        // The box uses primary X/Y axis coordinates, matching m_fStartXBox and
                        // m_fStartYBox taken at mouse down.
                        objPane.ReverseTransform(new System.Drawing.PointF(e.X, e.Y), false, false, 0, out m_fEndXBox, out m_fEndYBox);
                        if (m_fEndXBox > m_fStartXValue)
                        {
                            box.Location.X = m_fStartXValue;
                        }
                        else
                        {
                            box.Location.X = m_fEndXBox;
                        }
                        // A BoxObj location is its top-left corner, so Y takes the larger of the
                        // two values. Example: a start of 10 and an end of 30 give Y = 30 and
                        // height = 20.
                        if (m_fEndYBox > m_fStartYBox)
                        {
                            box.Location.Y = m_fEndYBox;
                        }
                        else
                        {
                            box.Location.Y = m_fStartYBox;
                        }
                        box.Location.Width = Math.Abs(m_fStartXBox - m_fEndXBox);
                        box.Location.Height = Math.Abs(m_fStartYBox - m_fEndYBox);
                        control.AxisChange();
                        control.Invalidate();
                    }
                    else if (m_bSelectTimeRange)
                    {
                        if (box == null || m_bRenewBox)
                        {
                            // The time-range box is filled light blue and placed behind the curves
                            // so the data stays visible through it.
                            box = new BoxObj(m_fStartXBox, m_fStartYBox, 0, 0, Color.LightBlue, Color.LightBlue);
                            box.Border.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                            box.IsClippedToChartRect = true;
                            objPane.GraphObjList.Add(box);
                            box.ZOrder = ZOrder.E_BehindCurves;
                            m_bRenewBox = false;
                        }
                        objPane.ReverseTransform(new System.Drawing.PointF(e.X, e.Y), false, false, 0, out m_fEndXBox, out m_fEndYBox);
                        if (m_fEndXBox > m_fStartXValue)
                        {
                            box.Location.X = m_fStartXValue;
                        }
                        else
                        {
                            box.Location.X = m_fEndXBox;
                        }
                        // Only X and width follow the mouse. Y and height are fixed values, and
                        // clipping to the chart rectangle trims the box to the plot area.
                        box.Location.Y = 100;
                        box.Location.Width = Math.Abs(m_fStartXBox - m_fEndXBox);
                        box.Location.Height = 5 * objPane.Rect.Height;
                        control.AxisChange();
                        control.Invalidate();
                    }
                    if (m_bMoveRule)
                    {
                        // The rule can be dragged across panes: the pane under the cursor is
                        // looked up on each move, and moves outside its chart area horizontally
                        // are ignored.
                        GraphPane objPaneNew = zedGraphControl1.MasterPane.FindPane(new PointF(e.X, e.Y));
                        if (objPaneNew == null)
                        {
                            return;
                        }
                        Guid objIDNew = GetPaneID(objPaneNew);
                        if (objPaneNew == null)
                        {
                            return;
                        }
                        if (e.X < objPaneNew.Chart.Rect.X)
                        {
                            return;
                        }
                        if (e.X > objPaneNew.Chart.Rect.X + objPaneNew.Chart.Rect.Width)
                        {
                            return;
                        }
                        objPaneNew.ReverseTransform(new PointF(e.X, e.Y), out dXCoordinate, out dYCoordinate);

                        // The direction of movement picks the snapping: moving left takes the
                        // timeline entry before the index found by GetValueLeft, and moving right
                        // takes the entry found by GetValueRight. Either way, the rule always
                        // lands on a value from m_cfTimeLine.
                        if (dXCoordinate < m_fLastMousePosition)
                        {
                            m_fLastMousePosition = dXCoordinate;
                            int nIndex = m_cfTimeLine.FindIndex(GetValueLeft);
                            m_fXRulePosition = m_cfTimeLine[nIndex - 1];
                        }
                        else
                        {
                            m_fLastMousePosition = dXCoordinate;
                            int nIndex = m_cfTimeLine.FindIndex(GetValueRight);
                            m_fXRulePosition = m_cfTimeLine[nIndex];
                        }
                        // Each pane has its own rule curve in m_cobjPane2RuleCS. Both points of
                        // every rule line get the same X so the rules stay vertical and aligned,
                        // and each pane's info box is updated.
                        foreach (Guid objPaneID in m_cobjPane2RuleCS.Keys)
                        {
                            CurveSettings objCSR = m_cobjPane2RuleCS[objPaneID] as CurveSettings;
                            CurveItem objCIRule = GetCurve4AddObject(objCSR.ID);
                            objCIRule.Points[0].X = m_fXRulePosition;
                            objCIRule.Points[1].X = m_fXRulePosition;
                            UpdateRuleInfoBox(objPaneID, objCSR.ID);
                            control.Invalidate();
                        }
                    }

                    // Selection borders snap to m_cfTimeLine in the same way as the rule. The
                    // mouse-down side decides which border moves.
                    if (m_bMoveSelectionBorders)
                    {
                        GraphPane objPaneNew = zedGraphControl1.MasterPane.FindPane(new PointF(e.X, e.Y));
                        if (objPaneNew == null)
                        {
                            return;
                        }
                        Guid objIDNew = GetPaneID(objPaneNew);
                        if (objPaneNew == null)
                        {
                            return;
                        }
                        if (e.X < objPaneNew.Chart.Rect.X)
                        {
                            return;
                        }
                        if (e.X > objPaneNew.Chart.Rect.X + objPaneNew.Chart.Rect.Width)
                        {
                            return;
                        }
                        objPaneNew.ReverseTransform(new PointF(e.X, e.Y), out dXCoordinate, out dYCoordinate);
                        // If neither border accepts the snapped value, the selection keeps its
                        // previous borders, but it is still redrawn and published.
                        double dNewValue = double.MaxValue;

                        if (dXCoordinate < m_fLastMousePosition)
                        {
                            m_fLastMousePosition = dXCoordinate;
                            int nIndex = m_cfTimeLine.FindIndex(GetValueLeft);
                            dNewValue = m_cfTimeLine[nIndex - 1];
                        }
                        else
                        {
                            m_fLastMousePosition = dXCoordinate;
                            int nIndex = m_cfTimeLine.FindIndex(GetValueRight);
                            dNewValue = m_cfTimeLine[nIndex];
                        }

                        // A border only moves while it stays strictly on its own side of the other
                        // one. The comparison uses the XDate values as doubles.
                        if (m_bIsMoveLeftPoint && dNewValue < m_objRightSelection)
                        {
                            m_objLeftSelection = new XDate(dNewValue);
                        }
                        else if (!m_bIsMoveLeftPoint && dNewValue > m_objLeftSelection)
                        {
                            m_objRightSelection = new XDate(dNewValue);
                        }
                        AdaptSelectionHeight();
                        control.Invalidate();
                        // The new range is broadcast with the workspace ID and then stored in the
                        // workspace, so other components and the saved state see the same
                        // selection.
                        GlobalAPI.Notify_SelectionDataRangeChanged(this, m_objMSDataSet.WorkSpace.ID, m_objLeftSelection, m_objRightSelection);
                        m_objMSDataSet.WorkSpace.SelRangeStart = m_objLeftSelection;
                        m_objMSDataSet.WorkSpace.SelRangeStop = m_objRightSelection;
                    }
                }
            }
            catch (ErrorException)
            { }
            catch (Exception)
            { }
        }
        
        /// <summary>
        /// This event occurs immediately after the mouse cursor has changed appearance.
        /// </summary>
        private void zedGraphControl1_CursorChanged(object sender, EventArgs e)
        {
            try
            {
                // Whenever the cursor changes, it is forced back to the one tied to the current
                // mouse action. Actions without a case keep whatever cursor was set.
                switch (m_nMouseAction)
                {
                    case MouseActions.MARKPOINT:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.Hand;
                        break;
                    case MouseActions.ADDTEXT:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.Hand;
                        break;
                    case MouseActions.ADDLINE:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.Hand;
                        break;
                    case MouseActions.MOVEPOINT:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.NoMoveVert;
                        break;
                    case MouseActions.ARROW:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                    case MouseActions.MOVE0LINE:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.HSplit;
                        break;
                    case MouseActions.SELECTXRANGE:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.SizeWE;
                        break;
                    // Rule and selection drags share a horizontal-move cursor, because both only
                    // move along X.
                    case MouseActions.MOVERULE:
                    case MouseActions.MOVESELECTION:
                        this.zedGraphControl1.Cursor = System.Windows.Forms.Cursors.NoMoveHoriz;
                        break;
                }
            }

            catch
            { }
        }

        /// Mouse down can start a lot of actions. We also use it as a general panel detector
        private bool zedGraphControl1_MouseDownEvent(ZedGraphControl sender, System.Windows.Forms.MouseEventArgs e)
        {

            try
            {
                // The pixel start position is kept for the zero-line drag, which measures vertical
                // mouse travel from it.
                m_nStartMouseDownX = e.X;
                m_nStartMouseDownY = e.Y;

                // Horizontal zoom is switched back on at each press. The custom modes below switch
                // both zoom directions off so ZedGraph's drag zoom does not run alongside them.
                zedGraphControl1.IsEnableHZoom = true;

                GraphPane objPane;
                int nDist;
                object MyObject;
                // The pane under the cursor becomes the working pane. A click that hits no pane
                // object falls back to the previously current pane.
                zedGraphControl1.MasterPane.FindNearestPaneObject(new System.Drawing.Point(e.X, e.Y), this.CreateGraphics(), out objPane, out MyObject, out nDist);
                GraphPane objSelectedPane;
                if (objPane != null)
                {
                    objSelectedPane = objPane;
                }
                else
                {
                    objSelectedPane = m_cobjGraphPaneObject.GetObject(m_nCurPaneID) as GraphPane;
                }

                // With no pane at all, the action is reset to ARROW and the drag flags are cleared
                // so mouse move does nothing.
                if (objSelectedPane == null)
                {
                    m_nMouseAction = MouseActions.ARROW;
                    m_bMovePoint = m_bMoveZeroReference = m_bRenewBox = m_bSelectTimeRange = m_bSingleYAxisZoom = m_bUpdatePointValue = false;
                    return false;
                }

                // Storing the key here makes mouse move use the pane that was clicked, even if the
                // cursor later leaves it.
                m_nCurPaneID = (Guid)m_cobjGraphPaneObject.GetKeyForObject(objSelectedPane);

                // Two start positions are taken: one on the current curve's axis for value edits,
                // and one on the primary axes for boxes and selection tests.
                if (objSelectedPane.CurveList.Count > 0)
                {
                    objSelectedPane.ReverseTransform(new PointF((float)e.X, (float)e.Y), false, m_objCurrentCurve.IsY2Axis, m_objCurrentCurve.YAxisIndex, out m_fStartXValue, out m_fStartYValue);
                    objSelectedPane.ReverseTransform(new PointF((float)e.X, (float)e.Y), false, false, 0, out m_fStartXBox, out m_fStartYBox);
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    switch (m_nMouseAction)
                    {
                        // Point editing finds the nearest point of the current curve. Its index is
                        // later used by mouse move, which changes only that point's Y.
                        case MouseActions.MOVEPOINT:
                            m_bMovePoint = true;
                            CurveItem so;
                            objSelectedPane.FindNearestPoint(new PointF(e.X, e.Y), m_objCurrentCurve, out so, out m_nMovePointIndex);
                            sender.IsEnableHZoom = false;
                            sender.IsEnableVZoom = false;
                            break;
                        // The zero-line drag captures the axis limits of the current curve's Y or
                        // Y2 axis. Mouse move offsets these fixed start values rather than the
                        // live scale.
                        case MouseActions.MOVE0LINE:
                            m_bMoveZeroReference = true;
                            if (!m_objCurrentCurve.IsY2Axis)
                            {
                                m_fStartMinValue = objSelectedPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Min;
                                m_fStartMaxValue = objSelectedPane.YAxisList[m_objCurrentCurve.YAxisIndex].Scale.Max;
                            }
                            else
                            {
                                m_fStartMinValue = objSelectedPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Min;
                                m_fStartMaxValue = objSelectedPane.Y2AxisList[m_objCurrentCurve.YAxisIndex].Scale.Max;
                            }
                            CurveItem temp;
                            objSelectedPane.FindNearestPoint(new PointF(e.X, e.Y), m_objCurrentCurve, out temp, out m_nMovePointIndex);
                            sender.IsEnableHZoom = false;
                            sender.IsEnableVZoom = false;
                            break;
                        // Single-axis zoom and time-range selection only set their flag here. The
                        // box is created by mouse move on the first drag step.
                        case MouseActions.SINGLEAXISZOOM:
                            sender.IsEnableVZoom = false;
                            sender.IsEnableHZoom = false;
                            m_bSingleYAxisZoom = true;
                            break;
                        case MouseActions.SELECTXRANGE:
                            sender.IsEnableVZoom = false;
                            sender.IsEnableHZoom = false;
                            m_bSelectTimeRange = true;
                            break;
                        case MouseActions.MOVERULE:
                            sender.IsEnableVZoom = false;
                            sender.IsEnableHZoom = false;
                            m_bMoveRule = true;
                            // The last mouse position starts at the rule's position, so the first
                            // move's direction is judged relative to the rule.
                            m_fLastMousePosition = m_fXRulePosition;
                            break;
                        case MouseActions.MOVESELECTION:
                            sender.IsEnableVZoom = false;
                            sender.IsEnableHZoom = false;
                            // dValue is the midpoint of the selection, and a click on its left
                            // half drags the left border. Example: with borders at 10 and 30 the
                            // midpoint is 20, so a click at 15 moves the left border.
                            double dValue = m_objLeftSelection + Math.Abs(m_objRightSelection - m_objLeftSelection) / 2;
                            if (m_fStartXBox < dValue)
                            {
                                m_bIsMoveLeftPoint = true;
                            }
                            else
                            {
                                m_bIsMoveLeftPoint = false;
                            }
                            m_bMoveSelectionBorders = true;
                            break;
                    }
                }
            }
            catch 
            { }
            // Returning false tells ZedGraph the event was not consumed, so its default mouse
            // handling still runs. Zoom is kept out of the custom modes by the disabled zoom
            // flags.
            return false;
        }

        #endregion

        #endregion

    }
}
