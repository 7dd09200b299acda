/*
 * Runs the CSV import, the series statistic, the workspace table and the geometry store end to
 * end, each test on a fresh API from TestApi.Create. The Import helper builds a project with one
 * measurement point and writes a semicolon file into the app data folder. It checks that the
 * file's header is accepted, starts the import and blocks until the import-finished event fires.
 * The tests therefore read the point's series only after the import has finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.Utilities.Geometries;
using ValdeFen.Utilities.StandardCalculations;
using Xunit;

namespace ValdeFen.Tests.Utilities
{
	public class UtilitiesJobTests
	{
		/// <summary>Imports a Dorraren CSV file into a new measurement point, as the ASCII import does.</summary>
		static MeasurementPoint Import(ValdeFenAPI objApi, params string[] szValues)
		{
			// the importer takes a file for data once six lines of the same shape follow its header
			string[] szLines = new[] { "Dorraren_Debit;MP1", "Datum;Uhrzeit;Level [m];Flow [l/s];" }
				.Concat(szValues.Select((v, i) => v == null ? "garbage line" : string.Format("01.02.2024;10:{0:00}:00;{1}", i, v))).ToArray();
			Project objProject = new Project("Import", "");
			objApi.CreateProjectRepository(objProject);
			MeasurementPoint objMP = new MeasurementPoint { Name = "MP1" };
			objApi.vCreateMPRepository(objProject, null, objMP);
			objProject.SelectedMP = objMP;
			objApi.selectedProject = objApi.activeProject = objProject;
			string szFile = Path.Combine(objApi.AppSetting.AppDataPath, "in.csv");
			File.WriteAllLines(szFile, szLines);
			// NoData "-9999" is what turns the tests' -9999 cells into the series' no-data value,
			// which the first test reads back as double.MaxValue.
			ImportSettings objSettings = new ImportSettings("t", Config.ASCISeperators.Semicolon, 0, 0, 0, 1) { SourceFile = szFile, NoData = "-9999" };
			ImportData objImport = new ImportData("skin");
			// Any answer but START_IMPORT fails the test here, before an import is started.
			Assert.Equal(NextImportAction.START_IMPORT, objImport.ParseCSVHeader(objMP, objSettings, Config.ImportFileType.CSV));
			// The handler is attached before StartImport so that a quick import cannot finish
			// unseen; WaitOne allows 20 seconds and fails the test otherwise.
			ManualResetEvent objDone = new ManualResetEvent(false);
			objApi.Event_ImportFinished += s => objDone.Set();
			objImport.StartImport(null, objSettings);
			Assert.True(objDone.WaitOne(20000));
			return objMP;
		}

		[Fact]
		public void CsvImportCreatesTheSeriesWithTheFilesValues()
		{
			ValdeFenAPI objApi = TestApi.Create();
			// Each value line is stamped 10:mm with mm its index, and the null becomes a garbage
			// line in slot 6. So seven rows come back, the decimal commas read as 1.5 and 2.25,
			// and the last row keeps 10:07 as the series' stop.
			MeasurementPoint objMP = Import(objApi, "1,5;10,25", "-9999;11", "1;1", "1;1", "1;1", "1;1", null, "2,25;12");

			Assert.Equal(new[] { "Level", "Flow" }, objMP.MS_List.Select(m => m.Name));
			MeasurementSeries objLevel = objMP.MS_List[0];
			DataTable objData = objLevel.GetData(Guid.Empty, objLevel.Start, objLevel.Stop, false);
			Assert.Equal(new[] { 1.5, double.MaxValue, 1, 1, 1, 1, 2.25 }, objData.AsEnumerable().Select(r => r.Field<double>("Data")));
			Assert.Equal(new DateTime(2024, 2, 1, 10, 7, 0), objLevel.Stop);
		}

		[Fact]
		public void StatisticOfASeriesLeavesNoDataOutAndSumsByItsUnit()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementPoint objMP = Import(objApi, "1;10", "-9999;20", "3;30", "5;40", "5;40", "5;40", "5;40");

			MeasurementSeries objLevel = objMP.MS_List[0], objFlow = objMP.MS_List[1];
			Statistic objStat = new Statistic(true, objLevel.Start, objLevel.Stop, objLevel, Guid.Empty, false);
			// The levels are 1, no data, 3, 5, 5, 5 and 5, so the minimum is 1, the maximum 5 and
			// the average (1 + 3 + 4·5) / 6 = 4 over the six real values.
			Assert.Equal((1.0, 5.0, 4.0), (objStat.MinValue, objStat.MaxValue, Math.Round(objStat.Average, 9)));
			Assert.True(double.IsNaN(objStat.Sum));   // a level is not summed
			// As m³/s the level is summed. The first value has no value before it and so no span,
			// while 3 and the four 5s count 60 s each: 23 · 60 = 1380.
			objLevel.Unit = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m³/s");
			Assert.Equal((3 + 4 * 5) * 60.0, new Statistic(true, objLevel.Start, objLevel.Stop, objLevel, Guid.Empty, false).Sum, 9);   // its no data counts for nothing

			// a flow integrates over the period in its base unit (m³/s): each value counts for the span since the value before it
			objFlow.Unit = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m³/s");
			// The period 10:01 to 10:02 holds the 20 and the 30. Only the 30 has a value before it
			// inside the period, so the sum is one minute of 30 l/s.
			Statistic objPeriod = new Statistic(false, objFlow.Start.AddMinutes(1), objFlow.Start.AddMinutes(2), objFlow, Guid.Empty, true);
			Assert.Equal(2, objPeriod.NumMeasurementValues);
			Assert.Equal(0.030 * 60, objPeriod.Sum, 9);   // 30 l/s over a minute: 1.8 m³
			Assert.Equal("1.8000 [m³]", objPeriod.GetSZVal(Statistic.StatisticKeys.Sum, 4));   // the sum in its unit's numerator
		}

		[Fact]
		public void WorkspaceTableKeepsTheRowsOfTheOtherSeriesWhenOneCannotBeRead()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementPoint objMP = Import(objApi, "1;10", "2;20", "3;30", "4;40", "5;50", "6;60", "7;70");
			// Closing and reading the project again makes the test work on the series as stored in
			// the project's files.
			objApi.vCloseProject("Import");
			objMP = objApi.ReadProject(objMP.RootProject.ProjectPath).MP_List.Single();
			MeasurementSeries objLevel = objMP.MS_List[0], objFlow = objMP.MS_List[1];
			objMP.Start = objFlow.Start;
			objMP.Stop = objFlow.Stop;
			// the level's values file is broken; the flow comes after it in the workspace
			File.WriteAllText(Path.Combine(objApi.GetRepository("Import", false), "Data", "MS_" + objLevel.ID + ".xml"), "<broken");
			MSDataSet objDS = new MSDataSet { RootMP = objMP, SelectedStart = objFlow.Start, SelectedStop = objFlow.Stop };
			Guid nCon = Guid.NewGuid();
			objDS.WorkSpace.AddNewLinkContainer(nCon);
			objDS.ActiveContainer = nCon;
			objDS.AddSeries(objLevel, false, nCon);
			objDS.AddSeries(objFlow, false, nCon);

			// the table (what the table view shows and exports) still has a row for each of the flow's seven values
			DataTable objTable = objDS.GetDataSetTable(objFlow.Start, objFlow.Stop, string.Empty, nCon);
			Assert.Equal(Enumerable.Range(0, 7).Select(i => new DateTime(2024, 2, 1, 10, i, 0)), objTable.AsEnumerable().Select(r => r.Field<DateTime>("Time")));
		}

		[Fact]
		public void GeoManagerKeepsASavedGeometry()
		{
			// The API is created though its result is not used, before any GeoManager is built.
			TestApi.Create();
			GeoManager objManager = new GeoManager();
			GeoContainer objContainer = new GeoContainer(null) { baName = "Box" };
			objManager.AddContainer(objContainer);
			IStdProfiles objProfile = new G_UProfile_NF();
			objProfile.Initialize(G_UProfile_NF.DefaultXMLConfig());
			GeoConfig objConfig = new GeoConfig(objProfile.GetCurrentXMLConfig(), objContainer.ID) { Name = "U1" };
			objManager.Geometries.Add(objConfig);
			objManager.SaveGeoManager2DataSource();

			// A second GeoManager, made after the save, has to find the configuration by its ID,
			// so the save must reach the source its constructor reads.
			GeoManager objRead = new GeoManager();
			GeoConfig objBack = objRead.GetConfigByID(objConfig.ID);
			Assert.Equal("U1", objBack.Name);
			Assert.Equal("Box", objRead.GetContainerByID(objBack.ContainerID).Name);
			IStdProfiles objReadProfile = new G_UProfile_NF();
			objReadProfile.Initialize(objBack.XMLConfiguration);
			// The profile rebuilt from the stored XML must give the same area at level 0.5, to
			// nine places.
			Assert.Equal(objProfile.GetArea(0.5), objReadProfile.GetArea(0.5), 9);
		}
	}
}
