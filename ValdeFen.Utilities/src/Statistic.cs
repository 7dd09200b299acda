/*
 * Computes summary statistics for one measurement series over a time window and formats them for
 * display. The constructor clamps the window, loads the rows into a working table, and fills every
 * result field in one pass. On success it disposes the table again. The static helpers build a
 * column layout or a list of keys from the user's statistic settings. The instance methods then
 * fill rows or name/value tables from the stored results, so a row must be added to a table built
 * under the same settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using StatisticItems = ValdeFen.Utilities.Statistic.StatisticKeys;

namespace ValdeFen.Utilities
{
    public class Statistic
    {
        /// <summary>
        /// Fixed numeric keys for each statistic item; GetSZVal and GetStatParamString return an
        /// empty string for SampleRate, InvalidMeasurementValues, NumberOfGaps, ValuesInGaps and
        /// GapsDuration, because no case handles them.
        /// </summary>
        public enum StatisticKeys
        {
            Name = 0,
            From = 1,
            To = 2,
            SampleRate = 3,
            NumberMeasurementValues = 4,
            MeasurementDuration = 5,
            InvalidMeasurementValues = 6,
            NumberOfGaps = 7,
            ValuesInGaps = 8,
            GapsDuration = 9,
            Average = 10,
            Sum = 11,
            Minimum = 12,
            MinimumTime = 13,
            Maximum = 14,
            MaximumTime = 15
        }

        /// <summary>
        /// Starts true and is set false only when the constructor reaches its end without an
        /// exception, so Dispose does nothing for an instance whose construction failed.
        /// </summary>
        private bool m_IsDisposed = true;

        /// <summary>
        /// Counts every row in the working table, including rows whose Data is double.MaxValue.
        /// </summary>
        private int m_NumMeasuremenValues;
        private TimeSpan m_objTotalMeasurementDuration = TimeSpan.Zero;
        private double m_fAverage;
        private double m_fMaxValue;
        private DateTime m_objMaxTime = DateTime.MinValue;
        private double m_fMinValue;
        private DateTime m_objMinTime = DateTime.MinValue;
        private double m_fSum;
        /// <summary>
        /// Holds the rows of the window only while the constructor computes; it is disposed before
        /// the constructor returns.
        /// </summary>
        private DataTable m_objWorkingTable;
        private int m_nInvalidData;
        private string m_szName;
        private DateTime m_objFrom;
        private DateTime m_objTo;
        private int m_nInternalDecimalPlaces;
        /// <summary>
        /// Display unit of the series; Average, Sum, Minimum and Maximum are formatted through it,
        /// and its AccuType decides how Sum is built.
        /// </summary>
        private NUnit m_objUnit;
        /// <summary>
        /// When true, the integral's leading span is measured from one second before the window
        /// start instead of from the series' selected start.
        /// </summary>
        private bool m_bIsInterval;
        
        /// <summary>
        /// Gathers every result at construction time; afterwards the instance only serves stored
        /// values.
        /// </summary>
        public Statistic(bool bTotalRange, DateTime objStart, DateTime objStop, 
                         MeasurementSeries objMS, Guid nMSDSID, bool bIsInterval)
        {
            try
            {
                m_bIsInterval = bIsInterval;
                m_nInternalDecimalPlaces = objMS.Unit.DecimalPlaces;
                m_objUnit = objMS.Unit;
                m_szName = objMS.Name;
                // With bTotalRange the series' selected range is used as is; otherwise the
                // requested bounds are clamped into it, e.g. selected 08:00–18:00 and request
                // 07:00–12:00 give 08:00–12:00.
                if (bTotalRange == true)
                {
                    m_objFrom = objMS.SelectedStart;
                    m_objTo = objMS.SelectedStop;
                }
                else
                {
                    m_objFrom = objStart;
                    if (m_objFrom < objMS.SelectedStart) m_objFrom = objMS.SelectedStart;
                    m_objTo = objStop;
                    if (m_objTo > objMS.SelectedStop) m_objTo = objMS.SelectedStop;
                }

                // Uses the already loaded data when available; otherwise GetData fetches the
                // window for the data set nMSDSID.
                if (objMS.IsDataLoaded == true)
                    m_objWorkingTable = objMS.GetDataNoLoad(nMSDSID, m_objFrom, m_objTo);
                else
                    m_objWorkingTable = objMS.GetData(nMSDSID, m_objFrom, m_objTo, true);

                //Get values before and behind
                MeasurementValue objValBefore = objMS.GetValueBefore(m_objFrom, Guid.Empty);
                // Neighbour lookups use Guid.Empty rather than nMSDSID, and fall back to the
                // series' own ValueBefore/ValueBehind when the lookup returns null.
                if (objValBefore == null) objValBefore = objMS.ValueBefore;
                MeasurementValue objValBehind = objMS.GetValueBehind(m_objTo, Guid.Empty);
                if (objValBehind == null) objValBehind = objMS.ValueBehind;

                // Yields one element per row whose Data is not double.MaxValue, so the Count()
                // below is the number of valid rows; the selected value itself is not used.
                var v = from poh in m_objWorkingTable.AsEnumerable() where poh.Field<double>("Data") != double.MaxValue select poh.Table.Rows.Count;
                // The aggregate helpers run only when at least one valid row exists, because
                // Average, Max and Min throw on an empty sequence; this also ensures row index 0
                // exists for vGetSum.
                if (v.Count() > 0)
                {
                    vGetAverage();
                    vGetSum(objMS, objValBefore, objValBehind);
                    vGetMaximum();
                    vGetMinimum();
                    // Runs last and overwrites the row count with all rows of the table, invalid
                    // ones included.
                    vAnalyseSegments(m_objFrom, m_objTo, objMS);
                }
                else
                {
                    // With no valid rows every result is reset, so Sum reads 0 here even for a
                    // unit without accumulation, where vGetSum would give NaN.
                    m_fAverage = 0;
                    m_fSum = 0;
                    m_fMaxValue = 0;
                    m_fMinValue = 0;
                    m_objMaxTime = DateTime.MinValue;
                    m_objMinTime = DateTime.MinValue;
                    m_nInvalidData = 0;
                    m_NumMeasuremenValues = 0;
                    m_objTotalMeasurementDuration = TimeSpan.Zero;
                }

                // The table is released right after the statistics are computed; nothing later
                // reads it.
                m_objWorkingTable.Dispose();

                m_IsDisposed = false;
            }
            catch (ErrorException ex)
            {
                throw new Exception(ex.Message);
            }
            catch (Exception ex)
            {
                SysMessage o = new SysMessage(MsgLevel.Error, MsgCategory.ValdeFen, MsgAccess.Unknown, ex.Message);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, o);
            }
        }

        /// <summary>
        /// Returns at once when already disposed or when construction did not complete; otherwise
        /// clears and disposes the table and marks the instance disposed.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_IsDisposed == true) return;

            if (m_objWorkingTable != null)
            {
                m_objWorkingTable.Clear();
                m_objWorkingTable.Dispose();
            }
            m_objWorkingTable = null;

            m_IsDisposed = true;
        }

        #region Private Functions

        /// <summary>
        /// Sets the row count and the duration of the window after clamping it to the series'
        /// selected range, e.g. 08:00–12:00 gives 04:00:00.
        /// </summary>
        private void vAnalyseSegments(DateTime objStart, DateTime objStop, MeasurementSeries objMS)
        {
            m_NumMeasuremenValues = m_objWorkingTable.Rows.Count;

            DateTime objSd = objStart;
            DateTime objEd = objStop;

            //adapt times to the measured period
            if (objSd < objMS.SelectedStart) objSd = objMS.SelectedStart;
            if (objEd > objMS.SelectedStop) objEd = objMS.SelectedStop;
            m_objTotalMeasurementDuration = objEd - objSd;
        }

        /// <summary>
        /// Takes the largest valid value and the time of the first row in table order that holds
        /// it, so ties keep the earliest listed row.
        /// </summary>
        private void vGetMaximum()
        {
            m_fMaxValue = (from poh in m_objWorkingTable.AsEnumerable() where poh.Field<double>("Data") != double.MaxValue select poh.Field<double>("Data")).Max();
            m_objMaxTime = (from poh in m_objWorkingTable.AsEnumerable() where poh.Field<double>("Data") != double.MaxValue && poh.Field<double>("Data") == m_fMaxValue select poh.Field<DateTime>("Time")).First();
        }

        /// <summary>
        /// Mirrors vGetMaximum: the smallest valid value and the time of its first occurrence in
        /// table order.
        /// </summary>
        private void vGetMinimum()
        {
            m_fMinValue = (from poh in m_objWorkingTable.AsEnumerable() where poh.Field<double>("Data") != double.MaxValue select poh.Field<double>("Data")).Min();
            m_objMinTime = (from poh in m_objWorkingTable.AsEnumerable() where (poh.Field<double>("Data") != double.MaxValue && poh.Field<double>("Data") == m_fMinValue) select poh.Field<DateTime>("Time")).First();
        }

        /// <summary>
        /// Arithmetic mean over the valid rows only; rows with double.MaxValue do not count in the
        /// divisor.
        /// </summary>
        private void vGetAverage()
        {
            m_fAverage = (from poh in m_objWorkingTable.AsEnumerable() where poh.Field<double>("Data") != double.MaxValue select poh.Field<double>("Data")).Average();
        }

        /// <summary>
        /// Fills m_fSum according to the unit's accumulation type: NaN for no unit or None, a plain
        /// sum for Eddy, and a time-weighted sum for Integral.
        /// </summary>
        private void vGetSum(MeasurementSeries objMS, MeasurementValue objValBefore, MeasurementValue objValBehind)
        {
            // Returns before the switch when there is no unit, so the switch below can safely read
            // objMS.Unit.AccuType.
            if (objMS.Unit == null || objMS.Unit.AccuType == AccumulationType.None)
            {
                m_fSum = double.NaN;
                return;
            }

            switch (objMS.Unit.AccuType)
            {
                // An unlisted accumulation type leaves m_fSum at its current value.
                default:
                    break;

                case AccumulationType.None:

                    m_fSum = double.NaN;
                    break;

                case AccumulationType.Eddy:

                    // Eddy values are added directly; rows with double.MaxValue are skipped.
                    m_fSum = (from poh in m_objWorkingTable.AsEnumerable() where poh.Field<double>("Data") != double.MaxValue select poh.Field<double>("Data")).Sum();
                    break;

                // Each value is multiplied by the time span that ends at its own timestamp, so a
                // value is credited for the gap before it.
                case AccumulationType.Integral:

                    m_fSum = 0;
                    TimeSpan objSpan;
                    // Spans are taken in seconds and scaled by the Factor of the unit found under
                    // the display name "s", or of the series unit's denominator when one is set.
                    NUnit objUs = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("s").CurrentConfigurationAsXML());

                    if (objMS.Unit.Denominator != null)
                        objUs = new NUnit(objMS.Unit.Denominator.CurrentConfigurationAsXML());

                    // With fewer than two rows the sum stays 0 unless a usable neighbour value
                    // exists before or behind the window.
                    if (m_objWorkingTable.Rows.Count < 2)
                    {
                        if (objValBefore != null && !double.IsNaN(objValBefore.Value))
                        {
                        }
                        else
                        {
                            if (objValBehind != null && !double.IsNaN(objValBehind.Value))
                            {
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    //value before
                    if (objValBefore != null && !double.IsNaN(objValBefore.Value))
                    {
                        if (!m_bIsInterval)
                            objSpan = (DateTime)m_objWorkingTable.Rows[0]["Time"] - objMS.SelectedStart;
                        else
                            objSpan = (DateTime)m_objWorkingTable.Rows[0]["Time"] - m_objFrom.AddSeconds(-1);

                        // The span is skipped when it exceeds MaxCycleTime or the first value is
                        // invalid.
                        if (objSpan.TotalSeconds <= objMS.MaxCycleTime &&
                            (double)m_objWorkingTable.Rows[0]["Data"] != double.MaxValue)
                            m_fSum += (double)m_objWorkingTable.Rows[0]["Data"] *
                                (objSpan.TotalSeconds * objUs.Factor);
                    }

                    //values
                    for (int nIntCntr = 1; nIntCntr < m_objWorkingTable.Rows.Count; nIntCntr++)
                    {
                        objSpan = (DateTime)m_objWorkingTable.Rows[nIntCntr]["Time"] -
                            (DateTime)m_objWorkingTable.Rows[nIntCntr - 1]["Time"];
                        // A gap longer than MaxCycleTime contributes nothing, and neither does an
                        // invalid value.
                        if (objSpan.TotalSeconds <= objMS.MaxCycleTime &&
                            (double)m_objWorkingTable.Rows[nIntCntr]["Data"] != double.MaxValue)
                            m_fSum += (double)m_objWorkingTable.Rows[nIntCntr]["Data"] *
                                (objSpan.TotalSeconds * objUs.Factor);
                    }

                    //value behind
                    if (objValBehind != null && !double.IsNaN(objValBehind.Value) && objValBehind.Value != double.MaxValue)
                    {
                        int rows = m_objWorkingTable.Rows.Count - 1;
                        objSpan = m_objTo - (DateTime)m_objWorkingTable.Rows[rows]["Time"];

                        m_fSum += objValBehind.Value * (objSpan.TotalSeconds * objUs.Factor);
                    }

                    break;
            }
        }

        #endregion

        #region Exported Functions

        /// <summary>
        /// Builds an empty table with one string column for each statistic that is enabled in the
        /// user settings; AddStatisticRow2Table writes exactly these columns.
        /// </summary>
        public static DataTable CreateReferenceTable()
        {
            //Tabelle erstellen
            DataTable objTable = new DataTable();

            // Columns appear in a fixed order that matches StatVal2Show, so a caller can line up
            // keys with columns.
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatName)
            {
                objTable.Columns.Add("Name", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatFrom)
            {
                objTable.Columns.Add("From", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatTo)
            {
                objTable.Columns.Add("To", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatNumMeasurementValues)
            {
                objTable.Columns.Add("NumberMeasurementValues", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMeasurementDuration)
            {
                objTable.Columns.Add("MeasurementDuration", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatAverage)
            {
                objTable.Columns.Add("Average", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatSum)
            {
                objTable.Columns.Add("Sum", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMin)
            {
                objTable.Columns.Add("Minimum", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMinTime)
            {
                objTable.Columns.Add("MinimumTime", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMax)
            {
                objTable.Columns.Add("Maximum", System.Type.GetType("System.String"));
            }
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMaxTime)
            {
                objTable.Columns.Add("MaximumTime", System.Type.GetType("System.String"));
            }

            return objTable;
        }

        /// <summary>
        /// Appends one formatted row of this instance's results; the table must have been built by
        /// CreateReferenceTable under the same settings, since a missing column throws.
        /// </summary>
        public void AddStatisticRow2Table(DataTable objStatisticTable)
        {
            try
            {
                //Datenzeile erstellen
                DataRow objRow = objStatisticTable.NewRow();
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatName)
                {
                    objRow["Name"] = Name;
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatFrom)
                {
                    objRow["From"] = FromDate.ToString();
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatTo)
                {
                    objRow["To"] = ToDate.ToString();
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatAverage)
                {
                    // HideUnitsInStatistic drops the bracketed unit suffix, leaving only the
                    // formatted number.
                    if (!ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                        objRow["Average"] = string.Format("{0} [{1}]", Unit.GetVisualValueString(Average), Unit.DisplayUnit);
                    else
                        objRow["Average"] = Unit.GetVisualValueString(Average);
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatSum)
                {
                    if (!ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                    {
                        // The sum's unit label depends on the accumulation type: the unit itself
                        // for Eddy, the numerator for Integral (empty if none), and empty
                        // otherwise.
                        string szNum = string.Empty;
                        if (Unit != null)
                        {
                            switch (Unit.AccuType)
                            {
                                default:
                                    break;

                                case AccumulationType.None:

                                    break;

                                case AccumulationType.Eddy:

                                    szNum = Unit.DisplayUnit;
                                    break;

                                case AccumulationType.Integral:

                                    if (Unit.Numerator != null)
                                        szNum = Unit.Numerator.DisplayUnit;
                                    break;
                            }
                        }


                        // Unit is dereferenced here even when the null check above skipped the
                        // label.
                        objRow["Sum"] = string.Format("{0} [{1}]", Unit.GetVisualValueString(Sum), szNum);
                    }
                    else
                        objRow["Sum"] = Unit.GetVisualValueString(Sum);
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatMin)
                {
                    if (!ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                        objRow["Minimum"] = string.Format("{0} [{1}]", Unit.GetVisualValueString(MinValue), Unit.DisplayUnit);
                    else
                        objRow["Minimum"] = Unit.GetVisualValueString(MinValue);
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatMax)
                {
                    if (!ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                        objRow["Maximum"] = string.Format("{0} [{1}]", Unit.GetVisualValueString(MaxValue), Unit.DisplayUnit);
                    else
                        objRow["Maximum"] = Unit.GetVisualValueString(MaxValue);
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatMinTime)
                {
                    objRow["MinimumTime"] = MinTime.ToString();
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatMaxTime)
                {
                    objRow["MaximumTime"] = MaxTime.ToString();
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatNumMeasurementValues)
                {
                    objRow["NumberMeasurementValues"] = NumMeasurementValues.ToString();
                }
                if (ValdeFenAPI.GlobalAPI.UserSettings.StatMeasurementDuration)
                {
                    // TimeSpan text like 1.02:00:00.5000000 becomes 1/02:00:00/5000000, since
                    // every dot is replaced.
                    objRow["MeasurementDuration"] = TotalMeasurementDuration.ToString().Replace(".", "/");
                }
                objStatisticTable.Rows.Add(objRow);
            }
            catch (Exception ex)
            {
                SysMessage M =
                    new SysMessage(
                        MsgLevel.Warning,
                        MsgCategory.ValdeFen,
                        MsgAccess.Unknown,
                        ResMessages.faStatistcReferenceTable,
                        ex);
                throw new ErrorException(M);
            }
        }

        /// <summary>
        /// Returns the display text of one statistic; numeric values go through the unit's visual
        /// formatting, and dates and counts use default ToString.
        /// </summary>
        public string GetSZVal(StatisticItems nTagItem, int nDecPlaces)
        {
            switch (nTagItem)
            {
                default:
                    break;

                case StatisticItems.Average:
                    if (ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                        return Unit.GetVisualValueString(Average);
                    else
                        return string.Format("{0} [{1}]", Unit.GetVisualValueString(Average), Unit.DisplayUnit);

                // Uses the same unit label rules for the sum as AddStatisticRow2Table.
                case StatisticItems.Sum:

                    if (ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                        return Unit.GetVisualValueString(Sum);
                    else
                    {
                        string szNum = string.Empty;
                        if (Unit != null)
                        {
                            switch (Unit.AccuType)
                            {
                                default:
                                    break;

                                case AccumulationType.None:

                                    break;

                                case AccumulationType.Eddy:

                                    szNum = Unit.DisplayUnit;
                                    break;

                                case AccumulationType.Integral:

                                    if (Unit.Numerator != null)
                                        szNum = Unit.Numerator.DisplayUnit;
                                    break;
                            }
                        }
                        return string.Format("{0} [{1}]", Unit.GetVisualValueString(Sum), szNum);
                    }

                case StatisticItems.Name:
                    return m_szName;

                case StatisticItems.From:
                    return m_objFrom.ToString();

                case StatisticItems.To:
                    return m_objTo.ToString();

                case StatisticItems.Minimum:
                    if (ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                        return Unit.GetVisualValueString(MinValue);
                    else
                        return string.Format("{0} [{1}]", Unit.GetVisualValueString(MinValue), Unit.DisplayUnit);

                case StatisticItems.MinimumTime:
                    return m_objMinTime.ToString();

                case StatisticItems.Maximum:
                    if (ValdeFenAPI.GlobalAPI.UserSettings.HideUnitsInStatistic)
                        return Unit.GetVisualValueString(MaxValue);
                    else
                        return string.Format("{0} [{1}]", Unit.GetVisualValueString(MaxValue), Unit.DisplayUnit);

                case StatisticItems.MaximumTime:
                    return m_objMaxTime.ToString();

                case StatisticItems.NumberMeasurementValues:
                    return m_NumMeasuremenValues.ToString();

                case StatisticItems.MeasurementDuration:
                    // Unlike AddStatisticRow2Table, the duration text keeps its dots here.
                    return m_objTotalMeasurementDuration.ToString();
            }
            // Reached by keys with no case of their own; callers get an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Maps a statistic key to its resource label; keys without a label yield an empty string.
        /// </summary>
        public static string GetStatParamString(StatisticItems nTagName)
        {
            string szVal = string.Empty;

            if (nTagName == StatisticItems.Name)
                return ResPropLabels.laStatName;

            else if (nTagName == StatisticItems.From)
                return ResPropLabels.laStatFrom;

            else if (nTagName == StatisticItems.To)
                return ResPropLabels.laStatTo;

            else if (nTagName == StatisticItems.Average)
                return ResPropLabels.laStatAverage;

            else if (nTagName == StatisticItems.Sum)
                return ResPropLabels.laStatSum;

            else if (nTagName == StatisticItems.Minimum)
                return ResPropLabels.laStatMinV;

            else if (nTagName == StatisticItems.MinimumTime)
                return ResPropLabels.laStatMinT;

            else if (nTagName == StatisticItems.Maximum)
                return ResPropLabels.laStatMaxV;

            else if (nTagName == StatisticItems.MaximumTime)
                return ResPropLabels.laStatMaxT;

            else if (nTagName == StatisticItems.NumberMeasurementValues)
                return ResPropLabels.laStatNumMV;

            else if (nTagName == StatisticItems.MeasurementDuration)
                return ResPropLabels.laStatDurMV;

            return szVal;
        }

        /// <summary>
        /// Lists the enabled statistic keys in the same order as the columns of
        /// CreateReferenceTable; the result can feed GetStatValueTable.
        /// </summary>
        public static List<StatisticItems> StatVal2Show()
        {
            List<StatisticItems> v = new List<StatisticItems>();

            if (ValdeFenAPI.GlobalAPI.UserSettings.StatName)
                v.Add(StatisticItems.Name);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatFrom)
                v.Add(StatisticItems.From);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatTo)
                v.Add(StatisticItems.To);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatNumMeasurementValues)
                v.Add(StatisticItems.NumberMeasurementValues);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMeasurementDuration)
                v.Add(StatisticItems.MeasurementDuration);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatAverage)
                v.Add(StatisticItems.Average);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatSum)
                v.Add(StatisticItems.Sum);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMin)
                v.Add(StatisticItems.Minimum);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMinTime)
                v.Add(StatisticItems.MinimumTime);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMax)
                v.Add(StatisticItems.Maximum);
            if (ValdeFenAPI.GlobalAPI.UserSettings.StatMaxTime)
                v.Add(StatisticItems.MaximumTime);

            return v;
        }

        /// <summary>
        /// Builds a two-column name/value table with one row per requested key, in the order given;
        /// duplicate keys give duplicate rows and unsupported keys give empty strings.
        /// </summary>
        public DataTable GetStatValueTable(List<StatisticItems> cTags)
        {
            DataTable objTable = new DataTable();
            objTable.Columns.Add("Name", System.Type.GetType("System.String"));
            objTable.Columns.Add("Value", System.Type.GetType("System.String"));

            DataRow objRow;
            foreach (StatisticItems s in cTags)
            {
                objRow = objTable.NewRow();
                objRow["Name"] = GetStatParamString(s);
                objRow["Value"] = GetSZVal(s, m_nInternalDecimalPlaces);
                objTable.Rows.Add(objRow);
            }

            return objTable;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Number of rows in the window, invalid rows included; 0 when no valid row was found.
        /// </summary>
        public int NumMeasurementValues
        {
            get { return m_NumMeasuremenValues; }
        }
        /// <summary>
        /// Window length after clamping; zero when no valid row was found.
        /// </summary>
        public TimeSpan TotalMeasurementDuration
        {
            get { return m_objTotalMeasurementDuration; }
        }
        /// <summary>
        /// Mean of valid values, or 0 when none exist.
        /// </summary>
        public double Average
        {
            get
            {
                return m_fAverage;
            }
        }
        /// <summary>
        /// Smallest valid value, or 0 when none exist.
        /// </summary>
        public double MinValue
        {
            get
            {
                return m_fMinValue;
            }
        }
        /// <summary>
        /// Time of the first minimum in table order, or DateTime.MinValue when no valid row exists.
        /// </summary>
        public DateTime MinTime
        {
            get
            {
                return m_objMinTime;
            }
        }
        /// <summary>
        /// Largest valid value, or 0 when none exist.
        /// </summary>
        public double MaxValue
        {
            get
            {
                return m_fMaxValue;
            }
        }
        /// <summary>
        /// Time of the first maximum in table order, or DateTime.MinValue when no valid row exists.
        /// </summary>
        public DateTime MaxTime
        {
            get
            {
                return m_objMaxTime;
            }
        }
        /// <summary>
        /// NaN when the unit has no accumulation and valid rows exist; otherwise the plain or
        /// time-weighted sum, or 0.
        /// </summary>
        public double Sum
        {
            get
            {
                return m_fSum;
            }
        }
        /// <summary>
        /// The setter only changes the label used in output; no statistic is recomputed.
        /// </summary>
        public string Name
        {
            get { return m_szName; }
            set { m_szName = value; }
        }
        /// <summary>
        /// Start of the window after clamping to the series' selected range.
        /// </summary>
        public DateTime FromDate
        {
            get
            {
                return m_objFrom;
            }
        }
        /// <summary>
        /// End of the window after clamping to the series' selected range.
        /// </summary>
        public DateTime ToDate
        {
            get
            {
                return m_objTo;
            }
        }
        /// <summary>
        /// Decimal places of the unit, captured at construction and passed to GetSZVal by
        /// GetStatValueTable.
        /// </summary>
        public int InternalDecimalPlaces
        {
            get
            {
                return m_nInternalDecimalPlaces;
            }
        }
        /// <summary>
        /// Unit captured from the series at construction; the formatting methods dereference it.
        /// </summary>
        public NUnit Unit
        {
            get
            {
                return m_objUnit;
            }
        }
        /// <summary>
        /// Reads m_nInvalidData, which the shown code sets only to 0.
        /// </summary>
        public int InvalidMeasurementValues
        {
            get
            {
                return m_nInvalidData;
            }
        }
        #endregion
    }
}
