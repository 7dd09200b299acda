using DevExpress.XtraEditors;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
namespace ValdeFen.WinComponents.ReportGeneration
{
    public partial class GridReport : XRLayout
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XRLabel xrva_CaptionID;
        private XRLabel xrva_CaptionText;
        private XRLabel xrva_PageTitle;
        private ReportHeaderBand ReportHeader;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrva_PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GridGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrva_CaptionID = new DevExpress.XtraReports.UI.XRLabel();
            this.xrva_CaptionText = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            // 
            // xrva_PageTitle
            // 
            this.xrva_PageTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.xrva_PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(10F, 10F);
            this.xrva_PageTitle.Name = "xrva_PageTitle";
            this.xrva_PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrva_PageTitle.SizeF = new System.Drawing.SizeF(706.9997F, 40F);
            this.xrva_PageTitle.StylePriority.UseFont = false;
            this.xrva_PageTitle.StylePriority.UseTextAlignment = false;
            this.xrva_PageTitle.Text = "xrva_PageTitle";
            this.xrva_PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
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
            // 
            // GridGroupHeader
            // 
            this.GridGroupHeader.HeightF = 30F;
            this.GridGroupHeader.Name = "GridGroupHeader";
            this.GridGroupHeader.RepeatEveryPage = true;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrva_CaptionID,
            this.xrva_CaptionText});
            this.GroupFooter1.HeightF = 30F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // xrva_CaptionID
            // 
            this.xrva_CaptionID.Font = new System.Drawing.Font("Arial", 11F);
            this.xrva_CaptionID.LocationFloat = new DevExpress.Utils.PointFloat(14.58333F, 0F);
            this.xrva_CaptionID.Name = "xrva_CaptionID";
            this.xrva_CaptionID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrva_CaptionID.SizeF = new System.Drawing.SizeF(151.04F, 30F);
            this.xrva_CaptionID.StylePriority.UseFont = false;
            this.xrva_CaptionID.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionID.Text = "xrva_CaptionID";
            this.xrva_CaptionID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrva_CaptionText
            // 
            this.xrva_CaptionText.Font = new System.Drawing.Font("Arial", 11F);
            this.xrva_CaptionText.LocationFloat = new DevExpress.Utils.PointFloat(177.0833F, 0F);
            this.xrva_CaptionText.Name = "xrva_CaptionText";
            this.xrva_CaptionText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrva_CaptionText.SizeF = new System.Drawing.SizeF(549.9167F, 30F);
            this.xrva_CaptionText.StylePriority.UseFont = false;
            this.xrva_CaptionText.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionText.Text = "xrva_CaptionText";
            this.xrva_CaptionText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrva_PageTitle});
            this.ReportHeader.HeightF = 60F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // GridReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GridGroupHeader,
            this.GroupFooter1,
            this.PageFooter,
            this.PageHeader,
            this.ReportHeader});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 20, 20);
            this.Version = "9.3";
            this.Controls.SetChildIndex(this.ReportHeader, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.GroupFooter1, 0);
            this.Controls.SetChildIndex(this.GridGroupHeader, 0);
            this.Controls.SetChildIndex(this.BottomMargin, 0);
            this.Controls.SetChildIndex(this.TopMargin, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GridGroupHeader;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
    }
}
