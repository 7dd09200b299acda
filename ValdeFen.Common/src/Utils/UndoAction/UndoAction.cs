using System;
using System.Data;
using System.Xml.Linq;

using ValdeFen.Common;

namespace ValdeFen.Utils.UndoAction
{
	/// <summary>
	/// Raised by the undo thread whenever its list of undo actions has changed.
	/// </summary>
	public delegate void Delegate_UndoListChanged(object sender);

	/// <summary>
	/// Kinds of user actions that can be undone.
	/// </summary>
	public enum UndoType
	{
		/// <summary>
		/// Members get consecutive values in declaration order, so inserting a member shifts the
		/// value of every member after it.
		/// </summary>
		AddCalculator, AddPoints, Auto_changed, ChagePointValue, ChangeLabel, ChangeLine, Change_Active_MS, Change_Connect_Points,
		Change_Fix_Y_AxisStatus, Change_Line_Color, Change_Line_Width, Change_Marker_Type, Change_Show_Axis,
		Change_Show_Title, Change_Time_Duration, Change_Time_Range_Start, Change_Time_Range_Stop, DamBreakType, DataChanged, DataImport,
		DeltaMaxAbs, DeltaMaxRel, DeltaMinAbs, DeltaMinRel, DeviationChanged, DrawLine, FillColor2XAxis, FillStatus2XAxis,
		FixAxisStatus, FlipAxisStatus, Flume_type_changed, FormDataImported, GraphAddObject, GridStatus, HCC_AddPreview, HCC_ApplyMethod,
		HCC_C_MFH_HV_ChangeFlumeType, HCC_C_MFH_HV_ChangeLevelSeries, HCC_C_MFH_HV_ChangeVelositySeries, HCC_C_MFH_HV_CrossSectionParameterChange,
		HCC_C_MFH_HV_ParameterChange, HCC_C_MFH_H_ChangeFlumeType, HCC_C_MFH_H_ChangeWaterLevelSeries, HCC_C_MFH_H_CrossSectionParameterChange,
		HCC_C_MFH_H_ParameterChange, HCC_ChangeLevelSeries, HCC_ChangeValidationMethod, HCC_ChangeVelositySeries, HCC_M_C_ChangeWorkingSeries,
		HCC_M_C_ParameterChange, HCC_M_DMS_ParameterChange, HCC_M_IR_ChangeFlumeType, HCC_M_IR_ChangeLevelSeries, HCC_M_IR_CrossSectionParameterChange,
		HCC_M_IR_ParameterChange, HCC_M_IW_ChangeWorkingSeries, HCC_M_IW_ParameterChange, HCC_M_I_ChangeMasterSeries, HCC_M_I_ChangeWorkingSeries,
		HCC_M_I_ParameterChange, HCC_M_MHV_ChangeFlumeType, HCC_M_MHV_ChangeLevelSeries, HCC_M_MHV_ChangeVelositySeries,
		HCC_M_MHV_CrossSectionParameterChange, HCC_M_MHV_ParameterChange, HCC_M_R_ChangeWorkingSeries, HCC_M_R_ParameterChange,
		HCC_M_SHV_ChangeFlumeType, HCC_M_SHV_ChangeLevelSeries, HCC_M_SHV_ChangeRegressionOrder, HCC_M_SHV_ChangeRegressionType,
		HCC_M_SHV_ChangeVelositySeries, HCC_M_SHV_CrossSectionParameterChange, HCC_M_SHV_ParameterChange, HCC_M_SH_ChangeFlumeType,
		HCC_M_SH_ChangeLevelSeries, HCC_M_SH_CrossSectionParameterChange, HCC_M_SH_ParameterChange, HCC_QCalculation, HCC_Q_ChangeFlumeType,
		HCC_Q_CrossSectionParameterChange, HCC_Q_MHV_ChangeFlumeType, HCC_Q_MHV_ChangeLevelSeries, HCC_Q_MHV_ChangeVelositySeries,
		HCC_Q_MHV_CrossSectionParameterChange, HCC_Q_MHV_ParameterChange, HCC_Q_MH_ChangeFlumeType, HCC_Q_MH_ChangeLevelSeries,
		HCC_Q_MH_CrossSectionParameterChange, HCC_Q_MH_ParameterChange, HCC_Q_ParameterChange, HCC_Q_TR_ChangeFlumeType, HCC_Q_TR_ChangeLevelSeries,
		HCC_Q_TR_ChangeSeriesType, HCC_Q_TR_ParameterChange, HCC_Q_V_ChangeFlumeType, HCC_Q_V_ChangeVelositySeries, HCC_Q_V_CrossSectionParameterChange,
		HCC_Q_V_ParameterChange, HCrit, HMin, H_crit_changed, H_crit_offset_changed, H_ref_changed, Hmax,
		Label_Grid, LineColor, LineWidth, MAbout, MAboutGaps, MarkerType, MoveAxis2Back, MoveAxis2Font, MoveReferenceCurve,
		Move_Curve_Down_2_Position, Move_Curve_No_2_Position, NDamp, NStart, N_iterations_changed, PDADataConfiguration, PaneZoomAll, PeriodAlignment,
		PlaceLabel, RemoveLabel, RemoveLine, RemoveMS, RemovePoints, ScaleChanged, ScatterTypeSelectedIndexChanged, Shift_Time_Range, ShowAxisHideAxis,
		ShowAxisTitelHideAxisTitel, StatisticView, SurveyDataImported, Switch_Axis_Position, Switch_StatisticUI_Seperated,
		TableReplaceValues, TextChanged, Threshold, UC_Interpolation_MasterSeries, UC_Interpolation_UseMaster, UC_Interpolation_WorkingSeries,
		V_ref_changed, WST_DURATION, WST_START, WST_STOP, WST_TN, WorkingSeries, XMax, XMaxStatus, XMin, XMinStatus, YMax, YMaxStatus, YMin,
		YMinStatus, ZoomChanged, clSetIntervalIndex, clSetIntervalParameter, clSetIntervalStatus,
		/// <summary>
		/// These aliases share the value of the member they are set to, so DeleteVP ==
		/// ChagePointValue and a switch cannot have case labels for both names.
		/// </summary>
		DeleteVP = ChagePointValue, If_Multiple_Data_Changed = TableReplaceValues, If_Points_Input = AddPoints, If_Points_Deleted = RemovePoints,
		Ste_Data_4_MS = AddCalculator, Change_MSSeries_Dependency = PeriodAlignment
	}

