/*
 * Calculation method of type _InterpolationFilter, configured from XML with a time range, a
 * master-series flag and an ID. The interface Calculation entry point checks the configuration and
 * the required series in the Hashtable, then loads the derived series data for the range into a
 * working DataTable. It copies the series as an unsaved "X_Interpolate" result and merges the
 * working table into that copy. Helper methods query the working table: the before/after lookups
 * find the nearest samples, GetSampleTime derives the spacing between the two latest samples,
 * GetTargetSampleTimeList steps that spacing forward, and CalcInterpolatedData fills rows along
 * the straight line between two values. Because every lookup reads m_objWorkingTable, they depend
 * on Calculate having loaded it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using System.Data;

namespace ValdeFen.Utilities.StandardCalculations
{
    public class M_Interpolation : BaseCalcMethod, IStdCalculations
    {
        private bool m_bUseMasterSeries;
        private short m_nMasterSeriesID;
        private DataTable m_objWorkingTable;

        public M_Interpolation()
        {
            m_nMethodType = Config.CalcMethods._InterpolationFilter;
            m_bUseMasterSeries = false;
            m_bConfigured = false;
        }

        /// <summary>
        /// The table is disposed and released only when it holds rows; an empty table stays
        /// referenced.
        /// </summary>
        private void Dispose()
        {
            if (m_objWorkingTable != null && m_objWorkingTable.Rows.Count > 0)
            {
                m_objWorkingTable.Dispose();
                m_objWorkingTable = null;
            }
        }


        void IStdCalculations.Initialize(XElement XConfig)
        {
            Initialize(XConfig);
        }

        /// <summary>
        /// The profile argument is not used, so both overloads configure the method the same way.
        /// </summary>
        void IStdCalculations.Initialize(XElement XConfig, IStdProfiles objGeometry)
        {
            Initialize(XConfig);
        }


        private void Initialize(XElement XConfig)
        {
            // Start and Stop must be present and parse with Config.DateTimeFormatInfo, or reading
            // .Value or DateTime.Parse throws.
            m_objTimeRange = new TimeRange(DateTime.Parse(XConfig.Attribute("Start").Value, Config.DateTimeFormatInfo), DateTime.Parse(XConfig.Attribute("Stop").Value, Config.DateTimeFormatInfo));

            m_bUseMasterSeries = bool.Parse(XConfig.Attribute("UseMasterSeries").Value);
            // -1 marks the absence of a master series. MasterSeriesID is parsed only when the flag
            // is true, because the default config writes it as empty text.
            m_nMasterSeriesID = -1;
            if (m_bUseMasterSeries)
            {
                m_nMasterSeriesID = short.Parse(XConfig.Attribute("MasterSeriesID").Value);
            }

            m_bConfigured = true;
        }

        /// <summary>
        /// The defaults turn the master series off and leave its ID empty, which Initialize then
        /// never parses.
        /// </summary>
        public static XElement DefaultXMLConfig()
        {
            XElement xResult = DefaultBaseXMLConfig(Config.CalcMethods.Interpolation);
            Config.AddXmlBoolProperty(xResult, "UseMasterSeries", false);
            Config.AddXmlStringProperty(xResult, "MasterSeriesID", "");

            return xResult;
        }

        ValdeFen.ApplStructure.MeasurementSeries  IStdCalculations.Calculation(ValdeFen.Common.TimeRange objTimeRange, System.Collections.Hashtable cSeriesArgs, Guid nMSDSid)
        {
            return Calculate(objTimeRange, cSeriesArgs, nMSDSid);
        }

        private MeasurementSeries Calculate(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            // Returns null without loading anything when the method is not configured, the derived
            // series is absent, or a master series is required but missing.
            if (!m_bConfigured) return null;
            if (!cSeriesArgs.ContainsKey(MSIdentification.Derived)) return null;
            if (m_bUseMasterSeries && !cSeriesArgs.ContainsKey(MSIdentification.Master)) return null;

            MeasurementSeries cDerivedSeries = (MeasurementSeries)cSeriesArgs[MSIdentification.Derived];
            MeasurementSeries cResultSeries = null;
            if(cDerivedSeries != null)
            {
                // The loaded table stays in the field after the call, so the sample lookups and
                // Dispose work on it later.
                m_objWorkingTable = cDerivedSeries.GetDataNoLoad(nMSDSid, objTimeRange.Start, objTimeRange.Stop);
                cResultSeries = cDerivedSeries.Copy();

                cResultSeries.Name = "X_Interpolate";
                cResultSeries.Parent = cDerivedSeries.Parent;
                cResultSeries.Type = Config.MeasurmentSeriesContainer.NotSaved;
                // The chained assignment sets both the full and the selected span to the requested
                // range.
                cResultSeries.Start = cResultSeries.SelectedStart = objTimeRange.Start;
                cResultSeries.Stop = cResultSeries.SelectedStop = objTimeRange.Stop;
                cResultSeries.Unit = cDerivedSeries.Unit;
            }

            if (m_bUseMasterSeries)
            {
                MeasurementSeries cMasterSeries = (MeasurementSeries)cSeriesArgs[MSIdentification.Master];
                DataTable objMasterTable = cMasterSeries.GetDataNoLoad(Guid.Empty, objTimeRange.Start, objTimeRange.Stop);
            }

            // Merges the working table into the copy for data source nMSDSid over the requested
            // range.
            cResultSeries.MergeData(nMSDSid, objTimeRange, m_objWorkingTable);
            return cResultSeries;
        }

        /// <summary>
        /// First is the latest sample at or before objTS; second is the latest at or before one
        /// second earlier than first. Example: samples at 10:00:00 and 10:00:10 with objTS 10:00:15
        /// give 10 seconds. A TimeStamp of DateTime.MinValue counts as no sample, which yields
        /// TimeSpan.MaxValue.
        /// </summary>
        private TimeSpan GetSampleTime(DateTime objTS, out MeasurementValue objFirst)
        {
            objFirst = GetValueBeforeTS(objTS);
            if (objFirst.TimeStamp == DateTime.MinValue) return TimeSpan.MaxValue;
            MeasurementValue objSecond = GetValueBeforeTS(objFirst.TimeStamp.AddSeconds(-1));
            if (objSecond.TimeStamp == DateTime.MinValue) return TimeSpan.MaxValue;

            return objFirst.TimeStamp - objSecond.TimeStamp;
        }

        /// <summary>
        /// Steps from the last sample by the derived spacing while the next time is strictly before
        /// objStop. Example: last sample 10:00:10, step 10 s, stop 10:00:45 gives 10:00:20,
        /// 10:00:30 and 10:00:40.
        /// </summary>
        private List<DateTime> GetTargetSampleTimeList(DateTime objStart, DateTime objStop)
        {
            MeasurementValue objFirst;
            TimeSpan objTS = GetSampleTime(objStart, out objFirst);
            DateTime objCur = objFirst.TimeStamp;
            List<DateTime> cDts = new List<DateTime>();
            while (objCur.Add(objTS) < objStop)
            {
                objCur = objCur.Add(objTS);
                cDts.Add(objCur);
            }
            return cDts;
        }

        private List<DateTime> GetMasterSampleTimeList(DataTable objMasterTable, DateTime objStart, DateTime objStop)
        {
            // Strict comparisons exclude rows exactly at objStart or objStop.
            var objDates = (from a in objMasterTable.AsEnumerable() where (a.Field<DateTime>("Time") > objStart && a.Field<DateTime>("Time") < objStop) select a.Field<DateTime>("Time"));
            // When no times fall inside the range, the method returns null rather than an empty
            // list.
            if (objDates.Count() > 0) return objDates.ToList();
            return null;
        }

        /// <summary>
        /// The slope is per tick between the two endpoint values, and the intercept comes from the
        /// start point. Example: value 10 at tick 0 and value 20 at tick 100 give m = 0.1 and b =
        /// 10, so tick 50 gets 15. Equal timestamps divide by zero in double arithmetic, giving an
        /// infinite or NaN slope instead of an exception.
        /// </summary>
        private DataTable CalcInterpolatedData(List<DateTime> cTimeStamps, MeasurementValue objStart, MeasurementValue objStop)
        {
            DataTable objRes = MSUtilities.GetEmptyTable();

            //y = mx + b
            double m = (objStart.Value - objStop.Value) / (objStart.TimeStamp.Ticks - objStop.TimeStamp.Ticks);
            double b = objStart.Value - m * objStart.TimeStamp.Ticks;

            for (int i = 0; i < cTimeStamps.Count; i++)
            {
                DataRow objRow = objRes.NewRow();
                objRow["Time"] = cTimeStamps[i];
                objRow["LogId"] = Config.TempChangedValue;
                objRow["Data"] = m * cTimeStamps[i].Ticks + b;
                objRes.Rows.Add(objRow);
            }
            return objRes;
        }

        /// <summary>
        /// Newest row with Time at or before objTS. When there is none, a new MeasurementValue is
        /// returned unchanged, which callers read as not found.
        /// </summary>
        private MeasurementValue GetValueBeforeTS(DateTime objTS)
        {
            MeasurementValue objRes = new MeasurementValue();
            var objBefore = (from a in m_objWorkingTable.AsEnumerable()
                             where a.Field<DateTime>("Time") <= objTS
                             orderby a.Field<DateTime>("Time") descending
                             select new {data = a.Field<double>("Data"), time = a.Field<DateTime>("Time")});

            if (objBefore.Count() > 0)
            {
                objRes.Value = objBefore.First().data;
                objRes.TimeStamp = objBefore.First().time;
            }

            return objRes;
        }

        /// <summary>
        /// Earliest row with Time at or after objTS; like GetValueBeforeTS, it returns an unset
        /// MeasurementValue when no row qualifies.
        /// </summary>
        private MeasurementValue GetValueAfterTS(DateTime objTS)
        {
            MeasurementValue objRes = new MeasurementValue();
            var objBefore = (from a in m_objWorkingTable.AsEnumerable()
                             where a.Field<DateTime>("Time") >= objTS
                             orderby a.Field<DateTime>("Time")
                             select new { data = a.Field<double>("Data"), time = a.Field<DateTime>("Time") });

            if (objBefore.Count() > 0)
            {
                objRes.Value = objBefore.First().data;
                objRes.TimeStamp = objBefore.First().time;
            }

            return objRes;
        }


        /// <summary>
        /// The working table is released before the base-class cleanup runs.
        /// </summary>
        void IStdCalculations.Dispose()
        {
            Dispose();
            BaseDispose();
        }


        XElement IStdCalculations.GetDefaultXML()
        {
            return DefaultXMLConfig();
        }

        #region Interface definition Fields
        bool IStdCalculations.IsConfigured
        {
            get { return m_bConfigured; }
        }

        Config.CalcMethods IStdCalculations.MethodType
        {
            get { return m_nMethodType; }
        }

        TimeRange IStdCalculations.ActiveTimeRange
        {
            get { return m_objTimeRange; }
        }

        #endregion

    }
}
