using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public class MasterReportLayout : XtraReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XRPictureBox xr_PictureBox1;
        private XRPageInfo xr_PageInfo2;
        private XRPageInfo xr_PageInfo1;
        public XRLabel xr_PageName;
        public PageHeaderBand xr_MasterHeader;
        public DetailBand xr_MasterContent;
        public PageFooterBand xr_MasterFooter;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;


        protected XRControlStyleSheet m_cStyleSheets = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterReportLayout));

            this.xr_MasterContent = new DevExpress.XtraReports.UI.DetailBand();
            this.xr_MasterHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xr_PageName = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_PictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xr_MasterFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xr_PageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xr_PageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // xr_MasterContent
            // 
            this.xr_MasterContent.HeightF = 100F;
            this.xr_MasterContent.Name = "xr_MasterContent";
            this.xr_MasterContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xr_MasterContent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xr_MasterHeader
            // 
            this.xr_MasterHeader.Controls.AddRange(new XRControl[] {
            this.xr_PageName,
            this.xr_PictureBox1});
            this.xr_MasterHeader.HeightF = 41F;
            this.xr_MasterHeader.Name = "xr_MasterHeader";
            this.xr_MasterHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xr_MasterHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xr_PageName
            // 
            this.xr_PageName.Font = new System.Drawing.Font("Arial", 12F);
            this.xr_PageName.LocationFloat = new DevExpress.Utils.PointFloat(8F, 8F);
            this.xr_PageName.Name = "xr_PageName";
            this.xr_PageName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xr_PageName.SizeF = new System.Drawing.SizeF(433F, 25F);
            this.xr_PageName.StylePriority.UseFont = false;
            // 
            // xr_PictureBox1
            // 
            this.xr_PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xr_PictureBox1.Image")));
            this.xr_PictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(533F, 8F);
            this.xr_PictureBox1.Name = "xr_PictureBox1";
            this.xr_PictureBox1.SizeF = new System.Drawing.SizeF(117F, 33F);
            // 
            // xr_MasterFooter
            // 
            this.xr_MasterFooter.Controls.AddRange(new XRControl[] {
            this.xr_PageInfo2,
            this.xr_PageInfo1});
            this.xr_MasterFooter.HeightF = 35.00001F;
            this.xr_MasterFooter.Name = "xr_MasterFooter";
            this.xr_MasterFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xr_MasterFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xr_PageInfo2
            // 
            this.xr_PageInfo2.Font = new System.Drawing.Font("Arial", 10F);
            this.xr_PageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xr_PageInfo2.Name = "xr_PageInfo2";
            this.xr_PageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xr_PageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xr_PageInfo2.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xr_PageInfo2.StylePriority.UseFont = false;
            this.xr_PageInfo2.StylePriority.UseTextAlignment = false;
            this.xr_PageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xr_PageInfo1
            // 
            this.xr_PageInfo1.Font = new System.Drawing.Font("Arial", 10F);
            this.xr_PageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(674F, 10.00001F);
            this.xr_PageInfo1.Name = "xr_PageInfo1";
            this.xr_PageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xr_PageInfo1.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xr_PageInfo1.StylePriority.UseFont = false;
            this.xr_PageInfo1.StylePriority.UseTextAlignment = false;
            this.xr_PageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 29F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 50F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // MasterReportLayout
            // 
           this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.xr_MasterContent,
            this.xr_MasterHeader,
            this.xr_MasterFooter,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(36, 40, 29, 50);
            this.Version = "9.3";
             ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        public MasterReportLayout()
        {
            InitializeComponent();
            this.bottomMarginBand1.HeightF = 0.5f;
            this.topMarginBand1.HeightF = 1f;
            m_cStyleSheets = new DevExpress.XtraReports.UI.XRControlStyleSheet();
            this.CreateEvenOddStyles();
        }

        protected void CreateEvenOddStyles()
        {
            XRControlStyle evenStyle = new XRControlStyle();
            XRControlStyle oddStyle = new XRControlStyle();
            // 
            // TableOdd
            // 
            oddStyle.Name = "TableOdd";
            oddStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            oddStyle.ForeColor = System.Drawing.Color.Gray;
            // 
            // TableEven
            // 
            evenStyle.Name = "TableEven";
            evenStyle.BackColor = System.Drawing.Color.White;
            evenStyle.ForeColor = System.Drawing.Color.Gray;
            m_cStyleSheets.Add(oddStyle);
            m_cStyleSheets.Add(evenStyle);
        }
    }
}
