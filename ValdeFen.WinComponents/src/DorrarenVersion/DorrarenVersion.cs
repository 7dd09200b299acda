using System;
using System.Web.Services;
using System.Web.Services.Protocols;

using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.DorrarenVersion
{
	/// <summary>
	/// Proxy of the update service (SOAP 1.1, document/literal, Url &lt;D2WServer&gt;/DorrarenVersion.asmx): the
	/// versions newer than a given one, their files, and a file's download in packets within a session.
	/// </summary>
	[WebServiceBinding(Name = "DorrarenVersionSoap", Namespace = "http://tempuri.org/")]
	public class DorrarenVersion : SoapHttpClientProtocol
	{
		/// <summary>
		/// The Url is read only once, here. If D2WServer changes later, only proxies created after
		/// the change use the new server.
		/// </summary>
		public DorrarenVersion()
		{
			this.Url = ValdeFenAPI.GlobalAPI.AppSetting.D2WServer + "/DorrarenVersion.asmx";
		}

		/// <summary>The updater program.</summary>
		[SoapDocumentMethod]
		public byte[] GetValdeFenUpdater()
		{
			return (byte[])this.Invoke("GetValdeFenUpdater", new object[0])[0];
		}

		/// <summary>The versions of a software newer than szVersion.</summary>
		[SoapDocumentMethod]
		public UpdateList[] GetSoftwareUpdateList(string szSoftware, string szVersion, string szLanguage)
		{
			return (UpdateList[])this.Invoke("GetSoftwareUpdateList", new object[] { szSoftware, szVersion, szLanguage })[0];
		}

		/// <summary>The files of a version (in its sub folder szPath) that match szPattern.</summary>
		[SoapDocumentMethod]
		public UpdateFileInfo[] BrowseAppFile(string szPath, string szPattern, string szSoftware, string szVersion)
		{
			return (UpdateFileInfo[])this.Invoke("BrowseAppFile", new object[] { szPath, szPattern, szSoftware, szVersion })[0];
		}

		/// <summary>
		/// Opens a server session under an ID the caller chooses. OpenFileDownload, ReadPacket and
		/// CloseSession must pass the same ID. GlobalConfig sets a CookieContainer on the proxy
		/// before calling this.
		/// </summary>
		[SoapDocumentMethod]
		public void CreateSession(string szSessionID)
		{
			this.Invoke("CreateSession", new object[] { szSessionID });
		}

		/// <summary>Opens a version's file for download in the session.</summary>
		/// <returns>The number of packets.</returns>
		[SoapDocumentMethod]
		public int OpenFileDownload(string szFile, string szSoftware, string szVersion, string szSessionID)
		{
			return (int)this.Invoke("OpenFileDownload", new object[] { szFile, szSoftware, szVersion, szSessionID })[0];
		}

		/// <summary>One packet of the session's file.</summary>
		[SoapDocumentMethod]
		public byte[] ReadPacket(int nPacket, string szSessionID)
		{
			// Packets are numbered from 0. GlobalConfig reads packets 0 to count - 1, where count
			// comes from OpenFileDownload, and treats a null result as a failed read.
			return (byte[])this.Invoke("ReadPacket", new object[] { nPacket, szSessionID })[0];
		}

		/// <summary>
		/// Ends the session begun by CreateSession. GlobalConfig calls it whether the download
		/// finished or was cancelled.
		/// </summary>
		[SoapDocumentMethod]
		public void CloseSession(string szSessionID)
		{
			this.Invoke("CloseSession", new object[] { szSessionID });
		}
	}

	/// <summary>A version offered by the update service.</summary>
	public class UpdateList
	{
		public string Version { get; set; }
		public DateTime ReleaseDate { get; set; }
	}

	/// <summary>A file of a version.</summary>
	public class UpdateFileInfo
	{
		public string Name { get; set; }
		public long Size { get; set; }
		public DateTime LastModified { get; set; }
	}
}
