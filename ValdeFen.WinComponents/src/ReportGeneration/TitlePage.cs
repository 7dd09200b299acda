/*
 * Lays out a title page in one detail band 900 high. At the top is an optional logo decoded from
 * Base64, followed by six centred labels stacked 50 apart, filled from the configuration's
 * elements and the given subtitle. CheckPageContent reports whether a configuration has any
 * element with a non-empty value.
 */
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.ReportGeneration
{
    using Graphic = ValdeFen.Utilities.Graphic;

    /// <summary>
    /// Title page of a report (logo, title, subtitle, description, author, date, revision) and the subtitle pages
    /// of its workspaces and time ranges
    /// </summary>
    public class TitlePage : XtraReport
    {
        public TitlePage(XElement XConfig) : this(XConfig, string.Empty)
        {
        }

        public TitlePage(XElement XConfig, string szSubtitle)
        {
            DetailBand objDetail = new DetailBand { HeightF = 900F };
            Bands.Add(objDetail);
            // The explicit string cast turns a missing Logo element into null, so no picture is
            // added when the element is absent or empty.
            if (!string.IsNullOrEmpty((string)XConfig.Element("Logo")))
            {
                objDetail.Controls.Add(new XRPictureBox { SizeF = new SizeF(627F, 150F), Sizing = ImageSizeMode.ZoomImage, Image = Graphic.Base64ToImage(XConfig.Element("Logo").Value) });
            }
            string[] cszTexts = { (string)XConfig.Element("Title"), szSubtitle, (string)XConfig.Element("Description"), (string)XConfig.Element("Author"), (string)XConfig.Element("Date"), (string)XConfig.Element("Revision") };
            float[] cfSizes = { 24F, 18F, Config.ReportFontSize + 2, Config.ReportFontSize, Config.ReportFontSize, Config.ReportFontSize };
            for (int i = 0; i < cszTexts.Length; i++)
            {
                // Label i sits at 250 + 50 i, so the labels from title to revision run from 250 to
                // 500; only the title (i = 0) is bold, and missing elements give labels with null
                // text.
                objDetail.Controls.Add(new XRLabel { LocationF = new PointF(0F, 250F + 50F * i), SizeF = new SizeF(627F, 40F), Multiline = true, TextAlignment = TextAlignment.TopCenter, Text = cszTexts[i], Font = new Font(Config.ReportFontFamily, cfSizes[i], i == 0 ? FontStyle.Bold : FontStyle.Regular) });
            }
        }

        /// <summary>
        /// True when the title page configuration has anything to show
        /// </summary>
        public static bool CheckPageContent(XElement XConfig)
        {
            return XConfig != null && XConfig.Elements().Any(x => x.Value != string.Empty);
        }
    }
}
