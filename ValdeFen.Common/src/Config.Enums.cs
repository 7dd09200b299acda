/*
 * Declares the enums that settings, data storage, the project tree and the views share, as nested
 * types of the static Config class. Many enums give one value several names by assigning one
 * member to another (Eddy = AC_TYPE_SUM). Enum.Parse of any of those names therefore yields the
 * same value, while ToString on that value returns only one of them, and which one is not fixed.
 * Aliases come after the implicitly numbered members, because a new member without an initializer
 * placed after an alias takes that alias's value plus one and can collide.
 */
namespace ValdeFen.Common
{
	/// <summary>
	/// The enums of the application configuration
	/// </summary>
	public static partial class Config
	{
		#region enums

		public enum AccumulationType
		{
			/// <summary>
			/// AC_TYPE_NONE is 0, AC_TYPE_SUM 1, AC_TYPE_VOL 2 and clMeanValue 3, while None, Eddy
			/// and Integral are 0, 1 and 2 again. A member added after Integral without a value
			/// would become 3 and equal clMeanValue.
			/// </summary>
			AC_TYPE_NONE, AC_TYPE_SUM, AC_TYPE_VOL, clMeanValue, None = AC_TYPE_NONE, Eddy = AC_TYPE_SUM, Integral = AC_TYPE_VOL
		}

		public enum AppConfigParameter
		{
			ImportMaxColumns, MAX_NUM_ONESAMPLESERIES
		}

		/// <summary>
		/// ApplSettings.UpdateApplicationComponents walks these names with Enum.GetNames and sets
		/// one flag bit per name, so the names must stay unique and free of aliases. A component
		/// listed in neither its Professional nor its D2W array is on in every edition, as MSWork
		/// is. D2WBas is on for EasyD2W, Professional and ProfessionalD2W only, and Cmp is on for
		/// Professional and ProfessionalD2W only.
		/// </summary>
		public enum ApplComponents
		{
			ProjectMaster, MSWork, msExportToExcel, msExportToASCII, SupportLiveConnections, AddOnMng, WSEdit, WSDraw,
			ValdeFenStormWater, SupportUnitEditor, SupportReports, SupportMultipleProjects, SupportImages,
			SupportAutoReCalc, SupportAutoReCalcStatistic, SupportAddOns, ReportVisibility, ReportBasic, PeriodAlignment,
			PelraTo, Pco, PSI_HCcomp, PSI_EValComb, Mod_Reports, Mod_Images, ImageVisibility, FileExplorer, ExternTools,
			ExcelInterface, D2WBas, Cmp, ChangelogComment, AllowExcel, AllowCSVForGrids, msComponentLazyStatistiQuality
		}

		public enum ASCISeperators
		{
			Comma, Other, Semicolon, Space, Tab
		}

		public enum ATVTableTypes
		{
			/// <summary>
			/// XmlDataInterface.ReadATVTable looks for the Table element whose Type attribute
			/// equals the member's ToString text. Renaming a member therefore makes that read
			/// return an empty DataTable.
			/// </summary>
			A, ATV2_2, ATV3_1, ATVArray, Decline, K800, Standard
		}

		public enum AxisValues
		{
			MaxValueLR, MaxValueUL, MinValueLL, MinValueUR, XAxisMax, XAxisMin, XMax, XMin, YAxisMax, YAxisMin, YMax, YMin
		}

		public enum CalcControlNames
		{
			A, AbsoluteRoughness, AbsRoughness, Angle, BottomWidth, ChannelHeight, ChannelWidth, Coefficient,
			ContractionWidth, CW, Decline, Diameter, FA, FeedInWidth, Height, HMax, Manning_k_b_earth_earth, MaxHeight,
			NF_Pipe_Decline, NF_Pipe_Diameter, NF_Pipe_Rough, OFH, OpenCanal_visco, OverflowCoefficient,
			OverflowValueSlashBorder, OverflowWidth, Radius, Roughness, SlashHeight, SlashWidth, StartOverflow, TopWidth,
			TrapezHeight, uC_Decline, uC_Radius, uC_Rougness, Width, Z1B1
		}

