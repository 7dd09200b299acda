using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Page layout of the report pages: page header and footer with a left, centre and right text,
    /// an image at the right of the header, the page count and the row styles of tables
    /// </summary>
    public class XRLayout : XtraReport
    {
        #region Members

        protected PageHeaderBand PageHeader;
        protected PageFooterBand PageFooter;
        /// <summary>
        /// Styles of the odd and even table rows ("TableOdd", "TableEven")
        /// </summary>
        protected XRControlStyleSheet m_cStyleSheets = new XRControlStyleSheet();

        private XRLabel[] m_cxrHeader;
        private XRLabel[] m_cxrFooter;
        private XRPictureBox m_xrHeaderImage;
        private XRPageInfo m_xrPageCount;

        #endregion

        #region LifeCycle

        public XRLayout()
        {
            // Right edge at 510 + 117 = 627, flush with the text row; it covers part of the right
            // label (418 to 627).
            m_xrHeaderImage = new XRPictureBox { LocationF = new PointF(510F, 0F), SizeF = new SizeF(117F, 33F), Sizing = ImageSizeMode.ZoomImage };
            // Right edge at 427 + 200 = 627, like the text rows; hidden until
            // ChangeVisibilityPageCount(true).
            m_xrPageCount = new XRPageInfo { LocationF = new PointF(427F, 25F), SizeF = new SizeF(200F, 20F), TextAlignment = TextAlignment.TopRight, Visible = false };
            m_cxrHeader = CreateTextRow(0F);
            m_cxrFooter = CreateTextRow(0F);

            // Height 40 holds the 33 high image and the 20 high labels.
            PageHeader = new PageHeaderBand { Name = "PageHeader", HeightF = 40F };
            PageHeader.Controls.AddRange(m_cxrHeader);
            PageHeader.Controls.Add(m_xrHeaderImage);
            // Height 45 fits the page count exactly: top 25 plus height 20.
            PageFooter = new PageFooterBand { Name = "PageFooter", HeightF = 45F };
            PageFooter.Controls.AddRange(m_cxrFooter);
            PageFooter.Controls.Add(m_xrPageCount);
            // Only bands added here are printed with the report.
            Bands.AddRange(new Band[] { PageHeader, PageFooter });

            m_cStyleSheets.Add(new XRControlStyle { Name = "TableOdd", BackColor = Color.WhiteSmoke, ForeColor = Color.Black });
            m_cStyleSheets.Add(new XRControlStyle { Name = "TableEven", BackColor = Color.White, ForeColor = Color.Black });
        }

        private static XRLabel[] CreateTextRow(float fTop)
        {
            XRLabel[] cxrRow = new XRLabel[3];
            for (int i = 0; i < 3; i++)
            {
                // Each label is 209 wide and placed at i * 209, so x = 0, 209 and 418, and the row
                // spans 627.
                cxrRow[i] = new XRLabel { LocationF = new PointF(i * 209F, fTop), SizeF = new SizeF(209F, 20F), TextAlignment = (TextAlignment)i };
            }
            return cxrRow;
        }

        #endregion

        #region Header and footer

        /// <summary>
        /// Sets the texts at the left, in the centre and at the right of the page header
        /// </summary>
        public void SetHeader(string szLeft, string szCenter, string szRight)
        {
            // Index 0, 1, 2 is left, centre, right, by the x positions set in CreateTextRow.
            m_cxrHeader[0].Text = szLeft;
            m_cxrHeader[1].Text = szCenter;
            m_cxrHeader[2].Text = szRight;
        }

        /// <summary>
        /// Sets the texts at the left, in the centre and at the right of the page footer
        /// </summary>
        public void SetFooter(string szLeft, string szCenter, string szRight)
        {
            m_cxrFooter[0].Text = szLeft;
            m_cxrFooter[1].Text = szCenter;
            m_cxrFooter[2].Text = szRight;
        }

        /// <summary>
        /// Shows or hides the page count ("page / pages") in the page footer
        /// </summary>
        public void ChangeVisibilityPageCount(bool bVisible)
        {
            m_xrPageCount.Visible = bVisible;
        }

        /// <summary>
        /// Image at the right of the page header (the logo)
        /// </summary>
        public Image HeaderRightImage
        {
            get { return m_xrHeaderImage.Image; }
            set { m_xrHeaderImage.Image = value; }
        }

        #endregion
    }
}
