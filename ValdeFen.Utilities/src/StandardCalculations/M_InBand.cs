/*
 * Filters the maxminMS working series into a new series. CalcSeries walks the values in row order,
 * and the lambda keeps the last accepted value in a captured variable, so each value is judged
 * against the last kept value and not against rejected neighbours. Initialize must run first to
 * load the four band limits.
 */
using System;
using System.Collections;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utils.XMLFunctions;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    //---------------------------------------------------------------------------
    /// <summary>
    /// Check of a working series (maxminMS): each value is kept while its change to the last kept
    /// value lies in the band [DeltaMinAbs, DeltaMaxAbs] and its relative change in
    /// [DeltaMinRel, DeltaMaxRel]; the other values become no data (double.MaxValue), marked as changed.
    /// The band is set by its screen UC_InBand.
    /// </summary>
    //---------------------------------------------------------------------------
    public class M_InBand : BaseCalcMethod, IStdCalculations
    {
        /// <summary>
        /// Band limits: the absolute ones are in the series unit and the relative ones are
        /// fractions of the last kept value. Only Initialize fills them.
        /// </summary>
        private double m_fDeltaMaxAbs, m_fDeltaMinAbs, m_fDeltaMaxRel, m_fDeltaMinRel;

        public M_InBand()
        {
            m_nMethodType = CalcMethods.InBand;
        }

        private void Initialize(XElement XConfig)
        {
            m_fDeltaMaxAbs = Config.GetDoubleXMLProperty(XConfig, "DeltaMaxAbs");
            m_fDeltaMinAbs = Config.GetDoubleXMLProperty(XConfig, "DeltaMinAbs");
            m_fDeltaMaxRel = Config.GetDoubleXMLProperty(XConfig, "DeltaMaxRel");
            m_fDeltaMinRel = Config.GetDoubleXMLProperty(XConfig, "DeltaMinRel");
            m_bConfigured = true;
        }

        public static XElement DefaultXMLConfig()
        {
            XElement xResult = DefaultBaseXMLConfig(CalcMethods.InBand);
            Config.AddXmlStringProperty(xResult, XMLNames.ConfigFlagWorkingSeriesID, "");
            // The defaults give a band of ±1 absolute and ±1 relative, which is ±100 % of the last
            // kept value.
            Config.AddXmlDoubleProperty(xResult, "DeltaMaxAbs", 1.0);
            Config.AddXmlDoubleProperty(xResult, "DeltaMinAbs", -1.0);
            Config.AddXmlDoubleProperty(xResult, "DeltaMaxRel", 1.0);
            Config.AddXmlDoubleProperty(xResult, "DeltaMinRel", -1.0);
            return xResult;
        }

        private MeasurementSeries Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            if (!m_bConfigured) EECalcNotConfigured();
            MeasurementSeries objWorking = cSeriesArgs[MSIdentification.maxminMS] as MeasurementSeries;
            if (objWorking == null) EEMSeriesNotCorrect();

            // While fLast is NaN, fDelta and fRel are NaN and every comparison below is false,
            // which is how the first value passes.
            double fLast = Double.NaN; // the first value is kept
            return Q_Schema_NF.CalcSeries(objWorking, "X_InBand", objWorking.Unit, objTimeRange, nMSDSid, (i, fValue) =>
            {
                // No-data values are returned unchanged, so CalcSeries does not mark them and they
                // do not move fLast.
                if (fValue == Double.MaxValue) return Double.MaxValue;
                // After a kept zero, fRel is NaN and only the absolute band applies. Example with
                // the defaults: after 2.0, a value of 3.5 gives a delta of 1.5 > 1 and becomes no
                // data, while 2.8 gives a delta of 0.8 and a relative change of 0.4, so it is
                // kept.
                double fDelta = fValue - fLast, fRel = fLast == 0 ? Double.NaN : fDelta / Math.Abs(fLast);
                if (fDelta < m_fDeltaMinAbs || fDelta > m_fDeltaMaxAbs || fRel < m_fDeltaMinRel || fRel > m_fDeltaMaxRel)
                    return Double.MaxValue;
                // A kept value is returned as it is, so CalcSeries leaves it unmarked, and it
                // becomes the new reference.
                return fLast = fValue;
            });
        }

        #region IStdCalculations Member

        void IStdCalculations.Initialize(XElement XConfig)
        { Initialize(XConfig); }

        /// <summary>
        /// The geometry is not used; only the band is read.
        /// </summary>
        void IStdCalculations.Initialize(XElement XConfig, IStdProfiles objGeometry)
        { Initialize(XConfig); }

        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        { return Calculation(objTimeRange, cSeriesArgs, nMSDSid); }

        XElement IStdCalculations.GetDefaultXML()
        { return DefaultXMLConfig(); }

        #endregion
    }
}
