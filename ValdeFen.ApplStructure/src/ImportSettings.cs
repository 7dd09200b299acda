/*
 * Carries the settings for one import: a name, the column separator, the header and first data
 * lines, the date and time columns, and the text forms used for dates, times, decimals and missing
 * values. It only stores values, and callers set and read them through the constructor or the
 * properties. The six-argument constructor also fills the format, decimal and no-data defaults.
 * The parameterless one leaves every string null and every number zero or false.
 */
using System;

using ValdeFen.Common;

namespace ValdeFen.ApplStructure
{
    #region ImportConfiguration
    public class ImportSettings : GlobalizedObject
    {
        private string m_szConfigName;
        private Config.ASCISeperators m_szSeparator;
        /// <summary>
        /// Int16 caps column indexes at 32767, so larger values cannot be stored here or passed to
        /// the constructor.
        /// </summary>
        private Int16 m_nDateColumn, m_nTimeColumn;
        private Int16 m_nStartDataLine;
        private Int16 m_nStartHeaderLine;
        private string m_szNoData;
        private string m_szSourceFile;
        /// <summary>
        /// Never set by either constructor, so it stays false until assigned.
        /// </summary>
        private Boolean m_bIsUserProfile;
        private string m_szRainName;

        private string m_szDateString;
        private string m_szTimeString;

        private String m_szDecSeparator;

        /// <summary>
        /// Leaves the format strings, NoData and DecSeparator null, so a caller using this
        /// constructor must set them before reading dates or numbers.
        /// </summary>
        public ImportSettings()
        { }

        public ImportSettings(String szName, Config.ASCISeperators szSeparator, Int16 nStartDataLine, Int16 nStartHeaderLine, Int16 nDateColumn, Int16 nTimeColumn)
        {
            m_szConfigName = szName;
            m_szSeparator = szSeparator;
            m_nStartDataLine = nStartDataLine;
            m_nStartHeaderLine = nStartHeaderLine;
            m_nDateColumn = nDateColumn;
            m_nTimeColumn = nTimeColumn;

            // NoData is a string, so the default stores the ToString text of
            // Config.NoDataReplace.Empty, and code reading it back compares against that text.
            m_szNoData = Config.NoDataReplace.Empty.ToString();

            // These are .NET custom patterns: two-digit day and month and a four-digit year
            // separated by dots, and 24-hour time with seconds; lowercase "hh" would give a
            // 12-hour clock instead.
            m_szDateString = "dd.MM.yyyy";
            m_szTimeString = "HH:mm:ss";

            // Stored as a string and not taken from the machine culture, so a value written "3,5"
            // means three and a half under this default.
            m_szDecSeparator = ",";
            
        }

        /// <summary>
        /// Virtual so a subclass can release its own resources; no field here holds one.
        /// </summary>
        public virtual void Dispose()
        {

        }

        #region Properties
        public string ConfigName
        {
            get { return m_szConfigName; }
            set { m_szConfigName = value; }
        }

        public Config.ASCISeperators Separator
        {
            get { return m_szSeparator; }
            set { m_szSeparator = value; }
        }
        public Int16 StartDataLine
        {
            get { return m_nStartDataLine; }
            set { m_nStartDataLine = value; }
        }
        public Int16 StartHeaderLine
        {
            get { return m_nStartHeaderLine; }
            set { m_nStartHeaderLine = value; }
        }
        public Int16 DateColumn
        {
            get { return m_nDateColumn; }
            set { m_nDateColumn = value; }
        }
        public Int16 TimeColumn
        {
            get { return m_nTimeColumn; }
            set { m_nTimeColumn = value; }
        }

        public String NoData
        {
            get { return m_szNoData; }
            set { m_szNoData = value; }
        }

        public String SourceFile
        {
            get { return m_szSourceFile; }
            set { m_szSourceFile = value; }
        }

        public Boolean IsUserProfile
        {
            get { return m_bIsUserProfile; }
            set { m_bIsUserProfile = value; }
        }

        public String RainDataName
        {
            get { return m_szRainName; }
            set { m_szRainName = value; }
        }

        public String DateString
        {
            get { return m_szDateString; }
            set { m_szDateString = value; }
        }

        public String TimeString
        {
            get { return m_szTimeString; }
            set { m_szTimeString = value; }
        }

        public String DecSeparator
        {
            get { return m_szDecSeparator; }
            set { m_szDecSeparator = value; }
        }

        
        #endregion
    }
    #endregion
}