		public enum CalcMethods
		{
			/// <summary>
			/// NONE and None are separate members with different values, so a comparison or
			/// case-sensitive match against one does not cover the other.
			/// </summary>
			Default, _InterpolationFilter, DMS, Egg, Free_Profile_NF, FreeProfile, FreeProfile_Q, InBand, Interpolation,
			M_DischargeSlashQ, M_DMS, M_FreeProfileQ, M_FreeProfilQ2, M_InBand, M_InshoreWatersQ, M_Interpolation,
			M_ManningHV, M_ManningIR, M_RectWeir_LeftQ, M_RectWeir_RightQ, M_Replace, M_Scatter, M_VWeirQ, Manning_H_V,
			Manning_HV, Manning_I_R, ManningHV, ManningIR, NONE, None, Q_FreeProfile, QInshoreWaters, RectChannel,
			RectWeir, Replace, RoundPipe, Scatter, SCATTERREF, TrapezoidalChannel, TrapezoidalWeir, U_Profile, VWeir
		}

		public enum CalculationMode
		{
			AVCalc, CalcN, CalcO, Cm_h_Q, Cm_Q_hu, Discharge, FixedDeclineMode, FlumeSize, FreeFlow, Monitoring, NORMAL,
			NormalMode, Planning, QCalc, REVERSE, ScalarInput, ScalarVInput, Water_Level
		}

		public enum CurveTypes
		{
			Curve
		}

		public enum DataHostingSystems
		{
			/// <summary>
			/// Its only member sits at value 0, so Xml is also the default of an uninitialised
			/// field of this type.
			/// </summary>
			Xml
		}

		public enum DataInterpolation
		{
			None, enIntpLinear, enIntpZeros
		}

		public enum DecimalSeperator
		{
			DOT, Dot, Komma, Other
		}

		public enum DefaultColumns
		{
			Unused, None = Unused
		}

		public enum EventOperation
		{
			MSContinueSaving, MSGetChangeLogComment, MSStopSaving, Shift = MSContinueSaving
		}

		public enum ExportFormat
		{
			/// <summary>
			/// clExportToCSV is 0 and clExportToExcel is 1. Csv and CSVExcel parse to 0, and Excel
			/// and TNExcel parse to 1.
			/// </summary>
			clExportToCSV, clExportToExcel, Csv = clExportToCSV, CSVExcel = clExportToCSV, Excel = clExportToExcel, TNExcel = clExportToExcel
		}

		public enum ExtStatisticParameters
		{
			clAverage, clSum, clMinValue, clMinTime, clMaxValue, clMaxTime, clTime, Average, Sum, MinVal, MinT, MaxVal,
			MaxT, curve, Max, MaxTime, Min, MinTime
		}

