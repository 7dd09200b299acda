using System;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// The information of a flow report (geometry report, examination certificate): title page entries and
    /// the parts to show
    /// </summary>
    public class ReportInformation
    {
        /// <summary>
        /// All members are plain auto-properties without validation. Strings stay null and flags
        /// stay false until they are set.
        /// </summary>
        public DateTime ReportDate { get; set; }
        public string Project { get; set; }
        public string Construction { get; set; }
        public string MeasurementPoint { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string Editor { get; set; }
        public bool ShowCurve { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowInfoTable { get; set; }
        public bool HideHeaderFooter { get; set; }
    }
}
