// Stand-in for the D2W server and a PCO logger, written for ValdeFen from its callers (D2W_Data, DorrarenVersion,
// MyDataNetConnect, PCO_DataConvertLib): one program serving, on 127.0.0.1 only, from its data folder
//   http://127.0.0.1:<httpPort>/D2W_Data.asmx        the D2W web service (SOAP 1.1, document/literal, namespace http://tempuri.org/)
//   http://127.0.0.1:<httpPort>/DorrarenVersion.asmx the update service (the same)
//   http://127.0.0.1:<httpPort>/MyDataNet/<command>  MyDataNet data (HTTP GET, basic authentication, XML or text answers)
//   127.0.0.1:<pcoPort>                              a PCO logger behind a serial device server (text lines, see PcoDevice.cs)
// Start: mono HostStandIns.exe <httpPort> <pcoPort> [<dataFolder>] (default: data beside the program); it runs until killed.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace HostStandIns
{
	public static class Program
	{
		public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
		const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/", ServiceNamespace = "http://tempuri.org/";
		public static string Data;

		/// <summary>The accounts of data/users.txt: user;password.</summary>
		public static string[][] Users => File.ReadAllLines(Path.Combine(Data, "users.txt")).Select(l => l.Split(';')).ToArray();

		public static void Main(string[] aszArgs)
		{
			Data = aszArgs.Length > 2 ? aszArgs[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			TcpListener objPco = new TcpListener(IPAddress.Loopback, int.Parse(aszArgs[1]));
			objPco.Start();
			new Thread(() => PcoDevice.Serve(objPco)) { IsBackground = true }.Start();
			HttpListener objListener = new HttpListener();
			objListener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", aszArgs[0]));
			objListener.Start();
			Console.WriteLine("HostStandIns ready: http://127.0.0.1:{0}/, PCO logger 127.0.0.1:{1}, data {2}", aszArgs[0], aszArgs[1], Data);
			while (true)
			{
				HttpListenerContext objContext = objListener.GetContext();
				try
				{
					string szPath = objContext.Request.Url.AbsolutePath;
					// Both .asmx paths treat every request as a SOAP call, unlike an ASP.NET .asmx
					// service, which also answers GET requests such as ?WSDL with a service
					// description. Here a GET with no body makes XDocument.Load throw, and the
					// request ends in the 500 answer below.
					if (szPath == "/D2W_Data.asmx")
						Soap(objContext, new D2W_Data());
					else if (szPath == "/DorrarenVersion.asmx")
						Soap(objContext, new DorrarenVersion());
					else if (szPath.StartsWith("/MyDataNet/"))
						MyDataNet(objContext, szPath.Substring(11), objContext.Request.QueryString);
					else
						objContext.Response.StatusCode = 404;
				}
				catch (Exception objE)
				{
					Answer(objContext, 500, "text/plain", objE.Message);
				}
				objContext.Response.Close();
			}
		}

		/// <summary>Calls the service's method named by the SOAP body with the arguments named as its parameters.</summary>
		static void Soap(HttpListenerContext objContext, object objService)
		{
			XElement xCall = XDocument.Load(objContext.Request.InputStream).Root.Element(XName.Get("Body", SoapNamespace)).Elements().First();
			MethodInfo objMethod = objService.GetType().GetMethod(xCall.Name.LocalName);
			object[] aobjArgs = objMethod.GetParameters().Select(p => xCall.Elements().Where(x => x.Name.LocalName == p.Name)
				.Select(x => Serializer(p.ParameterType, p.Name).Deserialize(x.CreateReader())).FirstOrDefault()).ToArray();
			object objResult = null;
			string szFault = null;
			try
			{
				objResult = objMethod.Invoke(objService, aobjArgs);
			}
			catch (TargetInvocationException objE)
			{
				szFault = objE.InnerException.Message;
			}
			objContext.Response.StatusCode = szFault == null ? 200 : 500;
			objContext.Response.ContentType = "text/xml; charset=utf-8";
			using (XmlWriter objWriter = XmlWriter.Create(objContext.Response.OutputStream, new XmlWriterSettings() { Encoding = new UTF8Encoding(false) }))
			{
				objWriter.WriteStartElement("soap", "Envelope", SoapNamespace);
				objWriter.WriteStartElement("soap", "Body", SoapNamespace);
				if (szFault != null)
				{
					// the detail names the client's message (a ResMessages entry)
					objWriter.WriteStartElement("soap", "Fault", SoapNamespace);
					objWriter.WriteElementString("faultcode", "soap:Server");
					objWriter.WriteElementString("faultstring", szFault);
					objWriter.WriteElementString("detail", szFault);
					objWriter.WriteEndElement();
				}
				else
				{
					objWriter.WriteStartElement(xCall.Name.LocalName + "Response", ServiceNamespace);
					if (objResult != null)
						Serializer(objMethod.ReturnType, xCall.Name.LocalName + "Result").Serialize(objWriter, objResult);
					objWriter.WriteEndElement();
				}
				objWriter.WriteEndElement();
				objWriter.WriteEndElement();
			}
		}

		static XmlSerializer Serializer(Type objType, string szElement)
		{
			return new XmlSerializer(objType, null, new Type[0], new XmlRootAttribute(szElement) { Namespace = ServiceNamespace }, ServiceNamespace);
		}

		/// <summary>
		/// MyDataNet: data/mydatanet/&lt;site&gt;/&lt;measurement point&gt;.csv, a header "Time;&lt;tag&gt;:&lt;name&gt;:&lt;unit&gt;;..." and one line
		/// a time. Commands: format, sites, mps?site=, series?mp=, range?mp=, data?mp=&amp;ms=&amp;from=&amp;to= (lines "time;value").
		/// </summary>
		static void MyDataNet(HttpListenerContext objContext, string szCommand, NameValueCollection cQuery)
		{
			string[] aszLogin = Encoding.UTF8.GetString(Convert.FromBase64String((objContext.Request.Headers["Authorization"] ?? "Basic ").Substring(6))).Split(new char[] { ':' }, 2);
			// the password as typed or as ValdeFen stores a D2W password (encrypted)
			if (!Users.Any(u => u[0] == aszLogin[0] && aszLogin.Length == 2 && (u[1] == aszLogin[1] || D2W_Data.Encrypt(u[1]) == aszLogin[1])))
			{
				Answer(objContext, 401, "text/plain", "wrong user name or password");
				return;
			}
			string szRoot = Path.Combine(Data, "mydatanet");
			if (szCommand == "format")
				Answer(objContext, 200, "text/xml", new XElement("Format", new XAttribute("DateTime", TimeFormat), new XAttribute("Decimal", ".")).ToString());
			else if (szCommand == "sites")
				Answer(objContext, 200, "text/xml", new XElement("Sites", Directory.GetDirectories(szRoot).OrderBy(d => d).Select(d => new XElement("Site", new XAttribute("Name", Path.GetFileName(d))))).ToString());
			else if (szCommand == "mps")
				Answer(objContext, 200, "text/xml", new XElement("MPs", Directory.GetFiles(Path.Combine(szRoot, cQuery["site"]), "*.csv").OrderBy(f => f).Select(f => new XElement("MP",
					new XAttribute("ID", cQuery["site"] + "/" + Path.GetFileNameWithoutExtension(f)), new XAttribute("Name", Path.GetFileNameWithoutExtension(f))))).ToString());
			else
			{
				string[] aszLines = File.ReadAllLines(Path.Combine(szRoot, cQuery["mp"] + ".csv"));
				string[] aszHeader = aszLines[0].Split(';');
				string[][] aszRows = aszLines.Skip(1).Select(l => l.Split(';')).ToArray();
				if (szCommand == "series")
					Answer(objContext, 200, "text/xml", new XElement("Series", aszHeader.Skip(1).Select(h => h.Split(':')).Select(a => new XElement("MS",
						new XAttribute("IDTag", a[0]), new XAttribute("Name", a[1]), new XAttribute("Unit", a[2])))).ToString());
				else if (szCommand == "range")
					Answer(objContext, 200, "text/xml", new XElement("Range", new XAttribute("Start", aszRows.Select(r => Time(r[0])).Min().ToString(TimeFormat)),
						new XAttribute("Stop", aszRows.Select(r => Time(r[0])).Max().ToString(TimeFormat))).ToString());
				else if (szCommand == "data")
				{
					int nColumn = Array.FindIndex(aszHeader, h => h.StartsWith(cQuery["ms"] + ":"));
					Answer(objContext, 200, "text/plain", string.Join("\n", aszRows.Where(r => r[nColumn] != string.Empty && Time(r[0]) >= Time(cQuery["from"]) && Time(r[0]) <= Time(cQuery["to"]))
						.Select(r => r[0] + ";" + r[nColumn])));
				}
				else
					Answer(objContext, 404, "text/plain", szCommand);
			}
		}

		public static DateTime Time(string szTime)
		{
			return DateTime.ParseExact(szTime, TimeFormat, System.Globalization.CultureInfo.InvariantCulture);
		}

		static void Answer(HttpListenerContext objContext, int nStatus, string szType, string szText)
		{
			byte[] abText = Encoding.UTF8.GetBytes(szText);
			objContext.Response.StatusCode = nStatus;
			objContext.Response.ContentType = szType + "; charset=utf-8";
			objContext.Response.OutputStream.Write(abText, 0, abText.Length);
		}
	}
}