		public enum Geometries
		{
			/// <summary>
			/// _None, NONE, None and NotDefined are four distinct values, and the alias cn_Empty
			/// below equals None only.
			/// </summary>
			Default, _None, ATV2_2, ATV3_1, ATVProfile, Csv_Channel, Csv_Pipe, DischargeSlash, Egg, FreeProfile,
			/// <summary>
			/// G_DischargeSlash, G_DischargeSlashQ, G_RectWeir and G_VWeir are members of their
			/// own. They differ from the _NF aliases below, which equal DischargeSlash,
			/// RectWeirNoContraction and VWeirOrifice.
			/// </summary>
			FreeProfile_NF, FreeProfile_Q, FreeProfileQ, FreeProfileQ_NF, G_DischargeSlash, G_DischargeSlashQ,
			G_InshoreWatersQ, G_RectWeir, G_RectWeir_Left_NF, G_RectWeir_LeftQ, G_RectWeir_Right_NF, G_RectWeir_RightQ,
			G_VWeir, G_VWeirQ, GT_Q_free_profile_table, Hq, InshoreWaters, InshoreWaters_NF,
			Makro_Pipe, NF_Schema, NONE, None, NotDefined, PartlyPipe, PartlyRectChannel, PelraTo_FreeProfile_NF,
			PelraTo_FreeProfileQ_NF, PelraTo_Inshore_NF, PelraTo_RectWeir_NF, PelraTo_RectWeir_NF_Thin,
			PelraTo_TrapezWeir_NF, PelraTo_VWeir_NF, Pipe, RectangularChannel, RectangularWeir, RectChannel,
			RectPartlyFilled, RectWeirNoContraction, RectWeirWasteContraction, RoundPipe, Slash_Discharge, trapezchannel,
			TrapezoidalChannel, TrapezoidalWeir, TrapezRectChannel, TrapezRectRegulated, TrapezWeir, U_Profile, UChannel,
			UProfile, User_Channel, VenturiDIN, VenturiKhafagi, VWeir, VWeirOrifice,
			// one geometry under its other names (geometry class, selection list, flow calculation)
			cn_DischargeSlash = DischargeSlash, G_DischargeSlash_NF = DischargeSlash, Slash = DischargeSlash,
			/// <summary>
			/// A switch over Geometries may hold each value only once, so two case labels naming
			/// aliases of the same geometry, such as Pipe and Std_Pipe, do not compile.
			/// </summary>
			cn_Pipe = Pipe, G_Pipe_NF = Pipe, Std_Pipe = Pipe, G_PipePartlyFilled_NF = PartlyPipe,
			G_RectPartlyFilled_NF = PartlyRectChannel, Std_RectChannel = PartlyRectChannel, cn_RectChannel = RectChannel,
			G_RectChannel_NF = RectChannel, Std_RectOpenChannel = RectChannel, cn_RectWeir = RectWeirNoContraction,
			G_RectWeir_NF = RectWeirNoContraction, Std_RectangleWeir = RectWeirNoContraction,
			Makro_Weir_NF = RectWeirNoContraction, cn_RectWeirSide = RectWeirWasteContraction,
			G_UserDefinedRectWeir_NF = RectWeirWasteContraction, Std_SharpEdged = RectWeirWasteContraction,
			Makro_Weir = RectWeirWasteContraction, cn_TrapezChannel = trapezchannel, G_TrapezChannel_NF = trapezchannel,
			Std_TrapezChannel = trapezchannel, cn_TrapezRectChannel = TrapezRectChannel,
			G_TrapezRectChannel_NF = TrapezRectChannel, Std_RectTrapezChannel = TrapezRectChannel, cn_UProfile = UChannel,
			G_UProfile_NF = UChannel, Std_UProfile = UChannel, cn_VenturiDIN = VenturiDIN,
			G_VenturiDIN15559_NF = VenturiDIN, Std_VenturiDIN15559 = VenturiDIN, cn_KhafagiVenturi = VenturiKhafagi,
			G_VenturiKhafagi_NF = VenturiKhafagi, Khafagi_Venturi_NF = VenturiKhafagi, Std_VenturiKhafagi = VenturiKhafagi, cn_VWeir = VWeirOrifice,
			G_VWeir_NF = VWeirOrifice, Std_VWeir = VWeirOrifice, Makro_VWeir = VWeirOrifice, cn_Egg2R = ATV2_2,
			cn_Egg3R = ATV3_1, G_ATVProfile_NF = ATVProfile, CircularMeasurementTube = ATVProfile,
			cn_TrapezWeir = TrapezWeir, G_TrapezWeir_NF = TrapezWeir, Std_TrapezWeir = TrapezWeir,
			Makro_TBrezWeir_NF = TrapezWeir, cn_FreeProfileDin = FreeProfile, G_FreeProfile_NF = FreeProfile,
			Std_FreeProfile = FreeProfile, FreeProfile_NonForm = FreeProfile, cn_FreeProfileQ = FreeProfileQ,
			G_FreeProfileQ_NF = FreeProfileQ, User_Pipe = FreeProfileQ, cn_InshoreWaters = InshoreWaters,
			G_InshoreWaters_NF = InshoreWaters, InshoreWaters_NonForm = InshoreWaters, cn_Empty = None
		}

