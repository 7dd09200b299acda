// Stand-in for PCO_DataConvertLib's CPCO_Converter (the PCO logger's file converter), written for ValdeFen from
// UC_PCOConnect. A recording file (from CPCO_Connect.readData) holds "PCO;<name>;<no>", "START;yyyy-MM-dd HH:mm:ss",
// "INTERVAL;<seconds>", "CHANNELS;<name [unit]>;...", then one line of values per sample ("0.51;1.2").
// The conversion writes a Dorraren_Debit text file (date;time;values, decimal comma) that ValdeFen's ASCII import reads.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace PCO_DataConvertLib
{
	/// <summary>Reads a recording's configuration and converts its samples into a text file.</summary>
	public class CPCO_Converter
	{
		public FileInfo SourceFile { get; set; }
		public FileInfo DestFile { get; set; }
		/// <summary>Whether an existing DestFile may be overwritten.</summary>
		public bool OverrideDest { get; set; }
		/// <summary>The recording's configuration, set by parseConfig.</summary>
		public CPCO_Config Config { get; private set; }

		/// <summary>Reads the recording's name, start, interval and end (from its number of samples).</summary>
		public void parseConfig()
		{
			string[] aszLines = File.ReadAllLines(SourceFile.FullName);
			string[] aszName = aszLines[0].Split(';');
			DateTime objStart = DateTime.ParseExact(aszLines[1].Split(';')[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			double fInterval = double.Parse(aszLines[2].Split(';')[1], CultureInfo.InvariantCulture);
			this.Config = new CPCO_Config() { Name = string.Format("{0}_{1}", aszName[1], aszName[2]), Start = objStart,
				Interval = fInterval, End = objStart.AddSeconds(fInterval * (aszLines.Length - 5)) };
		}

		/// <summary>Writes the samples with their times (Config.Start, Config.Interval) into DestFile.</summary>
		public bool startConversion()
		{
			if (DestFile.Exists && !OverrideDest)
				return false;
			string[] aszLines = File.ReadAllLines(SourceFile.FullName);
			using (StreamWriter oWriter = new StreamWriter(DestFile.FullName, false, new UTF8Encoding(false)))
			{
				oWriter.WriteLine("Dorraren_Debit;{0}", Config.Name);
				oWriter.WriteLine("Datum;Zeit;{0};", aszLines[3].Substring(aszLines[3].IndexOf(';') + 1));
				for (int i = 4; i < aszLines.Length; i++)
					oWriter.WriteLine("{0};{1}", Config.Start.AddSeconds(Config.Interval * (i - 4)).ToString("dd.MM.yyyy;HH:mm:ss", CultureInfo.InvariantCulture), aszLines[i].Replace('.', ','));
			}
			return true;
		}
	}
}
