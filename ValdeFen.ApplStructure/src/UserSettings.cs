/*
 * Holds one user's preferences as plain properties plus a set of on/off flags kept in a private
 * dictionary. Flags are written through setFlagValue and read back through getFlagValue, which
 * every flag property below wraps, so a flag that was never set reads as false. FlagTags gives
 * each flag's XML element name. Dispose empties the four collection properties and leaves the
 * scalar values and flags as they are.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using ValdeFen.Common;

namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// Settings of one user: language, no-data handling, colours, panels, recent projects, import profiles, units and on/off flags
	/// </summary>
	public class UserSettings
	{
		/// <summary>
		/// On/off settings; each is stored as an element named as the flag (without "enfUS_")
		/// </summary>
		public enum Flags
		{
			/// <summary>
			/// Members take the values 0, 1, 2 … in the order written and none shares a value, so
			/// each ToString result is distinct. Only the first eight carry the enfUS_ prefix that
			/// FlagTags strips.
			/// </summary>
			enfUS_AllowMultipleProjects, enfUS_ClosePanelOnProjectClose, enfUS_AllowPopMessagesIntoFront, enfUS_AllowAutoSaveOnMSUpdate,
			enfUS_AllowAutoReCalcOfMS, enfUS_AllowAutoReCalcOfStatistic, enfUS_HideUnitsInStatistic, enfUS_AutoCopyDocumentsAndReports,
			AlwaysShowRawContainer, AlwaysShowWorkingContainer, AlwaysShowFinalContainer, AlwaysShowReportsContainer, AlwaysShowImageContainer,
			ViewRaw, ViewWorking, ViewFinal, ViewDoc, ViewImages,
			/// <summary>
			/// StatSampleRate has no property of its own below, so read it with
			/// getFlagValue(Flags.StatSampleRate).
			/// </summary>
			StatName, StatFrom, StatTo, StatSampleRate, StatAverage, StatSum, StatMin, StatMinTime, StatMax, StatMaxTime,
			StatNumGaps, StatGapsDuration, StatNumMeasurementValues, StatMeasurementDuration
		}

		/// <summary>XML element name of each flag</summary>
		public static readonly Dictionary<Flags, string> FlagTags =
			Enum.GetValues(typeof(Flags)).Cast<Flags>().ToDictionary(f => f, f => f.ToString().Replace("enfUS_", string.Empty));

		/// <summary>
		/// Starts empty. setFlagValue adds keys, nothing here removes them, and an absent key is
		/// read as false.
		/// </summary>
		private Dictionary<Flags, bool> m_cbFlags = new Dictionary<Flags, bool>();

		/// <summary>
		/// FlagTags is built once at type load from every member, so any defined flag has a tag. An
		/// int cast to Flags outside the defined range throws KeyNotFoundException. Example:
		/// enfUS_ClosePanelOnProjectClose gives ClosePanelOnProjectClose, while StatMin stays
		/// StatMin.
		/// </summary>
		public static string getFlagTag(Flags nFlag)
		{
			return FlagTags[nFlag];
		}

		public bool getFlagValue(Flags nFlag)
		{
			// The key test turns a missing flag into false instead of the KeyNotFoundException the
			// indexer would throw.
			if (!m_cbFlags.ContainsKey(nFlag))
				return false;
			return m_cbFlags[nFlag];
		}

		public void setFlagValue(Flags nFlag, bool bValue)
		{
			// The indexer adds the key or overwrites its value, so setting the same flag twice
			// keeps the last value.
			m_cbFlags[nFlag] = bValue;
		}

		/// <summary>
		/// Only the four collections are emptied. Because they are get-only, they are cleared in
		/// place, so a reference to one of them taken earlier also sees it empty.
		/// </summary>
		public void Dispose()
		{
			ImportSettings.Clear();
			ProjectList.Clear();
			LineColors.Clear();
			DockControls.Clear();
		}

		#region pblmProperties

		public string Username { get; set; } = string.Empty;
		public string UserLanguage { get; set; } = Config.DefaultCulture;
		/// <summary>
		/// It has no initializer, so it starts as DataInterpolation.None, the enum's value 0.
		/// </summary>
		public Config.DataInterpolation InterpMethod { get; set; }
		/// <summary>text written for a missing value</summary>
		public string NoData { get; set; } = string.Empty;
		/// <summary>value a table shows for a missing value</summary>
		public double NoDataTableValue { get; set; } = double.MaxValue;
		public string LookAndFeel { get; set; } = string.Empty;
		public string GraphicBackgroundColor { get; set; } = "White";
		public bool MDITabbed { get; set; } = true;
		public string D2WUsername { get; set; } = string.Empty;
		public string D2WPassword { get; set; } = string.Empty;
		public bool IsCentralUnit { get; set; }
		/// <summary>
		/// This is an empty UnitManager element. Passing it to UnitManager.InitializeWithXML adds
		/// no category or unit, because it has no Category children.
		/// </summary>
		public XElement UnitManagerConfig { get; set; } = new XElement("UnitManager");
		public List<ImportSettings> ImportSettings { get; } = new List<ImportSettings>();
		/// <summary>paths of the recently used projects</summary>
		public ArrayList ProjectList { get; } = new ArrayList();
		/// <summary>curve colour names by index "1", "2", …</summary>
		public Hashtable LineColors { get; } = new Hashtable();
		/// <summary>dock panel ID and its state</summary>
		public Hashtable DockControls { get; } = new Hashtable();

		/// <summary>
		/// Each flag property only reads, so change a value through setFlagValue.
		/// ShowReportsContainer reads ViewDoc, and the Show… properties read the View… flags, not
		/// the AlwaysShow… ones.
		/// </summary>
		public bool AllowMultipleProjects => getFlagValue(Flags.enfUS_AllowMultipleProjects);
		public bool ClosePanelOnProjectClose => getFlagValue(Flags.enfUS_ClosePanelOnProjectClose);
		public bool AllowPopMessagesIntoFront => getFlagValue(Flags.enfUS_AllowPopMessagesIntoFront);
		public bool AllowAutoSaveOnMSUpdate => getFlagValue(Flags.enfUS_AllowAutoSaveOnMSUpdate);
		public bool AllowAutoReCalcOfMS => getFlagValue(Flags.enfUS_AllowAutoReCalcOfMS);
		public bool AllowAutoReCalcOfStatistic => getFlagValue(Flags.enfUS_AllowAutoReCalcOfStatistic);
		public bool HideUnitsInStatistic => getFlagValue(Flags.enfUS_HideUnitsInStatistic);
		public bool AutoCopyDocumentsAndReports => getFlagValue(Flags.enfUS_AutoCopyDocumentsAndReports);
		public bool AlwaysShowRawContainer => getFlagValue(Flags.AlwaysShowRawContainer);
		public bool AlwaysShowWorkingContainer => getFlagValue(Flags.AlwaysShowWorkingContainer);
		public bool AlwaysShowFinalContainer => getFlagValue(Flags.AlwaysShowFinalContainer);
		public bool AlwaysShowReportsContainer => getFlagValue(Flags.AlwaysShowReportsContainer);
		public bool AlwaysShowImageContainer => getFlagValue(Flags.AlwaysShowImageContainer);
		public bool ShowRawContainer => getFlagValue(Flags.ViewRaw);
		public bool ShowWorkingContainer => getFlagValue(Flags.ViewWorking);
		public bool ShowFinalContainer => getFlagValue(Flags.ViewFinal);
		public bool ShowReportsContainer => getFlagValue(Flags.ViewDoc);
		public bool ShowImageContainer => getFlagValue(Flags.ViewImages);
		public bool StatName => getFlagValue(Flags.StatName);
		public bool StatFrom => getFlagValue(Flags.StatFrom);
		public bool StatTo => getFlagValue(Flags.StatTo);
		public bool StatAverage => getFlagValue(Flags.StatAverage);
		public bool StatSum => getFlagValue(Flags.StatSum);
		public bool StatMin => getFlagValue(Flags.StatMin);
		public bool StatMinTime => getFlagValue(Flags.StatMinTime);
		public bool StatMax => getFlagValue(Flags.StatMax);
		public bool StatMaxTime => getFlagValue(Flags.StatMaxTime);
		public bool StatNumGaps => getFlagValue(Flags.StatNumGaps);
		public bool StatGapsDuration => getFlagValue(Flags.StatGapsDuration);
		public bool StatNumMeasurementValues => getFlagValue(Flags.StatNumMeasurementValues);
		public bool StatMeasurementDuration => getFlagValue(Flags.StatMeasurementDuration);

		#endregion
	}
}
