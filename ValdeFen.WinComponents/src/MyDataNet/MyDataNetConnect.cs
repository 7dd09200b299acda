using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

using ValdeFen.Common;
using ValdeFen.Utils.BGWorker;

using MSDataType = ValdeFen.Common.Config.MSDataType;

namespace ValdeFen.WinComponents.MyDataNet
{
	/// <summary>
	/// Connection to a MyDataNet server (HTTP GET below &lt;ServerAddress&gt;:&lt;ServerPort&gt;/MyDataNet/, basic
	/// authentication with Username and Password, XML answers): its sites, measurement points, series and data.
	/// </summary>
	public class MyDataNetConnect
	{
		#region private Member

		private string m_szDateTimeFormat;
		private NumberFormatInfo m_objNumberFormat;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="objWorker">background worker of the import (its dialog shows the progress)</param>
		public MyDataNetConnect(BGWorkerClass objWorker)
		{
		}

		#endregion

		#region Properties

		public string ServerAddress { get; set; }
		public int ServerPort { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }

		/// <summary>True after a successful InitializeFormat.</summary>
		public bool IsInitialized { get; private set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Logs in and reads the server's data format (date/time format and decimal separator of its values).
		/// </summary>
		/// <returns>Empty on success, else the error message.</returns>
		public string InitializeFormat()
		{
			try
			{
				// Network, authentication, XML or missing-attribute failures all end here as a
				// returned message and clear IsInitialized. The other public methods throw
				// instead.
				XElement xFormat = XElement.Parse(Request("format"));
				m_szDateTimeFormat = xFormat.Attribute("DateTime").Value;
				// Only the decimal separator comes from the server. Every other number format
				// setting keeps its NumberFormatInfo default.
				m_objNumberFormat = new NumberFormatInfo() { NumberDecimalSeparator = xFormat.Attribute("Decimal").Value };
				IsInitialized = true;
				return string.Empty;
			}
			catch (Exception objE)
			{
				IsInitialized = false;
				return objE.Message;
			}
		}

		/// <summary>The server's sites (device types).</summary>
		public List<SiteType> GetListOfDeviceTypes()
		{
			// A Site element without a Name attribute throws a NullReferenceException.
			return XElement.Parse(Request("sites")).Elements("Site").Select(x => new SiteType() { Name = x.Attribute("Name").Value }).ToList();
		}

		/// <summary>The measurement points of a site.</summary>
		public List<MyDataNet_MP> GetMPList4Site(SiteType objSite)
		{
			// The site name is escaped so spaces or '&' cannot break the query string.
			return XElement.Parse(Request("mps?site=" + Uri.EscapeDataString(objSite.Name))).Elements("MP").Select(x => new MyDataNet_MP()
				{ ID = x.Attribute("ID").Value, Name = x.Attribute("Name").Value, SiteType = objSite.Name }).ToList();
		}

		/// <summary>The series of a measurement point.</summary>
		public List<MyDataNet_MS> GetMSList4MP(MyDataNet_MP objMP)
		{
			return XElement.Parse(Request("series?mp=" + Uri.EscapeDataString(objMP.ID))).Elements("MS").Select(x => new MyDataNet_MS()
				{ IDTag = x.Attribute("IDTag").Value, Name = x.Attribute("Name").Value, Unit = x.Attribute("Unit").Value }).ToList();
		}

		/// <summary>Time of the first value of a measurement point.</summary>
		public DateTime GetStartOfMP(MyDataNet_MP objMP)
		{
			return GetRange(objMP, "Start");
		}

		/// <summary>Time of the last value of a measurement point.</summary>
		public DateTime GetStopOfMP(MyDataNet_MP objMP)
		{
			return GetRange(objMP, "Stop");
		}

		/// <summary>
		/// The values of a series from objStart to objStop.
		/// </summary>
		/// <returns>Table with Time, Data and LogId.</returns>
		public DataTable GetMSDataCollection(MyDataNet_MS objMS, DateTime objStart, DateTime objStop, MyDataNet_MP objMP)
		{
			DataTable objData = Config.GetEmptyMSDataTable();
			// The bounds are written in the server's date format with the invariant culture, then
			// escaped.
			string szData = Request(string.Format("data?mp={0}&ms={1}&from={2}&to={3}", Uri.EscapeDataString(objMP.ID), Uri.EscapeDataString(objMS.IDTag),
				Uri.EscapeDataString(objStart.ToString(m_szDateTimeFormat, CultureInfo.InvariantCulture)), Uri.EscapeDataString(objStop.ToString(m_szDateTimeFormat, CultureInfo.InvariantCulture))));
			// Splitting on both CR and LF and dropping empty entries keeps CRLF endings and a
			// trailing newline from producing rows.
			foreach (string szLine in szData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Each line is "time;value". A line without a ';' throws an
				// IndexOutOfRangeException.
				string[] aszValue = szLine.Split(';');
				objData.Rows.Add(DateTime.ParseExact(aszValue[0], m_szDateTimeFormat, CultureInfo.InvariantCulture), double.Parse(aszValue[1], m_objNumberFormat), Config.IsOrgValue);
			}
			return objData;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Each call sends its own "range" request, so start and stop together cost two requests.
		/// </summary>
		private DateTime GetRange(MyDataNet_MP objMP, string szName)
		{
			return DateTime.ParseExact(XElement.Parse(Request("range?mp=" + Uri.EscapeDataString(objMP.ID))).Attribute(szName).Value, m_szDateTimeFormat, CultureInfo.InvariantCulture);
		}

		private string Request(string szQuery)
		{
			using (WebClient objClient = new WebClient())
			{
				objClient.Encoding = Encoding.UTF8;
				// Credentials go as UTF-8 Base64 of "Username:Password" on every request. A new
				// WebClient is created per request.
				objClient.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password));
				return objClient.DownloadString(new UriBuilder(ServerAddress) { Port = ServerPort, Path = "MyDataNet/" }.Uri + szQuery);
			}
		}

