// Stand-in for PCO_DataConvertLib's CPCO_Connect and CPCO_Config (the PCO data logger's connection library), written
// for ValdeFen from UC_PCOConnect. The logger answers text commands line by line, each answer ending with "END":
// "ID?" -> "PCO;<name>", "CFG?" -> its configuration lines, "DATA?" -> its recordings, each ending with "EOR".
// A port is a serial port (System.IO.Ports) or a serial device server "host:port" (the device stand-in, stubs/HostStandIns).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace PCO_DataConvertLib
{
	/// <summary>One recording (or, from findDevices, one logger) of a PCO logger.</summary>
	public class CPCO_Config
	{
		public string Name { get; set; }
		public string Port { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		/// <summary>Sampling interval in seconds.</summary>
		public double Interval { get; set; }
	}

	/// <summary>Talks to PCO loggers.</summary>
	public static class CPCO_Connect
	{
		/// <summary>Asks the logger at each port (all serial ports when szPort is empty) for its name.</summary>
		public static void findDevices(BackgroundWorker oWorker, string szPort, int nBaudrate, int nDatabits, ref List<CPCO_Config> cDevices)
		{
			foreach (string szCurPort in szPort == string.Empty ? SerialPort.GetPortNames() : new string[] { szPort })
			{
				if (oWorker != null && oWorker.CancellationPending)
					break;
				try
				{
					foreach (string szLine in query(szCurPort, nBaudrate, nDatabits, "ID?"))
						if (szLine.StartsWith("PCO;"))
							cDevices.Add(new CPCO_Config() { Name = szLine.Substring(4), Port = szCurPort });
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>Reads the logger's configuration lines.</summary>
		public static void readConfiguration(string szPort, int nBaudrate, int nDatabits, ref List<string> cConfig)
		{
			cConfig.AddRange(query(szPort, nBaudrate, nDatabits, "CFG?"));
		}

		/// <summary>Reads the logger's recordings into one file each in oDir.</summary>
		public static void readData(string szPort, int nBaudrate, int nDatabits, DirectoryInfo oDir, ref List<FileInfo> cFiles, StreamWriter oLog)
		{
			List<string> cRecording = new List<string>();
			foreach (string szLine in query(szPort, nBaudrate, nDatabits, "DATA?"))
			{
				if (szLine != "EOR")
				{
					cRecording.Add(szLine);
					continue;
				}
				FileInfo oFile = new FileInfo(Path.Combine(oDir.FullName, string.Format("PCO_{0}.pco", Guid.NewGuid())));
				File.WriteAllLines(oFile.FullName, cRecording.ToArray());
				cFiles.Add(oFile);
				cRecording.Clear();
				if (oLog != null)
					oLog.WriteLine(oFile.FullName);
			}
		}

		private static List<string> query(string szPort, int nBaudrate, int nDatabits, string szCommand)
		{
			List<string> cLines = new List<string>();
			using (Stream oStream = open(szPort, nBaudrate, nDatabits))
			{
				oStream.ReadTimeout = 3000;
				byte[] abCommand = Encoding.ASCII.GetBytes(szCommand + "\r\n");
				oStream.Write(abCommand, 0, abCommand.Length);
				StreamReader oReader = new StreamReader(oStream, Encoding.ASCII);
				for (string szLine = oReader.ReadLine(); szLine != null && szLine != "END"; szLine = oReader.ReadLine())
					cLines.Add(szLine);
			}
			return cLines;
		}

		private static Stream open(string szPort, int nBaudrate, int nDatabits)
		{
			string[] aszHost = szPort.Split(':');
			if (aszHost.Length == 2)
				return new TcpClient(aszHost[0], int.Parse(aszHost[1])).GetStream();
			SerialPort oPort = new SerialPort(szPort, nBaudrate, Parity.None, nDatabits, StopBits.One);
			oPort.Open();
			return oPort.BaseStream;
		}
	}
}
