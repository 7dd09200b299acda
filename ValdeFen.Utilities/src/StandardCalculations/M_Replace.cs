/*
 * Replaces one exact value in the N working series with another. The result is built through
 * CalcSeries, so only values that actually change are marked. Initialize must have loaded
 * ReplaceWhat and ReplaceWith before Calculation runs.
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
    /// Replacement in a working series (N): each value equal to ReplaceWhat is replaced by
    /// ReplaceWith ("DoubleMax": no data) and marked as changed. Configured by its screen
    /// UC_Replace (WorkingSeriesID, ReplaceWhat, ReplaceWith).
    /// </summary>
    //---------------------------------------------------------------------------
    public class M_Replace : BaseCalcMethod, IStdCalculations
    {
        /// <summary>
        /// The value to look for and its replacement, both read by Initialize.
        /// </summary>
        private double m_fReplaceWhat, m_fReplaceWith;

        public M_Replace()
        {
            m_nMethodType = CalcMethods.Replace;
        }

        private void Initialize(XElement XConfig)
        {
            m_fReplaceWhat = Config.GetDoubleXMLProperty(XConfig, "ReplaceWhat");
            m_fReplaceWith = Config.GetDoubleXMLProperty(XConfig, "ReplaceWith");
            m_bConfigured = true;
        }

        public static XElement DefaultXMLConfig()
        {
            XElement xResult = DefaultBaseXMLConfig(CalcMethods.Replace);
            Config.AddXmlStringProperty(xResult, XMLNames.ConfigFlagWorkingSeriesID, "");
            Config.AddXmlDoubleProperty(xResult, "ReplaceWhat", 0.0);
            // With both defaults at 0, the method changes and marks nothing until it is
            // configured.
            Config.AddXmlDoubleProperty(xResult, "ReplaceWith", 0.0);
            return xResult;
        }

        private MeasurementSeries Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            if (!m_bConfigured) EECalcNotConfigured();
            MeasurementSeries objWorking = cSeriesArgs[MSIdentification.N] as MeasurementSeries;
            if (objWorking == null) EEMSeriesNotCorrect();
            // The comparison is exact double equality. With ReplaceWhat 0 and ReplaceWith 1.5, the
            // values 0, 2, 0 become 1.5, 2, 1.5, with the first and third marked, while 0.0000001
            // stays unchanged. A NaN ReplaceWhat matches nothing, because NaN equals no value.
            return Q_Schema_NF.CalcSeries(objWorking, "X_Replace", objWorking.Unit, objTimeRange, nMSDSid,
                (i, fValue) => (fValue == m_fReplaceWhat) ? m_fReplaceWith : fValue);
        }

        #region IStdCalculations Member

        void IStdCalculations.Initialize(XElement XConfig)
        { Initialize(XConfig); }

        /// <summary>
        /// The geometry argument is not used.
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
