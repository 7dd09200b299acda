using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using ValdeFen.Utilities;
using ValdeFen.WinComponents;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	public class WinComponentsBaseTests
	{
		[Fact]
		public void ResWinComponentsAnswersEveryEntryTheCodeUses()
		{
			PropertyInfo[] aEntries = typeof(ResWinComponents).GetProperties(BindingFlags.Public | BindingFlags.Static)
				.Where(p => p.Name != "ResourceManager" && p.Name != "Culture").ToArray();
			Assert.True(aEntries.Length > 300);
			foreach (PropertyInfo objEntry in aEntries)
			{
				Assert.True(objEntry.GetValue(null) != null, objEntry.Name);
			}

			// names the code composes or hands over as text: drop-down labels, "la" + method or geometry, panel titles
			ResourceManager objManager = new ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);
			foreach (string szName in new[] { "dd1hour", "dd1week", "ddFullRange", "enIntpLinear", "laManningIR", "laManningHV",
				"laRectangularChannel", "laU_Profile", "laRectangularWeir", "laFreeProfile_Q", "dpPropertyView", "laStormWaterOverflowTitle" })
			{
				Assert.False(string.IsNullOrEmpty(objManager.GetString(szName)), szName);
			}
			Assert.Equal(objManager.GetString("laManning_g_r"), objManager.GetString("laManningIR"));
			Assert.Equal("1 hour", new WinComponentsDropDownItem(1, "dd1hour").ToString());
			Assert.Equal(ResWinComponents.btnOK, global::WinComponents.Resources.ResWinComponents.btnOK);
			Assert.Equal(new System.Drawing.Size(1, 1), ResWinComponents.DorrarenLogo.Size);
		}

		[Fact]
		public void ExportWritersWriteTheTableValues()
		{
			DataTable objTable = new DataTable();
			objTable.Columns.Add("Time", typeof(string));
			objTable.Columns.Add("Level", typeof(double));
			objTable.Rows.Add("01.02.2020 10:00", 1.5);
			objTable.Rows.Add("01.02.2020 10:05", 2.25);
			string szCsv = Path.GetTempFileName(), szXls = Path.GetTempFileName();
			try
			{
				new CSVConvertor { NumberDecimalSeperator = ',' }.Convert(objTable, szCsv);
				Assert.Equal(new[] { "Time;Level", "01.02.2020 10:00;1,5", "01.02.2020 10:05;2,25" }, File.ReadAllLines(szCsv));

				new CSVConvertor { NumberDecimalSeperator = '.' }.Convert(objTable, szCsv);
				Assert.Equal("01.02.2020 10:05,2.25", File.ReadAllLines(szCsv)[2]);

				new ExcelConvertor { NumberDecimalSeperator = ',' }.Convert(objTable, szXls, new[] { new[] { "Series", "Level" } });
				string szHtml = File.ReadAllText(szXls);
				Assert.Contains("<TD>Series<TD>Level", szHtml);
				Assert.Contains("<B>Level</B>", szHtml);
				Assert.Contains("<TD align=right>2,25</TD>", szHtml);
			}
			finally
			{
				File.Delete(szCsv);
				File.Delete(szXls);
			}
		}
	}
}
