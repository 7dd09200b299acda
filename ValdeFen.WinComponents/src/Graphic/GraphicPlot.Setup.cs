/*
 * Sets up the graph's panes on the ZedGraph control and fills them with curves built from the
 * measurement series of the selected time range. Each curve carries its CurveSettings in Tag, and
 * AddCurve draws into whichever pane m_nCurPaneID names, so SetPaneIDBasedOnCurveID is called
 * first to pick the pane a curve belongs in. The pane layout is stored as XML on the workspace
 * component and read back from there. Helpers stretch the rule lines over the Y range, report the
 * current curve's Y range and format axis labels and point tooltips.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ZedGraph;

namespace ValdeFen.WinComponents.Graphic
{
    public partial class GraphicPlot
    {
        #region Setup
        /// <summary>
        /// Creates the first pane of the graph
        /// </summary>
        private void CreateGraph(MSDataSet objDataSet)
        {
            m_objZedGraph = zedGraphControl1;
            ConfigurePane(CreateNewPane());
            RedrawMasterPane();
        }

        /// <summary>
        /// A new pane shows the time on its X axis and gets the Y axes of its curves only
        /// </summary>
        private void ConfigurePane(GraphPane objPane)
        {
            objPane.Title.IsVisible = false;
            objPane.XAxis.Title.IsVisible = false;
            objPane.XAxis.Type = AxisType.Date;
            // Both Y axis lists are emptied, so a new pane has no Y axis until AddCurve adds one
            // for each curve drawn with nYAxisIndex -1.
            objPane.YAxisList.Clear();
            objPane.Y2AxisList.Clear();
            objPane.Chart.Fill = new Fill(Color.FromName(GlobalAPI.UserSettings.GraphicBackgroundColor));
        }

        /// <summary>
        /// Draws the series of a curve setting into the current pane, on its own new Y axis (nYAxisIndex -1) or on the given one
        /// </summary>
        private CurveItem AddCurve(bool bRegisterWorkingComponent, CurveSettings objCS, bool bIsY2Axis, int nYAxisIndex, CurveSettings objTargetCS)
        {
            // A missing current pane or a curve setting without a linked series gives null, and
            // nothing is drawn.
            GraphPane objPane = GetPaneByID(m_nCurPaneID);
            if (objPane == null || objCS.LinkedMS == null)
                return null;

            // ARGB 0 means no colour has been chosen. The colour is taken from LineColors, keyed
            // by a 1-based index string that cycles with the pane's curve count; with 5 colours
            // and 7 curves, 7 % 5 + 1 = 3 gives key "3".
            if (objCS.LineColor.ToArgb() == 0)
                objCS.LineColor = Color.FromName(GlobalAPI.UserSettings.LineColors[(objPane.CurveList.Count % GlobalAPI.UserSettings.LineColors.Count + 1).ToString()].ToString());

            PointPairList objPoints = new PointPairList();
            // Only rows between SelectedStart and SelectedStop are drawn. A Data value of
            // double.MaxValue becomes PointPair.Missing, which leaves a gap in the line; other
            // values go through the unit's GetVisualValue.
            foreach (DataRow objRow in objCS.LinkedMS.GetDataNoLoad(m_objMSDataSet.WorkSpace.ID, m_objMSDataSet.SelectedStart, m_objMSDataSet.SelectedStop).Rows)
                objPoints.Add(new PointPair(new XDate((DateTime)objRow["Time"]), (double)objRow["Data"] == double.MaxValue ? PointPair.Missing : objCS.LinkedMS.Unit.GetVisualValue((double)objRow["Data"])));

            LineItem objCurve = new LineItem(objCS.Name, objPoints, objCS.LineColor, objCS.Marker);
            objCurve.Line.Width = objCS.Width;
            objCurve.Line.IsVisible = objCS.ConnectingPoints;
            objCurve.Line.Fill = new Fill(objCS.FillColor);
            objCurve.Line.Fill.Type = objCS.FillType;
            // NotifyYAxisUpdate reads the settings back from Tag through GetCurveSettings.
            objCurve.Tag = objCS;
            // A negative index gets a new axis, titled with the curve name and coloured like the
            // curve, and the curve then uses the last position in that axis list.
            if (nYAxisIndex < 0)
            {
                Axis objYAxis = bIsY2Axis ? (Axis)new Y2Axis(objCS.Name) : new YAxis(objCS.Name);
                objYAxis.Title.FontSpec.FontColor = objYAxis.Scale.FontSpec.FontColor = objCS.LineColor;
                if (bIsY2Axis)
                {
                    // ZedGraph hides Y2 axes by default, so they are made visible here.
                    objYAxis.IsVisible = true;
                    objPane.Y2AxisList.Add((Y2Axis)objYAxis);
                }
                else
                    objPane.YAxisList.Add((YAxis)objYAxis);
                nYAxisIndex = bIsY2Axis ? objPane.Y2AxisList.Count - 1 : objPane.YAxisList.Count - 1;
            }
            objCurve.IsY2Axis = bIsY2Axis;
            objCurve.YAxisIndex = nYAxisIndex;
            objPane.CurveList.Add(objCurve);

            // The axes are scaled only once the curve is in the list; they stay fixed when the
            // container has IsFixedYAxis set.
            SetYAxis(m_objMSDataSet.GetWCContainer(m_nContainerID) != null && m_objMSDataSet.GetWCContainer(m_nContainerID).IsFixedYAxis, m_objMSDataSet.WorkSpace.ID, objPane);
            // For bar series, ChangeLineType is called and the last curve in the pane's list is
            // returned instead of objCurve.
            if (objCS.LinkedMS.VisualizationType == Config.VisualizationType.Bar)
            {
                ChangeLineType(objCS, Config.VisualizationType.Bar);
                return objPane.CurveList.Last();
            }
            return objCurve;
        }

        /// <summary>
        /// Makes the pane that the stored pane configuration gives for the curve the current pane
        /// </summary>
        private void SetPaneIDBasedOnCurveID(Guid nCurveID)
        {
            Guid nContainerID;
            WorkspaceComponent objWSC;
            if (!m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nContainerID, out objWSC) || objWSC.GraphPaneConfig == null)
                return;

            // The position of a GraphPane element matches the pane order in m_cobjGraphPaneObject.
            // The loop does not stop at the first match, so a curve listed under several panes
            // ends up in the last one.
            XElement[] cxPanes = objWSC.GraphPaneConfig.Elements("GraphPane").ToArray();
            for (int nIndex = 0; nIndex < cxPanes.Length; nIndex++)
                if (cxPanes[nIndex].Elements("CurveLink").Any(x => x.Attribute("ID").Value == nCurveID.ToString()))
                {
                    // Missing panes are created up to the index. A curve found in the third
                    // element (index 2) while one pane exists creates two new panes.
                    while (m_cobjGraphPaneObject.KeyObjectList.Count <= nIndex)
                        ConfigurePane(CreateNewPane());
                    m_nCurPaneID = (Guid)m_cobjGraphPaneObject.GetKeyListOrderedByIndex()[nIndex];
                    RedrawMasterPane();
                }
        }

        /// <summary>
        /// Stores the panes and their curves in the workspace component of this graph
        /// </summary>
        public void WriteGraphPaneConfig()
        {
            WCContainer objContainer = m_objMSDataSet.GetWCContainer(m_nContainerID);
            // Nothing is stored when the container or the component cannot be found.
            if (objContainer != null && objContainer.GetCompByID(m_nComponentID) != null)
                objContainer.GetCompByID(m_nComponentID).GraphPaneConfig = GetGraphPaneConstellationAsXML();
        }
        #endregion

        #region Helper Methods
        private GraphPane GetPaneByCurveSettings(CurveSettings objCS)
        {
            return GetPaneByID(GetPaneID(objCS));
        }

        /// <summary>
        /// Stretches the rule lines over the Y range of their panes after the axes changed
        /// </summary>
        private void UpdateRule()
        {
            foreach (Guid nPaneID in m_cobjPane2RuleCS.Keys)
            {
                // Each rule spans its pane from point 0 at the top to point 1 at the bottom, set
                // from the pane's absolute Y range.
                CurveSettings objRuleCS = (CurveSettings)m_cobjPane2RuleCS[nPaneID];
                CurveItem objRule = GetCurve4AddObject(objRuleCS.ID);
                double fYMin, fYMax;
                GetAbsoluteYRange(nPaneID, out fYMin, out fYMax);
                objRule.Points[0].Y = fYMax;
                objRule.Points[1].Y = fYMin;
                UpdateRuleInfoBox(nPaneID, objRuleCS.ID);
            }
        }

        /// <summary>
        /// Tells the others the Y range of the current curve
        /// </summary>
        private void NotifyYAxisUpdate()
        {
            // With no current curve, the settings are null and nothing is reported.
            CurveSettings objCS = GetCurveSettings(m_objCurrentCurve == null ? null : m_objCurrentCurve.Tag);
            if (objCS != null)
            {
                // The range sent is the scale of the current curve's own Y axis in its pane.
                Scale objScale = m_objCurrentCurve.GetYAxis(GetPaneByCurveSettings(objCS)).Scale;
                GlobalAPI.Notify_UpdateYAxisRange(this, objCS, objScale.Max, objScale.Min);
            }
        }

        private string XAxis_ScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            // The date goes on the first line and the time on the second, in the short formats of
            // the current culture.
            return string.Format("{0:d}\n{0:t}", new XDate(val).DateTime);
        }

        private string zedGraphControl1_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            // The tooltip shows the curve label, the point's time and its value.
            return string.Format("{0}: {1} {2}", curve.Label.Text, new XDate(curve.Points[iPt].X).DateTime, curve.Points[iPt].Y);
        }
        #endregion
    }
}
