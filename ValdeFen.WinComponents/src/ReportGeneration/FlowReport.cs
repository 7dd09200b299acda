using System.Collections.Generic;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.Calculation;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// The flow report of a geometry (calibration curve, its table, the geometry's parameters and drawing) and the
    /// examination certificate: the PelraTo short report under the name its callers use
    /// </summary>
    public class FlowReport : PelraToSmallReport
    {
        /// <summary>
        /// Adds nothing; all content comes from PelraToSmallReport.
        /// </summary>
        public FlowReport(Header objHeader, Footer objFooter, List<CurveSegment> cobjCurveSegments, IStdProfiles objProfile, ReportInformation cReportInfo, ECConfig objECConfig, double fVelocity)
            : base(objHeader, objFooter, cobjCurveSegments, objProfile, cReportInfo, objECConfig, fVelocity)
        {
        }
    }
}
