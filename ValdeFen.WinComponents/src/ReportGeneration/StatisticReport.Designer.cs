namespace ValdeFen.WinComponents.ReportGeneration
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraEditors;

    partial class StatisticReport
    {




        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrva_CaptionText = new DevExpress.XtraReports.UI.XRLabel();
            this.xrva_CaptionID = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrva_PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrva_PageTitle});
            this.Detail.HeightF = 60F;
            this.Detail.Name = "Detail";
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
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrva_CaptionText,
            this.xrva_CaptionID});
            this.GroupFooter1.HeightF = 30F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // xrva_CaptionText
            // 
            this.xrva_CaptionText.Font = new System.Drawing.Font("Arial", 11.25F);
            this.xrva_CaptionText.LocationFloat = new DevExpress.Utils.PointFloat(191F, 0F);
            this.xrva_CaptionText.Name = "xrva_CaptionText";
            this.xrva_CaptionText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrva_CaptionText.SizeF = new System.Drawing.SizeF(536F, 30F);
            this.xrva_CaptionText.StylePriority.UseFont = false;
            this.xrva_CaptionText.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionText.Text = "xrva_CaptionText";
            this.xrva_CaptionText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrva_CaptionID
            // 
            this.xrva_CaptionID.Font = new System.Drawing.Font("Arial", 11.25F);
            this.xrva_CaptionID.LocationFloat = new DevExpress.Utils.PointFloat(15F, 0F);
            this.xrva_CaptionID.Name = "xrva_CaptionID";
            this.xrva_CaptionID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrva_CaptionID.SizeF = new System.Drawing.SizeF(150F, 30F);
            this.xrva_CaptionID.StylePriority.UseFont = false;
            this.xrva_CaptionID.StylePriority.UseTextAlignment = false;
            this.xrva_CaptionID.Text = "xrva_CaptionID";
            this.xrva_CaptionID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeader
            // 
            this.GroupHeader.HeightF = 0F;
            this.GroupHeader.Name = "GroupHeader";
            this.GroupHeader.RepeatEveryPage = true;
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
            this.xrva_PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // StatisticReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupFooter1,
            this.GroupHeader,
            this.PageFooter,
            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 20, 20);
            this.Version = "9.3";
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.GroupHeader, 0);
            this.Controls.SetChildIndex(this.GroupFooter1, 0);
            this.Controls.SetChildIndex(this.BottomMargin, 0);
            this.Controls.SetChildIndex(this.TopMargin, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion	

        #region "Dispose"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "Interner Code / Variabeln"

        private IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrva_CaptionText;
        private DevExpress.XtraReports.UI.XRLabel xrva_CaptionID;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader;
        private DevExpress.XtraReports.UI.XRLabel xrva_PageTitle;

        #endregion

    }
}
