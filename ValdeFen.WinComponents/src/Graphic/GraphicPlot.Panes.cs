/*
 * Manages the panes of a ZedGraph plot and the curves in them for one working component. Panes
 * live in m_cobjGraphPaneObject keyed by Guid, and the MasterPane of zedGraphControl1 is rebuilt
 * from that store in index order whenever a pane is added or removed. m_nCurPaneID names the pane
 * that creation and removal act on. Curves are found through their Tag, which holds a
 * CurveSettings or an AddObject wrapping one, so lookups by object, name, ID or LinkID scan every
 * curve of every pane. Event handlers insert points, rescale axes and re-place rules and
 * selections, and most swallow any exception.
 */
namespace ValdeFen.WinComponents.Graphic
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Linq;
    using System.Xml.Linq;

    // DevExpress    
    using DevExpress.XtraBars;

    // ValdeFen
    using ValdeFen.Utilities;
    using ValdeFen.Common;
    using static ValdeFen.Common.Config;
    using ValdeFen.ApplStructure;
    using static ValdeFen.ApplStructure.ValdeFenAPI;
    using ValdeFen.Utils;
    using ValdeFen.Utils.KeyObject;

    // ZedGraph
    using ZedGraph;
    using BarItem = ZedGraph.BarItem;
    using FillType = ZedGraph.FillType;

    #endregion

    public partial class GraphicPlot : BaseWorkingComponent, IWorkingComponent
    {
        #region Methods
        #region Public

        #region Helper Methods
        /// <summary>
        /// Finds the axis of the curve whose Tag is this very CurveSettings object (reference
        /// comparison), searching only the pane that GetPaneByCurveSettings returns. The result is
        /// an object because it comes from either Y2AxisList or YAxisList, chosen by IsY2Axis and
        /// indexed by YAxisIndex. It is null when no pane or curve matches.
        /// </summary>
        private object GetYAxisObject(CurveSettings objCS)
        {
            GraphPane objPane = GetPaneByCurveSettings(objCS);

            if (objPane == null)
                return null;

            foreach (CurveItem curve in objPane.CurveList)
            {
                CurveSettings cs = curve.Tag as CurveSettings;

                if (cs == objCS)
                {
                    if (!curve.IsY2Axis)
                        return objPane.YAxisList[curve.YAxisIndex];
                    else
                        return objPane.Y2AxisList[curve.YAxisIndex];
                }
            }

            return null;
        }

        public void UpdateYAxisOptions(CurveSettings objCS)
        {
            try
            {
                // AxisChange runs before Invalidate so the repaint uses the recomputed scales. Any
                // exception from these steps is swallowed.
                SetDefaultYAxis(this.GetYAxisObject(objCS), objCS.doShowTitle, objCS.doShowAxis);
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Smallest first X over all curves of all panes, as an XDate double. It starts from XDate
        /// of DateTime.MaxValue so any real point is smaller, and with no panes that start value is
        /// returned unchanged. Only Points[0] is read, which relies on each curve's points being in
        /// ascending X as InsertPointPair keeps them.
        /// </summary>
        private double MinXValue()
        {
            XDate xDate = new XDate(DateTime.MaxValue);
            double fXMin = (double)xDate;

            try
            {
                List<GraphPane> cobjGraphPaneList = new List<GraphPane>();

                foreach (Guid nKey in m_cobjGraphPaneObject.KeyObjectList.Keys)
                    cobjGraphPaneList.Add(m_cobjGraphPaneObject.GetObject1(nKey) as GraphPane);

                if (cobjGraphPaneList == null || cobjGraphPaneList.Count == 0)
                    return fXMin;


                // An exception here, such as from a curve with no points, leaves the loops and
                // returns the minimum found so far.
                foreach (GraphPane cobjPane in cobjGraphPaneList)
                    foreach (CurveItem cobjCurve in cobjPane.CurveList)
                        if (cobjCurve.Points[0].X < fXMin)
                            fXMin = cobjCurve.Points[0].X;
            }
            catch { }

            return fXMin;
        }

        /// <summary>
        /// Mirror of MinXValue. It starts from XDate of DateTime.MinValue and reads only each
        /// curve's last point as its largest X.
        /// </summary>
        private double MaxXValue()
        {
            XDate xDate = new XDate(DateTime.MinValue);
            double fXMax = (double)xDate;

            try
            {
                List<GraphPane> cobjGraphPaneList = new List<GraphPane>();

                foreach (Guid nKey in m_cobjGraphPaneObject.KeyObjectList.Keys)
                    cobjGraphPaneList.Add(m_cobjGraphPaneObject.GetObject1(nKey) as GraphPane);

                if (cobjGraphPaneList == null || cobjGraphPaneList.Count == 0)
                    return fXMax;

                foreach (GraphPane cobjPane in cobjGraphPaneList)
                    foreach (CurveItem cobjCurve in cobjPane.CurveList)
                        if (cobjCurve.Points[cobjCurve.Points.Count - 1].X > fXMax)
                            fXMax = cobjCurve.Points[cobjCurve.Points.Count - 1].X;
            }
            catch { }

            return fXMax;
        }

        /// <summary>
        /// Calls bw, when it is not null, with the current m_nMouseAction added to the coordinates.
        /// An ErrorException is reported with its own SysMessage, and any other exception as a
        /// Level2 message wrapping it.
        /// </summary>
        public void Notify_GetCoordinates(object sender, CurveSettings activeCS, double fX, double fY, GraphPane objCurPane)
        {
            try
            {
                if (bw != null)
                    bw(sender, activeCS, m_nMouseAction, fX, fY, objCurPane);
            }
            catch (ValdeFen.Common.ErrorException e)
            {
                GlobalAPI.Notify_Message(this, e.SysMessage);
            }
            catch (Exception ex)
            {
                GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Level2, MsgCategory.Category4, MsgAccess.Access1, ResMessages.erAllDataSetClosed, ex));
            }
        }

        /// <summary>
        /// Returns the first curve whose Tag is a CurveSettings with this name, in pane-store order
        /// and then curve order. Tags that are AddObject are not unwrapped here, unlike in
        /// GetCurveSettingsByID. Returns null when nothing matches or an exception occurs.
        /// </summary>
        public CurveSettings GetCurveSettingsByName(string szCurveName)
        {
            try
            {
                List<GraphPane> cobjGraphPaneList = GetGraphPaneList();
                if (cobjGraphPaneList == null || cobjGraphPaneList.Count == 0)
                    return null;

                foreach (GraphPane cobjPane in cobjGraphPaneList)
                    foreach (CurveItem cobjCurve in cobjPane.CurveList)
                    {
                        CurveSettings cobjCS = cobjCurve.Tag as CurveSettings;

                        if (cobjCS != null && cobjCS.Name == szCurveName)
                            return cobjCS;
                    }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Matches by ID and also unwraps AddObject tags, so wrapped curve settings are found as
        /// well. Returns null when nothing matches or an exception occurs.
        /// </summary>
        public CurveSettings GetCurveSettingsByID(Guid nID)
        {
            try
            {
                List<GraphPane> cobjGraphPaneList = GetGraphPaneList();
                if (cobjGraphPaneList.Count == 0)
                    return null;

                foreach (GraphPane cobjPane in cobjGraphPaneList)
                    foreach (CurveItem cobjCurve in cobjPane.CurveList)
                    {
                        CurveSettings cobjCS = cobjCurve.Tag as CurveSettings;

                        if (cobjCS == null)
                        {
                            AddObject objAddObject = cobjCurve.Tag as AddObject;

                            if (objAddObject != null)
                                cobjCS = objAddObject.AddClassObject as CurveSettings;
                        }

                        if (cobjCS != null && cobjCS.ID == nID)
                            return cobjCS;
                    }
            }
            catch { }

            return null;
        }
        #endregion

        #region Events

        /// <summary>
        /// Applies one changed value from the data set to the curves showing that series. Only
        /// senders in the same container or the same workspace are handled, and a sender that is
        /// not an IWorkingComponent ends in the catch. The series ID is turned into the container's
        /// column name, and curves whose CurveSettings.Name equals it receive the value.
        /// </summary>
        private void m_objMSDataSet_Event_MSDataValueChanged(object sender, ChangedDataValues objChangedValue)
        {
            try
            {
                if (sender == null)
                    return;

                if (((IWorkingComponent)sender).ContainerID == m_nContainerID || ((IWorkingComponent)sender).WorkspaceDataSet.WorkSpace.ID == m_objMSDataSet.WorkSpace.ID)
                {

                    // NewValue to Graph/Track

                    string szColumnName = m_objMSDataSet.GetColumnNameByMSID((short)objChangedValue.MSID, this.m_nContainerID);
                    WCContainer objContainer = m_objMSDataSet.GetWCContainer(this.m_nContainerID);

                    List<GraphPane> cobjGraphPaneList = new List<GraphPane>();

                    foreach (Guid nKey in m_cobjGraphPaneObject.KeyObjectList.Keys)
                        cobjGraphPaneList.Add(m_cobjGraphPaneObject.GetObject1(nKey) as GraphPane);

                    // No panes means there is nothing to draw the value on, so the rule update
                    // below is skipped too.
                    if (cobjGraphPaneList.Count == 0)
                        return;

                    foreach (GraphPane cobjPane in cobjGraphPaneList)
                    {
                        foreach (CurveItem cobjCurve in cobjPane.CurveList)
                        {
                            CurveSettings cobjCS = cobjCurve.Tag as CurveSettings;

                            if (cobjCS != null && cobjCS.Name == szColumnName)
                            {
                                objChangedValue.DateTimeStamp.Subtract(cobjCS.LinkedMS.Start);
                                // A point's X is the XDate double of its timestamp, and an exact
                                // equality test decides whether that moment is already plotted.
                                double fSearchPoint = (double)new XDate(objChangedValue.DateTimeStamp);



                                var matches = from a in (PointPairList)cobjCurve.Points
                                              where a.X == fSearchPoint
                                              select a;

                                // For a new X the Y is the raw value converted by the series
                                // unit's GetVisualValue, and InsertPointPair with -1 places the
                                // point in X order. A point already at that X is only looked up,
                                // and its Y is not updated. The pane's Y axis is then set again
                                // through SetYAxis when the container exists.
                                PointPair item = null;

                                // Neuer X-Wert 
                                //------------------------------------------------------------------------------
                                if (matches == null || matches.Count() == 0) // Noch nicht im Plot enthalten
                                {
                                    item = new PointPair((double)new XDate(objChangedValue.DateTimeStamp), cobjCS.LinkedMS.Unit.GetVisualValue(objChangedValue.NewValue));

                                    InsertPointPair(cobjCurve, item, -1);
                                }
                                else // Bereits im Plot enthalten
                                    item = matches.First();
                                //------------------------------------------------------------------------------  
                                XDate objCurCurveStampDate = new XDate(objChangedValue.DateTimeStamp);

                                /// Dynamische Skalierung auf Fensterbreite    

                                if (objCurCurveStampDate.DateTime == objChangedValue.DateTimeStamp && objContainer != null)
                                    SetYAxis(objContainer.IsFixedYAxis, m_objMSDataSet.WorkSpace.ID, cobjPane);
                            }
                        }
                    }

                    // While rules are shown they are rebuilt after every value. A rule X that is
                    // not inside (DisplayStart, DisplayStop] is moved to the middle; for a start
                    // of 10.0 and a stop of 12.0 it becomes 11.0.
                    if (this.m_bIsRuleActive == true)
                    {
                        //------------------------------------------------------
                        // Regelpositionen auf neue X-Koordinaten aktualisieren
                        //------------------------------------------------------

                        XDate objXDateMS1 = new XDate(m_objMSDataSet.DisplayStart);
                        XDate objXDateMS2 = new XDate(m_objMSDataSet.DisplayStop);

                        if (m_fXRulePosition <= (double)objXDateMS1 || m_fXRulePosition > (double)objXDateMS2)
                        {
                            m_fXRulePosition = ((double)objXDateMS1) + (((double)objXDateMS2) - ((double)objXDateMS1)) / 2;
                        }

                        // The position is saved before RemoveAllRules and applied with
                        // SetRulePosition once the rules are recreated.
                        double fXSave = m_fXRulePosition;

                        RemoveAllRules();

                        GlobalAPI_Event_RuleStatusChanged(true, m_objMSDataSet.WorkSpace.ID);
                        SetRulePosition(fXSave);

                        RefreshAllRulePositions();
                        zedGraphControl1.Invalidate();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the CurveSettings a curve Tag carries, either directly or as the AddClassObject
        /// of an AddObject. Returns null for any other value, including null.
        /// </summary>
        public static CurveSettings GetCurveSettings(object objCurve)
        {
            CurveSettings objCS = null;

            try
            {
                objCS = objCurve as CurveSettings;

                if (objCS == null)
                {
                    AddObject objAddObject = objCurve as AddObject;
                    if (objAddObject != null)
                        objCS = objAddObject.AddClassObject as CurveSettings;
                }
            }
            catch { }

            return objCS;
        }

        /// <summary>
        /// Inserts objPair into a clone of the curve's points, before the first point with a larger
        /// X, so an equal X goes after the existing ones. The clone then replaces the curve's point
        /// list. For X values 1, 3 and 5, a new X of 3 gets index 2, giving 1, 3, 3, 5. Any nIndex
        /// other than -1 inserts nothing and is returned as given.
        /// </summary>
        private int InsertPointPair(CurveItem objCurve, PointPair objPair, int nIndex)
        {
            PointPairList pairs = ((PointPairList)objCurve.Points).Clone();
            if (nIndex == -1)
            {
                nIndex = 0;
                foreach (PointPair cur in pairs)
                {
                    if (cur.X > objPair.X)
                        break;
                    else
                        nIndex++;
                }
                pairs.Insert(nIndex, objPair);
                objCurve.Points = pairs;
            }
            return nIndex;
        }

        /// <summary>
        /// Sets one bound of the curve's axis. MaxValueLR and MaxValueUL set Max, MinValueLL and
        /// MinValueUR set Min, and other values change nothing. YAxis is tried before Y2Axis, and
        /// then the scales are recomputed, the control is repainted and UpdateCurveScaling runs.
        /// </summary>
        private void m_objMSDataSet_Event_AxisRangeChanged(object sender, CurveSettings objCS, AxisValues nAxisValue, double fNewValue)
        {
            try
            {
                object objAxis = this.GetYAxisObject(objCS);

                // Y-Axis
                YAxis objYAxis = objAxis as YAxis;
                if (objYAxis != null)
                {
                    if (nAxisValue == AxisValues.MaxValueLR || nAxisValue == AxisValues.MaxValueUL)
                        objYAxis.Scale.Max = fNewValue;
                    else if (nAxisValue == AxisValues.MinValueLL || nAxisValue == AxisValues.MinValueUR)
                        objYAxis.Scale.Min = fNewValue;
                }
                else
                {
                    Y2Axis objY2Axis = objAxis as Y2Axis;
                    if (objY2Axis != null)
                    {
                        if (nAxisValue == AxisValues.MaxValueLR || nAxisValue == AxisValues.MaxValueUL)
                            objY2Axis.Scale.Max = fNewValue;
                        else if (nAxisValue == AxisValues.MinValueLL || nAxisValue == AxisValues.MinValueUR)
                            objY2Axis.Scale.Min = fNewValue;
                    }
                }


                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
                this.UpdateCurveScaling();
            }
            catch { }
        }

        /// <summary>
        /// Gives every curve that shares the LinkID of objActiveCS, on any pane, the same Y range
        /// on its own axis, so linked curves on different panes scale together. AxisChange and
        /// Invalidate run once for each matching curve.
        /// </summary>
        private void GlobalAPI_Event_UpdateYAxisRange(object sender, CurveSettings objActiveCS, double fYMax, double fYMin)
        {
            try
            {
                foreach (GraphPane objCurPane in this.zedGraphControl1.MasterPane.PaneList)
                {
                    foreach (CurveItem curve in objCurPane.CurveList)
                    {
                        CurveSettings cs = curve.Tag as CurveSettings;

                        if (cs != null)
                            if (cs.LinkID == objActiveCS.LinkID)
                            {
                                if (curve.IsY2Axis)
                                {
                                    objCurPane.Y2AxisList[curve.YAxisIndex].Scale.Min = fYMin;
                                    objCurPane.Y2AxisList[curve.YAxisIndex].Scale.Max = fYMax;
                                }
                                else
                                {
                                    objCurPane.YAxisList[curve.YAxisIndex].Scale.Min = fYMin;
                                    objCurPane.YAxisList[curve.YAxisIndex].Scale.Max = fYMax;
                                }

                                zedGraphControl1.AxisChange();
                                zedGraphControl1.Invalidate();
                            }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Takes the active curve only from other senders; a change this component raised itself is
        /// ignored.
        /// </summary>
        private void GlobalAPI_Event_SelectedCurveChanged(object sender, CurveSettings objCurveSettings)
        {
            if (sender != this)
                m_objActiveCS = objCurveSettings;
        }

        /// <summary>
        /// Replaces the curve tagged with objCS by a new BarItem or LineItem built from the same
        /// points and from the colours, width and ConnectingPoints of objCS. It keeps the curve's
        /// axis side and index. Any other visualization type leaves the curve as it is.
        /// </summary>
        public void ChangeLineType(CurveSettings objCS, VisualizationType nVisualizationType)
        {
            try
            {
                CurveItem itemNew = null;
                CurveItem itemOld = null;

                foreach (GraphPane objPane in this.zedGraphControl1.MasterPane.PaneList)
                {
                    foreach (CurveItem objCurve in objPane.CurveList)
                    {
                        CurveSettings cs = objCurve.Tag as CurveSettings;

                        // A null objCS ends the method at the first curve it meets.
                        if (objCS == null)
                            return;

                        if (cs == objCS)
                        {
                            itemOld = objCurve;

                            if (nVisualizationType == VisualizationType.Bar)
                            {
                                // For bars, ConnectingPoints controls the border; for lines it
                                // controls the connecting line.
                                itemNew = new BarItem(objCS.Name, itemOld.Points, objCS.LineColor);
                                ((BarItem)itemNew).Bar.Border.Color = objCS.LineColor;
                                ((BarItem)itemNew).Bar.Fill.Color = objCS.LineColor;
                                ((BarItem)itemNew).Bar.Fill.Type = FillType.Solid;

                                ((BarItem)itemNew).IsSelectable = false;
                                ((BarItem)itemNew).Bar.Border.Width = (float)objCS.Width;
                                ((BarItem)itemNew).Bar.Border.IsVisible = objCS.ConnectingPoints;
                                ((BarItem)itemNew).Tag = objCS;

                                itemNew.IsY2Axis = itemOld.IsY2Axis;
                                itemNew.YAxisIndex = itemOld.YAxisIndex;
                            }
                            else if (nVisualizationType == VisualizationType.Line)
                            {
                                itemNew = new LineItem(objCS.Name, itemOld.Points, objCS.LineColor, objCS.Marker);
                                ((LineItem)itemNew).Symbol.Fill.Color = objCS.LineColor;
                                ((LineItem)itemNew).Symbol.Fill.Type = FillType.Solid;

                                ((LineItem)itemNew).Line.Fill.Color = objCS.FillColor;
                                ((LineItem)itemNew).Line.Fill.Type = objCS.FillType;

                                ((LineItem)itemNew).IsSelectable = false;
                                ((LineItem)itemNew).Line.Width = (float)objCS.Width;
                                ((LineItem)itemNew).Line.IsVisible = objCS.ConnectingPoints;
                                ((LineItem)itemNew).Tag = objCS;

                                itemNew.IsY2Axis = itemOld.IsY2Axis;
                                itemNew.YAxisIndex = itemOld.YAxisIndex;
                            }
                        }
                    }

                    // The swap waits until the pane's curves have been enumerated, because a List
                    // cannot be changed during foreach. The new curve goes to the end of
                    // CurveList, and the series' VisualizationType is updated to match.
                    if (itemOld != null && itemNew != null)
                    {
                        objPane.CurveList.Remove(itemOld);
                        objPane.CurveList.Add(itemNew);

                        objCS.LinkedMS.VisualizationType = nVisualizationType;

                        this.zedGraphControl1.Invalidate();

                        itemOld = null;
                        itemNew = null;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region XML IO
        /// <summary>
        /// Skeleton of the component's XML entry: a WorkingComponent element with empty Type and
        /// Name attributes that GetCurrentXMLConfig fills.
        /// </summary>
        public XElement GetEmptyXMLConfig()
        {
            // Element
            XElement objElement = new XElement("WorkingComponent");

            //-----------------
            // Attribute

            //-------
            // A1
            objElement.Add(new XAttribute("Type", string.Empty));

            //-------
            // A2
            objElement.Add(new XAttribute("Name", string.Empty));

            return objElement;
        }

        public XElement GetCurrentXMLConfig()
        {
            // Type becomes GraphicObject and Name the control's Name.
            XElement objElement = this.GetEmptyXMLConfig();

            //-------
            // A1
            objElement.Attribute("Type").Value = MSDataSetComponents.GraphicObject.ToString();

            //-------
            // A2
            objElement.Attribute("Name").Value = this.Name;

            return objElement;
        }

        /// <summary>
        /// Writes the pane layout as one GraphPane element per pane, in index order, each with the
        /// store index. CurveLink children are written for curves of type Link, for curves tagged
        /// by an AddObject (with that object's Type), and for text objects tagged by an AddObject
        /// (Type LinkRule). Curves whose CurveSettings has another type are left out.
        /// </summary>
        private XElement GetGraphPaneConstellationAsXML()
        {
            XElement objElement = new XElement("PaneContainer");

            List<object> cobjGraphPanes = this.m_cobjGraphPaneObject.GetKeyListOrderedByIndex();
            // With no key list the container is returned empty.
            if (cobjGraphPanes == null)
                return objElement;

            foreach (Guid cobjKey in cobjGraphPanes)
            {
                // The key's store entry supplies the Index written to the Index attribute.
                ObjectClass cobjLink = this.m_cobjGraphPaneObject.KeyObjectList[cobjKey] as ObjectClass;

                GraphPane cobjGraphPane = this.m_cobjGraphPaneObject.GetObject1(cobjKey) as GraphPane;
                if (cobjGraphPane != null)
                {
                    XElement bufgraphpane = new XElement("GraphPane");
                    bufgraphpane.Add(new XAttribute("Index", cobjLink.Index.ToString()));

                    // CurveLinks
                    foreach (CurveItem cobjCurveItem in cobjGraphPane.CurveList)
                    {
                        CurveSettings cobjCurveSettings = cobjCurveItem.Tag as CurveSettings;
                        if (cobjCurveSettings != null)
                        {
                            if (cobjCurveSettings.Type == WSCurveType.Link)
                            {
                                XElement bufcurvelink = new XElement("CurveLink");
                                bufcurvelink.Add(new XAttribute("ID", cobjCurveSettings.ID.ToString()));
                                bufcurvelink.Add(new XAttribute("Type", WSCurveType.Link.ToString()));

                                bufgraphpane.Add(bufcurvelink);
                            }
                        }
                        else
                        {
                            AddObject cobjCurveGraphicItem = cobjCurveItem.Tag as AddObject;

                            if (cobjCurveGraphicItem != null)
                            {
                                XElement bufcurvelink = new XElement("CurveLink");
                                bufcurvelink.Add(new XAttribute("ID", cobjCurveGraphicItem.ID.ToString()));
                                bufcurvelink.Add(new XAttribute("Type", cobjCurveGraphicItem.Type));
                                bufgraphpane.Add(bufcurvelink);
                            }
                        }
                    }

                    // GraphObjList 
                    foreach (GraphObj graphobj in cobjGraphPane.GraphObjList)
                    {
                        TextObj text = graphobj as TextObj;
                        if (text != null)
                        {
                            AddObject cobjRuleCSID = text.Tag as AddObject;

                            if (cobjRuleCSID != null)
                            {
                                XElement buf_cobjRuleCSID = new XElement("CurveLink");
                                buf_cobjRuleCSID.Add(new XAttribute("ID", cobjRuleCSID.ID.ToString()));
                                buf_cobjRuleCSID.Add(new XAttribute("Type", WSCurveType.LinkRule));
                                bufgraphpane.Add(buf_cobjRuleCSID);
                            }
                        }
                    }
                    // Wenn es keine verlinkten Kurven gibt: Pane wird nicht angelegt.
                    if (bufgraphpane.Elements("CurveLink").Count() > 0)
                        objElement.Add(bufgraphpane);
                }
            }

            return objElement;
        }
        #endregion

        #region Setup

        #region Pane
        /// <summary>
        /// Creates a pane and registers it in the store under a new Guid, which also becomes
        /// m_nCurPaneID. It hooks the X-axis label formatter and hides the legend. The pane is not
        /// added to the MasterPane here; callers rebuild the MasterPane from the store.
        /// </summary>
        private GraphPane CreateNewPane()
        {
            GraphPane objPane = new GraphPane();

            try
            {
                // GraphPane ID erstellen und anlegen
                Guid nGraphPaneID = m_nCurPaneID = Guid.NewGuid();
                this.m_cobjGraphPaneObject.AddElement(nGraphPaneID, objPane, null);

                // The handler is removed again when the pane is dropped in
                // m_objMSDataSet_Event_RemoveGraphPane.
                objPane.XAxis.ScaleFormatEvent += XAxis_ScaleFormatEvent;
                objPane.Legend.IsVisible = false; // Keine Anzeige eines Labels
            }
            catch { }

            return objPane;
        }

        /// <summary>
        /// Rebuilds the MasterPane from the store in index order and stacks the panes in one
        /// column. With no panes the list is left empty and no layout is applied.
        /// </summary>
        public void RedrawMasterPane()
        {
            try
            {
                List<object> cobjGraphPaneList = m_cobjGraphPaneObject.GetKeyListOrderedByIndex();

                MasterPane objMasterPane = zedGraphControl1.MasterPane;
                objMasterPane.PaneList.Clear();

                // Neue Panes hinzufügen
                if (cobjGraphPaneList != null && cobjGraphPaneList.Count > 0)
                {
                    foreach (Guid nID in cobjGraphPaneList)
                    {
                        GraphPane objPane = m_cobjGraphPaneObject.GetObject1(nID) as GraphPane;
                        objMasterPane.Add(objPane);
                    }

                    // SetLayout needs a Graphics to measure with, and the using block disposes the
                    // one made here.
                    using (Graphics g = this.CreateGraphics())
                        objMasterPane.SetLayout(g, PaneLayout.ExplicitCol);
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Adds a pane. The mouse mode is first reset to select mode, naming the active curve when
        /// there is one. A new pane is then created, configured and appended, and the MasterPane is
        /// rebuilt from the store. Once the new layout is applied, each pane's rule info is
        /// re-placed and all selections are recreated.
        /// </summary>
        private void m_objMSDataSet_Event_AddGraphPane(object sender)
        {
            try
            {
                // Select-Mode wird in auf die Standardeinstellung gesetzt.
                if (m_nMouseAction != MouseActions.Selectmode)
                {
                    if (m_objActiveCS != null)
                        GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Selectmode, m_objActiveCS.Name);
                    else
                        GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Selectmode, string.Empty);
                }

                // Unlike in the remove handler, the select-curve hint is shown even when select
                // mode was already on.
                GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maSelectCurve);

                MasterPane objMasterPane = zedGraphControl1.MasterPane;
                objMasterPane.PaneList.Clear();

                // Falls ein GraphPane erstellt wird, wird der ID in CurPaneId gemerkt (kommt wichtig wenn Kurven hinzugefügt werden)
                CreateNewPane();

                // Read back through m_nCurPaneID, which CreateNewPane has just set.
                GraphPane cobjCurGraphPane = m_cobjGraphPaneObject.GetObject1(this.m_nCurPaneID) as GraphPane;

                ConfigurePane(cobjCurGraphPane);

                // Neue Panes hinzufügen
                List<object> cobjGraphPanes = m_cobjGraphPaneObject.GetKeyListOrderedByIndex();
                if (cobjGraphPanes != null && cobjGraphPanes.Count > 0)
                {
                    // AxisChange and Invalidate run after each pane is added, not just once.
                    foreach (Guid cobjID in cobjGraphPanes)
                    {
                        objMasterPane.Add(m_cobjGraphPaneObject.GetObject1(cobjID) as GraphPane);
                        zedGraphControl1.Invalidate();
                        zedGraphControl1.AxisChange();
                    }

                    using (Graphics g = this.CreateGraphics())
                        objMasterPane.SetLayout(g, PaneLayout.ExplicitCol);
                }

                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();

                // Rule
                if (m_bIsRuleActive)
                {
                    // Each entry maps a pane ID to the CurveSettings of its rule, whose ID locates
                    // the rule's info text.
                    foreach (Guid nSavePaneID in m_cobjPane2RuleCS.Keys)
                    {
                        CurveSettings cobjCS = m_cobjPane2RuleCS[nSavePaneID] as CurveSettings;

                        if (cobjCS != null)
                            UpdateRuleInfoPosition(nSavePaneID, cobjCS.ID);
                    }
                }

                // Selection
                if (m_bIsSelectionActive)
                {
                    // Selections are removed and added again, not moved, so each pane gets one
                    // matching the new layout.
                    RemoveAllSelections();

                    AddSelection2AllPanes();
                }

                zedGraphControl1.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Removes the current pane. Its series are removed from the data set, then the formatter
        /// is unhooked and the pane is dropped from the store. The first remaining key becomes
        /// current and the MasterPane is rebuilt, or cleared when no pane remains. The pane's rule
        /// entries are removed by its saved ID, the rule infos that remain are re-placed, and the
        /// selection height is adapted.
        /// </summary>
        private void m_objMSDataSet_Event_RemoveGraphPane(object sender)
        {
            try
            {
                // Select-Mode wird in auf die Standardeinstellung gesetzt.
                if (m_nMouseAction != MouseActions.Selectmode)
                {
                    // The select-curve hint is updated only when the mode actually changes here.
                    if (m_objActiveCS != null)
                        GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Selectmode, m_objActiveCS.Name);
                    else
                        GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.Selectmode, string.Empty);

                    GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maSelectCurve);
                }

                // selektierter Pane wird aus dem MasterPane entfernt
                GraphPane objGraphPane = m_cobjGraphPaneObject.GetObject1(this.m_nCurPaneID) as GraphPane;

                if (objGraphPane == null)
                    return;

                // The ID is saved because the pane's rule entry is looked up after the pane has
                // left the store.
                Guid nSaveGraphPaneID = GetPaneID(objGraphPane);

                // Series are collected first and removed afterwards, so RemoveSeries is not called
                // while this CurveList is being enumerated.
                List<MeasurementSeries> cobjMSList = new List<MeasurementSeries>();
                foreach (CurveItem cobjCurve in objGraphPane.CurveList)
                {
                    CurveSettings cobjCS = cobjCurve.Tag as CurveSettings;

                    if (cobjCS != null)
                        cobjMSList.Add((cobjCurve.Tag as CurveSettings).LinkedMS);
                }

                foreach (MeasurementSeries cobjMS in cobjMSList)
                    m_objMSDataSet.RemoveSeries(cobjMS, this.m_objMSDataSet.GetColumnNameByMSID(cobjMS.ID, this.m_nContainerID), false, true);


                objGraphPane.XAxis.ScaleFormatEvent -= XAxis_ScaleFormatEvent;
                m_cobjGraphPaneObject.RemoveElement(m_cobjGraphPaneObject.GetKeyForObject1(objGraphPane));

                // Update Master Pane

                if (m_cobjGraphPaneObject.KeyObjectList.Count > 0)
                {
                    // The first key in enumeration order becomes current, which need not be the
                    // lowest index.
                    foreach (Guid nPaneID in m_cobjGraphPaneObject.KeyObjectList.Keys)
                    {
                        m_nCurPaneID = nPaneID;
                        break;
                    }

                    this.RedrawMasterPane();
                }
                else
                    zedGraphControl1.MasterPane.PaneList.Clear();


                // Rule
                if (m_cobjPane2RuleCS.ContainsKey(nSaveGraphPaneID))
                {
                    CurveSettings cobjCS = m_cobjPane2RuleCS[nSaveGraphPaneID] as CurveSettings;

                    // The rule's text-object entry is keyed by the rule curve's ID, so it is
                    // removed before the pane entry that leads to it.
                    if (cobjCS != null)
                        m_cobjRuleCSID2TextObj.Remove(cobjCS.ID);

                    m_cobjPane2RuleCS.Remove(nSaveGraphPaneID);
                }

                if (m_bIsRuleActive)
                {
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();

                    foreach (Guid nSavePaneID in m_cobjPane2RuleCS.Keys)
                    {
                        CurveSettings cobjCS = m_cobjPane2RuleCS[nSavePaneID] as CurveSettings;

                        if (cobjCS != null)
                            UpdateRuleInfoPosition(nSavePaneID, cobjCS.ID);
                    }
                }

                // Selection
                if (m_bIsSelectionActive)
                {
                    this.AdaptSelectionHeight();
                }

                zedGraphControl1.Invalidate();
            }
            catch { }
        }
        #endregion
        #region Helper Methods
        /// <summary>
        /// Returns the panes from the store in key-enumeration order. With no panes it returns
        /// null, not an empty list, and after an exception it returns whatever was collected so
        /// far.
        /// </summary>
        private List<GraphPane> GetGraphPaneList()
        {
            List<GraphPane> cobjGraphPaneList = null;
            try
            {
                foreach (Guid nKey in m_cobjGraphPaneObject.KeyObjectList.Keys)
                {
                    if (cobjGraphPaneList == null)
                        cobjGraphPaneList = new List<GraphPane>();
                    cobjGraphPaneList.Add(m_cobjGraphPaneObject.GetObject1(nKey) as GraphPane);
                }
            }
            catch { }
            return cobjGraphPaneList;
        }
        #endregion
        #endregion
        #endregion
    }
}
