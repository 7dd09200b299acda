/*
 * Builds a report page showing one graph rendered as an image, with an optional page title and a
 * caption line beneath it. The constructor reads the graph's settings from XElement attributes,
 * builds a GraphicPlot over the given data set, and draws its master pane to a bitmap sized to the
 * picture box. That bitmap is copied into the report. The data set's IsReportGeneration flag is
 * raised during this work and cleared at the end, after the plot and the temporary image are
 * disposed.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using System.Xml.Linq;
using ValdeFen.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Drawing;
using ZedGraph;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using DevExpress.Utils;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public class GraphReport: XRLayout
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrva_CaptionID;
        private DevExpress.XtraReports.UI.XRPictureBox xrva_Graph;
        private DevExpress.XtraReports.UI.XRLabel xrva_CaptionText;
        private DevExpress.XtraReports.UI.XRLabel xrva_PageTitle;

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrva_CaptionText = new DevExpress.XtraReports.UI.XRLabel();
            xrva_CaptionID = new DevExpress.XtraReports.UI.XRLabel();
            xrva_Graph = new DevExpress.XtraReports.UI.XRPictureBox();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrva_PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                    this.xrva_PageTitle,
                    this.xrva_CaptionText,
                    this.xrva_CaptionID,
                    this.xrva_Graph});
            Detail.HeightF = 1024F;
            Detail.Name = "Detail";
            // 
            // xrva_CaptionText
            // 
            this.xrva_CaptionText.Font = new System.Drawing.Font("Arial", 11.25F);
            this.xrva_CaptionText.LocationFloat = new DevExpress.Utils.PointFloat(177.0831F, 990.9999F);
            this.xrva_CaptionText.Name = "xrva_CaptionText";
            this.xrva_CaptionText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrva_CaptionText.SizeF = new System.Drawing.SizeF(539.9167F, 23.00006F);
            this.xrva_CaptionText.StylePriority.UseFont = false;
            this.xrva_CaptionText.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionText.Text = "xrva_CaptionText";
            this.xrva_CaptionText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrva_CaptionID
            // 
            this.xrva_CaptionID.Font = new System.Drawing.Font("Arial", 11.25F);
            this.xrva_CaptionID.LocationFloat = new DevExpress.Utils.PointFloat(9.999847F, 991F);
            this.xrva_CaptionID.Name = "xrva_CaptionID";
            this.xrva_CaptionID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrva_CaptionID.SizeF = new System.Drawing.SizeF(151.0417F, 23F);
            this.xrva_CaptionID.StylePriority.UseFont = false;
            this.xrva_CaptionID.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionID.Text = "xrva_CaptionID";
            this.xrva_CaptionID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrva_Graph
            // 
            this.xrva_Graph.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 60F);
            this.xrva_Graph.Name = "xrva_Graph";
            this.xrva_Graph.SizeF = new System.Drawing.SizeF(706.9998F, 920F);
            this.xrva_Graph.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 20F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.StylePriority.UseTextAlignment = false;
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrva_PageTitle
            // 
            this.xrva_PageTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.xrva_PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 10.00001F);
            this.xrva_PageTitle.Name = "xrva_PageTitle";
            this.xrva_PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrva_PageTitle.SizeF = new System.Drawing.SizeF(706.9997F, 40F);
            this.xrva_PageTitle.StylePriority.UseFont = false;
            this.xrva_PageTitle.StylePriority.UseTextAlignment = false;
            this.xrva_PageTitle.Text = "xrva_PageTitle";
            this.xrva_PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // GraphReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                    this.Detail,
                    this.TopMargin,
                    this.BottomMargin,
                    this.PageFooter,
                    this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 20, 20);
            this.Version = "9.3";
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.BottomMargin, 0);
            this.Controls.SetChildIndex(this.TopMargin, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion


        public GraphReport(XElement XConfig, MSDataSet objMSDataSet, Header objHeader, Footer objFooter, List<XElement> cXTextLables, List<XElement> cXLines, string szTitle, Config.Scaling nScaling)
        {
            objMSDataSet.IsReportGeneration = true;

            Guid pGraphID = Guid.Empty;

            // An ID attribute, which must parse as a GUID, selects a saved graph and marks the
            // workspace for reload; without it, Guid.Empty is passed to GraphicPlot.
            if (XConfig.Attribute("ID") != null)
            {
                pGraphID = new Guid(XConfig.Attribute("ID").Value);
                objMSDataSet.WorkSpace.IsReload = true;
            }

            InitializeComponent();

            // Without a title, the title label collapses and the graph moves up from y=60 to y=10
            // while its height grows from 920 to 970, so its bottom edge stays at 980.
            if (szTitle == string.Empty)
            {
                xrva_PageTitle.Text = string.Empty;
                xrva_PageTitle.HeightF = 0;
                xrva_Graph.LocationF = new PointF(10f, 10F);
                xrva_Graph.HeightF = 970;
            }
            else
            {
                xrva_PageTitle.Text = szTitle;
            }

            ChangeVisibilityPageCount(true);    // All Pages should show the Page count!

            SetHeader(objHeader.Left, objHeader.Center, objHeader.Right);
            SetFooter(objFooter.Left, objFooter.Center, objFooter.Right);

            System.Drawing.Image nImage;

            ValdeFen.WinComponents.Graphic.GraphicPlot objGraphicPlot = new ValdeFen.WinComponents.Graphic.GraphicPlot(null, objMSDataSet, objMSDataSet.ActiveContainer, false, pGraphID, nScaling);

            objMSDataSet.ActiveComponent = objGraphicPlot;

            // Pane and master-pane borders are hidden so the rendered image has no frame.
            foreach (GraphPane pane in objGraphicPlot.zedGraphControl1.MasterPane.PaneList)
            {
                pane.Border.IsVisible = false;
            }

            objGraphicPlot.zedGraphControl1.MasterPane.Border.IsVisible = false;
            objGraphicPlot.zedGraphControl1.Invalidate();
            objGraphicPlot.zedGraphControl1.AxisChange();

            if ( (XConfig.Attribute("FlipGraph") != null) 
                    && (bool.Parse(XConfig.Attribute("FlipGraph").Value)) )
            {
                // Flip graph so that X axis appear to the left
                nImage = objGraphicPlot.zedGraphControl1.MasterPane.GetImage   (xrva_Graph.Height, xrva_Graph.Width, Convert.ToSingle(100f));
                // The image is rendered with width and height swapped and then rotated by 270
                // degrees, so it fits the box again: a box about 707 wide and 920 high gets a 920
                // by 707 render, which turns into 707 by 920.
                nImage.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
            }
            else
            {
                nImage = objGraphicPlot.zedGraphControl1.MasterPane.GetImage(xrva_Graph.Width, xrva_Graph.Height, Convert.ToSingle(100f));
            }

            // The picture box gets a clone because nImage is disposed at the end of the
            // constructor.
            xrva_Graph.Image = (System.Drawing.Image)nImage.Clone();

            // Requires a CapID attribute; a missing one throws. With CapID "3", the label shows
            // the graph caption prefix followed by " 3:".
            xrva_CaptionID.Text = string.Format("{0} {1}:", ResWinComponents.capGraph, XConfig.Attribute("CapID").Value);
            xrva_CaptionID.Font = new System.Drawing.Font(Config.ReportFontFamily, Config.ReportFontSize, FontStyle.Bold);

            // Caption text is shown only when both attributes exist and UseCaption parses as true;
            // bool.Parse throws on any non-boolean value.
            if (XConfig.Attribute("UseCaption") != null
                    && XConfig.Attribute("Caption") != null
                    && bool.Parse(XConfig.Attribute("UseCaption").Value))
            {
                xrva_CaptionText.Text = XConfig.Attribute("Caption").Value;
            }
            else
            {
                xrva_CaptionText.Text = string.Empty;
            }

            xrva_CaptionText.Font = new System.Drawing.Font(Config.ReportFontFamily, Config.ReportFontSize);

            ((IWorkingComponent)objGraphicPlot).Dispose();
            objGraphicPlot = null;

            nImage.Dispose();
            nImage = null;
            objMSDataSet.IsReportGeneration = false;
        }
    }
}
