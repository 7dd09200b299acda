/*
 * Builds a report section for a free or inshore profile. The constructor picks one of three table
 * builders by the profile's geometry type. Each builder returns the DataTable shown in the
 * GeneralGrid subreport and, as a side effect, sets which headings are visible; two of them also
 * render a ZedGraph plot into the picture box. InitializeComponent must run first because the
 * builders move and resize the controls it creates. For a null profile or any other geometry,
 * every control stays hidden as the designer left it.
 */
namespace ValdeFen.WinComponents.ReportGeneration
{
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using ValdeFen.Common;
    using ValdeFen.Utilities.StandardCalculations;
    using ValdeFen.WinComponents.Calculation;
    using ValdeFen.WinComponents.Graphic;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using ZedGraph;

    public class FlowRepFreeProfile : XtraReport
    {
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose only releases it if something else
        /// does.
        /// </summary>
        private IContainer components;
        private DetailBand Detail;
        private BottomMarginBand BottomMargin;
        private XRPictureBox xraFreeProfile;
        private XRLabel xrla_FreeProfileGraph;
        private XRLabel xrla_FreeProfileTable;
        private XRSubreport xrSubreport3;
        private TopMarginBand TopMargin;

        public FlowRepFreeProfile(IStdProfiles objProfile)
        {
            this.InitializeComponent();
            this.xrla_FreeProfileGraph.Text = ResWinComponents.laFreeProfileVisualization;
            // The headings are three points larger than the configured report font and replace the
            // designer's fixed Trebuchet font.
            this.xrla_FreeProfileGraph.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3f, FontStyle.Bold);
            this.xrla_FreeProfileTable.Text = ResWinComponents.laFreeProfileTable;
            this.xrla_FreeProfileTable.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3f, FontStyle.Bold);
            // The subreport is made visible only in these three branches; otherwise the section
            // prints as an empty, hidden-control band.
            if ((objProfile != null) && (objProfile.GeometryType == Config.Geometries.FreeProfile_NF))
            {
                this.xrSubreport3.ReportSource = new GeneralGrid(this.GetFreeProfileTuple(objProfile), 1);
                this.xrSubreport3.Visible = true;
            }
            else if ((objProfile != null) && (objProfile.GeometryType == Config.Geometries.FreeProfileQ_NF))
            {
                this.xrSubreport3.ReportSource = new GeneralGrid(this.GetFreeProfileTupleQ(objProfile), 1);
                this.xrSubreport3.Visible = true;
            }
            else if ((objProfile != null) && (objProfile.GeometryType == Config.Geometries.InshoreWaters_NF))
            {
                this.xrSubreport3.ReportSource = new GeneralGrid(this.GetInshoreTuple(objProfile), 1);
                this.xrSubreport3.Visible = true;
            }
        }

        private DataTable GetFreeProfileTuple(IStdProfiles ICurProfile)
        {
            this.xrla_FreeProfileGraph.Visible = true;
            this.xrla_FreeProfileTable.Visible = true;
            // The constructor only calls this for FreeProfile_NF, so the FreeProfileQ_NF branch
            // here returns its table without column captions.
            if (ICurProfile.GeometryType == Config.Geometries.FreeProfile_NF)
            {
                G_FreeProfile_NF freeProfile = ICurProfile as G_FreeProfile_NF;
                if (freeProfile == null)
                {
                    return null;
                }
                // The same table drives both the plot and the grid, so the plot is drawn before
                // any column is removed below.
                DataTable collectionTable = freeProfile.GetCollectionTable(freeProfile.IsSymmetric);
                XYPlot profilePlot = UC_FreeProfile_NF.CreateProfilePlot(collectionTable, freeProfile.IsSymmetric);
                UC_FreeProfile_NF.CommonGraphSettings(profilePlot.XYGraph);
                profilePlot.XYGraph.MasterPane.Border.IsVisible = false;
                profilePlot.XYGraph.GraphPane.Border.IsVisible = false;
                // The heading drops by its own height and the picture sits just under it: Y
                // 90.70844 becomes 140.70844, and the picture moves to 140.70844 + 50 = 190.70844.
                this.xrla_FreeProfileGraph.LocationF = new PointF(this.xrla_FreeProfileGraph.LocationF.X, this.xrla_FreeProfileGraph.LocationF.Y + this.xrla_FreeProfileGraph.HeightF);
                this.xraFreeProfile.LocationF = new PointF(this.xraFreeProfile.LocationF.X, this.xrla_FreeProfileGraph.LocationF.Y + this.xrla_FreeProfileGraph.HeightF);
                // Height is set before GetImage so the bitmap is rendered at the box's 707 by 400
                // size, and CenterImage places it without scaling.
                this.xraFreeProfile.HeightF = 400f;
                this.xraFreeProfile.Sizing = ImageSizeMode.CenterImage;
                Image image = profilePlot.XYGraph.MasterPane.GetImage(this.xraFreeProfile.Width, this.xraFreeProfile.Height, Convert.ToSingle(100.0));
                this.xraFreeProfile.Image = image;
                this.xraFreeProfile.Visible = true;
                collectionTable.Columns["Height"].Caption = ResWinComponents.cnHeight;
                collectionTable.Columns["Area"].Caption = ResWinComponents.cnArea;
                // A symmetric profile has one width, so RightWidth is dropped and LeftWidth is
                // captioned as the plain width.
                if (freeProfile.IsSymmetric)
                {
                    collectionTable.Columns.Remove("RightWidth");
                    collectionTable.Columns["LeftWidth"].Caption = ResWinComponents.cnWidth;
                    return collectionTable;
                }
                collectionTable.Columns["LeftWidth"].Caption = ResWinComponents.cnLeftWidth;
                collectionTable.Columns["RightWidth"].Caption = ResWinComponents.cnRightWidth;
                return collectionTable;
            }
            if (ICurProfile.GeometryType == Config.Geometries.FreeProfileQ_NF)
            {
                G_FreeProfileQ_NF freeProfileQ = ICurProfile as G_FreeProfileQ_NF;
                if (freeProfileQ == null)
                {
                    return null;
                }
                return freeProfileQ.GetCollectionTable();
            }
            return null;
        }

        private DataTable GetFreeProfileTupleQ(IStdProfiles ICurProfile)
        {
            // The Q profile has no plot, so only the table heading is shown and the picture box
            // stays hidden.
            this.xrla_FreeProfileGraph.Visible = false;
            this.xrla_FreeProfileTable.Visible = true;
            G_FreeProfileQ_NF freeProfileQ = ICurProfile as G_FreeProfileQ_NF;
            if (freeProfileQ == null)
            {
                return null;
            }
            DataTable collectionTable = freeProfileQ.GetCollectionTable();
            collectionTable.Columns["Height"].Caption = ResWinComponents.cnHeight;
            collectionTable.Columns["Flowrate"].Caption = ResWinComponents.cnFlowRate;
            return collectionTable;
        }


        private DataTable GetInshoreTuple(IStdProfiles ICurProfile)
        {
            this.xrla_FreeProfileGraph.Visible = true;
            this.xrla_FreeProfileTable.Visible = true;
            G_InshoreWaters_NF inshoreWaters = ICurProfile as G_InshoreWaters_NF;
            DataTable collectionTable = inshoreWaters.GetCollectionTable();
            // Indices shift after the first removal, so RemoveAt(2) drops the column that was
            // originally at index 3.
            collectionTable.Columns.RemoveAt(0);
            collectionTable.Columns.RemoveAt(2);
            collectionTable.Columns["HDistance"].Caption = ResWinComponents.cnHDistance;
            collectionTable.Columns["Depth"].Caption = ResWinComponents.cnDepth;
            // The trimmed table, holding HDistance and Depth, is used only to draw the graph; the
            // picture keeps its designer position because no heading shift happens here.
            UC_InshoreWatersGraph graph = new UC_InshoreWatersGraph(null, collectionTable, inshoreWaters.IsReferenceLeft);
            graph.XYGraph.MasterPane.Border.IsVisible = false;
            graph.XYGraph.GraphPane.Border.IsVisible = false;
            this.xraFreeProfile.HeightF = 400f;
            this.xraFreeProfile.Sizing = ImageSizeMode.CenterImage;
            Image image = graph.XYGraph.MasterPane.GetImage(this.xraFreeProfile.Width, this.xraFreeProfile.Height, Convert.ToSingle(100.0));
            this.xraFreeProfile.Image = image;
            this.xraFreeProfile.Visible = true;
            // The grid is fed from a second GetCollectionTable call rather than the trimmed table
            // used for the graph.
            DataTable resultTable = inshoreWaters.GetCollectionTable();
            resultTable.Columns["HDistance"].Caption = ResWinComponents.cnHDistance;
            resultTable.Columns["Depth"].Caption = ResWinComponents.cnDepth;
            return resultTable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With an A4 page width of 827 and left and right margins of 50, the printable width is
        /// 727, which the subreport's 726.9997 width fills. Both headings get placeholder text that
        /// the constructor replaces. The detail band forces a page break after itself, so this
        /// section always ends its page.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.xraFreeProfile = new XRPictureBox();
            this.xrla_FreeProfileGraph = new XRLabel();
            this.xrla_FreeProfileTable = new XRLabel();
            this.xrSubreport3 = new XRSubreport();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            ((ISupportInitialize) this).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xraFreeProfile, this.xrla_FreeProfileGraph, this.xrla_FreeProfileTable, this.xrSubreport3 });
            this.Detail.HeightF = 540.7084f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Detail.PageBreak = PageBreak.AfterBand;
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.xraFreeProfile.LocationFloat = new PointFloat(12.5f, 140.7084f);
            this.xraFreeProfile.Name = "xraFreeProfile";
            this.xraFreeProfile.SizeF = new SizeF(707f, 400f);
            this.xraFreeProfile.Visible = false;
            this.xrla_FreeProfileGraph.Font = new Font("Trebuchet MS", 14.25f, FontStyle.Bold);
            this.xrla_FreeProfileGraph.LocationFloat = new PointFloat(12.5f, 90.70844f);
            this.xrla_FreeProfileGraph.Name = "xrla_FreeProfileGraph";
            this.xrla_FreeProfileGraph.Padding = new PaddingInfo(2, 2, 0, 10, 100f);
            this.xrla_FreeProfileGraph.SizeF = new SizeF(706.9999f, 50f);
            this.xrla_FreeProfileGraph.StylePriority.UseFont = false;
            this.xrla_FreeProfileGraph.StylePriority.UsePadding = false;
            this.xrla_FreeProfileGraph.StylePriority.UseTextAlignment = false;
            this.xrla_FreeProfileGraph.Text = "Free Profile Visualization";
            this.xrla_FreeProfileGraph.TextAlignment = TextAlignment.BottomLeft;
            this.xrla_FreeProfileGraph.Visible = false;
            this.xrla_FreeProfileTable.Font = new Font("Trebuchet MS", 14.25f, FontStyle.Bold);
            this.xrla_FreeProfileTable.LocationFloat = new PointFloat(12.5f, 0f);
            this.xrla_FreeProfileTable.Name = "xrla_FreeProfileTable";
            this.xrla_FreeProfileTable.Padding = new PaddingInfo(2, 2, 0, 10, 100f);
            this.xrla_FreeProfileTable.SizeF = new SizeF(709.5003f, 50f);
            this.xrla_FreeProfileTable.StylePriority.UseFont = false;
            this.xrla_FreeProfileTable.StylePriority.UsePadding = false;
            this.xrla_FreeProfileTable.StylePriority.UseTextAlignment = false;
            this.xrla_FreeProfileTable.Text = "Free Profile Visualization";
            this.xrla_FreeProfileTable.TextAlignment = TextAlignment.BottomLeft;
            this.xrla_FreeProfileTable.Visible = false;
            this.xrSubreport3.LocationFloat = new PointFloat(0f, 50f);
            this.xrSubreport3.Name = "xrSubreport3";
            this.xrSubreport3.SizeF = new SizeF(726.9997f, 40.70844f);
            this.xrSubreport3.Visible = false;
            this.TopMargin.HeightF = 10f;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            this.BottomMargin.HeightF = 10f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Font = new Font("Times New Roman", 9.75f);
            this.Margins = new Margins(50, 50, 10, 10);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = PaperKind.A4;
            this.Version = "9.3";
            ((ISupportInitialize) this).EndInit();
        }
    }
}
