// Stand-in for a PCO data logger behind a serial device server, written for ValdeFen from PCO_DataConvertLib's
// protocol: it answers each command line with its lines and "END": "ID?" -> "PCO;<name>"; "CFG?" -> "NAME;<name>",
// "RECORDINGS;<n>", "REC;<no>;<start>;<end>;<samples>;<interval s>" a recording; "DATA?" -> each recording as
// "PCO;<name>;<no>", "START;<start>", "INTERVAL;<s>", "CHANNELS;<name [unit]>;...", its value lines, "EOR".
// Its memory is data/pco: name.txt and one file a recording (*.csv: "<start>;<interval s>", the channels, the value lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace HostStandIns
{
	public static class PcoDevice
	{
		public static void Serve(TcpListener objListener)
		{
			while (true)
			{
				using (TcpClient objClient = objListener.AcceptTcpClient())
				{
					StreamReader objReader = new StreamReader(objClient.GetStream(), Encoding.ASCII);
					StreamWriter objWriter = new StreamWriter(objClient.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
					try
					{
						for (string szCommand = objReader.ReadLine(); szCommand != null; szCommand = objReader.ReadLine())
						{
							foreach (string szLine in Answer(szCommand))
								objWriter.WriteLine(szLine);
							objWriter.WriteLine("END");
						}
					}
					catch (IOException)
					{
					}
				}
			}
		}

		static List<string> Answer(string szCommand)
		{
			string szFolder = Path.Combine(Program.Data, "pco");
			string szName = File.ReadAllText(Path.Combine(szFolder, "name.txt")).Trim();
			string[][] aszRecordings = Directory.GetFiles(szFolder, "*.csv").OrderBy(f => f).Select(f => File.ReadAllLines(f)).ToArray();
			List<string> cLines = new List<string>();
			if (szCommand == "ID?")
				cLines.Add("PCO;" + szName);
			else if (szCommand == "CFG?")
			{
				cLines.Add("NAME;" + szName);
				cLines.Add("RECORDINGS;" + aszRecordings.Length);
				for (int i = 0; i < aszRecordings.Length; i++)
				{
					string[] aszHead = aszRecordings[i][0].Split(';');
					DateTime objStart = Program.Time(aszHead[0]);
					int nSamples = aszRecordings[i].Length - 2;
					cLines.Add(string.Format("REC;{0};{1};{2};{3};{4}", i + 1, aszHead[0],
						objStart.AddSeconds(double.Parse(aszHead[1], CultureInfo.InvariantCulture) * (nSamples - 1)).ToString(Program.TimeFormat), nSamples, aszHead[1]));
				}
			}
			else if (szCommand == "DATA?")
			{
				for (int i = 0; i < aszRecordings.Length; i++)
				{
					string[] aszHead = aszRecordings[i][0].Split(';');
					cLines.Add(string.Format("PCO;{0};{1}", szName, i + 1));
					cLines.Add("START;" + aszHead[0]);
					cLines.Add("INTERVAL;" + aszHead[1]);
					cLines.Add("CHANNELS;" + aszRecordings[i][1]);
					cLines.AddRange(aszRecordings[i].Skip(2));
					cLines.Add("EOR");
				}
			}
			return cLines;
		}
	}
}
