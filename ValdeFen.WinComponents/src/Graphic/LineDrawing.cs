/*
 * Provides a panel for creating, redrawing, restyling and deleting two-point straight lines on the
 * chart of the data set's active component, and stores each line as an AddObject that holds a
 * CurveSettings and an XML definition. The constructor subscribes the panel to data-set and global
 * events. Coordinates are typed into the editors or picked with the mouse, and mouse picks come
 * back through the GetCoordinates event. DrawLine reads the editors, builds or updates the
 * CurveSettings, draws it with DrawAssociatedCurve on the associated curve's pane, registers undo,
 * stores the definition from GetCurrentXMLConfig and writes the workspace. PlaceLine rebuilds a
 * line from a stored definition, and m_Dispose detaches the handlers when the host dock panel
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Web.Services;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;

using ZedGraph;

using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.WinComponents;
using System.Xml.Linq;

namespace ValdeFen.WinComponents.Graphic
{
    /// <summary>
    /// Panel for drawing, editing and deleting lines in a graph.
    /// </summary>
    public class LineDrawing : GraphicObject
    {
        #region fields
        /// <summary>
        /// Starts as true and is cleared only at the end of a constructor. m_Dispose therefore does
        /// nothing for an instance whose constructor did not finish. m_Dispose sets it back to
        /// true, so its detach block runs at most once per arming.
        /// </summary>
        private bool m_isDisposed = true;
        /// <summary>
        /// Data set whose active component supplies the chart, the curves, the panes and the
        /// workspace. m_vChangeDataSet replaces it when the global active data set changes.
        /// </summary>
        private MSDataSet                           m_objMSDataSet;
        /// <summary>
        /// Chart that lines are read from and drawn into, taken from ActiveComponent.ZedGraph. It
        /// is set to null when the data set is switched away, and while it is null both
        /// AddGraphicComponents2DropDown and MaxLineID skip their work.
        /// </summary>
        private ZedGraphControl                     m_objZedGraph;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The selected curve name decides which pane a new line is drawn on and which measurement
        /// series the line is linked to.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ddAssociatedCurve;
        private DevExpress.XtraEditors.LabelControl laAssociatedCurve;
        private DevExpress.XtraEditors.DateEdit ddLineStartDate;
        private DevExpress.XtraEditors.TimeEdit ddLineStartTime;
        private DevExpress.XtraEditors.DateEdit ddLineStopDate;
        private DevExpress.XtraEditors.TimeEdit ddLineStopTime;
        private DevExpress.XtraEditors.LabelControl laStartX;
        private DevExpress.XtraEditors.LabelControl laStopX;
        /// <summary>
        /// Line colour picker. Its EditValueChanged handler redraws the selected line, so setting
        /// its Color in code can also trigger a redraw.
        /// </summary>
        private DevExpress.XtraEditors.ColorEdit ddLineColorOld;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnLineStartMouse;
        private DevExpress.XtraEditors.SimpleButton btnLineStopMouse;
        private DevExpress.XtraEditors.SimpleButton btnDrawLine;
        private DevExpress.XtraEditors.LabelControl laLine;
        /// <summary>
        /// Index 0 is the "new line" entry that AddGraphicComponents2DropDown inserts first, and
        /// the later entries are names of existing draw-line curves. Throughout the class, index 0
        /// means create mode and any other index means editing an existing line.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ddActiveLine;
        private SimpleButton btnCancel;
        /// <summary>
        /// Dock panel that shows this control. Closing it runs m_Dispose once the ClosingPanel
        /// subscription exists, and ValdeFenAPI_Event_HostingContainerChanged enables or disables
        /// it.
        /// </summary>
        public DockPanel                     m_objHost;
        private DevExpress.XtraEditors.TextEdit edtStartValue;
        private DevExpress.XtraEditors.TextEdit edtStopValue;
        private LabelControl laStartY;
        private LabelControl laStopY;
        private SimpleButton btnRedraw;
        private SimpleButton btnDeleteLine;
        
        /// <summary>
        /// Line currently loaded into the editors, or null in create mode. GetCurrentXMLConfig
        /// reads its points, colours and tag, so it must refer to a drawn two-point line before
        /// that method is called.
        /// </summary>
        private LineItem                            m_objSelectedLine;
		/// <summary>
		/// ID written to the XML "ID" attribute. It is set from the AddObject in DrawLine and
		/// PlaceLine, and from the CurveSettings when a line is selected.
		/// </summary>
		private Guid                                    m_nID;
		/// <summary>
		/// Endpoints of the last line built by DrawLine or PlaceLine, in chart units. For
		/// time-based charts X is an XDate, a day count held as a double.
		/// </summary>
		private double                                  m_fXStart;
		private double                                  m_fYStart;
		private double                                  m_fXEnd;
		private double                                  m_fYEnd;
        /// <summary>
        /// Name written to the XML "Name" attribute; it comes from the new CurveSettings, the
        /// selected line, or the stored definition.
        /// </summary>
        private string                                 m_szLineName;
        private GroupControl gpStartPoint;
        private GroupControl gpStopPoint;
        private LabelControl labelControl3;
        private ColorEdit ddFillColor;
        private CheckEdit cbFill;
        private TextEdit edtStartValueX;
        private TextEdit edtStopValueX;
        /// <summary>
        /// Curve item matching ddAssociatedCurve. DrawLine uses its Tag to find the target pane, so
        /// it must be set before drawing; only time-based components refresh it when the selection
        /// changes.
        /// </summary>
        private CurveItem                       m_objAssociatedCurve;
        /// <summary>
        /// Gibt an, ob der Change-Event für das UI aktiv ist.
        /// </summary>
        private bool                                m_bForceXMLUpdate = true;
        /// <summary>
        /// Gibt an, ob das Objekt sich gerade im aktiven/angezeigten Zustand befindet.
        /// </summary>
        private bool                                m_bControlActive;
        #endregion
        #region Constructor
        /// <summary>
        /// ctor.
        /// </summary>
        public LineDrawing( DockPanel objHost, MSDataSet objMSDataSet )
        {
            // The panel starts active. m_objMSDataSet_Event_MSItemsChanged re-enables the controls
            // on an "add" only after this flag has been cleared.
            m_bControlActive = true;
            m_objHost = objHost;

            // A null host is accepted; InitHost can attach one later and subscribe to its closing.
            if( objHost != null )
                objHost.ClosingPanel += new DockPanelCancelEventHandler(objHost_ClosingPanel);

            m_objMSDataSet = objMSDataSet;

            // objMSDataSet and its ActiveComponent must be non-null here, because both are
            // dereferenced before any null check.
            m_objZedGraph = m_objMSDataSet.ActiveComponent.ZedGraph;

            // The controls must exist before the masks, lists and colours below are set on them.
            InitializeComponent();

            // Replaces the mask loaded from resources with the configured numeric mask.
            // GlobalAPI_Event_UICultureChanged applies it again when the culture changes.
            edtStartValue.Properties.Mask.EditMask = Config.GetNumEditMask();
            edtStopValue.Properties.Mask.EditMask = Config.GetNumEditMask();

            // The lists are filled before DefaultMask. Selecting index 0 in ddActiveLine raises
            // ddActiveLine_SelectedIndexChanged, which finds no curve for the new-line entry and
            // falls back to DefaultMask.
            AddCurves2DropDown(m_objZedGraph,ddAssociatedCurve );
            AddGraphicComponents2DropDown();
            
            DefaultMask();

            // Both pickers offer web and system colours only. The line starts black and the fill
            // starts white.
            ddLineColorOld.Properties.ShowCustomColors = false;
            ddLineColorOld.Properties.ShowWebColors = true;
            ddLineColorOld.Properties.ShowSystemColors = true;
            ddLineColorOld.Color = Color.Black;

            ddFillColor.Properties.ShowCustomColors = false;
            ddFillColor.Properties.ShowSystemColors = true;
            ddFillColor.Properties.ShowWebColors = true;
            ddFillColor.Color = Color.White;
            // Fill only applies to an existing line, so the fill editors stay disabled until
            // ddActiveLine_SelectedIndexChanged loads one.
            ddFillColor.Enabled = false;

            cbFill.Checked = false;
            cbFill.Enabled = false;

            m_objSelectedLine = null;

            if( m_objMSDataSet != null )
                ChangeDesign();

            // Mouse picks from the chart arrive through this event and are copied into the start
            // or stop editors.
            m_objMSDataSet.ActiveComponent.Event_GetCoordinates
                += new Delegate_GetCoordinates(m_objCorrespondingGraph_Event_GetCoordinates);

            m_objMSDataSet.Event_MSItemsChanged
                += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            m_objMSDataSet.Event_PrepareClose
                += m_objMSDataSet_Event_PrepareClose;
            m_objMSDataSet.Event_MSDataSetComponentsChanged
                += m_objMSDataSet_Event_MSDataSetComponentsChanged;

            GlobalAPI.Event_UICultureChanged
                += GlobalAPI_Event_UICultureChanged;
            // The handler subscribed here belongs to the active component, so the mouse-mode
            // requests from the start and stop buttons reach that chart.
            // ValdeFenAPI_Event_HostingContainerChanged moves this subscription when the component
            // changes.
            GlobalAPI.Event_ChangeMouseAction
                += new Delegate_MouseAction( m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction );
            GlobalAPI.Event_HostingContainerChanged
                += ValdeFenAPI_Event_HostingContainerChanged;
            GlobalAPI.Event_SelectedCurveChanged
                += ValdeFenAPI_Event_SelectedCurveChanged;
            GlobalAPI.Event_UpdateAddGraphComponents
                += new Delegate_UpdateAddGraphComponents( GlobalAPI_Event_UpdateAddGraphComponents );
            GlobalAPI.Event_ActiveMSDataSetChanged
                += new Delegate_ActiveMSDataSetChanged( GlobalAPI_Event_ActiveMSDataSetChanged );

            // Disposal is armed only after all subscriptions are in place.
            m_isDisposed = false;
        }

        /// <summary>
        /// Lightweight constructor that builds no controls and subscribes to nothing, leaving only
        /// the data set for PlaceLine. Because the flag is cleared, m_Dispose still runs its
        /// removals; removing a delegate that was never added leaves a C# event unchanged.
        /// </summary>
        public LineDrawing( MSDataSet objMSDataSet )
        {
            m_objMSDataSet = objMSDataSet;
            m_isDisposed = false;
        }

        /// <summary>
        /// Detaches the data-set and global handlers that the full constructor attached, except the
        /// host's ClosingPanel. It is separate from Dispose(bool), which never calls it. The
        /// coordinate and mouse handlers are removed from whatever component is active at that
        /// moment.
        /// </summary>
        public void m_Dispose()
        {
            if( m_isDisposed )
                return;

            if( m_objMSDataSet != null )
            {
                m_objMSDataSet.ActiveComponent.Event_GetCoordinates
                                                -= m_objCorrespondingGraph_Event_GetCoordinates;

                m_objMSDataSet.Event_MSItemsChanged
                                                -= m_objMSDataSet_Event_MSItemsChanged;
                m_objMSDataSet.Event_MSDataSetComponentsChanged
                                                -= m_objMSDataSet_Event_MSDataSetComponentsChanged;
                m_objMSDataSet.Event_PrepareClose
                                                -= m_objMSDataSet_Event_PrepareClose;
                GlobalAPI.Event_ChangeMouseAction
                                                -= m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction;
            }
            GlobalAPI.Event_UICultureChanged
                                                -= GlobalAPI_Event_UICultureChanged;
            GlobalAPI.Event_SelectedCurveChanged
                                                -= ValdeFenAPI_Event_SelectedCurveChanged;
            GlobalAPI.Event_HostingContainerChanged
                                                -= ValdeFenAPI_Event_HostingContainerChanged;
            GlobalAPI.Event_UpdateAddGraphComponents
                                                -= GlobalAPI_Event_UpdateAddGraphComponents;
            GlobalAPI.Event_ActiveMSDataSetChanged
                                                -= GlobalAPI_Event_ActiveMSDataSetChanged;
            m_isDisposed = true;
        }
        /// <summary>
        /// Reacts to the host starting to close: the handlers are detached and the close is not
        /// cancelled.
        /// </summary>
        private void objHost_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            m_Dispose();
        }

        /// <summary>
        /// Subscribes to closing only when no host was known before, so a host passed to the
        /// constructor is not subscribed twice. If a host was already set, the new one is stored
        /// without a ClosingPanel subscription.
        /// </summary>
        public void InitHost( DockPanel objHost )
        {
            if( m_objHost == null && objHost != null )
                objHost.ClosingPanel += new DockPanelCancelEventHandler(objHost_ClosingPanel);
            m_objHost = objHost;
        }

        #endregion
        #region private methods
        /// <summary>
        /// Time-based components show date and time pickers for X, while XY diagrams show plain
        /// numeric X boxes. The labels change to match, and any other component type leaves the
        /// layout as it is.
        /// </summary>
        private void ChangeDesign()
        {
            switch( m_objMSDataSet.ActiveComponent.Type )
            {
                case Config.MSDataSetComponents.TimeBased:
                    ddLineStartDate.Visible = true;
                    ddLineStartTime.Visible = true;
                    edtStartValueX.Visible = false;
                    ddLineStopDate.Visible = true;
                    ddLineStopTime.Visible = true;
                    edtStopValueX.Visible = false;
                    laStartX.Text = ResWinComponents.laStartDate;
                    laStartY.Text = ResWinComponents.laStartValue;
                    laStopX.Text = ResWinComponents.laStopDate;
                    laStopY.Text = ResWinComponents.laStopValue;
                    break;
                case Config.MSDataSetComponents.XYDiagram:
                    ddLineStartDate.Visible = false;
                    ddLineStartTime.Visible = false;
                    edtStartValueX.Visible = true;
                    ddLineStopDate.Visible = false;
                    ddLineStopTime.Visible = false;
                    edtStopValueX.Visible = true;
                    laStartX.Text = ResWinComponents.laX;
                    laStartY.Text = ResWinComponents.laY;
                    laStopX.Text = ResWinComponents.laX;
                    laStopY.Text = ResWinComponents.laY;
                    break;
            }
        }
        /// <summary>
        /// Reaction on "Get Coordinates from User" event.
        /// </summary>
        private void m_objCorrespondingGraph_Event_GetCoordinates( object sender, CurveSettings activeCS, ValdeFen.Common.Config.MouseActions nAction, double fX, double fY, GraphPane objCurPane )
        {
            // Accepts a mouse pick only when it was made on the pane of the associated curve;
            // otherwise it posts a fatal debugging message and drops the pick. fX is written both
            // as date and time and as plain text, so the value is present whichever layout is
            // visible. Any exception, for example when no curve is selected, is swallowed.
            try
            {
                // The lookup goes from curve name to CurveSettings, then to pane ID, then to the
                // pane, and the result is compared by reference with the pane that was clicked.
                CurveSettings curveSettings = ((GraphicPlot)m_objMSDataSet.ActiveComponent).GetCurveSettingsByName( ddAssociatedCurve.SelectedItem.ToString() );
                Guid paneID = ( (GraphicPlot)m_objMSDataSet.ActiveComponent ).GetPaneID( curveSettings );
                GraphPane pane = ( (GraphicPlot)m_objMSDataSet.ActiveComponent ).GetPaneByID( paneID );

                if( ( pane == null ) || ( pane != objCurPane ) )
                {
                    SysMessage msg = new SysMessage(MsgLevel.fatal, 
                    					MsgCategory.Program, 
                    					MsgAccess.Debugging,
                        				ResMessages.faWrongPaneAssociatedCurve);
                    GlobalAPI.Notify_Message( this, msg );
                } else {
                    if( m_objMSDataSet != null )
                        ChangeDesign();
                    
                    // fX is read as an XDate day count: a fractional part of 0.75 becomes
                    // 18:00:00. The TimeSpan keeps whole seconds only, and Y is shown with three
                    // decimals, so 12.34567 becomes "12.346" in the current culture.
                    XDate xDate = new XDate( fX );
                    if( nAction == Config.MouseActions.LineStart )
                    {
                        ddLineStartDate.EditValue = xDate.DateTime.Date;
                        ddLineStartTime.EditValue = new TimeSpan( xDate.DateTime.Hour, xDate.DateTime.Minute, xDate.DateTime.Second );
                        edtStartValue.Text = fY.ToString( "0.000" );
                        edtStartValueX.Text = fX.ToString( "0.000" );
                    }
                    else if( nAction == Config.MouseActions.LineStop )
                    {
                        ddLineStopDate.EditValue = xDate.DateTime.Date;
                        ddLineStopTime.EditValue = new TimeSpan( xDate.DateTime.Hour, xDate.DateTime.Minute, xDate.DateTime.Second );
                        edtStopValue.Text = fY.ToString( "0.000" );
                        edtStopValueX.Text = fX.ToString( "0.000" );
                    }
                    // Clears the status text set by the start or stop button, which ends the pick
                    // prompt.
                    GlobalAPI.Notify_UpdateMouseActionText( this, string.Empty );
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Add all available DrawLine Objects to the DropDown
        /// </summary>
        private void AddGraphicComponents2DropDown()
        {
            // Rebuilds ddActiveLine with the new-line entry first, followed by the names of curves
            // on every pane whose AddObject holds a DrawLine CurveSettings. The cast to
            // CurveSettings is unchecked, so a tag of another type throws, the swallowing catch
            // leaves the list partly filled, and the selection is not reset.
            try
            {
                if( m_objZedGraph != null )
                {
                    ddActiveLine.Properties.Items.Clear();
                    ddActiveLine.Properties.Items.Add(ResWinComponents.txNewLine);

                    foreach( GraphPane pane in m_objZedGraph.MasterPane.PaneList )
                    {
                        foreach( CurveItem curveItem in pane.CurveList )
                        {
                            AddObject addObject = curveItem.Tag as AddObject;
                            if( addObject != null )
                            {
                                CurveSettings cs = (CurveSettings) addObject.AddClassObject;
                                if( cs.Type == Config.WSCurveType.DrawLine )
                                    ddActiveLine.Properties.Items.Add( cs.Name );
                            }
                        }
                    }

                    // A selection survives only while a line was selected and its name is still in
                    // the rebuilt list. Otherwise index 0 is selected, which sends the panel back
                    // to create mode through the SelectedIndexChanged handler.
                    if( ( m_objSelectedLine == null ) || ( !ddActiveLine.Properties.Items.Contains( ddActiveLine.SelectedItem ) ) )
                        ddActiveLine.SelectedIndex = 0;
                }
            }
            catch
            {}
        }

        #region Events
        /// <summary>
        /// Follows the globally selected curve only while the associated-curve list is enabled,
        /// which is the case in create mode. It then forces index 0 so the panel stays ready to
        /// create a new line for that curve.
        /// </summary>
        private void ValdeFenAPI_Event_SelectedCurveChanged( object sender, CurveSettings objCurveSettings )
        {
            try
            {
                if( ddAssociatedCurve.Enabled )
                {
                    ddAssociatedCurve.SelectedItem = objCurveSettings.Name;
                    ddActiveLine.SelectedIndex = 0;
                }
            }
            catch
            {}
        }

        /// <summary>
        /// remove/reset the current selected item in the DropDown for the drawn line.
        /// </summary>
        private void m_objMSDataSet_Event_MSItemsChanged( object sender, MSItemsChanged_EventArgs e )
        {
            // An "add" re-enables an inactive panel, and a "remove" disables it once
            // GetListOfChangedMS reports no entries. The curve list is then rebuilt: index 0 is
            // selected first and the previous item second, so a still-present curve stays
            // selected.
            try
            {
                if( ( e.Operation == "add" ) && !m_bControlActive )
                    ChangeEnableStatus( true, true );
                if( e.Operation == "remove" )
                {
                    if( m_objMSDataSet != null && m_objMSDataSet.GetListOfChangedMS().Count == 0 )
                        ChangeEnableStatus( false, true );
                }

                object selItem = ddAssociatedCurve.SelectedItem;
                ddAssociatedCurve.Properties.Items.Clear();
                AddCurves2DropDown( m_objZedGraph, ddAssociatedCurve );
                ddAssociatedCurve.SelectedIndex = 0;
                ddAssociatedCurve.SelectedItem = selItem;
            }
            catch
            {}
        }
        #endregion

        /// <summary>
        /// With bRedraw false, a new CurveSettings named from ResWinComponents.txLine and
        /// MaxLineID()+1 is created; for example, existing LinkIDs 1 and 3 give 4, and no lines
        /// give 0. With bRedraw true, the CurveSettings of the line named in ddActiveLine is reused
        /// and its points are cleared. Exceptions end the method silently at the failing step, and
        /// steps already done stay in effect.
        /// </summary>
        private void DrawLine( bool bRedraw )
        {
            try
            {
                // All four date and time editors must hold a value, even for XY diagrams;
                // DefaultMask fills them. A null EditValue throws here and is caught below.
                if( 
                    ( ddLineStartDate.EditValue.ToString() != string.Empty ) &&
                    ( ddLineStartTime.EditValue.ToString() != string.Empty ) &&
                    ( ddLineStopDate.EditValue.ToString() != string.Empty ) &&
                    ( ddLineStopTime.EditValue.ToString() != string.Empty ) )
                {
                    CurveSettings CS = null;

                    if( bRedraw )
                    {
                        // The redraw target is looked up by the text in ddActiveLine, so that text
                        // must name an existing line.
                        CS = GraphicPlot.GetCurveSettings( m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddActiveLine.Text ).Tag );
                        CS.Points.Clear();
                    }
                    else
                    {
                        // Convert.ToInt16 throws when MaxLineID returns short.MaxValue, and in
                        // that case nothing is drawn.
                        short nLinkID = Convert.ToInt16( MaxLineID() + 1 );
                        CS = m_objMSDataSet.WorkSpace.NewCurve( Config.WSCurveType.DrawLine,
                                        string.Format( "{0} {1}",
                                                        ResWinComponents.txLine,
                                                        nLinkID ),
                                        null,
                                        Guid.Empty );
                        m_szLineName = CS.Name;
                        CS.LinkID = nLinkID;
                        CS.IsActive = false;
                    }

                    // Both dates are parsed in every mode, so an unparsable date or time stops the
                    // drawing even for XY diagrams.
                    DateTime dBegin = GetStartDateFromControl();
                    DateTime dStop = GetStopDateFromControl();

                    double yStart = m_fYStart = Convert.ToDouble( edtStartValue.Text );
                    double yEnd = m_fYEnd = Convert.ToDouble( edtStopValue.Text );

                    // Time-based lines take X from the date and time editors, and the stored X
                    // endpoints are the XDate day counts of those DateTimes.
                    if( m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.TimeBased )
                    {
                        CS.vAddNewPoint ( dBegin, yStart );
                        CS.vAddNewPoint( dStop, yEnd );
                        
                        m_fXStart = new XDate( dBegin );
                        m_fXEnd = new XDate( dStop );
                    }
                    else if( m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.XYDiagram )
                    {
                        // XY lines take X from the text boxes. The point uses Double.Parse in the
                        // current culture, while the stored endpoint goes through
                        // Config.ToMeasurementValue with the "#-1" argument.
                        CS.vAddNewPoint( Double.Parse( edtStartValueX.Text ), yStart );
                        CS.vAddNewPoint( Double.Parse( edtStopValueX.Text ), yEnd );

                        m_fXStart = Config.ToMeasurementValue(edtStartValueX.Text, "#-1");
                        m_fXEnd = Config.ToMeasurementValue(edtStopValueX.Text, "#-1");
                    }

                    // Only the line colour comes from the editors here; the fill settings stay as
                    // cbFill_CheckedChanged or ddFillColor_EditValueChanged left them on the
                    // CurveSettings.
                    CS.LineColor = ddLineColorOld.Color;
                    // Links the line to the measurement series whose column name is shown in the
                    // associated-curve list.
                    CS.LinkedMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddAssociatedCurve.EditValue.ToString());

                    // A new line gets a fresh AddObject keyed by the CurveSettings ID, with no
                    // previous definition. A redrawn line reuses the AddObject that the workspace
                    // component already holds under that ID.
                    AddObject addObj = null;
                    if( !bRedraw )
                    {
                        addObj = new AddObject( Config.WSCurveType.DrawLine, CS.ID );
                        addObj.LastDefinition = null;
                    }
                    else
                        addObj = m_objMSDataSet.ActiveWorkspaceComponent.GetAddObjectByID( CS.ID );

                    m_nID = addObj.ID;
                    addObj.AddClassObject = CS;

                    // The pane comes from the associated curve's Tag, so m_objAssociatedCurve must
                    // be set. When no pane matches the ID, the component's default pane is used.
                    Guid paneID = ((GraphicPlot)m_objMSDataSet.ActiveComponent).GetPaneID( m_objAssociatedCurve.Tag );
                    GraphPane m_objPane = ((GraphicPlot)m_objMSDataSet.ActiveComponent).GetPaneByID( paneID );

                    if( m_objPane == null )
                        m_objPane = m_objMSDataSet.ActiveComponent.GetPane();

                    // The returned LineItem becomes the selected line, because GetCurrentXMLConfig
                    // below reads its points and colours.
                    m_objSelectedLine = DrawAssociatedCurve( m_objMSDataSet, addObj, CS, bRedraw, m_objPane );

                    // The definition is built after drawing so it reflects the drawn line.
                    addObj.Defintion = GetCurrentXMLConfig();
                    // Undo is recorded only while registration is allowed. New lines are
                    // registered only on time-based components, and changes are registered on
                    // every component type. Registration happens while LastDefinition still holds
                    // the state from before this call, which is null for a new line.
                    if( GlobalAPI.IsAllowUndoRegistration )
                    {
                        if( !bRedraw ) // it's create new line
                        {
                            if( m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.TimeBased )
                                ( (GraphicPlot)m_objMSDataSet.ActiveComponent ).RegisterDrawLineStatus4Undo( addObj, paneID );
                        }
                        else
                            ( (GraphicPlot)m_objMSDataSet.ActiveComponent ).RegisterChangeLineStatus4Undo( addObj, paneID );
                    }

                    // From here on LastDefinition equals the current definition, which the next
                    // change compares against.
                    addObj.LastDefinition = addObj.Defintion;
                    // Only new lines are added to AdditionalObjects; a redrawn line is already
                    // there.
                    if( !bRedraw )
                        m_objMSDataSet.ActiveWorkspaceComponent.AdditionalObjects.Add( addObj );

                    // WorkOnAdditionalObjects runs only when the active component of the active
                    // container is time-based.
                    WCContainer cc = m_objMSDataSet.GetWCContainer( m_objMSDataSet.ActiveContainer );
                    if( cc != null )
                    {                        
                        WorkspaceComponent comp = cc.GetCompByID( m_objMSDataSet.ActiveComponent.ComponentID );
                        if( ( comp != null ) && comp.Type == Config.MSDataSetComponents.TimeBased)
                            m_objMSDataSet.ActiveComponent.WorkOnAdditionalObjects();
                    }
                    // Refreshing the list and then selecting the drawn line by name raises
                    // ddActiveLine_SelectedIndexChanged, which reloads the editors from the line
                    // and switches to edit mode.
                    AddGraphicComponents2DropDown();
                    ddActiveLine.SelectedItem = ( (CurveSettings) ( (AddObject) m_objSelectedLine.Tag ).AddClassObject ).Name;
                    
                    // The workspace configuration is written out after every draw, except on XY
                    // diagrams.
                    if( m_objMSDataSet.ActiveComponent.Type != ValdeFen.Common.Config.MSDataSetComponents.XYDiagram )
                        m_objMSDataSet.WorkSpace.vWrite( m_objMSDataSet.WorkSpace.ConfigAsXML() );

                    m_objZedGraph.Invalidate();
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Combines the date part of the date editor with the time of the time editor. The time
        /// editor may hold a TimeSpan, as set by the handlers, or a DateTime, in which case its
        /// TimeOfDay is used. The initial DisplayStart value is replaced whenever parsing succeeds,
        /// and a parse failure is passed to the caller.
        /// </summary>
        private DateTime GetStartDateFromControl()
        {
            DateTime result = m_objMSDataSet.DisplayStart;
            TimeSpan timespan;
            try
            {
                timespan = (TimeSpan)ddLineStartTime.EditValue;
            }
            catch( Exception )
            {
                DateTime tempDateTime = (DateTime)ddLineStartTime.EditValue;
                timespan = tempDateTime.TimeOfDay;
            }
            // The result goes through text in the current culture. For example, a short date plus
            // " 18:00:00" is parsed back; milliseconds survive as a fraction such as
            // "18:00:00.5000000".
            result = DateTime.Parse( ((DateTime)ddLineStartDate.EditValue).ToShortDateString() 
                                    + " " + timespan.ToString() );
            return result;
        }
        
        /// <summary>
        /// Same combination as GetStartDateFromControl, applied to the stop date and time editors.
        /// </summary>
        private DateTime GetStopDateFromControl()
        {
            DateTime result = m_objMSDataSet.DisplayStop;
            TimeSpan timespan;
            try
            {
                timespan = (TimeSpan)ddLineStopTime.EditValue;
            }
            catch( Exception )
            {
                DateTime tempDateTime = (DateTime)ddLineStopTime.EditValue;
                timespan = tempDateTime.TimeOfDay;
            }
            result = DateTime.Parse( ((DateTime)ddLineStopDate.EditValue).ToShortDateString() 
                                    + " " + timespan.ToString() );
            return result;
        }

        /// <summary>
        /// Parses the displayed date and time texts. A time-based line is drawn only when start is
        /// at or after DisplayStart and stop is at or before DisplayStop; otherwise nothing
        /// happens. An XY line is drawn without a range check, but an unparsable date text still
        /// stops it.
        /// </summary>
        private void btnDrawLine_Click(object sender, System.EventArgs e)
        {
            try
            {
                DateTime start = DateTime.Parse( string.Format("{0} {1}", ddLineStartDate.Text, ddLineStartTime.Text) );
                DateTime stop = DateTime.Parse( string.Format("{0} {1}", ddLineStopDate.Text, ddLineStopTime.Text) );

                if (m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.TimeBased 
                    && (start >= m_objMSDataSet.DisplayStart && stop <= m_objMSDataSet.DisplayStop))
                {
                    DrawLine( false );
                    // AxisChange recalculates the axis ranges after the new curve is added, and
                    // Invalidate repaints the chart.
                    m_objZedGraph.AxisChange();
                    m_objZedGraph.Invalidate();
                } else if (m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.XYDiagram)
                {
                    DrawLine(false);
                    m_objZedGraph.AxisChange();
                    m_objZedGraph.Invalidate();
                }
            }
            catch
            {}
        }
        
        /// <summary>
        /// Returns the highest LinkID among draw-line curves on all panes, or -1 when there are
        /// none. New lines are numbered one above it, so gaps are not reused: LinkIDs {0, 2} give
        /// 2, and the next line gets 3.
        /// </summary>
        private short MaxLineID()
        {
            short result = -1;

            try
            {
                if( m_objZedGraph != null )
                {
                    foreach( GraphPane pane in m_objZedGraph.MasterPane.PaneList )
                    {
                        foreach( CurveItem curveItem in pane.CurveList )
                        {
                            AddObject addObject = curveItem.Tag as AddObject;
                            if( addObject != null )
                            {
                                CurveSettings cs = addObject.AddClassObject as CurveSettings;
                                if( ( cs != null ) && ( cs.Type == Config.WSCurveType.DrawLine ) && ( cs.LinkID > result ) )
                                    result = cs.LinkID;
                            }
                        }
                    }
                }
            }
            catch
            {}
            return result;
        }

        /// <summary>
        /// Drops the mouse and coordinate subscriptions before closing the host. Closing then runs
        /// m_Dispose through ClosingPanel, and its second removal of the same delegates leaves the
        /// events unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            GlobalAPI.Event_ChangeMouseAction
                -= new Delegate_MouseAction( m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction );
            m_objMSDataSet.ActiveComponent.Event_GetCoordinates -= m_objCorrespondingGraph_Event_GetCoordinates;
            m_objHost.Close();
        }

        /// <summary>
        /// Shows the start-point prompt and asks for LineStart mouse mode on the associated curve.
        /// The clicked point returns through m_objCorrespondingGraph_Event_GetCoordinates.
        /// </summary>
        private void btnLineStartMouse_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalAPI.Notify_UpdateMouseActionText( this, ResWinComponents.maLineStart );
                GlobalAPI.Notify_ChangeMouseAction( this, Config.MouseActions.LineStart, ddAssociatedCurve.EditValue.ToString() );
            }
            catch
            {}
        }

        /// <summary>
        /// Stop-point counterpart of btnLineStartMouse_Click, using LineStop.
        /// </summary>
        private void btnLineStopMouse_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalAPI.Notify_UpdateMouseActionText( this, ResWinComponents.maLineStop );
                GlobalAPI.Notify_ChangeMouseAction( this, Config.MouseActions.LineStop, ddAssociatedCurve.EditValue.ToString() );
            }
            catch
            {}
        }

        /// <summary>
        /// Index -1 is ignored. Index 0 unlocks the associated-curve list and selects the ribbon's
        /// active measurement series, while any other index locks it to the line's series. The
        /// curve named in the list is then loaded into the editors, or DefaultMask runs when no
        /// curve has that name. The cast to LineItem throws for other curve kinds, and the catch
        /// leaves the editors partly filled.
        /// </summary>
        private void ddActiveLine_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if( ddActiveLine.SelectedIndex != -1 )
                {
                    if( ddActiveLine.SelectedIndex == 0 )
                    {
                        ddAssociatedCurve.Enabled = true;
                        ddAssociatedCurve.SelectedItem = BaseMenu.BaseComp.Menu.rbbeActiveMS.EditValue.ToString();
                    }
                    else
                        ddAssociatedCurve.Enabled = false;

                    CurveItem curveItem = m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddActiveLine.EditValue.ToString() );

                    if( curveItem != null )
                    {
                        m_objSelectedLine = (LineItem) curveItem;
                        AddObject addObject = m_objSelectedLine.Tag as AddObject;

                        if (addObject != null)
                        {
                            CurveSettings cs = addObject.AddClassObject as CurveSettings;

                            if (cs != null)
                            {
                                // The associated curve is found from the series linked to the
                                // line, within the active container.
                                ddAssociatedCurve.SelectedItem = m_objMSDataSet.GetCurveSettingsByID(cs.LinkedMS.ID, m_objMSDataSet.ActiveContainer).Name;
                                m_szLineName = cs.Name;
                                m_nID = cs.ID;
                            }
                        }

                        // Points[0] is the start and Points[1] the end, so the line must have at
                        // least two points. X is shown as an XDate date and time in every mode, as
                        // well as raw in the X boxes.
                        ddLineStartDate.EditValue = new XDate( m_objSelectedLine.Points[0].X ).DateTime.Date;
                        ddLineStartTime.EditValue = new XDate( m_objSelectedLine.Points[0].X ).DateTime.TimeOfDay;
                        ddLineStopDate.EditValue = new XDate( m_objSelectedLine.Points[1].X ).DateTime.Date;
                        ddLineStopTime.EditValue = new XDate( m_objSelectedLine.Points[1].X ).DateTime.TimeOfDay;

                        edtStartValue.EditValue = m_objSelectedLine.Points[0].Y;
                        edtStopValue.EditValue = m_objSelectedLine.Points[1].Y;
                        edtStartValueX.EditValue = m_objSelectedLine.Points[0].X;
                        edtStopValueX.EditValue = m_objSelectedLine.Points[1].X;

                        // Setting the colour can raise ddLineColor_EditValueChanged, which redraws
                        // the line from the values just loaded.
                        ddLineColorOld.Color = m_objSelectedLine.Color;

                        // Clearing the flag stops cbFill_CheckedChanged from redrawing while the
                        // checkbox is only being synced with the line's fill.
                        m_bForceXMLUpdate = false;
                        if( m_objSelectedLine.Line.Fill.Type == FillType.Solid )
                            cbFill.Checked = true;
                        else
                            cbFill.Checked = false;

                        cbFill.Enabled = true;
                        m_bForceXMLUpdate = true;

                        btnDeleteLine.Enabled = true;
                        btnRedraw.Enabled = true;
                        btnDrawLine.Enabled = false;

                        // Undo registration is suspended while the fill colour is set, because
                        // that change can raise ddFillColor_EditValueChanged and redraw the line.
                        // The previous setting is restored afterwards.
                        bool NoUndoReg = GlobalAPI.IsAllowUndoRegistration;
                        GlobalAPI.IsAllowUndoRegistration = false;
                        ddFillColor.Color = m_objSelectedLine.Line.Fill.Color;
                        if( cbFill.Checked )
                            ddFillColor.Enabled = true;
                        else
                            ddFillColor.Enabled = false;
                        GlobalAPI.IsAllowUndoRegistration = NoUndoReg;

                        // The colour and fill handlers raised above reassign m_objSelectedLine, so
                        // it is pointed back at the loaded line here.
                        m_objSelectedLine = (LineItem) curveItem;
                    }
                    else
                        DefaultMask();
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Removes the AddObject from the workspace component, updates its definition and writes
        /// the workspace. It then removes the curve from every pane that contains it, registers
        /// undo on time-based components, and resets the panel to create mode. Nothing is removed
        /// when the curve has no AddObject tag or the AddObject holds no CurveSettings.
        /// </summary>
        private void btnDeleteLine_Click(object objSender, System.EventArgs e)
        {
            try
            {
                CurveItem curveItem = m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddActiveLine.Text );
                AddObject addObject = curveItem.Tag as AddObject;

                if( addObject == null )
                    return;

                // The pane ID is captured before the curve leaves its pane, for the undo
                // registration below.
                Guid nPaneID = ( (GraphicPlot)m_objMSDataSet.ActiveComponent ).GetPaneID( addObject );
                CurveSettings activeCS = addObject.AddClassObject as CurveSettings;

                if( activeCS == null )
                    return;

                if( addObject != null )
                {
                    m_objMSDataSet.ActiveWorkspaceComponent.RemoveAddObject( addObject.ID );

                    // GetCurrentXMLConfig reads m_objSelectedLine, which must still be the line
                    // being deleted; the curve is still in the chart at this point.
                    addObject.Defintion = GetCurrentXMLConfig();
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                }

                // A second lookup by name finds the curve again so it can be taken out of each
                // pane's curve list.
                CurveItem curveItem2 = m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddActiveLine.Text );

                foreach( GraphPane pane in m_objZedGraph.MasterPane.PaneList )
                {
                    if( pane.CurveList.Contains( curveItem2 ) )
                        pane.CurveList.Remove( curveItem2 );
                }

                if( GlobalAPI.IsAllowUndoRegistration && m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.TimeBased )
                    ( (GraphicPlot)m_objMSDataSet.ActiveComponent ).RegisterRemoveLineStatus4Undo( addObject, nPaneID );

                m_objZedGraph.Invalidate();
                AddGraphicComponents2DropDown();

                ddActiveLine.SelectedIndex = 0;
                DefaultMask();
            }
            catch
            {}
        }

        /// <summary>
        /// Rebuilds the selected line from the editors. Unlike btnDrawLine_Click, it applies no
        /// display-range check.
        /// </summary>
        private void btnRedraw_Click(object sender, System.EventArgs e)
        {
            DrawLine( true );
        }

        /// <summary>
        /// Resets to create mode: Draw is enabled, Redraw and Delete are disabled, no line is
        /// selected, fill is off and the line is black. The dates come from the data set's display
        /// range, while the start time comes from SelectedStart. Double.Parse("0.0") gives 0, whose
        /// ToString is "0" in every culture, so all four value boxes show 0.
        /// </summary>
        private void DefaultMask()
        {
            btnDeleteLine.Enabled = false;
            btnRedraw.Enabled = false;
            btnDrawLine.Enabled = true;

            m_objSelectedLine = null;

            ddFillColor.Enabled = false;
            cbFill.Checked = false;
            cbFill.Enabled = false;

            ddLineColorOld.Color = Color.Black;
            ddLineStartDate.EditValue = m_objMSDataSet.DisplayStart;
            ddLineStartTime.EditValue = m_objMSDataSet.SelectedStart.TimeOfDay;
            ddLineStopDate.EditValue = m_objMSDataSet.DisplayStop;
            ddLineStopTime.EditValue = m_objMSDataSet.DisplayStop.TimeOfDay;
            edtStartValue.Text = Double.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture).ToString();
            edtStopValue.Text = Double.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture).ToString();
            edtStopValueX.Text = Double.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture).ToString();
            edtStartValueX.Text = Double.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture).ToString();
        }

        #region Events
        /// <summary>
        /// Clears any pending mouse-pick prompt. Its signature matches a DockPanel closing handler,
        /// so it can be attached to a host's ClosingPanel.
        /// </summary>
        public void m_objHost_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            GlobalAPI.Notify_UpdateMouseActionText( this, string.Empty );
        }

        /// <summary>
        /// Does nothing while m_bForceXMLUpdate is false or no line is selected. Checking the box
        /// applies a solid fill in the picker colour, with white as the second colour. Unchecking
        /// it sets the fill type to None and keeps the stored colours. The drawn LineItem and the
        /// CurveSettings are both updated, so DrawLine(true) keeps the fill and stores it in the
        /// definition.
        /// </summary>
        private void cbFill_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CurveItem curveItem = m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddActiveLine.EditValue.ToString() );

                m_objSelectedLine = (LineItem) curveItem;

                if( ( m_objSelectedLine != null ) && ( m_bForceXMLUpdate ) )
                {
                    AddObject addObject = m_objSelectedLine.Tag as AddObject;
                    if( addObject == null )
                        return;

                    CurveSettings cs = (CurveSettings)addObject.AddClassObject;

                    if( ( ( CheckEdit ) sender ).Checked )
                    {
                        ddFillColor.Enabled = true;
                        m_objSelectedLine.Line.Fill.Color = ddFillColor.Color;
                        m_objSelectedLine.Line.Fill.Type = FillType.Solid;

                        cs.FillColor = ddFillColor.Color;
                        cs.FillColor2 = Color.White;
                        cs.FillType = FillType.Solid;
                    }
                    else
                    {
                        ddFillColor.Enabled = false;

                        m_objSelectedLine.Line.Fill.Type = FillType.None;

                        cs.FillType = FillType.None;
                    }

                    DrawLine( true );
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Acts only while fill is on. It copies the picker colour to the drawn line and its
        /// CurveSettings, then redraws. In create mode no curve is found and the resulting
        /// exception is swallowed.
        /// </summary>
        private void ddFillColor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if( cbFill.Checked )
                {
                    CurveItem curveItem = m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddActiveLine.EditValue.ToString() );

                    m_objSelectedLine = (LineItem) curveItem;

                    m_objSelectedLine.Line.Fill.Type = FillType.Solid;
                    m_objSelectedLine.Line.Fill.Color = ddFillColor.Color;

                    CurveSettings cs = null;
                    AddObject addObject = m_objSelectedLine.Tag as AddObject;

                    if( addObject != null )
                    {
                        cs = addObject.AddClassObject as CurveSettings;

                        if( cs != null )
                        {
                            cs.FillColor = ddFillColor.Color;
                            cs.FillType = FillType.Solid;
                        }
                        DrawLine( true );
                    }
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Applies the picker colour to the drawn line. DrawLine(true) then copies the same colour
        /// into the CurveSettings and the stored definition; in create mode no curve is found and
        /// nothing changes.
        /// </summary>
        private void ddLineColor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                CurveItem curveItem = m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddActiveLine.EditValue.ToString() );

                m_objSelectedLine = (LineItem) curveItem;

                if( m_objSelectedLine != null )
                {
                    m_objSelectedLine.Line.Color = ddLineColorOld.Color;
                    
                    AddObject addObject = m_objSelectedLine.Tag as AddObject;
                    if( addObject != null )
                    {
                        DrawLine( true );
                    }
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Reloads the captions from this class's resources for the new culture. A null culture
        /// makes the ResourceManager use the current UI culture, and a missing key leaves a null
        /// text. The X and Y labels receive the resource captions, and ChangeDesign sets the
        /// type-specific ones again on the next coordinate pick.
        /// </summary>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            ResourceManager rm = new ResourceManager("ValdeFen.WinComponents.Graphic.LineDrawing", typeof(LineDrawing).Assembly);
            System.Globalization.CultureInfo culture = cultureInfo as System.Globalization.CultureInfo;
            this.btnCancel.Text = rm.GetString("btnCancel.Text", culture);
            this.btnDeleteLine.Text = rm.GetString("btnDeleteLine.Text", culture);
            this.btnDrawLine.Text = rm.GetString("btnDrawLine.Text", culture);
            this.btnLineStartMouse.Text = rm.GetString("btnLineStartMouse.Text", culture);
            this.btnLineStopMouse.Text = rm.GetString("btnLineStopMouse.Text", culture);
            this.btnRedraw.Text = rm.GetString("btnRedraw.Text", culture);
            this.cbFill.Properties.Caption = rm.GetString("cbFill.Properties.Caption", culture);
            this.gpStartPoint.Text = rm.GetString("gpStartPoint.Text", culture);
            this.gpStopPoint.Text = rm.GetString("gpStopPoint.Text", culture);
            this.laAssociatedCurve.Text = rm.GetString("laAssociatedCurve.Text", culture);
            this.labelControl3.Text = rm.GetString("labelControl3.Text", culture);
            this.labelControl6.Text = rm.GetString("labelControl6.Text", culture);
            this.laLine.Text = rm.GetString("laLine.Text", culture);
            this.laStartX.Text = rm.GetString("laStartX.Text", culture);
            this.laStartY.Text = rm.GetString("laStartY.Text", culture);
            this.laStopX.Text = rm.GetString("laStopX.Text", culture);
            this.laStopY.Text = rm.GetString("laStopY.Text", culture);
            // The ResourceManager is created on each culture change, so its loaded resource sets
            // are released here.
            rm.ReleaseAllResources();

            if( m_objHost != null )
                m_objHost.Text = ResWinComponents.dpDrawLine;

            edtStartValue.Properties.Mask.EditMask = Config.GetNumEditMask();
            edtStopValue.Properties.Mask.EditMask = Config.GetNumEditMask();
        }

        /// <summary>
        /// Enables the panel only for time-based components. For those, the mouse and coordinate
        /// subscriptions move from the previous component to the new one, and both lists are
        /// rebuilt from the active component's chart. A null new component fails on the first cast
        /// and is swallowed by the catch.
        /// </summary>
        private void ValdeFenAPI_Event_HostingContainerChanged( object objNewComp, object objLastComp, Guid nOldID, Guid nNewID )
        {
			try
			{
				if( ((IWorkingComponent)objNewComp).Type != Config.MSDataSetComponents.TimeBased )
					m_objHost.Enabled = false; //host is the panel
				else
                {
					m_objHost.Enabled = true; //host is the panel

                    if( (IWorkingComponent)objLastComp != null )
                        GlobalAPI.Event_ChangeMouseAction
                            -= ((IWorkingComponent)objLastComp).EventHandle_ChangeMouseAction;

                    if( (IWorkingComponent)objNewComp != null )
                        GlobalAPI.Event_ChangeMouseAction
                            += ((IWorkingComponent)objNewComp).EventHandle_ChangeMouseAction;

                    if( (IWorkingComponent)objLastComp != null )
                        ((IWorkingComponent)objLastComp).Event_GetCoordinates
                            -= m_objCorrespondingGraph_Event_GetCoordinates;

                    if( (IWorkingComponent)objNewComp != null )
                        ((IWorkingComponent)objNewComp).Event_GetCoordinates
                            += m_objCorrespondingGraph_Event_GetCoordinates;

					// Both lists are cleared before refilling, and index 0 is then forced, so
					// editing restarts in create mode on the new chart.
					ddAssociatedCurve.Properties.Items.Clear();
					ddActiveLine.Properties.Items.Clear();

					m_objZedGraph = m_objMSDataSet.ActiveComponent.ZedGraph;
					AddCurves2DropDown(m_objZedGraph, ddAssociatedCurve);
					AddGraphicComponents2DropDown();
					ddActiveLine.SelectedIndex = 0;
					ddActiveLine.Invalidate();
				}
			}
			catch
			{}
		}
        #endregion
        #endregion
        #region Helper-Methods
        /// <summary>
        /// Gibt eine Line-Konfiguration als XML zurück, in der keine
        /// Daten eingetragen sind.
        /// </summary>
        public static XElement GetEmptyXMLConfig()
        {
            // Template with thirteen empty attributes. GetCurrentXMLConfig fills attributes by
            // name, so every attribute it sets must exist here, because XElement.Attribute returns
            // null for a missing name.
            XElement objEmpty = new XElement( "AdditionalObject" );
            
            objEmpty.Add( new XAttribute( "Type", string.Empty ) );
            objEmpty.Add( new XAttribute( "Name", string.Empty ) );
            objEmpty.Add( new XAttribute( "ID", string.Empty ) );
            objEmpty.Add( new XAttribute( "LinkID", string.Empty) );
            objEmpty.Add( new XAttribute( "LinkMS", string.Empty) );
            objEmpty.Add( new XAttribute( "Color", string.Empty) );
            objEmpty.Add( new XAttribute( "FillColor", string.Empty) );
            objEmpty.Add( new XAttribute( "FillColor2", string.Empty) );
            objEmpty.Add( new XAttribute( "FillType", string.Empty) );
            objEmpty.Add( new XAttribute( "X-Start", string.Empty) );
            objEmpty.Add( new XAttribute( "X-End", string.Empty) );
            objEmpty.Add( new XAttribute( "Y-Start", string.Empty) );
            objEmpty.Add( new XAttribute( "Y-End", string.Empty) );

            return objEmpty;
        }
        /// <summary>
        /// Gibt die derzeitige Konfiguration im XML-Format zurück.
        /// </summary>
		public XElement GetCurrentXMLConfig()
		{
            // Builds the definition from m_szLineName, m_nID and m_objSelectedLine. The tag may be
            // a CurveSettings or an AddObject holding one; any other tag leaves LinkMS and LinkID
            // empty. Colours are written as Color.Name, so a named colour gives "Black" and
            // Color.FromArgb(255, 18, 52, 86) gives "ff123456". Both fill attributes take the
            // line's single fill colour.
            XElement objConfig = LineDrawing.GetEmptyXMLConfig();

            objConfig.Attribute("Type").Value = Config.WSCurveType.DrawLine.ToString();

            objConfig.Attribute("Name").Value = m_szLineName;

            objConfig.Attribute("ID").Value = m_nID.ToString();

            if ( m_objSelectedLine.Tag is CurveSettings)
            {
                objConfig.Attribute("LinkMS").Value = ((CurveSettings)m_objSelectedLine.Tag).LinkedMS.ID.ToString();
                objConfig.Attribute("LinkID").Value = ((CurveSettings)m_objSelectedLine.Tag).LinkID.ToString();
            }
            else if (m_objSelectedLine.Tag is AddObject)
            {
                objConfig.Attribute("LinkMS").Value = ((CurveSettings)((AddObject)m_objSelectedLine.Tag).AddClassObject).LinkedMS.ID.ToString();
                objConfig.Attribute("LinkID").Value = ((CurveSettings)((AddObject)m_objSelectedLine.Tag).AddClassObject).LinkID.ToString();
            }
            
            objConfig.Attribute("Color").Value = m_objSelectedLine.Line.Color.Name.ToString();
            objConfig.Attribute("FillColor").Value = m_objSelectedLine.Line.Fill.Color.Name.ToString();
            objConfig.Attribute("FillColor2").Value = m_objSelectedLine.Line.Fill.Color.Name.ToString();
            objConfig.Attribute("FillType").Value = m_objSelectedLine.Line.Fill.Type.ToString();

            // Points[0] and Points[1] are stored as start and end through
            // Config.ToMeasurementValueString, so the line must have two points.
            objConfig.Attribute("X-Start").Value = Config.ToMeasurementValueString( m_objSelectedLine.Points[0].X );
            objConfig.Attribute("X-End").Value = Config.ToMeasurementValueString( m_objSelectedLine.Points[1].X );

            objConfig.Attribute("Y-Start").Value = Config.ToMeasurementValueString( m_objSelectedLine.Points[0].Y );
            objConfig.Attribute("Y-End").Value = Config.ToMeasurementValueString( m_objSelectedLine.Points[1].Y );
            
			return objConfig;
		}
        /// <summary>
        /// Method used to redraw the line
        /// </summary>
		public void PlaceLine( AddObject objAddObj )
		{
			// Rebuilds a line from objAddObj.Defintion: a CurveSettings with the stored name and
			// the AddObject's ID, the two stored points, colours, fill and link. It is drawn on
			// the component's default pane with undo registration suspended, and the previous
			// setting is restored. The AddObject is not added to AdditionalObjects and the
			// workspace is not written. Any missing or bad attribute ends the method silently.
			try
			{
                if( m_objMSDataSet != null )
                {
                    m_nID = objAddObj.ID;
                    CurveSettings CS = m_objMSDataSet.WorkSpace.NewCurve(
                        Config.WSCurveType.DrawLine, 
                        objAddObj.Defintion.Attribute("Name").Value,
                        null, 
                        objAddObj.ID );

                    m_szLineName = objAddObj.Defintion.Attribute("Name").Value;

                    m_fXStart	= Config.GetDoubleXMLProperty( objAddObj.Defintion, "X-Start" );
                    m_fYStart	= Config.GetDoubleXMLProperty( objAddObj.Defintion, "Y-Start" );
                    m_fXEnd		= Config.GetDoubleXMLProperty( objAddObj.Defintion, "X-End" );
                    m_fYEnd		= Config.GetDoubleXMLProperty( objAddObj.Defintion, "Y-End" );

                    // Stored X values are already chart units, such as XDate day counts, so they
                    // become PointPairs without conversion.
                    CS.Points.Add( new PointPair(
                            Config.GetDoubleXMLProperty( objAddObj.Defintion, "X-Start" ),
                            Config.GetDoubleXMLProperty( objAddObj.Defintion, "Y-Start" ) ) );
                    CS.Points.Add( new PointPair(
                            Config.GetDoubleXMLProperty( objAddObj.Defintion, "X-End" ),
                            Config.GetDoubleXMLProperty( objAddObj.Defintion, "Y-End" ) ) );

                    CS.LineColor = Config.GetColorXMLProperty( objAddObj.Defintion, "Color");
                    CS.FillColor = Config.GetColorXMLProperty( objAddObj.Defintion, "FillColor" );
                    CS.FillColor2 = Config.GetColorXMLProperty( objAddObj.Defintion, "FillColor2" );
                    CS.FillType = Config.GetFillTypeXMLProperty( objAddObj.Defintion, "FillType" );
                    // LinkMS is read as an Int32 and narrowed to short before the series lookup;
                    // LinkID is narrowed the same way.
                    CS.LinkedMS = m_objMSDataSet.GetMSByMSID( (short) Config.GetInt32XMLProperty(objAddObj.Defintion, "LinkMS" ) );
                    CS.LinkID = (short) Config.GetInt32XMLProperty(objAddObj.Defintion, "LinkID");
                    
                    objAddObj.AddClassObject = CS;

                    bool NoUndoReg = GlobalAPI.IsAllowUndoRegistration;
                    GlobalAPI.IsAllowUndoRegistration = false;
                    m_objSelectedLine = DrawAssociatedCurve( m_objMSDataSet, objAddObj, CS, false, m_objMSDataSet.ActiveComponent.GetPane() );
                    GlobalAPI.IsAllowUndoRegistration = NoUndoReg;
                }
			}
			catch
			{}
		}
        /// <summary>
        /// Gives the name the next new line would get, using the same pattern as DrawLine: with a
        /// highest LinkID of 4, it is ResWinComponents.txLine followed by " 5".
        /// </summary>
        private string m_szGetName()
        {
            short nLinkID = Convert.ToInt16( MaxLineID() + 1 );

            return string.Format( "{0} {1}", ResWinComponents.txLine, nLinkID );
        }

        /// <summary>
        /// Only time-based components refresh m_objAssociatedCurve from the selected name. For
        /// other types the previous curve stays, and DrawLine still uses it to choose the pane.
        /// </summary>
        private void ddAssociatedCurve_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if( m_objMSDataSet != null )
                    if ( m_objMSDataSet.ActiveComponent != null )
                        if (m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.TimeBased)
                            m_objAssociatedCurve = m_objMSDataSet.ActiveComponent.GetCurveItemByName( ddAssociatedCurve.SelectedItem.ToString() );
            }
            catch
            {}
        }

        #region Events
        /// <summary>
        /// Refills both lists. When Tag is an XElement with an AdditionalObject child, index 0 is
        /// selected first and then the line named in its "Name" attribute; a Tag of another type is
        /// swallowed by the catch.
        /// </summary>
        private void GlobalAPI_Event_UpdateAddGraphComponents(object sender, object Tag)
        {
            AddCurves2DropDown(m_objZedGraph, ddAssociatedCurve);
            AddGraphicComponents2DropDown();

            if (Tag != null)
            {
                try
                {
                    XElement objGraphVisuEntry = Tag as XElement;
                    ddActiveLine.SelectedIndex = 0;
                    ddActiveLine.SelectedItem = Config.GetStringXMLProperty(objGraphVisuEntry.Element("AdditionalObject"), "Name");
                }
                catch (Exception)
                {}
            }
        }

        /// <summary>
        /// With no active component, or one that is neither time-based nor an XY diagram, the panel
        /// is disabled. When no chart is known yet, it is taken from the component and the panel is
        /// enabled with refilled lists, or disabled with cleared lists when the component has no
        /// chart. Otherwise the panel is enabled and the lists are kept.
        /// </summary>
        private void m_objMSDataSet_Event_MSDataSetComponentsChanged(object sender)
        {
            try
            {
                if( m_objMSDataSet.ActiveComponent == null )
                {
                    ChangeEnableStatus( false, false );
                }
                else if( m_objMSDataSet.ActiveComponent.Type != Config.MSDataSetComponents.TimeBased 
                    && m_objMSDataSet.ActiveComponent.Type != Config.MSDataSetComponents.XYDiagram)
                {
                    ChangeEnableStatus( false, false );
                }
                else if( m_objZedGraph == null )
                {
                    if( m_objMSDataSet.ActiveComponent.ZedGraph != null )
                    {
                        m_objZedGraph = m_objMSDataSet.ActiveComponent.ZedGraph;
                        ChangeEnableStatus( true, true );
                    }
                    else
                        ChangeEnableStatus( false, true );
                }
                else
                    ChangeEnableStatus( true, false );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Detaches from the active component's coordinate event before the data set closes, so
        /// later picks do not reach this panel.
        /// </summary>
        private void m_objMSDataSet_Event_PrepareClose(object sender)
        {
            if( m_objMSDataSet != null )
                m_objMSDataSet.ActiveComponent.Event_GetCoordinates
                                -= m_objCorrespondingGraph_Event_GetCoordinates;
        }
        #endregion

        /// <summary>
        /// A sender object that is not an MSDataSet arrives as null, which switches the panel to
        /// the empty state.
        /// </summary>
        private void GlobalAPI_Event_ActiveMSDataSetChanged( object sender, object MSDataSet )
        {
            m_vChangeDataSet(MSDataSet as MSDataSet);
        }
        /// <summary>
        /// Returns early for the same non-null set. Otherwise it moves the item, component and
        /// close subscriptions from the old set to the new one, disables the panel and clears its
        /// lists. It re-enables only when the new set has at least one series and a time-based or
        /// XY active component. The old set's coordinate subscription is left to
        /// m_objMSDataSet_Event_PrepareClose.
        /// </summary>
        private void m_vChangeDataSet( MSDataSet objNewDS )
        {
            // falls keine Änderung vorliegt - früh raus
            if( (m_objMSDataSet == objNewDS) && (objNewDS != null))
                return;

            if( m_objMSDataSet != null )
            {
                m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged( m_objMSDataSet_Event_MSItemsChanged );
                m_objMSDataSet.Event_MSDataSetComponentsChanged -= m_objMSDataSet_Event_MSDataSetComponentsChanged;
                m_objMSDataSet.Event_PrepareClose -= m_objMSDataSet_Event_PrepareClose;
                
                m_objZedGraph = null;
                m_bControlActive = false;
            }

            // With bReinitialize true and bEnable false, both lists are cleared.
            ChangeEnableStatus( false, true );

            if( objNewDS != null )
            {
                objNewDS.Event_MSItemsChanged += new Delegate_MSItemsChanged( m_objMSDataSet_Event_MSItemsChanged );
                
                // ActiveComponent of the new set must be non-null, because it is dereferenced
                // here.
                objNewDS.ActiveComponent.Event_GetCoordinates += m_objCorrespondingGraph_Event_GetCoordinates;
                objNewDS.Event_MSDataSetComponentsChanged += m_objMSDataSet_Event_MSDataSetComponentsChanged;
                objNewDS.Event_PrepareClose += m_objMSDataSet_Event_PrepareClose;
                m_objMSDataSet = objNewDS;
                
                if( objNewDS.GetListOfMsSeries().Count > 0 )
                {
                    if( objNewDS.ActiveComponent.Type == Config.MSDataSetComponents.TimeBased
                        || objNewDS.ActiveComponent.Type == Config.MSDataSetComponents.XYDiagram)
                    {
                        m_objZedGraph = objNewDS.ActiveComponent.ZedGraph;
                        ChangeEnableStatus( true, true );
                    }
                }
            }
            // Also covers a null new set, which leaves the panel disabled with no data set.
            m_objMSDataSet = objNewDS;
        }
        #endregion
        #region private methods
        /// <summary>
        /// With bReinitialize, the lists are refilled when enabling with a known chart and cleared
        /// otherwise. The editors then follow bEnable, and the fill colour follows it only while
        /// fill is checked. Index 0 enables Draw and disables Redraw; any other index, including -1
        /// for no selection, does the reverse.
        /// </summary>
        private void ChangeEnableStatus( bool bEnable, bool bReinitialize )
        {
            if( bReinitialize )
            {
                if( bEnable && m_objZedGraph != null )
                {
                    AddCurves2DropDown( m_objZedGraph, ddAssociatedCurve );
                    AddGraphicComponents2DropDown();

                    // A curve must be selected in the refilled list, or this throws and the
                    // controls below keep their previous state.
                    m_objAssociatedCurve = m_objMSDataSet.ActiveComponent.GetCurveItemByName(ddAssociatedCurve.SelectedItem.ToString());
                }
                else
                {
                    ddAssociatedCurve.Properties.Items.Clear();
                    ddActiveLine.Properties.Items.Clear();
                }
            }

            // Records whether the panel is active; m_objMSDataSet_Event_MSItemsChanged re-enables
            // on "add" only while this is false.
            m_bControlActive = bEnable;

            ddAssociatedCurve.Enabled = bEnable;
            ddActiveLine.Enabled = bEnable;
            btnDeleteLine.Enabled = bEnable;
            ddLineColorOld.Enabled = bEnable;
            cbFill.Enabled = bEnable;

            if( cbFill.Checked )
                ddFillColor.Enabled = bEnable;

            gpStartPoint.Enabled = bEnable;
            gpStopPoint.Enabled = bEnable;

            if( ddActiveLine.SelectedIndex != 0 )
            {
                btnDrawLine.Enabled = false;
                btnRedraw.Enabled = bEnable;
            }
            else
            {
                btnDrawLine.Enabled = bEnable;
                btnRedraw.Enabled = false;
            }

            btnCancel.Enabled = bEnable;
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes only the components container and the base control. Event subscriptions are
            // detached only through m_Dispose.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        #region Code generated by the Windows Form Designer
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineDrawing));
            this.ddAssociatedCurve = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laAssociatedCurve = new DevExpress.XtraEditors.LabelControl();
            this.ddLineStartDate = new DevExpress.XtraEditors.DateEdit();
            this.ddLineStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.ddLineStopDate = new DevExpress.XtraEditors.DateEdit();
            this.ddLineStopTime = new DevExpress.XtraEditors.TimeEdit();
            this.laStartX = new DevExpress.XtraEditors.LabelControl();
            this.laStopX = new DevExpress.XtraEditors.LabelControl();
            this.ddLineColorOld = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnLineStartMouse = new DevExpress.XtraEditors.SimpleButton();
            this.btnLineStopMouse = new DevExpress.XtraEditors.SimpleButton();
            this.btnDrawLine = new DevExpress.XtraEditors.SimpleButton();
            this.laLine = new DevExpress.XtraEditors.LabelControl();
            this.ddActiveLine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.edtStartValue = new DevExpress.XtraEditors.TextEdit();
            this.edtStopValue = new DevExpress.XtraEditors.TextEdit();
            this.laStartY = new DevExpress.XtraEditors.LabelControl();
            this.laStopY = new DevExpress.XtraEditors.LabelControl();
            this.btnRedraw = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteLine = new DevExpress.XtraEditors.SimpleButton();
            this.gpStartPoint = new DevExpress.XtraEditors.GroupControl();
            this.edtStartValueX = new DevExpress.XtraEditors.TextEdit();
            this.gpStopPoint = new DevExpress.XtraEditors.GroupControl();
            this.edtStopValueX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ddFillColor = new DevExpress.XtraEditors.ColorEdit();
            this.cbFill = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociatedCurve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStopDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStopDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineColorOld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpStartPoint)).BeginInit();
            this.gpStartPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartValueX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpStopPoint)).BeginInit();
            this.gpStopPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopValueX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFillColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFill.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ddAssociatedCurve
            // 
            resources.ApplyResources(this.ddAssociatedCurve, "ddAssociatedCurve");
            this.ddAssociatedCurve.Name = "ddAssociatedCurve";
            this.ddAssociatedCurve.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddAssociatedCurve.Properties.Buttons")))});
            this.ddAssociatedCurve.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddAssociatedCurve.SelectedValueChanged += new System.EventHandler(this.ddAssociatedCurve_SelectedValueChanged);
            // 
            // laAssociatedCurve
            // 
            resources.ApplyResources(this.laAssociatedCurve, "laAssociatedCurve");
            this.laAssociatedCurve.Name = "laAssociatedCurve";
            // 
            // ddLineStartDate
            // 
            this.ddLineStartDate.EditValue = null;
            resources.ApplyResources(this.ddLineStartDate, "ddLineStartDate");
            this.ddLineStartDate.Name = "ddLineStartDate";
            this.ddLineStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ddLineStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddLineStartDate.Properties.Buttons")))});
            this.ddLineStartDate.Properties.ShowToday = false;
            this.ddLineStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // ddLineStartTime
            // 
            resources.ApplyResources(this.ddLineStartTime, "ddLineStartTime");
            this.ddLineStartTime.Name = "ddLineStartTime";
            this.ddLineStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // ddLineStopDate
            // 
            this.ddLineStopDate.EditValue = null;
            resources.ApplyResources(this.ddLineStopDate, "ddLineStopDate");
            this.ddLineStopDate.Name = "ddLineStopDate";
            this.ddLineStopDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ddLineStopDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddLineStopDate.Properties.Buttons")))});
            this.ddLineStopDate.Properties.ShowToday = false;
            this.ddLineStopDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // ddLineStopTime
            // 
            resources.ApplyResources(this.ddLineStopTime, "ddLineStopTime");
            this.ddLineStopTime.Name = "ddLineStopTime";
            this.ddLineStopTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // laStartX
            // 
            resources.ApplyResources(this.laStartX, "laStartX");
            this.laStartX.Name = "laStartX";
            // 
            // laStopX
            // 
            resources.ApplyResources(this.laStopX, "laStopX");
            this.laStopX.Name = "laStopX";
            // 
            // ddLineColorOld
            // 
            resources.ApplyResources(this.ddLineColorOld, "ddLineColorOld");
            this.ddLineColorOld.Name = "ddLineColorOld";
            this.ddLineColorOld.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddLineColorOld.Properties.Buttons")))});
            this.ddLineColorOld.EditValueChanged += new System.EventHandler(this.ddLineColor_EditValueChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // btnLineStartMouse
            // 
            resources.ApplyResources(this.btnLineStartMouse, "btnLineStartMouse");
            this.btnLineStartMouse.Name = "btnLineStartMouse";
            this.btnLineStartMouse.Click += new System.EventHandler(this.btnLineStartMouse_Click);
            // 
            // btnLineStopMouse
            // 
            resources.ApplyResources(this.btnLineStopMouse, "btnLineStopMouse");
            this.btnLineStopMouse.Name = "btnLineStopMouse";
            this.btnLineStopMouse.Click += new System.EventHandler(this.btnLineStopMouse_Click);
            // 
            // btnDrawLine
            // 
            resources.ApplyResources(this.btnDrawLine, "btnDrawLine");
            this.btnDrawLine.Name = "btnDrawLine";
            this.btnDrawLine.Click += new System.EventHandler(this.btnDrawLine_Click);
            // 
            // laLine
            // 
            resources.ApplyResources(this.laLine, "laLine");
            this.laLine.Name = "laLine";
            // 
            // ddActiveLine
            // 
            resources.ApplyResources(this.ddActiveLine, "ddActiveLine");
            this.ddActiveLine.Name = "ddActiveLine";
            this.ddActiveLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddActiveLine.Properties.Buttons")))});
            this.ddActiveLine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddActiveLine.SelectedIndexChanged += new System.EventHandler(this.ddActiveLine_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // edtStartValue
            // 
            resources.ApplyResources(this.edtStartValue, "edtStartValue");
            this.edtStartValue.Name = "edtStartValue";
            this.edtStartValue.Properties.Mask.EditMask = resources.GetString("edtStartValue.Properties.Mask.EditMask");
            this.edtStartValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtStartValue.Properties.Mask.MaskType")));
            // 
            // edtStopValue
            // 
            resources.ApplyResources(this.edtStopValue, "edtStopValue");
            this.edtStopValue.Name = "edtStopValue";
            this.edtStopValue.Properties.Mask.EditMask = resources.GetString("edtStopValue.Properties.Mask.EditMask");
            this.edtStopValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtStopValue.Properties.Mask.MaskType")));
            // 
            // laStartY
            // 
            resources.ApplyResources(this.laStartY, "laStartY");
            this.laStartY.Name = "laStartY";
            // 
            // laStopY
            // 
            resources.ApplyResources(this.laStopY, "laStopY");
            this.laStopY.Name = "laStopY";
            // 
            // btnRedraw
            // 
            resources.ApplyResources(this.btnRedraw, "btnRedraw");
            this.btnRedraw.Name = "btnRedraw";
            this.btnRedraw.Click += new System.EventHandler(this.btnRedraw_Click);
            // 
            // btnDeleteLine
            // 
            resources.ApplyResources(this.btnDeleteLine, "btnDeleteLine");
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            // 
            // gpStartPoint
            // 
            this.gpStartPoint.Controls.Add(this.edtStartValueX);
            this.gpStartPoint.Controls.Add(this.ddLineStartDate);
            this.gpStartPoint.Controls.Add(this.ddLineStartTime);
            this.gpStartPoint.Controls.Add(this.btnLineStartMouse);
            this.gpStartPoint.Controls.Add(this.laStartX);
            this.gpStartPoint.Controls.Add(this.laStartY);
            this.gpStartPoint.Controls.Add(this.edtStartValue);
            resources.ApplyResources(this.gpStartPoint, "gpStartPoint");
            this.gpStartPoint.Name = "gpStartPoint";
            // 
            // edtStartValueX
            // 
            resources.ApplyResources(this.edtStartValueX, "edtStartValueX");
            this.edtStartValueX.Name = "edtStartValueX";
            this.edtStartValueX.Properties.Mask.EditMask = resources.GetString("edtStartValueX.Properties.Mask.EditMask");
            this.edtStartValueX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtStartValueX.Properties.Mask.MaskType")));
            // 
            // gpStopPoint
            // 
            this.gpStopPoint.Controls.Add(this.edtStopValueX);
            this.gpStopPoint.Controls.Add(this.ddLineStopDate);
            this.gpStopPoint.Controls.Add(this.ddLineStopTime);
            this.gpStopPoint.Controls.Add(this.btnLineStopMouse);
            this.gpStopPoint.Controls.Add(this.laStopY);
            this.gpStopPoint.Controls.Add(this.edtStopValue);
            this.gpStopPoint.Controls.Add(this.laStopX);
            resources.ApplyResources(this.gpStopPoint, "gpStopPoint");
            this.gpStopPoint.Name = "gpStopPoint";
            // 
            // edtStopValueX
            // 
            resources.ApplyResources(this.edtStopValueX, "edtStopValueX");
            this.edtStopValueX.Name = "edtStopValueX";
            this.edtStopValueX.Properties.Mask.EditMask = resources.GetString("edtStopValueX.Properties.Mask.EditMask");
            this.edtStopValueX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtStopValueX.Properties.Mask.MaskType")));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ddFillColor
            // 
            resources.ApplyResources(this.ddFillColor, "ddFillColor");
            this.ddFillColor.Name = "ddFillColor";
            this.ddFillColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddFillColor.Properties.Buttons")))});
            this.ddFillColor.EditValueChanged += new System.EventHandler(this.ddFillColor_EditValueChanged);
            // 
            // cbFill
            // 
            resources.ApplyResources(this.cbFill, "cbFill");
            this.cbFill.Name = "cbFill";
            this.cbFill.Properties.Caption = resources.GetString("cbFill.Properties.Caption");
            this.cbFill.CheckedChanged += new System.EventHandler(this.cbFill_CheckedChanged);
            // 
            // LineDrawing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbFill);
            this.Controls.Add(this.ddFillColor);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.gpStopPoint);
            this.Controls.Add(this.gpStartPoint);
            this.Controls.Add(this.btnDeleteLine);
            this.Controls.Add(this.btnRedraw);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.laLine);
            this.Controls.Add(this.ddActiveLine);
            this.Controls.Add(this.btnDrawLine);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.ddLineColorOld);
            this.Controls.Add(this.laAssociatedCurve);
            this.Controls.Add(this.ddAssociatedCurve);
            this.Name = "LineDrawing";
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociatedCurve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStopDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStopDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineStopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLineColorOld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpStartPoint)).EndInit();
            this.gpStartPoint.ResumeLayout(false);
            this.gpStartPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartValueX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpStopPoint)).EndInit();
            this.gpStopPoint.ResumeLayout(false);
            this.gpStopPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopValueX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFillColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFill.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
        #endregion
    }
}
