/*
 * Computes a flow-velocity series from a water-level series using the Manning relation v = k *
 * R(h)^(2/3), where R is the hydraulic radius of the configured geometry and k is a coefficient
 * fitted from a reference level and velocity. Initialize reads the thresholds and the calibration
 * time range, and it either builds a geometry from XML or takes a supplied one. Calculation fits k
 * over the calibration range, either from the fixed reference pair or automatically from measured
 * H and V. Over the requested range it then replaces velocities below the critical level with
 * Manning values and keeps measured V elsewhere. GetCoefficients reports the reference pair that
 * was used.
 */
using System;
using System.Xml.Linq;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using System.Collections;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using System.Data;
using ValdeFen.Common;
using ValdeFen.ApplStructure;

namespace ValdeFen.Utilities.StandardCalculations
{
    //---------------------------------------------------------------------------
    /// <summary>
    /// Manning velocity calculation with reference level and reference velocity
    /// </summary>
    //---------------------------------------------------------------------------
    public class M_ManningHV:M_ManningIR, IStdCalculations
    {
        /// <summary>
        /// Level below which the measured velocity is replaced by the Manning value.
        /// </summary>
        private double m_fCriticalLevel;
        /// <summary>
        /// Added to the critical level only when automatic mode searches for its calibration point.
        /// </summary>
        private double m_fCriticalLevelOffset;
        /// <summary>
        /// Number of rows before the first low-level row that are averaged for k in automatic mode;
        /// ManningHtVtAutomatic can lower this field permanently.
        /// </summary>
        private int m_nNValues;
        /// <summary>
        /// When true, k is fitted from measured data; when false, it comes from m_fHTeil and
        /// m_fVTeil.
        /// </summary>
        private bool m_bAutomatic;
        private double m_fHTeil;
        private double m_fVTeil;
        /// <summary>
        /// Running sums of every H and V passed to CalcMannPreValue in automatic mode, with
        /// m_nAvgCnt as their count; GetCoefficients reports their means. They are zeroed only in
        /// the constructor, so they keep accumulating across Calculation calls.
        /// </summary>
        private double m_fHTeilAvg;
        private double m_fVTeilAvg;
        private int m_nAvgCnt;

        //---------------------------------------------------------------------------
        //---------------------------------------------------------------------------
        public M_ManningHV()
        {
            m_nMethodType = CalcMethods.Manning_HV;
            m_fHTeilAvg = m_fVTeilAvg = 0d;
            m_nAvgCnt = 0;
            m_bAutomatic = false;
        }

        //---------------------------------------------------------------------------
        private void Initialize(XElement XConfig)
        {
            // NValues, CalcAuto, Start and Stop are read straight from attributes, so a missing
            // attribute throws NullReferenceException and a malformed value throws
            // FormatException.
            m_fCriticalLevel = Config.GetDoubleXMLProperty(XConfig, "CriticalHeight");
            m_fCriticalLevelOffset = Config.GetDoubleXMLProperty(XConfig, "CriticalLevelOffset");
            m_nNValues = Int32.Parse(XConfig.Attribute("NValues").Value);
            m_bAutomatic = Boolean.Parse(XConfig.Attribute("CalcAuto").Value);
            // This time range is the calibration window used to fit k, separate from the range
            // passed to Calculation.
            m_objTimeRange = new TimeRange( DateTime.Parse(XConfig.Attribute("Start").Value, Config.DateTimeFormatInfo), 
                                            DateTime.Parse(XConfig.Attribute("Stop").Value, Config.DateTimeFormatInfo));
            m_fHTeil = Config.GetDoubleXMLProperty(XConfig, "RefLevel");
            m_fVTeil = Config.GetDoubleXMLProperty(XConfig, "RefVelocity");
            // The geometry class is chosen by the Type attribute of the Geometry child and then
            // initialised from that same element.
            m_IGeometry = GetGeometryClassObject(GetGeometryType(XConfig.Element("Geometry").Attribute("Type").Value));
            if (m_IGeometry == null) EECalcNotConfigured();
            m_IGeometry.Initialize(XConfig.Element("Geometry"));
            m_bConfigured = true;
        }

