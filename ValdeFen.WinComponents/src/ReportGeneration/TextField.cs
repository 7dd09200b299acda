/*
 * Fills a report page from an XML config element. It sets or collapses the page title, copies the
 * header and footer text, loads the body text from Content and the caption ID label from CapID,
 * and shows Caption text only when it is enabled, with fonts taken from Config. A missing Content
 * or CapID attribute makes .Value throw.
 */
using System;
using System.Drawing;
using System.Xml.Linq;

using Config = ValdeFen.Common.Config;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public partial class TextField : XRLayout
    {
        public TextField( XElement XConfig, Header objHeader, Footer objFooter, string szTitle )
        {
            InitializeComponent();

            // Only an exact empty title collapses the title label; a null title takes the else
            // branch.
            if ( szTitle == string.Empty )
            {
                xrva_PageTitle.Text = string.Empty;
                xrva_PageTitle.Visible = false;
                xrva_PageTitle.HeightF = 0;
                // With the title at zero height, the text label moves from its designer position
                // (12.5, 70) to the top-left corner.
                xrva_TFText.LocationF = new PointF( 0, 0 );
            }
            else
            {
                xrva_PageTitle.Text = szTitle;
            }

            ChangeVisibilityPageCount( true );
            SetHeader( objHeader.Left, objHeader.Center, objHeader.Right );
            SetFooter( objFooter.Left, objFooter.Center, objFooter.Right );

            xrva_TFText.Text = XConfig.Attribute( "Content" ).Value;
            xrva_TFText.Font = new Font( Config.ReportFontFamily, Config.ReportFontSize );
            xrva_CaptionID.Text = string.Format( "{0} {1}:", ResWinComponents.capTextField, XConfig.Attribute( "CapID" ).Value );
            xrva_CaptionID.Font = new Font( Config.ReportFontFamily, Config.ReportFontSize, FontStyle.Bold );

            // The null checks run first, so bool.Parse only sees an existing UseCaption value; any
            // value other than true or false throws.
            if ( ( XConfig.Attribute( "UseCaption" ) != null ) && ( XConfig.Attribute( "Caption" ) != null ) && ( bool.Parse( XConfig.Attribute( "UseCaption" ).Value ) ) )
            {
                xrva_CaptionText.Text = XConfig.Attribute( "Caption" ).Value;
            }
            else
            {
                xrva_CaptionText.Text = string.Empty;
            }

            xrva_CaptionText.Font = new Font( Config.ReportFontFamily, Config.ReportFontSize );
        }
    }
}
