/*
 * Opens a 900 by 1000 window, titled from the resources, filled by a DocumentViewer that takes the
 * given report as its document source.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Window showing a generated report with print and export
    /// </summary>
    public class ReportPreview : XtraForm
    {
        public ReportPreview(XtraReport objReport)
        {
            Text = ResWinComponents.laReport;
            Size = new Size(900, 1000);
            Controls.Add(new DocumentViewer { Dock = DockStyle.Fill, DocumentSource = objReport });
        }
    }
}
