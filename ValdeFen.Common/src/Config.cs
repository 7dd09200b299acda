using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace ValdeFen.Common
{
	/// <summary>
	/// Application configuration: constants, settings paths and the XML and number helpers
	/// </summary>
	public static partial class Config
	{
		#region settings paths (appended to AppPath or AppDataPath)

		/// <summary>
		/// Each path begins with the separator because it is appended directly to AppPath or
		/// AppDataPath, so a root that ends in a separator gives a doubled one.
		/// </summary>
		public static readonly string AppSettingsPath = Path.DirectorySeparatorChar + Path.Combine("Settings", "AppSettings.xml");
		public static readonly string UserSettingsPath = Path.DirectorySeparatorChar + Path.Combine("Settings", "UserSettings.xml");
		public static readonly string LocalUnitsPath = Path.DirectorySeparatorChar + Path.Combine("Settings", "LocalUnits.xml");
		public static readonly string ControlConfig = Path.DirectorySeparatorChar + Path.Combine("Settings", "ControlConfig.xml");
		public static readonly string LayoutSettingsPath = Path.DirectorySeparatorChar + Path.Combine("Settings", "Layout.xml");
		public static readonly string DefaultLayoutSettingsPath = Path.DirectorySeparatorChar + Path.Combine("Settings", "DefaultLayout.xml");
		public static readonly string AppAddOnPath = Path.DirectorySeparatorChar + "AddOns";
		public static readonly string AppCache = Path.DirectorySeparatorChar + "Cache";
		/// <summary>
		/// Unlike the other paths, this one also ends with the separator, so a file name can be
		/// appended directly.
		/// </summary>
		public static readonly string DataSubPath = Path.DirectorySeparatorChar + "Data" + Path.DirectorySeparatorChar;
		/// <summary>file names in the Settings folder</summary>
		public const string ImportConfig = "ImportConfig.xml";
		public const string ImportProfiles = "ImportProfiles.xml";
		public const string AddOnFileFilter = "Add-on (*.dll;*.cs)|*.dll;*.cs";
		public const string ProfileFilter = "Profile (*.csv;*.txt)|*.csv;*.txt";

		#endregion

		#region constants

		public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
		/// <summary>
		/// Invariant format info keeps written dates and numbers the same whatever the machine's
		/// culture.
		/// </summary>
		public static readonly DateTimeFormatInfo DateTimeFormatInfo = CultureInfo.InvariantCulture.DateTimeFormat;
		public const string DEImportDateFormat = "dd.MM.yyyy";
		public const string DEImportTimeFormat = "HH:mm:ss";
		public const string ENImportDateFormat = "MM/dd/yyyy";
		public const string LordaTecDateTimeFormat = "dd.MM.yyyy HH:mm:ss";
		public const string DefaultCulture = "en-US";
		public const string DefaultGUID = "00000000-0000-0000-0000-000000000000";
		public const string DefaultProjectName = "Project";
		public const string EncryptionKey = "ValdeFenD2W";
		public const string D2WDefaultServer = "http://127.0.0.1";
		public const int D2WDefaultServerPort = 8080;
		public const int D2WDefaultServerBrowserPort = 80;

		/// <summary>edition identifiers: new at each start, no fixed key</summary>
		public static readonly Guid EasyIdentifier = Guid.NewGuid();
		public static readonly Guid EasyD2WIdentifier = Guid.NewGuid();
		public static readonly Guid ProfessionalIdentifier = Guid.NewGuid();

		/// <summary>LogId of an original value and of a changed, not yet logged value</summary>
		public const int IsOrgValue = -1;
		public const int TempChangedValue = -2;
		public const short LengthUndoQueue = 20;
		public const short ImportMaxNumLinesTryParse = 100;
		public const short NumImportPreviewColumns = 10;
		/// <summary>interval statistic preset: the cl* values of ExtStatisticParameters except clTime</summary>
		public const ulong PreExStatConfig = 63;
		public const double FroudeThreshold = 1.0;
		public const double ReynoldsThreshold = 2320.0;
		public const double WheelZoomIncrement = 0.1;
		public const string GraphFontFamily = "Arial";
		public const float GraphFontSize = 10f;
		public const string ReportFontFamily = "Arial";
		public const float ReportFontSize = 9f;

		public static readonly Color FillColor = Color.White;
		public static readonly Color FillColor2 = Color.White;
		public static readonly Color LineColor = Color.Black;
		public static readonly Color TextColor = Color.Black;
		public static readonly Color TextLabelFillColor = Color.LightYellow;
		public static readonly Color TextLabelFillColor2 = Color.White;
		public static readonly Color TextLabelLineColor = Color.Black;
		public static readonly Color TextLabelTextColor = Color.Black;

		/// <summary>
		/// Keys are boxed enum values, so a lookup must use the NoDataReplace value itself; its int
		/// value or name finds nothing.
		/// </summary>
		public static readonly Hashtable NoDataHT = new Hashtable { { NoDataReplace.Empty, string.Empty }, { NoDataReplace.Zero, "0" } };
		public static readonly Hashtable ASCISeperatorsHT = new Hashtable { { ASCISeperators.Tab, "\t" }, { ASCISeperators.Semicolon, ";" },
			{ ASCISeperators.Comma, "," }, { ASCISeperators.Space, " " } };

		#endregion

		#region XML properties (attributes of the element)

		public static void AddXmlStringProperty(XElement xElem, string szName, string szValue)
		{
			// A null szValue removes the attribute instead of writing an empty one.
			xElem.SetAttributeValue(szName, szValue);
		}

		public static void AddXmlBoolProperty(XElement xElem, string szName, bool bValue)
		{
			// XLinq writes a bool as lowercase "true" or "false", which GetBoolXMLProperty reads
			// back.
			xElem.SetAttributeValue(szName, bValue);
		}

		public static void AddXmlDateTimeProperty(XElement xElem, string szName, DateTime objValue)
		{
			// No fraction of a second is written, so milliseconds are lost on a round trip.
			xElem.SetAttributeValue(szName, objValue.ToString(DateTimeFormat, DateTimeFormatInfo));
		}

		/// <summary>a double is written culture-invariant, a string as it is</summary>
		public static void AddXmlDoubleProperty(XElement xElem, string szName, object objValue)
		{
			// A boxed double goes through ToMeasurementValueString, so double.MaxValue is written
			// as "DoubleMax". Any other value is converted by XLinq itself, and null removes the
			// attribute.
			if (objValue is double)
				xElem.SetAttributeValue(szName, ToMeasurementValueString((double)objValue));
			else
				xElem.SetAttributeValue(szName, objValue);
		}

		/// <summary>value of the attribute, empty if it is missing</summary>
		public static string GetStringXMLProperty(XElement xElem, string szName)
		{
			// The explicit string conversion of a null XAttribute is null, so a missing attribute
			// gives an empty string.
			return (string)xElem.Attribute(szName) ?? string.Empty;
		}

		public static bool GetBoolXMLProperty(XElement xElem, string szName)
		{
			bool bValue;
			// A missing or unparseable attribute reads as false.
			return bool.TryParse(GetStringXMLProperty(xElem, szName), out bValue) && bValue;
		}

		/// <summary>-1 if the attribute is missing or empty</summary>
		public static int GetInt32XMLProperty(XElement xElem, string szName)
		{
			int nValue;
			// Any text that is not an int gives -1, so a stored -1 cannot be told apart from a
			// missing value.
			if (int.TryParse(GetStringXMLProperty(xElem, szName), out nValue))
				return nValue;
			return -1;
		}

		/// <summary>double.MaxValue (no data) if the attribute is missing or empty</summary>
		public static double GetDoubleXMLProperty(XElement xElem, string szName)
		{
			// An empty value equals the default no-data symbol, so a missing attribute gives
			// double.MaxValue. Other text that is not a number throws FormatException.
			return ToMeasurementValue(GetStringXMLProperty(xElem, szName));
		}

		public static DateTime GetDateTimeXMLProperty(XElement xElem, string szName)
		{
			// This is a lenient parse with the invariant format info, not an exact one with
			// DateTimeFormat. A missing attribute throws FormatException.
			return DateTime.Parse(GetStringXMLProperty(xElem, szName), DateTimeFormatInfo);
		}

		public static Color GetColorXMLProperty(XElement xElem, string szName)
		{
			// Color.FromName does not throw: an unknown name gives a color with zero ARGB values
			// whose IsKnownColor is false.
			return Color.FromName(GetStringXMLProperty(xElem, szName));
		}

		public static WSCurveType GetSeriesTypeXMLProperty(XElement xElem, string szName)
		{
			// Enum.Parse is case-sensitive here and throws on a missing attribute or an unknown
			// name.
			return (WSCurveType)Enum.Parse(typeof(WSCurveType), GetStringXMLProperty(xElem, szName));
		}

		public static MSDataSetComponents GetWSCTypeXMLProperty(XElement xElem, string szName)
		{
			return (MSDataSetComponents)Enum.Parse(typeof(MSDataSetComponents), GetStringXMLProperty(xElem, szName));
		}

		#endregion

		#region numbers (culture-invariant; double.MaxValue is no data, written as "DoubleMax")

		/// <summary>parses a measurement value; the no-data symbol and "DoubleMax" give double.MaxValue</summary>
		public static double ToMeasurementValue(string szValue, string szNoData = "")
		{
			// This check comes before parsing, so with the default symbol an empty value gives
			// double.MaxValue instead of throwing.
			if (szValue == szNoData || szValue == "DoubleMax")
				return double.MaxValue;
			// Invariant culture only: "1.5" gives 1.5, while "1,5" throws FormatException because
			// Float allows no group separator.
			return double.Parse(szValue, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		/// <summary>a number written invariantly or in the current culture; double.MaxValue for any other text</summary>
		public static double ToDouble(string szValue)
		{
			double fValue;
			if (szValue == "DoubleMax")
				return double.MaxValue;
			// The invariant culture is tried first, so "1.5" is 1.5 even where the decimal
			// separator is a comma. "1,5" then falls through to the current culture and gives 1.5
			// under de-DE.
			if (double.TryParse(szValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				return fValue;
			if (double.TryParse(szValue, NumberStyles.Float, CultureInfo.CurrentCulture, out fValue))
				return fValue;
			// Unparseable text falls back to the no-data value instead of throwing.
			return double.MaxValue;
		}

		/// <summary>formats a measurement value, rounded to nDecimals if given</summary>
		public static string ToMeasurementValueString(double fValue, int nDecimals = -1)
		{
			// No-data is matched before rounding, so it is always written as the marker.
			if (fValue == double.MaxValue)
				return "DoubleMax";
			// Midpoints round to even: 0.125 to 2 places gives 0.12. More than 15 decimals throws
			// ArgumentOutOfRangeException.
			if (nDecimals >= 0)
				fValue = Math.Round(fValue, nDecimals);
			// "R" gives text that parses back to the same double.
			return fValue.ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>format string with nDecimals decimal places</summary>
		public static string IDP(int nDecimals)
		{
			// Example: 3 gives "F3", which formats 1.23456 as "1.235".
			return "F" + nDecimals;
		}

		public static string GetNumEditMask()
		{
			return "0.######";
		}

		/// <summary>duration as hours:minutes:seconds, hours beyond 24</summary>
		public static string GetLongTimeSpanString(TimeSpan objSpan)
		{
			// TotalHours is truncated and not wrapped at 24. One day, 2:03:04 gives "26:03:04",
			// and five minutes gives "0:05:00".
			return string.Format("{0}:{1:mm\\:ss}", (int)objSpan.TotalHours, objSpan);
		}

		public static string szGetFormatedText(string szText)
		{
			// Normalizing to \n first keeps existing \r\n pairs from becoming \r\r\n; a lone \r
			// stays as it is.
			return szText.Replace("\r\n", "\n").Replace("\n", "\r\n");
		}

		#endregion

		#region application

		public static DataHostingSystems GetDataHostingSystem()
		{
			return DataHostingSystems.Xml;
		}

		/// <summary>the culture name if it exists, else the default culture</summary>
		public static string VerifyCulture(string szCulture)
		{
			try
			{
				// An unknown name throws CultureNotFoundException and falls back below. A null
				// name throws ArgumentNullException, which is not caught here.
				return CultureInfo.GetCultureInfo(szCulture).Name;
			}
			catch (CultureNotFoundException)
			{
				return DefaultCulture;
			}
		}

		/// <summary>a limit from the app settings (element named as the parameter), else the default limit</summary>
		public static object GetAppPara(AppConfigParameter nParameter, string szAppPath)
		{
			// The whole settings file is loaded on every call. A missing file throws, and the
			// element text must parse as a long.
			XElement xPara = XElement.Load(szAppPath + AppSettingsPath).Element(nParameter.ToString());
			if (xPara != null)
				return long.Parse(xPara.Value);
			// This is boxed as a long like the parsed value, so callers can unbox to long in both
			// cases.
			return 10000000L;
		}

		public static string GetDefaultD2WUnits(DefaultColumns nColumn)
		{
			return string.Empty;
		}

		/// <summary>empty measurement data table: Time, Data, LogId</summary>
		public static DataTable GetEmptyMSDataTable()
		{
			// ConvertDataTable2XMLstructure reads these columns by name.
			DataTable objTable = new DataTable();
			objTable.Columns.Add("Time", typeof(DateTime));
			objTable.Columns.Add("Data", typeof(double));
			objTable.Columns.Add("LogId", typeof(int));
			return objTable;
		}

		/// <summary>rows of a measurement data table as MV elements (Date, LogId, value)</summary>
		public static XElement ConvertDataTable2XMLstructure(DataTable objTable)
		{
			XElement xValues = new XElement("Values");
			foreach (DataRow objRow in objTable.Rows)
			{
				XElement xValue = new XElement("MV");
				// Each row needs a Time value; a DBNull there fails the cast with
				// InvalidCastException.
				xValue.Add(new XAttribute("Date", ((DateTime)objRow["Time"]).ToString(DateTimeFormat, DateTimeFormatInfo)));
				xValue.Add(new XAttribute("LogId", objRow["LogId"]));
				// The value becomes the element's text, next to the attributes; double.MaxValue is
				// written as "DoubleMax".
				xValue.Add(ToMeasurementValueString(Convert.ToDouble(objRow["Data"])));
				xValues.Add(xValue);
			}
			return xValues;
		}

		#endregion
	}

	/// <summary>
	/// The Config helpers that callers also use as extension methods (using static imports no extension methods)
	/// </summary>
	public static class ConfigExtensions
	{
		public static void AddXmlDoubleProperty(this XElement xElem, string szName, object objValue)
		{
			Config.AddXmlDoubleProperty(xElem, szName, objValue);
		}

		public static string GetStringXMLProperty(this XElement xElem, string szName)
		{
			return Config.GetStringXMLProperty(xElem, szName);
		}

		public static string ToMeasurementValueString(this double fValue, int nDecimals = -1)
		{
			return Config.ToMeasurementValueString(fValue, nDecimals);
		}

		public static double ToDouble(this string szValue)
		{
			return Config.ToDouble(szValue);
		}

		/// <summary>
		/// Unlike Config.ToMeasurementValue, the no-data symbol has no default here.
		/// </summary>
		public static double ToMeasurementValue(this string szValue, string szNoData)
		{
			return Config.ToMeasurementValue(szValue, szNoData);
		}
	}
}
