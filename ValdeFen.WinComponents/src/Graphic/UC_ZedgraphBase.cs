#region Using

using System.Windows.Forms;
using ValdeFen.Common;

#endregion

namespace ValdeFen.WinComponents.Graphic
{
    /// <summary>
    /// Class to wrap Zedgraph functionalities
    /// </summary>
    public class UC_ZedgraphBase : DevExpress.XtraEditors.XtraUserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The wrapped graph control.
        /// </summary>
        public ZedGraph.ZedGraphControl objZedGraph;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is created in InitializeComponent, so it is null only if that never
            // ran; the check keeps Dispose from throwing in that case.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ZedgraphBase));
            this.objZedGraph = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // objZedGraph
            // 
            resources.ApplyResources(this.objZedGraph, "objZedGraph");
            this.objZedGraph.Name = "objZedGraph";
            this.objZedGraph.ScrollGrace = 0;
            this.objZedGraph.ScrollMaxX = 0;
            this.objZedGraph.ScrollMaxY = 0;
            this.objZedGraph.ScrollMaxY2 = 0;
            this.objZedGraph.ScrollMinX = 0;
            this.objZedGraph.ScrollMinY = 0;
            this.objZedGraph.ScrollMinY2 = 0;
            // 
            // UC_ZedgraphBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objZedGraph);
            this.Name = "UC_ZedgraphBase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The font size of the scales on graph.
        /// </summary>
        private float m_fFontSize = 11;

        #region Constructor, Public, Protected

        /// <summary>
        /// Initialize a Zedgraph
        /// </summary>
        public UC_ZedgraphBase()
        {
            // Creates objZedGraph, so derived constructors can configure it right after this base
            // constructor returns.
            InitializeComponent();
        }

        /// <summary>
        /// Error Handling
        /// </summary>
        protected void EENotConfiguredCorrectly()
        {
            // This method always throws, so a caller never continues past the call.
            SysMessage objSystemMessage = new SysMessage(MsgLevel.Critical, MsgCategory.Control, MsgAccess.System, ResMessages.erXYPlotConfig);
            throw new ErrorException(objSystemMessage);
        }

        /// <summary>
        /// Method to create an empty Zedgraph - used per default in most cases, but 
        /// as this really creates all the components, could sometimes be error-prone in the sense that
        /// some objects are not funcitonak anymore because of the newly created components
        /// </summary>
        protected void CreateGraph()
        {
            // Works on the control's own pane; the overload below takes any pane but still applies
            // scroll and zoom settings to objZedGraph.
            ZedGraph.GraphPane Pane = objZedGraph.GraphPane;

            // set standard properties
            Pane.Title.Text = "";
            Pane.XAxis.Title.Text = ValdeFen.WinComponents.ResWinComponents.laTimeScale;
            // Keeps font sizes fixed when the pane is resized, so the explicit sizes set on the
            // axes stay as given.
            Pane.IsFontsScaled = false;

            // Color.FromName with a name that is not a known color gives an ARGB value of 0.
            Pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.FromName(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.GraphicBackgroundColor));

            // remove all Axes
            Pane.YAxisList.Clear();
            // After this the pane has no Y or Y2 axes; callers must add one before binding a curve
            // to it by index.
            Pane.Y2AxisList.Clear();

            objZedGraph.IsShowVScrollBar = true;
            objZedGraph.IsAutoScrollRange = true;
            objZedGraph.ScrollGrace = 0;
            // Panning is off and zooming is on in both directions.
            objZedGraph.IsEnableHPan = false;
            objZedGraph.IsEnableHZoom = true;
            objZedGraph.IsEnableVPan = false;
            objZedGraph.IsEnableVZoom = true;

