/*
 * Drives the calculation screens and the storm water overflow report through their controls inside
 * real forms, reaching private fields and handlers by reflection. Setup builds a fresh API with
 * project P1, campaign C1 and point MP1, and keeps the point in the static m_objMP. Series then
 * adds 15-minute series to that point through ValdeFenAPI.GlobalAPI, and Workspace puts them into
 * one container of a data set. The tests share the static point and the global API, and the xUnit
 * collection attribute keeps them from running in parallel with other tests of the GlobalAPI
 * collection.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.ReportGeneration;
using ValdeFen.WinComponents.Units;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The calculation screens and the reports.</summary>
	[Collection("GlobalAPI")]
	public class CalcReportTests
	{
		/// <summary>The workspace's graph window as far as the hydraulic calculation asks it: its container.</summary>
		class GraphWindow : BaseWorkingComponent, IWorkingComponent
		{
			/// <summary>
			/// C serves as both container and component ID; ShowCalcView sets it to the data set's
			/// active container.
			/// </summary>
			public Guid C;
			public override Guid ContainerID => C;
			public override Guid ComponentID => C;
			public MSDataSet WorkspaceDataSet => null;
		}

		/// <summary>
		/// Walks the object's type and each base type in turn, because Type.GetField with NonPublic
		/// does not return private fields declared on a base type. The first match wins, and a name
		/// found nowhere throws MissingMemberException.
		/// </summary>
		static object Get(object o, string n)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return f.GetValue(o);
			}
			throw new MissingMemberException(n);
		}

		/// <summary>
		/// Invokes the first instance method with that name and as many parameters as arguments, so
		/// overloads of equal arity are not told apart. An absent method makes First throw
		/// InvalidOperationException, and exceptions from the method arrive wrapped in
		/// TargetInvocationException.
		/// </summary>
		static object Call(object o, string n, params object[] a)
		{
			return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == n && m.GetParameters().Length == a.Length).Invoke(o, a);
		}

		/// <summary>Closes any form left modal half a minute on, so that a failing step cannot hang the test.</summary>
		static Timer Guard()
		{
			// The Windows Forms timer ticks on the UI thread every 500 ms while messages are
			// pumped, for example inside a modal dialog's loop. Once 30 seconds have passed since
			// creation, each tick closes every modal form. The list is copied with ToList first
			// because closing a form changes Application.OpenForms.
			DateTime objStart = DateTime.Now;
			Timer objTimer = new Timer { Interval = 500, Enabled = true };
			objTimer.Tick += (s, e) => { if (DateTime.Now > objStart.AddSeconds(30)) foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
			return objTimer;
		}

		/// <summary>
		/// The point made by the latest Setup; Series and Workspace add to it and read from it, so
		/// Setup runs first in each test.
		/// </summary>
		static MeasurementPoint m_objMP;

		/// <summary>The API with a project P1/C1/MP1 open and BaseComp as the start makes it.</summary>
		static ValdeFenAPI Setup()
		{
			ValdeFenAPI objApi = TestApi.Create();
			objApi.AppSetting.UpdateApplicationComponents(Config.ValdeFenVersion.Professional);
			BaseComp.Menu = new BaseComp(new DevExpress.XtraBars.Ribbon.RibbonForm { IsMdiContainer = true }, new DevExpress.XtraBars.Docking.DockManager());
			Project objProject = new Project("P1", "test");
			objApi.CreateProjectRepository(objProject);
			Campaign objCA = new Campaign { Name = "C1" };
			objApi.vCreateCARepository(objProject, objCA);
			m_objMP = new MeasurementPoint { Name = "MP1" };
			objApi.vCreateMPRepository(objProject, objCA, m_objMP);
			objApi.activeProject = objProject;
			return objApi;
		}

		/// <summary>A series of 15-minute values from 2010-01-01 in the measurement point.</summary>
		static MeasurementSeries Series(string szName, string szUnit, int nCount, Func<int, double> fnValue)
		{
			ValdeFenAPI objApi = ValdeFenAPI.GlobalAPI;
			MeasurementSeries objMS = new MeasurementSeries { Name = szName, Type = Config.MeasurmentSeriesContainer.Raw, Unit = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName(szUnit) };
			objApi.vCreateMSRepository(objApi.activeProject, m_objMP, objMS);
			DataTable objTable = MSUtilities.GetEmptyTable();
			// Row i is stamped 2010-01-01 plus 15·i minutes and flagged as an original value, so
			// 96 rows run from 00:00 to 23:45.
			for (int i = 0; i < nCount; i++)
				objTable.Rows.Add(new DateTime(2010, 1, 1).AddMinutes(15 * i), fnValue(i), Config.IsOrgValue);
			// The table is stored with ImportAcitve raised and DataChanged set, and ImportAcitve
			// is lowered again only after vSave.
			objMS.ImportAcitve = true;
			objMS.SetData(Guid.Empty, objTable, false);
			objMS.Start = new DateTime(2010, 1, 1);
			objMS.Stop = new DateTime(2010, 1, 1).AddMinutes(15 * (nCount - 1));
			objMS.DataChanged = true;
			objMS.vSave(Guid.Empty);
			objMS.ImportAcitve = false;
			// The point takes the range of the series made last; within a test the series all
			// share one count, so the range fits each of them.
			m_objMP.Start = objMS.Start;
			m_objMP.Stop = objMS.Stop;
			return objMS;
		}

		/// <summary>A workspace of the series in one container, its graph window active.</summary>
		static MSDataSet Workspace(params MeasurementSeries[] cMS)
		{
			// The selected range comes from the first series alone, and with no series cMS[0]
			// throws.
			MSDataSet objDS = new MSDataSet { RootMP = m_objMP, SelectedStart = cMS[0].Start, SelectedStop = cMS[0].Stop };
			Guid nCon = Guid.NewGuid();
			objDS.WorkSpace.AddNewLinkContainer(nCon);
			objDS.ActiveContainer = nCon;
			foreach (MeasurementSeries objMS in cMS)
				objDS.AddSeries(objMS, false, nCon);
			return objDS;
		}

		/// <summary>The hydraulic calculation of the workspace in the form, the method chosen, then the level and the velocity.</summary>
		static HydraulicCalcView ShowCalcView(XtraForm objForm, MSDataSet objDS, Config.CalcMethods nMethod)
		{
			HydraulicCalcView objView = new HydraulicCalcView(null, objDS);
			// The stub is set as the active component, with the container the series were added
			// to.
			objDS.ActiveComponent = new GraphWindow { C = objDS.ActiveContainer };
			objForm.Controls.Add(objView);
			objForm.Show();
			SelectMethod(objView, nMethod);
			// In ddLevel and ddVelocity the first entry whose text contains the word is chosen,
			// which matches series named Level and Velocity.
			foreach (string szName in new[] { "Level", "Velocity" })
			{
				ComboBoxEdit dd = (ComboBoxEdit)Get(objView, "dd" + szName);
				dd.EditValue = dd.Properties.Items.Cast<object>().First(o => o.ToString().Contains(szName));
			}
			return objView;
		}

		/// <summary>Chooses the method in the view's drop-down.</summary>
		static void SelectMethod(HydraulicCalcView objView, Config.CalcMethods nMethod)
		{
			((ComboBoxEdit)Get(objView, "ddValidationMethod")).SelectedItem = ((System.Collections.Generic.SortedDictionary<string, Config.CalcMethods>)Get(objView, "m_cValidationMethods")).First(k => k.Value == nMethod).Key;
			// The key whose value is the wanted method is selected in ddValidationMethod, and
			// DoEvents lets the change be handled before the caller reads the controls.
			Application.DoEvents();
		}

		[Fact]
		public void PelraToGivesTheFlowOfARectangularChannelAndRejectsALevelAboveHMax()
		{
			Setup();
			using (XtraForm objForm = new XtraForm())
			{
				PelraToCalcView objView = new PelraToCalcView(objForm, PelraToCalcView.CallComponents.BaseMenu, null, null);
				objForm.Controls.Add(objView);
				objForm.Show();
				((DevExpress.XtraTab.XtraTabControl)Get(objView, "tcGeometry")).SelectedTabPageIndex = 1;
				((ComboBoxEdit)Get(objView, "ddGeoOpenChannel")).SelectedIndex = 0;
				// The active geometry's control is the m_cobjUCGeo entry under the key held in
				// m_nActiveGeometry. After tab 1 and the first open-channel entry are chosen, it
				// holds the rectangular channel the cast below expects.
				IClientControl objUC = (IClientControl)((Hashtable)Get(objView, "m_cobjUCGeo"))[Get(objView, "m_nActiveGeometry")];
				G_RectChannel_NF objGeo = (G_RectChannel_NF)objUC.Geometry;
				((CheckEdit)Get(objView, "cbUseVelocity")).Checked = true;
				((UC_NUnit)Get(objView, "UC_Velocity")).BaseValue = 0.8;
				((UC_NUnit)Get(objView, "UC_Level")).BaseValue = 0.3;
				// With a velocity given, Q is the flow area times the velocity: width · 0.3 m ·
				// 0.8 m/s.
				Assert.Equal(objGeo.ChannelWidth * 0.3 * 0.8, ((UC_NUnit)Get(objView, "UC_Quantity")).BaseValue, 6);
				Assert.Equal(string.Empty, ((LabelControl)Get(objView, "laMessage")).Text);

				// without a velocity, Manning-Strickler from the roughness shown: Q = A * 26 / ks^(1/6) * R^(2/3) * I^(1/2)
				((CheckEdit)Get(objView, "cbUseVelocity")).Checked = false;
				((UC_NUnit)Get(objView, "UC_Level")).BaseValue = 0.4;
				Assert.True(objGeo.AbsRoughness > 0);
				Assert.Equal(objUC.Geometry.GetArea(0.4) * 26 / Math.Pow(objGeo.AbsRoughness, 1 / 6.0) * Math.Pow(objUC.Geometry.GetHydraulicR(0.4), 2 / 3.0) * Math.Sqrt(objGeo.Decline), ((UC_NUnit)Get(objView, "UC_Quantity")).BaseValue, 6);

				((UC_NUnit)Get(objView, "UC_Level")).BaseValue = objGeo.HMax + 1;
				// A level above HMax leaves a message in laMessage and NaN as the quantity.
				Assert.NotEqual(string.Empty, ((LabelControl)Get(objView, "laMessage")).Text);
				Assert.True(double.IsNaN(((UC_NUnit)Get(objView, "UC_Quantity")).BaseValue));
				// the continuity calculation's table: the perimeter column holds the wetted perimeter b + 2h, not the radius
				((UC_NUnit)Get(objView, "UC_CalcH")).BaseValue = 0.3;
				((UC_NUnit)Get(objView, "UC_CalcV")).BaseValue = 0.8;
				((CheckEdit)Get(objView, "cbH")).Checked = true;
				Assert.Equal(objGeo.ChannelWidth + 2 * 0.3, Config.ToDouble((string)((DataTable)Get(objView, "m_objResultTable")).Rows[0]["Perimeter"]), 3);
			}
		}

		[Fact]
		public void CertificateTupleDeletedFromTheSortedTableIsTheOneChosen()
		{
			Setup();
			using (XtraForm objForm = new XtraForm())
			{
				UC_ECDataEntry objEntry = new UC_ECDataEntry();
				objForm.Controls.Add(objEntry);
				objForm.Show();
				// Three tuples with levels 0.1, 0.2 and 0.3 and equal other values, added in that
				// order.
				foreach (double fLevel in new[] { 0.1, 0.2, 0.3 })
					objEntry.AddDataTuple(fLevel, 1, 1, -1);
				// the table sorted by its level column, highest first; the top row (0.3) deleted
				DevExpress.XtraGrid.GridControl gcData = (DevExpress.XtraGrid.GridControl)Get(objEntry, "gcData");
				gcData.Sort(gcData.Columns[0], System.ComponentModel.ListSortDirection.Descending);
				((DevExpress.XtraGrid.Views.Grid.GridView)Get(objEntry, "gvData")).FocusedRowHandle = 0;
				// Row 0 of the sorted view is 0.3 while row 0 of the table is 0.1. The remaining
				// 0.1 and 0.2 show that the row shown in the view was deleted.
				Call(objEntry, "btnDelete_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { 0.1, 0.2 }, objEntry.BeforeCalTable.AsEnumerable().Select(r => r.Field<double>("Level")));
			}
		}

		[Fact]
		public void HydraulicCalculationTakesTheJumpOutOfTheBandAndReplacesIt()
		{
			Setup();
			G_RectChannel_NF objGeo = new G_RectChannel_NF();
			objGeo.Initialize(G_RectChannel_NF.DefaultXMLConfig());
			objGeo.ChannelWidth = 1;
			objGeo.ChannelHeight = 1;
			// A 1 m by 1 m channel becomes the point's geometry, so Q = h · v for levels up to 1
			// m.
			m_objMP.GeometryConfig = ((IStdProfiles)objGeo).GetCurrentXMLConfig();
			// The level is 0.3 m at every step but step 40 (10:00), where it jumps to 2.5 m; the
			// velocity is 0.5 m/s throughout.
			MeasurementSeries objLevel = Series("Level", "m", 96, i => i == 40 ? 2.5 : 0.3);
			MSDataSet objDS = Workspace(objLevel, Series("Velocity", "m/s", 96, i => 0.5));
			using (XtraForm objForm = new XtraForm())
			{
				HydraulicCalcView objView = ShowCalcView(objForm, objDS, Config.CalcMethods.InBand);
				object objUC = Get(objView, "m_ucValidationControl");
				ComboBoxEdit ddSeries = (ComboBoxEdit)Get(objUC, "ddWorkingSeries");
				// The band is proposed once the level is the working series: (2.5 − 0.3) · 1.01 =
				// 2.222, above and below.
				ddSeries.EditValue = ddSeries.Properties.Items.Cast<object>().First(o => o.ToString().Contains("Level"));
				// the band proposed for the level: its range (0.3 to 2.5 m) up and down, with 1 % more
				Assert.Equal(new[] { "2.222", "-2.222" }, new[] { "edtDMaxAbs", "edtDMinAbs" }.Select(n => ((TextEdit)Get(objUC, n)).Text));
				// The preview result is read from m_ValidationSeries under the workspace's ID.
				Call(objView, "m_vCalcPreview");

				MeasurementSeries objResult = (MeasurementSeries)Get(objView, "m_ValidationSeries");
				DataTable objData = objResult.GetDataNoLoad(objDS.WorkSpace.ID, objLevel.Start, objLevel.Stop);
				// the jump to 2.5 m leaves the band of the default deltas (1 m): only that value is taken out
				Assert.Equal(95, objData.AsEnumerable().Count(r => r.Field<double>("Data") == 0.3));
				Assert.DoesNotContain(objData.AsEnumerable(), r => r.Field<double>("Data") == 2.5);

				// Replace: the preview series has the 2.5 m of the level replaced by 1 m
				SelectMethod(objView, Config.CalcMethods.Replace);
				// The validation control and its series drop-down are read again after the method
				// changes.
				objUC = Get(objView, "m_ucValidationControl");
				ddSeries = (ComboBoxEdit)Get(objUC, "ddWorkingSeries");
				ddSeries.EditValue = ddSeries.Properties.Items.Cast<object>().First(o => o.ToString().Contains("Level"));
				((TextEdit)Get(objUC, "edtReplaceWhat")).Text = "2.5";
				((TextEdit)Get(objUC, "edtReplaceWith")).Text = "1";
				Call(objView, "m_vCalcPreview");
				objData = ((MeasurementSeries)Get(objView, "m_ValidationSeries")).GetDataNoLoad(objDS.WorkSpace.ID, objLevel.Start, objLevel.Stop);
				// Every value other than 0.3 must be the single replaced value 1.
				Assert.Equal(new[] { 1.0 }, objData.AsEnumerable().Select(r => r.Field<double>("Data")).Where(f => f != 0.3));

				// Quantity Calc of the rectangular channel (1 m wide and high, v = 0.5 m/s: Q = h * 0.5, the 2.5 m taken as 1 m), saved
				// (change log, "Save Q_… as") under another name: a series of the point with the flow, also in the project read again
				((DevExpress.XtraTab.XtraTabControl)Get(objView, "tcFunctions")).SelectedTabPageIndex = 2;
				// Calculates on the Quantity tab, then saves. During the save, the form handler
				// renames a proposed name starting with Q_ to szName and confirms with the popup's
				// left button.
				Action<string> fnCalcAndSave = szName =>
				{
					Call(objView, "btnCalc_Click", null, EventArgs.Empty);
					using (OnlineTests.Answer(f => f.Controls.OfType<ValdeFen.WinComponents.Message.PopUpMessageComp>().Any(), f =>
					{
						ValdeFen.WinComponents.Message.PopUpMessageComp objPopUp = f.Controls.OfType<ValdeFen.WinComponents.Message.PopUpMessageComp>().Single();
						TextEdit edtEntry = (TextEdit)Get(objPopUp, "edtUserEntry");
						if (edtEntry.Text.StartsWith("Q_")) edtEntry.Text = szName;
						objPopUp.btnLeft.PerformClick();
					}))
						Call(objView, "btnSave_Click", null, EventArgs.Empty);
				};
				// For QRect, 0.3 · 0.5 = 0.15 at each step, and 1 · 0.5 = 0.5 at step 40.
				fnCalcAndSave("QRect");
				// then of a pipe DN500 (5 ‰, 1.5 mm) without a velocity: PelraTo's 179.2 l/s at 0.3 m, the full pipe's at 0.5 m
				G_Pipe_NF objPipe = new G_Pipe_NF();
				objPipe.Initialize(G_Pipe_NF.DefaultXMLConfig());
				// A radius of 0.25 m gives the 500 mm pipe. UpdateGeoVisualization is called after
				// the point's geometry changes and before the next calculation.
				objPipe.Radius = 0.25;
				m_objMP.GeometryConfig = ((IStdProfiles)objPipe).GetCurrentXMLConfig();
				Call(objView, "UpdateGeoVisualization");
				((ComboBoxEdit)Get(objView, "ddVelocity")).SelectedIndex = 0;
				// Velocity entry 0 is chosen before the pipe is calculated; the expected values
				// are 0.179203 at 0.3 m and 0.266735 at step 40.
				fnCalcAndSave("QPipe");
				// Each stored value is rounded to six places, and all 96 are compared with Item2
				// at step 40 and Item3 elsewhere.
				Action<MeasurementPoint> fnCheck = objMP =>
				{
					foreach (Tuple<string, double, double> objQ in new[] { Tuple.Create("QRect", 0.5, 0.15), Tuple.Create("QPipe", 0.266735, 0.179203) })
					{
						MeasurementSeries objMS = objMP.MS_List.Single(ms => ms.Name == objQ.Item1);
						Assert.Equal(Enumerable.Range(0, 96).Select(i => i == 40 ? objQ.Item2 : objQ.Item3),
							objMS.GetData(Guid.Empty, objMS.Start, objMS.Stop, false).AsEnumerable().Select(r => Math.Round(r.Field<double>("Data"), 6)));
					}
				};
				fnCheck(m_objMP);
				// The same check on the project read back from its path, through its single
				// campaign and point, shows that both series were saved to the project.
				fnCheck(ValdeFenAPI.GlobalAPI.ReadProject(m_objMP.RootProject.ProjectPath).CA_List.Single().MP_List.Single());

				// Quantity Calc › Config Geometry: an egg of 3 radii (K800) and one of 2 radii (Decline) overwritten in the point
				// reopen on the egg tab with their radius
				((DevExpress.XtraTab.XtraTabControl)Get(objView, "tcFunctions")).SelectedTabPageIndex = 2;
				// Each entry gives an egg drop-down index, the ATV type it should yield and a
				// radius. The first opening of the geometry dialog picks tab 3 and that egg, sets
				// the radius and overwrites; the second only records what it shows and closes.
				foreach (Tuple<int, Config.ATVTableTypes, double> objEgg in new[] { Tuple.Create(0, Config.ATVTableTypes.K800, 0.6), Tuple.Create(1, Config.ATVTableTypes.Decline, 0.8) })
				{
					int nTab = -1, nShownEgg = -1;
					G_ATVProfile_NF objShown = null;
					foreach (bool bReopen in new[] { false, true })
						using (OnlineTests.Answer(f => f.Modal, f =>
						{
							PelraToCalcView objPelraTo = f.Controls.OfType<PelraToCalcView>().Single();
							DevExpress.XtraTab.XtraTabControl tcGeometry = (DevExpress.XtraTab.XtraTabControl)Get(objPelraTo, "tcGeometry");
							ComboBoxEdit ddGeoEgg = (ComboBoxEdit)Get(objPelraTo, "ddGeoEgg");
							// Only the first opening chooses the tab and the egg; the reopening
							// must find them already chosen from the point.
							if (!bReopen)
							{
								tcGeometry.SelectedTabPageIndex = 3;
								ddGeoEgg.SelectedIndex = objEgg.Item1;
							}
							G_ATVProfile_NF objGeo = ((IClientControl)((Hashtable)Get(objPelraTo, "m_cobjUCGeo"))[Get(objPelraTo, "m_nActiveGeometry")]).Geometry as G_ATVProfile_NF;
							if (bReopen)
							{
								nTab = tcGeometry.SelectedTabPageIndex;
								nShownEgg = ddGeoEgg.SelectedIndex;
								objShown = objGeo;
								f.Close();
								return;
							}
							objGeo.Radius = objEgg.Item3;
							((SimpleButton)Get(objPelraTo, "btnOverwrite")).PerformClick();
						}))
							Call(objView, "btnConfigGeometry_Click", null, EventArgs.Empty);
					// The reopened dialog must show tab 3, the same egg, the entry's ATV type and
					// the radius to six places.
					Assert.Equal(3, nTab);
					Assert.Equal(objEgg.Item1, nShownEgg);
					Assert.Equal(objEgg.Item2, objShown.ATVType);
					Assert.Equal(objEgg.Item3, objShown.Radius, 6);
				}
			}
		}

		[Fact]
		public void ScatterFitOfSecondOrderShowsItsCoefficientsWhenSelectedAgain()
		{
			Setup();
			MeasurementSeries objLevel = Series("Level", "m", 96, i => 0.1 + 0.01 * i);
			// The velocity is exactly 0.5h² + 0.2h + 0.1 of the level h = 0.1 + 0.01i, so the
			// second-order fit recovers these coefficients.
			MSDataSet objDS = Workspace(objLevel, Series("Velocity", "m/s", 96, i => 0.5 * Math.Pow(0.1 + 0.01 * i, 2) + 0.2 * (0.1 + 0.01 * i) + 0.1));
			using (XtraForm objForm = new XtraForm())
			{
				HydraulicCalcView objView = ShowCalcView(objForm, objDS, Config.CalcMethods.Scatter);
				((RadioGroup)Get(Get(objView, "m_ucValidationControl"), "rgScatterMethod")).SelectedIndex = (int)ScatterTypes.SecondO;
				Call(objView, "m_vCalcPreview");
				Assert.Equal("v = 0.5 * h² + 0.2 * h + 0.1", ((TextEdit)Get(Get(objView, "m_ucValidationControl"), "edtFormula")).Text);

				// another method and back: the fit calculated is shown again, not the placeholders
				SelectMethod(objView, Config.CalcMethods.InBand);
				SelectMethod(objView, Config.CalcMethods.Scatter);
				Assert.Equal("v = 0.5 * h² + 0.2 * h + 0.1", ((TextEdit)Get(Get(objView, "m_ucValidationControl"), "edtFormula")).Text);
			}
		}

		[Fact]
		public void StormWaterOverflowReportComputesTheOverflow()
		{
			Setup();
			// backwater 05:00-10:00 at 0.6 m without overflow; backwater 25:00-32:30 with an overflow 26:15-30:00 at 0.85 m
			Func<int, double> fnLevel = i => (i >= 20 && i < 40) ? 0.6 : (i >= 105 && i < 120) ? 0.85 : (i >= 100 && i < 130) ? 0.6 : 0.2;
			// Steps 20–39 sit at 0.6 m, as do steps 100–129 except 105–119 at 0.85 m; every other
			// step is 0.2 m, and the 192 steps cover two days.
			MeasurementSeries objLevel = Series("Level", "m", 192, fnLevel);
			// The flow is 30 l/s only where the level is above 0.7 m, which is steps 105–119, and
			// 5 l/s elsewhere.
			MeasurementSeries objFlow = Series("Flow", "l/s", 192, i => fnLevel(i) > 0.7 ? 30 : 5);
			MSDataSet objDS = Workspace(objLevel, objFlow);
			using (Timer objGuard = Guard())
			using (XtraForm objForm = new XtraForm())
			{
				SB_StormWaterOverflow objSB = new SB_StormWaterOverflow(null, objDS, null);
				objForm.Controls.Add(objSB);
				objForm.Show();
				ComboBoxEdit ddPond = (ComboBoxEdit)Get(objSB, "ddPond");
				// After button 1 of ddPond is handled, the last Pond element is copied, filled
				// with the attributes below and handed back through UpdateCompPropConfig.
				Call(objSB, "ddPond_ButtonClick", null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(ddPond.Properties.Buttons[1]));
				XElement xPond = new XElement(objSB.Configuration.Elements("Pond").Last());
				// HThresh 0.5 and HMax 0.7 lie between the 0.6 m backwater and the 0.85 m overflow
				// levels, so only the second backwater overflows.
				foreach (var a in new[] { Tuple.Create("Type", "CO"), Tuple.Create("H_ID", objLevel.ID.ToString()), Tuple.Create("Q_ID", objFlow.ID.ToString()), Tuple.Create("HThresh", "0.5"),
					Tuple.Create("THyst", "600"), Tuple.Create("HMax", "0.7"), Tuple.Create("IsConfigured", "true") })
					xPond.Attribute(a.Item1).Value = a.Item2;
				((IRepCallProp)objSB).UpdateCompPropConfig(Guid.Empty, Config.MSDataSetComponents.BW_HydraulicData_MeasuringPointConfig, xPond);
				Call(objSB, "btnGenReport_Click", null, EventArgs.Empty);
				// DoEvents lets the preview appear before Application.OpenForms is searched.
				Application.DoEvents();

				// The last open form with a DocumentViewer is taken as the preview. The table
				// checked is its report's DataSource, and the preview is closed before the
				// asserts.
				Form objPreview = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<DocumentViewer>().Any());
				DataTable objTable = (DataTable)((XtraReport)objPreview.Controls.OfType<DocumentViewer>().First().DocumentSource).DataSource;
				objPreview.Close();
				DataRow objOverflow = objTable.AsEnumerable().Single(r => r["OFStartTime"].ToString() != string.Empty);
				// Step 105 is 26:15 counted from the first midnight, which shows as 02:15 on the
				// second day.
				Assert.Equal("02:15", objOverflow["OFStartTime"]);
				Assert.Equal("455.00", objOverflow["OFSumValue"]);
				// the backwater without overflow is reported too
				Assert.Contains("05:00", objTable.AsEnumerable().Select(r => r["BWStartTime"].ToString()));
			}
		}
	}
}
