namespace ValdeFen.WinComponents.ReportGeneration
{
	partial class TextField
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
		private DevExpress.XtraReports.UI.XRLabel xrva_CaptionText;
		private DevExpress.XtraReports.UI.XRLabel xrva_CaptionID;
		private DevExpress.XtraReports.UI.XRLabel xrva_TFText;
		private DevExpress.XtraReports.UI.XRLabel xrva_PageTitle;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.xrva_TFText = new DevExpress.XtraReports.UI.XRLabel();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
			this.xrva_CaptionText = new DevExpress.XtraReports.UI.XRLabel();
			this.xrva_CaptionID = new DevExpress.XtraReports.UI.XRLabel();
			this.xrva_PageTitle = new DevExpress.XtraReports.UI.XRLabel();
			( ( System.ComponentModel.ISupportInitialize )( this ) ).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange( new DevExpress.XtraReports.UI.XRControl[] {
            this.xrva_PageTitle,
            this.xrva_TFText} );
			this.Detail.HeightF = 160F;
			this.Detail.Name = "Detail";
			// 
			// xrva_TFText
			// 
			this.xrva_TFText.Font = new System.Drawing.Font( "Arial", 11F );
			this.xrva_TFText.LocationFloat = new DevExpress.Utils.PointFloat( 12.5F, 70.00002F );
			this.xrva_TFText.Multiline = true;
			this.xrva_TFText.Name = "xrva_TFText";
			this.xrva_TFText.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
			this.xrva_TFText.SizeF = new System.Drawing.SizeF( 704.5F, 79.99998F );
			this.xrva_TFText.StylePriority.UseFont = false;
			this.xrva_TFText.Text = "xrva_TFText";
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
			// GroupFooter1
			// 
			this.GroupFooter1.Controls.AddRange( new DevExpress.XtraReports.UI.XRControl[] {
            this.xrva_CaptionText,
            this.xrva_CaptionID} );
			this.GroupFooter1.HeightF = 30F;
			this.GroupFooter1.Name = "GroupFooter1";
			// 
			// xrva_CaptionText
			// 
			this.xrva_CaptionText.Font = new System.Drawing.Font( "Arial", 11.25F );
			this.xrva_CaptionText.LocationFloat = new DevExpress.Utils.PointFloat( 178.125F, 0F );
			this.xrva_CaptionText.Name = "xrva_CaptionText";
			this.xrva_CaptionText.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
			this.xrva_CaptionText.SizeF = new System.Drawing.SizeF( 538.875F, 29.99999F );
			this.xrva_CaptionText.StylePriority.UseFont = false;
			this.xrva_CaptionText.StylePriority.UseTextAlignment = false;
			this.xrva_CaptionText.Text = "xrva_CaptionText";
			this.xrva_CaptionText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrva_CaptionID
			// 
			this.xrva_CaptionID.Font = new System.Drawing.Font( "Arial", 11.25F );
			this.xrva_CaptionID.LocationFloat = new DevExpress.Utils.PointFloat( 12.5F, 0F );
			this.xrva_CaptionID.Name = "xrva_CaptionID";
			this.xrva_CaptionID.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
			this.xrva_CaptionID.SizeF = new System.Drawing.SizeF( 151.04F, 30F );
			this.xrva_CaptionID.StylePriority.UseFont = false;
			this.xrva_CaptionID.StylePriority.UseTextAlignment = false;
			this.xrva_CaptionID.Text = "xrva_CaptionID";
			this.xrva_CaptionID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrva_PageTitle
			// 
			this.xrva_PageTitle.Font = new System.Drawing.Font( "Arial", 14.25F );
			this.xrva_PageTitle.LocationFloat = new DevExpress.Utils.PointFloat( 10F, 10F );
			this.xrva_PageTitle.Name = "xrva_PageTitle";
			this.xrva_PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
			this.xrva_PageTitle.SizeF = new System.Drawing.SizeF( 706.9997F, 40F );
			this.xrva_PageTitle.StylePriority.UseFont = false;
			this.xrva_PageTitle.StylePriority.UseTextAlignment = false;
			this.xrva_PageTitle.Text = "xrva_PageTitle";
			this.xrva_PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// TextField
			// 
			this.Bands.AddRange( new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupFooter1,
            this.PageFooter,
            this.PageHeader} );
			this.Margins = new System.Drawing.Printing.Margins(50, 50, 10, 10);
			this.Version = "9.3";
			this.Controls.SetChildIndex( this.PageHeader, 0 );
			this.Controls.SetChildIndex( this.PageFooter, 0 );
			this.Controls.SetChildIndex( this.GroupFooter1, 0 );
			this.Controls.SetChildIndex( this.BottomMargin, 0 );
			this.Controls.SetChildIndex( this.TopMargin, 0 );
			this.Controls.SetChildIndex( this.Detail, 0 );
			( ( System.ComponentModel.ISupportInitialize )( this ) ).EndInit();
		}
		#endregion
	}
}
