/*
 * Builds a one-page report that shows a scatter graph as an image, with an optional page title, a
 * caption label and caption text. The constructor reads the graph settings from an XML element:
 * X-ID and Y-ID pick the plotted series, FlipGraph rotates the image, and CapID, UseCaption and
 * Caption fill the captions. It creates a temporary ScatterPlot and makes it the data set's active
 * component. It then places the label and line objects stored with the active container's graphics
 * components. Finally it renders the pane to a bitmap sized to the picture box and disposes the
 * plot. IsReportGeneration is set true for this build and reset to false on both the early return
 * and the normal end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using DevExpress.XtraReports.UI;
using ValdeFen.Utilities;
using ZedGraph;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using ValdeFen.ApplStructure;
using DevExpress.XtraEditors;


namespace ValdeFen.WinComponents.ReportGeneration
{
    public class ScatterReport : ValdeFen.WinComponents.ReportGeneration.XRLayout
    {
        private IContainer components = null;

        private DetailBand Detail;

        private TopMarginBand TopMargin;

        private BottomMarginBand BottomMargin;

        private XRLabel xrva_CaptionText;

        private XRLabel xrva_CaptionID;

        private XRPictureBox xrva_Graph;

        private XRLabel xrva_PageTitle;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CodeSect. Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrva_CaptionText = new DevExpress.XtraReports.UI.XRLabel();
            this.xrva_CaptionID = new DevExpress.XtraReports.UI.XRLabel();
            this.xrva_Graph = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrva_PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                            this.xrva_PageTitle,
                                            this.xrva_CaptionText,
                                            this.xrva_CaptionID,
                                            this.xrva_Graph});
            this.Detail.HeightF = 960F;
            this.Detail.Name = "Detail";
            // 
            // xrva_CaptionText
            // 
            this.xrva_CaptionText.Font = new System.Drawing.Font("Arial", 11.25F);
            this.xrva_CaptionText.LocationFloat = new DevExpress.Utils.PointFloat(175F, 925F);
            this.xrva_CaptionText.Name = "xrva_CaptionText";
            this.xrva_CaptionText.SizeF = new System.Drawing.SizeF(542F, 23.00006F);
            this.xrva_CaptionText.StylePriority.UseFont = false;
            this.xrva_CaptionText.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionText.Text = "xrva_CaptionText";
            this.xrva_CaptionText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrva_CaptionText.Padding = new PaddingInfo(2, 2, 0, 0, 100);
            // 
            // xrva_CaptionID
            // 
            this.xrva_CaptionID.Font = new System.Drawing.Font("Arial", 11.25F);
            this.xrva_CaptionID.LocationFloat = new DevExpress.Utils.PointFloat(12.5F, 925F);
            this.xrva_CaptionID.Name = "xrva_CaptionID";
            this.xrva_CaptionID.SizeF = new System.Drawing.SizeF(151.0417F, 23F);
            this.xrva_CaptionID.StylePriority.UseFont = false;
            this.xrva_CaptionID.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionID.Text = "xrva_CaptionID";
            this.xrva_CaptionID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrva_CaptionID.Padding = new PaddingInfo(2, 2, 0, 0, 100); ;
            // 
            // xrva_Graph
            // 
            this.xrva_Graph.LocationFloat = new DevExpress.Utils.PointFloat(12.5F, 60.41667F);
            this.xrva_Graph.Name = "xrva_Graph";
            this.xrva_Graph.SizeF = new System.Drawing.SizeF(704.4999F, 840.7081F);
            this.xrva_Graph.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Normal;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 10F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 10F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // xrva_PageTitle
            // 
            this.xrva_PageTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.xrva_PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(10F, 10F);
            this.xrva_PageTitle.Name = "xrva_PageTitle";
            this.xrva_PageTitle.SizeF = new System.Drawing.SizeF(706.9997F, 40F);
            this.xrva_PageTitle.StylePriority.UseFont = false;
            this.xrva_PageTitle.StylePriority.UseTextAlignment = false;
            this.xrva_PageTitle.Text = "xrva_PageTitle";
            this.xrva_PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrva_PageTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100);
            // 
            // ScatterReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                            this.Detail,
                                            this.TopMargin,
                                            this.BottomMargin,
                                            this.PageFooter,
                                            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 10, 10);
            this.Version = "9.3";
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.BottomMargin, 0);
            this.Controls.SetChildIndex(this.TopMargin, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ScatterReport"/> class.
        /// </summary>
        /// <param name="XConfig">The X config.</param>
        /// <param name="objMSDataSet">The obj MS data set.</param>
        /// <param name="objHeader">The obj header.</param>
        /// <param name="objFooter">The obj footer.</param>
        /// <param name="szTitle">The sz title.</param>
        public ScatterReport(XElement XConfig, MSDataSet objMSDataSet, Header objHeader, Footer objFooter, string szTitle)
        {
            // Set before anything else so the data set is flagged for the whole build, including
            // the plot and object placement below.
            objMSDataSet.IsReportGeneration = true;
            
            InitializeComponent();

            // Without a title the title label collapses and the graph moves up to (10, 10) with
            // height 891, so its bottom edge stays near where it is with a title: 60.41667 +
            // 840.7081 ≈ 901.1 versus 10 + 891 = 901.
            if (szTitle == string.Empty)
            {
                xrva_PageTitle.Text = string.Empty;
                xrva_PageTitle.Visible = false;

                xrva_PageTitle.HeightF = 0;
                xrva_Graph.HeightF = 891f;

                xrva_Graph.LocationF = new PointF(10, 10);
            }
            else
            {
                xrva_PageTitle.Text = szTitle;
            }

            //doing some arrangements
            this.ChangeVisibilityPageCount(true);
            // Header and footer text come in three parts each, passed to the base layout's
            // setters.
            this.SetHeader(objHeader.Left, objHeader.Center, objHeader.Right);
            this.SetFooter(objFooter.Left, objFooter.Center, objFooter.Right);

            // Without both axis ids no plot can be built, so the report shows an error caption and
            // the flag is reset before the early return.
            if (XConfig.Attribute("X-ID") == null || XConfig.Attribute("Y-ID") == null)
            {
                xrva_CaptionID.Text = string.Empty;
                xrva_CaptionText.Text = "Scatter Graph not configured correctly!!!!";
                objMSDataSet.IsReportGeneration = false;
                return;
            }

            ValdeFen.WinComponents.Graphic.ScatterPlot objReportScatterPlot =
                new ValdeFen.WinComponents.Graphic.ScatterPlot
                    (null,
                    objMSDataSet,
                    Convert.ToInt16(XConfig.Attribute("X-ID").Value),
                    Convert.ToInt16(XConfig.Attribute("Y-ID").Value),
                    objMSDataSet.ActiveContainer,
                    false,
                    Guid.Empty);

            // The plot becomes the active component before the TextLabel and LineDrawing objects
            // are created, and those receive only the data set.
            objMSDataSet.ActiveComponent = objReportScatterPlot;
            ValdeFen.ApplStructure.WCContainer objWCContainer = objMSDataSet.GetWCContainer(objMSDataSet.ActiveContainer);

            if (objWCContainer != null)
            {
                // Only components of the Graphics type contribute additional objects; each
                // object's Type attribute decides whether it is placed as a label or a line.
                foreach (ValdeFen.ApplStructure.WorkspaceComponent objComp in objWCContainer.Components)
                {
                    if (objComp.Type == ValdeFen.Common.Config.MSDataSetComponents.Graphics)
                    {
                        foreach (ValdeFen.Common.AddObject objAddOb in objComp.AdditionalObjects)
                        {
                            try
                            {
                                // A Type that does not parse, or any failure while placing an
                                // object, is caught so the remaining objects are still placed;
                                // parsed types other than Label and Line match no case and are
                                // skipped.
                                ValdeFen.Common.Config.WSCurveType type = (ValdeFen.Common.Config.WSCurveType)Enum.Parse(typeof(ValdeFen.Common.Config.WSCurveType), objAddOb.Defintion.Attribute("Type").Value);
                                switch (type)
                                {
                                    case ValdeFen.Common.Config.WSCurveType.Label: 
                                        ValdeFen.WinComponents.Graphic.TextLabel objLabel = new ValdeFen.WinComponents.Graphic.TextLabel(objMSDataSet);

                                        // Epsilon <-> Mapped Label scenario
                                        if  (objAddOb.Defintion != null && objAddOb.Defintion.Attribute("LinkID") != null && objWCContainer != null)
                                        {
                                            short shTargetCurveID = (short)ValdeFen.Common.Config.GetInt32XMLProperty(objAddOb.Defintion, "LinkID");
                                            CurveSettings linkCurve = objMSDataSet.GetCurveSettingsByID(shTargetCurveID, objWCContainer.ID);
                                        }

                                        objLabel.PlaceTextLabel(objAddOb, null);
                                        break;
                                    case ValdeFen.Common.Config.WSCurveType.Line: 
                                        ValdeFen.WinComponents.Graphic.LineDrawing objLine = new ValdeFen.WinComponents.Graphic.LineDrawing(objMSDataSet);
                                        objLine.PlaceLine(objAddOb);
                                        break;
                                }
                            }
                            catch (Exception e){}
                        }
                    }
                }
            } 
            // Hiding the pane border before rendering keeps a frame out of the image.
            objReportScatterPlot.zedScatterGraph.GraphPane.Border.IsVisible = false;

            Image objChartImage;
            
            // For a flipped graph the pane is rendered with width and height swapped and then
            // rotated 270 degrees, so the result fits the box: a box about 704 wide and 841 tall
            // gets an 841 by 704 image that becomes 704 by 841.
            if (XConfig.Attribute("FlipGraph") != null && bool.Parse(XConfig.Attribute("FlipGraph").Value))
            {
                objChartImage = objReportScatterPlot.zedScatterGraph.GraphPane.GetImage(
                    xrva_Graph.Height, 
                    xrva_Graph.Width,
                    Convert.ToSingle(100));

                

                objChartImage.RotateFlip(RotateFlipType.Rotate270FlipNone);

            }
            else
            {
                objChartImage = objReportScatterPlot.zedScatterGraph.GraphPane.GetImage(
                     xrva_Graph.Width,
                     xrva_Graph.Height,
                     Convert.ToSingle(100)); 
            }

            
            xrva_Graph.Image = objChartImage;

            // The caption label combines the localized scatter prefix with the CapID attribute, so
            // CapID 3 gives the prefix followed by "3:".
            xrva_CaptionID.Text = string.Format ("{0} {1}:", ResWinComponents.capScatter, XConfig.Attribute("CapID").Value);
            
            

            // Caption text shows only when both attributes exist and UseCaption parses as true;
            // otherwise it is cleared.
            if (XConfig.Attribute("UseCaption") != null && XConfig.Attribute("Caption") != null && bool.Parse(XConfig.Attribute("UseCaption").Value))
            {
                xrva_CaptionText.Text = XConfig.Attribute("Caption").Value;
            }
            else
            {
                xrva_CaptionText.Text = string.Empty;
            }

            // The image is already assigned to the picture box, so the temporary plot can be
            // disposed.
            objReportScatterPlot.Dispose();
            objReportScatterPlot = null;
            objMSDataSet.IsReportGeneration = false;
        }
    }
}
