/*
 * Builds the title page of a flow report as a DevExpress report. The designer setup lays out one
 * A4 detail band holding a panel of labels, with positions and caption texts loaded from
 * resources. The constructor then fills the value labels from a ReportInformation object and sets
 * each label's font from the shared Config family and size. The detail band forces a page break
 * after itself, so whatever follows the title starts on a new page.
 */
#region Using Directives

using DevExpress.XtraReports.UI;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.Common;
using System.Drawing;
using System;
#endregion

namespace ValdeFen.WinComponents.ReportGeneration
{
	/// <summary>
	/// Title page of the flow report.
	/// </summary>
	public class FlowRepTitle : DevExpress.XtraReports.UI.XtraReport
	{
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Panel inside the detail band that holds all eighteen labels declared here.
        /// </summary>
        private XRPanel xrp_TitlePanel;
		private XRLabel xrlaCityLabel;
        private XRLabel xrlaStreetLabel;
        private XRLabel xrlaNameLabel;
        private XRLabel xrlaDateLabel;
        private XRLabel xrlaMPLabel;
        private XRLabel xrlaConstructionLabel;
        private XRLabel xrla_Signature;
        private XRLabel xrlaSignatureLabel;
        private XRLabel xrlaEditorLabel;
        private XRLabel xrla_Date;
        private XRLabel xrla_Project;
        private XRLabel xrla_Construction;
        private XRLabel xrla_MeasurementPoint;
        private XRLabel xrlaAddressLabel;
        private XRLabel xrla_Name;
        private XRLabel xrla_Street;
        private XRLabel xrla_City;
        private XRLabel xrla_Editor;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first, because every label field is null until it creates
        /// them; the texts and fonts set afterwards replace the designer values.
        /// </summary>
        public FlowRepTitle(ReportInformation cReportInfo)
		{
			//
			// Required for Designer support
			//
			InitializeComponent();

            this.xrla_Project.Text = cReportInfo.Project;
            // The project line is bold and six points above the configured base size. With a base
            // of 10 it becomes 16-point bold, while the other lines use base plus 3, which is 13
            // point.
            this.xrla_Project.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 6, FontStyle.Bold);

            this.xrlaConstructionLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            this.xrla_Construction.Text = cReportInfo.Construction;
            this.xrla_Construction.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            
            this.xrlaMPLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            this.xrla_MeasurementPoint.Text = cReportInfo.MeasurementPoint;
            this.xrla_MeasurementPoint.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);

