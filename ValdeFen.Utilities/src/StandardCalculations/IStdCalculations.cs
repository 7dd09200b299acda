using System;
using System.Collections;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    /// <summary>
    /// Defines what every calculation method (M_*, Q_*) offers.
    /// </summary>
    public interface IStdCalculations
    {
        /// <summary>
        /// The profile can be given with the configuration, alone, or already held in the
        /// configuration.
        /// </summary>
        void Initialize(XElement XConfig);
        void Initialize(IStdProfiles objIProfile);
        void Initialize(XElement XConfig, IStdProfiles objIProfile);

        /// <summary>
        /// Calculates a new series from the series in cSeriesArgs (keyed by MSIdentification).
        /// </summary>
        MeasurementSeries Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid);

        /// <summary>
        /// Calculates a single value from a level and a velocity.
        /// </summary>
        double Calculation(double fHValue, double fVValue);

        /// <summary>
        /// Calculates the flow series (area of the level times velocity).
        /// </summary>
        MeasurementSeries QCalculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid);

        XElement GetDefaultXML();
        void Dispose();

        /// <summary>
        /// False until Initialize has read a usable configuration.
        /// </summary>
        bool IsConfigured { get; }
        CalcMethods MethodType { get; }
        TimeRange ActiveTimeRange { get; }
    }
}