		public enum ImportFileType
		{
			/// <summary>
			/// CSV is 0 and CSVRainData is 1, and every other name is an alias of one of them, so
			/// this enum has only two values.
			/// </summary>
			CSV, CSVRainData, ASCIImport = CSV, MeasurementFile = CSV, NivusimUnknown = CSV, RainFile = CSVRainData, StandardTXT = CSV
		}

		/// <summary>
		/// The attribute makes ToString list the set bits: DataChanged | IsNew is 8 + 32 = 40 and
		/// prints "DataChanged, IsNew". Because Unchanged is 0, HasFlag(Unchanged) is true for any
		/// value and x &amp; Unchanged is always 0, so test for no change with equality.
		/// </summary>
		[System.Flags]
		public enum ItemChangeStatus
		{
			// the callers OR the statuses together and test them with &: "no change" is 0, each other status a bit
			Unchanged = 0, noChanged = Unchanged, NotChanged = Unchanged, acceptRemoving = 1, AlreadyStored = 2,
			ConfigHasChanged = 4, DataChanged = 8, FinalStored = 16, IsNew = 32, ToBeSaved = 64
		}

		public enum MeasurmentSeriesContainer
		{
			/// <summary>
			/// NodeItem.Container yields only Raw, WorkingCopy or FinalContainer. It maps
			/// WorkingContainer and FinalContainer nodes to the latter two and sends every other
			/// node type to Raw.
			/// </summary>
			CalcSerie, Calculated, CalcVirtual, clBatchContainer, clInSituContainer, clLNContainer, Depth,
			FinalContainer, Force, Layout, LimitCurve, Logger, NotSaved,
			Physical, Pressure, Raw, Report, SERIES, Time, Timeserie,
			WorkingCopy,
			// the raw, working and final containers of a measurement point under their other names
			RawData = Raw, Working = WorkingCopy, Series = WorkingCopy, UserDefinedSeries = WorkingCopy, SaveCopy = WorkingCopy,
			MeasurementSeries = Raw, LPP = WorkingCopy, Calculation = WorkingCopy,
			// the importers' (ASCII, import assistant, D2W, LordaTec, MyDataNet) names for the raw container
			FILE = Raw, Numeric = Raw, ntTML = Raw, VAC = Raw, TypeAll = Raw,
			Final = FinalContainer, Secondary = FinalContainer
		}

		public enum MouseActions
		{
			/// <summary>
			/// Cur is its own member, while Current is an alias of MOVERULE. LineStart, LineStop
			/// and PlaceTextLabel take the values of GetCoordinatesX, GetCoordinatesY and
			/// GetCoordinatesXY.
			/// </summary>
			None, ADDLINE, ADDTEXT, ARROW, cmdmaNormal, Cur, GetCoordinatesX, GetCoordinatesXY, GetCoordinatesY, MARKPOINT,
			MOVE0LINE, MOVEPOINT, MOVERULE, MOVESELECTION, NoAction, SelectCurve, Selectmode, SELECTXRANGE, SetMax, SetMin,
			SINGLEAXISZOOM, Undefined, Unknown, UseAsReference, UseSelectedRange, Zoom, MoveDataPoint = MOVEPOINT,
			MovePoint = MOVEPOINT, MoveZeroReference = MOVE0LINE, cmdmaSingleYAxisZoom = SINGLEAXISZOOM, FixXAxis = SINGLEAXISZOOM,
			MoveRule = MOVERULE, ActionRule = MOVERULE, Current = MOVERULE, Selection = MOVESELECTION, MoveBorders = MOVESELECTION,
			SelStat = MOVESELECTION, SelectTimeRange = SELECTXRANGE, RangeSelection = SELECTXRANGE, LineStart = GetCoordinatesX,
			LineStop = GetCoordinatesY, PlaceTextLabel = GetCoordinatesXY
		}

