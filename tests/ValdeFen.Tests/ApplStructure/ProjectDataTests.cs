/*
 * Integration tests that build a project tree on disk through ValdeFenAPI. They check that it
 * comes back after closing and reading, that a deleted point stays gone, that a series moved to
 * another project keeps its values, how value replacement behaves, that a corrupt project file
 * raises its message, and that application settings round-trip. A further test round-trips a
 * project through BinaryFormatter. TestApi.Create gives each test its own temporary root with
 * copies of the Settings, Templates and Cache folders plus a Data folder, and installs the new API
 * as ValdeFenAPI.GlobalAPI.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using Xunit;

namespace ValdeFen.Tests.ApplStructure
{
	/// <summary>A ValdeFenAPI as the start sets it up, on a program folder and a data folder of its own.</summary>
	public static class TestApi
	{
		/// <summary>The folder of the tests' build: the program's assemblies and settings files.</summary>
		public static readonly string BinFolder = Path.GetDirectoryName(typeof(TestApi).Assembly.Location);

		/// <summary>
		/// AppPath is set before the application settings are read. The new data folder is written
		/// into the application settings before the user settings are read.
		/// </summary>
		public static ValdeFenAPI Create()
		{
			// The GUID in N format gives every call its own folder, so tests do not share files.
			string szRoot = Path.Combine(Path.GetTempPath(), "vf-" + Guid.NewGuid().ToString("N"));
			foreach (string szSub in new[] { "Settings", "Templates", "Cache" })
				FileSystem.copyDirectory(Path.Combine(ValdeFen.Tests.ApplStructure.TestApi.BinFolder, szSub), Path.Combine(szRoot, "App", szSub));
			ValdeFenAPI objApi = ValdeFenAPI.GlobalAPI = new ValdeFenAPI();
			objApi.AppSetting.AppPath = Path.Combine(szRoot, "App");
			objApi.ReadAppSettings();
			objApi.AppSetting.AppDataPath = Directory.CreateDirectory(Path.Combine(szRoot, "Data")).FullName;
			objApi.WriteApplicationSettings();
			objApi.ReadUserSettings();
			return objApi;
		}
	}

	/// <summary>
	/// xUnit does not run tests in the same collection in parallel, which matters because each test
	/// replaces the static GlobalAPI.
	/// </summary>
	[Collection("GlobalAPI")]
	public class ProjectDataTests
	{
		/// <summary>
		/// Builds project P1 with campaign C1, which holds MP1 with one raw series Level in metres,
		/// and adds MP2 directly under the project. The series is saved with five values a minute
		/// apart.
		/// </summary>
		static MeasurementSeries CreateTree(ValdeFenAPI objApi, out Project objProject)
		{
			objProject = new Project("P1", "test");
			objApi.CreateProjectRepository(objProject);
			Campaign objCA = new Campaign { Name = "C1" };
			objApi.vCreateCARepository(objProject, objCA);
			MeasurementPoint objMP = new MeasurementPoint { Name = "MP1" };
			objApi.vCreateMPRepository(objProject, objCA, objMP);
			objApi.vCreateMPRepository(objProject, null, new MeasurementPoint { Name = "MP2" });
			MeasurementSeries objMS = new MeasurementSeries { Name = "Level", Type = Config.MeasurmentSeriesContainer.Raw, Unit = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m") };
			objApi.vCreateMSRepository(objProject, objMP, objMS);

			DataTable objTable = MSUtilities.GetEmptyTable();
			// Row i holds the start time plus i minutes, the value 1.5 * i and the original-value
			// flag. The rows therefore carry 0, 1.5, 3, 4.5 and 6, the last one 4 minutes after
			// the first.
			for (int i = 0; i < 5; i++)
				objTable.Rows.Add(new DateTime(2010, 1, 1).AddMinutes(i), 1.5 * i, Config.IsOrgValue);
			// ImportAcitve is switched on only around SetData and vSave, and switched off again
			// afterwards.
			objMS.ImportAcitve = true;
			objMS.SetData(Guid.Empty, objTable, false);
			objMS.Start = new DateTime(2010, 1, 1);
			objMS.Stop = new DateTime(2010, 1, 1, 0, 4, 0);
			objMS.DataChanged = true;
			objMS.vSave(Guid.Empty);
			objMS.ImportAcitve = false;
			// the Easy edition reads no campaigns: this test's own call selects Professional
			objApi.AppSetting.UpdateApplicationComponents(Config.ValdeFenVersion.Professional);
			return objMS;
		}

		[Fact]
		public void ProjectTreeAndValuesComeBackAfterClose()
		{
			ValdeFenAPI objApi = TestApi.Create();
			CreateTree(objApi, out Project objProject);
			objApi.vCloseProject("P1");

			// Reading from ProjectPath after closing checks what was written to disk. C1 is the
			// only campaign, MP2 the only point directly under the project, and MP1's series keeps
			// its five values and last time stamp.
			Project objRead = objApi.ReadProject(objProject.ProjectPath);
			Assert.Equal("C1", objRead.CA_List.Single().Name);
			Assert.Equal("MP2", objRead.MP_List.Single().Name);
			MeasurementSeries objMS = objRead.CA_List[0].MP_List.Single().MS_List.Single();
			Assert.Equal("Level", objMS.Name);
			DataTable objData = objMS.GetData(Guid.Empty, DateTime.MinValue, DateTime.MaxValue, false);
			Assert.Equal(new[] { 0, 1.5, 3, 4.5, 6 }, objData.AsEnumerable().Select(r => r.Field<double>("Data")));
			Assert.Equal(new DateTime(2010, 1, 1, 0, 4, 0), objData.AsEnumerable().Last().Field<DateTime>("Time"));
		}

		[Fact]
		public void DeletedMeasurementPointIsGoneAfterReading()
		{
			ValdeFenAPI objApi = TestApi.Create();
			CreateTree(objApi, out Project objProject);
			// MP2 is the only point directly under the project, so Single finds it. After reading
			// none is left there, while MP1 under the campaign remains.
			objApi.vDeleteMP(objProject.MP_List.Single());
			objApi.vCloseProject("P1");

			Project objRead = objApi.ReadProject(objProject.ProjectPath);
			Assert.Empty(objRead.MP_List);
			Assert.Single(objRead.CA_List[0].MP_List);
		}

		[Fact]
		public void SeriesMovedToAPointOfAnotherProjectKeepsItsValues()
		{
			ValdeFenAPI objApi = TestApi.Create();
			// The flag for several projects is set before the second project is created.
			objApi.WriteUserFlag(UserSettings.Flags.enfUS_AllowMultipleProjects, true);
			MeasurementSeries objMS = CreateTree(objApi, out Project objProject);
			Project objOther = new Project("P4", "");
			objApi.CreateProjectRepository(objOther);
			MeasurementPoint objMP = new MeasurementPoint { Name = "MP4" };
			objApi.vCreateMPRepository(objOther, null, objMP);

			// With true, the source point's series list ends empty, and the moved series comes
			// back with the same five values.
			objApi.vCopyOrMoveMS(Guid.Empty, objMS, objMP, objMS.Type, true, out MeasurementSeries objMoved);
			Assert.Empty(objProject.CA_List[0].MP_List[0].MS_List);
			Assert.Equal(objMoved, objMP.MS_List.Single());
			DataTable objData = objMoved.GetData(Guid.Empty, DateTime.MinValue, DateTime.MaxValue, false);
			Assert.Equal(new[] { 0, 1.5, 3, 4.5, 6 }, objData.AsEnumerable().Select(r => r.Field<double>("Data")));
		}

		[Fact]
		public void ReplacingValuesByAnEmptyTableIsReportedAndChangesNothing()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = CreateTree(objApi, out Project objProject);
			// A fresh workspace ID, so the merged values are read back through that workspace's
			// temporary copy of the series.
			Guid nWS = Guid.NewGuid();
			// a workspace's copy of the series gets 7 and 8 in place of its values at 00:01 and 00:02
			DataTable objMerge = MSUtilities.GetEmptyTable();
			objMerge.Rows.Add(new DateTime(2010, 1, 1, 0, 1, 0), 7.0, Config.TempChangedValue);
			objMerge.Rows.Add(new DateTime(2010, 1, 1, 0, 2, 0), 8.0, Config.TempChangedValue);
			objMS.ReplaceData(nWS, null, objMerge);
			// The rows at minutes 1 and 2 replace 1.5 and 3 with 7 and 8; the other three values
			// stay.
			Assert.Equal(new[] { 0, 7, 8, 4.5, 6 }, objMS.GetTempByID(nWS).TotalData.AsEnumerable().Select(r => r.Field<double>("Data")));

			// a calculation that found no values in its period has nothing to put in: the caller is told, the values stay
			Assert.Throws<ErrorException>(() => objMS.ReplaceData(nWS, null, MSUtilities.GetEmptyTable()));
			Assert.Equal(new[] { 0, 7, 8, 4.5, 6 }, objMS.GetTempByID(nWS).TotalData.AsEnumerable().Select(r => r.Field<double>("Data")));
		}

		[Fact]
		public void BrokenProjectFileRaisesItsSysMessage()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = new Project("P2", "");
			objApi.CreateProjectRepository(objProject);
			objApi.vCloseProject("P2");
			// The project file is overwritten after closing, so ReadProject throws with
			// erLoadProjectXML at the start of its message.
			File.WriteAllText(objProject.ProjectPath, "<broken");

			ErrorException e = Assert.Throws<ErrorException>(() => objApi.ReadProject(objProject.ProjectPath));
			Assert.StartsWith(ResMessages.erLoadProjectXML, e.SysMessage.ErrorMessage);
		}

		[Fact]
		public void ApplicationSettingsComeBackAndTheEditionStaysEasy()
		{
			ValdeFenAPI objApi = TestApi.Create();
			string szAppPath = objApi.AppSetting.AppPath, szData = objApi.AppSetting.AppDataPath;

			// A second API on the same AppPath reads what TestApi.Create wrote: the data folder,
			// the Easy edition and ProjectMaster switched off.
			ValdeFenAPI objRead = ValdeFenAPI.GlobalAPI = new ValdeFenAPI();
			objRead.AppSetting.AppPath = szAppPath;
			Assert.True(objRead.ReadAppSettings());
			Assert.Equal(szData, objRead.AppSetting.AppDataPath);
			Assert.Equal("http://127.0.0.1", objRead.AppSetting.D2WServer);
			Assert.Equal(Config.ValdeFenVersion.Easy, objRead.AppSetting.ValdeFenVersion);
			Assert.False(objRead.AppSetting.ApplComponents.GetBitValue("ProjectMaster"));

			// a user entry whose data folder is not chosen yet still gives the other settings
			objRead.AppSetting.PCOComPort = "COM3";
			// With the data folder emptied, ReadAppSettings returns false but still loads the
			// other values, such as the COM port.
			objRead.AppSetting.AppDataPath = string.Empty;
			objRead.WriteApplicationSettings();
			ValdeFenAPI objEmpty = ValdeFenAPI.GlobalAPI = new ValdeFenAPI();
			objEmpty.AppSetting.AppPath = szAppPath;
			Assert.False(objEmpty.ReadAppSettings());
			Assert.Equal("COM3", objEmpty.AppSetting.PCOComPort);
		}
	}
}

namespace ValdeFen.Tests.ApplStructure
{
	/// <summary>
	/// Round-trips a project with one point and one series through BinaryFormatter and checks that
	/// the names, descriptions, series type and point index come back.
	/// </summary>
	public class SerializationTests
	{
		[Fact]
		public void ProjectTreeSerializesThroughItsOwnCode()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = new Project("P3", "d");
			objApi.CreateProjectRepository(objProject);
			MeasurementPoint objMP = new MeasurementPoint { Name = "MP1" };
			objApi.vCreateMPRepository(objProject, null, objMP);
			objApi.vCreateMSRepository(objProject, objMP, new MeasurementSeries { Name = "Level", Type = Config.MeasurmentSeriesContainer.Raw });

			MemoryStream objStream = new MemoryStream();
			new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(objStream, objProject);
			objStream.Position = 0;
			Project objCopy = (Project)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(objStream);
			Assert.Equal(("P3", "d"), (objCopy.ProjectName, objCopy.ProjectDescription));
			MeasurementSeries objMS = objCopy.MP_List.Single().MS_List.Single();
			Assert.Equal(("Level", Config.MeasurmentSeriesContainer.Raw), (objMS.Name, objMS.Type));
			Assert.Equal(0, objCopy.GetMPListIndex(objCopy.MP_List.Single()));
		}
	}
}
