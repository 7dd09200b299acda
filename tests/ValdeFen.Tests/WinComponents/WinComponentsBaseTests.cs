/*
 * Exports the table of a shown series to CSV and then to Excel through the ribbon handlers. Two
 * dialog answerers run together: one fills in the export save-as dialog, and the other types the
 * path into the file dialog. The first export finds no CSV file yet, so it saves to disc through
 * the file dialog. The second export then finds the file and saves into the project. The result is
 * checked as the CSV's value column and as the .xls document listed under the point.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Message;
using ValdeFen.Utilities;
using ValdeFen.WinComponents;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	[Collection("GlobalAPI")]
	public class WinComponentsBaseTests
	{
		[Fact]
		public void TableExportWritesTheTableValues()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			// The asserts at the end read the Documents of this point.
			objApi.selectedProject.SelectedMP = objMP;
			string szCsv = Path.Combine(objApi.AppSetting.AppDataPath, "table.csv");
			using (XtraForm objForm = new XtraForm { Text = "Level" })
			using (OnlineTests.CloseMessageBoxes())
			// the save-as dialog: comma as decimal mark, no opening afterwards; to disc through the file dialog, else into the project
			using (OnlineTests.Answer(f => f.Controls.OfType<ExportSaveAs>().Any(), f =>
			{
				ExportSaveAs objSaveAs = f.Controls.OfType<ExportSaveAs>().Single();
				ViewTests.Field<RadioGroup>(objSaveAs, "rgDecimalSeperator").SelectedIndex = 1;
				ViewTests.Field<CheckBox>(objSaveAs, "cbOpenAfterExport").Checked = false;
				// Whether the CSV already exists decides the button. This is why the CSV export
				// has to run before the Excel export.
				ViewTests.Field<Button>(objSaveAs, File.Exists(szCsv) ? "btnSaveToProject" : "btnSaveToDisc").PerformClick();
			}))
			using (OnlineTests.Answer(f => f.GetType().Name == "DialogForm", f =>
			{
				// The file name box is taken to be the first combo box that is not a drop-down
				// list. Its AcceptButton confirms the path.
				f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = szCsv;
				((Button)f.AcceptButton).PerformClick();
			}))
			{
				ViewTests.ShowTable(objForm, objMS, objMP);
				foreach (string szHandler in new[] { "btnExportToCSV_ItemClick", "btnExportToExcel_ItemClick" })
					RibbonTests.Click(szHandler);
			}
			// Skips the header line. The second ';'-separated field holds the value, written with
			// a comma decimal mark.
			Assert.Equal(new[] { "1", "1,5", "2", "1,5", "3", "4" }, File.ReadAllLines(szCsv).Skip(1).Select(l => l.Split(';')[1]));
			Assert.Equal("Level.xls", objMP.Documents.Single());
			string szHtml = File.ReadAllText(Path.Combine(objMP.DocumentsFolder, "Level.xls"));
			// The exported .xls content is HTML table cells, and it also uses the comma mark.
			Assert.Contains("<TD align=right>1,5</TD>", szHtml);
		}
	}
}