	/// <summary>
	/// Which undo actions are removed from the undo list.
	/// </summary>
	public enum UndoClearTyp
	{
		/// <summary>All actions of the workspace (WorkspaceID).</summary>
		Workspace,
		/// <summary>All actions of a curve (WorkspaceID, ContainerID, MSID).</summary>
		curve,
		/// <summary>The following remove all actions of a workspace component (WSCID).</summary>
		WSC, ByWSCID, Component, TypeOfComponent, AllDataSetRelatedUndoItems
	}

	/// <summary>
	/// Identifies where an undo action belongs to.
	/// </summary>
	public class UndoIDContainer
	{
		/// <summary>
		/// Guid members start as Guid.Empty, so a Workspace removal with an empty WorkspaceID
		/// matches every action whose WorkspaceID was never set.
		/// </summary>
		public Guid WorkspaceID { get; set; }
		public Guid ContainerID { get; set; }
		public Guid WSCID { get; set; }
		public Guid PaneID { get; set; }
		public Guid UCID { get; set; }
		/// <summary>
		/// MSID starts at short.MinValue rather than 0. A curve removal compares it for equality,
		/// so two actions that never had an MSID set match each other.
		/// </summary>
		public short MSID { get; set; } = short.MinValue;
	}

	/// <summary>
	/// Axis ranges of a zoom state.
	/// </summary>
	public class ZoomContainer
	{
		public double XMin, XMax, YMin, YMax;

		public ZoomContainer()
		{
		}

		/// <summary>
		/// Copies the four limits; objSource must not be null.
		/// </summary>
		public ZoomContainer(ZoomContainer objSource)
		{
			XMin = objSource.XMin;
			XMax = objSource.XMax;
			YMin = objSource.YMin;
			YMax = objSource.YMax;
		}
	}

	/// <summary>
	/// One user action that can be undone and redone: the configuration before (LastConfig) and after (CurrentConfig).
	/// </summary>
	public class UndoAction
	{
		#region class members

		/// <summary>
		/// Every value any kind of undo action stores; LastConfig and CurrentConfig each get them all, empty.
		/// </summary>
		private static readonly string[] cszConfigElements = { "AxisIndex", "ChangedValues", "ConnectPoints", "DataLink", "DataPoints",
			"Direction", "DisplayUnit", "FillColor", "FillStatus", "FixAxisStatus", "Formular", "GridStatus", "HSeries", "IntervalActivated",
			"IntervalParameter", "IntervalValue", "LastChangedStatus", "LineColor", "LineWidth", "MarkerType", "MPName", "MSID", "MSID_X",
			"MSID_Y", "MSSeriesLinks", "Name", "SelectedItem", "ShowAxis", "ShowTitel", "Start", "Stop", "TempID", "TimePoint",
			"ValidationMethod", "Value", "ViewStatus", "VSeries", "XMax", "XMin", "YMax", "YMin" };

		/// <summary>
		/// Root element "UndoAction" with exactly two children, LastConfig and CurrentConfig, which
		/// the properties below look up by name.
		/// </summary>
		private XElement m_xConfig;

		#endregion

		#region ctors