        //---------------------------------------------------------------------------
        private void Initialize(XElement XConfig, IStdProfiles objIProfile)
        {
            // Reads the same settings as the XML-only overload, but uses the supplied profile as
            // it is, without initialising it from this config.
            m_fCriticalLevel = Config.GetDoubleXMLProperty(XConfig, "CriticalHeight");
            m_fCriticalLevelOffset = Config.GetDoubleXMLProperty(XConfig, "CriticalLevelOffset");
            m_nNValues = Int32.Parse(XConfig.Attribute("NValues").Value);
            m_bAutomatic = Boolean.Parse(XConfig.Attribute("CalcAuto").Value);
            m_objTimeRange = new TimeRange( DateTime.Parse(XConfig.Attribute("Start").Value, Config.DateTimeFormatInfo), 
                                            DateTime.Parse(XConfig.Attribute("Stop").Value, Config.DateTimeFormatInfo));
            m_fHTeil = Config.GetDoubleXMLProperty(XConfig, "RefLevel");
            m_fVTeil = Config.GetDoubleXMLProperty(XConfig, "RefVelocity");
            if (objIProfile == null) EECalcNotConfigured();
            m_IGeometry = objIProfile;
            m_bConfigured = true;
        }

        //---------------------------------------------------------------------------
        public static XElement DefaultXMLConfig()
        {
            // Default settings are a 0/0 reference pair, a critical height of 0.065, manual mode,
            // no offset, five averaged values and the default rectangular channel geometry as a
            // child element.
            XElement xItemBase = BaseCalcMethod.DefaultBaseXMLConfig(CalcMethods.ManningHV);
            Config.AddXmlDoubleProperty(xItemBase, "RefLevel", 0.0d);
            Config.AddXmlDoubleProperty(xItemBase, "RefVelocity", 0.0d);
            Config.AddXmlDoubleProperty(xItemBase, "CriticalHeight", 0.065);
            Config.AddXmlBoolProperty(xItemBase, "CalcAuto", false);
            Config.AddXmlDoubleProperty(xItemBase, "CriticalLevelOffset", 0.0d);
            Config.AddXmlStringProperty(xItemBase, "NValues", "5");
            xItemBase.Add(G_RectChannel_NF.DefaultXMLConfig());
            return xItemBase;
        }

        //---------------------------------------------------------------------------
        public XElement GetCoefficients(XElement XConfig) 
        {
            // Only a config tagged with this method's type is accepted. In automatic mode the
            // reported pair is the mean of all values accumulated so far; if none were
            // accumulated, 0/0 makes both values NaN.
            if (XConfig.Attribute("Type") == null || XConfig.Attribute("Type").Value != CalcMethods.ManningHV.ToString()) EEIncorrectXMLConfig();
            if (m_bAutomatic)
            {
                Config.AddXmlDoubleProperty(XConfig, "RefLevel", (m_fHTeilAvg / (double)m_nAvgCnt));
                Config.AddXmlDoubleProperty(XConfig, "RefVelocity", (m_fVTeilAvg / (double)m_nAvgCnt));
            }
            else
            {
                Config.AddXmlDoubleProperty(XConfig, "RefLevel", m_fHTeil);
                Config.AddXmlDoubleProperty(XConfig, "RefVelocity", m_fVTeil);
            }
            return XConfig;
        }

