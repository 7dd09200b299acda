/*
 * Keeps the graph's undo history for Y-reference moves, zoom changes, drawn lines and text labels,
 * and replays it. Each Register method builds an UndoAction through NewUndoAction, fills the XML
 * "LastConfig" (before) and "CurrentConfig" (after) sections, and hands it to
 * GlobalAPI.Notify_AddUndoAction. On an undo or redo event, DecodeWSCFromUndoAction first
 * activates the window of the recorded component. HandleUndoRedo then applies LastConfig for undo
 * or CurrentConfig for redo, with undo registration switched off so the replay records no new
 * actions. Pane lookups go through m_cobjGraphPaneObject, which maps pane Guids to GraphPane
 * objects in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using ValdeFen.Utilities;
using ValdeFen.Common;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.Utils.KeyObject;
using ValdeFen.ApplStructure;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using System.Collections;
using ValdeFen.Utils;

using DevExpress.XtraBars;

using DevExpress.XtraEditors.Repository;
using ValdeFen.Utils.UndoAction;

namespace ValdeFen.WinComponents.Graphic
{
    public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
    {
        /// <summary>
        /// Finds the pane that holds a CurveSettings curve or an AddObject by comparing IDs with
        /// the Tag of each item in every pane. Any other argument type, no match, or any exception
        /// gives Guid.Empty. The loops never stop early, so if several panes match, the last one in
        /// PaneList wins.
        /// </summary>
        public Guid GetPaneID(object objCS)
        {
            Guid nCurPaneID = Guid.Empty;
            try
            {
                // These two flags pick which collection is searched and which Tag type is
                // compared: curves by CurveSettings, non-label objects by AddObject in CurveList,
                // labels by AddObject in GraphObjList.
                Boolean bIsCurveSettings = true;
                Boolean bIsLabel = false;
                CurveSettings objCurCS = objCS as CurveSettings;
                AddObject objAO = objCS as AddObject;

                // Past this check exactly one of the two casts is non-null, so objCurCS is set
                // whenever bIsCurveSettings stays true.
                if (objCurCS == null && objAO == null)
                    return nCurPaneID;

                if (objAO != null)
                {
                    bIsCurveSettings = false;
                    // Labels are stored as GraphObj entries, not as curves, so they need the
                    // GraphObjList branch below.
                    if (objAO.Type == Config.WSCurveType.Label)
                        bIsLabel = true;
                }

                

                foreach (GraphPane objCurPane in zedGraphControl1.MasterPane.PaneList)
                {
                    if (!bIsLabel)
                    {
                        foreach (CurveItem objCurCurve in objCurPane.CurveList)
                        {
                            if (bIsCurveSettings)
                            {
                                CurveSettings objCurCurveSettings = objCurCurve.Tag as CurveSettings;
                                if (objCurCurveSettings != null && objCurCurveSettings.ID == objCurCS.ID)
                                    nCurPaneID = (Guid)m_cobjGraphPaneObject.GetKeyForObject1(objCurPane);
                            }
                            else
                            {
                                AddObject objCurAO = objCurCurve.Tag as AddObject;
                                if (objCurAO != null && objCurAO.ID == objAO.ID)
                                    nCurPaneID = (Guid)m_cobjGraphPaneObject.GetKeyForObject1(objCurPane);
                            }

                        }
                    }
                    else
                    {
                        foreach (GraphObj objCurGO in objCurPane.GraphObjList)
                        {
                            AddObject objCurAO = objCurGO.Tag as AddObject;
                            if (objCurAO != null && objCurAO.ID == objAO.ID)
                                nCurPaneID = (Guid)m_cobjGraphPaneObject.GetKeyForObject1(objCurPane);
                        }
                    }
                    
                }
            }
            catch
            { }

            return nCurPaneID;
        }

        /// <summary>
        /// Direct reverse lookup with no try/catch, unlike the overload above. If the lookup
        /// returns null, unboxing it to Guid throws.
        /// </summary>
        public Guid GetPaneID(GraphPane objCurPane)
        {
            return (Guid)m_cobjGraphPaneObject.GetKeyForObject1(objCurPane);
        }

        #region Event-Handler
        /// <summary>
        /// When the dataset is about to close, copies each MSCurves curve's live Y-axis range back
        /// into its CurveSettings, so the settings hold the range shown on screen. Curves of other
        /// types are left alone, and errors are swallowed.
        /// </summary>
        private void m_objMSDataSet_Event_PrepareClose(object sender)
        {
            try
            {
                List<GraphPane> objGP = GetGraphPaneList();
                if (objGP != null && objGP.Count > 0)
                {
                    foreach (GraphPane objCurGP in objGP)
                    {
                        foreach (CurveItem objCurCI in objCurGP.CurveList)
                        {
                            CurveSettings objCurCS = objCurCI.Tag as CurveSettings;
                            if (objCurCS != null && objCurCS.Type == Config.WSCurveType.MSCurves)
                            {
                                // YAxisIndex indexes YAxisList for left-axis curves and Y2AxisList
                                // for curves on the second Y axis. Reading the wrong list would
                                // take another axis's scale.
                                if (!objCurCI.IsY2Axis)
                                {
                                    objCurCS.YMinValue = objCurGP.YAxisList[objCurCI.YAxisIndex].Scale.Min;
                                    objCurCS.YMaxValue = objCurGP.YAxisList[objCurCI.YAxisIndex].Scale.Max;
                                }
                                else
                                {
                                    objCurCS.YMinValue = objCurGP.Y2AxisList[objCurCI.YAxisIndex].Scale.Min;
                                    objCurCS.YMaxValue = objCurGP.Y2AxisList[objCurCI.YAxisIndex].Scale.Max;
                                }
                            }
                                
                        }
                    }
                }
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Inverse of GetPaneID(GraphPane). The direct cast throws if the stored object is not a
        /// GraphPane.
        /// </summary>
        public GraphPane GetPaneByID(Guid nID)
        {
            return (GraphPane)m_cobjGraphPaneObject.GetObject1(nID);
        }



        #region Undo/Redo
        
        /// <summary>
        /// dataset, workspace, wsc are set within the class;
        /// others are set in each detailed function
        /// </summary>
        UndoAction NewUndoAction(UndoType nUndoType)
        {
            // Workspace, container and component IDs come from the dataset's active component, so
            // this must be called while the component being recorded is the active one. Callers
            // fill in PaneID and MSID themselves.
            UndoAction objAction = new UndoAction(nUndoType);
            UndoIDContainer objIDC = new UndoIDContainer();
            objIDC.WorkspaceID = m_objMSDataSet.WorkSpace.ID;
            objIDC.ContainerID = m_objMSDataSet.ActiveComponent.ContainerID;
            objIDC.WSCID = m_objMSDataSet.ActiveComponent.ComponentID;
            objAction.IDContainer = objIDC;

            return objAction;
        }

        /// <summary>
        /// Records a move of the active reference curve's Y range. The ToXMLConfig skeleton must
        /// already hold YMin, YMax and MSID under both LastConfig and CurrentConfig, since the code
        /// only writes their values. MSID is set only when the current curve's Tag is a
        /// CurveSettings.
        /// </summary>
        public void RegisterMoveReferenceStatus4Undo(double fLastYMin, double fLastYMax, double fCurYMin, double fCurYMax)
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.MoveReferenceCurve);
            objUndoAction.IDContainer.PaneID = GetPaneID4ActiveCurve();

            // Both config sections get the same MSID, so undo and redo each find the curve by its
            // ID through GetCurveSettingsByID.
            CurveSettings objCS = m_objCurrentCurve.Tag as CurveSettings;
            if (objCS != null)
                objUndoAction.IDContainer.MSID = objCS.LinkedMS.ID;

            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Element("YMin").Value = Config.ToMeasurementValueString(fLastYMin);
            (objUndoEntry.Element("CurrentConfig")).Element("YMin").Value = Config.ToMeasurementValueString(fCurYMin);
            (objUndoEntry.Element("LastConfig")).Element("YMax").Value = Config.ToMeasurementValueString(fLastYMax);
            (objUndoEntry.Element("CurrentConfig")).Element("YMax").Value = Config.ToMeasurementValueString(fCurYMax);
            (objUndoEntry.Element("LastConfig")).Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();
            (objUndoEntry.Element("CurrentConfig")).Element("MSID").Value = objUndoAction.IDContainer.MSID.ToString();
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }

        /// <summary>
        /// Records a zoom as an X range plus one ZoomState per curve. The "before" X range comes
        /// from the dataset's DisplayStart/DisplayStop, converted to XDate doubles. The "after" X
        /// range is read from the current pane's X axis, and only if that pane resolves.
        /// </summary>
        private void RegisterAllZoomStateChanged()
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.ZoomChanged);
            objUndoAction.IDContainer.PaneID = GetPaneID4ActiveCurve();

            GraphPane objCurPane = m_cobjGraphPaneObject.GetObject1(m_nCurPaneID) as GraphPane;

            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Element("ZoomContainer").Attribute("XMin").Value = Config.ToMeasurementValueString((double)new XDate(m_objMSDataSet.DisplayStart));
            (objUndoEntry.Element("LastConfig")).Element("ZoomContainer").Attribute("XMax").Value = Config.ToMeasurementValueString((double)new XDate(m_objMSDataSet.DisplayStop));
            if (objCurPane != null)
            {
                (objUndoEntry.Element("CurrentConfig")).Element("ZoomContainer").Attribute("XMin").Value = Config.ToMeasurementValueString(objCurPane.XAxis.Scale.Min);
                (objUndoEntry.Element("CurrentConfig")).Element("ZoomContainer").Attribute("XMax").Value = Config.ToMeasurementValueString(objCurPane.XAxis.Scale.Max);
            }

            
            // Must run before the loop below. It shifts each curve of the current pane from
            // YMin/YMaxValue into LastYMin/LastYMax and reads the new axis range, and the loop
            // then stores those two pairs as before and after.
            UpdateZoomState(m_nCurPaneID);

            if (objCurPane != null)
            {
                // Every curve in every pane gets entries, not only the zoomed pane's curves. For
                // curves outside the current pane, the Last and current values are the ones
                // UpdateZoomState did not touch.
                foreach (GraphPane objGraphPane in m_objZedGraph.MasterPane.PaneList)
                {
                    foreach (CurveItem objCI in objGraphPane.CurveList)
                    {
                        CurveSettings objCS = objCI.Tag as CurveSettings;
                        if (objCS != null)
                        {
                            // double.MinValue marks a Last range that was never recorded. Falling
                            // back to the current range makes undo keep that curve's scale as it
                            // is instead of writing the marker onto the axis.
                            if (objCS.LastYMax == double.MinValue || objCS.LastYMin == double.MinValue)
                            {
                                objCS.LastYMax = objCS.YMaxValue;
                                objCS.LastYMin = objCS.YMinValue;
                            }

                            
                            // Each curve adds two ZoomState elements keyed by its measurement's
                            // ID, one to each section. HandleUndoRedo matches them back to curves
                            // by that MSID string.
                            XElement objZoom = UndoAction.GetZoomContainer();

                            objZoom.Attribute("MSID").Value = objCS.LinkedMS.ID.ToString();
                            objZoom.Attribute("YMin").Value = Config.ToMeasurementValueString(objCS.LastYMin);
                            objZoom.Attribute("YMax").Value = Config.ToMeasurementValueString(objCS.LastYMax);
                            (objUndoEntry.Element("LastConfig")).Element("ZoomContainer").Add(objZoom);

                            objZoom = UndoAction.GetZoomContainer();
                            objZoom.Attribute("MSID").Value = objCS.LinkedMS.ID.ToString();
                            objZoom.Attribute("YMin").Value = Config.ToMeasurementValueString(objCS.YMinValue);
                            objZoom.Attribute("YMax").Value = Config.ToMeasurementValueString(objCS.YMaxValue);
                            (objUndoEntry.Element("CurrentConfig")).Element("ZoomContainer").Add(objZoom);
                        }
                    }
                }
            }

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }


        /// <summary>
        /// A new line's definition goes into CurrentConfig. The ID stored there lets HandleUndoRedo
        /// toggle the line: removed if present, added if absent.
        /// </summary>
        public void RegisterDrawLineStatus4Undo(AddObject objLine, Guid nPaneID)
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.DrawLine);
            objUndoAction.IDContainer.PaneID = nPaneID;
            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Add(objLine.LastDefinition);
            (objUndoEntry.Element("CurrentConfig")).Add(objLine.Defintion);

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }

        /// <summary>
        /// Only LastConfig is filled, and CurrentConfig is left empty. HandleUndoRedo relies on
        /// that empty CurrentConfig to recognise a removal.
        /// </summary>
        public void RegisterRemoveLineStatus4Undo(AddObject objLine, Guid nPaneID)
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.RemoveLine);
            objUndoAction.IDContainer.PaneID = nPaneID;
            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Add(objLine.Defintion);

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }

        /// <summary>
        /// Both definitions are stored so that replay can replace the line with either version,
        /// matched by the ID in that definition.
        /// </summary>
        public void RegisterChangeLineStatus4Undo(AddObject objLine, Guid nPaneID)
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.ChangeLine);
            objUndoAction.IDContainer.PaneID = nPaneID;
            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Add(objLine.LastDefinition);
            (objUndoEntry.Element("CurrentConfig")).Add(objLine.Defintion);

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }

        /// <summary>
        /// Same before/after pattern as RegisterDrawLineStatus4Undo, for a text label placed in the
        /// given pane.
        /// </summary>
        public void RegisterPlaceLabelStatus4Undo(AddObject objTextLabel, Guid nPaneID)
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.PlaceLabel);
            objUndoAction.IDContainer.PaneID = nPaneID;
            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Add(objTextLabel.LastDefinition);
            (objUndoEntry.Element("CurrentConfig")).Add(objTextLabel.Defintion);

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }

        /// <summary>
        /// As with line removal, only LastConfig is filled and the empty CurrentConfig marks the
        /// action as a removal.
        /// </summary>
        public void RegisterRemoveLabelStatus4Undo(AddObject objTextLabel, Guid nPaneID)
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.RemoveLabel);
            objUndoAction.IDContainer.PaneID = nPaneID;
            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Add(objTextLabel.Defintion);

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }

        /// <summary>
        /// Before and after label definitions. Replay removes the label by ID and re-adds it from
        /// the chosen definition.
        /// </summary>
        public void RegisterChangeLabelStatus4Undo(AddObject objTextLabel, Guid nPaneID)
        {
            UndoAction objUndoAction = NewUndoAction(UndoType.ChangeLabel);
            objUndoAction.IDContainer.PaneID = nPaneID;
            XElement objUndoEntry = objUndoAction.ToXMLConfig();
            (objUndoEntry.Element("LastConfig")).Add(objTextLabel.LastDefinition);
            (objUndoEntry.Element("CurrentConfig")).Add(objTextLabel.Defintion);

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
        }

        /// <summary>
        /// For each curve in the pane, moves the current Y range into the Last fields, then reloads
        /// the current range from the curve's axis. Example: a curve stored as 0..100 and now
        /// zoomed to 20..50 ends with LastY 0..100 and Y 20..50. Calling it twice without a zoom in
        /// between makes Last equal current.
        /// </summary>
        private void UpdateZoomState(Guid nPaneID)
        {
            GraphPane objCurPane = m_cobjGraphPaneObject.GetObject1(nPaneID) as GraphPane;
            if (objCurPane != null)
            {
                foreach (CurveItem objCurCurve in objCurPane.CurveList)
                {
                    CurveSettings objCS = objCurCurve.Tag as CurveSettings;
                    if (objCS != null)
                    {
                        objCS.LastYMin = objCS.YMinValue;
                        objCS.LastYMax = objCS.YMaxValue;

                        if (!objCurCurve.IsY2Axis)
                        {
                            objCS.YMinValue = objCurPane.YAxisList[objCurCurve.YAxisIndex].Scale.Min;
                            objCS.YMaxValue = objCurPane.YAxisList[objCurCurve.YAxisIndex].Scale.Max;
                        }
                        else
                        {
                            objCS.YMinValue = objCurPane.Y2AxisList[objCurCurve.YAxisIndex].Scale.Min;
                            objCS.YMaxValue = objCurPane.Y2AxisList[objCurCurve.YAxisIndex].Scale.Max;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the pane of the curve named in the ribbon's active-measurement editor, looked
        /// up on the dataset's active component rather than on this instance. Returns Guid.Empty
        /// when the active component is not a graphic component.
        /// </summary>
        private Guid GetPaneID4ActiveCurve()
        {
            Guid nPaneID = Guid.Empty;
            if (m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicComponents)
            {
                CurveItem objCI = m_objMSDataSet.ActiveComponent.GetCurveItemByName(BaseComp.Menu.rbbeActiveMS.EditValue.ToString());
                CurveSettings objCS = objCI.Tag as CurveSettings;

                nPaneID = ((GraphicPlot)m_objMSDataSet.ActiveComponent).GetPaneID(objCS);
            }

            return nPaneID;
        }

        /// <summary>
        /// Redo entry point. It brings the recorded component's window forward, points the active
        /// graphic component at the recorded pane, then lets HandleUndoRedo apply CurrentConfig.
        /// All exceptions are swallowed.
        /// </summary>
        void GlobalAPI_Event_DoRedo(UndoAction objUndoAction)
        {
            if (objUndoAction == null)
                return;

            try
            {
                DecodeWSCFromUndoAction(objUndoAction);

                if (m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicComponents)
                {
                    // An empty PaneID, as in actions not tied to a pane, leaves the active
                    // component's pane selection as it is.
                    if (objUndoAction.IDContainer.PaneID != Guid.Empty)
                        ((GraphicPlot)m_objMSDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;
                }

                HandleUndoRedo(objUndoAction, "Redo");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Undo counterpart of the redo handler above. It does the same activation and pane
        /// selection, but HandleUndoRedo restores LastConfig.
        /// </summary>
        void GlobalAPI_Event_DoUndo(UndoAction objUndoAction)
        {
            if (objUndoAction == null)
                return;

            try
            {
                DecodeWSCFromUndoAction(objUndoAction);

                if (m_objMSDataSet.ActiveComponent.Type == Config.MSDataSetComponents.GraphicComponents)
                {
                    if (objUndoAction.IDContainer.PaneID != Guid.Empty)
                        ((GraphicPlot)m_objMSDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;
                }

                HandleUndoRedo(objUndoAction, "Undo"); 
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies one side of an undo entry to this component. Actions recorded for another
        /// component or workspace are ignored. The direction string must be exactly "Undo"
        /// (LastConfig) or "Redo" (CurrentConfig), and anything else does nothing.
        /// </summary>
        void HandleUndoRedo(UndoAction objUndoAction, string szDirection)
        {
            if (objUndoAction.IDContainer.WSCID != m_nComponentID || objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID)
                return;

            XElement objConfig;
            if (szDirection == "Undo")
                objConfig = objUndoAction.LastConfig;
            else if (szDirection == "Redo")
                objConfig = objUndoAction.CurrentConfig;
            else
                return;

            if (objUndoAction.IDContainer.WSCID != m_nComponentID)
                return;
            if (objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID)
                return;
            // Switches the dataset to the recorded container first, so the container ID used in
            // the lookups below refers to the active container.
            if (objUndoAction.IDContainer.ContainerID != m_objMSDataSet.ActiveContainer)
                m_objMSDataSet.ActiveContainer = objUndoAction.IDContainer.ContainerID;

            CurveSettings objCS = null;
            // Replaying calls the same code paths that normally register undo actions. Turning
            // registration off keeps the replay from pushing new entries, and the finally block
            // turns it back on even after an early return or an exception inside the switch.
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
            try
            {
            switch (objUndoAction.Type)
            {
                case UndoType.MoveReferenceCurve:
                    // MSID is parsed as Int16, and a missing curve ends the replay silently. The
                    // ribbon's active measurement is switched to this curve before its Y scale is
                    // reapplied.
                    objCS = m_objMSDataSet.GetCurveSettingsByID(Int16.Parse(objConfig.Element("MSID").Value), objUndoAction.IDContainer.ContainerID);
                    if (objCS == null)
                        return;
                    BaseComp.Menu.rbbeActiveMS.EditValue = objCS.Name;

                    double fYMin = Config.ToDouble(objConfig.Element("YMin").Value);
                    double fYMax = Config.ToDouble(objConfig.Element("YMax").Value);
                    // A stored value equal to double.MaxValue leaves the curve's scaling
                    // unchanged.
                    if (fYMin != double.MaxValue && fYMax != double.MaxValue)
                    {
                        objCS.YMinValue = fYMin;
                        objCS.YMaxValue = fYMax;
                        SetYAxisScaling(objCS, objUndoAction.IDContainer.WorkspaceID);
                    }
                    break;
                // Restores the recorded zoom on every curve that has a ZoomState with its MSID, on
                // every pane. Each such pane gets the shared XMin/XMax, and the curve's own Y axis
                // gets its YMin/YMax. Example: on undo, the curve whose MSID is 5 gets back the
                // range stored as its "before" ZoomState, such as 0..100.
                case UndoType.ZoomChanged:
                    if (objUndoAction.IDContainer.PaneID != Guid.Empty)
                    {
                        // m_nCurPaneID is set before anything is redrawn, so later zoom
                        // registration uses the restored pane.
                        m_nCurPaneID = objUndoAction.IDContainer.PaneID;

                        GraphPane objCurPane = m_cobjGraphPaneObject.GetObject1(m_nCurPaneID) as GraphPane;
                        if (objCurPane != null)
                        {
                            foreach (GraphPane objGraphPane in zedGraphControl1.MasterPane.PaneList)
                            {
                                foreach (CurveItem objCI in objGraphPane.CurveList)
                                {
                                    CurveSettings objCurCS = objCI.Tag as CurveSettings;
                                    if (objCurCS != null && objConfig.Element("ZoomContainer") != null 
                                        && (objConfig.Element("ZoomContainer")).Elements("ZoomState").Count() > 0)
                                    {
                                        IEnumerable<XElement> zoom = (from a in (objConfig.Element("ZoomContainer")).Elements("ZoomState") 
                                                                      where a.Attribute("MSID").Value == objCurCS.LinkedMS.ID.ToString() 
                                                                      select a);
                                        if (zoom != null && zoom.Count() > 0)
                                        {
                                            XElement zoomElement = zoom.First<XElement>();

                                            objGraphPane.XAxis.Scale.Min = Config.GetDoubleXMLProperty(objConfig.Element("ZoomContainer"), "XMin");
                                            objGraphPane.XAxis.Scale.Max = Config.GetDoubleXMLProperty(objConfig.Element("ZoomContainer"), "XMax");
                                            if (!objCI.IsY2Axis)
                                            {
                                                objGraphPane.YAxisList[objCI.YAxisIndex].Scale.Min = Config.GetDoubleXMLProperty(zoomElement, "YMin");
                                                objGraphPane.YAxisList[objCI.YAxisIndex].Scale.Max = Config.GetDoubleXMLProperty(zoomElement, "YMax");
                                            }
                                            else
                                            {
                                                objGraphPane.Y2AxisList[objCI.YAxisIndex].Scale.Min = Config.GetDoubleXMLProperty(zoomElement, "YMin");
                                                objGraphPane.Y2AxisList[objCI.YAxisIndex].Scale.Max = Config.GetDoubleXMLProperty(zoomElement, "YMax");
                                            }
                                        }
                                    }
                                }

                                // The date range sent to the dataset comes from the recorded
                                // pane's X axis, not from the pane being iterated. The
                                // notification is sent once per pane, followed by that pane's
                                // AxisChange.
                                DateTime dtTo = ((XDate)objCurPane.XAxis.Scale.Max).DateTime;
                                DateTime dtFrom = ((XDate)objCurPane.XAxis.Scale.Min).DateTime;
                                ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, dtFrom, dtTo);

                                NotifyYAxisUpdate();
                                
                                objGraphPane.AxisChange();
                            }

                            m_objZedGraph.Invalidate();
                        }
                    }
                    break;
                // Reapplies a single measured value. TimePoint is parsed with the application's
                // date format, and the value is pushed as a data-value change with LastValue fixed
                // at 0.
                case UndoType.DeviationChanged:
                    objCS = m_objMSDataSet.GetCurveSettingsByID(Int16.Parse(objConfig.Element("MSID").Value), objUndoAction.IDContainer.ContainerID);
                    if (objCS == null)
                        return;
                    BaseComp.Menu.rbbeActiveMS.EditValue = objCS.Name;

                    DateTime dt = DateTime.Parse(objConfig.Element("TimePoint").Value, Config.DateTimeFormatInfo);
                    double dValue = Config.ToMeasurementValue(objConfig.Element("Value").Value, "Value");
                    ChangedDataValues cdv = new ChangedDataValues(objCS.LinkedMS);
                    cdv.DateTimeStamp = dt;
                    cdv.LastValue = 0;
                    cdv.NewValue = dValue;
                    m_objMSDataSet.Notify_MSDataValueChanged(m_objMSDataSet.ActiveComponent, cdv);

                    // On undo, the save button's state is derived from the undo action itself. On
                    // redo, it is enabled whenever the dataset reports any changed data.
                    if (szDirection == "Undo")
                        BaseComp.Menu.SetStatusSaveButton4Undo(objUndoAction);
                    else if (szDirection == "Redo")
                        BaseComp.Menu.btnSave.Enabled = m_objMSDataSet.IsAnyDataChanged;
                    m_objZedGraph.Invalidate();

                    break;
                // Toggles the line whose ID is in CurrentConfig. On undo it is present and gets
                // removed. On redo it is absent and is re-added from CurrentConfig, which is
                // objConfig here.
                case UndoType.DrawLine:
                    m_nCurPaneID = objUndoAction.IDContainer.PaneID;
                    if (objUndoAction.CurrentConfig != null && objUndoAction.CurrentConfig.Elements().Count() != 0)
                    {
                        Guid nID = new Guid(objUndoAction.CurrentConfig.Element("AdditionalObject").Attribute("ID").Value);
                        if (FindAddObject(nID))
                        {
                            RemoveAddObjectByID(nID);
                            ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, null);
                        }
                        else
                        {
                            AddAddObject(objConfig, m_nCurPaneID);
                            ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, objConfig);
                        }
                    }
                    break;
                // Acts only on entries whose CurrentConfig is empty, as written by
                // RegisterRemoveLineStatus4Undo. On undo the line is absent and is rebuilt from
                // LastConfig. On redo it is present and gets removed again.
                case UndoType.RemoveLine:
                    m_nCurPaneID = objUndoAction.IDContainer.PaneID;
                    if (objUndoAction.LastConfig != null && objUndoAction.CurrentConfig.Elements().Count() == 0)
                    {
                        Guid nID = new Guid(objUndoAction.LastConfig.Element("AdditionalObject").Attribute("ID").Value);
                        if (FindAddObject(nID))
                        {
                            RemoveAddObjectByID(nID);
                            ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, null);
                        }
                        else
                        {
                            AddAddObject(objConfig, objUndoAction.IDContainer.PaneID);
                            ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, objConfig);
                        }
                    }
                    break;
                // Replaces the line with the chosen definition: the previous one on undo, the new
                // one on redo. The ID is taken from that definition, so both sections must carry
                // the same object ID.
                case UndoType.ChangeLine:
                    m_nCurPaneID = objUndoAction.IDContainer.PaneID;
                    Guid objID = new Guid(objConfig.Element("AdditionalObject").Attribute("ID").Value);
                    RemoveAddObjectByID(objID);
                    AddAddObject(objConfig, objUndoAction.IDContainer.PaneID);
                    ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, objConfig);
                    break;

                // Same toggle as DrawLine, but for text objects. The update notification passes
                // null in both branches.
                case UndoType.PlaceLabel:
                    m_nCurPaneID = objUndoAction.IDContainer.PaneID;
                    if (objUndoAction.CurrentConfig != null && objUndoAction.CurrentConfig.Elements().Count() != 0)
                    {
                        Guid nID = new Guid(objUndoAction.CurrentConfig.Element("AdditionalObject").Attribute("ID").Value);
                        if (FindTextObject(nID))
                            RemoveTextObjectByID(nID);
                        else
                            AddTextObject(objConfig, m_nCurPaneID);
                        ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, null);
                    }
                    break;
                // Label version of the RemoveLine handling: the action is recognised by its empty
                // CurrentConfig, and the label is restored from LastConfig or removed by ID.
                case UndoType.RemoveLabel:
                    m_nCurPaneID = objUndoAction.IDContainer.PaneID;
                    if (objUndoAction.LastConfig != null && objUndoAction.CurrentConfig.Elements().Count() == 0)
                    {
                        Guid nID = new Guid(objUndoAction.LastConfig.Element("AdditionalObject").Attribute("ID").Value);
                        if (FindTextObject(nID))
                            RemoveTextObjectByID(nID);
                        else
                            AddTextObject(objConfig, objUndoAction.IDContainer.PaneID);
                        ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, null);
                    }
                    break;
                // Removes the label by the ID in the chosen definition and re-adds it from that
                // same definition.
                case UndoType.ChangeLabel:
                    m_nCurPaneID = objUndoAction.IDContainer.PaneID;
                    RemoveTextObjectByID(new Guid(objConfig.Element("AdditionalObject").Attribute("ID").Value));
                    AddTextObject(objConfig, objUndoAction.IDContainer.PaneID);
                    ValdeFenAPI.GlobalAPI.Notify_UpdateAddGraphComponent(this, null);
                    break;
                // These action types are recorded elsewhere, and this component takes no action on
                // them.
                case UndoType.ScaleChanged:
                    break;
                case UndoType.TextChanged:
                    break;
                case UndoType.FormDataImported:
                    break;
                case UndoType.SurveyDataImported:
                    break;
                case UndoType.DataImport:
                    break;
                case UndoType.DataChanged:
                    break;
                case UndoType.PDADataConfiguration:
                    break;
                case UndoType.GraphAddObject:
                    break;
            }
            }
            finally
            {
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
            }
        }

        /// <summary>
        /// Resolves workspace, then container, then component from the action's IDs and activates
        /// that component's window. It returns silently at the first level that cannot be found,
        /// leaving the current window active. The undo/redo handlers then read the dataset's
        /// ActiveComponent, which this activation is meant to select.
        /// </summary>
        void DecodeWSCFromUndoAction(UndoAction objUndoAction)
        {
            if (m_objMSDataSet == null)
                return;
            MSDataSet objMSDS = BaseComp.Menu.GetMSDataSetByID(objUndoAction.IDContainer.WorkspaceID);

            if (objMSDS == null)
                return;

            WCContainer objWC = objMSDS.GetWCContainer(objUndoAction.IDContainer.ContainerID);
            if (objWC == null)
                return;

            WorkspaceComponent objWSC = objWC.GetCompByID(objUndoAction.IDContainer.WSCID);
            if (objWSC == null)
                return;

            BaseComp.Menu.ActivateWindowByWSC(objWSC);
        }
        #endregion
    }
}