		public UndoAction(UndoType nType)
		{
			Type = nType;
			ID = Guid.NewGuid();
			IDContainer = new UndoIDContainer();
			// The loop below fills both children, so LastConfig and CurrentConfig always hold the
			// same set of elements.
			m_xConfig = new XElement("UndoAction", new XElement(XMLFunctions.XMLNames.UndoLastConfigName), new XElement(XMLFunctions.XMLNames.UndoCurrentConfigName));
			foreach (XElement xConfig in m_xConfig.Elements())
			{
				foreach (string szName in cszConfigElements)
					xConfig.Add(new XElement(szName, string.Empty));
				// Only the x limits are attributes; per-series y zoom goes into child ZoomState
				// elements built by GetZoomContainer.
				xConfig.Add(new XElement("ZoomContainer", new XAttribute("XMin", string.Empty), new XAttribute("XMax", string.Empty)));
			}
		}

		#endregion

		#region public properties

		public Guid ID { get; private set; }
		public UndoType Type { get; private set; }
		public UndoIDContainer IDContainer { get; set; }

		/// <summary>
		/// Changed status of the measurement series before the action (see CreateChangeLogTable).
		/// </summary>
		public DataTable ChangeLog { get; set; }

		public XElement LastConfig
		{
			get { return m_xConfig.Element(XMLFunctions.XMLNames.UndoLastConfigName); }
		}

		public XElement CurrentConfig
		{
			get { return m_xConfig.Element(XMLFunctions.XMLNames.UndoCurrentConfigName); }
		}

		#endregion

		#region public methods

		/// <summary>
		/// The action's configuration: its LastConfig and CurrentConfig elements (live, changes go into the action).
		/// </summary>
		public XElement ToXMLConfig()
		{
			// This is the action's own element and not a copy, so edits to it change the action.
			return m_xConfig;
		}

		/// <summary>
		/// A link to a temporarily stored series, for the MSSeriesLinks element.
		/// </summary>
		public static XElement GetSeriesLink()
		{
			return new XElement("SeriesLink", new XAttribute("MSID", string.Empty), new XAttribute("Start", string.Empty),
				new XAttribute("Stop", string.Empty), new XAttribute("DataLink", string.Empty), new XAttribute("Samplerate", string.Empty));
		}

		/// <summary>
		/// The y-axis zoom of one series, for the ZoomContainer element.
		/// </summary>
		public static XElement GetZoomContainer()
		{
			return new XElement("ZoomState", new XAttribute("MSID", string.Empty), new XAttribute("YMin", string.Empty), new XAttribute("YMax", string.Empty));
		}

		/// <summary>
		/// A changed value, for the ChangedValues element.
		/// </summary>
		public static XElement GetChangeValueContainer(short nMSID, DateTime objTime, double fValue)
		{
			// Time and value are formatted with Config's format info and measurement string, so
			// readers must parse them the same way. The time attribute is "Time" here but "Date"
			// in NewDataPointEntry.
			return new XElement("ChangeValue", new XAttribute("MSID", nMSID), new XAttribute("Time", objTime.ToString(Config.DateTimeFormatInfo)),
				new XAttribute("Value", Config.ToMeasurementValueString(fValue)));
		}

		/// <summary>
		/// A data point, for the DataPoints element.
		/// </summary>
		public static XElement NewDataPointEntry(DateTime objTime, double fValue, short nMSID)
		{
			// The parameter order differs from GetChangeValueContainer: the time comes first and
			// the MSID last.
			return new XElement("DataPoint", new XAttribute("MSID", nMSID), new XAttribute("Date", objTime.ToString(Config.DateTimeFormatInfo)),
				new XAttribute("Value", Config.ToMeasurementValueString(fValue)));
		}

		/// <summary>
		/// Stores the data of a series in a temporary file.
		/// </summary>
		public static void CreateTempDataObject(DataTable objData, string szFileName, short nMSID)
		{
			// WriteXml needs a table name. This also renames the caller's table, e.g. MSID 7
			// becomes "7".
			objData.TableName = nMSID.ToString();
			// The schema is written so GetTableFromTempObject can rebuild the columns and their
			// types; DataTable.ReadXml needs it.
			objData.WriteXml(szFileName, XmlWriteMode.WriteSchema);
		}

		/// <summary>
		/// Reads the data stored by CreateTempDataObject.
		/// </summary>
		public static DataTable GetTableFromTempObject(string szFileName)
		{
			DataTable objData = new DataTable();
			objData.ReadXml(szFileName);
			return objData;
		}

		public static DataTable CreateChangeLogTable()
		{
			DataTable objTable = new DataTable("ChangeLog");
			// The column order matters: AddNewChangeLog adds values by position as MSID,
			// DataChanged, HasTemp, ConfigChanged.
			objTable.Columns.Add("MSID", typeof(Int16));
			objTable.Columns.Add("DataChanged", typeof(Boolean));
			objTable.Columns.Add("HasTemp", typeof(Boolean));
			objTable.Columns.Add("ConfigChanged", typeof(Boolean));
			return objTable;
		}

		public static DataTable AddNewChangeLog(DataTable objTable, short nMSID, bool bDataChanged, bool bHasTemp, bool bConfigChanged)
		{
			// Adds to the given table and returns that same table, which must have the columns
			// from CreateChangeLogTable.
			objTable.Rows.Add(nMSID, bDataChanged, bHasTemp, bConfigChanged);
			return objTable;
		}

		#endregion
	}
}