		#endregion
	}

	/// <summary>A site type (device type) of the MyDataNet server.</summary>
	public class SiteType
	{
		public string Name { get; set; }
	}

	/// <summary>A measurement point of the MyDataNet server and its import settings.</summary>
	public class MyDataNet_MP
	{
		public string ID { get; set; }
		public string Name { get; set; }
		public string SiteType { get; set; }
		public bool Selected { get; set; }
		/// <summary>ID of the linked ValdeFen measurement point, -1 for none.</summary>
		public short MPLinkID { get; set; } = -1;
		public DateTime ImportStart { get; set; }
		public DateTime ImportStop { get; set; }

		/// <summary>The import settings as a MyDataNetMP element.</summary>
		public XElement AsXML()
		{
			// XAttribute rejects null values, so Name, ID and SiteType must be set before saving.
			return new XElement("MyDataNetMP", new XAttribute("Name", Name), new XAttribute("ID", ID), new XAttribute("SiteType", SiteType),
				new XAttribute("Selected", Selected.ToString()), new XAttribute("MPLinkID", MPLinkID.ToString()),
				new XAttribute("ImportStart", ImportStart.ToString(Config.DateTimeFormatInfo)), new XAttribute("ImportStop", ImportStop.ToString(Config.DateTimeFormatInfo)));
		}

		/// <summary>Reads the import settings from a MyDataNetMP element.</summary>
		public void Initialize(XElement xConfig)
		{
			Name = Config.GetStringXMLProperty(xConfig, "Name");
			ID = Config.GetStringXMLProperty(xConfig, "ID");
			SiteType = Config.GetStringXMLProperty(xConfig, "SiteType");
			Selected = Config.GetBoolXMLProperty(xConfig, "Selected");
			// The cast to short keeps only the low 16 bits of a larger stored value.
			MPLinkID = (short)Config.GetInt32XMLProperty(xConfig, "MPLinkID");
			ImportStart = Config.GetDateTimeXMLProperty(xConfig, "ImportStart");
			ImportStop = Config.GetDateTimeXMLProperty(xConfig, "ImportStop");
		}
	}

	/// <summary>A series of a MyDataNet measurement point and its import settings.</summary>
	public class MyDataNet_MS
	{
		public string IDTag { get; set; }
		public string Name { get; set; }
		public string Unit { get; set; }
		public MSDataType DataType { get; set; } = MSDataType.T_Normal;
		public bool Selected { get; set; }
		/// <summary>ID of the linked ValdeFen series, -1 for none.</summary>
		public short LinkMSID { get; set; } = -1;

		/// <summary>The import settings as a MyDataNetMS element.</summary>
		public XElement AsXML()
		{
			// The attribute is named MSLinkID while the property is LinkMSID. Initialize reads the
			// same attribute name, so both must change together.
			return new XElement("MyDataNetMS", new XAttribute("IDTag", IDTag), new XAttribute("Name", Name), new XAttribute("Unit", Unit),
				new XAttribute("DataType", DataType.ToString()), new XAttribute("Selected", Selected.ToString()), new XAttribute("MSLinkID", LinkMSID.ToString()));
		}

		/// <summary>Reads the import settings from a MyDataNetMS element.</summary>
		public void Initialize(XElement xConfig)
		{
			IDTag = Config.GetStringXMLProperty(xConfig, "IDTag");
			Name = Config.GetStringXMLProperty(xConfig, "Name");
			Unit = Config.GetStringXMLProperty(xConfig, "Unit");
			// DataType is stored as the enum member name and Enum.Parse throws on an unknown name,
			// so renaming an MSDataType member breaks saved settings.
			DataType = (MSDataType)Enum.Parse(typeof(MSDataType), Config.GetStringXMLProperty(xConfig, "DataType"));
			Selected = Config.GetBoolXMLProperty(xConfig, "Selected");
			LinkMSID = (short)Config.GetInt32XMLProperty(xConfig, "MSLinkID");
		}
	}
}