		public enum MPAdditionalConfigurations
		{
			Geometry, GeometryConfiguration, GeometryInfo, RefePlanConfig, StormWaterRep
		}

		public enum MSDataSetComponents
		{
			/// <summary>
			/// None is 0 and is also the value of Report and BW_ReportConfig, so a parsed Report
			/// component cannot be told from None. Trend, Table, Statistic, Calculator and SCATTER
			/// collect most of the other aliases.
			/// </summary>
			None, BarView, BW_HydraulicData_MeasuringPointConfig,
			Calculator, Container, Geometry, GraphicObject, HydraulicCalc, HydraulicCalcTubeCR, Images,
			LORDATECVIEW,
			SCATTER, Statistic,
			Table, Template, TextField, Trend, Workspace,
			Report = None, BW_ReportConfig = None, RepProps = Workspace, LGeometryProps = Geometry, TEXTFIELD = TextField,
			unDefine = BW_HydraulicData_MeasuringPointConfig, NumericViewer = Statistic, ReportComponents = Trend,
			TableView = Table, Grid = Table, GRID = Table, MTabular = Table, CALC = Calculator, CALCULATEVIEW = Calculator,
			Calculation = Calculator, clStatistic = Statistic, STATISTIC = Statistic, Statistik = Statistic,
			StatisticsCtrl = Statistic, STATISTICSVIEW = Statistic,
			Grafik = Trend, GRAPH = Trend, Graph = Trend, Graphic = Trend, GraphicComponents = Trend, GraphicPlot = Trend,
			Graphics = Trend, GraphPlot = Trend, PlotGraph = Trend, RuleGraph = Trend, TimeBased = Trend,
			Scatter = SCATTER, ScatterPlot = SCATTER, SCATTERVIEW = SCATTER, GraphPaneCtrl = SCATTER, XYDiagram = SCATTER
		}

		public enum MSDataType
		{
			data, DateTime, Float, INTEGRATION, LOGGINGDATA, ntDecimal, Number, Rain, T_Normal, T_Spectrum, T_Temperature
		}

		public enum MSIdentification
		{
			/// <summary>
			/// X equals H (1) and Y equals V (4), while Derived is breakMS (0) and Master is N (3).
			/// </summary>
			breakMS, H, maxminMS, N, V, X = H, Y = V, Derived = breakMS, Master = N
		}

		public enum NoDataReplace
		{
			Empty, Zero
		}

		public enum NodeType
		{
			Unknown, Campaign, clBatchNode, clInSituNode, clLNNode, Container, DepthBasedContainer, Document,
			DocumentContainer, FinalContainer, GeoManager, Geometry, GeometryConfig, GroupForce, GroupPressure,
			GroupTimeseries, Image, ImageContainer, IntStatContainer, IntStatDayContainer, IntStatElement,
			IntStatHourContainer, IntStatMonthContainer, IS, MeasurementPoint, MeasurementSeries,
			nodeFileProfile, NodeItem, objFileLogView, objFileProfile, onlineCorrView, onlineLPView, onlineProfile, onlineQuickView,
			PhysicalBasedContainer, Project, RawContainer, reportTemplate, Root, TimeBasedContainer, WorkingContainer,
			// one node type under the names of the project tree and of MSUtilities.DecodeNode
			objProject = Project, objCampaign = Campaign, objMeasurementPoint = MeasurementPoint, MP = MeasurementSeries,
			/// <summary>
			/// MP, like MS and the other names here, holds the value of MeasurementSeries, so a
			/// node of type MP compares unequal to MeasurementPoint.
			/// </summary>
			objMeasurementSeries = MeasurementSeries, MeasurmentSeries = MeasurementSeries, MS = MeasurementSeries,
			clMSNode = MeasurementSeries
		}

