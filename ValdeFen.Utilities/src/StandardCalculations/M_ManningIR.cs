/*
 * Turns a level series into a velocity series using the Manning-Strickler formula of one geometry.
 * One of the two Initialize overloads sets the geometry: either it is built from the Type
 * attribute of the configuration's Geometry element, or a ready profile is taken as given.
 * Calculation then reads the level rows of the time range and writes one velocity per row into a
 * new series under the level series' parent.
 */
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
    /// Manning-Strickler velocity from the level: v = kSt * R^(2/3) * I^(1/2), with the hydraulic
    /// radius R of the geometry at the level, its slope I (Decline) and kSt from its roughness.
    /// </summary>
    //---------------------------------------------------------------------------
    public class M_ManningIR : BaseCalcMethod, IStdCalculations
    {
        public M_ManningIR()
        {
            m_nMethodType = CalcMethods.Manning_I_R;
        }

        //---------------------------------------------------------------------------
        private void Initialize(XElement XConfig)
        {
            // The Type attribute selects the geometry class. That geometry is then initialized
            // from the Geometry element alone, not from the whole configuration.
            m_IGeometry = GetGeometryClassObject(GetGeometryType(XConfig.Element("Geometry").Attribute("Type").Value));
            if (m_IGeometry == null) EECalcNotConfigured();
            m_IGeometry.Initialize(XConfig.Element("Geometry"));
            m_bConfigured = true;
        }

        //---------------------------------------------------------------------------
        private void Initialize(XElement XConfig, IStdProfiles objIProfile)
        {
            // XConfig is not read here; the profile passed in is used as it stands.
            if (objIProfile == null) EECalcNotConfigured();
            m_IGeometry = objIProfile;
            m_bConfigured = true;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Manning-Strickler velocity at a level.
        /// </summary>
        protected double CalcManningV(double fH)
        {
            // CalcManningValue turns the roughness into the Strickler factor. Example: with a
            // factor of 70, R = 0.25 m and I = 0.001, v = 70 * 0.397 * 0.0316 ≈ 0.88 m/s.
            return G_Schema_NF.CalcManningValue(m_IGeometry.Roughness) * Math.Pow(m_IGeometry.GetHydraulicR(fH), 2.0 / 3.0) * Math.Sqrt(m_IGeometry.Decline);
        }

        //---------------------------------------------------------------------------
        private MeasurementSeries Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            if (!m_bConfigured) EECalcNotConfigured();
            if (!cSeriesArgs.ContainsKey(MSIdentification.H)) EEMSeriesNotCorrect();
            MeasurementSeries objSeries = (MeasurementSeries)cSeriesArgs[MSIdentification.H];
            DataTable dtRootData = objSeries.GetDataNoLoad(nMSDSid, objTimeRange.Start, objTimeRange.Stop);
            DataTable dtSeries = MSUtilities.GetEmptyTable();
            // Each output row keeps the time stamp of its level row and carries TempChangedValue
            // as its log id, so every computed value is marked as changed.
            foreach (DataRow objRow in dtRootData.Rows)
                dtSeries.Rows.Add(objRow["Time"], CalcManningV((double)objRow["Data"]), Config.TempChangedValue);

            MeasurementSeries objSeriesNew = new MeasurementSeries();
            objSeriesNew.Name = "V_ManningIR";
            objSeriesNew.Parent = objSeries.Parent;
            // The type is CalcSerie, unlike the Calculation type that Q_Schema_NF.CalcSeries gives
            // its results.
            objSeriesNew.Type = Config.MeasurmentSeriesContainer.CalcSerie;
            objSeriesNew.Start = objSeriesNew.SelectedStart = objTimeRange.Start;
            objSeriesNew.Stop = objSeriesNew.SelectedStop = objTimeRange.Stop;
            // The result is always in metres per second, whatever the unit of the level series.
            objSeriesNew.Unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m_s");
            objSeriesNew.SetData(nMSDSid, dtSeries, false);
            return objSeriesNew;
        }

        #region IStdCalculations Member

        void IStdCalculations.Initialize(XElement XConfig)
        {
            Initialize(XConfig);
        }

        void IStdCalculations.Initialize(XElement XConfig, IStdProfiles objIProfile)
        {
            Initialize(XConfig, objIProfile);
        }

        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            return Calculation(objTimeRange, cSeriesArgs, nMSDSid);
        }

        XElement IStdCalculations.GetDefaultXML()
        {
            // The default configuration holds only the base settings of the method.
            return DefaultBaseXMLConfig(CalcMethods.ManningIR);
        }

        #endregion
    }
}
