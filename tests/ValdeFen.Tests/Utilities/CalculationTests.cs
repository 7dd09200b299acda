/*
 * Checks the standard hydraulic calculations. Each geometry type is built through BaseCalcMethod
 * with its default XML configuration and must give a known wetted area and hydraulic radius at a
 * level. Each flow class is initialized with such a geometry and must turn a level and a velocity,
 * or a weir head, into flow. Series calculations take a Hashtable of measurement series keyed by
 * MSIdentification and write their result under the given id, which Values reads back. A geometry
 * is always initialized before use, and a flow class before its Calculation is called.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities.StandardCalculations;
using Xunit;
using static ValdeFen.Common.Config;

namespace ValdeFen.Tests.Utilities
{
	public class CalculationTests
	{
		/// <summary>A geometry as the calculation screens get it: by type from BaseCalcMethod, with its default configuration.</summary>
		static IStdProfiles Geometry(Geometries nType)
		{
			IStdProfiles objGeometry = BaseCalcMethod.GetGeometryClassObject(nType);
			// The default configuration supplies the sizes that the expected values in
			// GeometriesGiveAreaAndHydraulicRadiusOfALevel assume, such as a 1 m pipe and a 1 m
			// wide channel.
			objGeometry.Initialize(objGeometry.GetDefaultXMLConfig());
			return objGeometry;
		}

		static IStdCalculations Flow(IStdProfiles objGeometry, Geometries nType)
		{
			IStdCalculations objCalc = BaseCalcMethod.GetCalcClassObject(nType);
			objCalc.Initialize(objGeometry);
			return objCalc;
		}

		static void AreaAndRadius(IStdProfiles objGeometry, double fLevel, double fArea, double fPerimeter)
		{
			Assert.Equal(fArea, objGeometry.GetArea(fLevel), 4);
			// Hydraulic radius is area over wetted perimeter, so the half-full 1 m pipe gives
			// (π/8)/(π/2) = 0.25; both checks compare to 4 decimals.
			Assert.Equal(fArea / fPerimeter, objGeometry.GetHydraulicR(fLevel), 4);
		}

		[Fact]
		public void GeometriesGiveAreaAndHydraulicRadiusOfALevel()
		{
			TestApi.Create();   // the egg profile reads its ATV table through the API
			AreaAndRadius(Geometry(Geometries.G_Pipe_NF), 0.5, Math.PI / 8, Math.PI / 2);                  // DN 1000, half full
			AreaAndRadius(Geometry(Geometries.G_RectChannel_NF), 0.5, 0.5, 2);                              // 1 m wide
			// At 0.5 m the 45° walls widen the 0.5 m bottom to 1.5 m, giving area (0.5+1.5)/2·0.5
			// = 0.5, with each wall 0.5·√2 long.
			AreaAndRadius(Geometry(Geometries.G_TrapezChannel_NF), 0.5, 0.5, 0.5 + Math.Sqrt(2));          // bottom 0.5 m, 45° walls
			// The water stands 0.2 m above the vertex, so the notch is 0.4 m wide, the area is
			// 0.2·0.2 = 0.04 and each wall is 0.2/cos 45°.
			AreaAndRadius(Geometry(Geometries.G_VWeir_NF), 0.5, 0.04, 0.4 / Math.Cos(Math.PI / 4));        // 90° notch, vertex 0.3 m
			AreaAndRadius(Geometry(Geometries.G_VenturiDIN15559_NF), 0.5, 0.2, 1.4);                        // throat 0.4 m
			// At 0.25 m the width is 0.75 m, so the area is (0.5+0.75)/2·0.25 = 0.15625; each wall
			// runs 0.125 out and 0.25 up, a length of √0.078125.
			AreaAndRadius(Geometry(Geometries.G_TrapezRectChannel_NF), 0.25, 0.15625, 0.5 + 2 * Math.Sqrt(0.078125)); // trapezoid 0.5 to 1 m wide, 0.5 m high

			G_ATVProfile_NF objEgg = (G_ATVProfile_NF)Geometry(Geometries.G_ATVProfile_NF);
			objEgg.Radius = 1;
			AreaAndRadius(objEgg, 3, 4.59413, 7.929895);                                                     // egg 2:3, full

			// The free profile is built from width points rather than a default configuration. The
			// expected values fit 1 m of width at the bottom and 3 m at 1 m height: at 0.5 m the
			// width is 2 m, the area is 0.75 and each wall is √0.5.
			G_FreeProfile_NF objFree = (G_FreeProfile_NF)BaseCalcMethod.GetGeometryClassObject(Geometries.G_FreeProfile_NF);
			objFree.AddWidth2Profile(0, 1, 0);
			objFree.AddWidth2Profile(1, 3, 0);
			AreaAndRadius(objFree, 0.5, 0.75, 1 + Math.Sqrt(2));
		}

		[Fact]
		public void LevelAboveTheMaximumHeightCountsOutOfRange()
		{
			IStdProfiles objPipe = Geometry(Geometries.G_Pipe_NF);
			// The counter is reset first so the assertion sees exactly one out-of-range level; 1.2
			// m exceeds the 1 m pipe, whose area stops at the full π/4.
			objPipe.OutOfRange = 0;
			Assert.Equal(Math.PI / 4, objPipe.GetArea(1.2), 9);
			Assert.Equal(1, objPipe.OutOfRange);
		}

		[Fact]
		public void FlowOfALevelAndVelocityAndOfAWeir()
		{
			// Flow of the partly filled sections is area times the velocity passed as the second
			// argument, for example π/8·1.2 for the half-full pipe.
			Assert.Equal(Math.PI / 8 * 1.2, Flow(Geometry(Geometries.G_Pipe_NF), Geometries.G_Pipe_NF).Calculation(0.5, 1.2), 9);
			Assert.Equal(0.5 * 0.8, Flow(Geometry(Geometries.G_RectChannel_NF), Geometries.G_RectChannel_NF).Calculation(0.5, 0.8), 9);
			Assert.Equal(0.5 * 2, Flow(Geometry(Geometries.G_TrapezChannel_NF), Geometries.G_TrapezChannel_NF).Calculation(0.5, 2), 9);

			// Poleni: Q = 2/3 mu b sqrt(2g) (h - w)^1.5
			G_RectWeir_NF objWeir = (G_RectWeir_NF)Geometry(Geometries.G_RectWeir_Left_NF);
			objWeir.OverflowCoeffcient = 0.6; objWeir.EdgeWidth = 2; objWeir.OverflowHeight = 0.5;
			IStdCalculations objQ = Flow(objWeir, Geometries.G_RectWeir_Left_NF);
			// The head over the crest is 0.8 − 0.5 = 0.3 m; the NaN velocity plays no part in the
			// expected value.
			Assert.Equal(2.0 / 3 * 0.6 * 2 * Math.Sqrt(2 * 9.81) * Math.Pow(0.3, 1.5), objQ.Calculation(0.8, double.NaN), 9);
			// A level of 0.4 m stays below the 0.5 m crest, so nothing flows over.
			Assert.Equal(0, objQ.Calculation(0.4, double.NaN));

			// the weir flow methods start with their own geometry
			IStdCalculations objVWeirQ = BaseCalcMethod.GetCalcMethodClassObject(CalcMethods.M_VWeirQ);
			objVWeirQ.Initialize(Geometry(Geometries.G_VWeir_NF));
			Assert.IsType<G_VWeir_NF>(((BaseCalcMethod)objVWeirQ).Geometry);
		}

		static MeasurementSeries Series(params double[] fValues)
		{
			DataTable objTable = MSUtilities.GetEmptyTable();
			for (int i = 0; i < fValues.Length; i++)
				objTable.Rows.Add(new DateTime(2020, 1, 1).AddMinutes(i), fValues[i], 0);
			MeasurementSeries objMS = new MeasurementSeries();
			objMS.SetData(Guid.Empty, objTable, false);
			return objMS;
		}

		static double[] Values(MeasurementSeries objMS, Guid nWS)
			=> objMS.GetDataNoLoad(nWS, DateTime.MinValue, DateTime.MaxValue).AsEnumerable().Select(r => r.Field<double>("Data")).ToArray();

		static readonly TimeRange Range = new TimeRange(new DateTime(2020, 1, 1), new DateTime(2020, 1, 2));

		[Fact]
		public void SeriesCalculationGivesOneResultAValueAndKeepsNoData()
		{
			TestApi.Create();
			IStdCalculations objQ = Flow(Geometry(Geometries.G_RectChannel_NF), Geometries.G_RectChannel_NF);
			Guid nWS = Guid.NewGuid();
			MeasurementSeries objResult = objQ.QCalculation(Range, new Hashtable
				{ { MSIdentification.H, Series(0.1, double.MaxValue, 0.4) }, { MSIdentification.V, Series(2, 2, 2) } }, nWS);
			// The channel is 1 m wide, so flow is level times velocity: 0.1·2 = 0.2 and 0.4·2 =
			// 0.8. The double.MaxValue level stands for missing data and comes through unchanged,
			// and rounding to 9 decimals hides floating error.
			Assert.Equal(new[] { 0.2, double.MaxValue, 0.8 }, Values(objResult, nWS).Select(f => Math.Round(f, 9)));
		}

		[Fact]
		public void ScatterFitOfFirstOrderGivesTheLineOfLinearData()
		{
			TestApi.Create();
			IStdCalculations objScatter = BaseCalcMethod.GetCalcMethodClassObject(CalcMethods.M_Scatter);
			XElement xScatter = objScatter.GetDefaultXML();
			// FirstO selects the straight-line fit; Start and Stop are written into the XML before
			// Initialize reads it.
			xScatter.SetAttributeValue("SubType", "FirstO");
			AddXmlDateTimeProperty(xScatter, "Start", Range.Start);
			AddXmlDateTimeProperty(xScatter, "Stop", Range.Stop);
			objScatter.Initialize(xScatter, null);
			double[] fLevels = Enumerable.Range(1, 12).Select(i => 0.1 * i).ToArray();
			MeasurementSeries objH = Series(fLevels), objV = Series(fLevels.Select(f => 2 * f + 1).ToArray());
			// Each series' own span is set to Range, the span the calculation runs over.
			objH.Start = objV.Start = Range.Start;
			objH.Stop = objV.Stop = Range.Stop;
			objScatter.Calculation(Range, new Hashtable { { MSIdentification.H, objH }, { MSIdentification.V, objV } }, Guid.NewGuid());
			((M_Scatter)objScatter).GetRegCoefficients(xScatter);
			// Levels 0.1 to 1.2 with v = 2h + 1 lie exactly on a line, so the coefficients
			// GetRegCoefficients writes back are slope a = 2 and intercept b = 1.
			Assert.Equal((2.0, 1.0), (Math.Round(GetDoubleXMLProperty(xScatter, "a"), 9), Math.Round(GetDoubleXMLProperty(xScatter, "b"), 9)));

			// third order: v = h³ - 2h² + 3h + 4
			xScatter.SetAttributeValue("SubType", "ThirdO");
			// Initialize reads the XML again, so the same object now fits with the changed
			// SubType.
			objScatter.Initialize(xScatter, null);
			// There are 24 levels, up to 2.4 m, for the four coefficients of the cubic.
			fLevels = Enumerable.Range(1, 24).Select(i => 0.1 * i).ToArray();
			objH = Series(fLevels); objV = Series(fLevels.Select(f => f * f * f - 2 * f * f + 3 * f + 4).ToArray());
			objH.Start = objV.Start = Range.Start;
			objH.Stop = objV.Stop = Range.Stop;
			objScatter.Calculation(Range, new Hashtable { { MSIdentification.H, objH }, { MSIdentification.V, objV } }, Guid.NewGuid());
			((M_Scatter)objScatter).GetRegCoefficients(xScatter);
			// The coefficients come back highest power first, a to d, and are compared to 6
			// decimals.
			Assert.Equal(new[] { 1.0, -2, 3, 4 }, new[] { "a", "b", "c", "d" }.Select(s => Math.Round(GetDoubleXMLProperty(xScatter, s), 6)));
		}
	}
}
