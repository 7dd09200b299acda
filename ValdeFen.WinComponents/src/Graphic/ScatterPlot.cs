/*
 * Draws one scatter plot from two series and keeps it in step with the shared MSDataSet. The
 * settings for the two curves sit under the keys "X" and "Y" in m_objXYList. GenerateScatterPlot
 * pairs the X samples in the display range with Y values interpolated at the X time line, and
 * BWCreateGraphic runs it through a background worker. Mouse handlers report picked coordinates or
 * drag a point, and a dragged point is written back as two ChangedDataValues. Zoom and axis-range
 * changes are recorded as undo actions, which HandleUndoRedo replays. A reference curve, built
 * from an XML config by vPlotReference, can be laid over the scatter and is redrawn after each
 * rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ZedGraph;
using MSIdentification = ValdeFen.Common.Config.MSIdentification;
using DevExpress.XtraTreeList.Nodes;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Message;
using ValdeFen.Utils.BGWorker;
using ValdeFen.Utils.UndoAction;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using ValdeFen.Utilities.StandardCalculations;
using System.Diagnostics;
using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.Graphic
{
    public partial class ScatterPlot : BaseWorkingComponent, IWorkingComponent
    {
        #region class members

        /// <summary>
        /// Designer container for non-visual components; Dispose(bool) releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Chart control created in InitializeComponent. IWorkingComponent.Dispose disposes it and
        /// sets it to null, so no handler may run after that.
        /// </summary>
        public ZedGraph.ZedGraphControl zedScatterGraph;

        /// <summary>
        /// Identifies this component in the workspace and in undo actions (WSCID). On a workspace
        /// reload the caller's ID is reused, so saved entries and queued undo items still match
        /// this instance.
        /// </summary>
        Guid m_nComponentID;
        /// <summary>
        /// Data set whose events this component subscribes to. DecodeWSCFromUndoAction can swap it
        /// for the data set named in an undo action.
        /// </summary>
        MSDataSet m_objMSDataSet;
        /// <summary>
        /// Host form, or null when the host passed to the constructor is not an XtraForm. It is
        /// activated on mouse up and receives the Tag of the workspace component.
        /// </summary>
        XtraForm m_objHost;

        /// <summary>
        /// Maps the key "X" or "Y" to the CurveSettings plotted on that axis. GenerateScatterPlot
        /// throws unless both keys are present. The constructor creates the table only when it is
        /// given an existing container; otherwise the first curve added through MSItemsChanged
        /// creates it.
        /// </summary>
        Hashtable m_objXYList;

        /// <summary>
        /// When set and point values are hidden, the next mouse move clears the status display and
        /// resets the flag.
        /// </summary>
        bool m_bUpdatePointValue;
        /// <summary>
        /// Current mouse mode, set by EventHandle_ChangeMouseAction. SetMin, SetMax and
        /// UseAsReference fall back to Undefined after one click, while MoveDataPoint stays active.
        /// </summary>
        private ValdeFen.Common.Config.MouseActions m_nMouseAction;

        /// <summary>
        /// Refers to the same control as zedScatterGraph but is assigned only at the end of a
        /// successful GenerateScatterPlot. The null checks on it therefore mean that no plot has
        /// been built yet.
        /// </summary>
        ZedGraphControl m_objZedGraph;
        /// <summary>
        /// Index of the point being dragged in m_objCurrentCurve, as set by FindNearestPoint; a
        /// negative value means no point was hit. The same index selects the timestamp row in
        /// m_objTimeSync.
        /// </summary>
        int m_nMovePointIndex;
        /// <summary>
        /// Screen position of the last mouse-down, stored together with its Y counterpart.
        /// </summary>
        int m_nStartMouseDownX;
        int m_nStartMouseDownY;
        /// <summary>
        /// True only between mouse down and mouse up in MoveDataPoint mode; the mouse-move handler
        /// drags only while it is set.
        /// </summary>
        private bool m_bMovePoint;

        /// <summary>
        /// Timestamps of the X series within the plotted range, ordered by time. Row i is taken as
        /// the time of scatter point i when a dragged point is written back.
        /// </summary>
        DataTable m_objTimeSync;

        /// <summary>
        /// Scatter curve returned by the last GenerateScatterPlot, exposed as
        /// IWorkingComponent.CurrentCurve and used as the drag target.
        /// </summary>
        CurveItem m_objCurrentCurve;

        /// <summary>
        /// Settings stored in the scatter curve's Tag. Each rebuild copies them from the X settings
        /// but keeps the previous marker and line color.
        /// </summary>
        CurveSettings m_objScatterCurve;
        /// <summary>
        /// Component type reported through IWorkingComponent.Type; it is set to SCATTER in the
        /// constructor.
        /// </summary>
        Common.Config.MSDataSetComponents m_objType;
        /// <summary>
        /// Last reference config accepted by vPlotReference. After the data is redrawn it is passed
        /// back to vPlotReference so the reference curve reappears.
        /// </summary>
        XElement m_xRefConfig;


        /// <summary>
        /// Container in the data set that holds this plot's curves; item-change events for other
        /// containers are filtered out with it.
        /// </summary>
        Guid m_nContainerID;

        /// <summary>
        /// Background worker wrapper. Each BWCreateGraphic call creates a new one and drops its
        /// inner worker afterwards.
        /// </summary>
        private BGWorkerClass m_objCreateScatter;

        #endregion //class members

        #region events
        /// <summary>
        /// Raised by Notify_GetCoordinates when a SetMin, SetMax or UseAsReference click picks a
        /// point, carrying the data coordinates of that click.
        /// </summary>
        public event Delegate_GetCoordinates Event_GetCoordinates;

        /// <summary>
        /// Axis ranges before the last zoom or axis change. Each new change first copies objAfter
        /// into it, so the two form an old/new pair for undo registration.
        /// </summary>
        private ValdeFen.Utils.UndoAction.ZoomContainer objBefore = new ValdeFen.Utils.UndoAction.ZoomContainer();
        /// <summary>
        /// Axis ranges after the last zoom or axis change. GenerateScatterPlot seeds it from the
        /// first plotted scales while both its X range and its Y range are degenerate (min equal to
        /// max).
        /// </summary>
        private ValdeFen.Utils.UndoAction.ZoomContainer objAfter = new ValdeFen.Utils.UndoAction.ZoomContainer();
        #endregion //events

        #region Public Properties

        /// <summary>
        /// Gets and sets the ms data set.
        /// </summary>
        /// <value>The ms data set.</value>
        public MSDataSet MSDataSet
        {
            get { return m_objMSDataSet; }
            set { m_objMSDataSet = value; }
        }
        #endregion //Public Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ScatterPlot"/> class.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="objDataSet">The obj data set.</param>
        /// <param name="nXAxis">The n X axis.</param>
        /// <param name="nYAxis">The n Y axis.</param>
        /// <param name="nContainerID">The n container ID.</param>
        /// <param name="bRegisterWorkingComponent">if set to <c>true</c> [b register working component].</param>
        public ScatterPlot(object host, object objDataSet, short nXAxis, short nYAxis, Guid nContainerID, bool bRegisterWorkingComponent, Guid nCompID)
        {
            // Only ErrorException is turned into a message here; any other exception leaves the
            // constructor and reaches the caller.
            try
            {
                // On a workspace reload a non-empty caller ID is kept, so the component saved in
                // the workspace matches this instance. In every other case, including a null data
                // set, a fresh ID is generated.
                if (objDataSet != null && ((MSDataSet)objDataSet).WorkSpace.IsReload
                    && nCompID != Guid.Empty)
                {
                    this.m_nComponentID = nCompID;
                }
                else
                {
                    this.m_nComponentID = Guid.NewGuid();
                }

                ValdeFen.ApplStructure.WCContainer objCont = null;
                Guid nCompContID;
                // The type is set before InitializeComponent so that IWorkingComponent.Type is
                // correct for any code that runs during construction.
                m_objType = Common.Config.MSDataSetComponents.SCATTER;
                m_objHost = host as XtraForm;
                // Must run before CreateGraph, because zedScatterGraph is created here.
                InitializeComponent();
                this.Dock = DockStyle.Fill;

                CreateGraph();

                // Report generation builds a plot without user interaction, so only interactive
                // plots accept dropped tree nodes.
                if (objDataSet == null || !((MSDataSet)objDataSet).IsReportGeneration)
                {
                    zedScatterGraph.AllowDrop = true;
                }

                WorkspaceComponent objSelectedComp;
                Guid nCompID2;
                // Without a data set, a new one is created with a new link container, and this
                // component is registered right away with no host MP and an empty name.
                if (objDataSet == null)
                {
                    m_objMSDataSet = new MSDataSet();
                    objCont = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
                    m_nContainerID = objCont.ID;
                    nContainerID = m_objMSDataSet.AddComponentToContainer(this, null, m_nContainerID, string.Empty);
                }
                else
                {
                    m_objMSDataSet = objDataSet as MSDataSet;

                    // Looks up the requested container; a null result is treated like an empty
                    // container ID below.
                    WCContainer objWCCont = m_objMSDataSet.GetWCContainer(nContainerID);

                    // A new container is created here and no axes are assigned, so the plot stays
                    // empty until curves are dropped onto it and arrive through MSItemsChanged.
                    if (nContainerID == Guid.Empty || objWCCont == null)
                    {
                        objCont = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
                        m_nContainerID = objCont.ID;
                    }
                    else
                    {
                        m_objMSDataSet = objDataSet as MSDataSet;
                        m_nContainerID = nContainerID;

                        if (m_objXYList == null)
                        {
                            m_objXYList = new Hashtable();
                        }
                        // Both keys are added even if a lookup returns null, so Count becomes 2.
                        // Hashtable.Add would throw on a duplicate key, but the table is fresh at
                        // this point.
                        m_objXYList.Add("X", m_objMSDataSet.GetCurveSettingsByID(nXAxis, m_nContainerID));
                        m_objXYList.Add("Y", m_objMSDataSet.GetCurveSettingsByID(nYAxis, m_nContainerID));

                        // Builds the scatter immediately, before any event handler is attached.
                        BWCreateGraphic();

                        // During report generation the global selection and axis notifications are
                        // skipped.
                        if (!m_objMSDataSet.IsReportGeneration)
                        {
                            // Both keys were just added, so the X settings are announced as the
                            // selected curve; the Y branch is a fallback.
                            if (m_objXYList != null && m_objXYList.Contains("X"))
                            {
                                ValdeFenAPI.GlobalAPI.Notify_SelectedCurveChanged(this, m_objXYList["X"] as CurveSettings);
                            }
                            else if (m_objXYList != null && m_objXYList.Contains("Y"))
                            {
                                ValdeFenAPI.GlobalAPI.Notify_SelectedCurveChanged(this, m_objXYList["Y"] as CurveSettings);
                            }

                            // This instance's own axis-update handler is subscribed further down,
                            // so this notification reaches only other listeners.
                            ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                        }

                        // Restores additional objects that were saved with this component, such as
                        // text labels.
                        if (m_objMSDataSet.GetWorkingComponentByID(this.m_nComponentID, out nCompContID, out objSelectedComp))
                        {
                            foreach (AddObject objAddObj in objSelectedComp.AdditionalObjects)
                            {
                                // Set inside the loop so the component is active before each
                                // object is placed.
                                m_objMSDataSet.ActiveComponent = this;
                                try
                                {
                                    // Enum.Parse throws on a missing Type attribute or an unknown
                                    // value; the empty catch below then skips that object and the
                                    // loop continues with the next one.
                                    Common.Config.WSCurveType nWSCVType = (Common.Config.WSCurveType)System.Enum.Parse(typeof(Common.Config.WSCurveType), objAddObj.Defintion.Attribute("Type").Value);
                                    switch (nWSCVType)
                                    {
                                        case Common.Config.WSCurveType.LABEL:
                                            TextLabel objLabel = new TextLabel(m_objMSDataSet); // LABEL

                                            if (objAddObj.Defintion != null && objAddObj.Defintion.Attribute("LinkID") != null && objWCCont != null)
                                            {
                                                short nCSID = (short)ValdeFen.Common.Config.GetInt32XMLProperty(objAddObj.Defintion, "LinkID");
                                                CurveSettings objCS = m_objMSDataSet.GetCurveSettingsByID(nCSID, objWCCont.ID);
                                            }

                                            // Places the label using the saved definition in
                                            // objAddObj.
                                            objLabel.PlaceTextLabel(objAddObj, null);
                                            break;

                                        // LINK and ARROW objects are read but not placed on this
                                        // plot.
                                        case Common.Config.WSCurveType.LINK:
                                            break;

                                        case Common.Config.WSCurveType.ARROW:
                                            break;

                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }


                    }
                }

                // A component that is newly created is added to the container under the root MP,
                // using the host's title as its name when a host form exists.
                if (bRegisterWorkingComponent
                    && !m_objMSDataSet.WorkSpace.IsReload)
                {
                    nContainerID = m_objMSDataSet.AddComponentToContainer(this, m_objMSDataSet.RootMP, m_nContainerID,
                        m_objHost != null ? m_objHost.Text : string.Empty);
                }
                else if (bRegisterWorkingComponent
                    && m_objMSDataSet.WorkSpace.IsReload)
                {
                    if (m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nCompID2, out objSelectedComp))
                    {
                        m_objMSDataSet.ActiveComponent = this;
                        objSelectedComp.IWorkComp = this;
                    }
                }

                // Subscriptions start here, after the initial build, so none of the handlers below
                // see the constructor's own changes.
                m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);

                //Scatter Events
                zedScatterGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.zedGraphControl1_MouseMove);
                zedScatterGraph.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl1_MouseDownEvent);
                zedScatterGraph.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl1_MouseUpEvent);
                zedScatterGraph.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
                zedScatterGraph.ZoomEvent += new ZedGraphControl.ZoomEventHandler(zedScatterGraph_ZoomEvent);
                // Global events reach every open component; each handler decides for itself
                // whether the event concerns it.
                ValdeFenAPI.GlobalAPI.Event_GraphBackgroundChanged += new Delegate_GraphBackgroundChanged(GlobalAPI_Event_GraphBackgroundChanged);

                ValdeFenAPI.GlobalAPI.Event_DataSetPropertiesAxisUpdate += new Delegate_DataSetPropertiesAxisUpdate(GlobalAPI_Event_DataSetPropertiesAxisUpdate);
                m_objMSDataSet.Event_MSDataValueChanged += new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);
                m_objMSDataSet.Event_AxisRangeChanged += new Delegate_AxisRangeCanged(m_objMSDataSet_Event_AxisRangeChanged);

                // The single scatter curve needs no legend.
                zedScatterGraph.GraphPane.Legend.IsVisible = false;
                m_bUpdatePointValue = false;

                m_nMouseAction = ValdeFen.Common.Config.MouseActions.Undefined;

                // Replaces the scatter settings with a fresh SCATTER object. GenerateScatterPlot
                // reads its marker and color as defaults on the next build and falls back to
                // Circle and a palette color when they are empty.
                m_objScatterCurve = new CurveSettings(Common.Config.WSCurveType.SCATTER);

                // Saves the workspace configuration only when the data set has an active workspace
                // component.
                if (m_objMSDataSet.ActiveWorkspaceComponent != null)
                {
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                }

                // The undo and redo handlers compare the action's component ID with
                // m_nComponentID, so only actions recorded for this component change it.
                ValdeFenAPI.GlobalAPI.Event_DoUndo += new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
                ValdeFenAPI.GlobalAPI.Event_DoRedo += new Delegate_DoRedo(GlobalAPI_Event_DoRedo);
            }
            catch (ErrorException ex)
            {
                // Constructor failures are reported as messages; the partly built component is
                // still returned to the caller.
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
        }

        /// <summary>
        /// Rebuilds the points of series curves after another component edits data. The sender must
        /// implement IWorkingComponent, because it is cast to that interface.
        /// </summary>
        private void m_objMSDataSet_Event_MSDataValueChanged(object sender, ChangedDataValues objChangedValue)
        {
            // A drag in this plot already moved the point on screen, so its own change
            // notification is ignored.
            if (sender == this)
                return;

            // Reacts when the sender shares either this container or this workspace.
            if (((IWorkingComponent)sender).ContainerID == this.m_nContainerID ||
                ((IWorkingComponent)sender).WorkspaceDataSet.WorkSpace.ID == m_objMSDataSet.WorkSpace.ID)
            {
                try
                {
                    // Both keys must be present; with a missing key the CSX or CSY dereference
                    // below throws an exception that is not an ErrorException.
                    ValdeFen.ApplStructure.CurveSettings CSX = m_objXYList["X"] as ValdeFen.ApplStructure.CurveSettings;
                    ValdeFen.ApplStructure.CurveSettings CSY = m_objXYList["Y"] as ValdeFen.ApplStructure.CurveSettings;

                    TimeRange objRange = new TimeRange(m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);

                    // X samples are loaded for the data set's display range. Y is interpolated at
                    // the X time line, so Y row h is meant to belong to X row h.
                    DataTable objXValues = CSX.LinkedMS.GetData(m_objMSDataSet.WorkSpace.ID, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop, true);
                    List<Int64> lTimeLine = ValdeFen.ApplStructure.MSUtilities.GetTimeLine(objXValues, objRange);
                    DataTable objYValues = null;
                    objYValues = CSY.LinkedMS.GetInterpolatedData(lTimeLine, m_objMSDataSet.WorkSpace.ID, false);

                    if (zedScatterGraph.GraphPane.CurveList != null && zedScatterGraph.GraphPane.CurveList.Count > 0)
                    {
                        foreach (LineItem objLI in zedScatterGraph.GraphPane.CurveList)
                        {
                            // Every curve in this pane is expected to carry CurveSettings in its
                            // Tag; only curves marked IsSeries are refilled.
                            if (((CurveSettings)objLI.Tag).IsSeries)
                            {
                                // Points are removed from the end backwards so that the remaining
                                // indexes stay valid while the list shrinks.
                                for (int j = objLI.Points.Count - 1; j >= 0; j--)
                                {
                                    objLI.RemovePoint(j);
                                }

                                // Y row h is read with the same index as X row h, so the Y table
                                // needs the same row order and at least as many rows.
                                for (int h = 0; h < objXValues.Rows.Count; h++)
                                {
                                    // Values are converted from base units to display units, the
                                    // same way as in GenerateScatterPlot.
                                    double objX = CSX.LinkedMS.Unit.GetVisualValue((Double)objXValues.Rows[h]["Data"]);
                                    double objY = CSY.LinkedMS.Unit.GetVisualValue((Double)objYValues.Rows[h]["Data"]);
                                    PointPair objPair = new PointPair(objX, objY);
                                    objLI.AddPoint(objPair);
                                }

                                zedScatterGraph.Invalidate();
                            }
                        }
                    }
                }
                catch (ValdeFen.Common.ErrorException ex)
                {
                    ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
                }
            }
        }

        /// <summary>
        /// Applies a global background color to the chart area. If objBackground is not a Color the
        /// cast throws and the change is silently ignored.
        /// </summary>
        private void GlobalAPI_Event_GraphBackgroundChanged(object sender, object objBackground)
        {
            try
            {
                Color newColor = (Color)objBackground;
                zedScatterGraph.GraphPane.Chart.Fill = new ZedGraph.Fill(newColor);
                zedScatterGraph.Invalidate();
            }
            catch { }
        }

        #region MyMouseControl ZedGraph

        /// <summary>
        /// Runs whenever ZedGraph changes the cursor and replaces it with the cursor of the current
        /// mouse mode: a hand for the three coordinate-picking modes and a move cursor for
        /// dragging. UseSelectedRange leaves ZedGraph's cursor as it is.
        /// </summary>
        private void zedScatterGraph_CursorChanged(object sender, EventArgs e)
        {
            switch (m_nMouseAction)
            {
                case ValdeFen.Common.Config.MouseActions.SetMin:
                    zedScatterGraph.Cursor = Cursors.Hand;
                    break;
                case ValdeFen.Common.Config.MouseActions.SetMax:
                    zedScatterGraph.Cursor = Cursors.Hand;
                    break;
                case ValdeFen.Common.Config.MouseActions.UseAsReference:
                    zedScatterGraph.Cursor = Cursors.Hand;
                    break;
                case ValdeFen.Common.Config.MouseActions.MoveDataPoint:
                    zedScatterGraph.Cursor = Cursors.NoMove2D;
                    break;
                case ValdeFen.Common.Config.MouseActions.UseSelectedRange:
                    break;
                case ValdeFen.Common.Config.MouseActions.Undefined:
                    zedScatterGraph.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Tooltip text for a hovered point in the form "label: X / Y", for example "Pressure: 1.5
        /// / 20" for X 1.5 and Y 20.
        /// </summary>
        private string zedScatterGraph_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return string.Format("{0}: {1} / {2}", curve.Label.Text, curve.Points[iPt].X, curve.Points[iPt].Y);
        }

        /// <summary>
        /// Keeps the status display in step with the mouse and moves the dragged point while a drag
        /// is active.
        /// </summary>
        private void zedGraphControl1_MouseMove(object sender, MouseEventArgs e)
        {
            ZedGraphControl control = sender as ZedGraphControl;

            if (control != null)
            {
                // Once point values are hidden, the status display is cleared a single time, and
                // the flag prevents repeated notifications.
                if (!control.IsShowPointValues && m_bUpdatePointValue)
                {
                    ValdeFenAPI.GlobalAPI.Notify_DataPointValue(this, string.Empty, string.Empty, string.Empty);
                    m_bUpdatePointValue = false;
                }

                if (m_bMovePoint)
                {
                    if (m_nMovePointIndex >= 0)
                    {
                        double x, y;
                        // Converts the pixel position into data coordinates, using the primary X
                        // axis and the Y axis that the dragged curve is bound to.
                        control.GraphPane.ReverseTransform(new PointF(e.X, e.Y), false, m_objCurrentCurve.IsY2Axis, m_objCurrentCurve.YAxisIndex, out x, out y);

                        // Only the on-screen point changes here; the new values reach the data set
                        // at mouse up.
                        m_objCurrentCurve.Points[m_nMovePointIndex].X = x;
                        m_objCurrentCurve.Points[m_nMovePointIndex].Y = y;

                        // Sends the curve label and both coordinates to the status display. Each
                        // value is formatted with its unit's DecimalPlaces through IDP and
                        // followed by the unit in brackets.
                        ValdeFenAPI.GlobalAPI.Notify_DataPointValue(this,
                            m_objCurrentCurve.Label.Text,
                            string.Format("{0} [{1}]",
                            x.ToString(ValdeFen.Common.Config.IDP(((CurveSettings)m_objXYList["X"]).LinkedMS.Unit.DecimalPlaces)),
                            ((CurveSettings)m_objXYList["X"]).LinkedMS.Unit),
                            string.Format("{0} [{1}]",
                            y.ToString(ValdeFen.Common.Config.IDP(((CurveSettings)m_objXYList["Y"]).LinkedMS.Unit.DecimalPlaces)),
                            ((CurveSettings)m_objXYList["Y"]).LinkedMS.Unit));

                        control.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Returning false lets ZedGraph go on with its own mouse-down handling, for example
        /// starting a zoom box in other modes.
        /// </summary>
        private bool zedGraphControl1_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            m_nStartMouseDownX = e.X;
            m_nStartMouseDownY = e.Y;

            switch (m_nMouseAction)
            {
                case ValdeFen.Common.Config.MouseActions.MoveDataPoint:
                    m_bMovePoint = true;
                    CurveItem curve;
                    // Searches only the current scatter curve; when no point is near, the index
                    // stays negative and the drag and write-back are skipped.
                    sender.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), m_objCurrentCurve, out curve, out m_nMovePointIndex);

                    // Zoom is disabled so the drag does not also draw a zoom rectangle; mouse up
                    // turns it back on.
                    sender.IsEnableHZoom = false;
                    sender.IsEnableVZoom = false;
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Ends a click or a drag: shows the application popup on a right click, reports picked
        /// coordinates, or writes a dragged point back to both series.
        /// </summary>
        private bool zedGraphControl1_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Clicking an inactive plot first activates its host form so the menu and data set
            // refer to this plot. A null m_objHost would throw here.
            if (BaseComp.Menu.CurMSDataSet != this.m_objMSDataSet || BaseComp.Menu.CurMSDataSet.ActiveComponent != this)
            {
                m_objHost.Activate();
            }

            GraphPane theGrapicPane = sender.GraphPane;
            PointF mouseDownPoint = new PointF(e.X, e.Y);

            CurveItem curve;
            int index;
            theGrapicPane.FindNearestPoint(mouseDownPoint, out curve, out index);

            PopupMenu curPopMenu = BaseComp.Menu.pmGraphMenu;

            // Only a plain right click opens the popup; with a modifier key held the click goes on
            // to the mouse-mode handling below.
            if (e.Button == System.Windows.Forms.MouseButtons.Right
                && Control.ModifierKeys == 0)
            {
                // The popup appears only once a plot exists; m_objZedGraph is assigned at the end
                // of the first successful build.
                if (m_objZedGraph != null && m_objZedGraph.GraphPane.CurveList.Count > 0)
                {
                    BaseComp.Menu.InitApplicationComponents("pmGraphMenu");
                    // Zoom undo buttons are disabled for this component; zoom is undone through
                    // the application's undo stack instead.
                    BaseComp.Menu.btnUndoAllZoom.Enabled = false;
                    BaseComp.Menu.btnUndoLastZoom.Enabled = false;

                    BaseComp.Menu.btnFindReplace.Visibility = BarItemVisibility.Always;
                    BaseComp.Menu.btnSwitchStatisticView.Visibility = BarItemVisibility.Never;
                    BaseComp.Menu.rbbeXMin.Visibility = BarItemVisibility.Always;
                    BaseComp.Menu.rbbeXMax.Visibility = BarItemVisibility.Always;

                    // Each CurveSettings stores its axis range in YMinValue and YMaxValue, even
                    // the X settings, so these values fill the X range boxes.
                    CurveSettings XObj = m_objXYList["X"] as CurveSettings;
                    CurveSettings YObj = m_objXYList["Y"] as CurveSettings;

                    if (YObj != null)
                    {

                        // Formatting with the unit's decimal places and parsing the text back
                        // rounds the value that is shown, for example 12.3456 with two places
                        // becomes 12.35.
                        BaseComp.Menu.rbbeYMin.EditValue =
                            double.Parse(YObj.YMinValue.ToString(ValdeFen.Common.Config.IDP(YObj.LinkedMS.Unit.DecimalPlaces)));

                        BaseComp.Menu.rbbeYMax.EditValue =
                            double.Parse(YObj.YMaxValue.ToString(ValdeFen.Common.Config.IDP(YObj.LinkedMS.Unit.DecimalPlaces)));
                    }

                    if (XObj != null)
                    {
                        BaseComp.Menu.rbbeXMin.EditValue =
                            double.Parse(XObj.YMinValue.ToString(ValdeFen.Common.Config.IDP(XObj.LinkedMS.Unit.DecimalPlaces)));

                        BaseComp.Menu.rbbeXMax.EditValue =
                            double.Parse(XObj.YMaxValue.ToString(ValdeFen.Common.Config.IDP(XObj.LinkedMS.Unit.DecimalPlaces)));
                    }

                    BaseComp.Menu.btnCreateNewPane.Visibility = BarItemVisibility.Never;
                    BaseComp.Menu.btnRemovePane.Visibility = BarItemVisibility.Never;

                    Point pt = new Point(e.X, e.Y);
                    pt = m_objZedGraph.PointToScreen(pt);
                    // The popup is placed at the click position, converted to screen coordinates.
                    curPopMenu.ShowPopup(pt);
                    BaseComp.Menu.rbmWindow.Visibility = BarItemVisibility.Always;
                    BaseComp.Menu.rbmSyncComponents.Visibility = BarItemVisibility.Always;
                    BaseComp.Menu.rbmEmptyComponents.Visibility = BarItemVisibility.Always;

                    // Returning true stops ZedGraph from handling this right click any further.
                    return true;
                }
            }

            ChangedDataValues NewDataValues;
            double lastValue;
            switch (m_nMouseAction)
            {
                case ValdeFen.Common.Config.MouseActions.SetMin:
                    double objX;
                    double fY;
                    // Converts the click into data coordinates on the primary X and Y axes.
                    sender.GraphPane.ReverseTransform(new PointF(e.X, e.Y), false, false, 0, out objX, out fY);
                    // The coordinates are reported together with the settings of the data set's
                    // active component's current curve, and the mouse mode is still set at this
                    // point, so subscribers see which action was picked.
                    Notify_GetCoordinates(this, m_objMSDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings, objX, fY, this.zedScatterGraph.GraphPane);
                    // Each coordinate-picking mode ends after one click.
                    m_nMouseAction = ValdeFen.Common.Config.MouseActions.Undefined;
                    // Tooltips were turned off by EventHandle_ChangeMouseAction and are turned
                    // back on here.
                    sender.IsShowPointValues = true;
                    break;
                case ValdeFen.Common.Config.MouseActions.SetMax:
                    sender.GraphPane.ReverseTransform(new PointF(e.X, e.Y), false, false, 0, out objX, out fY);
                    Notify_GetCoordinates(this, m_objMSDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings, objX, fY, this.zedScatterGraph.GraphPane);
                    m_nMouseAction = ValdeFen.Common.Config.MouseActions.Undefined;
                    sender.IsShowPointValues = true;
                    break;
                case ValdeFen.Common.Config.MouseActions.UseAsReference:
                    sender.GraphPane.ReverseTransform(new PointF(e.X, e.Y), false, false, 0, out objX, out fY);
                    Notify_GetCoordinates(this, m_objMSDataSet.ActiveComponent.CurrentCurve.Tag as CurveSettings, objX, fY, this.zedScatterGraph.GraphPane);
                    m_nMouseAction = ValdeFen.Common.Config.MouseActions.Undefined;
                    sender.IsShowPointValues = true;
                    break;
                case ValdeFen.Common.Config.MouseActions.MoveDataPoint:
                    // A negative index means mouse down found no point, so there is nothing to
                    // write back.
                    if (m_nMovePointIndex >= 0)
                    {
                        ValdeFen.ApplStructure.CurveSettings objCSX = m_objXYList["X"] as ValdeFen.ApplStructure.CurveSettings;
                        ValdeFen.ApplStructure.CurveSettings objCSY = m_objXYList["Y"] as ValdeFen.ApplStructure.CurveSettings;


                        // One change record is made per series, because the dragged point changes
                        // the X sample and the Y sample at the same time.
                        NewDataValues = new ChangedDataValues(objCSX.LinkedMS);
                        ChangedDataValues NewDataValues2 = new ChangedDataValues(objCSY.LinkedMS);
                        // Both records get the timestamp of the dragged point's row in
                        // m_objTimeSync; this relies on points and time rows sharing the same time
                        // order.
                        NewDataValues.DateTimeStamp = NewDataValues2.DateTimeStamp = (System.DateTime)m_objTimeSync.Rows[m_nMovePointIndex]["Time"];
                        NewDataValues.IsSaved = NewDataValues2.IsSaved = false;

                        // Converts display values back to base units, the reverse of
                        // GetVisualValue used when the plot was built.
                        NewDataValues.NewValue = objCSX.LinkedMS.Unit.GetBaseValue(m_objCurrentCurve.Points[m_nMovePointIndex].X);
                        NewDataValues2.NewValue = objCSY.LinkedMS.Unit.GetBaseValue(m_objCurrentCurve.Points[m_nMovePointIndex].Y);

                        MeasurementSeries MS = objCSX.LinkedMS;
                        // When a stored value exists at that timestamp it becomes LastValue, so
                        // the record keeps the value before and after the edit.
                        if (MS != null && MS.GetValueByDateTimeStamp(NewDataValues.DateTimeStamp, m_objMSDataSet.WorkSpace.ID, out lastValue))
                        {
                            NewDataValues.LastValue = lastValue;
                        }

                        MS = objCSY.LinkedMS;
                        if (MS != null && MS.GetValueByDateTimeStamp(NewDataValues2.DateTimeStamp, m_objMSDataSet.WorkSpace.ID, out lastValue))
                        {
                            NewDataValues2.LastValue = lastValue;
                        }

                        // The change is published to other components; this component's own
                        // handler ignores it because the sender is this.
                        m_objMSDataSet.Notify_MSDataValueChanged(this, NewDataValues);
                        m_objMSDataSet.Notify_MSDataValueChanged(this, NewDataValues2);
                    }
                    break;
                case ValdeFen.Common.Config.MouseActions.UseSelectedRange:
                    break;
                default:
                    break;
            }

            // Runs after every mouse up whatever the mode: ends the drag, turns zoom back on and
            // repaints.
            m_bMovePoint = false;
            sender.IsEnableHZoom = true;
            sender.IsEnableVZoom = true;

            sender.Refresh();
            sender.Invalidate();
            return false;
        }

        /// <summary>
        /// Raises Event_GetCoordinates with the current mouse mode. Exceptions thrown by
        /// subscribers are turned into messages instead of reaching the mouse handler.
        /// </summary>
        public void Notify_GetCoordinates(object sender, CurveSettings activeCS, double objX, double fY, GraphPane objCurPane)
        {
            try
            {
                if (this.Event_GetCoordinates != null)
                {
                    Event_GetCoordinates(sender, activeCS, m_nMouseAction, objX, fY, objCurPane);
                }
            }
            catch (ValdeFen.Common.ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (Exception ex)
            {
                // Any exception other than ErrorException is reported as a fatal configuration
                // message.
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new Common.SysMessage(Common.MsgLevel.Fatal, Common.MsgCategory.Configuration, Common.MsgAccess.Undefined, Common.ResMessages.erAllDataSetClosed, ex));
            }
        }

        #endregion //MyMouseControl ZedGraph

        /// <summary>
        /// Handles the Event_MSItemsChanged event of the m_objMSDataSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ValdeFen.Utilities.MSItemsChanged_EventArgs"/> instance containing the event data.</param>
        private void m_objMSDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            // Container-matching events add or remove axis curves or redraw after a time-range
            // change. A "Reload" is handled only for events of other containers, because matching
            // ones take the first branch.
            try
            {
                if (m_nContainerID == e.ContainerID)
                {
                    CurveSettings objCS = e.ChangedCurveItems;
                    if (objCS != null)
                    {
                        // A removed curve frees whichever key holds it. The Hashtable indexer
                        // returns null for a missing key, so both comparisons work even when a key
                        // is already gone.
                        if (e.Operation == "remove")
                        {
                            if ((CurveSettings)m_objXYList["X"] == objCS)
                            {
                                m_objXYList.Remove("X");
                            }
                            if ((CurveSettings)m_objXYList["Y"] == objCS)
                            {
                                m_objXYList.Remove("Y");
                            }

                            // With fewer than two axes no scatter can be drawn, so the pane is
                            // emptied and the user is asked to choose the axes again.
                            if ((m_objXYList.Count != 2))
                            {
                                zedScatterGraph.GraphPane.YAxisList.Clear();
                                zedScatterGraph.GraphPane.CurveList.Clear();

                                zedScatterGraph.Invalidate();


                                ShowDecissionDialog();
                            }
                        }
                        else
                        {
                            if (m_objXYList == null)
                            {
                                m_objXYList = new Hashtable();
                            }

                            // The first added curve becomes X and is marked active; the second
                            // fills whichever key is free and triggers a build. With two keys
                            // already taken, a further curve is not assigned here.
                            if (m_objXYList.Count == 0)
                            {
                                m_objXYList.Add("X", objCS);
                                objCS.IsActive = true;
                            }
                            else if (m_objXYList.Count == 1)
                            {
                                if (m_objXYList.ContainsKey("X"))
                                {
                                    m_objXYList.Add("Y", objCS);
                                }
                                else
                                {
                                    m_objXYList.Add("X", objCS);
                                }

                                BWCreateGraphic();
                                // The new curve is announced as selected, and the display range is
                                // sent so that property views show the new axes.
                                ValdeFenAPI.GlobalAPI.Notify_SelectedCurveChanged(this, objCS);

                                ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                                ValdeFenAPI.GlobalAPI.Notify_SelectedCurveChanged(this, objCS);
                            }
                        }
                    }
                    else if (e.Operation == "UpdateTimeRange")
                    {
                        // A time-range update comes with no changed curve: the scatter and its
                        // axes are rebuilt for the new display range.
                        GraphPane Pane = zedScatterGraph.GraphPane;

                        if (this.m_xRefConfig != null)
                        {
                            // Removes reference curves while keeping m_xRefConfig, so the same
                            // reference can be drawn again once the scatter is rebuilt.
                            vPlotReference(null);
                        }

                        int nIndexOfScatter = -1;
                        // Keeps the index of the last SCATTER curve; only that curve is removed.
                        for (int i = 0; i < Pane.CurveList.Count; i++)
                        {
                            if (((CurveSettings)Pane.CurveList[i].Tag).Type == Common.Config.WSCurveType.SCATTER)
                            {
                                nIndexOfScatter = i;
                            }
                        }

                        if (nIndexOfScatter >= 0)
                        {
                            Pane.CurveList.RemoveAt(nIndexOfScatter);
                        }

                        // GenerateScatterPlot adds a new Y axis each time, so the old axes are
                        // cleared first.
                        Pane.YAxisList.Clear();

                        BWCreateGraphic();

                        if (this.m_xRefConfig != null)
                        {
                            vPlotReference(this.m_xRefConfig);
                        }
                    }

                    // Property views are refreshed after an add or remove, but not after a
                    // time-range update.
                    if (e.ChangedCurveItems != null && e.Operation != "UpdateTimeRange")
                        ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(this);
                }
                else if (e.Operation == "Reload")
                {
                    m_objMSDataSet.GetWCContainer(m_nContainerID);

                    // Reload clears every curve and axis of this pane and builds the scatter again
                    // from the current keys.
                    GraphPane Pane = m_objZedGraph.GraphPane;
                    if (Pane != null && Pane.CurveList != null && Pane.CurveList.Count >= 0)
                    {
                        Pane.CurveList.Clear();
                        Pane.YAxisList.Clear();
                    }

                    BWCreateGraphic();
                }
            }
            catch (ErrorException ValdeFenException)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ValdeFenException.SysMessage);
            }
        }

        #region ZedGraph DG

        /// <summary>
        /// Creates the graph.
        /// </summary>
        private void CreateGraph()
        {
            // Sets the initial pane appearance and interaction; curves and axes come later from
            // GenerateScatterPlot.
            GraphPane myPane = zedScatterGraph.GraphPane;

            // Set the titles
            myPane.Title.Text = "";
            // Placeholder title; GenerateScatterPlot replaces it with the X series name when the X
            // curve is a series.
            myPane.XAxis.Title.Text = "Time Scale";

            // Align the Y axis labels so they are flush to the axis
            myPane.IsFontsScaled = false;

            // The chart background comes from a color name in the user settings.
            myPane.Chart.Fill = new Fill(Color.FromName(
                ValdeFenAPI.GlobalAPI.UserSettings.GraphicBackgroundColor));

            // Clear the YAxisList
            myPane.YAxisList.Clear();
            // The scatter uses only the primary Y axis, so Y2 axes are cleared as well.
            myPane.Y2AxisList.Clear();

            // Scrolling follows the data range with no extra margin.
            zedScatterGraph.IsShowVScrollBar = true;
            zedScatterGraph.IsAutoScrollRange = true;
            zedScatterGraph.ScrollGrace = 0;

            // Panning is off in both directions while box zoom stays available; dragging a point
            // turns zoom off for the duration of the drag.
            zedScatterGraph.IsEnableHPan = false;
            zedScatterGraph.IsEnableHZoom = true;
            zedScatterGraph.IsEnableVPan = false;
            zedScatterGraph.IsEnableVZoom = true;

            zedScatterGraph.Update();
            zedScatterGraph.Invalidate();
        }

        /// <summary>
        /// Builds the scatter curve for the given time range and returns it. X samples in the range
        /// define a time line, Y is interpolated on it, and point i pairs X row i with Y row i.
        /// Along the way it sets the axis ranges, stores them back in the settings, and saves the
        /// workspace. It runs inside the worker started by BWCreateGraphic and also directly from
        /// the axis-update handler. Problems are thrown as ErrorException carrying a SysMessage.
        /// </summary>
        private CurveItem GenerateScatterPlot(DateTime objStart, DateTime objStop)
        {
            SymbolType curSym = SymbolType.None;
            Color curColor = Color.Empty;
            SysMessage ValdeFenException;

            // Both axes must be assigned; otherwise a warning message is thrown.
            if (m_objXYList.Count != 2)
            {
                ValdeFenException = new SysMessage(MsgLevel.Warning, MsgCategory.Plot, MsgAccess.Undefined, ResMessages.faScatterPlot2MS);
                throw new ErrorException(ValdeFenException);
            }

            ValdeFen.ApplStructure.CurveSettings objCSX = m_objXYList["X"] as ValdeFen.ApplStructure.CurveSettings;
            ValdeFen.ApplStructure.CurveSettings objCSY = m_objXYList["Y"] as ValdeFen.ApplStructure.CurveSettings;
            // The active workspace component remembers which series form the axes.
            if (m_objMSDataSet.ActiveWorkspaceComponent != null)
            {
                m_objMSDataSet.ActiveWorkspaceComponent.XAxisID = objCSX.LinkedMS.ID;
                m_objMSDataSet.ActiveWorkspaceComponent.YAxisID = objCSY.LinkedMS.ID;
            }

            TimeRange objRange = new TimeRange(objStart, objStop);
            // X samples are taken with GetDataNoLoad and turned into a time line for the
            // interpolation.
            DataTable objXValues = objCSX.LinkedMS.GetDataNoLoad(m_objMSDataSet.WorkSpace.ID, objStart, objStop);
            List<Int64> lTimeLine = ValdeFen.ApplStructure.MSUtilities.GetTimeLine(objXValues, objRange);

            // At least two time points are needed; with one or none an informational message is
            // thrown instead of drawing.
            if (lTimeLine == null || lTimeLine.Count <= 1)
            {
                ValdeFenException = new SysMessage(MsgLevel.Zero, MsgCategory.Plot, MsgAccess.Undefined, ResMessages.inNoDataInTimeRange);
                throw new ErrorException(ValdeFenException);
            }

            DataTable objYValues = null;
            // Y values are computed at the X timestamps, which gives the same number of rows when
            // the interpolation succeeds.
            objYValues = objCSY.LinkedMS.GetInterpolatedData(lTimeLine, m_objMSDataSet.WorkSpace.ID, false);

            // Unequal row counts would misalign the pairs, so that case is rejected with a
            // warning.
            if (objXValues.Rows.Count != objYValues.Rows.Count)
            {
                ValdeFenException = new SysMessage(MsgLevel.Warning, MsgCategory.Plot, MsgAccess.Undefined, ResMessages.faScatterPlot2MS);
                throw new ErrorException(ValdeFenException);
            }

            GraphPane MyPane = zedScatterGraph.GraphPane;
            PointPairList list1 = new PointPairList();
            LineItem objCurve = null;

            // Keeps only rows within the range, orders them by time and converts each value to
            // display units. The same filter and order are used for Y, so row i of both lists
            // refers to the same time.
            var xval = from XValues in objXValues.AsEnumerable()
                       where XValues.Field<DateTime>("Time") >= objStart &&
                        XValues.Field<DateTime>("Time") <= objStop
                       orderby XValues.Field<DateTime>("Time")
                       select new
                       {
                           Data = objCSX.LinkedMS.Unit.GetVisualValue(XValues.Field<double>("Data"))
                       };

            DataTable listXValues = ValdeFen.ApplStructure.MSUtilities.LINQToDataTable(xval);

            var yval = from YValues in objYValues.AsEnumerable()
                       where YValues.Field<DateTime>("Time") >= objStart &&
                        YValues.Field<DateTime>("Time") <= objStop
                       orderby YValues.Field<DateTime>("Time")
                       select new
                       {
                           Data = objCSY.LinkedMS.Unit.GetVisualValue(YValues.Field<double>("Data"))
                       };

            DataTable listYValues = ValdeFen.ApplStructure.MSUtilities.LINQToDataTable(yval);

            // Timestamps of the X series in the same range, ordered the same way, so row i gives
            // the time of point i for drag write-back.
            var tval = from TValues in objCSX.LinkedMS.TotalData.AsEnumerable()
                       where TValues.Field<DateTime>("Time") >= objStart &&
                        TValues.Field<DateTime>("Time") <= objStop
                       orderby TValues.Field<DateTime>("Time")
                       select new { Time = TValues.Field<DateTime>("Time") };

            if (m_objTimeSync == null)
            {
                m_objTimeSync = new DataTable();
            }
            else
            {
                m_objTimeSync.Clear();
            }

            m_objTimeSync = ValdeFen.ApplStructure.MSUtilities.LINQToDataTable(tval);

            // Pairs X and Y by row index; the row counts were checked above.
            for (int i = 0; i < listXValues.Rows.Count; i++)
            {
                double x1 = (double)listXValues.Rows[i]["Data"];
                double x2 = (double)listYValues.Rows[i]["Data"];

                PointPair MyPair = new PointPair(x1, x2);

                list1.Add(MyPair);
            }

            double upperX = 0;
            double lowerX = 0;

            double upperY = 0;
            double lowerY = 0;
            // Axis bounds come from the whole series via GetMaxDataValue and GetMinDataValue, not
            // only from the plotted window. With no points the bounds stay 0.
            if (list1.Count != 0)
            {
                upperX = objCSX.LinkedMS.GetMaxDataValue(m_objMSDataSet.WorkSpace.ID, false);
                lowerX = objCSX.LinkedMS.GetMinDataValue(m_objMSDataSet.WorkSpace.ID, false);

                upperY = objCSY.LinkedMS.GetMaxDataValue(m_objMSDataSet.WorkSpace.ID, false);
                lowerY = objCSY.LinkedMS.GetMinDataValue(m_objMSDataSet.WorkSpace.ID, false);
            }

            listXValues.Dispose();
            listXValues = null;
            listYValues.Dispose();
            listYValues = null;

            // A maximum of double.MinValue together with a minimum of double.MaxValue is treated
            // as a series without values, and an informational message is thrown.
            if ((upperX == double.MinValue && lowerX == double.MaxValue) ||
                (upperY == double.MinValue && lowerY == double.MaxValue))
            {
                ValdeFenException = new SysMessage(MsgLevel.Zero, MsgCategory.Data, MsgAccess.User, ResMessages.inNoValuesInMS);
                throw new ErrorException(ValdeFenException);
            }

            // Clears the active flag on every curve of the container; the scatter settings are
            // marked active further down.
            foreach (CurveSettings objCSX2 in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
            {
                objCSX2.IsActive = false;
            }

            // Marker and line color survive a rebuild; every other setting is copied again from
            // the X settings.
            if (m_objScatterCurve != null)
            {
                curSym = m_objScatterCurve.Marker;
                curColor = m_objScatterCurve.LineColor;
            }

            m_objScatterCurve = objCSX.Copy();
            m_objScatterCurve.LineColor = curColor;
            m_objScatterCurve.Marker = curSym;


            if (m_objScatterCurve.LineColor == System.Drawing.Color.Empty)
            {
                // Picks a palette entry by curve count, keyed from 1 to the palette size. For
                // example, 3 curves and 8 colors give 3 % 8 + 1 = 4, so the color named under key
                // "4" is used.
                int CIndex = (MyPane.CurveList.Count) % ValdeFenAPI.GlobalAPI.UserSettings.LineColors.Count + 1;
                m_objScatterCurve.LineColor = System.Drawing.Color.FromName(ValdeFenAPI.GlobalAPI.UserSettings.LineColors[CIndex.ToString()].ToString());
            }
            // Without a marker a scatter with a hidden line would be invisible, so Circle is the
            // default.
            if (m_objScatterCurve.Marker == SymbolType.None)
            {
                m_objScatterCurve.Marker = SymbolType.Circle;
            }

            if (m_objScatterCurve.Width == 0)
            {
                m_objScatterCurve.Width = 1;
            }

            // Adds the curve at the end of CurveList with filled markers.
            objCurve = MyPane.AddCurve(m_objScatterCurve.Name, list1, m_objScatterCurve.LineColor, m_objScatterCurve.Marker);
            objCurve.Symbol.Fill.Color = m_objScatterCurve.LineColor;
            objCurve.Symbol.Fill.Type = FillType.Solid;
            objCurve.Line.Fill.Color = m_objScatterCurve.FillColor;
            objCurve.Line.Fill.Type = objCSX.FillType;

            objCurve.IsSelectable = false;
            objCurve.Line.Width = (float)m_objScatterCurve.Width;
            // The connecting line is hidden, so only the markers are drawn.
            objCurve.Line.IsVisible = false;

            // Axis titles, colors and ranges are set only when the X settings are marked as a
            // series.
            if (objCSX.IsSeries)
            {
                // Fill in the X axis title
                MyPane.XAxis.Title.FontSpec.IsItalic = true;
                MyPane.XAxis.Title.FontSpec.Size = 10;
                MyPane.XAxis.Title.FontSpec.Family = "Tahoma";
                MyPane.XAxis.Title.Text = objCSX.Name;
                MyPane.XAxis.IsVisible = true;
                MyPane.XAxis.Scale.FontSpec.FontColor = m_objScatterCurve.LineColor;
                MyPane.XAxis.Title.FontSpec.FontColor = m_objScatterCurve.LineColor;
                MyPane.XAxis.MajorTic.IsInside = false;
                MyPane.XAxis.MinorTic.IsInside = false;
                MyPane.XAxis.MajorTic.IsOpposite = false;
                MyPane.XAxis.MinorTic.IsOpposite = false;
                MyPane.XAxis.MajorGrid.IsVisible = true;
                MyPane.XAxis.MajorGrid.IsZeroLine = false;
                MyPane.XAxis.Scale.Align = AlignP.Inside;

                //Noch nichts definiert - 10% der x-Achse
                if (upperX != lowerX)
                {
                    if (
                        double.IsNaN(objCSX.YMaxValue) || double.IsNaN(objCSX.YMinValue) ||
                        objCSX.YMaxValue == double.MaxValue || objCSX.YMinValue == double.MaxValue ||
                        objCSX.YMaxValue == double.MinValue || objCSX.YMinValue == double.MinValue)
                    {
                        MyPane.XAxis.Scale.Max = objCSX.YMaxValue = upperX + Math.Abs(upperX) * 0.1;
                        objCSX.YMinValue =
                       MyPane.XAxis.Scale.Min =
                                            lowerX - Math.Abs(lowerX) * 0.1;
                    }
                    else
                    {
                        //Definiert
                        MyPane.XAxis.Scale.Max = objCSX.YMaxValue = upperX + Math.Abs(upperX) * 0.1;
                        objCSX.YMinValue =
                       MyPane.XAxis.Scale.Min =
                                            lowerX - Math.Abs(lowerX) * 0.1;
                    }
                }
                else
                {
                    // A flat range gets a fixed padding of 0.1: a constant 5 is shown from 4.9 to
                    // 5.1.
                    MyPane.XAxis.Scale.Max = objCSX.YMaxValue = upperX + 0.1;
                    objCSX.YMinValue =
                   MyPane.XAxis.Scale.Min =
                                        lowerX - 0.1;
                }

                MyPane.XAxis.Scale.FontSpec.Size = 10;
                MyPane.XAxis.Scale.FontSpec.Family = "Tahoma";
                MyPane.XAxis.IsVisible = true;

                // Fill in the Y axis title
                YAxis YAxis1 = new YAxis(objCSY.Name);
                YAxis1.Title.FontSpec.IsItalic = true;
                YAxis1.Title.FontSpec.Size = 10;
                YAxis1.Title.FontSpec.Family = "Tahoma";
                YAxis1.Title.Text = objCSY.Name;
                MyPane.YAxisList.Add(YAxis1);
                YAxis1.IsVisible = true;
                YAxis1.Scale.FontSpec.FontColor = m_objScatterCurve.LineColor;
                YAxis1.Title.FontSpec.FontColor = m_objScatterCurve.LineColor;
                YAxis1.MajorTic.IsInside = false;
                YAxis1.MinorTic.IsInside = false;
                YAxis1.MajorTic.IsOpposite = false;
                YAxis1.MinorTic.IsOpposite = false;
                YAxis1.MajorGrid.IsVisible = true;
                YAxis1.MajorGrid.IsZeroLine = false;
                YAxis1.Scale.Align = AlignP.Inside;

                //Noch nichts definiert - 10% der x-Achse
                if (upperY != lowerY)
                {
                    if (
                        double.IsNaN(objCSY.YMaxValue) || double.IsNaN(objCSY.YMinValue) ||
                        objCSY.YMaxValue == double.MaxValue || objCSY.YMinValue == double.MaxValue ||
                        objCSY.YMaxValue == double.MinValue || objCSY.YMinValue == double.MinValue)
                    {
                        YAxis1.Scale.Max = objCSY.YMaxValue = upperY + Math.Abs(upperY) * 0.1;
                        objCSY.YMinValue =
                       YAxis1.Scale.Min =
                                            lowerY - Math.Abs(lowerY) * 0.1;
                    }
                    else
                    {
                        //Definiert
                        YAxis1.Scale.Max = objCSY.YMaxValue = upperY + Math.Abs(upperY) * 0.1;
                        objCSY.YMinValue =
                       YAxis1.Scale.Min =
                                            lowerY - Math.Abs(lowerY) * 0.1;
                    }
                }
                else
                {
                    YAxis1.Scale.Max = objCSY.YMaxValue = upperY + 0.1;
                    objCSY.YMinValue =
                   YAxis1.Scale.Min =
                                        lowerY - 0.1;
                }

                YAxis1.Scale.FontSpec.Size = 10;
                YAxis1.Scale.FontSpec.Family = "Tahoma";
                MyPane.YAxis.IsVisible = true;

                objCurve.IsY2Axis = false;
                objCurve.YAxisIndex = 0;
            }

            // ScrollRange is a value type, so each entry is copied, changed and stored back into
            // the list.
            for (int i = 0; i < zedScatterGraph.YScrollRangeList.Count; i++)
            {
                ScrollRange s = zedScatterGraph.YScrollRangeList[i];
                s.IsScrollable = true;
                zedScatterGraph.YScrollRangeList[i] = s;
            }

            m_objScatterCurve.IsActive = true;
            // Handlers throughout this class cast a curve's Tag to CurveSettings to find its type,
            // so every curve added here carries one.
            objCurve.Tag = m_objScatterCurve;

            // objAfter is seeded from the first plotted scales only while both its ranges are
            // still degenerate; later zooms and axis changes maintain it.
            if (objAfter.XMin == objAfter.XMax && objAfter.YMin == objAfter.YMax)
            {
                objAfter.XMin = MyPane.XAxis.Scale.Min;
                objAfter.XMax = MyPane.XAxis.Scale.Max;
                objAfter.YMin = MyPane.YAxis.Scale.Min;
                objAfter.YMax = MyPane.YAxis.Scale.Max;
            }

            // From here on m_objZedGraph is set, which turns on the popup menu, axis-update
            // handling and menu actions.
            m_objZedGraph = zedScatterGraph;

            // Saves the workspace configuration so the new axis IDs are kept.
            m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
            return objCurve;
        }

        /// <summary>
        /// Swaps the X and Y assignments, rebuilds the plot, announces the former Y settings as
        /// selected, and stores the new IDs in the workspace settings. Nothing happens unless both
        /// keys are present.
        /// </summary>
        public void switchAxis()
        {
            if (m_objXYList.Count == 2)
            {
                CurveSettings objCSY = m_objXYList["Y"] as CurveSettings;
                CurveSettings objCSX = m_objXYList["X"] as CurveSettings;

                m_objXYList.Clear();

                m_objXYList.Add("X", objCSY);
                m_objXYList.Add("Y", objCSX);

                // Old curves and axes are cleared because the rebuild adds new ones.
                zedScatterGraph.GraphPane.YAxisList.Clear();
                zedScatterGraph.GraphPane.CurveList.Clear();

                BWCreateGraphic();

                ValdeFenAPI.GlobalAPI.Notify_SelectedCurveChanged(this, objCSY);

                ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                ((IWorkingComponent)this).ExtendWSCompSettings();
            }

        }

        /// <summary>
        /// Accepts every drag as a copy; the drop handler checks what was dropped.
        /// </summary>
        private void zedScatterGraph_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Zedgraphs control1_ drag drop.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void zedGraphControl1_DragDrop(object sender, DragEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    // Only DevExpress tree nodes are handled; any other drag data gives null and
                    // is ignored.
                    TreeListNode node = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
                    if (node != null)
                    {
                        object objNodeEntity;
                        ValdeFen.Common.Config.NodeType nType;

                        nType = MSUtilities.DecodeNode(node, out objNodeEntity);

                        if (nType == ValdeFen.Common.Config.NodeType.MS)
                        {
                            ValdeFen.ApplStructure.MeasurementSeries MS = objNodeEntity as ValdeFen.ApplStructure.MeasurementSeries;

                            // CheckRootProject and CheckRootMP may return a replacement series,
                            // which is used instead of the dropped one, and the project tree is
                            // told that its structure changed.
                            ValdeFen.ApplStructure.MeasurementSeries objParentMSOrMP = MS2Working.CheckRootProject(MS, m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                            if (objParentMSOrMP != null)
                            {
                                MS = objParentMSOrMP;
                                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");
                            }
                            objParentMSOrMP = MS2Working.CheckRootMP(MS, m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                            if (objParentMSOrMP != null)
                            {
                                MS = objParentMSOrMP;
                                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");
                            }

                            // Registers this plot as a SCATTER component under the series' parent,
                            // using the host title as its name when a host form exists.
                            m_objMSDataSet.AddComponentToList(Common.Config.MSDataSetComponents.SCATTER, this, (MeasurementPoint)MS.Parent, m_objHost != null ? m_objHost.Text : string.Empty);

                            // Adds the series to this plot's container.
                            m_objMSDataSet.AddSeries(MS, true, m_nContainerID);

                            // With more than two curves in the container the axes are ambiguous,
                            // so the selection dialog asks which two to use.
                            if (m_objMSDataSet.GetWCContainer(m_nContainerID).Curves.Count > 2)
                            {
                                ShowDecissionDialog();
                            }

                            m_objHost.Tag = m_objMSDataSet.ActiveWorkspaceComponent;
                            m_objMSDataSet.ActiveWorkspaceComponent.HostMP = m_objMSDataSet.RootMP;
                        }
                        else
                        {
                            // Non-series nodes raise a plain exception that the catch below
                            // reports as a configuration warning.
                            throw new Exception("");
                        }
                    }
                }
                catch (ValdeFen.Common.ErrorException ValdeFenException)
                {
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, ValdeFenException.SysMessage);
                }
                catch (Exception ValdeFenException)
                {
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(Common.MsgLevel.Warning, Common.MsgCategory.Configuration, Common.MsgAccess.Undefined, Common.ResMessages.Undefined, ValdeFenException));
                }
            }
            finally
            {
                // The drop effect is reset whether or not the drop succeeded.
                e.Effect = DragDropEffects.None;
            }

            Cursor = Cursors.Default;
        }

        // ----------------------------------------------
        // RMB EventHandler ZedGraph
        // ----------------------------------------------
        /// <summary>
        /// Mies the context menu builder.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="menuStrip">The menu strip.</param>
        /// <param name="mousePt">The mouse pt.</param>
        /// <param name="objState">The obj state.</param>
        private void MyContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt,
            ZedGraphControl.ContextMenuObjectState objState)
        {
            bool bEnable = false;
            if (zedScatterGraph.GraphPane.CurveList.Count > 0)
                bEnable = true;

            ToolStripMenuItem callButton = new ToolStripMenuItem();
            callButton.Name = "save_image";
            callButton.Tag = "save_image";
            callButton.Text = ResWinComponents.cmSaveAs;
            if (bEnable)
                callButton.Enabled = true;
            else
                callButton.Enabled = false;
            // Save, flip and choose-axis entries call SaveImage, EventFlipAxis and
            // EventChooseAxis.
            callButton.Click += new System.EventHandler(this.SaveImage);
            menuStrip.Items.Add(callButton);

            ToolStripMenuItem flipButton = new ToolStripMenuItem();
            flipButton.Name = "flip_axis";
            flipButton.Tag = "flip_axis";
            flipButton.Text = ResWinComponents.cmFlipAxis;
            if (bEnable)
                flipButton.Enabled = true;
            else
                flipButton.Enabled = false;
            flipButton.Click += new System.EventHandler(this.EventFlipAxis);
            menuStrip.Items.Add(flipButton);

            ToolStripMenuItem chooseAxisButton = new ToolStripMenuItem();
            chooseAxisButton.Name = "choose_axis";
            chooseAxisButton.Tag = "choose_axis";
            chooseAxisButton.Text = ResWinComponents.cmChooseAxis;
            if (bEnable)
                flipButton.Enabled = true;
            else
                flipButton.Enabled = false;
            chooseAxisButton.Click += new System.EventHandler(this.EventChooseAxis);
            menuStrip.Items.Add(chooseAxisButton);

            #region Syncronize Views

            flipButton = new ToolStripMenuItem();
            flipButton.Name = "sync_grid";
            flipButton.Tag = "sync_grid";
            flipButton.Text = ResWinComponents.cmSyncGrid;
            if (bEnable)
                flipButton.Enabled = true;
            else
                flipButton.Enabled = false;
            // All four sync entries share OpenSyncView, which tells them apart by item Name.
            flipButton.Click += new System.EventHandler(this.OpenSyncView);
            menuStrip.Items.Add(flipButton);

            flipButton = new ToolStripMenuItem();
            flipButton.Name = "sync_graph";
            flipButton.Tag = "sync_graph";
            flipButton.Text = ResWinComponents.cmSyncGraph;
            if (bEnable)
                flipButton.Enabled = true;
            else
                flipButton.Enabled = false;
            flipButton.Click += new System.EventHandler(this.OpenSyncView);
            menuStrip.Items.Add(flipButton);

            flipButton = new ToolStripMenuItem();
            flipButton.Name = "sync_statistic";
            flipButton.Tag = "sync_statistic";
            flipButton.Text = ResWinComponents.cmSyncStatistic;
            if (bEnable)
                flipButton.Enabled = true;
            else
                flipButton.Enabled = false;
            flipButton.Click += new System.EventHandler(this.OpenSyncView);
            menuStrip.Items.Add(flipButton);

            flipButton = new ToolStripMenuItem();
            flipButton.Name = "sync_calc";
            flipButton.Tag = "sync_calc";
            flipButton.Text = ResWinComponents.cmSyncCalc;
            if (bEnable)
                flipButton.Enabled = true;
            else
                flipButton.Enabled = false;
            flipButton.Click += new System.EventHandler(this.OpenSyncView);
            menuStrip.Items.Add(flipButton);

            #endregion

            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                // ZedGraph's built-in items are recognized by Tag: some get localized texts, while
                // page setup, print, its own save-as and show-values are hidden.
                switch ((string)item.Tag)
                {
                    case "set_default": item.Text = ResWinComponents.cmDefaultRange; break;
                    case "page_setup": item.Visible = false; break;
                    case "print": item.Visible = false; break;
                    case "copy": item.Text = ResWinComponents.cmClipboard; break;
                    case "save_as": item.Visible = false; break;
                    case "undo_all": item.Text = ResWinComponents.cmUndoAllZoom; break;
                    case "unzoom": item.Text = ResWinComponents.cmUndoZoom; break;
                    case "show_val": item.Visible = false; break;
                    default: break;
                }

                // Applies the same enabled state to every item, including the ones added above.
                if (bEnable)
                    item.Enabled = true;
                else
                    item.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the pane as a PNG either into the project or to disk, then optionally starts a
        /// process with the saved file.
        /// </summary>
        private void SaveImage(object sender, EventArgs e)
        {
            bool bOpenTheDoc;
            Instructions nTask;

            // Asks for a destination; nTask tells where to save and bOpenTheDoc whether to open
            // the file afterwards.
            string szFile = ExportSaveAs.m_szGetDestinationFile("ValdeFenScatter", "png", out nTask, out bOpenTheDoc, ResWinComponents.laExportReport, true, true);

            if (nTask == Instructions.SAVEPROJECT)
            {
                // For the project, the image is written to a temporary file, added to the root MP
                // as a document, and the temporary file is deleted. szFile then holds the path
                // returned by szAddDocument.
                string szTempFile = System.IO.Path.GetTempPath() + szFile;
                zedScatterGraph.GraphPane.GetImage().Save(szTempFile, System.Drawing.Imaging.ImageFormat.Png);
                szFile = m_objMSDataSet.RootMP.szAddDocument(szTempFile);

                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty);

                System.IO.File.Delete(szTempFile);
            }
            else if (nTask == Instructions.SAVEDISC)
            {
                zedScatterGraph.GraphPane.GetImage().Save(szFile, System.Drawing.Imaging.ImageFormat.Png);
            }
            else return;

            if (bOpenTheDoc)
            {
                using (Process objProcess = new Process())
                {
                    objProcess.StartInfo.FileName = szFile;
                    objProcess.Start();
                }
            }
        }

        /// <summary>
        /// Starts a synchronized view whose type follows the clicked item's Name; names that are
        /// not listed do nothing.
        /// </summary>
        private void OpenSyncView(object sender, EventArgs e)
        {
            ToolStripMenuItem button = sender as ToolStripMenuItem;

            if (button != null && BaseComp.Menu != null)
            {
                switch (button.Name)
                {
                    case "sync_grid":
                        BaseComp.Menu.StartSyncView(Common.Config.MSDataSetComponents.GRID);
                        break;

                    case "sync_graph":
                        BaseComp.Menu.StartSyncView(Common.Config.MSDataSetComponents.GRAPH);
                        break;

                    case "sync_statistic":
                        BaseComp.Menu.StartSyncView(Common.Config.MSDataSetComponents.STATISTIC);
                        break;

                    case "sync_calc":
                        BaseComp.Menu.StartSyncView(Common.Config.MSDataSetComponents.CALC);
                        break;
                }
            }
        }

        /// <summary>
        /// Event Handling
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void EventFlipAxis(object sender, EventArgs e)
        {
            // Swaps the axes and repaints the control.
            switchAxis();
            zedScatterGraph.Invalidate();
        }

        protected void EventChooseAxis(object sender, EventArgs e)
        {
            ShowDecissionDialog();
        }

        /// <summary>
        /// Opens the floating scatter-selection panel centered on the primary screen, unless a
        /// panel titled dpDefineScatter is already open.
        /// </summary>
        private void ShowDecissionDialog()
        {
            bool bCanDo = true;

            foreach (DockPanel objPanel in BaseComp.Menu.DockingManager.Panels)
            {
                if (((Control)objPanel).Text == ResWinComponents.dpDefineScatter)
                {
                    bCanDo = false;
                }
            }

            if (bCanDo && BaseComp.Menu.DockingManager != null)
            {
                ScatterSelection objDlg = new ScatterSelection(this, m_objMSDataSet);

                System.Drawing.Rectangle objRec = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

                // Centers the panel: a working area 1920 px wide and a dialog 400 px wide give 960
                // - 200 = 760.
                int nWidth = objRec.Width / 2 - objDlg.Size.Width / 2;
                int nHeight = Screen.PrimaryScreen.WorkingArea.Height / 2 - objDlg.Size.Height / 2;

                DockPanel objPanel = BaseComp.Menu.DockingManager.AddPanel(new System.Drawing.Point(nWidth, nHeight));
                objPanel.Text = ResWinComponents.dpScatterSelection;
                objPanel.Dock = DockingStyle.Float;
                objPanel.Controls.Add(objDlg);
                objDlg.m_objHost = objPanel;
                // The dialog handles the panel's ClosingPanel event itself.
                objDlg.m_objHost.ClosingPanel += new DockPanelCancelEventHandler(objDlg.m_objHost_ClosingPanel);
                // The floating panel is made 5 px wider and 20 px taller than the dialog.
                objPanel.FloatSize = new System.Drawing.Size(objDlg.Size.Width + 5, objDlg.Size.Height + 20);
            }
        }
        #endregion //ZedGraph DG

        #region IWorkingComponent Members
        /// <summary>
        /// Stores the new mouse mode and hides tooltips while the mode is active; szCurve is not
        /// used. The coordinate-picking modes turn tooltips back on after their click.
        /// </summary>
        public void EventHandle_ChangeMouseAction(object sender, Common.Config.MouseActions nExtMouseAction, string szCurve)
        {
            zedScatterGraph.IsShowPointValues = false;
            m_nMouseAction = nExtMouseAction;
        }

        /// <summary>
        /// Updates the axis constellation.
        /// </summary>
        /// <param name="nXAxis">The n X axis.</param>
        /// <param name="nYAxis">The n Y axis.</param>
        public void UpdateAxisConstellation(short nXAxis, short nYAxis)
        {
            try
            {
                // The Hashtable indexer adds or replaces, so both keys exist afterwards even if a
                // lookup returns null, and the Count check below passes.
                m_objXYList["X"] = m_objMSDataSet.GetCurveSettingsByID(nXAxis, m_nContainerID);
                m_objXYList["Y"] = m_objMSDataSet.GetCurveSettingsByID(nYAxis, m_nContainerID);

                if (m_objXYList.Count == 2)
                {
                    if (zedScatterGraph != null)
                    {
                        // GenerateScatterPlot adds a new curve and Y axis, so the old ones are
                        // removed first.
                        zedScatterGraph.GraphPane.YAxisList.Clear();
                        zedScatterGraph.GraphPane.CurveList.Clear();
                    }

                    BWCreateGraphic();

                    //Neuen Achsenbereich anzeigen lassen
                    ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                }
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reacts to a display-range change from any component by rebuilding the scatter for the
        /// new range, synchronously and without the worker dialog. It skips report-generation data
        /// sets and plots that have not been built yet.
        /// </summary>
        private void GlobalAPI_Event_DataSetPropertiesAxisUpdate(object sender, DateTime objStart, DateTime objStop)
        {
            if (((IWorkingComponent)sender).WorkspaceDataSet.IsReportGeneration)
                return;

            if (m_objZedGraph == null)
                return;

            // Removing the reference curves first means the loop below collects only the data
            // curves.
            vPlotReference(null);

            if (m_objZedGraph.GraphPane != null)
            {
                List<CurveItem> objToClear = new List<CurveItem>();

                foreach (CurveItem objCurve in m_objZedGraph.GraphPane.CurveList)
                {
                    if (((CurveSettings)objCurve.Tag).Type != Common.Config.WSCurveType.REFSCATTER)
                    {
                        objToClear.Add(objCurve);
                    }
                }

                // Removes each data curve together with the Y axis at that curve's YAxisIndex; the
                // Count check avoids removing from an empty axis list.
                foreach (CurveItem objCurve in objToClear)
                {
                    int nIndex = objCurve.YAxisIndex;

                    m_objZedGraph.GraphPane.CurveList.Remove(objCurve);
                    if (zedScatterGraph.GraphPane.YAxisList.Count() > 0)
                        zedScatterGraph.GraphPane.YAxisList.RemoveAt(nIndex);
                }

                short nCurveCounter = 0;
                foreach (CurveItem objCurve in zedScatterGraph.GraphPane.CurveList)
                {
                    CurveSettings objCS = objCurve.Tag as CurveSettings;
                    if (objCS != null && objCS.Type == Common.Config.WSCurveType.SCATTER)
                    {
                        nCurveCounter++;
                    }
                }

                // The scatter is rebuilt only when no SCATTER curve remains.
                if (nCurveCounter == 0)
                {
                    m_objCurrentCurve = GenerateScatterPlot(objStart, objStop);
                }

                // The reference is drawn again from the stored config on top of the rebuilt
                // scatter.
                if (this.m_xRefConfig != null)
                {
                    vPlotReference(this.m_xRefConfig);
                }
            }
        }

        /// <summary>
        /// With a null config, removes every REFSCATTER curve and keeps m_xRefConfig. With a config
        /// of type SCATTERREF, remembers it and adds a red reference curve. This needs one axis
        /// with a "Length" unit and the other with a "Velocity" unit; any other pairing draws
        /// nothing.
        /// </summary>
        private void vPlotReference(XElement XConfig)
        {
            if (XConfig == null && m_objZedGraph.GraphPane == null)
                return;

            //Clear all the reference scatter plots from the display

            if (XConfig == null)
            {
                List<CurveItem> objToClear = new List<CurveItem>();

                foreach (CurveItem objC in m_objZedGraph.GraphPane.CurveList)
                {
                    CurveSettings objCS = objC.Tag as CurveSettings;
                    if (objCS != null && objCS.Type == Common.Config.WSCurveType.REFSCATTER)
                    {
                        objToClear.Add(objC);
                    }

                }

                foreach (CurveItem objC in objToClear)
                {
                    m_objZedGraph.GraphPane.CurveList.Remove(objC);

                }

                return;
            }

            //We only plot the scatter reference if the reference is set
            if (XConfig.Attribute("Type") == null ||
            XConfig.Attribute("Type").Value != Common.Config.CalcMethods.SCATTERREF.ToString())
                return;

            // The config is stored before the unit check, so it is kept even when nothing can be
            // drawn.
            this.m_xRefConfig = XConfig;

            ValdeFen.ApplStructure.CurveSettings objCSX, objCSY;

            objCSX = this.m_objXYList["X"] as ValdeFen.ApplStructure.CurveSettings;
            objCSY = this.m_objXYList["Y"] as ValdeFen.ApplStructure.CurveSettings;

            Boolean bXFirst = true;
            double fAllowedMin = 0;
            double fAllowedMax = 0;

            //H/V ref needs a get_value(distance), so X respectively Y has to be of units unit distance
            //The Virtual ref needs a get_data(get_value(distance)
            if (objCSX != null && objCSX.LinkedMS != null && objCSX.LinkedMS.Unit != null &&
                objCSX.LinkedMS.Unit.Category == "Length")
            {
                // The reference spans the current X scale. With Length on X the Y unit must be
                // Velocity; the opposite pairing is handled next.
                fAllowedMin = this.m_objZedGraph.GraphPane.XAxis.Scale.Min;
                fAllowedMax = this.m_objZedGraph.GraphPane.XAxis.Scale.Max;
                if (objCSY != null && objCSX.LinkedMS != null && objCSY.LinkedMS.Unit != null &&
                    objCSY.LinkedMS.Unit.Category != "Velocity")
                    return;
            }
            else if (objCSX != null && objCSX.LinkedMS != null && objCSX.LinkedMS.Unit != null &&
                objCSX.LinkedMS.Unit.Category == "Velocity")
            {
                if (objCSY != null && objCSX.LinkedMS != null && objCSY.LinkedMS.Unit != null &&
                    objCSY.LinkedMS.Unit.Category != "Length")
                    return;
                fAllowedMin = this.m_objZedGraph.GraphPane.XAxis.Scale.Min;
                fAllowedMax = this.m_objZedGraph.GraphPane.XAxis.Scale.Max;
                // With Velocity on X the roles are swapped, so the Length unit is still passed
                // first below and the result is swapped back when plotting.
                bXFirst = false;
            }
            else return;

            // SubType must name a ScatterTypes value; otherwise Enum.Parse throws.
            ScatterTypes StdCalType = (ScatterTypes) Enum.Parse(typeof(ScatterTypes), XConfig.Attribute("SubType").Value);
            double fParamA, fParamB, fParamC, fParamD;

            fParamA = ValdeFen.Common.Config.GetDoubleXMLProperty(XConfig, "a");
            fParamB = ValdeFen.Common.Config.GetDoubleXMLProperty(XConfig, "b");
            fParamC = ValdeFen.Common.Config.GetDoubleXMLProperty(XConfig, "c");
            fParamD = ValdeFen.Common.Config.GetDoubleXMLProperty(XConfig, "d");

            // Widens the range by 10% on each side. The second line uses the already lowered
            // minimum: min 0 and max 100 give -10, then 100 + 0.1 × 110 = 111.
            fAllowedMin -= 0.1 * (fAllowedMax - fAllowedMin);
            fAllowedMax += 0.1 * (fAllowedMax - fAllowedMin);

            ValdeFen.ApplStructure.NUnit objXDimUnit = null;
            ValdeFen.ApplStructure.NUnit objYDimUnit = null;

            if (bXFirst)
            {
                objXDimUnit = objCSX.LinkedMS.Unit;
                objYDimUnit = objCSY.LinkedMS.Unit;
            }
            else
            {
                objXDimUnit = objCSY.LinkedMS.Unit;
                objYDimUnit = objCSX.LinkedMS.Unit;
            }

            // Returns a Hashtable whose MSIdentification.X and MSIdentification.Y entries are
            // List<double> values computed from the parameters a to d over the range.
            Hashtable objRes = M_Scatter.CalcHVReference(StdCalType,
                fAllowedMin, fAllowedMax, fParamA, fParamB, fParamC, fParamD,
                objXDimUnit, objYDimUnit);

            // A missing or empty list on either side draws nothing.
            if (!objRes.ContainsKey(MSIdentification.X) || ((List<double>)objRes[MSIdentification.X]).Count == 0)
                return;
            if (!objRes.ContainsKey(MSIdentification.Y) || ((List<double>)objRes[MSIdentification.Y]).Count == 0)
                return;

            List<double> dXData = (List<double>)objRes[MSIdentification.X];
            List<double> dYData = (List<double>)objRes[MSIdentification.Y];

            //Plot it
            ZedGraph.GraphPane objPane = zedScatterGraph.GraphPane;
            ZedGraph.PointPairList list = new ZedGraph.PointPairList();
            ZedGraph.LineItem objCurve = null;

            // Point i pairs entry i of both lists, so the Y list must be at least as long as the X
            // list.
            for (int i = 0; i < dXData.Count; i++)
            {
                ZedGraph.PointPair objPoint;
                // When the Length unit is on Y, the values are swapped so each coordinate lands on
                // the axis whose unit it belongs to.
                if (bXFirst)
                    objPoint = new ZedGraph.PointPair(dXData[i], dYData[i]);
                else 
                    objPoint = new ZedGraph.PointPair(dYData[i], dXData[i]);
                list.Add(objPoint);
            }

            objCurve = objPane.AddCurve(StdCalType.ToString(), list, System.Drawing.Color.Red, SymbolType.None);
            // CurveList order is the drawing order in ZedGraph; this shifts the curve at index 0
            // one place later in the list.
            objPane.CurveList.Move(0, 1);
            // The Tag is a copy of the X settings marked REFSCATTER in red, which lets the other
            // handlers find, keep or remove reference curves.
            objCurve.Tag = objCSX.Copy();
            ((CurveSettings)objCurve.Tag).FillColor = System.Drawing.Color.Red;
            ((CurveSettings)objCurve.Tag).FillType = FillType.None;
            ((CurveSettings)objCurve.Tag).LineColor = System.Drawing.Color.Red;
            ((CurveSettings)objCurve.Tag).Marker = SymbolType.None;
            ((CurveSettings)objCurve.Tag).Name = string.Empty;
            ((CurveSettings)objCurve.Tag).Type = Common.Config.WSCurveType.REFSCATTER;

            objCurve.Symbol.Fill.Color = System.Drawing.Color.Red;
            objCurve.Symbol.Fill.Type = FillType.Solid;
            objCurve.IsSelectable = false;
            objCurve.Line.Width = 1;
            objCurve.YAxisIndex = 0;
            objCurve.IsY2Axis = false;
            objCurve.IsX2Axis = false;
            m_objZedGraph.Invalidate();
        }

        /// <summary>
        /// Gets the curve settings that are linked to the ms used as X axis
        /// </summary>
        /// <returns></returns>
        public CurveSettings GetXAxis()
        {
            // Returns null when the table does not exist yet or has no "X" key.
            if (m_objXYList == null || !m_objXYList.ContainsKey("X"))
                return null;
            return m_objXYList["X"] as CurveSettings;
        }

        /// <summary>
        /// Gets the curve settings that are linked to the ms used as Y axis
        /// </summary>
        /// <returns></returns>
        public CurveSettings GetYAxis()
        {
            // Returns null when the table does not exist yet or has no "Y" key.
            if (m_objXYList == null || !m_objXYList.ContainsKey("Y"))
                return null;
            return m_objXYList["Y"] as CurveSettings;
        }

        /// <summary>
        /// Handles  MSDataSet's AxisRange in order to keep in sync.
        /// </summary>
        /// <param name="sender">The sender, should be the data set</param>
        /// <param name="objCS">The ms to which the axis range belongs</param>
        /// <param name="nAxisValue">The nAxisValue, that should be changed</param>
        /// <param name="fNewValue">The fNewValue, that should be displayed</param>
        private void m_objMSDataSet_Event_AxisRangeChanged(object sender, CurveSettings objCS, Common.Config.AxisValues nAxisValue, double fNewValue)
        {
            GraphPane pane = m_objZedGraph.GraphPane;

            object objAxisObj = null;
            bool IsY2 = false;

            CurveSettings CS = GetYAxis();
            // Without settings or a linked series there is nothing to match.
            if (objCS == null || objCS.LinkedMS == null)
                return;

            if (CS != null && CS.LinkedMS != null && CS.LinkedMS.ID == objCS.LinkedMS.ID)
            {
                objAxisObj = GetYAxisObject(objCS);

                YAxis objAxis = objAxisObj as YAxis;
                if (objAxis != null)
                {
                    // For the Y axis, an XMax value is treated like YMax and an XMin value like
                    // YMin, so a limit reaches the axis that shows the series whatever its name.
                    if (nAxisValue == Common.Config.AxisValues.YMax || nAxisValue == Common.Config.AxisValues.XMax)
                    {
                        objAxis.Scale.Max = fNewValue;
                    }
                    else if (nAxisValue == Common.Config.AxisValues.YMin || nAxisValue == Common.Config.AxisValues.XMin)
                    {
                        objAxis.Scale.Min = fNewValue;
                    }
                }
                else
                {
                    Y2Axis objy2 = objAxisObj as Y2Axis;
                    if (objy2 != null)
                    {
                        IsY2 = true;

                        if (nAxisValue == Common.Config.AxisValues.YMax || nAxisValue == Common.Config.AxisValues.XMax)
                        {
                            objy2.Scale.Max = fNewValue;
                        }
                        else if (nAxisValue == Common.Config.AxisValues.YMin || nAxisValue == Common.Config.AxisValues.XMin)
                        {
                            objy2.Scale.Min = fNewValue;
                        }
                    }
                }
            }

            CS = GetXAxis();
            if (objCS == null || objCS.LinkedMS == null)
                return;

            // The X axis matches the same way; for it, a YMin value is treated like XMin and a
            // YMax value like XMax.
            if (CS != null && CS.LinkedMS != null && CS.LinkedMS.ID == objCS.LinkedMS.ID)
            {
                objAxisObj = GetXAxisObject(objCS);

                XAxis objAxis = objAxisObj as XAxis;
                if (objAxis != null)
                {
                    if (nAxisValue == Common.Config.AxisValues.XMin || nAxisValue == Common.Config.AxisValues.YMin)
                    {
                        objAxis.Scale.Min = fNewValue;
                    }
                    else if (nAxisValue == Common.Config.AxisValues.XMax || nAxisValue == Common.Config.AxisValues.YMax)
                    {
                        objAxis.Scale.Max = fNewValue;
                    }
                }
            }

            // HandleUndoRedo turns registration off while it replays, so axis changes caused by
            // undo or redo are not recorded again.
            if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
            {

                // The previous state becomes objBefore and the current scales become objAfter,
                // which gives the before/after pair for the undo entry.
                objBefore = new ZoomContainer(objAfter);
                objAfter.XMin = pane.XAxis.Scale.Min;
                objAfter.XMax = pane.XAxis.Scale.Max;
                if (!IsY2)
                {
                    objAfter.YMin = pane.YAxis.Scale.Min;
                    objAfter.YMax = pane.YAxis.Scale.Max;
                }
                else
                {
                    objAfter.YMin = pane.Y2Axis.Scale.Min;
                    objAfter.YMax = pane.Y2Axis.Scale.Max;
                }

                // Each limit has its own undo type; the change is recorded together with the
                // settings of the matching axis.
                switch (nAxisValue)
                {
                    case Common.Config.AxisValues.XMin:
                        BaseComp.Menu.RegisterXMinStatus4Undo(objBefore, objAfter, this.GetXAxis());
                        break;
                    case Common.Config.AxisValues.XMax:
                        BaseComp.Menu.RegisterXMaxStatus4Undo(objBefore, objAfter, this.GetXAxis());
                        break;
                    case Common.Config.AxisValues.YMin:
                        BaseComp.Menu.RegisterYMinStatus4Undo(objBefore, objAfter, this.GetYAxis());
                        break;
                    case Common.Config.AxisValues.YMax:
                        BaseComp.Menu.RegisterYMaxStatus4Undo(objBefore, objAfter, this.GetYAxis());
                        break;
                }
            }

            // objBefore is updated even when registration is off, so the next recorded change
            // starts from the current state.
            objBefore = new ZoomContainer(objAfter);

            // AxisChange recalculates the axis layout for the new limits before repainting.
            zedScatterGraph.AxisChange();
            zedScatterGraph.Invalidate();
        }

        /// <summary>
        /// Gets the object, that represents the axis of the data set where the ms is represented
        /// </summary>
        /// <param name="objCS">The ms whos axis have to represent</param>
        /// <returns>The axis</returns>
        private object GetYAxisObject(CurveSettings objCS)
        {
            GraphPane objPane = zedScatterGraph.GraphPane;

            if (objPane != null && objPane.YAxis != null)
                return objPane.YAxis;

            return null;
        }

        /// <summary>
        /// Gets the object, that represents the axis of the data set where the ms is represented
        /// </summary>
        /// <param name="objCS">The ms whos axis have to represent</param>
        /// <returns>The axis</returns>
        private object GetXAxisObject(CurveSettings objCS)
        {
            GraphPane objPane = zedScatterGraph.GraphPane;

            if (objPane != null && objPane.XAxis != null)
                return objPane.XAxis;

            return null;
        }
        
        /// <summary>
        /// Publishes the current scale of each axis to the series plotted on it, so other views
        /// show the same ranges. Any failure, including a missing axis key, is reported as a fatal
        /// message.
        /// </summary>
        private void NotifyYAxisUpdate()  //Y, X Range
        {
            double fYLower = 0;
            double fYUpper = 0;

            double fXLower = 0;
            double fXUpper = 0;

            try
            {
                ValdeFen.ApplStructure.CurveSettings objCSX = m_objXYList["X"] as ValdeFen.ApplStructure.CurveSettings;
                ValdeFen.ApplStructure.CurveSettings objCSY = m_objXYList["Y"] as ValdeFen.ApplStructure.CurveSettings;
                          
                fYLower = this.zedScatterGraph.GraphPane.YAxis.Scale.Min;
                fYUpper = this.zedScatterGraph.GraphPane.YAxis.Scale.Max;
                fXLower = this.zedScatterGraph.GraphPane.XAxis.Scale.Min;
                fXUpper = this.zedScatterGraph.GraphPane.XAxis.Scale.Max;

                // The X range is published through the same Y-range notification, with the upper
                // bound before the lower bound.
                ValdeFenAPI.GlobalAPI.Notify_UpdateYAxisRange(this, objCSX, fXUpper, fXLower);
                ValdeFenAPI.GlobalAPI.Notify_UpdateYAxisRange(this, objCSY, fYUpper, fYLower);
            }
            catch (Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new Common.SysMessage(Common.MsgLevel.Fatal, Common.MsgCategory.Data,
                    Common.MsgAccess.Undefined, Common.ResMessages.erUpdateYAxisRange, ex));
            }
        }

        /// <summary>
        /// After a zoom, publishes the new ranges and records a PaneZoomAll undo entry holding the
        /// previous and the new scales.
        /// </summary>
        private void zedScatterGraph_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (zedScatterGraph != null && zedScatterGraph.GraphPane != null
                && zedScatterGraph.GraphPane.YAxis != null
                && zedScatterGraph.GraphPane.XAxis != null)
            {
                NotifyYAxisUpdate();

                // The old objAfter becomes objBefore before the new scales are read into objAfter.
                objBefore = new ZoomContainer(objAfter);
                objAfter.XMin = zedScatterGraph.GraphPane.XAxis.Scale.Min;
                objAfter.XMax = zedScatterGraph.GraphPane.XAxis.Scale.Max;
                objAfter.YMin = zedScatterGraph.GraphPane.YAxis.Scale.Min;
                objAfter.YMax = zedScatterGraph.GraphPane.YAxis.Scale.Max;
                RegisterZoomStatus4Undo(objBefore, objAfter);
            }
        }

        /// <summary>
        /// This event is called to decode an empty xml config for a new graphic workspace component
        /// </summary>
        /// <returns></returns>
        public XElement GetEmptyXMLConfig()
        {
            // Template with empty Type, Name, X-ID and Y-ID attributes; GetCurrentXMLConfig fills
            // it in.
            XElement defBase = new XElement("WorkingComponent");

            defBase.Add(new XAttribute("Type", string.Empty));
            defBase.Add(new XAttribute("Name", string.Empty));
            defBase.Add(new XAttribute("X-ID", string.Empty));
            defBase.Add(new XAttribute("Y-ID", string.Empty));

            return defBase;
        }

        /// <summary>
        /// This event is called to decode the current settings into an xml for saving into the database
        /// </summary>
        /// <returns></returns>
        public XElement GetCurrentXMLConfig()
        {
            // With both axes set the result looks like <WorkingComponent Type="SCATTER" Name="..."
            // X-ID="12" Y-ID="7"/>; otherwise the ID attributes stay empty.
            XElement defBase = GetEmptyXMLConfig();

            defBase.Attribute("Type").Value = (Common.Config.MSDataSetComponents.SCATTER).ToString();
            defBase.Attribute("Name").Value = this.Name;

            if (m_objXYList != null && m_objXYList.ContainsKey("X") &&
                m_objXYList.ContainsKey("Y"))
            {
                defBase.Attribute("X-ID").Value = (m_objXYList["X"] as CurveSettings).LinkedMS.ID.ToString();
                defBase.Attribute("Y-ID").Value = (m_objXYList["Y"] as CurveSettings).LinkedMS.ID.ToString();
            }

            return defBase;
        }

        /// <summary>
        /// Creates the scatter plot in a background worker for the display range of the data set
        /// and refreshes the graph afterwards
        /// </summary>
        private void BWCreateGraphic()
        {
            m_objCreateScatter = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.dotMarquee_ReportAction);
            m_objCreateScatter.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_DoWork);
            m_objCreateScatter.WorkerProcess.WorkerSupportsCancellation = true;
            m_objCreateScatter.ShowDialog(ValdeFen.Common.ResMessages.laCreateScatterPlot, false);

            if (m_objCreateScatter.WorkerProcess != null)
            {
                // Detaching the handler lets the worker be released without keeping a reference to
                // this component.
                m_objCreateScatter.WorkerProcess.DoWork -= new DoWorkEventHandler(WorkerProcess_DoWork);
                m_objCreateScatter.WorkerProcess.Dispose();
                m_objCreateScatter.WorkerProcess = null;
            }

            try
            {
                zedScatterGraph.IsShowPointValues = true;
                zedScatterGraph.AxisChange();
                zedScatterGraph.Update();
                zedScatterGraph.Invalidate();
                return;
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
        }

        private void WorkerProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            // Always uses the data set's current display range.
            m_objCurrentCurve = GenerateScatterPlot(m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
        }

        /// <summary>
        /// Gets the curve item by name.
        /// </summary>
        /// <param name="szCurveName">Name of the sz curve.</param>
        /// <returns>The CurveItem</returns>
        public CurveItem GetCurveItemByName(string szCurveName)
        {
            // The name is not compared; the first curve whose Tag is a SCATTER settings object is
            // returned, or null when there is none.
            if (zedScatterGraph.GraphPane != null)
            {
                foreach (CurveItem objCI in zedScatterGraph.GraphPane.CurveList)
                {
                    CurveSettings objCS = objCI.Tag as CurveSettings;
                    if (objCS != null && objCS.Type == Common.Config.WSCurveType.SCATTER)
                    {
                        return objCI;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the axis by name.
        /// </summary>
        /// <param name="szCurve">The sz curve.</param>
        /// <param name="bIsY2Member">if set to <c>true</c> [b is y2 member].</param>
        /// <param name="nYIndex">Index of the Y.</param>
        public void GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex)
        {
            // The scatter always uses the primary Y axis at index 0, so the out values are fixed.
            bIsY2Member = false;
            nYIndex = 0;
            return;
        }

        /// <summary>
        /// Updates the graphic and the view during task change
        /// </summary>
        void IWorkingComponent.FindReplace()
        {
            //do nothing
        }

        /// <summary>
        /// Called to dispose a graphic view and all corresponding objects
        /// Is called if a new dataset is loaded for example
        /// </summary>
        void IWorkingComponent.Dispose()
        {
            //If data point view was on, set it off ...
            if (BaseComp.Menu.cbMoveDataPoint.Checked)
            {
                // When move-data-point mode is on, it is switched off globally before the plot
                // goes away.
                ValdeFenAPI.GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
                ValdeFenAPI.GlobalAPI.Notify_ChangeMouseAction(this, Common.Config.MouseActions.Undefined, MSDataSet.ActiveComponent.CurrentCurve.Label.Text);
                ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(EventHandle_ChangeMouseAction);
            }

            //deregister all the events to avoid memory leaks
            ValdeFenAPI.GlobalAPI.Event_GraphBackgroundChanged -= new Delegate_GraphBackgroundChanged(GlobalAPI_Event_GraphBackgroundChanged);
            ValdeFenAPI.GlobalAPI.Event_DataSetPropertiesAxisUpdate -= new Delegate_DataSetPropertiesAxisUpdate(GlobalAPI_Event_DataSetPropertiesAxisUpdate);

            m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            m_objMSDataSet.Event_MSDataValueChanged -= new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);

            zedScatterGraph.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.zedGraphControl1_MouseMove);
            zedScatterGraph.MouseDownEvent -= new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl1_MouseDownEvent);
            zedScatterGraph.MouseUpEvent -= new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl1_MouseUpEvent);
            zedScatterGraph.ContextMenuBuilder -= new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);

            zedScatterGraph.ZoomEvent -= new ZedGraphControl.ZoomEventHandler(zedScatterGraph_ZoomEvent);
            m_objMSDataSet.Event_AxisRangeChanged -= new Delegate_AxisRangeCanged(m_objMSDataSet_Event_AxisRangeChanged);
            ValdeFenAPI.GlobalAPI.Event_DoUndo -= new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo -= new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            // The control is disposed and set to null; after this call the component cannot be
            // used any more.
            zedScatterGraph.Dispose();
            zedScatterGraph = null;

            //Hier noch alle Undo-Actions entfernen
            UndoIDContainer objUCont = new UndoIDContainer();
            // Undo items recorded for this component are removed by its component ID.
            objUCont.WSCID = this.m_nComponentID; ;

            ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.Notify_RemoveUndoItems(this, UndoClearTyp.ByWSCID, objUCont);

            System.GC.Collect();
        }

        /// <summary>
        /// Changes the screen view of the corresponding component (cardtableview)
        /// </summary>
        public void ChangeCardTableView(string szCurButton)
        {
            //do nothing
        }

        /// <summary>
        /// Is called by menu, if the export is desired
        /// </summary>
        /// <param name="nFormat"></param>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        void IWorkingComponent.ExportData(Common.Config.ExportFormat nFormat, DateTime start, DateTime stop)
        {
        }

        /// <summary>
        /// Extends the ws component settings
        /// </summary>
        /// <returns></returns>
        void IWorkingComponent.ExtendWSCompSettings()
        {
            // Writes the current X and Y series IDs into the workspace settings; both keys must be
            // present.
            List<XAttribute> xAdditionalU = new List<XAttribute>();

            xAdditionalU.Add(new XAttribute("X-ID", ((CurveSettings)m_objXYList["X"]).LinkedMS.ID.ToString()));
            xAdditionalU.Add(new XAttribute("Y-ID", ((CurveSettings)m_objXYList["Y"]).LinkedMS.ID.ToString()));

            ValdeFenAPI.GlobalAPI.ExtendWSCompSettings(m_objMSDataSet.WorkSpace, xAdditionalU, Common.Config.MSDataSetComponents.SCATTER);
        }

        void IWorkingComponent.SetTag(object tag)
        {
            // The tag is passed to the host form when one exists.
            if (m_objHost != null)
            {
                m_objHost.Tag = tag;
            }
        }

        void IWorkingComponent.PlotReference(XElement XConfig)
        {
            // Same entry point as the internal call: null clears the reference curves and a config
            // draws one.
            vPlotReference(XConfig);
        }

        /// <summary>
        /// Wrapper for handling of toolbar buttons
        /// </summary>
        /// <param name="nMenuAction"></param>
        void IWorkingComponent.MenuAction(Common.Config.WCMenuAction nMenuAction)
        {
            // Each action uses m_objZedGraph, which is set only after a successful build; actions
            // without a case here are ignored.
            switch (nMenuAction)
            {
                case Common.Config.WCMenuAction.SaveImage:
                    SaveImage(null, null);
                    break;

                case Common.Config.WCMenuAction.Copy:
                    // false asks ZedGraph's Copy to skip its confirmation message.
                    m_objZedGraph.Copy(false);
                    break;

                case Common.Config.WCMenuAction.ZoomOut:
                    // ZoomOutAll returns the pane to its full, unzoomed scale.
                    m_objZedGraph.ZoomOutAll(m_objZedGraph.GraphPane);
                    break;

                default:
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

        MSDataSet IWorkingComponent.WorkspaceDataSet
        {
            get { return m_objMSDataSet; }
        }

        ZedGraphControl IWorkingComponent.ZedGraph
        {
            get { return m_objZedGraph; }
        }

        CurveItem IWorkingComponent.CurrentCurve
        {
            get { return m_objCurrentCurve; }
            set { m_objCurrentCurve = value; }
        }

        Common.Config.MSDataSetComponents IWorkingComponent.Type
        {
            get { return m_objType; }
        }

        string IWorkingComponent.ParentText
        {
            // Uses the text of the parent control, so this component must have a parent.
            get { return this.Parent.Text; }
        }

        string IWorkingComponent.DefaultName
        {
            // Produces "workspace-(container)(label)" from the workspace name, the container name
            // and the localized scatter label.
            get { return string.Format("{0}-({1})({2})", m_objMSDataSet.WorkSpace.Name, m_objMSDataSet.GetWCContainer(m_nContainerID).Name, ResWinComponents.laScatterName); }
        }

        Guid IWorkingComponent.ComponentID
        {
            get { return m_nComponentID; }
        }
        Guid IWorkingComponent.ContainerID
        {
            get { return m_nContainerID; }
        }
        #endregion //IWorkingComponent Members

        /// <summary>
        /// Releases designer components; event subscriptions are removed in
        /// IWorkingComponent.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the chart control with ZedGraph's own context menu off and point-value tooltips
        /// on, and wires the cursor, tooltip and drag-and-drop handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScatterPlot));
            this.zedScatterGraph = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zedScatterGraph
            // 
            resources.ApplyResources(this.zedScatterGraph, "zedScatterGraph");
            this.zedScatterGraph.IsEnableHZoom = true;
            this.zedScatterGraph.IsShowContextMenu = false;
            this.zedScatterGraph.IsShowPointValues = true;
            this.zedScatterGraph.Name = "zedScatterGraph";
            this.zedScatterGraph.ScrollGrace = 0D;
            this.zedScatterGraph.ScrollMaxX = 0D;
            this.zedScatterGraph.ScrollMaxY = 0D;
            this.zedScatterGraph.ScrollMaxY2 = 0D;
            this.zedScatterGraph.ScrollMinX = 0D;
            this.zedScatterGraph.ScrollMinY = 0D;
            this.zedScatterGraph.ScrollMinY2 = 0D;
            this.zedScatterGraph.CursorChanged += new System.EventHandler(this.zedScatterGraph_CursorChanged);
            this.zedScatterGraph.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.zedScatterGraph_PointValueEvent);
            this.zedScatterGraph.DragDrop += new System.Windows.Forms.DragEventHandler(this.zedGraphControl1_DragDrop);
            this.zedScatterGraph.DragEnter += new System.Windows.Forms.DragEventHandler(this.zedScatterGraph_DragEnter);
            // 
            // ScatterPlot
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zedScatterGraph);
            this.Name = "ScatterPlot";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Undo, Redo

        /// <summary>
        /// Erzeugt eine neue UndoAction vom gegebenen Typ
        /// Und fügt alle zusätzlichen Informationen ein
        /// </summary>
        /// <param name="nUndoType"></param>
        /// <returns></returns>
        private ValdeFen.Utils.UndoAction.UndoAction NewUndoAction(ValdeFen.Utils.UndoAction.UndoType nUndoType)
        {
            // The workspace, container and component IDs are taken from the data set's active
            // component, so this is meant to be called while this plot is active.
            ValdeFen.Utils.UndoAction.UndoAction objTemp = new ValdeFen.Utils.UndoAction.UndoAction(nUndoType);
            objTemp.IDContainer.WorkspaceID = m_objMSDataSet.WorkSpace.ID;
            objTemp.IDContainer.ContainerID = m_objMSDataSet.ActiveComponent.ContainerID;
            objTemp.IDContainer.WSCID = m_objMSDataSet.ActiveComponent.ComponentID;

            return objTemp;
        }

        /// <summary>
        /// Records a PaneZoomAll undo entry: LastConfig gets the old ranges and CurrentConfig the
        /// new ones, each written with ToMeasurementValueString. Both configs hold the same X and Y
        /// series IDs, so both axes must be assigned.
        /// </summary>
        public void RegisterZoomStatus4Undo(ValdeFen.Utils.UndoAction.ZoomContainer objOld, ValdeFen.Utils.UndoAction.ZoomContainer objNew)
        {
            ValdeFen.Utils.UndoAction.UndoAction objTemp = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.PaneZoomAll);

            CurveSettings CS = this.GetXAxis();
            if (CS != null)
            {
                // The entry is tied to the X series when one is assigned.
                objTemp.IDContainer.MSID = CS.LinkedMS.ID;
            }
            
            // ToXMLConfig supplies the LastConfig and CurrentConfig elements with their XMin to
            // MSID_Y children, which are filled below.
            XElement objValues = objTemp.ToXMLConfig();

            objValues.Element("LastConfig").Element("XMin").Value = ValdeFen.Common.Config.ToMeasurementValueString(objOld.XMin);
            objValues.Element("CurrentConfig").Element("XMin").Value = ValdeFen.Common.Config.ToMeasurementValueString(objNew.XMin);

            objValues.Element("LastConfig").Element("XMax").Value = ValdeFen.Common.Config.ToMeasurementValueString(objOld.XMax);
            objValues.Element("CurrentConfig").Element("XMax").Value = ValdeFen.Common.Config.ToMeasurementValueString(objNew.XMax);

            objValues.Element("LastConfig").Element("YMin").Value = ValdeFen.Common.Config.ToMeasurementValueString(objOld.YMin);
            objValues.Element("CurrentConfig").Element("YMin").Value = ValdeFen.Common.Config.ToMeasurementValueString(objNew.YMin);

            objValues.Element("LastConfig").Element("YMax").Value = ValdeFen.Common.Config.ToMeasurementValueString(objOld.YMax);
            objValues.Element("CurrentConfig").Element("YMax").Value = ValdeFen.Common.Config.ToMeasurementValueString(objNew.YMax);

            objValues.Element("LastConfig").Element("MSID_X").Value = this.GetXAxis().LinkedMS.ID.ToString();
            objValues.Element("CurrentConfig").Element("MSID_X").Value = this.GetXAxis().LinkedMS.ID.ToString();

            objValues.Element("LastConfig").Element("MSID_Y").Value = this.GetYAxis().LinkedMS.ID.ToString();
            objValues.Element("CurrentConfig").Element("MSID_Y").Value = this.GetYAxis().LinkedMS.ID.ToString();

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objTemp);
        }

        /// <summary>
        /// Onlz our ids are registered to get the event, so no other work has to be done here
        /// </summary>
        /// <param name="objUndoAction"></param>
        private void GlobalAPI_Event_DoRedo(ValdeFen.Utils.UndoAction.UndoAction objUndoAction)
        {
            // Redo replays CurrentConfig; exceptions from the activation or the replay are
            // ignored.
            if (objUndoAction == null)
                return;

            try
            {
                //WSC, Container and MSDataSet are active, if needed
                DecodeWSCFromUndoAction(objUndoAction);

                // Only a GRAPH active component uses a pane ID; for this scatter the check is
                // false and the call goes straight to the replay.
                if (m_objMSDataSet.ActiveComponent.Type == ValdeFen.Common.Config.MSDataSetComponents.GRAPH && objUndoAction.IDContainer.PaneID != Guid.Empty)
                {
                    ((GraphicPlot)m_objMSDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;
                }

                HandleUndoRedo(objUndoAction, "Redo");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Onlz our ids are registered to get the event, so no other work has to be done here
        /// </summary>
        /// <param name="objUndoAction"></param>
        private void GlobalAPI_Event_DoUndo(ValdeFen.Utils.UndoAction.UndoAction objUndoAction)
        {
            // Undo replays LastConfig; exceptions from the activation or the replay are ignored.
            if (objUndoAction == null)
                return;

            try
            {
                //WSC, Container and MSDataSet are active, if needed
                DecodeWSCFromUndoAction(objUndoAction);

                if (m_objMSDataSet.ActiveComponent.Type == ValdeFen.Common.Config.MSDataSetComponents.GRAPH && objUndoAction.IDContainer.PaneID != Guid.Empty)
                {
                    ((GraphicPlot)m_objMSDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;
                }

                HandleUndoRedo(objUndoAction, "Undo");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Decodes the workspace component, container and data set from the undo/redo action
        /// </summary>
        private void DecodeWSCFromUndoAction(ValdeFen.Utils.UndoAction.UndoAction objUndoAction)
        {
            // Activates the window of the component named in the undo action and makes its data
            // set current. Each lookup that finds nothing ends the method without any change.
            if (m_objMSDataSet == null)
                return;

            MSDataSet objDataSet = BaseComp.Menu.GetMSDataSetByID(objUndoAction.IDContainer.WorkspaceID);
            if (objDataSet == null)
                return;

            WCContainer objCont = objDataSet.GetWCContainer(objUndoAction.IDContainer.ContainerID);
            if (objCont == null)
                return;

            ValdeFen.ApplStructure.WorkspaceComponent objWSC = objCont.GetCompByID(objUndoAction.IDContainer.WSCID);
            if (objWSC == null)
                return;

            BaseComp.Menu.ActivateWindowByWSC(objWSC);

            // When the action belongs to another data set, this component switches to it and
            // announces the new active data set.
            if (m_objMSDataSet != objDataSet)
            {
                m_objMSDataSet = objDataSet;
                ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(this, objDataSet);
            }
        }

        /// <summary>
        /// Does the undo or redo (depending on szDirection)
        /// </summary>
        /// <param name="objUndoAction"></param>
        /// <param name="szDirection"></param>
        private void HandleUndoRedo(ValdeFen.Utils.UndoAction.UndoAction objUndoAction, string szDirection)
        {
            // Only actions recorded for this component in this workspace are replayed; any other
            // is ignored.
            if (objUndoAction.IDContainer.WSCID != this.m_nComponentID || objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID)
                return;
            
            XElement LoggedSettings;
            
            // Undo restores the state before the change (LastConfig) and Redo restores the state
            // after it (CurrentConfig); any other direction is ignored.
            if (szDirection == "Undo")
                LoggedSettings = objUndoAction.LastConfig;
            else if (szDirection == "Redo")
                LoggedSettings = objUndoAction.CurrentConfig;
            else
                return;

            // ID-Kontrolle anhand des Loggings - if something is wrong return
            if (objUndoAction.IDContainer.WSCID != this.m_nComponentID)
                return;

            if (objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID)
                return;

            // The container named in the action becomes the active container.
            if (objUndoAction.IDContainer.ContainerID != m_objMSDataSet.ActiveContainer)
                m_objMSDataSet.ActiveContainer = objUndoAction.IDContainer.ContainerID;
            
            ValdeFen.ApplStructure.CurveSettings objXAxis = null,objYAxis = null;

            // Registration is turned off so the axis changes made below are not recorded as new
            // undo entries. The finally block turns it back on, also after the early returns
            // inside the cases.
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
            try
            {
                //Everything fine, do the work
                switch (objUndoAction.Type)
                {
                    case ValdeFen.Utils.UndoAction.UndoType.XMin:
                        {
                            // The X range lives in YMinValue and YMaxValue of the X settings, so a
                            // restored X limit is written there as well as to the pane scale.
                            double fOldXMin = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("XMin").Value);
                            objXAxis = GetXAxis();
                            if (objXAxis == null)
                                return;
                            objXAxis.YMinValue = fOldXMin;
                            zedScatterGraph.GraphPane.XAxis.Scale.Min = fOldXMin;
                            zedScatterGraph.AxisChange();
                            zedScatterGraph.Invalidate();
                        }
                        break;

                    case ValdeFen.Utils.UndoAction.UndoType.XMax:
                        {
                            double fOldXMax = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("XMax").Value);
                            objXAxis = GetXAxis();
                            if (objXAxis == null)
                                return;
                            objXAxis.YMaxValue = fOldXMax;
                            zedScatterGraph.GraphPane.XAxis.Scale.Max = fOldXMax;
                            zedScatterGraph.AxisChange();
                            zedScatterGraph.Invalidate();
                        }
                        break;

                    case ValdeFen.Utils.UndoAction.UndoType.YMin:
                        {
                            // A restored Y limit goes to the Y settings and to the primary Y axis.
                            double fOldYMin = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("YMin").Value);
                            objYAxis = GetYAxis();
                            if (objYAxis == null)
                                return;
                            objYAxis.YMinValue = fOldYMin;
                            zedScatterGraph.GraphPane.YAxis.Scale.Min = fOldYMin;
                            zedScatterGraph.AxisChange();
                            zedScatterGraph.Invalidate();
                        }
                        break;

                    case ValdeFen.Utils.UndoAction.UndoType.YMax:
                        {
                            double fOldYMax = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("YMax").Value);
                            objYAxis = GetYAxis();
                            if (objYAxis == null)
                                return;
                            objYAxis.YMaxValue = fOldYMax;
                            zedScatterGraph.GraphPane.YAxis.Scale.Max = fOldYMax;
                            zedScatterGraph.AxisChange();
                            zedScatterGraph.Invalidate();
                        }
                        break;

                    case ValdeFen.Utils.UndoAction.UndoType.PaneZoomAll:
                        {
                            // Zoom entries restore all four limits together. A missing axis ends
                            // the replay early, so with no Y axis only the X settings are updated.
                            double fOldXMin = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("XMin").Value);
                            double fOldXMax = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("XMax").Value);
                            double fOldYMin = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("YMin").Value);
                            double fOldYMax = ValdeFen.Common.Config.ToDouble(LoggedSettings.Element("YMax").Value);
                            
                            objXAxis = GetXAxis();
                            if (objXAxis == null)
                                return;
                            objXAxis.YMinValue = fOldXMin;
                            objXAxis.YMaxValue = fOldXMax;

                            objYAxis = GetYAxis();
                            if (objYAxis == null)
                                return;
                            objYAxis.YMinValue = fOldYMin;
                            objYAxis.YMaxValue = fOldYMax;

                            zedScatterGraph.GraphPane.XAxis.Scale.Min = fOldXMin;
                            zedScatterGraph.GraphPane.XAxis.Scale.Max = fOldXMax;
                            zedScatterGraph.GraphPane.YAxis.Scale.Min = fOldYMin;
                            zedScatterGraph.GraphPane.YAxis.Scale.Max = fOldYMax;
                            zedScatterGraph.AxisChange();
                            zedScatterGraph.Invalidate();

                            //Notify about the redrant axis values
                            NotifyYAxisUpdate();
                        }
                        break;
                }
            }
            finally
            {
                ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
            }
        }


        #endregion
    }
}
