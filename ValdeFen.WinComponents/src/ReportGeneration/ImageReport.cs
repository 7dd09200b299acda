/*
 * Builds an image report from XML configuration: each `Image` element names a picture file that is
 * loaded, shrunk to fit the printable page area and stacked down the detail band with its comment
 * text below it. A running vertical offset places each control, and a page break is inserted
 * whenever the next picture would cross a page boundary.
 */
using System;
using System.Drawing;
using System.Xml.Linq;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using static ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.WinComponents.ReportGeneration
{
	using Graphic = ValdeFen.Utilities.Graphic;
	public partial class ImageReport : XRLayout
	{
		public ImageReport( Header objHeader, Footer objFooter, MeasurementPoint objMP, XElement xImageConfig )
		{
			#region Nil Checks
			if( xImageConfig.Elements( "Images" ) == null )
			{
				return;
			}
			#endregion

			#region Initialization
			// Must run before the size calculations below, which read the margin bands it creates.
			InitializeComponent();
			SetHeader( objHeader.Left, objHeader.Center, objHeader.Right );
			SetFooter( objFooter.Left, objFooter.Center, objFooter.Right );
			// Usable height is the page minus both margin bands, the page margins, the padding and
			// a further 150 reserve, so a picture never fills a whole page.
			float fMaxPageHeight		= base.PageHeight - BottomMargin.HeightF - TopMargin.HeightF - base.Margins.Top - base.Margins.Bottom - this.Padding.Top - this.Padding.Bottom - 150;
			float fMaxPageWidth			= base.PageWidth - this.Padding.Left - this.Padding.Right - base.Margins.Left - base.Margins.Right - 50;
			ChangeVisibilityPageCount( true );
			#endregion
			
			DirectoryInfo diImages		= new DirectoryInfo( objMP.ImagesFolder );
			float fVertLocation			= 0.0f;

			#region Loop through objects
			foreach( XElement xeImageConfig in xImageConfig.Elements( "Image" ) )
			{
				FileInfo fiFile			= null;
				// Without `FullPath`, the `Name` attribute is resolved relative to the measurement
				// point's images folder.
				if( xeImageConfig.Attribute( "FullPath" ) == null )
				{
					fiFile				= new FileInfo( Path.Combine( diImages.FullName,
						xeImageConfig.Attribute( "Name" ).Value ) );
				}
				else
				{
					fiFile				= new FileInfo( xeImageConfig.Attribute( "FullPath" ).Value );
				}

				#region Check if file is valid
				// Elements whose file does not exist are skipped without adding anything.
				if( fiFile != null && fiFile.Exists )
				{
					XRPictureBox xrPicture	= new XRPictureBox();
					Image imgPicture		= Image.FromFile( fiFile.FullName );

					#region Check if we need to resize
					// Both dimensions are divided by one ratio, so the aspect ratio is kept; e.g.
					// 1000x600 with a 700 limit gives a ratio of about 1.43 and a 700x420 result.
					// Width is fitted first, then height, and the resize call takes height before
					// width.
					if( imgPicture.Width > fMaxPageWidth )
					{
						double dScale		= imgPicture.Width / fMaxPageWidth;
						imgPicture			= Graphic.ResizeImage( imgPicture, (int)Math.Round( imgPicture.Height / dScale ), (int)Math.Round( imgPicture.Width / dScale ), true );
					}
					if( imgPicture.Height > fMaxPageHeight )
					{
						double dScale		= imgPicture.Height / fMaxPageHeight;
						imgPicture			= Graphic.ResizeImage( imgPicture, (int)Math.Round( imgPicture.Height / dScale ), (int)Math.Round( imgPicture.Width / dScale ), true );
					}
					#endregion

					#region Do layouting
					xrPicture.Image			= imgPicture;

					// The picture's own pixel size is added to the control's initial size.
					xrPicture.HeightF		= xrPicture.HeightF + xrPicture.Image.Height;
					xrPicture.WidthF		= xrPicture.WidthF + xrPicture.Image.Width;
					Detail.HeightF			= Detail.HeightF + xrPicture.Image.Height;
					xrPicture.Sizing		= ImageSizeMode.AutoSize;
					xrPicture.TopF			= fVertLocation;
					// The offset modulo the page height is the position on the current page; e.g.
					// with a 900 limit, an offset of 1700 sits at 800, and a 200-high picture
					// would reach 1000, so a break goes first.
					if( ( fVertLocation % fMaxPageHeight ) + xrPicture.HeightF > fMaxPageHeight )
					{
						XRPageBreak xrPB	= new XRPageBreak();
						xrPB.TopF			= fVertLocation;
						Detail.Controls.Add( xrPB );

						fVertLocation		= fVertLocation + xrPB.HeightF;
						xrPicture.TopF		= fVertLocation;
					}
					fVertLocation			= fVertLocation + xrPicture.HeightF;
					Detail.Controls.Add( xrPicture );

					XRLabel xrLabelComment	= new XRLabel();
					xrLabelComment.Font		= new Font( Config.ReportFontFamily, Config.ReportFontSize );
					xrLabelComment.CanShrink	=
					xrLabelComment.CanGrow		= true;
					xrLabelComment.Multiline	= true;
					// Every `Image` element needs a `Comment` attribute, since `Value` is read
					// without a check.
					xrLabelComment.Text			= xeImageConfig.Attribute( "Comment" ).Value;
					xrLabelComment.TextAlignment	= DevExpress.XtraPrinting.TextAlignment.TopLeft;
					xrLabelComment.Padding	= new PaddingInfo( 0, 0, 0, 10 );
					xrLabelComment.TopF		= fVertLocation;
					// The extra 10 leaves a gap below the comment before the next picture.
					fVertLocation			= fVertLocation + xrLabelComment.HeightF + 10;
					Detail.Controls.Add( xrLabelComment );

					Detail.HeightF			= Detail.HeightF + xrLabelComment.HeightF;
					#endregion
				}
				#endregion
			}
			#endregion
		}
	}
}
