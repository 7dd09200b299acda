/*
 * Shows numeric DataTable data as line curves on the ZedGraph control that the base user control
 * creates. One constructor takes a table whose first column is X and every later column a Y
 * series, giving each series its own coloured Y axis. The other takes curve segments that all
 * share one Y axis created up front. Both follow the same order: base construction creates the
 * graph control, InitializeComponent configures it, CreateGraph resets the pane and clears its Y
 * axes, AddCurve adds curves and sets scales, and AxisChange and Invalidate redraw. The X and Y
 * arrays live in fields and are overwritten for each table or segment.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using System.ComponentModel;
using ValdeFen.Common;
using ValdeFen.Utilities;


#endregion

namespace ValdeFen.WinComponents.Graphic
{
    /// <summary>
    /// Plot thats a DataTable with x and y values in columns starting at the left
    /// </summary>
    public class XYPlot : UC_ZedgraphBase
        {
        #region Private Members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The XValues of the plot, contains only x values
        /// </summary>
        private double[] m_cfXValues;

        /// <summary>
        /// The YValues of the plot, the first index is the column of the curve
        /// </summary>
        private List<double[]> m_cfYValues;

        /// <summary>
        /// holds parent for later usage (self destruction)
        /// </summary>
        private object m_objParent;

        #endregion

        #region Constructor, public, protected

        /// <summary>
        /// Plots a DataTable that has compatible to the XYPLot definition
        /// </summary>
        public XYPlot(object parent, System.Data.DataTable objPlotData)
            {
            m_objParent = parent;
            // The base constructor has already created objZedGraph; this call only adjusts it and
            // applies this class's resources, so it must run before CreateGraph touches the pane.
            InitializeComponent();

            // Fewer than two columns means there is no Y series; EENotConfiguredCorrectly throws
            // an ErrorException, so construction stops here.
            if (objPlotData.Columns.Count < 2)
                {
                EENotConfiguredCorrectly();
                }

            // CreateGraph empties YAxisList, so the Y axes that AddCurve adds afterwards are
            // counted from index 0.
            this.CreateGraph();

            string szXName = objPlotData.Columns[0].ColumnName;
            // Field<double> needs every cell to hold a double; a DBNull cell makes it throw.
            m_cfXValues = objPlotData.AsEnumerable().Select(a => a.Field<double>(szXName)).ToArray();

            this.m_cfYValues = new List<double[]>();
            for (int i = 1; i < objPlotData.Columns.Count; i++)
                {
                string szYName = objPlotData.Columns[i].ColumnName;
                this.m_cfYValues.Add(objPlotData.AsEnumerable().Select(a => a.Field<double>(szYName)).ToArray());
                // Column i takes its colour from the LineColors entry keyed by the string form of
                // i, so the second column uses key "1". Its data sits at m_cfYValues[i - 1]
                // because the Y columns start at index 1.
                this.AddCurve(m_cfXValues, this.m_cfYValues[i - 1], Color.FromName(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.LineColors[i.ToString()].ToString()), szXName, szYName);
                }

            ZedGraph.GraphPane Pane = this.objZedGraph.GraphPane;
            // The first column's name replaces the default time-scale title that CreateGraph set.
            Pane.XAxis.Title.Text = szXName;

            // format the axis
            Pane.XAxis.Scale.FontSpec.Size = ValdeFen.Common.Config.GraphFontSize;
            Pane.XAxis.Scale.FontSpec.Family = ValdeFen.Common.Config.GraphFontFamily;

            Pane.XAxis.MajorGrid.IsVisible = true;
            // AxisChange recomputes the axis layout after AddCurve has set the scales; Invalidate
            // requests a repaint.
            this.objZedGraph.AxisChange();
            this.objZedGraph.Invalidate();
            }

        /// <summary>
        /// Plots a list of CurveSegments
        /// </summary>
        public XYPlot( object parent, List<CurveSegment> cobjCurveSegments )
            {
            // The checks short-circuit from left to right, so element 0 is read only when the list
            // is non-empty; each segment is checked again inside the loop.
            if (cobjCurveSegments == null || cobjCurveSegments.Count == 0 || cobjCurveSegments[ 0 ].LineSegment.Columns.Count < 2)
                {
                EENotConfiguredCorrectly();
                }

            m_objParent = parent;
            InitializeComponent();

            this.CreateGraph();

            // One Y axis is shared by every segment. Because CreateGraph cleared YAxisList, this
            // axis becomes its last entry, which the second AddCurve overload selects through
            // Count - 1.
            ZedGraph.YAxis pYAxis = new ZedGraph.YAxis();
            this.SetDefaultYAxis( pYAxis, true, true );
            objZedGraph.GraphPane.YAxisList.Add( pYAxis );
            pYAxis.Title.Text = cobjCurveSegments[ 0 ].XLabel;
            objZedGraph.GraphPane.XAxis.Title.Text = cobjCurveSegments[ 0 ].YLabel;
            this.SetDefaultXAxis( objZedGraph.GraphPane.XAxis, true, true );

            foreach (CurveSegment objCurveSegment in cobjCurveSegments)
                {
                if (objCurveSegment.LineSegment.Columns.Count < 2)
                    {
                    EENotConfiguredCorrectly();
                    }

                // Rows are ordered by the XLabel column before projecting, so the arrays of one
                // segment share a row order.
                this.m_cfXValues = objCurveSegment.LineSegment.AsEnumerable().OrderBy(a => a.Field<double>(objCurveSegment.XLabel)).Select(a => a.Field<double>(objCurveSegment.YLabel)).ToArray();

                this.m_cfYValues = new List<double[]>();
                // One array is added for each column after the first.
                for (int i = 1; i < objCurveSegment.LineSegment.Columns.Count; i++)
                    {
                    this.m_cfYValues.Add(objCurveSegment.LineSegment.AsEnumerable().OrderBy(a => a.Field<double>(objCurveSegment.XLabel)).Select(a => a.Field<double>(objCurveSegment.XLabel)).ToArray());
                    }

                foreach (var i in this.m_cfYValues)
                    {
                    // Every curve goes onto the shared axis, whose scale this overload only widens
                    // and never narrows.
                    this.AddCurve(this.m_cfXValues, i, objCurveSegment.LineColor, pYAxis);
                    }
                }

            (this.objZedGraph.GraphPane.CurveList[0] as ZedGraph.LineItem).Symbol.Type = ZedGraph.SymbolType.None;

            this.objZedGraph.AxisChange();
            this.objZedGraph.Invalidate();
            }

        /// <summary>
        /// Add curve to Zedgraph
        /// </summary>
        private void AddCurve( double[] cXValues, double[] cYValues, Color objColor, string szXLabel, string szYLabel )
            {
            ZedGraph.GraphPane pane = this.objZedGraph.GraphPane;
            ZedGraph.PointPairList pointPairList = new ZedGraph.PointPairList();
            ZedGraph.LineItem pLine = null;

            // cYValues must hold at least as many items as cXValues, or indexing throws; any extra
            // Y values are ignored.
            for (int i = 0; i < cXValues.Count( ); i++)
                {
                ZedGraph.PointPair ppair = new ZedGraph.PointPair(cXValues[ i ], cYValues[ i ]);
                pointPairList.Add(ppair);
                }

            // The curve is labelled in the legend by its Y column name.
            pLine = pane.AddCurve(szYLabel, pointPairList, objColor);

            pLine.Symbol.Fill.Color = objColor;
            pLine.Symbol.Fill.Type = ZedGraph.FillType.Solid;

            pLine.Line.Fill.Color = objColor;
            pLine.Line.Fill.Type = ZedGraph.FillType.None;
            pLine.IsSelectable = false;
            pLine.Line.Width = 1.5f;
            pLine.Line.IsVisible = true;

            // Each curve gets its own new Y axis, coloured like the curve, so series with
            // different ranges keep separate scales.
            ZedGraph.YAxis pYAxis = new ZedGraph.YAxis(szYLabel);
            pane.YAxisList.Add(pYAxis);
            this.SetDefaultYAxis(pYAxis, false, true);
            pYAxis.Title.Text = szYLabel;
            pYAxis.Scale.FontSpec.FontColor = objColor;
            pYAxis.Title.FontSpec.FontColor = objColor;
            pYAxis.MajorGrid.IsVisible = true;

            pane.YAxis.IsVisible = true;
            pLine.IsY2Axis = false;
            // Count - 1 is the axis just added, which binds this curve to it.
            pLine.YAxisIndex = pane.YAxisList.Count - 1;


            // Scale Zedgraph
            if (cXValues.Max() != cXValues.Min())
                {
                // The padding is 5% of each extreme's absolute value, so X from 10 to 100 gives
                // 9.5 to 105, and a minimum of 0 gets no padding. Each call overwrites the X
                // range, so the last curve added decides it.
                pane.XAxis.Scale.Max = cXValues.Max() + System.Math.Abs(.05f * cXValues.Max());
                pane.XAxis.Scale.Min = cXValues.Min() - System.Math.Abs(.05f * cXValues.Min());
                }
            else
                {
                // When all X values are equal, for example 3, the range becomes 2.95 to 3.05 so it
                // is not empty. Max and Min throw on an empty array.
                pane.XAxis.Scale.Max = cXValues.Max() + .05;
                pane.XAxis.Scale.Min = cXValues.Min() - .05;
                }

            if (cYValues.Max() != cYValues.Min())
                {
                // The Y axis follows the same rule; negative data from -20 to -10 gives -21 to
                // -9.5.
                pYAxis.Scale.Max = cYValues.Max() + System.Math.Abs(.05f * cYValues.Max());
                pYAxis.Scale.Min = cYValues.Min() - System.Math.Abs(.05f * cYValues.Min());
                }
            else
                {
                pYAxis.Scale.Max = cYValues.Max() + .05;
                pYAxis.Scale.Min = cYValues.Min() - .05;
                }
            }

        /// <summary>
        /// Add curve to Zedgraph that is already of the Axis-type YAxis
        /// </summary>
        private void AddCurve( double[] cXValues, double[] cYValues, Color objColor, ZedGraph.YAxis objYAxis )
            {
            ZedGraph.GraphPane pane = this.objZedGraph.GraphPane;
            ZedGraph.PointPairList pointPairList = new ZedGraph.PointPairList();
            ZedGraph.LineItem pLine = null;

            for (int i = 0; i < cXValues.Count( ); i++)
                {
                ZedGraph.PointPair ppair = new ZedGraph.PointPair(cXValues[ i ], cYValues[ i ]);
                pointPairList.Add(ppair);
                }

            // This overload passes the arrays directly and labels the curve with the shared axis's
            // title.
            pLine = pane.AddCurve(objYAxis.Title.Text, cXValues, cYValues, objColor);

            pLine.Symbol.Fill.Color = objColor;
            pLine.Symbol.Fill.Type = ZedGraph.FillType.Solid;

            pLine.Line.Fill.Color = objColor;
            pLine.Line.Fill.Type = ZedGraph.FillType.None;
            pLine.IsSelectable = false;
            pLine.Line.Width = 1.5f;
            pLine.Line.IsVisible = true;

            pane.YAxis.IsVisible = true;
            pLine.IsY2Axis = false;
            // In the segment constructor the shared axis is the last entry, so every segment's
            // curves bind to it.
            pLine.YAxisIndex = pane.YAxisList.Count - 1;


            // The axis grows only when these values exceed its current range, and the new limit
            // gets a 5% margin: a maximum of 40 becomes 42.
            if (cYValues.Max() > objYAxis.Scale.Max)
                {
                objYAxis.Scale.Max = cYValues.Max() + System.Math.Abs(cYValues.Max() * 0.05);
                }
            if (cYValues.Min() < objYAxis.Scale.Min)
                {
                objYAxis.Scale.Min = cYValues.Min() - System.Math.Abs(cYValues.Min() * 0.05);
                }

            // Limits that coincide, for example both 0, are spread to -0.05 and 0.05.
            if (objYAxis.Scale.Min == objYAxis.Scale.Max)
                {
                objYAxis.Scale.Min -= 0.05;
                objYAxis.Scale.Max += 0.05;
                }


            // Scale Zedgraph
            if (cXValues.Max() != cXValues.Min())
                {
                // Uses the same X range rule as the other overload, and each segment overwrites
                // the range.
                pane.XAxis.Scale.Max = cXValues.Max() + System.Math.Abs(.05f * cXValues.Max());
                pane.XAxis.Scale.Min = cXValues.Min() - System.Math.Abs(.05f * cXValues.Min());
                }
            else
                {
                pane.XAxis.Scale.Max = cXValues.Max() + .05;
                pane.XAxis.Scale.Min = cXValues.Min() - .05;
                }
            }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            // Only this class's components container is released here; base.Dispose releases the
            // base class's own container.
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYPlot));
            this.SuspendLayout();
            // 
            // objZedGraph
            // 
            this.objZedGraph.IsShowContextMenu = false;
            this.objZedGraph.IsShowPointValues = true;
            resources.ApplyResources(this.objZedGraph, "objZedGraph");
            // 
            // XYPlot
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "XYPlot";
            this.ResumeLayout( false );
                this.PerformLayout();
            }

        #endregion

        /// <summary>
        /// Gets the graphic control.
        /// </summary>
        /// <value>The XY graph.</value>
        public ZedGraph.ZedGraphControl XYGraph
            {
            get { return objZedGraph;  }
            // Assigning swaps only the field that this class and the base GraphControl property
            // return; the control added to Controls during construction stays there.
            set { objZedGraph = value; }
            }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public object Parent
            {
            get { return m_objParent; }
            // This object-typed property hides the inherited Control.Parent and only stores the
            // value passed to the constructor.
            set { m_objParent = value; }
            }
        }
}
