/*
 * Holds a statistic period together with a file name, both exposed as read-write properties with
 * no checks on either value.
 */
using ValdeFen.Common;

namespace ValdeFen.ApplStructure
{
    public class IntervalStatistic
    {
        private string m_szFileName;
        private Config.StatisticPeriods m_nPeriod;

        public IntervalStatistic(Config.StatisticPeriods nPeriod)
        {
            m_nPeriod = nPeriod;
            m_szFileName = string.Empty;
        }
        /// <summary>
        /// Chains to the period-only constructor, so the empty default is set first and then
        /// replaced by the given name, which may be null.
        /// </summary>
        public IntervalStatistic(Config.StatisticPeriods nPeriod, string szFileName)
            : this(nPeriod)
        {
            m_szFileName = szFileName;
        }

        public string FileName
        {
            get { return m_szFileName; }
            set { m_szFileName = value; }
        }

        public Config.StatisticPeriods Period
        {
            get { return m_nPeriod; }
            set { m_nPeriod = value; }
        }
    }
}