            this.xrlaDateLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            // ToShortDateString formats with the current culture, so the date layout follows the
            // machine's regional settings.
            this.xrla_Date.Text = cReportInfo.ReportDate.ToShortDateString();
            this.xrla_Date.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);

            // The address, editor and signature headings are the only labels given an underlined
            // font.
            this.xrlaAddressLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3, FontStyle.Underline);

            this.xrlaNameLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            // The last name comes first, separated from the first name by one space. A null part
            // concatenates as empty, which leaves the other name with a stray space.
            this.xrla_Name.Text = cReportInfo.Lastname + " " + cReportInfo.Firstname;
            this.xrla_Name.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            
            this.xrlaStreetLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            this.xrla_Street.Text = cReportInfo.Street;
            this.xrla_Street.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            
            this.xrlaCityLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);
            this.xrla_City.Text = cReportInfo.City;
            this.xrla_City.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);

            this.xrlaEditorLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3, FontStyle.Underline);
            this.xrla_Editor.Text = cReportInfo.Editor;
            this.xrla_Editor.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3);

            this.xrlaSignatureLabel.Font = new Font(Config.ReportFontFamily, Config.ReportFontSize + 3, FontStyle.Underline);
            // The signature label gets no text, and the designer gives it only a bottom border, so
            // it prints as an empty underline.
            this.xrla_Signature.Text = String.Empty;			
        }		

		#region Designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only when disposing is true, while the base
			// report is disposed in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support. 
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowRepTitle));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrp_TitlePanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrlaCityLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaStreetLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaDateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMPLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaConstructionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Signature = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaSignatureLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaEditorLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Date = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Project = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Construction = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_MeasurementPoint = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaAddressLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Street = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_City = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Editor = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrp_TitlePanel});
            this.Detail.HeightF = 965.25F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
            resources.ApplyResources(this.Detail, "Detail");
            // 
            // xrp_TitlePanel
            // 
            this.xrp_TitlePanel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrp_TitlePanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlaCityLabel,
            this.xrlaStreetLabel,
            this.xrlaNameLabel,
            this.xrlaDateLabel,
            this.xrlaMPLabel,
            this.xrlaConstructionLabel,
            this.xrla_Signature,
            this.xrlaSignatureLabel,
            this.xrlaEditorLabel,
            this.xrla_Date,
            this.xrla_Project,
            this.xrla_Construction,
            this.xrla_MeasurementPoint,
            this.xrlaAddressLabel,
            this.xrla_Name,
            this.xrla_Street,
            this.xrla_City,
            this.xrla_Editor});
            resources.ApplyResources(this.xrp_TitlePanel, "xrp_TitlePanel");
            this.xrp_TitlePanel.Name = "xrp_TitlePanel";
            this.xrp_TitlePanel.StylePriority.UseBorders = false;
            // 
            // xrlaCityLabel
            // 
            this.xrlaCityLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaCityLabel, "xrlaCityLabel");
            this.xrlaCityLabel.Name = "xrlaCityLabel";
            this.xrlaCityLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaCityLabel.StylePriority.UseBorders = false;
            this.xrlaCityLabel.StylePriority.UseFont = false;
            this.xrlaCityLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrlaStreetLabel
            // 
            this.xrlaStreetLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaStreetLabel, "xrlaStreetLabel");
            this.xrlaStreetLabel.Name = "xrlaStreetLabel";
            this.xrlaStreetLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaStreetLabel.StylePriority.UseBorders = false;
            this.xrlaStreetLabel.StylePriority.UseFont = false;
            this.xrlaStreetLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrlaNameLabel
            // 
            this.xrlaNameLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaNameLabel, "xrlaNameLabel");
            this.xrlaNameLabel.Name = "xrlaNameLabel";
            this.xrlaNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaNameLabel.StylePriority.UseBorders = false;
            this.xrlaNameLabel.StylePriority.UseFont = false;
            this.xrlaNameLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrlaDateLabel
            // 
            this.xrlaDateLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaDateLabel, "xrlaDateLabel");
            this.xrlaDateLabel.Name = "xrlaDateLabel";
            this.xrlaDateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaDateLabel.StylePriority.UseBorders = false;
            this.xrlaDateLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrlaMPLabel
            // 
            this.xrlaMPLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaMPLabel, "xrlaMPLabel");
            this.xrlaMPLabel.Name = "xrlaMPLabel";
            this.xrlaMPLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaMPLabel.StylePriority.UseBorders = false;
            this.xrlaMPLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrlaConstructionLabel
            // 
            this.xrlaConstructionLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaConstructionLabel, "xrlaConstructionLabel");
            this.xrlaConstructionLabel.Name = "xrlaConstructionLabel";
            this.xrlaConstructionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaConstructionLabel.StylePriority.UseBorders = false;
            this.xrlaConstructionLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrla_Signature
            // 
            this.xrla_Signature.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrla_Signature, "xrla_Signature");
            this.xrla_Signature.Name = "xrla_Signature";
            this.xrla_Signature.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Signature.StylePriority.UseBorders = false;
            this.xrla_Signature.StylePriority.UseFont = false;
            this.xrla_Signature.StylePriority.UseTextAlignment = false;
            // 
            // xrlaSignatureLabel
            // 
            this.xrlaSignatureLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaSignatureLabel, "xrlaSignatureLabel");
            this.xrlaSignatureLabel.Name = "xrlaSignatureLabel";
            this.xrlaSignatureLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaSignatureLabel.StylePriority.UseBorders = false;
            this.xrlaSignatureLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrlaEditorLabel
            // 
            this.xrlaEditorLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaEditorLabel, "xrlaEditorLabel");
            this.xrlaEditorLabel.Name = "xrlaEditorLabel";
            this.xrlaEditorLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaEditorLabel.StylePriority.UseBorders = false;
            this.xrlaEditorLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrla_Date
            // 
            this.xrla_Date.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Date, "xrla_Date");
            this.xrla_Date.Name = "xrla_Date";
            this.xrla_Date.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Date.StylePriority.UseBorders = false;
            this.xrla_Date.StylePriority.UseFont = false;
            this.xrla_Date.StylePriority.UseTextAlignment = false;
            // 
            // xrla_Project
            // 
            this.xrla_Project.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Project, "xrla_Project");
            this.xrla_Project.Name = "xrla_Project";
            this.xrla_Project.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Project.StylePriority.UseBorders = false;
            this.xrla_Project.StylePriority.UseFont = false;
            this.xrla_Project.StylePriority.UseTextAlignment = false;
            // 
            // xrla_Construction
            // 
            this.xrla_Construction.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Construction, "xrla_Construction");
            this.xrla_Construction.Name = "xrla_Construction";
            this.xrla_Construction.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Construction.StylePriority.UseBorders = false;
            this.xrla_Construction.StylePriority.UseFont = false;
            this.xrla_Construction.StylePriority.UseTextAlignment = false;
            // 
            // xrla_MeasurementPoint
            // 
            this.xrla_MeasurementPoint.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_MeasurementPoint, "xrla_MeasurementPoint");
            this.xrla_MeasurementPoint.Name = "xrla_MeasurementPoint";
            this.xrla_MeasurementPoint.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_MeasurementPoint.StylePriority.UseBorders = false;
            this.xrla_MeasurementPoint.StylePriority.UseFont = false;
            this.xrla_MeasurementPoint.StylePriority.UseTextAlignment = false;
            // 
            // xrlaAddressLabel
            // 
            this.xrlaAddressLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaAddressLabel, "xrlaAddressLabel");
            this.xrlaAddressLabel.Name = "xrlaAddressLabel";
            this.xrlaAddressLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaAddressLabel.StylePriority.UseBorders = false;
            this.xrlaAddressLabel.StylePriority.UseFont = false;
            this.xrlaAddressLabel.StylePriority.UseTextAlignment = false;
            // 
            // xrla_Name
            // 
            this.xrla_Name.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Name, "xrla_Name");
            this.xrla_Name.Name = "xrla_Name";
            this.xrla_Name.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Name.StylePriority.UseBorders = false;
            this.xrla_Name.StylePriority.UseFont = false;
            this.xrla_Name.StylePriority.UseTextAlignment = false;
            // 
            // xrla_Street
            // 
            this.xrla_Street.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Street, "xrla_Street");
            this.xrla_Street.Name = "xrla_Street";
            this.xrla_Street.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Street.StylePriority.UseBorders = false;
            this.xrla_Street.StylePriority.UseFont = false;
            this.xrla_Street.StylePriority.UseTextAlignment = false;
            // 
            // xrla_City
            // 
            this.xrla_City.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_City, "xrla_City");
            this.xrla_City.Name = "xrla_City";
            this.xrla_City.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_City.StylePriority.UseBorders = false;
            this.xrla_City.StylePriority.UseFont = false;
            this.xrla_City.StylePriority.UseTextAlignment = false;
            // 
            // xrla_Editor
            // 
            this.xrla_Editor.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Editor, "xrla_Editor");
            this.xrla_Editor.Name = "xrla_Editor";
            this.xrla_Editor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Editor.StylePriority.UseBorders = false;
            this.xrla_Editor.StylePriority.UseFont = false;
            this.xrla_Editor.StylePriority.UseTextAlignment = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 10F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(this.TopMargin, "TopMargin");
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 10F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            // 
            // FlowRepTitle
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 10, 10);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "9.3";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
		#endregion
    }
}