            // Update handles pending paints now, and Invalidate then queues a full repaint with
            // the new settings.
            objZedGraph.Update();
            objZedGraph.Invalidate();
        }

        /// <summary>
        /// Method to create an empty Zedgraph - used per default in most cases, but 
        /// as this really creates all the components, could sometimes be error-prone in the sense that
        /// some objects are not funcitonak anymore because of the newly created components
        /// </summary>
        protected void CreateGraph( ZedGraph.GraphPane pane )
        {
            // set standard properties
            pane.Title.Text = "";
            pane.XAxis.Title.Text = ValdeFen.WinComponents.ResWinComponents.laTimeScale;
            pane.IsFontsScaled = false;

            pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.FromName(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.GraphicBackgroundColor));

            // remove all Axes
            pane.YAxisList.Clear();
            pane.Y2AxisList.Clear();

            objZedGraph.IsShowVScrollBar = true;
            objZedGraph.IsAutoScrollRange = true;
            objZedGraph.ScrollGrace = 0;
            objZedGraph.IsEnableHPan = false;
            objZedGraph.IsEnableHZoom = true;
            objZedGraph.IsEnableVPan = false;
            objZedGraph.IsEnableVZoom = true;

            objZedGraph.Update();
            objZedGraph.Invalidate();
        }

        /// <summary>
        /// Set the default y axis scale grid, and tick mark properties
        /// </summary>
        protected void SetDefaultYAxis( object objYAxis, bool bShowTitle, bool bShowAxis )
        {
            // Accepts any object; anything that is not a YAxis, including null, is ignored without
            // error.
            var axis = objYAxis as ZedGraph.YAxis;
            if (axis != null)
            {
                axis.Title.FontSpec.IsItalic = true;
                axis.Title.FontSpec.Size = m_fFontSize;
                axis.Title.FontSpec.Family = "Tahoma";
                axis.Title.IsVisible = bShowTitle;

                // bShowAxis drives both the axis and its scale labels, while bShowTitle only
                // affects the title.
                axis.IsVisible = bShowAxis;

                axis.MajorTic.IsInside = false;
                axis.MinorTic.IsInside = false;
                axis.MajorTic.IsOpposite = false;
                axis.MinorTic.IsOpposite = false;

                axis.MajorGrid.IsVisible = false;
                axis.MajorGrid.IsZeroLine = false;

                axis.Scale.FontSpec.Size = m_fFontSize;
                axis.Scale.FontSpec.Family = "Tahoma";
                axis.Scale.IsVisible = bShowAxis;
            }
        }

        /// <summary>
        /// Set the default y2 axis scale grid, and tick mark properties
        /// </summary>
        protected void SetDefaultY2Axis( object objYAxis, bool bShowTitle, bool bShowAxis )
        {
            // Anything that is not a Y2Axis, including null, is ignored without error.
            var axis = objYAxis as ZedGraph.Y2Axis;
            if (axis != null)
            {
                axis.Title.FontSpec.IsItalic = true;
                axis.Title.FontSpec.Size = m_fFontSize;
                axis.Title.FontSpec.Family = "Tahoma";
                axis.Title.IsVisible = bShowTitle;

                axis.IsVisible = bShowAxis;

                axis.MajorTic.IsInside = false;
                axis.MinorTic.IsInside = false;
                axis.MajorTic.IsOpposite = false;
                axis.MinorTic.IsOpposite = false;

                axis.MajorGrid.IsVisible = false;
                axis.MajorGrid.IsZeroLine = false;

                axis.Scale.FontSpec.Size = m_fFontSize;
                axis.Scale.FontSpec.Family = "Tahoma";
                axis.Scale.IsVisible = bShowAxis;
            }
        }

        /// <summary>
        /// Set the default x axis scale grid, and tick mark properties
        /// </summary>
        protected void SetDefaultXAxis( object objXAxis, bool bShowTitle, bool bShowAxis )
        {
            // Anything that is not an XAxis, including null, is ignored without error.
            var axis = objXAxis as ZedGraph.XAxis;
            if (axis != null)
            {
                axis.Title.FontSpec.IsItalic = true;
                axis.Title.FontSpec.Size = m_fFontSize;
                axis.Title.FontSpec.Family = "Tahoma";
                axis.Title.IsVisible = bShowTitle;

                axis.IsVisible = bShowAxis;

                axis.MajorTic.IsInside = false;
                axis.MinorTic.IsInside = false;
                axis.MajorTic.IsOpposite = false;
                axis.MinorTic.IsOpposite = false;

                axis.MajorGrid.IsVisible = false;
                axis.MajorGrid.IsZeroLine = false;

                axis.Scale.FontSpec.Size = m_fFontSize;
                axis.Scale.FontSpec.Family = "Tahoma";
                axis.Scale.IsVisible = bShowAxis;
            }
        }

        /// <summary>
        /// Set the default x2 axis scale grid, and tick mark properties
        /// </summary>
        protected void SetDefaultX2Axis( object objXAxis, bool bShowTitle, bool bShowAxis )
        {
            // Anything that is not an X2Axis, including null, is ignored without error.
            var axis = objXAxis as ZedGraph.X2Axis;
            if (axis != null)
            {
                axis.Title.FontSpec.IsItalic = true;
                axis.Title.FontSpec.Size = m_fFontSize;
                axis.Title.FontSpec.Family = "Tahoma";
                axis.Title.IsVisible = bShowTitle;

                axis.IsVisible = bShowAxis;

                axis.MajorTic.IsInside = false;
                axis.MinorTic.IsInside = false;
                axis.MajorTic.IsOpposite = false;
                axis.MinorTic.IsOpposite = false;

                axis.MajorGrid.IsVisible = false;
                axis.MajorGrid.IsZeroLine = false;

                axis.Scale.FontSpec.Size = m_fFontSize;
                axis.Scale.FontSpec.Family = "Tahoma";
                axis.Scale.IsVisible = bShowAxis;
            }
        }

        public ZedGraph.ZedGraphControl GraphControl
            {
            get { return objZedGraph; }
            }

        #endregion
        }
}
