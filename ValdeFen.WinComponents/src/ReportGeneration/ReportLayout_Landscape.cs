namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Page layout of the report pages in landscape format
    /// </summary>
    public class ReportLayout_Landscape : XRLayout
    {
        public ReportLayout_Landscape()
        {
            // Only the orientation is changed here; all other page settings are inherited from
            // XRLayout.
            Landscape = true;
        }
    }
}
