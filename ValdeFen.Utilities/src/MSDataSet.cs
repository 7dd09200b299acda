/*
 * Binds measurement series to one workspace. Each link container holds curves (CurveSettings, each
 * linked to a MeasurementSeries) and the UI components that show them. AddSeries stores its
 * arguments in the m_objTemp* fields and runs m_objBackgroundAddSeries_DoWork through a
 * BGWorkerClass. That method picks a unique column name, creates the curve and puts it in the
 * target container. It passes the curve or an error back through the same fields. Most lookups go
 * through the active container, so ActiveContainer must name a container in the workspace before
 * those calls. The class also builds timeline-merged tables for display and export, records edited
 * values, performs period alignment with undo/redo snapshots, and forwards events to the workspace
 * components.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Xml.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utilities;
using ValdeFen.Utils;
using ValdeFen.Utils.BGWorker;
using ValdeFen.Utils.UndoAction;

namespace ValdeFen.Utilities
{
	/// <summary>
	/// The selection and display range are not stored here; the properties pass them through to the
	/// Workspace, so every component of that workspace sees the same range.
	/// </summary>
	public class MSDataSet
	{

		/// <summary>
		/// Raised through Notify_MSItemsChanged with the actions "add", "remove" and "Reload". Like
		/// every Notify_ method below, it catches exceptions thrown by subscribers and reports them
		/// through Notify_Message instead of passing them on.
		/// </summary>
		public event Delegate_MSItemsChanged Event_MSItemsChanged;
		public event Delegate_ComponentsChanged Event_MSDataSetComponentsChanged;
		public event Delegate_MSDataValueChanged Event_MSDataValueChanged;
		public event Delegate_DataValuesChanged Event_DataValuesChanged;
		public event Delegate_CalculatorUpdate Event_CalculatorUpdate;
		public event Delegate_StatisticUpdate Event_StatisticUpdate;
		public event Delegate_AxisRangeCanged Event_AxisRangeChanged;
		public event Delegate_AddGraphPane Event_AddGraphPane;
		public event Delegate_RemoveGraphPane Event_RemoveGraphPane;
		public event Delegate_PrepareClose Event_PrepareClose;

		/// <summary>
		/// Taken from the first series added while a container is still empty (see AddSeries). It
		/// is also the project checked by RemoveComponentFromContainer.
		/// </summary>
		private Project m_objRootProject = null;
		/// <summary>
		/// Set from the parent of the first series added to an empty container, and cleared again
		/// when RemoveSeries empties the active container.
		/// </summary>
		private MeasurementPoint m_objRootMP = null;

		private Workspace m_objWS = null;
		/// <summary>
		/// Pending value edits, appended by Notify_MSDataValueChanged and GetListOfChangedMS and
		/// pruned by vRemoveAllChangesOfMSId. Dispose sets it to null.
		/// </summary>
		private List<ChangedDataValues> m_cChangedValues = null;
		private bool m_bStatisticOutOfDate = false;
		private bool m_bCalculatorOutOfDate = false;
		private IWorkingComponent m_IActiveComponent = null;
		private XElement m_xCalcConfig = null;
		/// <summary>
		/// Guid.Empty until a caller sets ActiveContainer; GetListOfMsSeries returns an empty list
		/// while it is Guid.Empty.
		/// </summary>
		private Guid m_nActiveContainer = Guid.Empty;
		/// <summary>
		/// Starts true and is set false by the constructor; Dispose and most query methods check it
		/// first.
		/// </summary>
		private bool m_IsDisposed = true;
		private short m_nTempMSId = -2;    // do NOT change TempMSID for XYChart only !!! Mouse movement and mouse release events to slow !!!

		private bool m_bIsReportGeneration = false;
		private bool m_bIsRuleActive = false;
		private bool m_bIsSelectionActive = false;

		/// <summary>
		/// Cached data extents for GetMaxDataSetDate and GetMinDataSetDate. DateTime.MinValue for
		/// the maximum, and DateTime.MaxValue for the minimum, mean "not computed yet". DoWork
		/// resets both to these values after a series is added.
		/// </summary>
		private DateTime m_objMaxTime = DateTime.MinValue;
		private DateTime m_objMinTime = DateTime.MaxValue;

		/// <summary>
		/// The worker and the m_objTemp* fields carry AddSeries arguments into DoWork, whose
		/// signature only has sender and DoWorkEventArgs. m_objTempCS carries the created curve
		/// back out.
		/// </summary>
		private BGWorkerClass m_objAddSeries = null;
		private MeasurementSeries m_objTempAddMS = null;
		private bool m_bTempRegisterWorkspace = false;
		private MeasurementSeries m_objTempTargt = null;
		private Guid m_nTempContainerID = Guid.Empty;
		private CurveSettings m_objTempCS = null;

		/// <summary>
		/// Creates a separate workspace with a null root measurement point, a fresh Guid and a name
		/// built from the global dummy workspace ID.
		/// </summary>
		public MSDataSet()
		{
			m_objRootProject = null;
			m_objRootMP = null;
			m_objWS = new Workspace(m_objRootMP, Guid.NewGuid());
			m_objWS.Name = "WS" + ValdeFenAPI.GlobalAPI.GetDummyWorkSpaceID().ToString();
			m_IsDisposed = false;
			m_cChangedValues = new List<ChangedDataValues>();
		}

		/// <summary>
		/// The chained parameterless constructor first creates a dummy workspace, the change list
		/// and the disposed flag. The dummy workspace is then replaced by objWS.
		/// </summary>
		public MSDataSet(Workspace objWS)
			: this()
		{
			m_objWS = objWS;
		}

		#region Dispose
		/// <summary>
		/// Runs only once, because m_IsDisposed is set here and checked on entry. Afterwards
		/// ChangedValues returns null and the worker is released.
		/// </summary>
		public void Dispose()
		{
			if (m_IsDisposed)
				return;

			// Unsubscribes the active component's handler from the global mouse-action event; this
			// relies on delegate equality for the same target and method.
			if (ActiveComponent != null)
				ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(ActiveComponent.EventHandle_ChangeMouseAction);
			
			m_objWS.Dispose();
			m_cChangedValues.Clear();
			m_cChangedValues = null;
			m_IsDisposed = true;

			// The DoWork handler is detached before the worker is disposed, so the
			// BackgroundWorker no longer references this data set.
			if (m_objAddSeries != null && m_objAddSeries.WorkerProcess != null)
			{
				m_objAddSeries.WorkerProcess.DoWork	-= new DoWorkEventHandler(m_objBackgroundAddSeries_DoWork);
				m_objAddSeries.WorkerProcess.Dispose();
				m_objAddSeries.WorkerProcess = null;
			}

			GC.Collect();
		}
		#endregion Dispose

		/// <summary>
		/// Runs inside the BGWorkerClass started by AddSeries and reads only the m_objTemp* fields.
		/// Errors are not thrown out of here. They are stored in e.Result as an ErrorException, and
		/// other exceptions are wrapped into one first, so AddSeries can rethrow them after the
		/// worker returns.
		/// </summary>
		private void m_objBackgroundAddSeries_DoWork(object sender, DoWorkEventArgs e)
		{
			CurveSettings objNewCS = null;
			try
			{
				// Keeps the workspace selection overlapping the series. For example, with a series
				// spanning hours 0 to 10 and a selected start at hour 12, the start moves to hour
				// 0. A selected stop before the series start moves to the series stop.
				if (SelectedStart > m_objTempAddMS.Stop)
					SelectedStart = m_objTempAddMS.Start;

				if (SelectedStop < m_objTempAddMS.Start)
					SelectedStop = m_objTempAddMS.Stop;

				// Series data is reloaded only when its own selection differs from the workspace
				// selection, so adding a series with a matching range does not fetch data again.
				bool bSeriesTimeChange = false;
				if (m_objTempAddMS.SelectedStart != SelectedStart || m_objTempAddMS.SelectedStop != SelectedStop)
					bSeriesTimeChange = true;

				m_objTempAddMS.SelectedStart = SelectedStart;
				m_objTempAddMS.SelectedStop = SelectedStop;

				if (bSeriesTimeChange)
					m_objTempAddMS.GetData(this.m_objWS.ID, m_objTempAddMS.SelectedStart, m_objTempAddMS.SelectedStop, false);

				// bAlreadyExists is true only when a curve for this same series ID already carries
				// the generated base name in the active container.
				bool bAlreadyExists = false;
				string szCorrectColumnName = this.m_szGetCorrectColumnName(m_objTempAddMS, out bAlreadyExists);

				if (!bAlreadyExists)
				{
					objNewCS = m_objWS.NewCurve(WSCurveType.curve, szCorrectColumnName, m_objTempAddMS, Guid.Empty);
					m_vAddID2MSCollection(m_objTempAddMS.ID, objNewCS, m_nTempContainerID);
				}
				else
				{
					// An existing name in another container still gets a new curve here. A series
					// already in the target container is a duplicate warning, except while
					// WorkSpace.IsReload is set; then the existing curve is reused.
					if (!this.GetWCContainer(this.m_nTempContainerID).CurveInContainer(m_objTempAddMS.ID))
					{
						objNewCS = m_objWS.NewCurve(WSCurveType.curve, szCorrectColumnName, m_objTempAddMS, Guid.Empty);
						m_vAddID2MSCollection(m_objTempAddMS.ID, objNewCS, m_nTempContainerID);
					}
					else if (!WorkSpace.IsReload)
					{
						SysMessage objMsg = new SysMessage(MsgLevel.warning, MsgCategory.Workspace, MsgAccess.user, ResMessages.erDublicateMSinContainer);
						throw new ErrorException(objMsg);
					}

					// In both else-branches the result is re-read from the container by series ID,
					// so m_objTempCS always refers to the instance the container actually holds.
					objNewCS = this.GetWCContainer(this.m_nTempContainerID).GetCurveByID(m_objTempAddMS.ID);
				}

				// The cached extents are reset because the set of series has changed; the next
				// GetMin/MaxDataSetDate call rescans.
				m_objMaxTime = DateTime.MinValue;
				m_objMinTime = DateTime.MaxValue;

				if (this.m_objRootMP != null)
				{
					// Keeps the selection inside the root measurement point's span.
					// DateTime.MinValue is treated as "unset" and replaced by the bound.
					if (SelectedStart < this.m_objRootMP.Start || SelectedStart == DateTime.MinValue)
						SelectedStart = this.m_objRootMP.Start;
					if (SelectedStop > m_objRootMP.Stop || SelectedStop == DateTime.MinValue)
						SelectedStop = m_objRootMP.Stop;

					if (this.m_bTempRegisterWorkspace)
						this.m_objWS.vWrite(this.m_objWS.ConfigAsXML());
				}

				// Handing the curve back is the last step; any exception above leaves m_objTempCS
				// null, so AddSeries raises no add events.
				this.m_objTempCS = objNewCS;

			}
			catch (ErrorException objEx)
			{
				e.Result = objEx;
			}
			catch (Exception objEx)
			{
				SysMessage objMsg = new SysMessage(MsgLevel.error, MsgCategory.Workspace, MsgAccess.system, objEx.Message);
				e.Result = new ErrorException(objMsg);
			}
		}

		#region Add-RemoveMS
		/// <summary>
		/// Adds new curve and measurement series and adds measurement series id in the hashtable
		/// </summary>
		public void AddSeries(MeasurementSeries objAddMS, bool bRegisterWorkspace)
		{
			AddSeries(objAddMS, bRegisterWorkspace, null, Guid.Empty);
		}

		/// <summary>
		/// Always registers the workspace; the container is Guid.Empty.
		/// </summary>
		public void AddSeries(MeasurementSeries objAddMS, MeasurementSeries objTargt)
		{
			AddSeries(objAddMS, true, objTargt, Guid.Empty);
		}
		
		public void AddSeries(MeasurementSeries objAddMS, bool bRegisterWorkspace, Guid nContainerID)
		{
			AddSeries(objAddMS, bRegisterWorkspace, null, nContainerID);
		}

		/// <summary>
		/// Stores the arguments in the shared temp fields, fixes the root project and measurement
		/// point, asks for a time range if needed, and runs DoWork through a modal-style worker
		/// dialog. It then raises the add events and rethrows any error from the worker. Calls must
		/// not overlap, since they all share the same temp fields.
		/// </summary>
		private void AddSeries(MeasurementSeries objAddMS, bool bRegisterWorkspace, MeasurementSeries objTargt, Guid nContainerID)
		{
			m_objTempAddMS = objAddMS;
			m_bTempRegisterWorkspace = bRegisterWorkspace;
			m_objTempTargt = objTargt;
			m_nTempContainerID = nContainerID;

			WCContainer objContainer = this.GetWCContainer(m_nTempContainerID);

			// set root project and measurement point if no container or no analyzer exists
			if (this.m_objRootProject == null || (objContainer != null && objContainer.Curves.Count == 0))
				this.m_objRootProject = m_objTempAddMS.RootProject;
			if (this.m_objRootMP == null || (objContainer != null && objContainer.Curves.Count == 0))
			{
				this.m_objRootMP = m_objTempAddMS.Parent as MeasurementPoint;
				this.m_objWS.RootMP = this.m_objRootMP;
			}
			// The workspace configuration is written before the add only when a component is
			// active and registration was requested.
			if (ActiveComponent != null)
				if (m_bTempRegisterWorkspace)
					m_objWS.vWrite(m_objWS.ConfigAsXML());

			UserDecisions objUserDecision = UserDecisions.none;

			// The time-range dialog appears only for an empty container whose selection is still
			// open (start MinValue, stop MaxValue or MinValue). RemoveSeries restores exactly this
			// state when a container empties. A UserDecisions.none reply aborts with a user
			// notification before any worker is created.
			if (GetWCContainer(m_nTempContainerID) != null && GetWCContainer(m_nTempContainerID).Curves != null
				&& GetWCContainer(m_nTempContainerID).Curves.Count == 0
				&& SelectedStart == DateTime.MinValue
				&& (SelectedStop == DateTime.MaxValue || SelectedStop == DateTime.MinValue))
			{
				objUserDecision = ValdeFenAPI.GlobalAPI.Notify_StartWSTimeSelection(this, m_objTempAddMS, m_objWS.ID);

				if (objUserDecision == UserDecisions.none)
				{
					SysMessage objMsg = new SysMessage(MsgLevel.notification, MsgCategory.Workspace, MsgAccess.user, ResMessages.inUserCancelTimeDialog);
					throw new ErrorException(objMsg);
				}
			}

			// A new worker is created on every call. The code after ShowDialog reads m_objTempCS
			// and Result, so it relies on DoWork having completed when ShowDialog returns.
			m_objAddSeries = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.SubCallInBackground);
			m_objAddSeries.WorkerProcess.DoWork += new DoWorkEventHandler(m_objBackgroundAddSeries_DoWork);
			m_objAddSeries.WorkerProcess.WorkerSupportsCancellation = true;

			// Cleared so that a curve left over from an earlier call is not announced again.
			m_objTempCS = null;
			m_objAddSeries.ShowDialog(ResMessages.laAddMS2DataSet, false);

			if (m_objTempCS != null)
			{
				MSItemsChanged_EventArgs objEA = new MSItemsChanged_EventArgs(m_objTempCS, "add");
				objEA.ContainerID = m_nTempContainerID;

				Notify_MSItemsChanged(this, objEA);
				Notify_ComponentsChanged(this);
			}

			// Uses exact type comparisons, so only a Result whose type is exactly Exception or
			// ErrorException is rethrown here.
			if (m_objAddSeries.Result != null)
			{
				if (m_objAddSeries.Result.GetType() == typeof(Exception))
					throw (Exception)m_objAddSeries.Result;

				if (m_objAddSeries.Result.GetType() == typeof(ErrorException))
					throw (ErrorException)m_objAddSeries.Result;
			}
		}
		#endregion Add-RemoveMS

		// Returns a list of MeasurementSeries which match to the curves of the workspace component container in the dataSet
		public List<MeasurementSeries> GetListOfMsSeries()
		{
			List<MeasurementSeries> liMS = new List<MeasurementSeries>();

			if (m_nActiveContainer == Guid.Empty)
				return liMS;

			foreach (CurveSettings objCS in this.GetWCContainer(m_nActiveContainer).Curves)
				if (objCS.IsSeries)
					liMS.Add(objCS.LinkedMS);

			return liMS;
		}

		// Get a dataSet of all Measurement Series
		public DataSet GetDataSetOfAllMsSeries(bool bIsCalculator)
		{
			// Uses the workspace selection with interpolation enabled.
			return GetDataSetOfAllMsSeries(SelectedStart, SelectedStop, true, bIsCalculator);
		}

		#region Helpers for data outputing and calculations
		/// <summary>
		/// Builds the merged timeline of all series in the active container as FILETIME ticks,
		/// distinct and ascending. Example: series A at t1, t2 and B at t2, t3 give [t1, t2, t3].
		/// Data already in memory is tried first, and a load is done only when that is null or
		/// empty.
		/// </summary>
		private List<Int64> GetCTimeLine(DateTime objStart, DateTime objStop)
		{
			List<long> debugSeries = new List<long>();

			try 
			{ 
				List<MeasurementSeries> liMSCollection = GetListOfMsSeries();
				for (int i = 0; i < liMSCollection.Count; ++i)
				{
					DataTable objDT = liMSCollection[i].GetDataNoLoad(m_objWS.ID, objStart, objStop);
					if (objDT == null || objDT.Rows.Count == 0)
						objDT = liMSCollection[i].GetData(m_objWS.ID, objStart, objStop, false);

					if (objDT == null)
						continue;

					// Both bounds are inclusive, matching the row filters in GetDataSetTable.
					var dtQuery = from r in objDT.AsEnumerable()
								  where r.Field<DateTime>("Time") >= objStart && r.Field<DateTime>("Time") <= objStop
								  select (r.Field<DateTime>("Time").ToFileTime());
					debugSeries.AddRange(dtQuery.ToList());
				}

				// Duplicates across series collapse to one row time, so each timestamp produces
				// exactly one output row downstream.
				debugSeries = (from i in debugSeries.Distinct() orderby i ascending select i).ToList();
			} 
			catch
			{
				throw;
			}
			return debugSeries;
		}
		#endregion Helpers for data outputing and calculations

		/// Get a dataSet of Measurement Series by pitted:= list of MSContainer
		public DataSet GetDataSetOfAllMsSeries(DateTime objStart, DateTime objStop, bool doInterpolate, bool bIsCalculator)
		{
			DataSet objDS = new DataSet();
			List<MeasurementSeries> liMSCollection = this.GetListOfMsSeries();
			List<Int64> tsrowIndex = GetCTimeLine(objStart, objStop);

			if (!doInterpolate)
			{
				foreach (MeasurementSeries objMS in liMSCollection)
				{
					DataTable objDT = objMS.GetTempByID(m_nActiveContainer).GetData(m_objWS.ID, objStart, objStop, true);
					objDT.TableName = objMS.ID.ToString();
					objDS.Tables.Add(objDT);
				}
			}
			else if (liMSCollection.Count > 0)
			{
				tsrowIndex = GetCTimeLine(objStart, objStop);
				foreach (CurveSettings cs in GetWCContainer(ActiveContainer).Curves)
				{
					// This branch iterates all curves of the container, not only those flagged
					// IsSeries.
					DataTable objDT = cs.LinkedMS.GetTempByID(m_nActiveContainer).GetInterpolatedData(tsrowIndex, m_objWS.ID, bIsCalculator);
					objDT.TableName = cs.Name;
					objDS.Tables.Add(objDT);
				}
			}
			return objDS;
		}

		/// <summary>
		/// Builds a wide table: a DateTime "Time" column plus one string column per live series
		/// curve, one row per merged timeline entry. A cell stays empty (DBNull) where that series
		/// has no sample at exactly that time. Values are formatted by the series unit's
		/// GetVisualValueString.
		/// </summary>
		public DataTable GetDataSetTable(DateTime objStart, DateTime objStop, string szNoData, Guid nContainer)
		{
			DataTable objResultTable = null;
			try
			{
				List<Int64> rowIndex = GetCTimeLine(objStart, objStop);
				List<string> columnNames = new List<string>();
				List<Dictionary<DateTime, string>> data = new List<Dictionary<DateTime, string>>();

				objResultTable = new DataTable();
				objResultTable.Columns.Add("Time", typeof(DateTime));

				foreach (CurveSettings objCS in this.GetWCContainer(nContainer).Curves)
				{
					if (objCS.IsSeries && !objCS.IsDisposed)
					{
						objResultTable.Columns.Add(objCS.Name, typeof(string));
						columnNames.Add(objCS.Name);

						// GetDataNoLoad is used, so only data already held for the container is
						// exported. The timeline itself may have loaded it.
						DataTable dt = objCS.LinkedMS.GetTempByID(nContainer).GetDataNoLoad(m_objWS.ID, objStart, objStop);
						var dtQuery = from r in dt.AsEnumerable()
									  where r.Field<DateTime>("Time") >= objStart && r.Field<DateTime>("Time") <= objStop
									  orderby r.Field<DateTime>("Time")
									  select new { time = r.Field<DateTime>("Time"), data = objCS.LinkedMS.Unit.GetVisualValueString(r.Field<double>("Data")) };

						// For duplicate timestamps within one series, the first value in time
						// order is kept and later ones are only written to the console.
						Dictionary<DateTime, string> columnData = new Dictionary<DateTime, string>();

						foreach (var resultRow in dtQuery.AsEnumerable())
						{
							DateTime time = resultRow.time;
							if (columnData.ContainsKey(time))
								Console.WriteLine(time.ToString());
							else
								columnData.Add(time, resultRow.data);
						}

						data.Add(columnData);
					}
				}
				foreach (long tslong in rowIndex)
				{
					// The FILETIME value is turned back into a DateTime and used as the dictionary
					// key, so a cell is filled only for an exact timestamp match.
					DateTime timestap = DateTime.FromFileTime(tslong);
					DataRow row = objResultTable.NewRow();
					row["Time"] = timestap;
					objResultTable.Rows.Add(row);
					for (int i = 0; i < data.Count; ++i)
					{
						Dictionary<DateTime, string> colData = data[i];
						if (colData.ContainsKey(timestap))
							row[columnNames[i]] = colData[timestap];
					}
				}
			}
			catch (ErrorException)
			{
				throw;
			}
			catch (Exception objEx)
			{
				SysMessage objMsg = new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, objEx.Message);
				throw new ErrorException(objMsg);
			}
			return objResultTable;
		}
		
		/// <summary>
		/// Export variant driven by ExportFormat. Times are formatted strings in one or two
		/// columns, captions follow the unit mode, and values go through BuildDisplayValue. It must
		/// run on a BackgroundWorker passed as sender. On cancellation it sets e.Cancel and returns
		/// null.
		/// </summary>
		public DataTable GetDataSetTable(DateTime objStart, DateTime objStop, string szNoData, Guid nContainer, ExportFormat objFormat, object sender, DoWorkEventArgs e)
		{
			DataTable objResultTable = null;
			try
			{
				List<Int64> rowIndex = GetCTimeLine(objStart, objStop);
				List<string> columnNames = new List<string>();
				List<Dictionary<DateTime, string>> data = new List<Dictionary<DateTime, string>>();

				objResultTable = new DataTable();
				// Column names stay fixed ("DateTime", or "Date" and "Time"); only the captions
				// are blanked when HideColHeader is set.
				if (objFormat.SingleDateTimeColumn)
				{
					DataColumn dc = objResultTable.Columns.Add("DateTime", typeof(string));
					if (!objFormat.HideColHeader)
						dc.Caption = ResPropLabels.laDateTime;
					else
						dc.Caption = string.Empty;
				}
				else
				{
					DataColumn dc = objResultTable.Columns.Add("Date", typeof(string));
					if (!objFormat.HideColHeader)
						dc.Caption = ResPropLabels.laDate;
					else
						dc.Caption = string.Empty;
					
					dc = objResultTable.Columns.Add("Time", typeof(string));
					if (!objFormat.HideColHeader)
						dc.Caption = ResPropLabels.laTime;
					else
						dc.Caption = string.Empty;
				}

				foreach (CurveSettings objCS in this.GetWCContainer(nContainer).Curves)
				{
					// Cancellation is polled per curve, per source row and per output row.
					if ((sender as BackgroundWorker).CancellationPending)
					{
						e.Cancel = true;
						return null;
					}

					if (objCS.IsSeries && !objCS.IsDisposed)
					{
						DataColumn dc = objResultTable.Columns.Add(objCS.Name, typeof(string));
						if (!objFormat.HideColHeader)
						{
							// BestFit captions show the base unit of the series' unit category,
							// and MSDefault captions show the series display unit. For any other
							// UnitType the caption keeps its default, the column name.
							switch (objFormat.UnitType)
							{
								case UnitType.BestFit:
									NUnitCategory objNUC = new NUnitCategory(objCS.LinkedMS.Unit.Category);
									NUnit objNUinit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetBaseUnit(objNUC);
									dc.Caption = string.Format("{0} [{1}]", objCS.LinkedMS.Name, objNUinit.DisplayUnit);
									break;
								case UnitType.MSDefault:
									dc.Caption = string.Format("{0} [{1}]", objCS.LinkedMS.Name, objCS.LinkedMS.Unit.DisplayUnit);
									break;
							}
						}
						else
							dc.Caption = string.Empty;

						columnNames.Add(objCS.Name);

						DataTable dt = objCS.LinkedMS.GetTempByID(nContainer).GetDataNoLoad(m_objWS.ID, objStart, objStop);
						Dictionary<DateTime, string> columnData = new Dictionary<DateTime, string>();
						// MSDefault converts each value with the unit's GetVisualValue, while
						// BestFit passes the stored Data value unchanged to BuildDisplayValue. A
						// UnitType matching neither case leaves the column empty.
						switch (objFormat.UnitType)
						{
							// calc visual value
							case UnitType.MSDefault:
								var dtQueryVisual = from r in dt.AsEnumerable()
								             where r.Field<DateTime>("Time") >= objStart && r.Field<DateTime>("Time") <= objStop
								             orderby r.Field<DateTime>("Time")
											 select new { time = r.Field<DateTime>("Time"), data = objCS.LinkedMS.Unit.GetVisualValue(r.Field<double>("Data")) };

								foreach (var resultRow in dtQueryVisual.AsEnumerable())
								{
									if ((sender as BackgroundWorker).CancellationPending)
									{
										e.Cancel = true;
										return null;
									}

									DateTime time = resultRow.time;
									if (columnData.ContainsKey(time))
										Console.WriteLine(time.ToString());
									else
										columnData.Add(time, objFormat.BuildDisplayValue(resultRow.data));
								}
								break;
							// take original value
							case UnitType.BestFit:
								var dtQuery = from r in dt.AsEnumerable()
											  where r.Field<DateTime>("Time") >= objStart && r.Field<DateTime>("Time") <= objStop
											  orderby r.Field<DateTime>("Time")
											  select new { time = r.Field<DateTime>("Time"), data = r.Field<double>("Data") };

								foreach (var resultRow in dtQuery.AsEnumerable())
								{
									if ((sender as BackgroundWorker).CancellationPending)
									{
										e.Cancel = true;
										return null;
									}

									DateTime time = resultRow.time;
									if (columnData.ContainsKey(time))
										Console.WriteLine(time.ToString());
									else
										columnData.Add(time, objFormat.BuildDisplayValue(resultRow.data));
								}
								break;
						}

						data.Add(columnData);
					}
				}
				foreach (long tslong in rowIndex)
				{
					if ((sender as BackgroundWorker).CancellationPending)
					{
						e.Cancel = true;
						return null;
					}

					if (objFormat.SingleDateTimeColumn)
					{
						DateTime timestap = DateTime.FromFileTime(tslong);
						DataRow row = objResultTable.NewRow();
						// The combined pattern is the date format, a space, then the time format.
						row["DateTime"] = timestap.ToString(string.Format("{0} {1}", objFormat.DateString, objFormat.TimeString));
						objResultTable.Rows.Add(row);
						for (int i = 0; i < data.Count; ++i)
						{
							Dictionary<DateTime, string> colData = data[i];
							if (colData.ContainsKey(timestap))
								row[columnNames[i]] = colData[timestap];
						}
					}
					else
					{
						DateTime timestap = DateTime.FromFileTime(tslong);
						DataRow row = objResultTable.NewRow();
						row["Date"] = timestap.ToString(objFormat.DateString);
						row["Time"] = timestap.ToString(objFormat.TimeString);
						objResultTable.Rows.Add(row);
						for (int i = 0; i < data.Count; ++i)
						{
							Dictionary<DateTime, string> colData = data[i];
							if (colData.ContainsKey(timestap))
								row[columnNames[i]] = colData[timestap];
						}
					}
				}
			}
			catch (ErrorException)
			{
				throw;
			}
			catch (Exception objEx)
			{
				SysMessage objMsg = new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, objEx.Message);
				throw new ErrorException(objMsg);
			}
			return objResultTable;
		}

		/// <summary>
		/// Counts only IsSeries curves. For example, curves [series A, non-series X, series B] give
		/// 1 for B's ID. Returns -1 when no series matches.
		/// </summary>
		public int GetTableIndexByMSId(int nId)
		{
			int i = 0;
			foreach (CurveSettings objCS in GetWCContainer(ActiveContainer).Curves)
				if (objCS.IsSeries)
				{
					if (objCS.LinkedMS.ID == nId) return i;
					++i;
				}

			return -1;
		}
		
		/// Removes a series from a dataSet
		public void RemoveSeries(MeasurementSeries objMS, string szColumnName, bool DoSaveData, bool DoUnload)
		{
			try
			{
				if (m_IsDisposed)
					return;

				MeasurementSeries objSearchMS = null;
				CurveSettings objLinkedCS = null;
				foreach (CurveSettings objCS in this.GetWCContainer(m_nActiveContainer).Curves)
				{
					if (objCS.IsSeries)
					{
						// The break after Remove is required; changing Curves while foreach
						// continues over it would throw.
						if (objCS.LinkedMS == objMS || objCS.Name == szColumnName)
						{
							objSearchMS = objCS.LinkedMS;
							objCS.IsDisposed = true;
							objLinkedCS = objCS;
							if (DoSaveData)
								objSearchMS.vSave(WorkSpace.ID);
							// Runs before the curve leaves the container, so the linked-curve
							// count still includes it; that is why m_vRemoveIDFromMSCollection
							// tests for exactly 1.
							m_vRemoveIDFromMSCollection(objSearchMS.ID);
							if(DoUnload)
								objSearchMS.vUnloadData(m_objWS.ID);
							this.GetWCContainer(ActiveContainer).Curves.Remove(objCS);
							break;
						}
					}
				}
				if (objSearchMS != null) 
				{
					MSItemsChanged_EventArgs objEA = new MSItemsChanged_EventArgs(objLinkedCS, "remove");
					objEA.ColumnName = objLinkedCS.Name;
					objEA.ContainerID = ActiveContainer;

					Notify_MSItemsChanged(this, objEA);
					Notify_ComponentsChanged(this);
				}

				WorkSpace.vRemoveCurve(objLinkedCS, m_nActiveContainer);

				// Undo entries for this workspace, container and series are dropped, so an undo
				// cannot restore a curve that has been removed.
				if (objLinkedCS != null && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
				{
					UndoIDContainer objID = new UndoIDContainer();
					objID.WorkspaceID = WorkSpace.ID;
					objID.ContainerID = m_nActiveContainer;
					objID.MSID = objLinkedCS.LinkedMS.ID;

					ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.Notify_RemoveUndoItems(this, UndoClearTyp.curve, objID);
				}

				// Resetting to MinValue/MaxValue recreates the open selection that makes the next
				// AddSeries show the time-range dialog.
				if (GetWCContainer(m_nActiveContainer) == null || GetWCContainer(m_nActiveContainer).Curves.Count == 0)
				{
					if (m_objWS != null)
					{
						SelectedStart = DateTime.MinValue;
						SelectedStop = DateTime.MaxValue;
					}
					m_objRootMP = null;
				}
			}
			catch(ErrorException objEx)
			{
				throw objEx;
			}
			catch(Exception objEx)
			{
				SysMessage objMsg = new SysMessage(MsgLevel.error, MsgCategory.Workspace, MsgAccess.system, objEx.Message);
				throw new ErrorException(objMsg);
			}
		}

		// retrieving columns with MSName and Aliases for dataSet
		public DataTable GetElementsTable(Guid nContainer)
		{
			DataTable objRetTable = new DataTable();
			if (m_IsDisposed)
				return objRetTable;

			objRetTable.Columns.Add("colMS", System.Type.GetType("System.String"));
			objRetTable.Columns.Add("colAlias", System.Type.GetType("System.String"));

			WCContainer objWCC = this.GetWCContainer(nContainer);
			if (objWCC == null)			// no Joint -> closed file, still loaded in the memory
				return null;

			foreach (CurveSettings objCS in objWCC.Curves)
			{
				if (objCS.IsSeries)
				{
					DataRow tableRow = objRetTable.NewRow();


					tableRow["colMS"] = objCS.LinkedMS.Name;
					tableRow["colAlias"] = MSUtilities.GetAlias(objCS.LinkID);
					objRetTable.Rows.Add(tableRow);
				}
			}
			return objRetTable;
		}

		/// get the measurementseries of the active column in the loaded dataSet
		public MeasurementSeries GetMeasurementSeriesByAlias(string szAlias)
		{
			if (m_IsDisposed)
				return null;

			foreach(CurveSettings objCS in this.GetWCContainer(ActiveContainer).Curves)
			{
				if(objCS.IsSeries)
					if(MSUtilities.GetAlias(objCS.LinkID) == szAlias)
						return objCS.LinkedMS;
			}

			return null;
		}

		/// <summary>
		/// Returns null when disposed, when the active container is missing or when no series curve
		/// has that name.
		/// </summary>
		public MeasurementSeries GetMeasurementSeriesByColumnName(string szName)
		{
			if (m_IsDisposed)
				return null;

			WCContainer objCC = this.GetWCContainer(ActiveContainer);
			if (objCC == null)
				return null;

			foreach (CurveSettings objCS in objCC.Curves)
			{
				if (objCS.IsSeries)
					if (objCS.Name == szName)
						return objCS.LinkedMS;
			}

			return null;
		}
		
		/// Constructs a new unique column name for a new added serie. 
		/// Idea: if a column with the name already exists => looking for the unique name namelike = "rootmp@mpname(1) [unit]"
		/// pitted: measurementPoint objMS for reading the root measurementpoint
		public string GetCorrectColumnName(MeasurementSeries objMS)
		{
			bool bAlreadyExists = false;
			return m_szGetCorrectColumnName(objMS, out bAlreadyExists);
		}

		/// <summary>
		/// Starts from "root@name [unit]" and, while any curve in the active container already has
		/// that name, switches to "root@name(n) [unit]" with n counting up from 0. Example: "R@M
		/// [V]" taken gives "R@M(0) [V]", and if that is also taken, "R@M(1) [V]". Hashtable.Add
		/// throws on a repeated series ID, so each series may appear once in the container.
		/// </summary>
		private string m_szGetCorrectColumnName(MeasurementSeries objMS, out bool bAlreadyExists)
		{
			if (m_IsDisposed)
			{
				bAlreadyExists = false;
				return string.Empty;
			}

			string szColumnName = string.Format("{0}@{1} [{2}]", objMS.RootMP.Name, objMS.Name, objMS.Unit.DisplayUnit);

			short nReverseCount = 0;
			bAlreadyExists = false;
			bool bOk = false;
			List<string> liColumnNames = new List<string>();
			Hashtable objMSCollection = new System.Collections.Hashtable();
			foreach (CurveSettings objCS in this.GetWCContainer(m_nActiveContainer).Curves)
			{
				liColumnNames.Add(objCS.Name);
				objMSCollection.Add(objCS.LinkedMS.ID, objCS.Name);
			}

			// The scan restarts after every rename because the new name can clash with a curve
			// that was already checked.
			while (!bOk)	// looking for the unique name namelike = "rootmp@mpname(1) [unit]"
			{
				bOk = true;
				foreach (Int16 nKey in objMSCollection.Keys)
				{
					if ((string)objMSCollection[nKey] == szColumnName)
					{
						if (nKey == objMS.ID)
							bAlreadyExists = true;
						szColumnName = string.Format("{0}@{1}({2}) [{3}]", objMS.RootMP.Name, objMS.Name, nReverseCount++, objMS.Unit.DisplayUnit);
						bOk = false;
						break;
					}
				}
			}
			return szColumnName;
		}

		/// <summary>
		/// Series curves are checked for duplicates in the target container and added to it. The
		/// configuration is then written only for a non-negative ID, an active component and a
		/// curve whose IsChanged is set.
		/// </summary>
		private void m_vAddID2MSCollection(Int16 nMSID, CurveSettings objCS, Guid nContainer)
		{
			if (m_IsDisposed)
				return;
			if (objCS.IsSeries)
			{
				if (this.GetWCContainer(nContainer).CurveInContainer(nMSID))
				{
					SysMessage objMsg = new SysMessage(MsgLevel.warning, MsgCategory.Workspace, MsgAccess.user, ResMessages.erDublicateMSinContainer);
					throw new ErrorException(objMsg);
				}
				
				AddCS2Container(objCS, nContainer);
			}

			if (nMSID >= 0 && ActiveComponent != null && objCS.IsChanged)
				m_objWS.vWrite(m_objWS.ConfigAsXML());
		}

		/// <summary>
		/// The global link between root measurement point, workspace and series is removed only
		/// when this is the last curve for the series and the ID is non-negative. Callers must run
		/// it before removing the curve.
		/// </summary>
		private void m_vRemoveIDFromMSCollection(Int16 nMSID)
		{
			if (m_IsDisposed)
				return;
			if (NumLinkedCurves2MS(nMSID) == 1 && nMSID >= 0)
				ValdeFenAPI.GlobalAPI.vRemoveMSFromMSDataSetLink(RootMP, m_objWS.ID, nMSID);
		}

		/// Add the active WC (wc has UserControl implementation) to MSData(Set)Components in corresponding root project
		/// pitted: IWorkingComponent szType: UControl type - for Type of the component (depending on UControl class name)
		public void AddComponentToList(MSDataSetComponents szType, object obj, MeasurementPoint objMP, string szFrameName)
		{
			bool bWCExists = false;
			WCContainer objWCC = this.GetWCContainer(m_nActiveContainer);
			if (objWCC != null)
			{
				foreach (WorkspaceComponent AnyComponent in objWCC.Components)
				{
					if (szType == AnyComponent.Type)
					{
						AnyComponent.IWorkComp = obj;
						m_IActiveComponent = (IWorkingComponent)obj;
						bWCExists = true;
					}
				}
				if (!bWCExists)
				{
					WorkspaceComponent NewComponent = new WorkspaceComponent();
					NewComponent.Name = szFrameName;
					NewComponent.Type = szType;
					NewComponent.IWorkComp = obj;

					objWCC.Components.Add(NewComponent);
					if (m_objWS.RootMP == null)
						m_objWS.RootMP = objMP;
					
					((IWorkingComponent)obj).SetTag(NewComponent);		// setting component to the corresponding Key in the Hashtable

					m_IActiveComponent = (IWorkingComponent)obj;

					// The ID is read from the component after SetTag, so the stored ID matches
					// what the component reports.
					NewComponent.ID = m_IActiveComponent.ComponentID;

					m_objWS.vWrite(m_objWS.ConfigAsXML());

					Notify_ComponentsChanged(this);
				}
			}
		}

		/// <summary>
		/// A component ID already present in any container is only made active, and that
		/// container's ID is returned. Otherwise the target container is created if needed and the
		/// component is added and announced. This path does not write the workspace configuration.
		/// </summary>
		public Guid AddComponentToContainer(IWorkingComponent objCurWC, MeasurementPoint objMP, Guid nContainerID, string szFrameName)
		{
			Guid nConId;
			WorkspaceComponent nTempCurWc;

			//search if there are already a component with the same id
			if (this.GetWorkingComponentByID(objCurWC.ComponentID, out nConId, out nTempCurWc))
			{
				m_IActiveComponent = objCurWC;
				return nConId;
			}

			//get the corresponding container
			WCContainer objWCC = this.GetWCContainer(nContainerID);
			if (objWCC == null)
			{
				this.m_objWS.AddNewLinkContainer(nContainerID);
				objWCC = this.GetWCContainer(nContainerID);
			}

			// testing done, adding the new component to the container
			WorkspaceComponent objWC = new WorkspaceComponent();
			objWC.ID = objCurWC.ComponentID;
			objWC.Name = szFrameName;
			objWC.Type = objCurWC.Type;
			objWC.IWorkComp = objCurWC;
			objWCC.Components.Add(objWC);
			objCurWC.SetTag(objWC);

			if (this.m_objWS.RootMP == null)
				this.m_objWS.RootMP = objMP;

			m_IActiveComponent = objCurWC;
			Notify_ComponentsChanged(this);

			return objWCC.ID;
		}

		// search for container with the matching ID
		public WCContainer GetWCContainer(Guid nContainerID)
		{
			foreach (WCContainer objWCC in this.m_objWS.LinkContainer)
			{
				if (objWCC.ID == nContainerID)
					return objWCC;
			}

			return null;
		}

		// search for the working component in all containers
		public bool GetWorkingComponentByID(Guid nWCID, out Guid nContainerID, out WorkspaceComponent nCurComponent)
		{
			nContainerID = Guid.Empty;
			nCurComponent = null;
			if (m_objWS.LinkContainer == null)
				return false;
			foreach (WCContainer objWCC in this.m_objWS.LinkContainer)
			{
				foreach (WorkspaceComponent tempWC in objWCC.Components)
				{
					if (tempWC.ID == nWCID)
					{
						nContainerID = objWCC.ID;
						nCurComponent = tempWC;
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Checks every curve, not only series curves; returns null for a missing container.
		/// </summary>
		public CurveSettings GetCurveSettingsByID(Int16 nMSID, Guid nContainer)
		{
			WCContainer objWCC = this.GetWCContainer(nContainer);
			if (objWCC == null)
				return null;

			foreach (CurveSettings objTempCS in objWCC.Curves)
				if (objTempCS.LinkedMS.ID == nMSID)
					return objTempCS;
			return null;
		}

		/// <summary>
		/// Matches by LinkID truncated to short; if several curves match, the last one is removed.
		/// The removal events get the curve before it is disposed, so handlers can still read its
		/// name and settings.
		/// </summary>
		public bool RemoveCSFromContainer(Guid nContainerID, int nMSID)
		{
			bool bChanged = false;
			CurveSettings objTempCS = null;

			WCContainer objWCC = this.GetWCContainer(nContainerID);
			if (objWCC != null && objWCC.Curves.Count > 0)
			{
				foreach (CurveSettings objCS in objWCC.Curves)
				{
					if (objCS.LinkID == (short)nMSID)
					{
						objTempCS = objCS;
						bChanged = true;
					}
				}
				if (objTempCS != null)
					objWCC.Curves.Remove(objTempCS);
			}

			if (bChanged && this.NumLinkedCurves2MS((int)nMSID) == 0 && this.MSCollection.ContainsKey((short)nMSID))
				this.MSCollection.Remove((short)nMSID);

			if (bChanged)
			{
				MSItemsChanged_EventArgs objEA = new MSItemsChanged_EventArgs(objTempCS, "remove");
				objEA.ColumnName = objTempCS.Name;
				objEA.ContainerID = nContainerID;

				this.Notify_MSItemsChanged(this, objEA);
				this.Notify_ComponentsChanged(this);
				objTempCS.Dispose();
				objTempCS = null;
			}

			return bChanged;
		}

		/// <summary>
		/// Does nothing unless the root project is still active. Removes the component from every
		/// container, writing the configuration and notifying after each removal. A container left
		/// without components is unloaded and removed; objTempWCC keeps only the last one found.
		/// The data set disposes itself when the workspace has no components left.
		/// </summary>
		public void RemoveComponentFromContainer(IWorkingComponent objComponent)
		{
			// check of structure still exist
			if (ValdeFenAPI.GlobalAPI.IsProjectActive(m_objRootProject))
			{
				// find the container containing the component 
				WCContainer objTempWCC = null;

				foreach (WCContainer objWCC in this.m_objWS.LinkContainer)
				{
					List<WorkspaceComponent> liRemove = new List<WorkspaceComponent>();
					foreach (WorkspaceComponent tempWC in objWCC.Components)
						if (((IWorkingComponent)(tempWC.IWorkComp)).ComponentID == objComponent.ComponentID)
							liRemove.Add(tempWC);

					if (liRemove.Count > 0)
					{
						for (int i = 0; i < liRemove.Count; ++i)
						{
							objWCC.Components.Remove(liRemove[i]);

							WorkSpace.vWrite(m_objWS.ConfigAsXML());
							Notify_ComponentsChanged(this);
						}

						liRemove.Clear();
					}

					liRemove = null;

					if (objWCC.Components.Count == 0)
						objTempWCC = objWCC;
				}

				if (objTempWCC != null)
				{
					if (objTempWCC.Curves != null && objTempWCC.Curves.Count > 0)
					{
						foreach (CurveSettings objCS in objTempWCC.Curves)
						{
							MeasurementSeries ms = objCS.LinkedMS;
							if (ms == null)
								continue;
							// Each series in the dropped container loses its data and temporary
							// copy for this workspace and is marked unchanged, so no save prompt
							// refers to it later.
							ms.vUnloadData(WorkSpace.ID);
							ms.vRemoveTempMS(WorkSpace.ID);
							ms.DataChanged = false;
						}
					}

					m_objWS.LinkContainer.Remove(objTempWCC);

					WorkSpace.vWrite(m_objWS.ConfigAsXML());
				}

				if (m_objWS.NumComponents == 0)
					Dispose();
			}
		}

		/// <summary>
		/// Returns false when the container is missing or already holds a curve for the same
		/// series; otherwise it appends and returns true.
		/// </summary>
		private bool AddCS2Container(CurveSettings objCS, Guid nContainer)
		{
			WCContainer objWCC = this.GetWCContainer(nContainer);
			if (objWCC == null)
				return false;

			foreach (CurveSettings objTempCS in objWCC.Curves)
				if (objTempCS.LinkedMS.ID == objCS.LinkedMS.ID)
					return false;

			objWCC.Curves.Add(objCS);

			return true;
		}

		// checks to how many WC is the MS linked, could be more with the WorkspaceComponent Structure
		private short NumLinkedCurves2MS(int nMSID)
		{
			short nCount = 0;
			foreach (WCContainer objWCC in this.m_objWS.LinkContainer)
			{
				foreach (CurveSettings objCS in objWCC.Curves)
				{
					if (objCS.LinkedMS.ID == nMSID)
						nCount++;
				}
			}
			return nCount;
		}

		/// <summary>
		/// Returns string.Empty when disposed, when the container is missing or when no curve links
		/// the ID.
		/// </summary>
		public string GetColumnNameByMSID(Int16 nID, Guid nContainerID)
		{
			if (m_IsDisposed)
				return string.Empty;

			WCContainer objWCC = this.GetWCContainer(nContainerID);
			if (objWCC == null)
				return string.Empty;

			foreach (CurveSettings objCS in objWCC.Curves)
				if (objCS.LinkedMS.ID == nID)
					return objCS.Name;

			return string.Empty;
		}

		/// <summary>
		/// short.MinValue means "not found" or "disposed".
		/// </summary>
		public Int16 GetMSIDByColumnName(string szColumnName)
		{
			if (m_IsDisposed)
				return short.MinValue;
			foreach (CurveSettings objCS in this.GetWCContainer(m_nActiveContainer).Curves)
			{
				if (objCS.IsSeries)
					if (objCS.Name == szColumnName)
						return objCS.LinkID;
			}
			return short.MinValue;
		}

		/// <summary>
		/// Matches on the curve's LinkID within the active container's series curves.
		/// </summary>
		public MeasurementSeries GetMSByMSID(Int16 nMSID)
		{
			if (m_IsDisposed)
				return null;
			foreach (CurveSettings objCS in this.GetWCContainer(m_nActiveContainer).Curves)
			{
				if (objCS.IsSeries)
					if (objCS.LinkID == nMSID)
						return objCS.LinkedMS;
			}
			return null;
		}

		/// <summary>
		/// Cached in m_objMinTime. When the timeline is not extended, it returns the latest of the
		/// series start times (the span all series share). When extended, it returns the earliest.
		/// Example: series starting at t5 and t8 give t8 and t5 respectively. With no data in the
		/// extended mode the result stays MaxValue and is recomputed next time.
		/// </summary>
		public DateTime GetMinDataSetDate()
		{
			DateTime dGetMinDataSetDate = m_objMinTime;
			if (dGetMinDataSetDate == DateTime.MaxValue)
			{
				if (!m_objWS.IsExtendTimeLine)
				{
					dGetMinDataSetDate = DateTime.MinValue;
					foreach (MeasurementSeries objMS in this.GetListOfMsSeries())
					{
						DataTable dt = objMS.GetData(m_objWS.ID, SelectedStart, SelectedStop, false);
						if (dt.Rows.Count != 0)
						{
							var minQuery = (from r in dt.AsEnumerable()
											select r.Field<DateTime>("Time")).Min();
							if (minQuery > dGetMinDataSetDate)
								dGetMinDataSetDate = minQuery;
						}
					}
				}
				else
				{
					foreach (MeasurementSeries objMS in this.GetListOfMsSeries())
					{
						DataTable dt = objMS.GetData(m_objWS.ID, SelectedStart, SelectedStop, false);
						if (dt.Rows.Count != 0)
						{
							var minQuery = (from r in dt.AsEnumerable()
											select r.Field<DateTime>("Time")).Min();
							if (minQuery < dGetMinDataSetDate)
								dGetMinDataSetDate = minQuery;
						}
					}
				}
				m_objMinTime = dGetMinDataSetDate;
			}

			return dGetMinDataSetDate;
		}

		/// <summary>
		/// Mirrors GetMinDataSetDate. The earliest series end applies when the timeline is not
		/// extended, the latest when it is. Example: ends t20 and t30 give t20 and t30. With no
		/// data in the extended mode the result stays MinValue, so the next call scans again.
		/// </summary>
		public DateTime GetMaxDataSetDate()
		{
			DateTime dGetMaxDataSetDate = m_objMaxTime;
			if (dGetMaxDataSetDate == DateTime.MinValue)
			{
				if (!m_objWS.IsExtendTimeLine)
				{
					dGetMaxDataSetDate = DateTime.MaxValue;
					foreach (MeasurementSeries objMS in this.GetListOfMsSeries())
					{
						DataTable dt = objMS.GetData(m_objWS.ID, SelectedStart, SelectedStop, false);
						if (dt.Rows.Count != 0)
						{
							var maxQuery = (from r in dt.AsEnumerable()
											select r.Field<DateTime>("Time")).Max();
							if (maxQuery < dGetMaxDataSetDate)
								dGetMaxDataSetDate = maxQuery;
						}
					}
				}
				else
				{
					foreach (MeasurementSeries objMS in this.GetListOfMsSeries())
					{
						DataTable dt = objMS.GetData(m_objWS.ID, SelectedStart, SelectedStop, false);
						if (dt.Rows.Count != 0)
						{
							var maxQuery = (from r in dt.AsEnumerable()
											select r.Field<DateTime>("Time")).Max();
							if (maxQuery > dGetMaxDataSetDate)
								dGetMaxDataSetDate = maxQuery;
						}
					}
				}
				m_objMaxTime = dGetMaxDataSetDate;
			}

			return dGetMaxDataSetDate;
		}

		// Reload of dataSet by refactoring timeselection
		public void ReloadMSDataSet(DateTime objSelectedStart, DateTime objSelectedStop)
		{
			WCContainer objWCC = this.GetWCContainer(m_nActiveContainer);
			if (objWCC == null)
				return;

			ValdeFenAPI.GlobalAPI.Notify_SaveMS(this, this, false);
			SelectedStart = DisplayStart = objSelectedStart;
			SelectedStop = DisplayStop = objSelectedStop;

			foreach (CurveSettings objCS in GetWCContainer(m_nActiveContainer).Curves)
			{
				objCS.LinkedMS.SelectedStart = objSelectedStart;
				objCS.LinkedMS.SelectedStop = objSelectedStop;
				objCS.LinkedMS.vUnloadData(m_objWS.ID);
			}

			MSItemsChanged_EventArgs objEA = new MSItemsChanged_EventArgs(null, "Reload");
			objEA.ContainerID = m_nActiveContainer;

			Notify_MSItemsChanged(this, objEA);
		}
		#region NotifyLinks
		public void Notify_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
		{
			try
			{
				if (Event_MSItemsChanged != null)
					Event_MSItemsChanged(sender, e);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, ResMessages.erNotifyMSItemsChanged, objEx));
			}
		}
		public void Notify_ComponentsChanged(object sender)
		{
			try
			{
				if (Event_MSDataSetComponentsChanged != null)
					Event_MSDataSetComponentsChanged(sender);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, ResMessages.erNotifyComponentsChanged, objEx));
			}
		}
		/// Informs ws components about a single datavalue change
		public void Notify_MSDataValueChanged(object sender, ChangedDataValues objChangedValue)
		{
			try
			{
				// The series is looked up by LinkID in the active container only.
				MeasurementSeries objMS = GetMSByMSID((short)objChangedValue.MSID);
				if (objMS.Type == MeasurmentSeriesContainer.Report || objMS.Type == MeasurmentSeriesContainer.LimitCurve)
				{
					if (!objMS.HasTemp4MSDataSet(WorkSpace.ID))
						objMS.CreateTempMS(WorkSpace.ID);
					objMS = objMS.GetTempByID(WorkSpace.ID);
					objMS.vWriteDataValue2InternalTable(objChangedValue.DateTimeStamp, objChangedValue.NewValue, WorkSpace.ID);
					m_cChangedValues.Add(objChangedValue);
				}
				else if (objMS.Type == MeasurmentSeriesContainer.SaveCopy)
				{
					if (!objMS.HasTemp4MSDataSet(WorkSpace.ID) && ValdeFenAPI.GlobalAPI.UserSettings.AllowAutoSaveOnMSUpdate)
					{
						objMS.WriteDataValue2Source(objChangedValue.DateTimeStamp, objChangedValue.NewValue, objChangedValue.LastValue);
						objChangedValue.IsSaved = true;
					}
					else
					{
						if (!objMS.HasTemp4MSDataSet(WorkSpace.ID))
							objMS.CreateTempMS(WorkSpace.ID);
						objMS = objMS.GetTempByID(WorkSpace.ID);
						objMS.DataChanged = true;
					}
					objMS.vWriteDataValue2InternalTable(objChangedValue.DateTimeStamp, objChangedValue.NewValue, this.m_objWS.ID);
					m_cChangedValues.Add(objChangedValue);
				}

				if (this.Event_MSDataValueChanged != null)
					Event_MSDataValueChanged(sender, objChangedValue);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, ResMessages.erMSDataValueChanged, objEx));
			}
		}

		/// <summary>
		/// Subscribers run first. For a shift, each change whose LogId still equals
		/// Config.TempChangedValue gets a new change-log entry, one call per such change, and that
		/// ID is applied through SetLogId for its root measurement point.
		/// </summary>
		public void Notify_DataValuesChanged(object sender, DataValuesChanged_EventArgs e)
		{
			try
			{
				if (Event_DataValuesChanged != null)
					Event_DataValuesChanged(sender, e);

				if (e.Operation == EventOperation.Shift)
				{
					foreach (ChangedDataValues objCV in e.Changes)
						if (objCV.LogId == Config.TempChangedValue)
						{
							int nID = ValdeFenAPI.GlobalAPI.AddChangeLog(objCV.RootMP, e.Comment);
							e.SetLogId(objCV.RootMP.ID, nID);
						}
				}
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, ResMessages.erMSDataValueChanged, objEx));
			}
		}

		/// <summary>
		/// Exceptions from subscribers are reported with the statistic error text.
		/// </summary>
		public void Notify_StatisticUpdate(object sender)
		{
			try
			{
				if (Event_StatisticUpdate != null)
					this.Event_StatisticUpdate(sender);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, ResMessages.erStatisticUpdate, objEx));
			}
		}
		/// <summary>
		/// Exceptions from subscribers are reported with the calculator error text.
		/// </summary>
		public void Notify_UpdateCalculator(object sender)
		{
			try
			{
				if (Event_CalculatorUpdate != null)
					this.Event_CalculatorUpdate(sender);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.MSDataSet, MsgAccess.system, ResMessages.erCalculatorUpdate, objEx));
			}
		}

		/// Informs ws components about an axis range change
		public void Notify_AxisRangeChanged(object sender, CurveSettings objCS, AxisValues nAxisValue, double fNewValue)
		{
			try
			{
				if (Event_AxisRangeChanged != null)
					Event_AxisRangeChanged(sender, objCS, nAxisValue, fNewValue);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.Workspace, MsgAccess.system, ResMessages.erAxisUpdate, objEx));
			}
		}
		/// Informs ws components about a pane change
		public void Notify_AddGraphPane(object sender)
		{
			try
			{
				if (Event_AddGraphPane != null)
					Event_AddGraphPane(sender);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.Workspace, MsgAccess.system, ResMessages.erAxisUpdate, objEx));
			}
		}
		/// Informs ws components about a pane change
		public void Notify_RemovePane(object sender)
		{
			try
			{
				if (Event_RemoveGraphPane != null)
					Event_RemoveGraphPane(sender);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.Workspace, MsgAccess.system, ResMessages.erAxisUpdate, objEx));
			}
		}
		/// Informs ws components that the dataSet is about to close
		public void Notify_PrepareClose(object sender)
		{
			try
			{
				if (Event_PrepareClose != null)
					Event_PrepareClose(sender);
			}
			catch (ErrorException objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch (Exception objEx)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.error, MsgCategory.Workspace, MsgAccess.system, ResMessages.erAxisUpdate, objEx));
			}
		}
		#endregion
		/// Replaces a measurement series by a saved copy with a new name
		public void vReplaceMSByCopy(MeasurementSeries objMS, string szNewName)
		{
			ValdeFenAPI objNSAPI = ValdeFenAPI.GlobalAPI;
			MeasurementSeries objMSTemp = objMS.GetTempByID(WorkSpace.ID);

			if (szNewName != string.Empty)
			{
				MeasurementSeries objNewMS = null;
				objNSAPI.vCopyOrMoveMS(
					WorkSpace.ID,
					objMS,
					this.m_objRootMP,
					MeasurmentSeriesContainer.SaveCopy,
					false,
					out objNewMS);

				if (objNewMS != null)
				{
					objNewMS.Name = szNewName.Trim();
					objNewMS.Type = MeasurmentSeriesContainer.SaveCopy;
					objNewMS.ConfigChanged = true;
					if (objMS.CalculationFormula != string.Empty)
					{
						// The left side of the formula becomes the new name. For example, "A=B*2"
						// renamed to "C" becomes "C=B*2"; a formula without '=' becomes just the
						// name.
						string[] szFormulaHalfs = objMSTemp.CalculationFormula.Split('=');
						if (szFormulaHalfs.Count() > 1)
							objNewMS.CalculationFormula = objNewMS.Name + "=" + szFormulaHalfs[1];
						else
							objNewMS.CalculationFormula = objNewMS.Name;
					}

					// ReplaceMSBy
					if (objMS.ID < 0)
					{
						RemoveSeries(objMS, GetColumnNameByMSID(objMS.ID, ActiveContainer), false, true);
						vRemoveAllChangesOfMSId(objMS.ID);
					}
					AddSeries(objNewMS, true, null, ActiveContainer);
					// The original is unloaded for this workspace and for Guid.Empty, then its
					// change status is queried again.
					objMS.vUnloadData(m_objWS.ID);
					objMS.vUnloadData(Guid.Empty);
					objMS.GetChangeStatus(m_objWS.ID);

					objNewMS.vSave(m_objWS.ID);
					objNewMS.vUnloadData(m_objWS.ID);
					vRemoveAllChangesOfMSId(objNewMS.ID);

					ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");
				}
			}
		}

		/// <summary>
		/// Re-targets recorded changes from one series ID to another.
		/// </summary>
		private void m_vReplaceMSIdOfAllChanges(Int16 nOriginalID, Int16 nNewID)
		{
			foreach (ChangedDataValues objCV in m_cChangedValues)
				if (objCV.MSID == nOriginalID)
					objCV.MSID = nNewID;
		}

		/// <summary>
		/// Iterates backwards so RemoveAt does not shift entries that are still to be checked.
		/// </summary>
		public void vRemoveAllChangesOfMSId(Int16 nID)
		{
			for(int i = m_cChangedValues.Count - 1; i >= 0; --i)
				if (m_cChangedValues.ElementAt(i).MSID == nID)
					m_cChangedValues.RemoveAt(i);
		}

		#region Period alignment
		/// <summary>
		/// Aligns every data series in the active container to periods of nTimeFactor minutes.
		/// Before each change the current data is saved to "{action}_{MSID}_Undo.xml" and after it
		/// the result to "..._Redo.xml", both in the temp directory. Both snapshots are linked in
		/// one undo action. Requires ActiveComponent to be set. Example: nTimeFactor 15 gives dTmin
		/// and Samplerate 900 seconds.
		/// </summary>
		public void AdaptEventDataByTime(int nTimeFactor)
		{
			// Undo
			UndoAction objUndoAction = new UndoAction(UndoType.PeriodAlignment);
			objUndoAction.IDContainer.WorkspaceID = WorkSpace.ID;
			objUndoAction.IDContainer.ContainerID = ActiveContainer;
			objUndoAction.IDContainer.WSCID = ActiveComponent.ComponentID;
			XElement objUndoXML = objUndoAction.ToXMLConfig();

			foreach (CurveSettings curSet in GetWCContainer(ActiveContainer).Curves)
			{
				DateTime realStart = GetRealStart(curSet.LinkedMS, nTimeFactor);

				// Non-data series are skipped with a warning. So is a series whose aligned start,
				// or that start plus one period, lies after its stop; that case only produces a
				// notification.
				if (curSet.LinkedMS.DataType != MSDataType.data)
				{
					SysMessage objMessage = new SysMessage(MsgLevel.warning, MsgCategory.Data, MsgAccess.system, ResMessages.faTypePeriodAlignment);
					ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
					continue;
				}
				else if (realStart > curSet.LinkedMS.Stop || realStart.AddMinutes(nTimeFactor) > curSet.LinkedMS.Stop)
				{
					SysMessage objMessage = new SysMessage(MsgLevel.notification, MsgCategory.Data, MsgAccess.system, ResMessages.inNoDataPeriodAlignment);
					ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
					continue;
				}

				// Undo				
				DateTime objUndoStart = curSet.LinkedMS.SelectedStart;
				DateTime objUndoStop = curSet.LinkedMS.SelectedStop;
				DataTable objUndoDataTable = curSet.LinkedMS.GetDataNoLoad(WorkSpace.ID, SelectedStart, SelectedStop);

				XElement objUndoSeriesLink = UndoAction.GetSeriesLink();
				objUndoSeriesLink.Attribute("MSID").Value = curSet.LinkedMS.ID.ToString();
				objUndoSeriesLink.Attribute("Start").Value = objUndoStart.ToString(Config.DateTimeFormatInfo);
				objUndoSeriesLink.Attribute("Stop").Value = objUndoStop.ToString(Config.DateTimeFormatInfo);

				string szUndoFileName = string.Format("{0}_{1}_Undo.xml", objUndoAction.ID.ToString(), curSet.LinkedMS.ID.ToString());
				szUndoFileName = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, szUndoFileName);
				objUndoSeriesLink.Attribute("DataLink").Value = szUndoFileName;

				UndoAction.CreateTempDataObject(objUndoDataTable, szUndoFileName, curSet.LinkedMS.ID);
				objUndoXML.Element("LastConfig").Element("MSSeriesLinks").Add(objUndoSeriesLink);

				// Do
				curSet.LinkedMS.CreateTempMS(m_objWS.ID, curSet.LinkedMS);
				MeasurementSeries objMS = curSet.LinkedMS.GetTempByID(m_objWS.ID);
				objMS.CalcPeriodAlignment(realStart, objMS.Stop, nTimeFactor, m_objWS.ID);
				objMS.DataChanged = true;
				objMS.dTmin = nTimeFactor * 60d;

				// Redo
				XElement objRedoSeriesLink = UndoAction.GetSeriesLink();
				objRedoSeriesLink.Attribute("MSID").Value = curSet.LinkedMS.ID.ToString();
				objRedoSeriesLink.Attribute("Start").Value = objMS.Start.ToString(Config.DateTimeFormatInfo);
				objRedoSeriesLink.Attribute("Stop").Value = objMS.Stop.ToString(Config.DateTimeFormatInfo);
				objRedoSeriesLink.Attribute("Samplerate").Value = (nTimeFactor * 60d).ToMeasurementValueString();

				DataTable objRedoDataTable = objMS.GetData(WorkSpace.ID, objMS.Start, objMS.Stop, true);
				szUndoFileName = string.Empty;
				szUndoFileName = string.Format("{0}_{1}_Redo.xml", objUndoAction.ID.ToString(), curSet.LinkedMS.ID.ToString());
				szUndoFileName = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, szUndoFileName);
				objRedoSeriesLink.Attribute("DataLink").Value = szUndoFileName;

				UndoAction.CreateTempDataObject(objRedoDataTable, szUndoFileName, objMS.ID);
				objUndoXML.Element("CurrentConfig").Element("MSSeriesLinks").Add(objRedoSeriesLink);

				objUndoDataTable.Clear();
				objUndoDataTable.Dispose();
				objUndoDataTable = null;

				objRedoDataTable.Clear();
				objRedoDataTable.Dispose();
				objRedoDataTable = null;
			}

			// Setting the cached extents directly makes GetMin/MaxDataSetDate return the selection
			// without rescanning.
			m_objMinTime = SelectedStart;
			m_objMaxTime = SelectedStop;

			// IsReload is set only while the undo action and axis update are announced; DoWork
			// checks the same flag to accept an already present series.
			WorkSpace.IsReload = true;

			ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
			ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate (ActiveComponent, SelectedStart, SelectedStop);

			WorkSpace.IsReload = false;
		}
		#endregion Period alignment
		/// <summary>
		/// Moves forward minute by minute from the series start until the minute is 0 or a multiple
		/// of nTimeFactor, for at most 61 steps; seconds are kept. Example: 10:07 with factor 15
		/// gives 10:15.
		/// </summary>
		private DateTime GetRealStart(MeasurementSeries objMS, int nTimeFactor)
		{
			DateTime objStart = objMS.Start;
			int count = 61;
			while (objStart.Minute != 0 && objStart.Minute % nTimeFactor != 0 && count-- > 0)
				objStart = objStart.AddMinutes(1);

			return objStart;
		}

		/// <summary>
		/// Days from the given weekday to the next Monday; Monday itself gives 7 and any value
		/// outside the enum gives 0.
		/// </summary>
		private int DaysUntilNextWeek(DayOfWeek nDayOfWeek)
		{
			switch(nDayOfWeek)
			{
				case DayOfWeek.Monday:
					return 7;
				case DayOfWeek.Tuesday:
					return 6;
				case DayOfWeek.Wednesday:
					return 5;
				case DayOfWeek.Thursday:
					return 4;
				case DayOfWeek.Friday:
					return 3;
				case DayOfWeek.Saturday:
					return 2;
				case DayOfWeek.Sunday:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Combines the IDs of recorded changes that belong to series in the active container with
		/// the series whose change status is neither noChanged nor acceptRemoving. For each series
		/// found only by status, a ChangedDataValues entry is appended, so later calls find it
		/// through the join. Returns null when the active container is missing.
		/// </summary>
		public List<int> GetListOfChangedMS()
		{
			List<int> liChangedMS;

			List<MeasurementSeries> liMSCollection = this.GetListOfMsSeries();
			IEnumerable<int> query =
				from cv in m_cChangedValues join cs in liMSCollection on cv.MSID equals cs.ID select cv.MSID;
			liChangedMS = query.Distinct().ToList();

			WCContainer objWCC = this.GetWCContainer(m_nActiveContainer);
			if (objWCC == null)
				return null;

			MeasurementSeries objMS;
			foreach (CurveSettings objCS in objWCC.Curves)
			{
				objMS = objCS.LinkedMS;
				if (objCS.LinkedMS.GetChangeStatus(this.m_objWS.ID) != ItemChangeStatus.noChanged 
					&& !liChangedMS.Contains(objMS.ID) 
					&& objCS.LinkedMS.GetChangeStatus(this.m_objWS.ID) != ItemChangeStatus.acceptRemoving)
				{
					liChangedMS.Add((int)objMS.ID);
					ChangedDataValues objChangeDataValue = new ChangedDataValues(objMS);
					m_cChangedValues.Add(objChangeDataValue);
				}
			}
			
			return liChangedMS;
		}

		#region Properties
		
		/// <summary>
		/// Builds a new Hashtable of series ID to series on every call, so changes to the returned
		/// table do not affect the containers.
		/// </summary>
		private Hashtable GetMSCollection()
		{
			Hashtable objMSCollection = new Hashtable();

			WCContainer objWCC = this.GetWCContainer(ActiveContainer);
			if (objWCC == null)
				return objMSCollection;

			foreach (CurveSettings objCS in objWCC.Curves)
				if (objCS != null && objCS.LinkedMS != null)
					objMSCollection.Add(objCS.LinkedMS.ID, objCS.LinkedMS);
			return objMSCollection;
		}

		/// Returns the root projects
		public Project RootProject
		{
			get { return m_objRootProject; }
			set { m_objRootProject = value; }
		}

		/// Returns the root Measurementpoint
		public MeasurementPoint RootMP
		{
			get { return m_objRootMP; }
			set { m_objRootMP = value; }
		}

		/// Returns the number of MS
		public int NumElements
		{
			// Counts curves with a linked series in the active container, rebuilding the table on
			// each read.
			get { return this.GetMSCollection().Count; }
		}

		///retuns the hashtable
		public Hashtable MSCollection
		{
			get
			{
				return GetMSCollection();
			}
		}

		public Int16 TempMSID
		{
			get { return this.m_nTempMSId; }
			set { m_nTempMSId = value; }
		}

		/// Returns the Dispose bool variable
		public bool IsDisposed
		{
			get { return this.m_IsDisposed; }
		}

		/// Returns the handling Worksapce
		public Workspace WorkSpace
		{
			get { return this.m_objWS; }
		}

		/// <summary>
		/// Returns the live list, not a copy; it is null after Dispose.
		/// </summary>
		public List<ChangedDataValues> ChangedValues
		{
			get { return this.m_cChangedValues; }
		}

		public bool StatisticOutOfDate
		{
			get { return this.m_bStatisticOutOfDate; }
			set { this.m_bStatisticOutOfDate = value; }
		}

		public bool CalculatorOutOfDate
		{
			get { return this.m_bCalculatorOutOfDate; }
			set { this.m_bCalculatorOutOfDate = value; }
		}

		public XElement CalcConfig
		{
			get { return this.m_xCalcConfig; }
			set { this.m_xCalcConfig = value; }
		}

		/// Returns or sets the active component
		public IWorkingComponent ActiveComponent
		{
			get { return m_IActiveComponent; }
			set { m_IActiveComponent = value; }
		}

		/// Returns the active component
		public WorkspaceComponent ActiveWorkspaceComponent
		{
			// Finds the component by reference equality with the active IWorkingComponent,
			// searching all containers; null if none matches.
			get 
			{
				foreach (WCContainer objWCC in this.m_objWS.LinkContainer)
				{
					foreach(WorkspaceComponent objWC in objWCC.Components)
						if (objWC.IWorkComp == m_IActiveComponent)
							return objWC;
				}
				return null; 
			}
		}

		public Guid ActiveContainer
		{
			get { return m_nActiveContainer; }
			set { m_nActiveContainer = value; }
		}

		/// Get or sets the flag for reportgeneration
		public bool IsReportGeneration
		{
			get { return m_bIsReportGeneration; }
			set { m_bIsReportGeneration = value; }
		}

		public bool IsAnyDataChanged
		{
			get 
			{
				// GetListOfChangedMS runs up to twice here, and each run may append entries to
				// ChangedValues.
				if ((this.GetListOfChangedMS() != null) && this.GetListOfChangedMS().Count > 0)
					return true;
				return false; 
			}
		}

		/// Get or set the new display start for the workspace
		public DateTime DisplayStart
		{
			// Display and selection bounds live on the workspace; these properties only forward to
			// it.
			get { return this.m_objWS.DisplayStart; }
			set { this.m_objWS.DisplayStart = value; }
		}

		/// Get or set the new display stop for the workspace
		public DateTime DisplayStop
		{
			get { return this.m_objWS.DisplayStop; }
			set { this.m_objWS.DisplayStop = value; }
		}

		/// Get or set the new selected start for the workspace
		public DateTime SelectedStart
		{
			get { return this.m_objWS.SelectedStart; }
			set { this.m_objWS.SelectedStart = value; }
		}

		/// Get or set the new selected stop for the workspace
		public DateTime SelectedStop
		{
			get { return this.m_objWS.SelectedStop; }
			set { this.m_objWS.SelectedStop = value; }
		}

		public bool IsRuleActive
		{
			get { return m_bIsRuleActive; }
			set { m_bIsRuleActive = value; }
		}

		public bool IsSelectionActive
		{
			get { return m_bIsSelectionActive; }
			set { m_bIsSelectionActive = value; }
		}
		#endregion Properties
	}
}
