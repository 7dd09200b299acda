/*
 * Shows the measurement curves of an MSDataSet in a ZedGraph control and keeps that view in step
 * with events sent by the dataset and by GlobalAPI. The constructor picks the component ID and
 * builds the graph. It then either creates a new dataset and link container or reuses a given one,
 * restoring that container's series and zero-reference curves and the saved text labels and lines.
 * Finally it registers with the workspace and subscribes to events. The handlers here act only on
 * broadcasts for this workspace. They flip Y axes, add or remove the per-pane rule lines and info
 * boxes, and redraw the selection overlays; m_objMSDataSet, the pane-keyed hashtables and the rule
 * and selection flags are the state they share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;
using System.Xml.XPath;


using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utils;
using ValdeFen.Utils.KeyObject;
using ValdeFen.Utils.BGWorker;
using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;

using ZedGraph;

namespace ValdeFen.WinComponents.Graphic
{
    public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
    {
        /// <summary>
        /// Designer container, created in InitializeComponent and disposed by Dispose when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ZedGraph control configured in InitializeComponent; the constructor wires its zoom,
        /// cursor, point-value, mouse and context-menu events on top of the designer ones.
        /// </summary>
        public ZedGraph.ZedGraphControl zedGraphControl1;

        /// <summary>
        /// DataSet als Klassenmitglied deklariert, wird beim Erstellen einer Graphic initialisiert
        /// </summary>
        private MSDataSet m_objMSDataSet;
        /// <summary>
        /// Container, welch die Curve, die Kurveneigenschaften usw. halten
        /// </summary>
        private Guid m_nContainerID;
        /// <summary>
        /// GUID der Zeichnung
        /// </summary>
        private Guid m_nComponentID;
        /// <summary>
        /// Filled with an 'as' cast, so it is null when the host is not an XtraForm; its Text
        /// becomes the component's name when it is added to a container.
        /// </summary>
        private DevExpress.XtraEditors.XtraForm m_objHost;
        /// <summary>
        /// Hashtable mit der Verlinkung der Kurven, wird beim erstellen einer Graphic initialisiert
        /// </summary>
        private Hashtable m_objMSCurveLink;
        /// <summary>
        /// ZedGraph Object
        /// </summary>
        private ZedGraph.ZedGraphControl m_objZedGraph;
        /// <summary>
        /// Set to -1 at the end of the constructor, meaning no point is picked for moving.
        /// </summary>
        private int m_nMovePointIndex;

        /// <summary>
        /// Aktuelle Mausaktion
        /// wird bei der Initialisierung der Grafik
        /// default:
        /// select curve
        /// </summary>
        private MouseActions m_nMouseAction;
        private string m_szAssociatedCurve;

        /// <summary>
        /// GlobalFlag, ob gerade ein Point verschoben werden soll.
        /// </summary>
        private bool m_bMovePoint;
        /// <summary>
        /// GlobalFlag, ob die Regel verschoben werden soll.
        /// </summary>
        private bool m_bMoveRule;
        /// <summary>
        /// Für den Mauseinsatz von Bedeutung. Wird auf True gesetzt, wenn der
        /// PointValue Labelwert erneuert werden soll
        /// </summary>
        private bool m_bUpdatePointValue;

        /// <summary>
        /// CurveItem Object wird zurückgegeben wenn ein Punkt gefunden worden ist.
        /// </summary>
        private CurveItem m_objCurrentCurve;
        /// <summary>
        /// Active CurveSettings
        /// </summary>
        private CurveSettings m_objActiveCS;

        /// <summary>
        /// Merkt sich die Mausbewegung des Zeigers in der X-Koordinate
        /// </summary>
        private int m_nStartMouseDownX;
        /// <summary>
        /// Merkt sich die Mausbewegung des Zeigers in der Y-Koordinate
        /// </summary>
        private int m_nStartMouseDownY;

        /// <summary>
        /// Flag für eine gerade ablaufende Y-Achsenänderung
        /// </summary>
        private bool m_bMoveZeroReference;
        /// <summary>
        /// Flag für eine gerade ablaufende Y-Achsenänderung, wenn über einem Editobject
        /// des Typs Selectionborders gestanden wird
        /// </summary>
        private bool m_bMoveSelectionBorders;
        /// <summary>
        /// Der MinWert der Kurve an den Mausgestartpunkt (MouseDown)
        /// </summary>
        private double m_fStartMinValue;
        /// <summary>
        /// Der MaxWert der Kurve an den Mausgestartpunkt (MouseUp)
        /// </summary>
        private double m_fStartMaxValue;
        /// <summary>
        /// Bestimmt ob die Grafik im Zoom eine oder mehrere Y-Achsen berücksichtigen soll
        /// </summary>
        private bool m_bSingleYAxisZoom;
        /// <summary>
        /// Das Grafikobjekt (ZedGraph Libary) wird besonders am Anfang häufig benutzt
        /// </summary>
        private BoxObj box;
        /// <summary>
        /// ZedGraph X Wert an Position des Maousdown (Box)
        /// </summary>
        private double m_fStartXValue;
        /// <summary>
        /// ZedGraph Y Wert an Position des MausDown (Box)
        /// </summary>
        private double m_fStartYValue;
        /// <summary>
        /// ZedGraph Y Wert der Position des Mouseup. (Box)
        /// </summary>
        private double m_fStartXBox;
        /// <summary>
        /// ZedGraph Y Wert der Position des MausDown (Box)
        /// </summary>
        private double m_fStartYBox;
        /// <summary>
        /// ZedGraph X Wert an der Position des Mousdown (Box)
        /// </summary>
        private double m_fEndXBox;
        /// <summary>
        /// ZedGraph Y Wert mon der Position des MausUp (Box)
        /// </summary>
        private double m_fEndYBox;
        /// <summary>
        /// Merkt sich, ob der Zeitbereich ausgewählt wird
        /// - "Zoom to visible Signal"
        ///   Die Zoom Geschichte in ZedGraph scheint irgendwie nicht richtig definiert zu sein, die Zustände zu bestimmen
        ///   ist kaum mehr möglich, deshlab kamm das Flag hier rein. Die aktuelle Mausaktion ist in dieser Situation nicht
        ///   available, deshalb muss, wenn der Zoomzustand beendet wird, auch der Zustand wieder aktiviert werden, der in
        ///   diesem Moment wirkt.
        /// </summary>
        private bool m_bSelectTimeRange;

        /// <summary>
        /// Zeigt an, ob die Graphics eine Box aufgezogen hat. Dies wird nur momentan im Zusammenspiel
        /// mit Verwendung des XDate als X-Achse verwendet. Ein MouseLeave-Event wird damit schematisch
        /// vermieden
        /// </summary>
        private bool m_bRenewBox;

        /// <summary>
        /// Created empty in the constructor and refreshed by GetUpdatedTimeLine after each restored
        /// curve.
        /// </summary>
        private List<double> m_cfTimeLine;

        /// <summary>
        /// Speichert die globale Eigenschaft der Achsenskalierung.
        /// </summary>
        private Scaling m_nScaling;
        /// <summary>
        /// Its KeyObjectList keys are pane GUIDs; the flip handler walks them and resolves each one
        /// with GetPaneByID.
        /// </summary>
        private KeyObjectClass m_cobjGraphPaneObject;
        private Guid m_nCurPaneID;

        /// <summary>
        /// X position of the rule line as an XDate double, set to the middle of the display window
        /// when the rule is switched on.
        /// </summary>
        private double m_fXRulePosition;
        /// <summary>
        /// Maps a master pane ID to the rule-line CurveSettings drawn in that pane, one per pane;
        /// it is cleared before the rules are rebuilt and again when they are switched off.
        /// </summary>
        private Hashtable m_cobjPane2RuleCS;
        /// <summary>
        /// Maps a rule curve ID to the TextObj info box for that rule, so deactivation can take the
        /// box out of its pane's GraphObjList.
        /// </summary>
        private Hashtable m_cobjRuleCSID2TextObj;
        /// <summary>
        /// When true, a flipped axis also triggers UpdateRule so the rule follows the new scale.
        /// </summary>
        private bool m_bIsRuleActive;
        /// <summary>
        /// When true, a flipped axis also triggers AdaptSelectionHeight, and range updates from
        /// other senders redraw the selection.
        /// </summary>
        private bool m_bIsSelectionActive;
        /// <summary>
        /// Left edge of the selection as set by the selection handlers, either given by the caller
        /// or clamped to the display window.
        /// </summary>
        private XDate m_objLeftSelection;
        /// <summary>
        /// Right edge of the selection, filled the same way as the left edge.
        /// </summary>
        private XDate m_objRightSelection;
        /// <summary>
        /// Created at the end of the constructor.
        /// </summary>
        private Hashtable m_cobjPane2Selection;

        /// <summary>
        /// Starts true and is set false only as the last steps of the constructor finish, so it
        /// stays true if construction fails earlier.
        /// </summary>
        bool m_IsDisposed = true;


        private double m_fLastMousePosition;

        #region Asynchroner Benutzer

        private BGWorkerClass m_objAddCurve;
        MeasurementSeries m_objTempMS = null;
        PointPairList m_cobjListDataPoints;
        bool m_bIsMoveLeftPoint = true;

        Delegate_GetCoordinates bw;

        /// <summary>
        /// Set to MSDataSetComponents.Trend in the constructor.
        /// </summary>
        MSDataSetComponents m_objType;

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then hands over to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the ZedGraph control. Horizontal panning, wheel zoom and ZedGraph's own context
        /// menu are off, the scroll limits and grace are zero and the horizontal scrollbar is
        /// shown. It hooks mouse-up, scroll, leave, drag and key events before the control is added
        /// to this component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphicPlot));
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();

            resources.ApplyResources(this.zedGraphControl1, "zedGraphControl1");
            this.zedGraphControl1.EditModifierKeys = Keys.Left | Keys.Control;
            this.zedGraphControl1.IsEnableHPan = false;
            this.zedGraphControl1.IsEnableWheelZoom = false;
            this.zedGraphControl1.IsShowContextMenu = false;
            this.zedGraphControl1.IsShowHScrollBar = true;
            this.zedGraphControl1.IsShowPointValues = true;
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl1_MouseUpEvent);
            this.zedGraphControl1.ScrollProgressEvent += new ZedGraphControl.ScrollProgressHandler(this.zedGraphControl1_ScrollProgressEvent);
            this.zedGraphControl1.Leave += new EventHandler(this.zedGraphControl1_Leave);
            this.zedGraphControl1.DragDrop += new DragEventHandler(this.zedGraphControl1_DragDrop);
            this.zedGraphControl1.ScrollDoneEvent += new ZedGraphControl.ScrollDoneHandler(this.zedGraphControl1_ScrollDoneEvent);
            this.zedGraphControl1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.zedGraphControl1_PreviewKeyDown);
            this.zedGraphControl1.DragEnter += new DragEventHandler(this.zedGraphControl1_DragEnter);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.zedGraphControl1);
            this.Cursor = Cursors.Default;
            this.Name = "GraphicPlot";
            this.Leave += new EventHandler(this.GraphicPlot_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Initialisierung

        /// <summary>
        /// Konstruktor für eine Graphic-Class zur Initialisierung aller Settings.
        /// Die Flags werden aus zwei DropDownListen aus dem Form übergeben. Das Form greift
        /// dabei direkt auf den INI-Datensatz aus der Empfängerliste. Damit sind jederzeit alle
        /// Settings im ausgewählten Datensatz vorhanden.
        /// Bei einer Definition der Stellen an denen die INI-Datensätze gerufen werden, ist ein
        /// sehr hoher Aufwand erforderlich, da diese bei jeder Graphic individuell sind. Da die Graphic
        /// ohne den Datensatz nicht vollständig eingerichtet werden kann, wird direkt im das INI-Object
        /// übergeben.
        /// </summary>
        /// <param name="host">Die aufnhemenden Komponente, für Events, Mouse und Keyboard-Ctrl</param>
        /// <param name="objDataSet">Über den objDataSet kann der DataSet referenziert werden. Auf diese Weise kann aus einer Referenz
        ///     <para>
        ///         heraus optimiert auf alle DataSets zugegriffen werden. Wenn dieser leer ist, wird automatisch ein DataSet erstellt
        ///     </para>
        /// </param>
        /// <param name="nContainerID">Container, der zu diesem Container dazugefügt wird</param>
        public GraphicPlot(object host, object objDataSet, Guid nContainerID, 
            bool bRegisterWorkingComponent, Guid nCompID, Scaling nScaling)
        {
            // The given ID is kept only while a workspace is reloading and the ID is not empty, so
            // the plot keeps the ID of its saved WorkspaceComponent; otherwise it gets a fresh
            // GUID.
            if (objDataSet != null && ((MSDataSet)objDataSet).WorkSpace.IsReload && nCompID != Guid.Empty)
                m_nComponentID = nCompID;
            else
                m_nComponentID = Guid.NewGuid();

            // Holds a link container when one must be created, either for a new dataset or when
            // the given container ID cannot be resolved.
            WCContainer nCont = null; 

            m_cfTimeLine = new List<double>();

            m_nScaling = nScaling;

            m_objType = MSDataSetComponents.Trend;
            m_objHost = host as DevExpress.XtraEditors.XtraForm;

            m_objMSCurveLink = new Hashtable();

            m_cobjGraphPaneObject = new KeyObjectClass();

            // Has to run before zedGraphControl1 is touched on the next lines, because the control
            // is created here.
            InitializeComponent();

            // Drop is enabled unless the dataset is in report generation; with no dataset it is
            // enabled.
            if (objDataSet == null || !((MSDataSet)objDataSet).IsReportGeneration)
                this.zedGraphControl1.AllowDrop = true;
            this.Dock = DockStyle.Fill;
            // CreateGraph gets the cast argument, which may still be null, because m_objMSDataSet
            // is assigned only below.
            CreateGraph((MSDataSet)objDataSet);


            // Without a dataset a new one is built with a fresh link container. That container
            // becomes the active one and this plot is registered in it with no parent and an empty
            // name.
            if (objDataSet == null)
            {
                m_objMSDataSet = new MSDataSet();
                nCont = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
                m_nContainerID = m_objMSDataSet.ActiveContainer = nCont.ID;
                nContainerID = m_objMSDataSet.AddComponentToContainer(this, null, m_nContainerID, string.Empty);
            }
            else
            {
                m_objMSDataSet = objDataSet as MSDataSet;

                // The container is looked up first so that an unknown ID is handled just like an
                // empty one.
                WCContainer cont = m_objMSDataSet.GetWCContainer(nContainerID);

                // Falls back to a new link container when no ID is given or the ID names no
                // container.
                if (nContainerID == Guid.Empty || cont == null)
                {
                    nCont = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
                    m_nContainerID = nCont.ID;
                }
                else
                {
                    m_nContainerID = nContainerID;
                    // Only series curves and zero-reference curves are re-added.
                    // SetPaneIDBasedOnCurveID must run before AddCurve so the curve lands in its
                    // pane. The last curve that was added becomes m_objCurrentCurve. A failure is
                    // reported through Notify_Message and the loop goes on with the next curve.
                    foreach (CurveSettings cs in cont.Curves)
                    {
                        try
                        {
                            if (cs.IsSeries ||
                                cs.Type == WSCurveType.ZeroReference)
                            {
                                SetPaneIDBasedOnCurveID(cs.ID);
                                CurveItem ci = AddCurve(bRegisterWorkingComponent, cs, false, -1, null);
                                if (ci != null)
                                    m_objCurrentCurve = ci;
                            }
                        }
                        catch (ErrorException er)
                        {
                            GlobalAPI.Notify_Message(this, er.SysMessage);
                        }
                        catch (Exception ex)
                        {
                            GlobalAPI.Notify_Message(this,
                                new SysMessage(MsgLevel.Error, MsgCategory.Technic, MsgAccess.ValdeFen, ResMessages.erNotifyMSItemsChanged, ex));
                        }
                        // Runs once per curve, failed ones included, so the timeline and axes are
                        // refreshed after every step.
                        GetUpdatedTimeLine();
                        this.zedGraphControl1.AxisChange();
                        this.zedGraphControl1.Invalidate();
                    }

                    Guid nOutContainerID;
                    WorkspaceComponent nWSComp;

                    // Restores the saved additional objects of this component, using the container
                    // the lookup returns. This is why a reload needs the same component ID.
                    if (m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nOutContainerID, out nWSComp))
                    {
                        foreach (AddObject ao in nWSComp.AdditionalObjects)
                        {
                            // Set before each object is placed, so TextLabel and LineDrawing work
                            // against this plot.
                            m_objMSDataSet.ActiveComponent = this;
                            try
                            {
                                // The Type attribute must match a WSCurveType name; Enum.Parse
                                // throws otherwise, and the empty catch below skips that object.
                                WSCurveType type = (WSCurveType)Enum.Parse(typeof(WSCurveType), ao.Defintion.Attribute(XName.Get("Type")).Value);
                                SetPaneIDBasedOnCurveID(ao.ID);

                                switch (type)
                                {
                                    // A text label may be tied to a curve through its LinkID
                                    // attribute, looked up in the component's container; without
                                    // that attribute it is placed with a null link.
                                    case WSCurveType.Text:
                                        TextLabel tl = new TextLabel(m_objMSDataSet);

                                        CurveSettings link = null;
                                        if (ao.Defintion != null && ao.Defintion.Attribute(XName.Get("LinkID")) != null)
                                        {
                                            short nLink = (short)Config.GetInt32XMLProperty(ao.Defintion, "LinkID");
                                            link = m_objMSDataSet.GetCurveSettingsByID(nLink, nOutContainerID);
                                        }
                                        tl.PlaceTextLabel(ao, link);
                                        break;
                                    // Line objects are redrawn through LineDrawing; other types
                                    // fall through the switch and are not restored.
                                    case WSCurveType.Line:
                                        LineDrawing ld = new LineDrawing(m_objMSDataSet);
                                        ld.PlaceLine(ao);
                                        break;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }


                // On a fresh start the plot is added under RootMP, named after the host form's
                // title. On reload the existing WorkspaceComponent is pointed back at this
                // instance and made active. Without bRegisterWorkingComponent neither step runs.
                if (bRegisterWorkingComponent && !m_objMSDataSet.WorkSpace.IsReload)
                    nContainerID = m_objMSDataSet.
                        AddComponentToContainer(this, m_objMSDataSet.RootMP, m_nContainerID,
                        m_objHost != null ? m_objHost.Text : string.Empty);
                else if (bRegisterWorkingComponent && m_objMSDataSet.WorkSpace.IsReload)
                {
                    Guid nOutID;
                    WorkspaceComponent wsComp;
                    if (m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nOutID, out wsComp))
                    {
                        m_objMSDataSet.ActiveComponent = this;
                        wsComp.IWorkComp = this;
                    }
                }
            }

            this.m_bMovePoint = false;

            // Dataset events are subscribed only after the curves are restored, so the restore
            // itself does not trigger these handlers.
            m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_Handle_MSItemsChanged);
            m_objMSDataSet.Event_MSDataValueChanged += new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);
            m_objMSDataSet.Event_AxisRangeChanged += new Delegate_AxisRangeCanged(m_objMSDataSet_Event_AxisRangeChanged);
            m_objMSDataSet.Event_AddGraphPane += new Delegate_AddGraphPane(m_objMSDataSet_Event_AddGraphPane);
            m_objMSDataSet.Event_RemoveGraphPane += new Delegate_RemoveGraphPane(m_objMSDataSet_Event_RemoveGraphPane);
            m_objMSDataSet.Event_PrepareClose += new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);
            

          
            GlobalAPI.Event_GraphBackgroundChanged +=new Delegate_GraphBackgroundChanged(GlobalAPI_Event_GraphBackgroundChanged);
            GlobalAPI.Event_DataSetPropertiesAxisUpdate +=new Delegate_DataSetPropertiesAxisUpdate(GlobalAPI_Event_DataSetPropertiesAxisUpdate);

            GlobalAPI.Event_UpdateYAxisRange += new Delegate_UpdateYAxisRange(GlobalAPI_Event_UpdateYAxisRange);
            GlobalAPI.Event_SelectedCurveChanged += new Delegate_SelectedCurveChanged(GlobalAPI_Event_SelectedCurveChanged);
            GlobalAPI.Event_UnitChanged += new Delegate_UnitChanged(GlobalAPI_Event_UnitChanged);
            GlobalAPI.Event_RuleStatusChanged += new Delegate_RuleStatusChanged(GlobalAPI_Event_RuleStatusChanged);
            GlobalAPI.Event_SelectionStatusChanged += new Delegate_SelectionStatusChanged(GlobalAPI_Event_SelectionStatusChanged);
            GlobalAPI.Event_SelectionDataRangeChanged += new Delegate_SelectionDataRangeChanged(GlobalAPI_Event_SelectionDataRangeChanged);
            GlobalAPI.Event_FlipCurve += new Delegate_FlipCurve(GlobalAPI_Event_FlipCurve);


            // ZedGraph events added here come on top of those wired in InitializeComponent.
            this.zedGraphControl1.ZoomEvent += new ZedGraphControl.ZoomEventHandler(zedGraphControl1_ZoomEvent);

            this.zedGraphControl1.CursorChanged += new EventHandler(zedGraphControl1_CursorChanged);
            this.zedGraphControl1.PointValueEvent += new ZedGraphControl.PointValueHandler(zedGraphControl1_PointValueEvent);

            this.zedGraphControl1.MouseMove += new MouseEventHandler(zedGraphControl1_MouseMove);
            this.zedGraphControl1.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl1_MouseDownEvent);
            this.zedGraphControl1.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl1_ContextMenuBuilder);
            this.zedGraphControl1.MouseWheel += new MouseEventHandler(zedGraphControl1_MouseWheel);
            GlobalAPI.Event_DoUndo += new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            GlobalAPI.Event_DoRedo += new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            this.m_bUpdatePointValue = false;

            this.m_bMoveZeroReference = false;
            this.m_bSingleYAxisZoom = false;

            m_nMovePointIndex = -1;
            // Default mouse action is Cur, the select-curve mode.
            m_nMouseAction = MouseActions.Cur;
            m_IsDisposed = false;
            m_cobjPane2RuleCS = new Hashtable();
            m_cobjRuleCSID2TextObj = new Hashtable();
            m_cobjPane2Selection = new Hashtable();
        }

        /// <summary>
        /// Toggles the direction of the Y axis carrying the given measurement series in every pane.
        /// Broadcasts sent by this plot or for another workspace are ignored.
        /// </summary>
        void GlobalAPI_Event_FlipCurve(object sender, Guid nMSDSID, int nMSID)
        {
            try
            {
                if (sender == this || m_objMSDataSet.WorkSpace.ID != nMSDSID)
                    return;

                foreach (Guid nPaneID in m_cobjGraphPaneObject.KeyObjectList.Keys)
                {
                    GraphPane gpBase = GetPaneByID(nPaneID);

                    if (gpBase != null)
                    {
                        foreach (CurveItem item in gpBase.CurveList)
                        {
                            CurveSettings cs = item.Tag as CurveSettings;
                            // The series ID arrives as an int and is compared as a short, matching
                            // the type of LinkedMS.ID.
                            if (cs != null && cs.LinkedMS != null && cs.LinkedMS.ID == (short)nMSID)
                            {
                                // The axis is picked from the curve's own side and index, so a
                                // curve on a Y2 axis flips that Y2 axis and leaves the main Y axis
                                // alone.
                                bool bIsY2Axe = item.IsY2Axis;
                                int nAxisIndex = item.YAxisIndex;

                                if (bIsY2Axe)
                                {
                                    if (gpBase.Y2AxisList[nAxisIndex].Scale.IsReverse)
                                        gpBase.Y2AxisList[nAxisIndex].Scale.IsReverse = false;
                                    else
                                        gpBase.Y2AxisList[nAxisIndex].Scale.IsReverse = true;
                                }
                                else
                                {
                                    if (gpBase.YAxisList[nAxisIndex].Scale.IsReverse)
                                        gpBase.YAxisList[nAxisIndex].Scale.IsReverse = false;
                                    else
                                        gpBase.YAxisList[nAxisIndex].Scale.IsReverse = true;
                                }

                                // Rule and selection heights depend on the axis scale, so they are
                                // recomputed after the flip.
                                if (m_bIsRuleActive)
                                    UpdateRule();

                                if (m_bIsSelectionActive)
                                    AdaptSelectionHeight();

                                this.zedGraphControl1.Invalidate();
                                zedGraphControl1.AxisChange();
                                // Only the first matching curve per pane is handled; two curves of
                                // the same series on different axes in one pane would flip one
                                // axis.
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Switches the rule lines on or off. The type check looks at the dataset's active
        /// component, not at this instance, so a non-Trend active component blocks it.
        /// </summary>
        void GlobalAPI_Event_RuleStatusChanged(bool bRuleStatus, Guid nMSDSID)
        {
            try
            {
                if (m_objMSDataSet == null || m_objMSDataSet.WorkSpace.ID != nMSDSID || 
                    m_objMSDataSet.ActiveComponent.Type != MSDataSetComponents.Trend)
                    return;

                CurveSettings csRule = null;

                if (bRuleStatus)
                {
                    // Midpoint of the display window in XDate days; for a window from 45000.0 to
                    // 45001.0 the rule sits at 45000.5.
                    m_fXRulePosition = (double)new XDate(m_objMSDataSet.DisplayStart) + 
                        ((double)new XDate(m_objMSDataSet.DisplayStop) - (double)new XDate(m_objMSDataSet.DisplayStart))/2;

                    // Old rule objects are removed first so that switching the rule on twice does
                    // not leave duplicate lines.
                    foreach (CurveSettings cs in m_cobjPane2RuleCS.Values)
                        RemoveAddObjectByID(cs.ID);
                    m_cobjPane2RuleCS.Clear();
                    if (csRule == null)
                    {
                        // Gives each pane's rule a distinct name: the first pane gets -99, the
                        // second -100, and so on.
                        short nCount = 0;
                        foreach (GraphPane gp in m_objZedGraph.MasterPane.PaneList)
                        {
                            Guid nCurRulePaneID = System.Guid.NewGuid();
                            Guid nCurRulePaneMasterID = GetPaneID(gp);

                            csRule = m_objMSDataSet.WorkSpace.NewCurve(
                                WSCurveType.Line, string.Format("{0} {1}", ResWinComponents.txLine, -99 - nCount),
                                null, nCurRulePaneID);
                            double fYMax, fYMin;
                            GetAbsoluteYRange(nCurRulePaneMasterID, out fYMin, out fYMax);

                            // Two points at the same X, from the pane's Y maximum to its minimum,
                            // make a vertical line across the whole pane.
                            csRule.vAddNewPoint(m_fXRulePosition, fYMax);
                            csRule.vAddNewPoint(m_fXRulePosition, fYMin);

                            // The rule borrows the series of the pane's Y axis 0 curve, so it is
                            // scaled on that axis. A pane without one ends the loop, and later
                            // panes get no rule.
                            CurveSettings csY0 = GetYAxis0CS(nCurRulePaneMasterID);
                            if (csY0 == null)
                                break;

                            csRule.LinkedMS = csY0.LinkedMS;
                            csRule.LineColor = Color.PaleVioletRed;
                            csRule.Width = 2;
                            m_cobjPane2RuleCS.Add(nCurRulePaneMasterID, csRule);

                            AddObject ao = null;

                            // The rule is wrapped as an AddObject, drawn into this pane and
                            // appended to the active workspace component. RemoveAddObjectByID can
                            // then find it later by its curve ID.
                            ao = new AddObject(WSCurveType.Line, csRule.ID);
                            ao.LastDefinition = null;
                            GraphicObject.DrawAssociatedCurve(m_objMSDataSet, ao, csRule, true, gp);
                            m_objMSDataSet.ActiveWorkspaceComponent.AdditionalObjects.Add(ao);

                            // WorkOnAdditionalObjects runs only when the active component in the
                            // active container is a Trend.
                            WCContainer workCont = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer); 
                            if (workCont != null)
                            {
                                WorkspaceComponent workComp = workCont.GetCompByID(m_objMSDataSet.ActiveComponent.ComponentID);
                                if (workComp != null && workComp.Type == MSDataSetComponents.Trend)
                                    m_objMSDataSet.ActiveComponent.WorkOnAdditionalObjects();
                            }

                            // The info box has to exist before UpdateRuleInfoBox can fill it for
                            // this pane's rule.
                            CreateRuleInfoBox(nCurRulePaneMasterID, csRule.ID);
                            UpdateRuleInfoBox(nCurRulePaneMasterID, csRule.ID);
                            nCount++;
                        }
                    }
                    m_bIsRuleActive = true;
                }
                else
                {
                    // Switching off removes each pane's rule object, hides the legend and takes
                    // out the info box. Every curve's legend label is reset to its CurveSettings
                    // name.
                    foreach (Guid nCurRuleMasterPaneID in m_cobjPane2RuleCS.Keys)
                    {
                        GraphPane gp = GetPaneByID(nCurRuleMasterPaneID);
                        RemoveAddObjectByID(((CurveSettings)m_cobjPane2RuleCS[nCurRuleMasterPaneID]).ID);

                        if (gp != null)
                        {
                            gp.Legend.IsVisible = false;
                        }
                        TextObj to = m_cobjRuleCSID2TextObj[((CurveSettings)m_cobjPane2RuleCS[nCurRuleMasterPaneID]).ID] as TextObj;
                        if (to != null && gp != null)
                        {
                            gp.GraphObjList.Remove(to);
                        }
                        if (gp != null)
                        foreach (CurveItem ci in gp.CurveList)
                        {
                            CurveSettings cs = ci.Tag as CurveSettings;
                            if (cs != null)
                            {
                                ci.Label.Text = cs.Name;
                            }
                        }
                    }
                   
                    m_cobjPane2RuleCS.Clear();
                    m_cobjRuleCSID2TextObj.Clear();
                    // If the mouse was in Current mode, the active component's handler is hooked
                    // up only for this broadcast, which sends it back to Cur with the active
                    // curve's name. Removing it with a new delegate works because delegates of the
                    // same target and method compare equal.
                    if (m_nMouseAction == MouseActions.Current)
                    {
                        GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);

                        if (m_objActiveCS != null)
                            GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Cur, m_objActiveCS.Name);
                        else
                            GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Cur, string.Empty);

                        GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maSelectCurve);

                        GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                    }
                    m_bIsRuleActive = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Switches the selection overlay on or off. DateTime.MinValue and DateTime.MaxValue mean
        /// that no start or stop was given.
        /// </summary>
        void GlobalAPI_Event_SelectionStatusChanged(bool bSelectionStatus, 
            Guid nMSDSID, DateTime objStart, DateTime objStop)
        {
            try
            {
                if (m_objMSDataSet == null || m_objMSDataSet.WorkSpace.ID != nMSDSID)
                    return;

                if (bSelectionStatus)
                {
                    m_bIsSelectionActive = true;
                    
                    // Without a start, SelectedStart is compared with the display start. If it
                    // lies before it, the left edge becomes DisplayStart; otherwise it becomes
                    // SelRangeStart.
                    if (objStart == DateTime.MinValue)
                    {
                        if (m_objMSDataSet.WorkSpace.SelectedStart < m_objMSDataSet.DisplayStart)
                            m_objLeftSelection = new XDate(m_objMSDataSet.DisplayStart);
                        else
                            m_objLeftSelection = new XDate(m_objMSDataSet.WorkSpace.SelRangeStart);
                    }
                    else
                        m_objLeftSelection = objStart;


                    // Without a stop, the range end is clamped to the display window; with display
                    // 10:00–12:00 and SelRangeStop at 13:00 the right edge becomes 12:00.
                    if (objStop == DateTime.MaxValue)
                    {
                        if (m_objMSDataSet.WorkSpace.SelRangeStop > m_objMSDataSet.DisplayStop)
                            m_objRightSelection = new XDate(m_objMSDataSet.DisplayStop);
                        else
                            m_objRightSelection = new XDate(m_objMSDataSet.WorkSpace.SelRangeStop);
                    }
                    else
                        m_objRightSelection = objStop;
                    // Both edges must be set before the overlays are drawn into every pane.
                    AddSelection2AllPanes();                   
                }
                else
                {
                    // Switching off removes the overlays from all panes. A SelStat mouse mode is
                    // sent back to Cur the same way as for the rule.
                    m_bIsSelectionActive = false;
                    RemoveAllSelections();

                    if (m_nMouseAction == MouseActions.SelStat)
                    {
                        GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);

                        if (m_objActiveCS != null)
                            GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Cur, m_objActiveCS.Name);
                        else
                            GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Cur, string.Empty);

                        GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maSelectCurve);

                        GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                    }
                       
                }
                // Runs for both branches so that the added or removed overlays appear at once.
                this.zedGraphControl1.Invalidate();
            }
            catch
            {
            }           
        }

        /// <summary>
        /// Takes a new selection range from another sender in this workspace and applies it only
        /// while a selection is shown. The overlays are removed and redrawn instead of moved.
        /// </summary>
        void GlobalAPI_Event_SelectionDataRangeChanged(object sender,
            Guid nMSDSID, DateTime objStart, DateTime objStop)
        {
            try
            {
                if (sender != this && m_objMSDataSet != null && m_objMSDataSet.WorkSpace.ID == nMSDSID)
                {
                    if (m_bIsSelectionActive)
                    {
                        m_objLeftSelection = objStart;
                        m_objRightSelection = objStop;
                        RemoveAllSelections();
                        AddSelection2AllPanes();

                        this.zedGraphControl1.Invalidate();
                    }                    
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
