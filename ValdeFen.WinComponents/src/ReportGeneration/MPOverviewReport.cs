/*
 * Builds a printable overview of one measurement point: a report on MasterReportLayout whose
 * detail band holds a seven-row general table, a five-row location table and a picture box. The
 * constructor first lets InitializeComponent create and place every cell, then replaces the
 * designer placeholder texts with resource labels and with values read from the MeasurementPoint.
 * If the point lists any images, the first one is loaded from its images folder, scaled to fit the
 * picture box while keeping its aspect ratio, and assigned to it. Dispose releases the component
 * container before handing over to the base report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using ValdeFen.Utilities;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.ReportGeneration
{
	/// <summary>
	/// Summary description for MPOverviewReport.
	/// </summary> 
	public class MPOverviewReport : MasterReportLayout
	{
		#region Controls
		
		/// <summary>
		/// Designer container, released in Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.DetailBand _Detail;
		/// <summary>
		/// Row fields are numbered apart from display order: xr_Table1 shows rows 1, 3, 2, 5, 4, 6,
		/// 7, that is name, description, creation date, ID, start, stop and sample rate.
		/// </summary>
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow1;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPName;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPName;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow2;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPCreationDate;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPCreationDate;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow3;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPDescription;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPDescription;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow5;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPID;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPID;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow4;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPStart;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPStart;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow6;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPStop;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPStop;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow7;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPSampleRate;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPSampleRate;
		/// <summary>
		/// General table at (25,17), 525x175; it is public, as are xr_Table2 and xr_MPImage, unlike
		/// the cells.
		/// </summary>
		public DevExpress.XtraReports.UI.XRTable xr_Table1;
		/// <summary>
		/// Location table for street, city, postcode, region and GPS, at (25,208), 525x125.
		/// </summary>
		public DevExpress.XtraReports.UI.XRTable xr_Table2;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow8;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPStreet;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPStreet;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow9;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPCity;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPCity;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow10;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPPostcode;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPPostcode;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow11;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPRegion;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPRegion;
		private DevExpress.XtraReports.UI.XRTableRow xr_TableRow12;
		private DevExpress.XtraReports.UI.XRTableCell xrlaMPGPS;
		private DevExpress.XtraReports.UI.XRTableCell xrva_MPGPS;
		/// <summary>
		/// Picture box at (25,350), 525x392; its size is the bounding box the constructor scales
		/// the image into.
		/// </summary>
		public DevExpress.XtraReports.UI.XRPictureBox xr_MPImage;
		
		#endregion


		#region Methods

		/// <summary>
		/// objMP and objMP.MPInfo are dereferenced without checks, so both must be non-null.
		/// </summary>
		public MPOverviewReport(MeasurementPoint objMP)
		{
			// Must run first, because it creates the cells assigned below and fills them with
			// placeholder texts that the following lines overwrite.
			InitializeComponent();
	
			#region Labels
			
			// xr_PageName is inherited from MasterReportLayout.
			xr_PageName.Text = "MP Properties";
			
			xrlaMPCreationDate.Text = ResWinComponents.laMPCreationDate;
			xrva_MPCreationDate.Text = objMP.CreationDate.ToString();

			xrlaMPDescription.Text = ResWinComponents.laMPDescription;
			xrva_MPDescription.Text = objMP.Description;

			xrlaMPID.Text = ResWinComponents.laMPID;
			xrva_MPID.Text = objMP.ID.ToString();

			xrlaMPName.Text = ResWinComponents.laMPName;
			xrva_MPName.Text = objMP.Name;

			xrlaMPSampleRate.Text = ResWinComponents.laMPSampleRate;
			// The sample rate value is always left blank; no MeasurementPoint property is read for
			// it.
			xrva_MPSampleRate.Text = String.Empty;

			xrlaMPStart.Text = ResWinComponents.laMPStart;
			xrva_MPStart.Text = objMP.Start.ToString();

			xrlaMPStop.Text = ResWinComponents.laMPStop;
			xrva_MPStop.Text = objMP.Stop.ToString();

			xrlaMPStreet.Text = ResWinComponents.laMPStreet;
			xrva_MPStreet.Text = objMP.MPInfo.LocationStreet;

			xrlaMPCity.Text = ResWinComponents.laMPCity;
			xrva_MPCity.Text = objMP.MPInfo.LocationCity;

			xrlaMPPostcode.Text = ResWinComponents.laMPPostCode;
			xrva_MPPostcode.Text = objMP.MPInfo.LocationPostcode.ToString();

			xrlaMPRegion.Text = ResWinComponents.laMPRegion;
			xrva_MPRegion.Text = objMP.MPInfo.LocationRegion;

			xrlaMPGPS.Text = ResWinComponents.laGPSInfo;
			xrva_MPGPS.Text = objMP.MPInfo.LocationGPSInfo;

			#endregion

			#region New Code for Image
			// With no image list, or an empty one, the picture box stays empty.
			if (objMP.Images != null && objMP.Images.Count > 0)
			{
				string m_strImgName = objMP.Images[0];
				// Only the first listed image is used; its path is the images folder joined to the
				// file name with a backslash.
				System.Drawing.Image m_imgPicture = System.Drawing.Image.FromFile(objMP.ImagesFolder + "\\" + m_strImgName);
				int m_intNewWidth = m_imgPicture.Size.Width;
				int m_intNewHeight = m_imgPicture.Size.Height;
				// Fit the width first and scale the height by the same factor. Example: a 1050x600
				// image becomes 525x300, which already fits the 392 height, so the next step does
				// nothing.
				if (m_intNewWidth > this.xr_MPImage.Size.Width)
				{
					m_intNewHeight = System.Convert.ToInt32(m_intNewHeight * (1.0 * (this.xr_MPImage.Size.Width)) / m_intNewWidth);
					m_intNewWidth = this.xr_MPImage.Size.Width;
				}

				// Then fit the height and scale the width again. Example: a 400x800 image passes
				// the width test, then becomes 196x392 (400*392/800).
				if (m_intNewHeight > this.xr_MPImage.Size.Height)
				{
					m_intNewWidth = System.Convert.ToInt32(m_intNewWidth * (1.0 * this.xr_MPImage.Size.Height / m_intNewHeight));
					m_intNewHeight = this.xr_MPImage.Size.Height;
				}

				// ResizeImage takes the height before the width.
				this.xr_MPImage.Image = ValdeFen.Utilities.Graphic.ResizeImage(m_imgPicture, m_intNewHeight, m_intNewWidth, true);
			} 
			#endregion
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// Base disposal runs whatever the value of disposing.
			base.Dispose( disposing );
		}
		
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.xr_MPImage = new DevExpress.XtraReports.UI.XRPictureBox();
			this.xr_Table2 = new DevExpress.XtraReports.UI.XRTable();
			this.xr_TableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPStreet = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPStreet = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPCity = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPCity = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPPostcode = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPPostcode = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPRegion = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPRegion = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPGPS = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPGPS = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_Table1 = new DevExpress.XtraReports.UI.XRTable();
			this.xr_TableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPName = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPName = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPDescription = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPDescription = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPCreationDate = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPCreationDate = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPID = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPID = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPStart = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPStart = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPStop = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPStop = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_TableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrlaMPSampleRate = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrva_MPSampleRate = new DevExpress.XtraReports.UI.XRTableCell();
			((System.ComponentModel.ISupportInitialize)(this.xr_Table2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xr_Table1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// xr_PageName
			// 
			this.xr_PageName.StylePriority.UseFont = false;
			// 
			// _Detail
			// 
			this._Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xr_MPImage,
            this.xr_Table2,
            this.xr_Table1});
			this._Detail.Height = 899;
			this._Detail.Name = "_Detail";
			// 
			// xr_MPImage
			// 
			this.xr_MPImage.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xr_MPImage.Location = new System.Drawing.Point(25, 350);
			this.xr_MPImage.Name = "xr_MPImage";
			this.xr_MPImage.Size = new System.Drawing.Size(525, 392);
			this.xr_MPImage.StylePriority.UseBorders = false;
			// 
			// xr_Table2
			// 
			this.xr_Table2.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.xr_Table2.Font = new System.Drawing.Font("Arial", 10F);
			this.xr_Table2.Location = new System.Drawing.Point(25, 208);
			this.xr_Table2.Name = "xr_Table2";
			this.xr_Table2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xr_TableRow8,
            this.xr_TableRow9,
            this.xr_TableRow10,
            this.xr_TableRow11,
            this.xr_TableRow12});
			this.xr_Table2.Size = new System.Drawing.Size(525, 125);
			this.xr_Table2.StylePriority.UseBorders = false;
			this.xr_Table2.StylePriority.UseFont = false;
			this.xr_Table2.StylePriority.UseTextAlignment = false;
			this.xr_Table2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xr_TableRow8
			// 
			this.xr_TableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPStreet,
            this.xrva_MPStreet});
			this.xr_TableRow8.Name = "xr_TableRow8";
			this.xr_TableRow8.Weight = 0.66;
			// 
			// xrlaMPStreet
			// 
			this.xrlaMPStreet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPStreet.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPStreet.ForeColor = System.Drawing.Color.White;
			this.xrlaMPStreet.Name = "xrlaMPStreet";
			this.xrlaMPStreet.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPStreet.StylePriority.UseBackColor = false;
			this.xrlaMPStreet.StylePriority.UseFont = false;
			this.xrlaMPStreet.StylePriority.UseForeColor = false;
			this.xrlaMPStreet.StylePriority.UsePadding = false;
			this.xrlaMPStreet.StylePriority.UseTextAlignment = false;
			this.xrlaMPStreet.Text = "Street";
			this.xrlaMPStreet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.xrlaMPStreet.Weight = 1.75;
			// 
			// xrva_MPStreet
			// 
			this.xrva_MPStreet.Name = "xrva_MPStreet";
			this.xrva_MPStreet.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPStreet.StylePriority.UsePadding = false;
			this.xrva_MPStreet.StylePriority.UseTextAlignment = false;
			this.xrva_MPStreet.Text = "xrva_MPStreet";
			this.xrva_MPStreet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPStreet.Weight = 3.5;
			// 
			// xr_TableRow9
			// 
			this.xr_TableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPCity,
            this.xrva_MPCity});
			this.xr_TableRow9.Name = "xr_TableRow9";
			this.xr_TableRow9.Weight = 0.66;
			// 
			// xrlaMPCity
			// 
			this.xrlaMPCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPCity.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPCity.ForeColor = System.Drawing.Color.White;
			this.xrlaMPCity.Name = "xrlaMPCity";
			this.xrlaMPCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPCity.StylePriority.UseBackColor = false;
			this.xrlaMPCity.StylePriority.UseFont = false;
			this.xrlaMPCity.StylePriority.UseForeColor = false;
			this.xrlaMPCity.StylePriority.UsePadding = false;
			this.xrlaMPCity.Text = "City";
			this.xrlaMPCity.Weight = 1.75;
			// 
			// xrva_MPCity
			// 
			this.xrva_MPCity.Name = "xrva_MPCity";
			this.xrva_MPCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPCity.StylePriority.UsePadding = false;
			this.xrva_MPCity.StylePriority.UseTextAlignment = false;
			this.xrva_MPCity.Text = "xrva_MPCity";
			this.xrva_MPCity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPCity.Weight = 3.5;
			// 
			// xr_TableRow10
			// 
			this.xr_TableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPPostcode,
            this.xrva_MPPostcode});
			this.xr_TableRow10.Name = "xr_TableRow10";
			this.xr_TableRow10.Weight = 0.66;
			// 
			// xrlaMPPostcode
			// 
			this.xrlaMPPostcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPPostcode.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPPostcode.ForeColor = System.Drawing.Color.White;
			this.xrlaMPPostcode.Name = "xrlaMPPostcode";
			this.xrlaMPPostcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPPostcode.StylePriority.UseBackColor = false;
			this.xrlaMPPostcode.StylePriority.UseFont = false;
			this.xrlaMPPostcode.StylePriority.UseForeColor = false;
			this.xrlaMPPostcode.StylePriority.UsePadding = false;
			this.xrlaMPPostcode.Text = "Postcode";
			this.xrlaMPPostcode.Weight = 1.75;
			// 
			// xrva_MPPostcode
			// 
			this.xrva_MPPostcode.Name = "xrva_MPPostcode";
			this.xrva_MPPostcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPPostcode.StylePriority.UsePadding = false;
			this.xrva_MPPostcode.StylePriority.UseTextAlignment = false;
			this.xrva_MPPostcode.Text = "xrva_MPPostcode";
			this.xrva_MPPostcode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPPostcode.Weight = 3.5;
			// 
			// xr_TableRow11
			// 
			this.xr_TableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPRegion,
            this.xrva_MPRegion});
			this.xr_TableRow11.Name = "xr_TableRow11";
			this.xr_TableRow11.Weight = 0.66;
			// 
			// xrlaMPRegion
			// 
			this.xrlaMPRegion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPRegion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPRegion.ForeColor = System.Drawing.Color.White;
			this.xrlaMPRegion.Name = "xrlaMPRegion";
			this.xrlaMPRegion.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPRegion.StylePriority.UseBackColor = false;
			this.xrlaMPRegion.StylePriority.UseFont = false;
			this.xrlaMPRegion.StylePriority.UseForeColor = false;
			this.xrlaMPRegion.StylePriority.UsePadding = false;
			this.xrlaMPRegion.Text = "Region";
			this.xrlaMPRegion.Weight = 1.75;
			// 
			// xrva_MPRegion
			// 
			this.xrva_MPRegion.Name = "xrva_MPRegion";
			this.xrva_MPRegion.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPRegion.StylePriority.UsePadding = false;
			this.xrva_MPRegion.StylePriority.UseTextAlignment = false;
			this.xrva_MPRegion.Text = "xrva_MPRegion";
			this.xrva_MPRegion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPRegion.Weight = 3.5;
			// 
			// xr_TableRow12
			// 
			this.xr_TableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPGPS,
            this.xrva_MPGPS});
			this.xr_TableRow12.Name = "xr_TableRow12";
			this.xr_TableRow12.Weight = 0.66;
			// 
			// xrlaMPGPS
			// 
			this.xrlaMPGPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPGPS.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPGPS.ForeColor = System.Drawing.Color.White;
			this.xrlaMPGPS.Name = "xrlaMPGPS";
			this.xrlaMPGPS.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPGPS.StylePriority.UseBackColor = false;
			this.xrlaMPGPS.StylePriority.UseFont = false;
			this.xrlaMPGPS.StylePriority.UseForeColor = false;
			this.xrlaMPGPS.StylePriority.UsePadding = false;
			this.xrlaMPGPS.Text = "GPS Info";
			this.xrlaMPGPS.Weight = 1.75;
			// 
			// xrva_MPGPS
			// 
			this.xrva_MPGPS.Name = "xrva_MPGPS";
			this.xrva_MPGPS.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPGPS.StylePriority.UsePadding = false;
			this.xrva_MPGPS.StylePriority.UseTextAlignment = false;
			this.xrva_MPGPS.Text = "xrva_MPGPS";
			this.xrva_MPGPS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPGPS.Weight = 3.5;
			// 
			// xr_Table1
			// 
			this.xr_Table1.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.xr_Table1.Font = new System.Drawing.Font("Arial", 10F);
			this.xr_Table1.Location = new System.Drawing.Point(25, 17);
			this.xr_Table1.Name = "xr_Table1";
			this.xr_Table1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xr_TableRow1,
            this.xr_TableRow3,
            this.xr_TableRow2,
            this.xr_TableRow5,
            this.xr_TableRow4,
            this.xr_TableRow6,
            this.xr_TableRow7});
			this.xr_Table1.Size = new System.Drawing.Size(525, 175);
			this.xr_Table1.StylePriority.UseBorders = false;
			this.xr_Table1.StylePriority.UseFont = false;
			// 
			// xr_TableRow1
			// 
			this.xr_TableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPName,
            this.xrva_MPName});
			this.xr_TableRow1.Name = "xr_TableRow1";
			this.xr_TableRow1.Weight = 0.66;
			// 
			// xrlaMPName
			// 
			this.xrlaMPName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPName.ForeColor = System.Drawing.Color.White;
			this.xrlaMPName.Name = "xrlaMPName";
			this.xrlaMPName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPName.StylePriority.UseBackColor = false;
			this.xrlaMPName.StylePriority.UseFont = false;
			this.xrlaMPName.StylePriority.UseForeColor = false;
			this.xrlaMPName.StylePriority.UsePadding = false;
			this.xrlaMPName.StylePriority.UseTextAlignment = false;
			this.xrlaMPName.Text = "MP Name";
			this.xrlaMPName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlaMPName.Weight = 1.75;
			// 
			// xrva_MPName
			// 
			this.xrva_MPName.Name = "xrva_MPName";
			this.xrva_MPName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPName.StylePriority.UsePadding = false;
			this.xrva_MPName.StylePriority.UseTextAlignment = false;
			this.xrva_MPName.Text = "xrva_MPName";
			this.xrva_MPName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPName.Weight = 3.5;
			// 
			// xr_TableRow3
			// 
			this.xr_TableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPDescription,
            this.xrva_MPDescription});
			this.xr_TableRow3.Name = "xr_TableRow3";
			this.xr_TableRow3.Weight = 0.66;
			// 
			// xrlaMPDescription
			// 
			this.xrlaMPDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPDescription.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPDescription.ForeColor = System.Drawing.Color.White;
			this.xrlaMPDescription.Name = "xrlaMPDescription";
			this.xrlaMPDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPDescription.StylePriority.UseBackColor = false;
			this.xrlaMPDescription.StylePriority.UseFont = false;
			this.xrlaMPDescription.StylePriority.UseForeColor = false;
			this.xrlaMPDescription.StylePriority.UsePadding = false;
			this.xrlaMPDescription.StylePriority.UseTextAlignment = false;
			this.xrlaMPDescription.Text = "Description";
			this.xrlaMPDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlaMPDescription.Weight = 1.75;
			// 
			// xrva_MPDescription
			// 
			this.xrva_MPDescription.Name = "xrva_MPDescription";
			this.xrva_MPDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPDescription.StylePriority.UsePadding = false;
			this.xrva_MPDescription.StylePriority.UseTextAlignment = false;
			this.xrva_MPDescription.Text = "xrva_MPDescription";
			this.xrva_MPDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPDescription.Weight = 3.5;
			// 
			// xr_TableRow2
			// 
			this.xr_TableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPCreationDate,
            this.xrva_MPCreationDate});
			this.xr_TableRow2.Name = "xr_TableRow2";
			this.xr_TableRow2.Weight = 0.66;
			// 
			// xrlaMPCreationDate
			// 
			this.xrlaMPCreationDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPCreationDate.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPCreationDate.ForeColor = System.Drawing.Color.White;
			this.xrlaMPCreationDate.Name = "xrlaMPCreationDate";
			this.xrlaMPCreationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPCreationDate.StylePriority.UseBackColor = false;
			this.xrlaMPCreationDate.StylePriority.UseFont = false;
			this.xrlaMPCreationDate.StylePriority.UseForeColor = false;
			this.xrlaMPCreationDate.StylePriority.UsePadding = false;
			this.xrlaMPCreationDate.StylePriority.UseTextAlignment = false;
			this.xrlaMPCreationDate.Text = "Creation Date";
			this.xrlaMPCreationDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlaMPCreationDate.Weight = 1.75;
			// 
			// xrva_MPCreationDate
			// 
			this.xrva_MPCreationDate.Name = "xrva_MPCreationDate";
			this.xrva_MPCreationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPCreationDate.StylePriority.UsePadding = false;
			this.xrva_MPCreationDate.StylePriority.UseTextAlignment = false;
			this.xrva_MPCreationDate.Text = "xrva_MPCreationDate";
			this.xrva_MPCreationDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPCreationDate.Weight = 3.5;
			// 
			// xr_TableRow5
			// 
			this.xr_TableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPID,
            this.xrva_MPID});
			this.xr_TableRow5.Name = "xr_TableRow5";
			this.xr_TableRow5.Weight = 0.66;
			// 
			// xrlaMPID
			// 
			this.xrlaMPID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPID.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPID.ForeColor = System.Drawing.Color.White;
			this.xrlaMPID.Name = "xrlaMPID";
			this.xrlaMPID.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPID.StylePriority.UseBackColor = false;
			this.xrlaMPID.StylePriority.UseFont = false;
			this.xrlaMPID.StylePriority.UseForeColor = false;
			this.xrlaMPID.StylePriority.UsePadding = false;
			this.xrlaMPID.StylePriority.UseTextAlignment = false;
			this.xrlaMPID.Text = "MP ID";
			this.xrlaMPID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlaMPID.Weight = 1.75;
			// 
			// xrva_MPID
			// 
			this.xrva_MPID.Name = "xrva_MPID";
			this.xrva_MPID.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPID.StylePriority.UsePadding = false;
			this.xrva_MPID.StylePriority.UseTextAlignment = false;
			this.xrva_MPID.Text = "xrva_MPID";
			this.xrva_MPID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPID.Weight = 3.5;
			// 
			// xr_TableRow4
			// 
			this.xr_TableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPStart,
            this.xrva_MPStart});
			this.xr_TableRow4.Name = "xr_TableRow4";
			this.xr_TableRow4.Weight = 0.66;
			// 
			// xrlaMPStart
			// 
			this.xrlaMPStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPStart.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPStart.ForeColor = System.Drawing.Color.White;
			this.xrlaMPStart.Name = "xrlaMPStart";
			this.xrlaMPStart.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPStart.StylePriority.UseBackColor = false;
			this.xrlaMPStart.StylePriority.UseFont = false;
			this.xrlaMPStart.StylePriority.UseForeColor = false;
			this.xrlaMPStart.StylePriority.UsePadding = false;
			this.xrlaMPStart.StylePriority.UseTextAlignment = false;
			this.xrlaMPStart.Text = "Start Time";
			this.xrlaMPStart.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlaMPStart.Weight = 1.75;
			// 
			// xrva_MPStart
			// 
			this.xrva_MPStart.Name = "xrva_MPStart";
			this.xrva_MPStart.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPStart.StylePriority.UsePadding = false;
			this.xrva_MPStart.StylePriority.UseTextAlignment = false;
			this.xrva_MPStart.Text = "xrva_MPStart";
			this.xrva_MPStart.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPStart.Weight = 3.5;
			// 
			// xr_TableRow6
			// 
			this.xr_TableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPStop,
            this.xrva_MPStop});
			this.xr_TableRow6.Name = "xr_TableRow6";
			this.xr_TableRow6.Weight = 0.66;
			// 
			// xrlaMPStop
			// 
			this.xrlaMPStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPStop.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPStop.ForeColor = System.Drawing.Color.White;
			this.xrlaMPStop.Name = "xrlaMPStop";
			this.xrlaMPStop.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPStop.StylePriority.UseBackColor = false;
			this.xrlaMPStop.StylePriority.UseFont = false;
			this.xrlaMPStop.StylePriority.UseForeColor = false;
			this.xrlaMPStop.StylePriority.UsePadding = false;
			this.xrlaMPStop.StylePriority.UseTextAlignment = false;
			this.xrlaMPStop.Text = "Stop Time";
			this.xrlaMPStop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlaMPStop.Weight = 1.75;
			// 
			// xrva_MPStop
			// 
			this.xrva_MPStop.Name = "xrva_MPStop";
			this.xrva_MPStop.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPStop.StylePriority.UsePadding = false;
			this.xrva_MPStop.StylePriority.UseTextAlignment = false;
			this.xrva_MPStop.Text = "xrva_MPStop";
			this.xrva_MPStop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPStop.Weight = 3.5;
			// 
			// xr_TableRow7
			// 
			this.xr_TableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrlaMPSampleRate,
            this.xrva_MPSampleRate});
			this.xr_TableRow7.Name = "xr_TableRow7";
			this.xr_TableRow7.Weight = 0.66;
			// 
			// xrlaMPSampleRate
			// 
			this.xrlaMPSampleRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
			this.xrlaMPSampleRate.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrlaMPSampleRate.ForeColor = System.Drawing.Color.White;
			this.xrlaMPSampleRate.Name = "xrlaMPSampleRate";
			this.xrlaMPSampleRate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrlaMPSampleRate.StylePriority.UseBackColor = false;
			this.xrlaMPSampleRate.StylePriority.UseFont = false;
			this.xrlaMPSampleRate.StylePriority.UseForeColor = false;
			this.xrlaMPSampleRate.StylePriority.UsePadding = false;
			this.xrlaMPSampleRate.StylePriority.UseTextAlignment = false;
			this.xrlaMPSampleRate.Text = "Samplerate";
			this.xrlaMPSampleRate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlaMPSampleRate.Weight = 1.75;
			// 
			// xrva_MPSampleRate
			// 
			this.xrva_MPSampleRate.Name = "xrva_MPSampleRate";
			this.xrva_MPSampleRate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
			this.xrva_MPSampleRate.StylePriority.UsePadding = false;
			this.xrva_MPSampleRate.StylePriority.UseTextAlignment = false;
			this.xrva_MPSampleRate.Text = "xrva_MPSampleRate";
			this.xrva_MPSampleRate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrva_MPSampleRate.Weight = 3.5;
			// 
			// MPOverviewReport
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this._Detail});
			this.Version = "9.1";
			this.Controls.SetChildIndex(this.xr_MasterFooter, 0);
			this.Controls.SetChildIndex(this.xr_MasterHeader, 0);
			this.Controls.SetChildIndex(this.xr_MasterContent, 0);
			this.Controls.SetChildIndex(this._Detail, 0);
			((System.ComponentModel.ISupportInitialize)(this.xr_Table2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xr_Table1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		#endregion
	}
}
