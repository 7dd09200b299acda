// Stand-ins for the D2W server's web services D2W_Data.asmx and DorrarenVersion.asmx, written for ValdeFen from the
// proxies D2W_Data and DorrarenVersion (004): the methods the proxies call, with their parameter names, over
// data/d2w and data/update. Program.Soap calls them; an exception becomes a SOAP fault whose detail is its message.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace HostStandIns
{
	/// <summary>
	/// The D2W web service over data/d2w: devices.txt (a header, then DeviceID;SerialNumber;Name;Owner;IsActivated, no
	/// owner for a device that belongs to no user) and &lt;SerialNumber&gt;.csv (a header "Time;&lt;channel&gt;:&lt;unit&gt;;...", one line a time;
	/// each channel in its base unit, e.g. Flow in m³/s, as ValdeFen's import stores a served value unchanged).
	/// </summary>
	public class D2W_Data
	{
		/// <summary>The key the clients encrypt passwords with (ValdeFen's Config.EncryptionKey).</summary>
		const string EncryptionKey = "ValdeFenD2W";

		static string[][] Devices => File.ReadAllLines(Path.Combine(Program.Data, "d2w", "devices.txt")).Skip(1).Select(l => l.Split(';')).ToArray();

		public bool VerifyUser(string szUser, string szPassword)
		{
			CheckUser(szUser, szPassword);
			return true;
		}

		public DataTable GetAllUserDevicesFromDB(string szUser, string szPassword)
		{
			CheckUser(szUser, szPassword);
			DataTable objDevices = new DataTable("Devices");
			objDevices.Columns.Add("DeviceID", typeof(int));
			objDevices.Columns.Add("SerialNumber");
			objDevices.Columns.Add("Name");
			objDevices.Columns.Add("IsActivated", typeof(bool));
			foreach (string[] aszDevice in Devices.Where(d => d[3] == szUser))
				objDevices.Rows.Add(int.Parse(aszDevice[0]), aszDevice[1], aszDevice[2], bool.Parse(aszDevice[4]));
			return objDevices;
		}

		public bool IsUnhostedDevice(string szSerialNumber)
		{
			return Devices.Any(d => d[1] == szSerialNumber && d[3] == string.Empty);
		}

		public DataSet GetHostedDeviceData(string szUser, string szPassword, string szName, string szSerialNumber, DateTime objStart, DateTime objStop)
		{
			CheckUser(szUser, szPassword);
			string[] aszDevice = Devices.FirstOrDefault(d => d[3] == szUser && (d[1] == szSerialNumber || d[2] == szName));
			return aszDevice == null ? null : DeviceData(aszDevice[1], objStart, objStop);
		}

		public DataSet GetUnHostedDeviceData(string szSerialNumber, DateTime objStart, DateTime objStop, bool bFlag)
		{
			if (!IsUnhostedDevice(szSerialNumber))
				throw new Exception("erD2WUnknownDevice");
			return DeviceData(szSerialNumber, objStart, objStop);
		}

		/// <summary>Refuses a user that data/users.txt lacks or whose encrypted password differs.</summary>
		static void CheckUser(string szUser, string szPassword)
		{
			if (!Program.Users.Any(u => u[0] == szUser && Encrypt(u[1]) == szPassword))
				throw new Exception("erD2WLoginFailed");
		}

		public static string Encrypt(string szText)
		{
			using (TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider())
			{
				objDES.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(EncryptionKey));
				objDES.Mode = CipherMode.ECB;
				byte[] abText = Encoding.UTF8.GetBytes(szText);
				return Convert.ToBase64String(objDES.CreateEncryptor().TransformFinalBlock(abText, 0, abText.Length));
			}
		}

		/// <summary>Tables "Data" (Time left empty, LongTime as UTC file time, one float column a channel) and "Properties" (the units).</summary>
		static DataSet DeviceData(string szSerialNumber, DateTime objStart, DateTime objStop)
		{
			string[] aszLines = File.ReadAllLines(Path.Combine(Program.Data, "d2w", szSerialNumber + ".csv"));
			string[][] aszChannels = aszLines[0].Split(';').Skip(1).Select(h => h.Split(':')).ToArray();
			DataSet objData = new DataSet("D2W");
			DataTable objValues = objData.Tables.Add("Data"), objProperties = objData.Tables.Add("Properties");
			objValues.Columns.Add("Time", typeof(DateTime));
			objValues.Columns.Add("LongTime", typeof(long));
			foreach (string[] aszChannel in aszChannels)
			{
				objValues.Columns.Add(aszChannel[0], typeof(float));
				objProperties.Columns.Add(aszChannel[0]);
			}
			objProperties.Rows.Add(aszChannels.Select(c => c[1]).ToArray());
			foreach (string[] aszRow in aszLines.Skip(1).Select(l => l.Split(';')))
			{
				DateTime objTime = Program.Time(aszRow[0]);
				if (objTime < objStart || objTime > objStop)
					continue;
				DataRow objRow = objValues.Rows.Add();
				objRow["LongTime"] = DateTime.SpecifyKind(objTime, DateTimeKind.Utc).ToFileTimeUtc();
				for (int i = 1; i < aszRow.Length; i++)
					objRow[i + 1] = float.Parse(aszRow[i], CultureInfo.InvariantCulture);
			}
			return objData;
		}
	}

	/// <summary>
	/// The update service over data/update: ValdeFenUpdater.exe, and &lt;software&gt;/&lt;version&gt;/ with the version's files.
	/// One set of files serves every language.
	/// </summary>
	public class DorrarenVersion
	{
		const int PacketSize = 4096;
		static readonly Dictionary<string, byte[]> s_cSessions = new Dictionary<string, byte[]>();
		static string Folder => Path.Combine(Program.Data, "update");

		public byte[] GetValdeFenUpdater()
		{
			return File.ReadAllBytes(Path.Combine(Folder, "ValdeFenUpdater.exe"));
		}

		/// <summary>The versions newer than szVersion.</summary>
		public UpdateList[] GetSoftwareUpdateList(string szSoftware, string szVersion, string szLanguage)
		{
			return new DirectoryInfo(Path.Combine(Folder, szSoftware)).GetDirectories().Where(d => new Version(d.Name) > new Version(szVersion))
				.Select(d => new UpdateList() { Version = d.Name, ReleaseDate = d.LastWriteTime }).ToArray();
		}

		public UpdateFileInfo[] BrowseAppFile(string szPath, string szPattern, string szSoftware, string szVersion)
		{
			return new DirectoryInfo(Path.Combine(Folder, szSoftware, szVersion, szPath)).GetFiles(szPattern)
				.Select(f => new UpdateFileInfo() { Name = f.Name, Size = f.Length, LastModified = f.LastWriteTime }).ToArray();
		}

		public void CreateSession(string szSessionID)
		{
			s_cSessions[szSessionID] = new byte[0];
		}

		/// <returns>The number of packets of the file.</returns>
		public int OpenFileDownload(string szFile, string szSoftware, string szVersion, string szSessionID)
		{
			byte[] abFile = s_cSessions[szSessionID] = File.ReadAllBytes(Path.Combine(Folder, szSoftware, szVersion, szFile));
			return (abFile.Length + PacketSize - 1) / PacketSize;
		}

		public byte[] ReadPacket(int nPacket, string szSessionID)
		{
			return s_cSessions[szSessionID].Skip(nPacket * PacketSize).Take(PacketSize).ToArray();
		}

		public void CloseSession(string szSessionID)
		{
			s_cSessions.Remove(szSessionID);
		}
	}

	public class UpdateList
	{
		public string Version { get; set; }
		public DateTime ReleaseDate { get; set; }
	}

	public class UpdateFileInfo
	{
		public string Name { get; set; }
		public long Size { get; set; }
		public DateTime LastModified { get; set; }
	}
}