		public enum ParseStringType
		{
			Date, Time
		}

		public enum PelraToResultColNames
		{
			/// <summary>
			/// Names that differ only in case, such as Area and area or Froude and froude, are
			/// distinct members with different values. Level and Re alias H and Reynolds.
			/// </summary>
			Area, area, CaptionH, CaptionK, CaptionQ, CaptionV, ErrorText, flowrate, flowWidth, Froude, froude, H,
			HasFixed, HydraulicR, hydraulicR, ID, level, Perimeter, perimeter, Q, Reynolds, reynolds, UnitH,
			UnitK, UnitQ, UnitV, V, velocity, Width, Level = H, Re = Reynolds
		}

		public enum QuickFileFormats
		{
			Dorraren_Debit, Microtronics_Data, Monitonet
		}

		public enum ReportItems
		{
			ReportItem, ReportPage
		}

		public enum ReportTimeRanges
		{
			/// <summary>
			/// Current is 0, Full 1, Custom 2, Daily 3, Weekly 4, Monthly 5 and Workshift 6, and
			/// each later name is an alias of one of these.
			/// </summary>
			Current, Full, Custom, Daily, Weekly, Monthly, Workshift, Selection = Current, Workspace = Current, All = Full,
			AllData = Full, DataSetSpan = Full, Day = Daily, InDays = Daily, Week = Weekly, InWeeks = Weekly, Month = Monthly, InMonths = Monthly
		}

		public enum ReportTypes
		{
			DifferenceReport, Png, RefePlan, SB_StormWaterOverflow, ValdeFenStormWater
		}

		public enum RepositoryTypes
		{
			Campaign, MeasPoint, MeasSeries, Project
		}

		public enum RoughnessProfiles
		{
			/// <summary>
			/// laCustom is 0 and laRoughN has the value N, so laRough42 is 42. ViscosityProfiles
			/// follows the same pattern up to laVisco20 = 20.
			/// </summary>
			laCustom, laRough1, laRough2, laRough3, laRough4, laRough5, laRough6, laRough7, laRough8, laRough9, laRough10,
			laRough11, laRough12, laRough13, laRough14, laRough15, laRough16, laRough17, laRough18, laRough19, laRough20,
			laRough21, laRough22, laRough23, laRough24, laRough25, laRough26, laRough27, laRough28, laRough29, laRough30,
			laRough31, laRough32, laRough33, laRough34, laRough35, laRough36, laRough37, laRough38, laRough39, laRough40,
			laRough41, laRough42
		}

		public enum Scaling
		{
			Default, Automatic, Curve, Dynamic, Linear, LinkedMeasurements, MaximalMinimalValue, SCALE_NONE, Workspace
		}

		public enum StatisticPeriods
		{
			/// <summary>
			/// Day is 0, Hour 1, Month 2 and ToNoDurations 3. The upper-case and cl names are
			/// aliases, so Enum.Parse of "clHour" gives Hour.
			/// </summary>
			Day, Hour, Month, ToNoDurations, DAY = Day, HOUR = Hour, MONTH = Month, clDay = Day, clHour = Hour, clMonth = Month
		}

		public enum StatisticViews
		{
			clStatisticCardView, clStatisticGridView, Karte = clStatisticCardView, SingleView = clStatisticGridView,
			Tabelle = clStatisticGridView, Table = clStatisticGridView
		}

		public enum StricklerProfiles
		{
			/// <summary>
			/// Unlike the two profile lists above, laCustom comes last here, with value 7.
			/// </summary>
			laCastIronPipes, laSmoothMortar, laSandstone, laStandConc, laSmoothConc, laRoughConc,
			laNotPresentInSewerSystems, laCustom
		}

		public enum ThousandsGroupMark
		{
			None, Apostrophe, Dot, Komma, Other, Space
		}

