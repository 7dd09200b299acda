/*
 * Holds the layout of an ASCII export. Its defaults give a semicolon-separated file with
 * dd.MM.yyyy and HH:mm:ss columns and '.' as the decimal separator, and Initialize overwrites them
 * from a profile element. ExportData reads the properties and formats each value through
 * BuildDisplayValue.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using ValdeFen.Common;

namespace ValdeFen.Utilities
{
    /// <summary>
    /// Format of an ASCII export, read from an export profile (ExportConfig element).
    /// </summary>
    public class ExportFormat
    {
        private string m_szDecimalSeparator = ".";
        private string m_szThousandsGroupMarker = string.Empty;

        public string DateString { get; set; } = "dd.MM.yyyy";
        public string TimeString { get; set; } = "HH:mm:ss";
        public string Separator { get; set; } = ";";
        public bool HideColHeader { get; set; }
        public bool SingleDateTimeColumn { get; set; }
        public Config.UnitType UnitType { get; set; } = Config.UnitType.MSDefault;

        /// <summary>
        /// Reads the export profile.
        /// </summary>
        public void Initialize(XElement xConfig)
        {
            // HideColHeader and SingleDateTimeColumn fall back to false when their element is
            // missing, while the other settings keep their current values; element text that is
            // not a boolean throws FormatException.
            HideColHeader = (bool?)xConfig.Element("HideColHeader") ?? false;
            if (xConfig.Element("Separator") != null)
                Separator = (string)xConfig.Element("Separator").Attribute("Symbol") ?? Separator;
            SingleDateTimeColumn = (bool?)xConfig.Element("SingleDateTimeCol") ?? false;
            if (xConfig.Element("DateParseString") != null)
                DateString = (string)xConfig.Element("DateParseString").Element("ParseString") ?? DateString;
            if (xConfig.Element("TimeParseString") != null)
                TimeString = (string)xConfig.Element("TimeParseString").Element("ParseString") ?? TimeString;
            if (xConfig.Element("DecimalSeparator") != null)
                m_szDecimalSeparator = (string)xConfig.Element("DecimalSeparator").Attribute("Symbol") ?? m_szDecimalSeparator;
            if (xConfig.Element("ThousandsGroupMarker") != null)
                m_szThousandsGroupMarker = (string)xConfig.Element("ThousandsGroupMarker").Attribute("Symbol") ?? m_szThousandsGroupMarker;
            // An absent or unrecognised UnitType name leaves the current unit type.
            if (Enum.TryParse((string)xConfig.Element("UnitType"), out Config.UnitType nUnitType))
                UnitType = nUnitType;
        }

        /// <summary>
        /// A value written with the profile's decimal separator and thousands group marker.
        /// </summary>
        public string BuildDisplayValue(double fValue)
        {
            NumberFormatInfo objFormat = new NumberFormatInfo { NumberDecimalSeparator = m_szDecimalSeparator, NumberGroupSeparator = m_szThousandsGroupMarker };
            // Values get up to six decimals, rounded, with trailing zeros dropped, and are grouped
            // only when a marker is set; for example, 1234.5678912 with decimal ',' and marker '.'
            // gives '1.234,567891'.
            return fValue.ToString(m_szThousandsGroupMarker == string.Empty ? "0.######" : "#,0.######", objFormat);
        }
    }
}