        //---------------------------------------------------------------------------
        private MeasurementSeries Calculation( TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            // The H series is mandatory, and its data over the calibration window is loaded first
            // to fit k.
            if (!m_bConfigured) EECalcNotConfigured();
            //check args
            if (!cSeriesArgs.ContainsKey(MSIdentification.H)) EEMSeriesNotCorrect();
            //take the first item from the measurment series
            MeasurementSeries objSeries = (MeasurementSeries)cSeriesArgs[MSIdentification.H];
            DataTable dtRootData = null;
            if (objSeries != null)
                dtRootData = objSeries.GetDataNoLoad(nMSDSid, m_objTimeRange.Start, m_objTimeRange.Stop);
            else
            {
                throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.AppWarning, MsgAccess.All, ResMessages.faSelectHSeries));
            }
            double fPreVal = -1;
            // V is interpolated onto the H timeline, so H and V rows line up by index in
            // ManningHtVtAutomatic and in the loop below.
            var cRootTimeList = GetTimeLine(dtRootData, m_objTimeRange);
            MeasurementSeries objSeries_V = cSeriesArgs[MSIdentification.V] as MeasurementSeries;
            DataTable objTable_V = null;
            if (objSeries_V != null)
                objTable_V = objSeries_V.GetInterpolatedData(cRootTimeList, nMSDSid, false);
            else
            {
                throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.AppWarning, MsgAccess.All, ResMessages.faSelectVSeries));
            }
            // Example: a reference pair with R(h) = 0.1 and v = 0.5 gives k = 0.5 / 0.1^(2/3) =
            // 0.5 / 0.2154 ≈ 2.32.
            if (!m_bAutomatic)
            {
                fPreVal = CalcMannPreValue(m_fHTeil, m_fVTeil);
            }
            else
            {
                fPreVal = ManningHtVtAutomatic(dtRootData, objTable_V);
            }
            // The calibration table is released before the same series is loaded again for the
            // output range.
            dtRootData.Dispose();
            dtRootData = null;
            // A negative k, for example from a negative reference velocity, aborts the
            // calculation; k = 0, which automatic mode returns when it finds no calibration point,
            // passes this check.
            if (fPreVal < 0)
            {
                SysMessage objMessage = new SysMessage(MsgLevel.Error,
                                                MsgCategory.AppWarning,
                                                MsgAccess.All,
                                                ResMessages.erMannPreVal);
                throw new ErrorException(objMessage);
            }
            // Reloads H and re-interpolates V over the requested range, which may differ from the
            // calibration window.
            dtRootData = objSeries.GetDataNoLoad(nMSDSid, objTimeRange.Start, objTimeRange.Stop);
            cRootTimeList = GetTimeLine(dtRootData, objTimeRange);
            objTable_V = objSeries_V.GetInterpolatedData(cRootTimeList, nMSDSid, false);
            DataTable dtSeries = MSUtilities.GetEmptyTable();
            for (int i = 0; i < dtRootData.Rows.Count; ++i)
            {
                DataRow row = dtSeries.NewRow();
                row["Time"] = dtRootData.Rows[i]["Time"];
                row["LogId"] = Config.TempChangedValue;
                // Example with k ≈ 2.32: a level whose R is 0.05 gets 2.32 * 0.05^(2/3) ≈ 2.32 *
                // 0.1357 ≈ 0.315. At or above the critical level, the measured V at the same index
                // is kept.
                if ((double)dtRootData.Rows[i]["Data"] < m_fCriticalLevel)
                {
                    // correction of the optimized MANNING formula for very small flumes
                    row["Data"] = CalcMannV((double)dtRootData.Rows[i]["Data"], fPreVal);
                }
                else
                {
                    row["Data"] = (double)objTable_V.Rows[i]["Data"];
                }

                dtSeries.Rows.Add(row);
            }
            objTable_V.Dispose();
            objTable_V = null;
            //calculation finished, save and return the result
            MeasurementSeries objSeriesNew;
            // The result starts from a copy of the V series, then is renamed and re-parented to
            // the H series' parent as a calculated series in m/s.
            if (cSeriesArgs.ContainsKey(MSIdentification.V) && cSeriesArgs[MSIdentification.V] != null)
            {
                objSeriesNew = ((MeasurementSeries)cSeriesArgs[MSIdentification.V]).Copy();
            }
            else
            {
                objSeriesNew = new MeasurementSeries();
            }
            objSeriesNew.Name = "V_ManningHV";
            objSeriesNew.Parent = ((MeasurementSeries)cSeriesArgs[MSIdentification.H]).Parent;
            objSeriesNew.Type = Config.MeasurmentSeriesContainer.CalcSerie;
            objSeriesNew.Start = objSeriesNew.SelectedStart = objTimeRange.Start;
            objSeriesNew.Stop = objSeriesNew.SelectedStop = objTimeRange.Stop;
            objSeriesNew.Unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m_s");
            // Rows are aligned to the requested time line before being merged into the new series
            // under nMSDSid.
            DataTable objData = BaseCalcMethod.AlignTimeLineTable(objTimeRange, dtSeries);
            objSeriesNew.MergeData(nMSDSid, objTimeRange, objData);
            dtRootData.Dispose();
            dtRootData = null;
            objData.Dispose();
            objData = null;
            return objSeriesNew;
        }

        //---------------------------------------------------------------------------
        private double ManningHtVtAutomatic(DataTable objRootTabH, DataTable objRootTabV)
        {
            // Finds the first row after row 0 whose level is below the critical level plus offset
            // and averages k over up to m_nNValues rows just before it. Example: with m_nNValues 5
            // and the first such row at index 3, the count drops to 3 and rows 2, 1 and 0 are
            // averaged. If no row qualifies, 0 is returned.
            double fRes = 0;
            int idx = 0;

            foreach (DataRow row in objRootTabH.Rows)
            {
                // The idx > 0 test ignores a low value in the very first row, because no earlier
                // rows exist to average.
                if ((double)row["Data"] < (m_fCriticalLevel + m_fCriticalLevelOffset) && idx > 0)
                {
                    if (idx < m_nNValues)
                    {
                        // This overwrites the field, so later calls average at most this many
                        // rows.
                        m_nNValues = idx;
                    }

                    for (int i = 1; i <= m_nNValues; ++i)
                    {
                        fRes += CalcMannPreValue((double)objRootTabH.Rows[idx - i]["Data"], (double)objRootTabV.Rows[idx - i]["Data"]);
                    }

                    fRes /= m_nNValues;
                    break;
                }
                ++idx;
            }
            return fRes;
        }

        //---------------------------------------------------------------------------
        private double CalcMannPreValue(double fH, double fV)
        {
            // In automatic mode every pair used for fitting is also added to the running sums
            // reported by GetCoefficients.
            if (m_bAutomatic)
            {
                m_fVTeilAvg += fV;
                m_fHTeilAvg += fH;
                ++m_nAvgCnt;
            }
            if (m_IGeometry == null) throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.AppWarning, MsgAccess.All, ResMessages.faGeometryNotDefined));
            // k = v / R(h)^(2/3); a hydraulic radius of zero gives an infinite k, or NaN when v is
            // also zero.
            return fV / (Math.Pow(m_IGeometry.GetHydraulicR(fH), 2.0/3.0));
        }

        //---------------------------------------------------------------------------
        private double CalcMannV(double fH, double fMannPreVal)
        {
            // Inverse of CalcMannPreValue: v = k * R(h)^(2/3) for the same geometry.
            return fMannPreVal * (Math.Pow(m_IGeometry.GetHydraulicR(fH), 2.0/3.0));
        }

        #region IStdCalculations Member

        //---------------------------------------------------------------------------
        void IStdCalculations.Initialize(XElement XConfig)
        {
            // The explicit interface members forward to the private methods above.
            Initialize(XConfig);
        }

        //---------------------------------------------------------------------------
        void IStdCalculations.Initialize(XElement XConfig, IStdProfiles objIProfile)
        {
            Initialize(XConfig, objIProfile);
        }

        //---------------------------------------------------------------------------
        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            return Calculation(objTimeRange, cSeriesArgs, nMSDSid);
        }

        //---------------------------------------------------------------------------
        void IStdCalculations.Dispose()
        {
            // Disposal is left to the base class.
            BaseDispose();
        }

        //---------------------------------------------------------------------------
        XElement IStdCalculations.GetDefaultXML()
        {
            return DefaultXMLConfig();
        }

        //---------------------------------------------------------------------------
        bool IStdCalculations.IsConfigured
        {
            get { return m_bConfigured; }
        }

        //---------------------------------------------------------------------------
        CalcMethods IStdCalculations.MethodType
        {
            get { return m_nMethodType; }
        }

        //---------------------------------------------------------------------------
        TimeRange IStdCalculations.ActiveTimeRange
        {
            // Returns the calibration window set by Initialize, not the range of the last
            // Calculation.
            get { return m_objTimeRange; }
        }
        #endregion
    }
}