		public enum TNDurations
		{
			/// <summary>
			/// These are all separate members numbered in the order written, so clDay, Day and
			/// OneDay are three different values.
			/// </summary>
			clDay, clHour, clMonth, Custom, Day, FiveHours, FullRange, HalfAyear, Hour, Month, OneDay, OneHour, OneMonth,
			OneWeek, TenHours, tn10Stunden, tn1Stunde, tn24Stunden, tn2Stunden, tn5Stunden, tnHalbjahr, tnMonat,
			tnSichtbar, tnWoche, ToNoDurations, TwoHours, Year
		}

		public enum UnitCategories
		{
			None, Angle, angle, Angular, Area, CrossSectionArea, DECLINE, Decline, Dimensionless, FlowRate, General,
			KinematicViscosities, Length, length, Level, NominalDiameter, Percent, RelativeMeasure, Roughness, Slope,
			Speed, Temperature, Tilt, ucDistance, ucViscosity, UNDEFINED, Unknown, Velocity, Volume
		}

		public enum UnitRegion
		{
			None, America, Europe, Undefined
		}

		public enum UnitType
		{
			BestFit, Imperial, Metric, MSDefault
		}

		public enum UserDecisions
		{
			Undefined, Abort, No, none, Yes
		}

		public enum ValdeFenVersion
		{
			/// <summary>
			/// ApplSettings.UpdateApplicationComponents treats Professional and ProfessionalD2W as
			/// Professional, and those two plus EasyD2W as D2W. CONTROL and ExtendedOnlyOnline fall
			/// in neither group and get the same components as Easy. Easy is 0, so a new
			/// ApplSettings, whose ValdeFenVersion is still unset when its constructor runs,
			/// configures its components for Easy.
			/// </summary>
			Easy, EasyD2W, Professional, ProfessionalD2W, CONTROL, ExtendedOnlyOnline
		}

		public enum ValidationErrors
		{
			Angle, Inapplicabilities, MaxHeight, Only0orW0, OverflowHText, SuggestedHeight
		}

		public enum ValidationParameter
		{
			Angle, Channel_Width, CheckValue, Level, Overflow_Width, Start_Height
		}

		public enum ViscosityProfiles
		{
			laCustom, laVisco1, laVisco2, laVisco3, laVisco4, laVisco5, laVisco6, laVisco7, laVisco8, laVisco9, laVisco10,
			laVisco11, laVisco12, laVisco13, laVisco14, laVisco15, laVisco16, laVisco17, laVisco18, laVisco19, laVisco20
		}

		public enum VisualizationType
		{
			/// <summary>
			/// line and Line are two spellings of the one value 0, as are the other curve and graph
			/// names. Bar is 1, Grid 2 and Point 3.
			/// </summary>
			Line, Bar, Grid, Point, line = Line, Curve = Line, CurveGraph = Line, LINEGRAPH = Line, BARGRAPH = Bar, BarGraph = Bar
		}

		public enum WCMenuAction
		{
			Default, clPageUp, Copy, Save, ZoomIn, ZoomOut, Reset = Default, SaveImage = Save, SaveToClipboard = Copy,
			SaveToFile = Save, UndoAllZooms = ZoomOut, UndoLastZoom = ZoomIn, taIntervalstatistikSpeichern = clPageUp
		}

		public enum WSCurveType
		{
			/// <summary>
			/// AddObject.Type holds one of these. The curve names such as Series and Measured equal
			/// MS, and the label names equal Text, so only the first eleven members are distinct
			/// values.
			/// </summary>
			ARROW, eCsGraph, KernelCurve, Line, Link, LinkRule, MS, REFSCATTER, SCATTER, Text, ZeroReference,
			curve = MS, MSCurves = MS, Measured = MS, clMeasureLine = MS, Graphic = MS, Series = MS, DrawLine = Line, LINK = Link,
			LABEL = Text, Label = Text, LabelText = Text, TEXTLABEL = Text
		}

		#endregion
	}
}
