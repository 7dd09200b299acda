using System;
using System.Collections;
using System.Data;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    //---------------------------------------------------------------------------
    /// <summary>
    /// Base of the flow calculations of a geometry (Q_*): Q = A(h) * v, with v from the velocity
    /// (series) or, where none is given (NaN), by Manning-Strickler v = kSt * R^(2/3) * I^(1/2).
    /// Weirs and flumes override the scalar calculation with their discharge law; the series
    /// calculation runs the scalar one on each value of the level series.
    /// </summary>
    /// <seealso cref="ValdeFen.Utilities.StandardCalculations.IStdCalculations"/>
    //---------------------------------------------------------------------------
    public class Q_Schema_NF : BaseCalcMethod, IStdCalculations
    {
        /// <summary>
        /// sqrt(2g) [m^(1/2)/s], g = 9.81 m/s²
        /// </summary>
        protected static readonly double cfSqrt2g = Math.Sqrt(2 * 9.81);

        //---------------------------------------------------------------------------
        /// <summary>
        /// Constructor with the method type and the geometry the calculation works on
        /// </summary>
        //---------------------------------------------------------------------------
        public Q_Schema_NF(CalcMethods nMethod, IStdProfiles objGeometry) : base(nMethod)
        {
            m_IGeometry = objGeometry;
        }

        //---------------------------------------------------------------------------
        /// xml methods: the configuration is the one of the geometry (NF_Schema)
        public void Initialize(XElement XConfig)
        {
            // A config without a Geometry element is reported through EECalcNotConfigured before
            // the geometry reads it.
            if (XConfig.Element("Geometry") == null) EECalcNotConfigured();
            m_IGeometry.Initialize(XConfig);
            // QCalculation checks this flag before it touches any series.
            m_bConfigured = true;
        }

        //---------------------------------------------------------------------------
        public void Initialize(IStdProfiles objIProfile)
        {
            if (objIProfile == null) EECalcNotConfigured();
            // Subclasses cast m_IGeometry to their own geometry type in Calculation, so a
            // replacement of another type makes that cast throw InvalidCastException.
            m_IGeometry = objIProfile;
            m_bConfigured = true;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Flow [m³/s] at a level [m] with a velocity [m/s] (NaN: none measured)
        /// </summary>
        //---------------------------------------------------------------------------
        protected virtual double Calculation(double fHeight, double fVelocity)
        {
            // NaN marks a missing velocity, so the Manning-Strickler velocity at this level is
            // used instead. Any other value, including 0, is taken as measured.
            return m_IGeometry.GetArea(fHeight) * (Double.IsNaN(fVelocity) ? GetVelocity(fHeight) : fVelocity);
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Velocity at a level by Manning-Strickler: v = kSt * R^(2/3) * I^(1/2)
        /// </summary>
        //---------------------------------------------------------------------------
        protected virtual double GetVelocity(double fHeight)
        {
            // With Decline 0 the velocity, and so the flow, is 0; a negative Decline gives NaN
            // from Math.Sqrt.
            return G_Schema_NF.CalcManningValue(m_IGeometry.Roughness) * Math.Pow(m_IGeometry.GetHydraulicR(fHeight), 2.0 / 3.0) * Math.Sqrt(m_IGeometry.Decline);
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Velocity at a level from a velocity measured at a reference level (same slope and
        /// roughness, Manning-Strickler): v = vRef * (R(h) / R(hRef))^(2/3)
        /// </summary>
        //---------------------------------------------------------------------------
        protected double TransferVelocity(double fHeight, double fRefHeight, double fRefVelocity)
        {
            // Example: if R(h) is twice R(hRef), the reference velocity is scaled by 2^(2/3),
            // about 1.587. An R(hRef) of 0 gives Infinity or NaN.
            return fRefVelocity * Math.Pow(m_IGeometry.GetHydraulicR(fHeight) / m_IGeometry.GetHydraulicR(fRefHeight), 2.0 / 3.0);
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Poleni (rectangular overflow): Q = 2/3 * mu * b * sqrt(2g) * h^(3/2)
        /// </summary>
        //---------------------------------------------------------------------------
        protected static double Poleni(double fMu, double fWidth, double fHead)
        {
            // A head at or below the crest is clamped to 0, giving Q = 0 instead of NaN from a
            // negative base raised to 1.5. Example: mu 0.6, b 1 m, h 0.2 m gives about 0.158 m³/s.
            return 2.0 / 3.0 * fMu * fWidth * cfSqrt2g * Math.Pow(Math.Max(fHead, 0), 1.5);
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Triangular overflow (Thomson): Q = 8/15 * mu * tan(alpha/2) * sqrt(2g) * h^(5/2)
        /// </summary>
        //---------------------------------------------------------------------------
        protected static double VNotch(double fMu, double fTanHalfAngle, double fHead)
        {
            // Uses the same clamp as Poleni. Example: mu 0.59, a 90° notch (tan 45° = 1) and h 0.1
            // m give about 0.0044 m³/s.
            return 8.0 / 15.0 * fMu * fTanHalfAngle * cfSqrt2g * Math.Pow(Math.Max(fHead, 0), 2.5);
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Flow series of the level series H (velocity series V if given) in a time range:
        /// one value per level value, no data (double.MaxValue) where the level has none,
        /// levels above HMax taken as HMax.
        /// </summary>
        //---------------------------------------------------------------------------
        private MeasurementSeries QCalculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            // This check comes first, before the level series is read.
            if (!m_bConfigured) EECalcNotConfigured();
            if (!cSeriesArgs.ContainsKey(MSIdentification.H)) EEMSeriesNotCorrect();
            MeasurementSeries objLevel = (MeasurementSeries)cSeriesArgs[MSIdentification.H];
            // 'as' gives null both for a missing V key and for a value that is not a series, and
            // then the velocity comes from Manning-Strickler.
            MeasurementSeries objVelocity = cSeriesArgs[MSIdentification.V] as MeasurementSeries;
            // The velocity is interpolated onto the time line of the level rows in the same range,
            // so velocity row i belongs to level row i in CalcSeries.
            DataTable objVTable = (objVelocity == null) ? null
                : objVelocity.GetInterpolatedData(GetTimeLine(objLevel.GetDataNoLoad(nMSDSid, objTimeRange.Start, objTimeRange.Stop), objTimeRange), nMSDSid, false);

            return CalcSeries(objLevel, string.Format("Q_{0}", m_IGeometry.GeometryType), GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m3_s"), objTimeRange, nMSDSid,
                (i, fH) =>
                {
                    double fV = (objVTable == null) ? Double.NaN : (double)objVTable.Rows[i]["Data"];
                    // double.MaxValue is the no-data marker in either input and passes through
                    // unchanged. Levels above HMax are cut to HMax, so the geometry is never asked
                    // for a level above its top.
                    return (fH == Double.MaxValue || fV == Double.MaxValue) ? Double.MaxValue : Calculation(Math.Min(fH, m_IGeometry.HMax), fV);
                });
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// New series (type Calculation) with the values of a series in a time range, each
        /// value i replaced by fnValue(i, value); replaced values are marked as changed.
        /// </summary>
        //---------------------------------------------------------------------------
        internal static MeasurementSeries CalcSeries(MeasurementSeries objSource, string szName, NUnit objUnit, TimeRange objTimeRange, Guid nMSDSid, Func<int, double, double> fnValue)
        {
            DataTable objTable = objSource.GetDataNoLoad(nMSDSid, objTimeRange.Start, objTimeRange.Stop);
            for (int i = 0; i < objTable.Rows.Count; i++)
            {
                double fValue = (double)objTable.Rows[i]["Data"], fNewValue = fnValue(i, fValue);
                // Unchanged values keep their LogId. double.Equals also treats NaN as equal to
                // NaN, so a NaN that stays NaN is not marked.
                if (fNewValue.Equals(fValue)) continue;
                objTable.Rows[i]["Data"] = fNewValue;
                objTable.Rows[i]["LogId"] = Config.TempChangedValue;
            }

            MeasurementSeries objNewSeries = new MeasurementSeries();
            objNewSeries.Name = szName;
            objNewSeries.Parent = objSource.Parent;
            objNewSeries.Type = MeasurmentSeriesContainer.Calculation;
            // Both the full and the selected range span the requested range, not the range of the
            // source series.
            objNewSeries.Start = objNewSeries.SelectedStart = objTimeRange.Start;
            objNewSeries.Stop = objNewSeries.SelectedStop = objTimeRange.Stop;
            objNewSeries.Unit = objUnit;
            objNewSeries.SetData(nMSDSid, objTable, false);
            return objNewSeries;
        }

        #region IStdCalculations Member

        void IStdCalculations.Initialize(XElement XConfig)
        { Initialize(XConfig); }

        void IStdCalculations.Initialize(IStdProfiles objIProfile)
        { Initialize(objIProfile); }

        /// <summary>
        /// The explicit members forward to the class members, so the overridden Calculation of the
        /// weir and flume classes also applies through the interface.
        /// </summary>
        double IStdCalculations.Calculation(double fHValue, double fVValue)
        { return Calculation(fHValue, fVValue); }

        /// <summary>
        /// Both series entries of the interface produce the same flow series.
        /// </summary>
        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        { return QCalculation(objTimeRange, cSeriesArgs, nMSDSid); }

        MeasurementSeries IStdCalculations.QCalculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        { return QCalculation(objTimeRange, cSeriesArgs, nMSDSid); }

        XElement IStdCalculations.GetDefaultXML()
        { return m_IGeometry.GetDefaultXMLConfig(); }

        #endregion
    }
}
