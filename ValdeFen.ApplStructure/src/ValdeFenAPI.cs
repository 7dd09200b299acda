/*
 * Acts as the application's central object: it holds the application and user settings, the list
 * of open projects and the current selection, and passes all persistence to an IDataStorage. The
 * constructor creates an XmlDataInterface only when Config reports XML hosting, and it starts an
 * undo thread. Callers load configuration with ReadAppSettings and then ReadUserSettings.
 * Repository paths start from AppSetting.AppDataPath, so the settings must be read before any
 * project work. Project, CA, MP and MS operations change the in-memory tree and the repository
 * files under <AppDataPath>/<project>/DataRepository, then report through the Notify_ methods.
 * Those methods raise the public events and route failures into the system and user message
 * events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

using ValdeFen.Common;
using ValdeFen.Common.BusinessRules;
using ValdeFen.Utils.UndoAction;

using ValdeFen.ApplStructure.DataInterface;

namespace ValdeFen.ApplStructure
{
	#region ValdeFenAPI
	/// <summary>
	/// Code elsewhere reaches the instance through the static GlobalAPI property. Several methods
	/// below call GlobalAPI rather than this, so GlobalAPI must be set to this instance before
	/// those methods run.
	/// </summary>
	public class ValdeFenAPI
	{
		/// <summary>
		/// Monitor lock for the selection and active-project state. vDeleteProject,
		/// Notify_SelectedTreeItemChanged, Notify_ActiveProjectChanged and the selectedProject and
		/// activeProject setters take it. Monitor is re-entrant, so vDeleteProject can hold it
		/// while vCloseProject and the notifications take it again on the same thread.
		/// </summary>
		private object		m_objLock;
		private ApplSettings					m_ApplSettings;
		private List<Project>					m_Projects;
		private UserSettings					m_UserSettings;
		/// <summary>
		/// The project that contains the current tree selection. Notify_SelectedTreeItemChanged
		/// sets it, and vCloseProject clears it when that project closes.
		/// </summary>
		private Project							m_objSelectedProject;
		/// <summary>
		/// The project most recently announced through Notify_ActiveProjectChanged. It becomes null
		/// when that project closes or a non-Project value is passed.
		/// </summary>
		private Project							m_objActiveProject;
		/// <summary>
		/// Target of every persistence call in this class. It stays null when the configured
		/// hosting system is not XML.
		/// </summary>
		private IDataStorage					m_DataInterface;
		/// <summary>
		/// The object last passed to Notify_SelectedTreeItemChanged. That method uses it to skip
		/// repeated notifications for the same item.
		/// </summary>
		private object							m_objSelectedItem;
		/// <summary>
		/// Counter behind GetDummyWorkSpaceID. It starts at 1.
		/// </summary>
		private short							m_nNextWorkspaceNameID;

		/// <summary>
		/// Background worker that receives undo actions through the handler subscribed in the
		/// constructor.
		/// </summary>
		private UndoThread						m_objUndoThread;

		/// <summary>
		/// Dispose checks this flag so that its teardown runs once. The constructor sets it to
		/// false as its last step.
		/// </summary>
		private bool m_IsDisposed = true;

		private bool							m_bFirstStart;

		/// <summary>
		/// Stored and exposed through IsAllowUndoRegistration. Nothing in this class reads it.
		/// </summary>
		private bool							m_bIsAllowUndoRegistration = true;

		// Constructor
		public ValdeFenAPI()
		{
			// The field initializer sets the flag to true, so on a fresh instance this test is
			// false and Dispose is not called.
			if(!m_IsDisposed)
				Dispose();

			// The lock object must exist before any notification runs, because every locked path
			// calls Monitor.Enter on it.
			m_objLock = new Object();

			// App settings object for application configurations
			m_ApplSettings = new ApplSettings();

			// Project array
			m_Projects = new List<Project>();

			// user settings
			m_UserSettings = new UserSettings();

			// Data interface
			Config.DataHostingSystems nDB = Config.GetDataHostingSystem();
			// Only the XML hosting value creates a storage object. For any other value,
			// m_DataInterface stays null and every later storage call on it would fail.
			if(nDB == Config.DataHostingSystems.Xml)
				m_DataInterface = new XmlDataInterface();
			
			

			// The first dummy workspace ID handed out is 1.
			m_nNextWorkspaceNameID = 1;

			// The instance subscribes to its own undo event. Notify_AddUndoAction therefore always
			// reaches ValdeFenAPI_Event_AddUndoAction, which queues the action on the undo thread,
			// and other subscribers are called as well.
			Event_AddUndoAction += new Delegate_AddUndoAction( ValdeFenAPI_Event_AddUndoAction );

			// The undo queue length comes from Config.LengthUndoQueue. The thread is started right
			// away, so undo actions can be queued as soon as the constructor returns.
			m_objUndoThread = new UndoThread( Config.LengthUndoQueue );
			if( m_objUndoThread != null )
				m_objUndoThread.StartThread();

			m_IsDisposed = false;
		}

		/// <summary>
		/// Raises one ProjectStructureChanged event with the tag "IDS" for each open project whose
		/// name equals szName. If two open projects share that name, the event is raised twice.
		/// </summary>
		private void m_DataInterfaceCLI_Event_IDS_ProjectChanged(object sender, string szName)
		{
			foreach (Project objCurProject in m_Projects)
			{
				if (objCurProject.ProjectName == szName)
				{
					Notify_ProjectStructureChanged(sender, "IDS");
				}
			}
		}

		/// <summary>
		/// Every event below is raised only through the matching Notify_ method. A null event means
		/// no subscriber, and the Notify_ methods check for that before invoking.
		/// </summary>
		public event Delegate_SelectedProjectItem Event_SelectedTreeItemChanged;
		public event Delegate_SelectedProject Event_ActiveProjectChanged;
		public event Delegate_SelectedProject Event_ProjectOpened;
		public event Delegate_SelectedProject Event_ProjectClosing;
		public event Delegate_ProjectStructureChanged Event_ProjectStructureChanged;
		public event Delegate_GeoManagerStructureChanged Event_GeoManagerStructureChanged;
		public event Delegate_OnSystemMessage Event_OnSystemMessage;
		public event Delegate_OnUserMessage Event_OnUserMessage;
		public event Delegate_ImportProgress Event_ImportProgress;
		public event Delegate_ImportFinished Event_ImportFinished;
		public event Delegate_SelectedGraphChanged Event_SelectedGraphChanged;
		public event Delegate_SelectedColumnChanged Event_SelectedColumnChanged;
		public event Delegate_SelectedCurveChanged Event_SelectedCurveChanged;
		public event Delegate_DataSetPropertiesUpdate Event_DataSetPropertiesUpdate;
		public event Delegate_AllDataSetClosed Event_AllDataSetClosed;
		public event Delegate_DataSetPropertiesAxisUpdate Event_DataSetPropertiesAxisUpdate;
		public event Delegate_UICultureChanged Event_UICultureChanged;
		public event Delegate_StartRunningBar Event_StartRunningBar;
		public event Delegate_StopRunningBar Event_StopRunningBar;
		public event Delegate_RunningBarText Event_RunningBarText;
		public event Delegate_UpdateMouseActionText Event_UpdateMouseActionText;
		public event Delegate_DataPointValue Event_DataPointValue;
		public event Delegate_MouseAction Event_ChangeMouseAction;
		public event Delegate_SelectedMDINameChanged Event_SelectedMDINameChanged;
		public event Delegate_GetActiveMSDataSets Event_GetCurrentMSDataSets;
		public event Delegate_StartMSSelectionDialog Event_StartMSSelectionDialog;
		public event Delegate_AddMSDataSet2BaseCollection Event_AddMSDataSet2BaseCollection;
		public event Delegate_ActiveMSDataSetChanged Event_ActiveMSDataSetChanged;
		public event Delegate_SaveMS Event_SaveMS;
		public event Delegate_GraphBackgroundChanged Event_GraphBackgroundChanged;
		public event Delegate_UpdateStatistic Event_UpdateStatistic;
		public event Delegate_FindNext Event_FindNext;
		public event Delegate_ReplaceCurrent Event_ReplaceCurrent;
		public event Delegate_ReplaceAll Event_ReplaceAll;
		public event Delegate_ReplaceAllInColumn Event_ReplaceAllInColumn;
		public event Delegate_CloseDockPanel Event_CloseDockPanel;
		public event Delegate_UpdateYAxisRange Event_UpdateYAxisRange;
		public event Delegate_HostingContainerChanged Event_HostingContainerChanged;
		public event Delegate_RemoveSelectedGeometryConfig Event_RemoveSelectedGeometryCOnfig;
		public event Delegate_GetUnitRegionDecission Event_GetUnitRegionDecission;
		/// <summary>
		/// The constructor subscribes this instance to this event. Adding or removing handlers must
		/// leave that subscription in place, or undo actions will stop reaching the undo thread.
		/// </summary>
		public event Delegate_AddUndoAction Event_AddUndoAction;
		public event Delegate_DoUndo Event_DoUndo;
		public event Delegate_DoRedo Event_DoRedo;
		public event Delegate_UpdateAddGraphComponents Event_UpdateAddGraphComponents;
		public event Delegate_UnitChanged Event_UnitChanged;
		public event Delegate_StartWSTimeSelection Event_StartWSTimeSelection;
		public event Delegate_RuleStatusChanged Event_RuleStatusChanged;
		public event Delegate_SelectionStatusChanged Event_SelectionStatusChanged;
		public event Delegate_SelectionDataRangeChanged Event_SelectionDataRangeChanged;
		public event Delegate_FlipCurve Event_FlipCurve;
		public event Delegate_UnitManagerChanged Event_UnitManagerChanged;
		public event Delegate_SaveIntervalStatistic Event_SaveIntervalStatistic;
		public event Delegate_RemoveSelectedIntervalStatistic Event_RemoveSelectedIntervalStatistic;
		public event Delegate_PelraToCalcColumnChanged Event_PelraToCalcColumnChanged;

		/// <summary>
		/// Tears down the settings, the project list and the undo thread. A second call returns at
		/// once because of m_IsDisposed.
		/// </summary>
		public void Dispose()
		{
			if(m_IsDisposed)
				return;

			// The references are dropped before the storage is closed. After Dispose, any member
			// that reads AppSetting, ProjectList or UserSettings sees null.
			m_ApplSettings = null;
			m_Projects = null;
			m_UserSettings = null;
			m_DataInterface.Close();
			if( m_objUndoThread != null )
			{
				// The thread is stopped before it is disposed, and the field is then cleared, so
				// ValdeFenAPI_Event_AddUndoAction no longer forwards actions.
				m_objUndoThread.StopThread();
				m_objUndoThread.Dispose();
				m_objUndoThread = null;
			}

			m_IsDisposed = true;
		}

		#region Get app. configuration

		/// <summary>
		/// Loads the application paths and the date and time parse strings. It returns true when an
		/// AppDataPath was found, meaning a non-empty string. Any exception gives false.
		/// </summary>
		public bool ReadAppSettings()
		{
			try
			{
				// The settings file path is the application folder with Config.AppSettingsPath
				// appended. The storage reads it for the current Windows user name and fills
				// m_ApplSettings in place.
				String szAppSettingsPath = m_ApplSettings.AppPath + Config.AppSettingsPath;

				// read data path
				m_DataInterface.ReadApplicationPath(szAppSettingsPath, System.Environment.UserName, m_ApplSettings );
				// The parse-string lists are loaded only after the path read succeeded. Both calls
				// return null after reporting an ErrorException, so the lists can be null
				// afterwards.
				if(m_ApplSettings != null)
				{
					this.m_ApplSettings.TimeParseStrings = ReadTimeParseStrings();
					this.m_ApplSettings.DateParseStrings = ReadDateParseStrings();
				}
				else
				{
					return (m_ApplSettings.AppDataPath != String.Empty);
				}
				// Success means a data path was configured. An empty AppDataPath counts as
				// failure, because all repository paths are built from it.
				return (m_ApplSettings.AppDataPath != String.Empty);
			}
			catch { }

			return false;
		}

		public void WriteApplicationSettings( )
		{
			m_DataInterface.WriteApplicationSettings( AppSetting.AppPath + Config.AppSettingsPath, AppSetting, System.Environment.UserName );
		}

		/// <summary>
		/// Returns the calculation parameters of one category. A storage ErrorException is sent to
		/// the message events and the method returns null, so callers must handle null.
		/// </summary>
		public List<Param> ReadCalcParams(String szCategory)
		{
			try
			{
				return m_DataInterface.ReadCalcParams(szCategory);
			}
			catch( ErrorException e )
			{
				Notify_Message( this, e.SysMessage );
			}
			return null;
		}

		/// <summary>
		/// Same pattern as ReadCalcParams: an ErrorException is reported and null is returned.
		/// ReadAppSettings stores the result in TimeParseStrings.
		/// </summary>
		public List<ParseStringClass> ReadTimeParseStrings( )
		{
			try
			{
				return m_DataInterface.ReadTimeParseStrings( );
			}
			catch( ErrorException e )
			{
				Notify_Message( this, e.SysMessage );
			}
			return null;
		}

		/// <summary>
		/// Date counterpart of ReadTimeParseStrings. The result goes into DateParseStrings.
		/// </summary>
		public List<ParseStringClass> ReadDateParseStrings()
		{
			try
			{
				return m_DataInterface.ReadDateParseStrings();
			}
			catch(ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			return null;
		}

		/// <summary>
		/// Linear search of the loaded date parse strings for an exact ParseString match. The first
		/// match wins. It returns null when the settings or the list are missing or empty, or when
		/// nothing matches.
		/// </summary>
		public ParseStringClass GetDateParseString( String szParseString )
		{
			if(m_ApplSettings != null)
				if(m_ApplSettings.DateParseStrings != null )
					if(m_ApplSettings.DateParseStrings.Count > 0 )
						foreach(ParseStringClass objCurParseString in m_ApplSettings.DateParseStrings)
							if(objCurParseString.ParseString == szParseString)
								return objCurParseString;
			return null;
		}

		/// <summary>
		/// Persists the in-memory date parse strings. It does nothing when the settings or the list
		/// are null. Storage errors are reported, not thrown.
		/// </summary>
		public void WriteDateParseStrings()
		{
			try
			{
				if(m_ApplSettings != null)
					if(m_ApplSettings.DateParseStrings != null)
						m_DataInterface.WriteDateParseStrings(m_ApplSettings.DateParseStrings);
			}
			catch(ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
		}

		/// <summary>
		/// Time counterpart of GetDateParseString. The Where filter yields matching entries, and
		/// the first one is returned. Any exception gives null.
		/// </summary>
		public ParseStringClass GetTimeParseString(String szParseString)
		{
			try
			{
				if(m_ApplSettings != null)
					if(m_ApplSettings.TimeParseStrings != null)
						if(m_ApplSettings.TimeParseStrings.Count > 0)
							foreach(ParseStringClass objCurParseString in m_ApplSettings.TimeParseStrings.Where(objCurParseString => objCurParseString.ParseString == szParseString))
								return objCurParseString;
			}
			catch{}
			return null;
		}

		/// <summary>
		/// Persists TimeParseStrings. ErrorException is reported, and any other exception is
		/// discarded.
		/// </summary>
		public void WriteTimeParseStrings()
		{
			try
			{
				if(m_ApplSettings != null)
					if(m_ApplSettings.TimeParseStrings != null)
						m_DataInterface.WriteTimeParseStrings(m_ApplSettings.TimeParseStrings);
			}
			catch (ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch { }
		}

		/// <summary>
		/// Returns the import profile XML from storage, or null after a reported ErrorException or
		/// any other failure.
		/// </summary>
		public XElement ReadImportProfiles()
		{
			try
			{
				return m_DataInterface.ReadImportProfiles();
			}
			catch (ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Writes the given import profile XML. Failures never leave this method; only
		/// ErrorException is reported.
		/// </summary>
		public void WriteImportProfiles(XElement xConfig)
		{
			try
			{
				m_DataInterface.WriteImportProfiles(xConfig);
			}
			catch (ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch { }
		}

		/// <summary>
		/// Export counterpart of ReadImportProfiles, with the same null-on-failure result.
		/// </summary>
		public XElement ReadExportProfiles()
		{
			try
			{
				return m_DataInterface.ReadExportProfiles();
			}
			catch (ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch{}
			return null;
		}

		/// <summary>
		/// Export counterpart of WriteImportProfiles. Other exceptions are discarded.
		/// </summary>
		public void WriteExportProfiles(XElement xConfig)
		{
			try
			{
				m_DataInterface.WriteExportProfiles(xConfig);
			}
			catch(ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch { }
		}

		/// <summary>
		/// Looks up a default application parameter relative to AppSetting.AppPath. Any failure
		/// gives null, so null covers both a missing value and an error.
		/// </summary>
		public object ReadAppDefaultPara(Config.AppConfigParameter nParameter)
		{
			try
			{
				return Config.GetAppPara(nParameter, AppSetting.AppPath);
			}
			catch
			{
				return null;
			}
		}

		#endregion

		#region UserSettings
		/// <summary>
		/// Reloads user settings for the current Windows user and then fills in the dependent data.
		/// If reading fails or yields null, defaults are restored and written. After that, the
		/// default import configuration and the units are read into the settings and the import
		/// profiles are merged. Those three steps need m_UserSettings to be set first.
		/// </summary>
		public void ReadUserSettings()
		{
			String _userSettingsPath = m_ApplSettings.AppPath;
			_userSettingsPath += Config.UserSettingsPath;
            // The previous settings object is disposed before it is replaced, so no reference to
            // it may be kept elsewhere.
            if (m_UserSettings != null)
                m_UserSettings.Dispose();
            try
            {
                // The last argument is false for a normal per-user read.
                // vRestoreDefaultUserSettings passes true when it reads the defaults.
                m_UserSettings = m_DataInterface.ReadUserSettings(_userSettingsPath, System.Environment.UserName, false);
            }
            catch
            {
                m_UserSettings = null;
            }
            if (m_UserSettings == null)
            {
                vRestoreDefaultUserSettings();
            }
			// read default import config
			m_DataInterface.ReadDefaultImportConfig( m_UserSettings, AppSetting.AppPath );
			// Units are read into both the application and the user settings. This must follow the
			// import configuration step, which works on the same settings object.
			m_DataInterface.ReadUnits(m_ApplSettings, m_UserSettings);
			m_DataInterface.MergeImportProfiles( AppSetting.AppPath );
		}

		/// <summary>
		/// Writes only the Language entry of the user settings file, taking the value from
		/// UserSettings.UserLanguage.
		/// </summary>
		public void WriteUserLanguage( )
		{
			String _userSettingsPath = m_ApplSettings.AppPath;
			_userSettingsPath += Config.UserSettingsPath;
			m_DataInterface.WriteUserSettings( _userSettingsPath, "Language", UserSettings.UserLanguage, System.Environment.UserName );
		}

		/// <summary>
		/// The flag is set in memory first. The stored value is then read back with getFlagValue
		/// and written under the tag UserSettings.getFlagTag gives for it. Finally a
		/// ProjectStructureChanged event with the tag "Settings" lets views refresh.
		/// </summary>
		public void WriteUserFlag(UserSettings.Flags flag, bool value)
		{
			m_UserSettings.setFlagValue(flag, value);
			String szUserSettingsPath = m_ApplSettings.AppPath;
			szUserSettingsPath += Config.UserSettingsPath;

			m_DataInterface.WriteUserSettings(szUserSettingsPath, UserSettings.getFlagTag(flag), m_UserSettings.getFlagValue(flag).ToString(), System.Environment.UserName);

			Notify_ProjectStructureChanged(this, "Settings");
		}
		/// <summary>
		/// Writes the interpolation method as its enum name under the DataInterpolation entry.
		/// </summary>
		public void WriteUserInterpMethod()
		{
			String _userSettingsPath = m_ApplSettings.AppPath;
			_userSettingsPath += Config.UserSettingsPath;
			m_DataInterface.WriteUserSettings(_userSettingsPath, "DataInterpolation", UserSettings.InterpMethod.ToString(), System.Environment.UserName);
		}

		/// <summary>
		/// Writes two entries. NoData is written with ToString. NoDataGrid is written as the text
		/// "DoubleMax" when NoDataTableValue equals double.MaxValue, and otherwise in Config's
		/// measurement value format.
		/// </summary>
		public void WriteUserNoDataValue()
		{
			String _userSettingsPath = m_ApplSettings.AppPath;
			_userSettingsPath += Config.UserSettingsPath;
			m_DataInterface.WriteUserSettings(_userSettingsPath, "NoData", UserSettings.NoData.ToString(), System.Environment.UserName);
			m_DataInterface.WriteUserSettings(_userSettingsPath, "NoDataGrid", ( UserSettings.NoDataTableValue == double.MaxValue ? "DoubleMax" : Config.ToMeasurementValueString( UserSettings.NoDataTableValue ) ), System.Environment.UserName );
		}

		/// <summary>
		/// Replaces the recent-project list with the given entries, keeping their order, and then
		/// writes the whole list. An empty argument stores an empty list.
		/// </summary>
		public void WriteRecentUserProjects( ArrayList cszRecentProject )
		{
			m_UserSettings.ProjectList.Clear();
			m_UserSettings.ProjectList.AddRange( cszRecentProject );
			String _userSettingsPath = m_ApplSettings.AppPath;
			_userSettingsPath += Config.UserSettingsPath;
			m_DataInterface.WriteRecentUserProjects(_userSettingsPath, System.Environment.UserName, m_UserSettings.ProjectList );
		}

		/// <summary>
		/// Writes the import settings to storage first and then mirrors the change in memory.
		/// Selection 0 appends objImpSettings. Selection 1 copies the date and time columns, the
		/// separator and the start lines onto every entry with the same ConfigName. Any other value
		/// changes only storage. All exceptions are swallowed, so the caller gets no sign of
		/// failure.
		/// </summary>
		public void UpdateUserImportSettings(ImportSettings objImpSettings, short nSelection)
		{
			try
			{		
						String szUserSettingsPath = m_ApplSettings.AppPath;
						szUserSettingsPath += Config.UserSettingsPath;
						// The storage call receives the current UserSettings and runs before the
						// in-memory list changes. If it throws, memory is left unchanged.
						m_DataInterface.UpdateUserImportSettings( szUserSettingsPath, objImpSettings, nSelection, UserSettings );
						switch(nSelection)
						{
							case 0 :
								// add new
								UserSettings.ImportSettings.Add(objImpSettings);
								break;
							// Every matching entry is updated, not only the first, so duplicate
							// ConfigNames all receive the same values.
							case 1 :
								//Update
								foreach(ImportSettings objCurSettings in UserSettings.ImportSettings.Where(objCurSettings => objCurSettings.ConfigName == objImpSettings.ConfigName))
								{
									objCurSettings.DateColumn = objImpSettings.DateColumn;
									objCurSettings.TimeColumn = objImpSettings.TimeColumn;
									objCurSettings.Separator = objImpSettings.Separator;
									objCurSettings.StartDataLine = objImpSettings.StartDataLine;
									objCurSettings.StartHeaderLine = objImpSettings.StartHeaderLine;
								}	
								break;
						}
			}
			catch (ErrorException ) { }
            catch (Exception ) { }
		}

        /// <summary>
        /// Reads the default settings stored under Config.DefaultGUID, takes them as the current
        /// user's settings and writes them back as a full set. Exceptions are swallowed.
        /// </summary>
        public void vRestoreDefaultUserSettings()
        {
            try
            {
                String szUserSettingsPath = string.Format("{0}{1}", m_ApplSettings.AppPath, Config.UserSettingsPath);
                if (m_UserSettings != null)
                    m_UserSettings.Dispose();
                // The flag true tells the storage that a default read is wanted. The old settings
                // object has already been disposed at this point.
                m_UserSettings = m_DataInterface.ReadUserSettings(szUserSettingsPath, Config.DefaultGUID, true);
                // The user name is stored in lower case. For example, a Windows user "JDoe" is
                // saved as "jdoe".
                m_UserSettings.Username = System.Environment.UserName.ToLower();
                m_DataInterface.WriteAllUserSettings(szUserSettingsPath, m_UserSettings);
            }
            catch (Exception )
            {
            }
        }

		/// <summary>
		/// Writes the whole in-memory settings object. Only ErrorException is caught.
		/// </summary>
		public void WriteUserSettings()
		{
			try
			{
				String _userSettingsPath = m_ApplSettings.AppPath;
				_userSettingsPath += Config.UserSettingsPath;
				m_DataInterface.WriteAllUserSettings(_userSettingsPath, m_UserSettings);
			}
			catch (ErrorException ) { }
		}
		#endregion UserSettings

		#region Project handling

		/// <summary>
		/// Loads a project configuration and adds it to the open list. In single-project mode, all
		/// open projects are closed first. Without the ProjectMaster component, a project that has
		/// campaigns is refused. A project whose path is already open is disposed, and a warning is
		/// thrown. The first project in an empty list becomes the active one.
		/// </summary>
		public Project ReadProject(String szProjectPath)
		{
			Project _objProject = m_DataInterface.ReadProjectConfiguration(szProjectPath);
			// vCloseProject removes ProjectList[0] each time, so this loop ends when the list is
			// empty. The selected item is cleared each time so that a stale tree node is not
			// reused.
			if (!UserSettings.AllowMultipleProjects)
			{
				while (ProjectList.Count > 0)
				{
					vCloseProject(ProjectList[0].ProjectName);
					m_objSelectedItem = null;
				}
			}

			// The component flags are checked by the enum member's name string. A CA_List with at
			// least one entry marks a project that needs ProjectMaster.
			ConfigFlags confFlags = m_ApplSettings.ApplComponents;
			if (!confFlags.GetBitValue(Config.ApplComponents.ProjectMaster.ToString()))
			{
				if (_objProject.CA_List.Count > 0)
				{
					throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Project, MsgAccess.User, ResMessages.erOpenProfessionalProject));
				}
			}

			if (_objProject == null) return null;
			// Duplicates are found by ProjectPath, not by name. The rejected object is disposed
			// before the warning, so it does not stay alive outside the list.
			Project objNewProject = _objProject;
			//Find existing Project with same path
			if (ProjectList.Any(objPro => objPro.ProjectPath == objNewProject.ProjectPath))
			{
				_objProject.Dispose();
				GC.Collect();
				throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.Assignment, MsgAccess.User, ResMessages.waProjectAlreadyOpen));
			}
			// The add happens after the duplicate check and after any closing. The count test
			// below is then true exactly when this is the only open project.
			ProjectList.Add(_objProject);

			if (ProjectList.Count == 1)
				Notify_ActiveProjectChanged(_objProject);

			return _objProject;
		}


		/// <summary>
		/// Creates the project folder &lt;AppDataPath&gt;/&lt;name&gt; and a configuration file
		/// named after the project with the .niv extension. For example, project "Alpha" gives
		/// &lt;AppDataPath&gt;/Alpha/Alpha.niv. The project is then added to the open list and its
		/// ProjectPath set.
		/// </summary>
		public void CreateProjectRepository(Project objProject)
		{
			String _RepositoryPath = GetProjectPath(objProject.ProjectName, true);
			String _ConfigFilePath = string.Format("{0}/{1}.niv", _RepositoryPath, objProject.ProjectName);

			// The repository is written before other projects are closed in single-project mode,
			// so a storage failure leaves the open list unchanged.
			m_DataInterface.CreateNewProjectRepository(Config.RepositoryTypes.Project, _ConfigFilePath, objProject);
			if (!UserSettings.AllowMultipleProjects)
			{
				while (ProjectList.Count > 0)
				{
					vCloseProject(ProjectList[0].ProjectName);
					m_objSelectedItem = null;
				}
			}
			// ProjectPath is assigned after the add, so code that reacts to the list change still
			// sees the old path.
			m_Projects.Add(objProject);

			objProject.ProjectPath = _ConfigFilePath;
		}

		/// <summary>
		/// Deletes every CA, then every MP, then the project's DataRepository folder and the folder
		/// that holds the configuration file.
		/// </summary>
		private void m_vRemoveProjectRepository(Project objPrj)
		{
			try
			{
				// The call also creates the repository folder if it is missing, so the recursive
				// delete below always finds a directory.
				String _Repository = GlobalAPI.GetRepository(objPrj.ProjectName, true);

				// m_vRemoveCARepository detaches the campaign from its project, so each pass
				// removes CA_List[0] and the loop ends. The MP loop below relies on
				// m_vRemoveMPRepository in the same way.
				while (objPrj.CA_List.Count > 0)
					m_vRemoveCARepository(objPrj.CA_List[0]);

				while (objPrj.MP_List.Count > 0)
					m_vRemoveMPRepository(objPrj.MP_List[0]);

				String szFilePath = objPrj.ProjectPath;
				// The repository sits inside the project folder. The second delete removes the
				// folder containing ProjectPath, which takes any remaining project files with it.
				Directory.Delete(_Repository, true);
				FileInfo objInfoAss = new FileInfo(objPrj.ProjectPath);
				Directory.Delete(objInfoAss.Directory.ToString(), true);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Deletes a project's files and closes it, under the API lock. A null argument means the
		/// selected project. If no project is selected either, a hint ErrorException is thrown. The
		/// lock is released in finally on every path.
		/// </summary>
		public void vDeleteProject(Project objProject)
		{
			try
			{
				Monitor.Enter(m_objLock);
				if (objProject == null)
				{
					objProject = m_objSelectedProject;
				}

				if (objProject != null)
				{
					// Files are removed before the project is closed, while its CA and MP lists
					// are still filled.
					m_vRemoveProjectRepository(objProject);
					//Close Project
					//Remove Project from local list
					vCloseProject(objProject.ProjectName);
					
					// The active project is cleared only when it is the selected project. This
					// reads m_objSelectedProject after vCloseProject has cleared it for the closed
					// project.
					if (m_objActiveProject == m_objSelectedProject)
						Notify_ActiveProjectChanged(null);

					
					// After the delete, the first remaining open project becomes the selection.
					// With no projects left, the selection stays as it was.
					if (ProjectList.Count > 0) m_objSelectedProject = ProjectList[0];
					Notify_ProjectStructureChanged(this, "");
					objProject = null;
					GC.Collect();
				}
				else
					throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Project, MsgAccess.User, ResMessages.faProjectNotSelected));
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			finally
			{
				Monitor.Exit(m_objLock);
			}
		}

		/// <summary>
		/// Closes one open project by name, or closes the selected project when the name is empty.
		/// Closing is announced before removal. The project is taken out of the list, the selection
		/// is cleared if it pointed at the project, and every MS under its MPs and CAs is disposed.
		/// A name not in the list does nothing. Failures come back as ErrorException.
		/// </summary>
		public void vCloseProject(String szProjectName)
		{
			try
			{
				int i = 0;
				Project _objPrj = null;
				// With no open projects there is nothing to close, and m_objSelectedProject is
				// never read.
				if (m_Projects.Count == 0) return;
				// An empty name falls back to the selected project, which must then be non-null.
				if (szProjectName == String.Empty) szProjectName = m_objSelectedProject.ProjectName;
				// i counts the projects passed before the match, so it ends as the match's index.
				// For example, closing the third project gives i = 2.
				foreach (Project _project in ProjectList)
				{
					if (_project.ProjectName == szProjectName)
					{
						_objPrj = _project;
						Notify_ProjectClosing(_objPrj);
						break;
					}
					i++;
				}
				if (_objPrj == null) return;
				// The structure event at the end runs only after the project has left the list and
				// the selection has been cleared.
				if (i < ProjectList.Count)
					ProjectList.RemoveAt(i);
				if (_objPrj == m_objSelectedProject)
					m_objSelectedProject = null;
				if (m_Projects.Count == 0)
					m_objSelectedItem = null;

				// The loops walk backwards because each MS is removed from MS_List while the loop
				// runs. Going forwards would skip entries.
				for (int iMP = _objPrj.MP_List.Count - 1; iMP >= 0; iMP--)
				{
					MeasurementPoint _objCurMP = _objPrj.MP_List[iMP];
					for (int iMS = _objCurMP.MS_List.Count - 1; iMS >= 0; iMS--)
					{
						MeasurementSeries _objCurMS = _objCurMP.MS_List[iMS];
						_objCurMP.MS_List.Remove(_objCurMS);
						_objCurMS.Dispose();
						_objCurMS = null;
					}
					_objCurMP = null;
				}

				// The CA objects are disposed here too, after their MPs' series. The MPs are not
				// disposed.
				for (int iCA = _objPrj.CA_List.Count - 1; iCA >= 0; iCA--)
				{
					Campaign _objCurCA = _objPrj.CA_List[iCA];
					for (int iMP = _objCurCA.MP_List.Count - 1; iMP >= 0; iMP--)
					{
						MeasurementPoint _objCurMP = _objCurCA.MP_List[iMP];
						for (int iMS = _objCurMP.MS_List.Count - 1; iMS >= 0; iMS--)
						{
							MeasurementSeries _objCurMS = _objCurMP.MS_List[iMS];
							_objCurMP.MS_List.Remove(_objCurMS);
							_objCurMS.Dispose();
							_objCurMS = null;
						}
						_objCurMP = null;
					}
					_objCurCA.Dispose();
					_objCurCA = null;
				}

				// The project itself is disposed last, after its children. GC.Collect then runs
				// before views are told of the new structure.
				_objPrj.Dispose();
				_objPrj = null;
				GC.Collect();
				Notify_ProjectStructureChanged(null, null);

			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Project, MsgAccess.Error, e.Message));
			}
		}

		/// <summary>
		/// Copies a project under a free name of the form &lt;name&gt;_&lt;n&gt;, creates its
		/// repository and copies every MP and CA into it. The copy is then selected. A null project
		/// raises an ArgumentNullException, which is wrapped as an ErrorException.
		/// </summary>
		public void vCopyProject(Project objProject)
		{
			Project _objNewPrj;
			int i = 1;
			try
			{
				if (objProject == null)
				{
					throw new ArgumentNullException(ResMessages.erArgNode);
				}
				
				_objNewPrj = objProject.Copy( false );

				//neuen ProjectName bilden durch scan nach bestehenden Projektnamen
				DirectoryInfo _dirInfo = new DirectoryInfo(GlobalAPI.AppSetting.AppDataPath);
				DirectoryInfo[] _DirInfoArray = _dirInfo.GetDirectories();

				// Names are checked against the folder names in AppDataPath, starting with n = 1.
				String _newProjectName = _objNewPrj.ProjectName + "_" + i.ToString();

				// On a match the counter rises and j is reset before the loop continues. For
				// "Alpha" with the folders listed as Alpha, Alpha_1, Alpha_2, the trace gives
				// Alpha_2 and then Alpha_3, and no later folder matches.
				for (int j = 0; j < _DirInfoArray.Length; j++)
				{
					if (_DirInfoArray[j].Name == _newProjectName)
					{
						i++;
						_newProjectName = _objNewPrj.ProjectName + "_" + i.ToString();
						j = 0;
					}
				}
				_objNewPrj.ProjectName = _newProjectName;

				// The repository must exist before the children are copied, because vCopyOrMoveMP
				// reads the new project's repository and its next MP ID.
				CreateProjectRepository(_objNewPrj);

				// Copy mode (doMove false) leaves the source project unchanged. Its MPs and CAs
				// are copied in the order they are listed.
				foreach (MeasurementPoint objMP_Orig in objProject.MP_List)
				{
					vCopyOrMoveMP(objMP_Orig, _objNewPrj, false);
				}
				foreach (Campaign objCA_Orig in objProject.CA_List)
				{
					vCopyOrMoveCA(objCA_Orig, _objNewPrj, false);
				}
				Notify_SelectedTreeItemChanged(_objNewPrj, "CopyMoveProject");
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.User, e.Message));
			}

		}
		#endregion Folder handling


		#region Workspace handling

		/// <summary>
		/// Reads all workspaces stored for an MP. Any failure is wrapped as a hint ErrorException
		/// that keeps the inner exception.
		/// </summary>
		public List<Workspace> ReadWorkspaces(MeasurementPoint objMP)
		{
			try
			{
				return m_DataInterface.ReadWorkspaces(objMP);
			}
			catch (Exception e) 
			{ 
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erReStoreWorkspace, e)); 
			}
		}

		/// <summary>
		/// Writes a workspace together with its configuration XML. Failures are wrapped like
		/// ReadWorkspaces.
		/// </summary>
		public void WriteWorkspace(Workspace objWS, XElement xWSConfig)
		{
			try
			{
				m_DataInterface.WriteWorkSpace(objWS, xWSConfig);
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erWriteWorkspace, e));
			}
		}

		/// <summary>
		/// Adds attributes for one component type to a workspace's stored settings. Failures are
		/// wrapped.
		/// </summary>
		public void ExtendWSCompSettings(Workspace objWS, List<XAttribute> cAttributes, Config.MSDataSetComponents nComp)
		{
			try
			{
				m_DataInterface.ExtendWorkSpacComSettings(objWS, cAttributes, nComp);
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erExtendWSCompSettings, e));
			}
		}

		/// <summary>
		/// Adds a calculation method to a workspace container. An ErrorException is reported and
		/// not rethrown. Other exceptions are wrapped and thrown.
		/// </summary>
		public void AddCalcMethodToWorkspace(Workspace objWS, XElement xElem, Guid nContainerID)
		{
			try
			{
				m_DataInterface.AddCalcMethodToWorkspace(objWS, xElem, nContainerID);
			}
			catch (ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erWriteWorkspace, e));
			}
		}

		/// <summary>
		/// Returns the stored calculation methods of one container. After a reported ErrorException
		/// it returns null.
		/// </summary>
		public XElement ReadCalcMethodsOfWorkspace(Workspace objWS, Guid nContainerID)
		{
			try
			{
				return m_DataInterface.ReadCalcMethodsOfWorkspace(objWS, nContainerID);
			}
			catch (ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erWriteWorkspace, e));
			}
			return null;
		}
		/// <summary>
		/// Persists one curve's settings within a workspace. Failures are wrapped.
		/// </summary>
		public void WriteWSCurveSettings(Workspace objWS, CurveSettings objCS)
		{
			try
			{
				m_DataInterface.WriteWSCurveSettings(objWS, objCS);
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erWriteWSCurveSettings, e));
			}
		}

		/// <summary>
		/// Returns the stored curve settings XML of a workspace. Failures are wrapped.
		/// </summary>
		public XElement ReadWSCurveSettings(Workspace objWS)
		{
			try
			{
				return m_DataInterface.ReadWSCurveSettings(objWS);
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erWriteWSCurveSettings, e));
			}
		}

		/// <summary>
		/// Persists the workspace's time range. Failures are wrapped with the curve-settings
		/// message.
		/// </summary>
		public void WriteWSTimeRange(Workspace objWS)
		{
			try
			{
				m_DataInterface.WriteWSTimeRange(objWS);
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erWriteWSCurveSettings, e));
			}
		}

		/// <summary>
		/// Removes a curve from storage and then from each in-memory container whose ID equals
		/// nContainer. If either object is null, nothing happens.
		/// </summary>
		public void RemoveWSCurveSettings(Workspace objWS, CurveSettings objCS, Guid nContainer)
		{
			try
			{
				if ((objCS != null) && (objWS != null))
				{
					m_DataInterface.RemoveWSCurveSettings(objWS, objCS);
					// Several containers with the same ID would each lose the curve. A container
					// ID with no match changes nothing in memory, though storage has already been
					// updated.
					foreach (WCContainer _objCurContainer in objWS.LinkContainer)
					{
						if (_objCurContainer.ID == nContainer)
						{
							_objCurContainer.Curves.Remove(objCS);
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erWriteWSCurveSettings, e));
			}
		}

		/// <summary>
		/// Deletes a workspace from storage. Failures are wrapped.
		/// </summary>
		public void RemoveWorkspace(Workspace objWS)
		{
			try
			{
				m_DataInterface.RemoveWorkspace(objWS);

			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.User, ResMessages.erRemoveWorkspace, e));
			}
		}
		#endregion

		#region MSDataSetLink methods
		/// <summary>
		/// Works on a new XmlDataInterface instead of m_DataInterface. Exceptions pass to the
		/// caller unchanged.
		/// </summary>
		public void vRemoveMSFromMSDataSetLink(MeasurementPoint objMP,Guid nMSDataSetIndicator, short nMSID)
		{
			XmlDataInterface objXmlInt = new XmlDataInterface();
			try
			{
				objXmlInt.RemoveMSFromMSDataSetLink(objMP, nMSDataSetIndicator, nMSID);
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region Handling MS, CA, MP
		/// <summary>
		/// Finds a series by ID in the named open project. All campaigns' MPs are searched first,
		/// then the project-level MPs, and the first ID match is returned. It returns null if the
		/// project is not open or the ID is not found.
		/// </summary>
		public MeasurementSeries GetMSByID(short nMSID, string szProject)
		{
			foreach (Project _objProject in this.ProjectList)
			{
				if (_objProject.ProjectName == szProject)
				{
					foreach (Campaign _objCurCA in _objProject.CA_List)
					{
						foreach (MeasurementPoint _objCurMP in _objCurCA.MP_List)
						{
							foreach (MeasurementSeries _objcurMS in _objCurMP.MS_List)
							{
								if (_objcurMS.ID == nMSID)
								{
									return _objcurMS;
								}
							}
						}
					}
					foreach (MeasurementPoint _objCurMP in _objProject.MP_List)
					{
						foreach (MeasurementSeries _objcurMS in _objCurMP.MS_List)
						{
							if (_objcurMS.ID == nMSID)
							{
								return _objcurMS;
							}
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// True when the given object is, by reference, one of the projects in
		/// GlobalAPI.ProjectList.
		/// </summary>
		public bool IsProjectActive(Project objCheckProject)
		{
			bool _bActive = false;
			foreach (Project _objProject in GlobalAPI.ProjectList)
			{
				if (_objProject == objCheckProject)
				{
					_bActive = true;
					break;
				}
			}
			return _bActive;
		}

		/// <summary>
		/// Assigns the project's next MP ID, writes an MP_&lt;id&gt;.xml file in the repository and
		/// attaches the MP. It goes to the campaign if one is given, otherwise to the project. For
		/// example, a next ID of 7 gives &lt;repository&gt;/MP_7.xml.
		/// </summary>
		public void vCreateMPRepository(Project objProject, Campaign objCA, MeasurementPoint objMP)
		{
			try
			{
				// The ID is taken from the project even when the MP goes into a campaign, so MP
				// IDs are counted per project.
				short nLastMPID = objProject.GetNextMPID();

				// Build data path for measurement point data
				String _Repository = GlobalAPI.GetRepository(objProject.ProjectName, true);

				// Build the path for measurement point configuration
				String _ConfigFilePath = _Repository + "/" + "MP_" + nLastMPID + ".xml";

				// Create the measurement point document and write the measurement point
				m_DataInterface.CreateNewMPRepository(Config.RepositoryTypes.MeasPoint, _ConfigFilePath, objMP, nLastMPID);

				// Parent is set after the add, in both branches.
				if (objCA == null)
				{
					objProject.AddMP(objMP);
					objMP.Parent = objProject;
				}
				else
				{
					objCA.AddMP(objMP);
					objMP.Parent = objCA;
				}
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Copies or moves an MP to a project or campaign. The copy gets a fresh ID and repository
		/// file, except when it is moved within the same project. The series are then moved or
		/// copied into it, and the old file is deleted after a move across projects. Moving to the
		/// parent it already has is refused. The new MP is selected at the end.
		/// </summary>
		public void vCopyOrMoveMP(MeasurementPoint objMP, object objNewParentNode, Boolean doMove)
		{
			MeasurementPoint objCopyMP = null;
			MeasurementSeries objCopyMS = null;
			try
			{
				if (objNewParentNode == null)
				{
					throw new ArgumentNullException(ResMessages.erArgParentNode);
				}

				// The target is a Project or a Campaign. For a campaign, the owning project is
				// taken from its RootProject so that same-project moves are detected.
				Project objNewParentProject = objNewParentNode as Project;

				Project objRootPrj = objMP.RootProject;
				Campaign objRootCA = objMP.RootCampaign;
				Campaign objNewParentCA = objNewParentNode as Campaign;
				if (objNewParentCA != null)
					objNewParentProject = objNewParentCA.RootProject;

				// Dropping an MP onto its current parent in the same project is refused for both
				// copy and move.
				bool samePrj = objRootPrj.Equals(objNewParentProject);
				if (samePrj && objNewParentNode.Equals(objMP.Parent))
				{
					throw new ErrorException(new SysMessage(MsgLevel.Information, MsgCategory.Campaign, MsgAccess.User, ResMessages.inOperationNotAllowed));
				}

				// Copy(false) builds the new MP object. A null result is refused like the
				// same-parent case.
				objCopyMP = objMP.Copy(false);
				if (objCopyMP == null)
				{
					throw new ErrorException(new SysMessage(MsgLevel.Information, MsgCategory.Campaign, MsgAccess.User, ResMessages.inOperationNotAllowed));
				}
				// Only a copy gets a new creation date. A moved MP keeps its original date.
				if (!doMove)
				{
					objCopyMP.CreationDate = DateTime.Now;
				}

				// A copy, or any move to another project, needs a new ID from the target project
				// and a new file. A move within one project keeps the copied ID and no file is
				// written.
				if ((!samePrj) || (!doMove))
				{
					objCopyMP.ID = objNewParentProject.GetNextMPID();
					String _Repository = GetRepository(objNewParentProject.ProjectName, true);

					String _ConfigFilePath = _Repository + "/" + "MP_" + objCopyMP.ID + ".xml";

					m_DataInterface.CreateNewMPRepository(Config.RepositoryTypes.MeasPoint, _ConfigFilePath, objCopyMP, objCopyMP.ID);
				}
				// The old project's repository path is taken before the MP is detached, while
				// RootProject still gives the source project.
				String szOldParentRepositoryPath = GlobalAPI.GetRepository(objMP.RootProject.ProjectName, true);

				// In move mode the original leaves its campaign, or the project when it has none,
				// before the copy is attached elsewhere.
				if (doMove)
				{
					if (objRootCA != null)
						objRootCA.RemoveMP(objMP);
					else
						objRootPrj.RemoveMP(objMP);
				}

				// The copy's Parent is set after the add, matching vCreateMPRepository.
				if (objNewParentCA != null)
				{
					objNewParentCA.AddMP(objCopyMP);
					objCopyMP.Parent = objNewParentCA;
				}
				else
				{
					objNewParentProject.AddMP(objCopyMP);
					objCopyMP.Parent = objNewParentProject;
				}

				// copy data-files of all MS in the MP
				if (doMove)
				{

					// Each vCopyOrMoveMS call in move mode removes MS_List[0] from the old MP. In
					// the same project it calls RemoveMS, and across projects it removes the MS
					// repository. Either way the loop ends.
					while (objMP.MS_List.Count > 0)
					{
						vCopyOrMoveMS(Guid.Empty, objMP.MS_List[0], objCopyMP, Config.MeasurmentSeriesContainer.MeasurementSeries, doMove, out objCopyMS);
					}
					// After a move to another project, the source MP's configuration file is
					// deleted from the old repository.
					if (!samePrj)
					{
						m_DataInterface.RemoveRepository(szOldParentRepositoryPath + "/" + objMP.LinkDataSource);
					}
				}
				else
				{
					// In copy mode the source list is not changed, so a foreach is safe here. Each
					// series is copied into objCopyMP.
					foreach (MeasurementSeries inner_MS in objMP.MS_List)
					{
						vCopyOrMoveMS(Guid.Empty, inner_MS, objCopyMP, Config.MeasurmentSeriesContainer.MeasurementSeries, doMove, out objCopyMS);
					}
				}

				// The copy, not the source, becomes the selected tree item.
				Notify_SelectedTreeItemChanged(objCopyMP, "CopyMoveMP");

			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message));
			}
		}

		/// <summary>
		/// Detaches an MP from its campaign or project, deletes each of its series, then deletes
		/// its configuration file from the repository.
		/// </summary>
		private void m_vRemoveMPRepository(MeasurementPoint objMP)
		{
			try
			{
				String _Repository = GlobalAPI.GetRepository(objMP.RootProject.ProjectName, true);

				// The MP is detached before its series are deleted, so the tree no longer shows it
				// while the files are being removed.
				if (objMP.RootCampaign != null)
					objMP.RootCampaign.RemoveMP(objMP);
				else
					objMP.RootProject.RemoveMP(objMP);

				//Remove all Assignments
				for (int i = objMP.MS_List.Count - 1; i >= 0; i--)
					m_vRemoveMSRepository(objMP.MS_List[i]);

				// LinkDataSource is the MP's file name relative to the repository.
				m_DataInterface.RemoveRepository(_Repository + "/" + objMP.LinkDataSource);
				GC.Collect();
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Deletes an MP and selects a neighbour. A null argument means the selected project's
		/// SelectedMP. The earlier sibling is chosen when there is one. For example, deleting index
		/// 2 of four selects the new index 1, and deleting index 0 selects the new first entry.
		/// With no siblings left, the parent is selected.
		/// </summary>
		public void vDeleteMP(MeasurementPoint objMP)
		{
			int nIndex = 0;
			if (objMP == null)
				objMP = m_objSelectedProject.SelectedMP;

			Campaign _objCA = objMP.RootCampaign;
			Project _objPrj = objMP.RootProject;
			// The index is looked up in the list that holds the MP: the campaign's list when it
			// has a campaign, otherwise the project's.
			if (_objCA != null)
			{
				if (_objCA.MP_List.Count >= 1)
				{
					nIndex = _objCA.GetMPListIndex(objMP);
				}
				// The index is stepped back once, so it still points at an existing entry after
				// the removal. Index 0 stays 0.
				if (nIndex > 0)
					nIndex--;
			}
			else
			{
				if (_objPrj.MP_List.Count >= 1)
				{
					nIndex = _objPrj.GetMPListIndex(objMP);
				}
				if (nIndex > 0)
					nIndex--;
			}

			// The files are removed before the selection notification, so listeners see the list
			// without the MP.
			m_vRemoveMPRepository(objMP);
			objMP = null;
			GC.Collect();

			if (_objCA != null)
			{
				if (_objCA.MP_List.Count > 0)
				{
					Notify_SelectedTreeItemChanged(_objCA.MP_List[nIndex], "DeleteMP");
				}
				else
				{
					Notify_SelectedTreeItemChanged(_objCA, "DeleteMP");
				}
			}
			else
			{
				if (_objPrj.MP_List.Count > 0)
				{
					Notify_SelectedTreeItemChanged(_objPrj.MP_List[nIndex], "DeleteMP");
				}
				else
				{
					Notify_SelectedTreeItemChanged(_objPrj, "DeleteMP");
				}
			}
			Notify_ProjectStructureChanged(this, "");
		}

		/// <summary>
		/// Appends a change-log comment for the MP, keyed by its project name and MP ID, and
		/// returns the storage's int result.
		/// </summary>
		public int AddChangeLog(MeasurementPoint objMP, String szComment)
		{
			try
			{
				return m_DataInterface.AddChangeLog(objMP.RootProject.ProjectName, objMP.ID, szComment);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Stores additional MP configuration XML of the given type, keyed by project name and MP
		/// ID.
		/// </summary>
		public void WriteMPAddConfig(MeasurementPoint objMP, XElement xElem, Config.MPAdditionalConfigurations nType)
		{
			try
			{
				m_DataInterface.WriteMPAddConfig(objMP.RootProject.ProjectName, objMP.ID, xElem, nType);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Reads additional MP configuration of one type. Failures are wrapped as ErrorException.
		/// </summary>
		public XElement ReadMPAddConfig(MeasurementPoint objMP, Config.MPAdditionalConfigurations nType)
		{
			try
			{
				return m_DataInterface.ReadMPAddConfig(objMP.RootProject.ProjectName, objMP.ID, nType);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Assigns the project's next CA ID, writes a CA_&lt;id&gt;.xml file and attaches the
		/// campaign. For example, a next ID of 3 gives &lt;repository&gt;/CA_3.xml.
		/// </summary>
		public void vCreateCARepository(Project objProject, Campaign objCA)
		{

			try
			{
				short nLastCAID = objProject.GetNextCAID();

				// Build data path
				String _Repository = GetRepository(objProject.ProjectName, true);

				// Build the path for campaign configuration
				String _ConfigFilePath = _Repository + "/" + "CA_" + nLastCAID + ".xml";

				// Unlike the MP path, Parent is set before AddCA.
				m_DataInterface.CreateNewCARepository(Config.RepositoryTypes.Campaign, _ConfigFilePath, objCA, nLastCAID);
				objCA.Parent = objProject;
				objProject.AddCA(objCA);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Detaches a campaign from its project, deletes all of its MPs and then its configuration
		/// file.
		/// </summary>
		private void m_vRemoveCARepository(Campaign objCA)
		{
			try
			{
				String _Repository = GlobalAPI.GetRepository(objCA.RootProject.ProjectName, true);


				// The repository path was taken before the campaign is detached, because
				// RootProject is read from it.
				objCA.RootProject.RemoveCA(objCA);
				//Remove all Points of Measurement
				while (objCA.MP_List.Count > 0)
					m_vRemoveMPRepository(objCA.MP_List[0]);
				// Only the campaign's own file is removed here. The MP files have already been
				// deleted by the loop.
				m_DataInterface.RemoveRepository(_Repository + "/" + objCA.LinkDataSource);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Deletes a campaign and selects the previous one, or the first one when index 0 was
		/// deleted. The project is selected when no campaigns remain. A null argument means the
		/// selected project's SelectedCA.
		/// </summary>
		public void vDeleteCA(Campaign objCA)
		{
			int nIndex = 0;
			if (objCA == null)
				objCA = m_objSelectedProject.SelectedCA;

			Project objRootProject = objCA.RootProject;
			if (objRootProject.CA_List.Count >= 1)
			{
				nIndex = objRootProject.GetCAListIndex(objCA);
			}
			// For example, deleting the campaign at index 1 selects index 0 afterwards.
			if (nIndex > 0)
				nIndex--;

			m_vRemoveCARepository(objCA);
			if (objRootProject.CA_List.Count > 0)
			{
				Notify_SelectedTreeItemChanged(objRootProject.CA_List[nIndex], "DeleteMP");
			}
			else
			{
				Notify_SelectedTreeItemChanged(objRootProject, "DeleteMP");
			}
			Notify_ProjectStructureChanged(this, "");
		}

		/// <summary>
		/// Copies or moves a campaign to a project, and the target must be a Project. A move within
		/// its own project is refused. A copy in the same project is allowed and gets a new ID and
		/// file. The MPs follow through vCopyOrMoveMP, and the source file is deleted after a move
		/// across projects.
		/// </summary>
		public void vCopyOrMoveCA(Campaign objCA, object objNewParentNode, Boolean doMove)
		{
			Campaign objCopyCA;
			try
			{
				if (objNewParentNode == null)
				{
					throw new ArgumentNullException(ResMessages.erArgParentNode);
				}

				Project objNewParentProject = objNewParentNode as Project;
				if (objNewParentProject == null)
				{
					throw new ArgumentNullException(ResMessages.erArgNode);
				}

				// The source project is taken from Parent, so a campaign's Parent must be a
				// Project.
				Project objRootProject = objCA.Parent as Project;
				bool samePrj = objRootProject.Equals(objNewParentProject);

				// The plain Exception thrown for a same-project move is caught below and rethrown
				// as an ErrorException with the erCopyCA message.
				if (samePrj)
				{
					if (doMove)
					{
						throw new Exception(ResMessages.inMoveNotAllowed);
					}
				}

				objCopyCA = objCA.Copy(false);
				if (objCopyCA == null)
				{
					throw new ErrorException(new SysMessage(MsgLevel.Information, MsgCategory.Campaign, MsgAccess.User, ResMessages.inOperationNotAllowed));
				}
				if (!doMove)
				{
					objCopyCA.CreationDate = DateTime.Now;
				}

				// Within the same project only copies get here, so this branch runs for every call
				// that passes the check above.
				if ((!samePrj) || (!doMove))
				{
					objCopyCA.ID = objNewParentProject.GetNextCAID();
					String _Repository = GetRepository(objNewParentProject.ProjectName, true);

					String _ConfigFilePath = _Repository + "/" + "CA_" + objCopyCA.ID + ".xml";

					m_DataInterface.CreateNewCARepository(Config.RepositoryTypes.Campaign, _ConfigFilePath, objCopyCA, objCopyCA.ID);
				}
				// The old project's repository is read through CA.RootProject before the campaign
				// is removed.
				String szOldParentRepositoryPath = GlobalAPI.GetRepository(objCA.RootProject.ProjectName, true);


				if (doMove)
				{
					objRootProject.RemoveCA(objCA);
				}

				objCopyCA.Parent = objNewParentProject;
				objNewParentProject.AddCA(objCopyCA);

				if (doMove)
				{
					// Each move call removes MP_List[0] from this campaign, so the loop ends.
					while (objCA.MP_List.Count > 0)
					{
						vCopyOrMoveMP(objCA.MP_List[0], objCopyCA, doMove);
					}
					if (!samePrj)
					{
						m_DataInterface.RemoveRepository(szOldParentRepositoryPath + "/" + objCA.LinkDataSource);
					}
				}
				else
				{
					// In copy mode the source campaign keeps its MPs, and the copies go into
					// objCopyCA.
					foreach (var objPoint in objCA.MP_List)
					{
						vCopyOrMoveMP(objPoint, objCopyCA, doMove);
					}
				}

				Notify_SelectedTreeItemChanged(objCopyCA, "CopyMoveCA");
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erCopyCA, e));
			}
		}

		/// <summary>
		/// Assigns the project's next MS ID, writes an MS_&lt;id&gt;.xml file and attaches the
		/// series to the MP, then saves it with an empty data-set ID. Errors are reported through
		/// the message events instead of thrown, so callers get no exception.
		/// </summary>
		public void vCreateMSRepository(Project objRootProject, MeasurementPoint objRootMP, MeasurementSeries objMS)
		{
			try
			{
				// MS IDs are counted per project, like MP and CA IDs.
				short nLastMSID = objRootProject.GetNextMSID();

				// Build data path for measurement series data
				String _Repository = GlobalAPI.GetRepository(objRootProject.ProjectName, true);

				// Build the path for measurement series configuration
				String _ConfigFilePath = _Repository + "/" + "MS_" + nLastMSID + ".xml";

				// Create the measurement series document and write the measurement series
				m_DataInterface.CreateNewMSRepository(Config.RepositoryTypes.MeasSeries, _ConfigFilePath, objMS, nLastMSID);


				// The file is written before this check, so a null MP leaves the new file in the
				// repository and the series unattached.
				if (objRootMP == null)
				{
					throw new ArgumentNullException(ResMessages.erArgParentNode);
				}
				objMS.Parent = objRootMP;
				objRootMP.AddMS(objMS);

				// The save runs after the MS is attached, so it can reach its project through
				// Parent.
				objMS.vSave(Guid.Empty);
			}
			catch (ErrorException e)
			{
				Notify_Message(this, e.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message, e));
			}
		}

		/// <summary>
		/// Copies or moves a series, taken through its data set nDataSetId, to another MP. It
		/// returns true and sets objCopyMS when it succeeds; failures throw ErrorException. A copy,
		/// or a move to another project, gets a new ID and a new repository file, while a move
		/// within the project only changes the type. The target MP's time range is widened to cover
		/// the copy. The data is then copied, saved and unloaded.
		/// </summary>
		public bool vCopyOrMoveMS(Guid nDataSetId, MeasurementSeries objMS, MeasurementPoint objNewParentMP, Config.MeasurmentSeriesContainer nNewType, Boolean doMove, out MeasurementSeries objCopyMS)
		{
			MeasurementSeries objCopy = null;
			try
			{
				if (objNewParentMP == null)
				{
					throw new ArgumentNullException(ResMessages.erArgParentNode);
				}

				// The source and target projects are compared first. The result decides whether
				// files are created and how the original is removed.
				bool samePrj = objMS.RootProject.Equals(objNewParentMP.RootProject);

				// The copy is built from the series returned for the data-set ID, with the
				// requested container type.
				objCopy = objMS.GetTempByID(nDataSetId).Copy(nNewType);

				if (objCopy == null)
				{
					throw new ErrorException(new SysMessage(MsgLevel.Information, MsgCategory.Campaign, MsgAccess.User, ResMessages.inOperationNotAllowed));
				}

				// Moving a series to the MP it is already in, with the same type and a
				// non-negative copy ID, is refused. Copying in that case is allowed.
				if (samePrj && objNewParentMP.Equals(objMS.Parent) && nNewType == objMS.Type && objCopy.ID >= 0)
				{
					if (doMove)
					{
						throw new ErrorException(new SysMessage(MsgLevel.Information, MsgCategory.Campaign, MsgAccess.User, ResMessages.inOperationNotAllowed));
					}
				}

				Project objNewParentPrj = objNewParentMP.RootProject;

				if ((!samePrj) || (!doMove))
				{
					// When the series has a temporary entry for this data set and an ID below -1,
					// its ID is set to -1.
					if(objMS.HasTemp4MSDataSet(nDataSetId) && objMS.ID < -1)
						objMS.ID = -1;
					objCopy.CreationDate = DateTime.Now;
					objCopy.Description = string.Empty;

					objCopy.Type = Config.MeasurmentSeriesContainer.UserDefinedSeries;
					// A series without a data source gets a fresh repository through
					// vCreateMSRepository. A series with one has its file copied under the next MS
					// ID of the target project.
					if (objMS.LinkDataSource == String.Empty)
					{
						vCreateMSRepository(objNewParentPrj, objNewParentMP, objCopy);
					}
					else
					{

						// For example, a next ID of 12 copies <old repository>/<LinkDataSource> to
						// <new repository>/MS_12.xml. Only the target repository is created if it
						// is missing.
						objCopy.ID = objNewParentPrj.GetNextMSID();

						String szOldRepositoryPath = GetRepository(objMS.RootProject.ProjectName, false);
						String szNewRepositoryPath = GetRepository(objNewParentMP.RootProject.ProjectName, true);

						m_DataInterface.CopyMSRepository(szOldRepositoryPath + "/" + objMS.LinkDataSource, szNewRepositoryPath + "/" + "MS_" + objCopy.ID + ".xml", objCopy);
					}
				}
				else
				{
					// In a move within the same project no file is created. The original's type is
					// changed to the copy's type.
					objMS.vChangeMSType(objCopy.Type);
				}

				// A negative source ID leaves the link name empty. Otherwise the link info is
				// appended. For example, LinkName "A" with LinkInfo "B" gives "A >> B", and an
				// empty or null LinkName gives just "B".
				if (objMS.ID < 0)
					objCopy.LinkName = "";
				else
				{
					if (objMS.LinkName == String.Empty || objMS.LinkName == null)
						objCopy.LinkName = objMS.LinkInfo;
					else
						objCopy.LinkName = objMS.LinkName + " >> " + objMS.LinkInfo;
				}

				// Within one project, the original is detached here. Across projects it is removed
				// later with its files.
				if (doMove && samePrj)
					(objMS.Parent as MeasurementPoint).RemoveMS(objMS);

				objCopy.Parent = objNewParentMP;
				objCopy.ConfigChanged = true;
				objNewParentMP.AddMS(objCopy);
				// The parent's range grows to include the copy, and the MinValue and MaxValue
				// sentinels count as unset. For example, a parent covering 10:00 to 12:00 and a
				// copy covering 09:00 to 11:00 give 09:00 to 12:00.
				if (objNewParentMP.Start > objCopy.Start || objNewParentMP.Start == DateTime.MinValue)
					objNewParentMP.Start = objCopy.Start;
				if (objNewParentMP.Stop < objCopy.Stop || objNewParentMP.Stop == DateTime.MaxValue)
					objNewParentMP.Stop = objCopy.Stop;
				objNewParentMP.vChangeProperties();
				// Notify tools about new item
				Notify_SelectedTreeItemChanged(objCopy, "CopyMoveMS");

				// Without a full selection, the data from Start to Stop is loaded. Otherwise the
				// selection is first clamped to the series range. For example, range 1 to 10 with
				// selection 0 to 5 becomes 1 to 5, and the data for that part is taken without
				// loading.
				if (objMS.SelectedStart == DateTime.MinValue || objMS.SelectedStop == DateTime.MaxValue)
				{
					objCopy.SetData(Guid.Empty, objMS.GetTempByID(nDataSetId).GetData(nDataSetId, objMS.Start, objMS.Stop, true), false);
				}
				else
				{
					if (objMS.Start > objMS.SelectedStart)
						objMS.SelectedStart = objMS.Start;
					if (objMS.Stop < objMS.SelectedStop)
						objMS.SelectedStop = objMS.Stop;
					objCopy.SetData(Guid.Empty, objMS.GetTempByID(nDataSetId).GetDataNoLoad(nDataSetId, objMS.SelectedStart, objMS.SelectedStop), false);
				}
				// The copy is marked changed so that vSave writes the data just set. The data is
				// then unloaded from memory.
				objCopy.DataChanged = true;
				objCopy.vSave(Guid.Empty);
				objCopy.vUnloadData(Guid.Empty);

				// For a move to another project, the source series and its data files are deleted
				// only after the copy has been saved.
				if (doMove && !samePrj)
					m_vRemoveMSRepository(objMS);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
			// The out value and the true result are set only when no exception was thrown.
			objCopyMS = objCopy;
			return true;
		}

		/// <summary>
		/// Writes MS data given as XML under the project's name and the MS ID. A null project
		/// raises a plain Exception, which passes to the caller unwrapped.
		/// </summary>
		public void WriteMSData(Project RootProject, int MSId, XElement xElem)
		{
			try
			{
				Project objPrj = null;
				if ((objPrj = RootProject) == null)
				{
					throw new Exception("No root available");
				}
				m_DataInterface.WriteMSData(objPrj.ProjectName, MSId, xElem);
			}
			catch (ErrorException e)
			{
				throw e;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// DataTable overload of WriteMSData, with the same null-project rule.
		/// </summary>
		public void WriteMSData(Project RootProject, int MSId, DataTable objTable)
		{
			try
			{
				if (RootProject == null)
				{
					throw new Exception("No root available");
				}

				m_DataInterface.WriteMSData(RootProject.ProjectName, MSId, objTable);
			}
			catch (ErrorException e)
			{
				throw e;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Reads the stored XML data of a series by project name and MS ID. Exceptions pass through
		/// unchanged.
		/// </summary>
		public XElement ReadMSData(Project RootProject, int MSId)
		{
			try
			{
				Project objPrj = null;
				if ((objPrj = RootProject) == null)
				{
					throw new Exception("No root available");
				}

				return m_DataInterface.ReadMSData(objPrj.ProjectName, MSId);
			}
			catch (ErrorException e)
			{
				throw e;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Detaches a series from its parent MP, deletes both its configuration file and its data
		/// file, and disposes it.
		/// </summary>
		private void m_vRemoveMSRepository(MeasurementSeries objMS)
		{
			try
			{
				Project objRootPrj = objMS.RootProject;
				String _Repository = GetRepository(objRootPrj.ProjectName, false);

				(objMS.Parent as MeasurementPoint).RemoveMS(objMS);

				// There are two files per series. LinkDataSource is first found in the repository
				// root and then under Config.DataSubPath. For example, "MS_4.xml" is removed at
				// <repository>/MS_4.xml and at <repository>/<DataSubPath>MS_4.xml.
				m_DataInterface.RemoveRepository(string.Format("{0}/{1}", _Repository, objMS.LinkDataSource));
				m_DataInterface.RemoveRepository(string.Format("{0}/{1}{2}", _Repository, Config.DataSubPath, objMS.LinkDataSource));
				objMS.Dispose();
				objMS = null;
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, e.Message);
				throw new ErrorException(objMsg);
			}
		}

		/// <summary>
		/// Deletes a series and cleans its MP's workspaces. A null argument means the selected
		/// project's SelectedMS. Each workspace loses the curve settings for this MS ID. It is
		/// rewritten if any were removed and deleted when no curve settings remain. The previous
		/// sibling is then selected, or the MP when no series remain.
		/// </summary>
		public void vDeleteMS(MeasurementSeries objMS)
		{
			int nIndex = 0;
			if (objMS == null)
				objMS = m_objSelectedProject.SelectedMS;

			Config.MeasurmentSeriesContainer nType = objMS.Type;

			MeasurementPoint objRootMP = objMS.RootMP;
			// The workspaces are walked backwards because vRemove can change the stored set while
			// the loop runs.
			List<Workspace> cobjWorkspaces = ReadWorkspaces(objMS.RootMP);
			for (int i = cobjWorkspaces.Count - 1; i >= 0; i--)
			{
				Workspace objCurWS = cobjWorkspaces[i];
				if (objCurWS.RemoveCurveSettings(objMS.ID) > 0)
					objCurWS.vWrite(null);

				if (objCurWS.GetNumOfCurveSettings() == 0)
				{
					objCurWS.vRemove();
				}
			}

			// When this is the MP's last series, both Start and Stop of the MP are reset to
			// DateTime.MinValue, and nIndex stays 0.
			if (objRootMP.MS_List.Count == 1)
			{
				objRootMP.Start = DateTime.MinValue;
				objRootMP.Stop = DateTime.MinValue;
				objRootMP.vChangeProperties();
			}
			else
			{

				// For example, deleting the series at index 3 selects index 2 afterwards, and
				// deleting index 0 selects the new first entry.
				nIndex = objRootMP.GetMSListIndex(objMS);

				if (nIndex > 0)
					nIndex--;
			}
			m_vRemoveMSRepository(objMS);
			objMS = null;
			GC.Collect();
			if (objRootMP.MS_List.Count > 0)
			{
				Notify_SelectedTreeItemChanged(objRootMP.MS_List[nIndex], "DeleteMS");
			}
			else
			{
				Notify_SelectedTreeItemChanged(objRootMP, "DeleteMS");
			}
			Notify_ProjectStructureChanged(this, "");
		}

		/// <summary>
		/// Writes one changed value of a series at a timestamp, marked with Config.TempChangedValue
		/// and rounded to the unit's decimal places. Failures other than ErrorException are wrapped
		/// as a hint.
		/// </summary>
		public void vWriteMSDataValue2Source(MeasurementSeries objMS, DateTime objDateTimeStamp, double fValue, bool bIsInGap)
		{
		    try
		    {
		        m_DataInterface.WriteMSDataValue(
		            objMS.RootProject.ProjectName,
		            objMS.ID,
		            objDateTimeStamp,
		            fValue,
		            Config.TempChangedValue,
		            objMS.Unit.DecimalPlaces);
		    }
		    catch (ErrorException e)
		    {
		        throw e;
		    }
		    catch (Exception e)
		    {
		        var objMsg = new SysMessage(MsgLevel.Hint, MsgCategory.Assignment, MsgAccess.Error, e.Message);
		        throw new ErrorException(objMsg);
		    }
		}
		#endregion

		#region UnitCategory & Unit
		/// <summary>
		/// The unit methods pass the category or unit, along with the application settings,
		/// straight to storage.
		/// </summary>
		public void RemoveCategoryFromLocalUnits(NUnitCategory objCategory)
		{
			// remove catagory
			m_DataInterface.RemoveCategoryFromLocalUnit(objCategory, m_ApplSettings);
		}

		public void AddCategory2LocalUnits(NUnitCategory objCategory)
		{
			// add catagory
			m_DataInterface.AddCategory2LocalUnit(objCategory, m_ApplSettings);
		}

		public void RemoveUnitFromLocalUnits(NUnit objUnit)
		{
			// remove unit
			m_DataInterface.RemoveUnitFromLocalUnit(objUnit, m_ApplSettings);
		}

		public void AddUnit2LocalUnits(NUnit objUnit)
		{
			// add unit
			m_DataInterface.AddUnit2LocalUnit(objUnit, m_ApplSettings);
		}
		#endregion

		#region Control settings

		/// <summary>
		/// Per-control settings are stored in one file, AppPath plus Config.ControlConfig, and
		/// keyed by the control's Guid.
		/// </summary>
		public XElement GetControlSettings(Guid nUCID)
		{
			string szConfigPath = string.Format("{0}{1}", AppSetting.AppPath, Config.ControlConfig);
			return m_DataInterface.GetControlSettings(szConfigPath, nUCID);
		}

		/// <summary>
		/// Replaces the stored XML of one control in the same file GetControlSettings reads.
		/// </summary>
		public void SetControlSettings(Guid nUCID, XElement xUCConfig)
		{
			string szConfigPath = string.Format("{0}{1}", AppSetting.AppPath, Config.ControlConfig);
			m_DataInterface.SetControlSettings(szConfigPath, nUCID, xUCConfig);
		}

		#endregion
		#region add-on

		/// <summary>
		/// Records an add-on in the application settings file. UnInstallAddOn uses the same install
		/// code to remove it.
		/// </summary>
		public void InstallAddOn(string szName, string szFilePath, string szAssembly, string szInstallCode)
		{
			string szConfigPath = m_ApplSettings.AppPath + Config.AppSettingsPath;

			m_DataInterface.InstallAddOn(szConfigPath, szName, szFilePath, szAssembly, szInstallCode);
		}

		public void UnInstallAddOn(string szInstallCode)
		{
			string szConfigPath = m_ApplSettings.AppPath + Config.AppSettingsPath;

			m_DataInterface.UnInstallAddOn(szConfigPath, szInstallCode);
		}

		/// <summary>
		/// Returns the add-ons recorded in the application settings file as a DataTable.
		/// </summary>
		public DataTable LoadAddOns()
		{
			string szConfigPath = m_ApplSettings.AppPath + Config.AppSettingsPath;

			return m_DataInterface.ReadAddOns(szConfigPath);
		}
		#endregion
		/// <summary>
		/// Returns the current counter value and then increments it. The first call gives 1, the
		/// next gives 2.
		/// </summary>
		public short GetDummyWorkSpaceID()
		{
			return m_nNextWorkspaceNameID++;
		}

		#region Event handling

		/// <summary>
		/// Updates the selection state for a tree item and raises Event_SelectedTreeItemChanged,
		/// all under the API lock. Passing the current item again does nothing. A null item means
		/// the current one, except when nothing is selected, where the event is raised with null.
		/// The item's type decides which of SelectedCA, SelectedMP and SelectedMS are set or
		/// cleared. Errors are reported instead of thrown.
		/// </summary>
		public void Notify_SelectedTreeItemChanged(Object sender, string test)
		{
			try
			{
				Monitor.Enter(m_objLock);
				// With both null, the event fires here and the equality test below then returns,
				// so it fires only once.
				if (sender == null && m_objSelectedItem == null)
				{
					if(Event_SelectedTreeItemChanged != null)
						Event_SelectedTreeItemChanged(null, test);
				}
				// This return still releases the lock through the finally block.
				if (sender == m_objSelectedItem) return;
				if (sender == null) sender = m_objSelectedItem;
				Project objPrj = sender as Project;
				Campaign objCA = sender as Campaign;
				MeasurementPoint objMP = sender as MeasurementPoint;
				MeasurementSeries objMS = sender as MeasurementSeries;
				// A NodeItem is handled as its parent MP for the selection fields, but the node
				// itself is stored as the selected item.
				NodeItem objNode = sender as NodeItem;
				if (objNode != null)
					objMP = objNode.Parent as MeasurementPoint;
				// Selecting a project clears its CA, MP and MS selection. Deeper items fill in
				// their whole chain of parents.
				if (objPrj != null)
				{
					m_objSelectedProject = objPrj;
					m_objSelectedProject.SelectedCA = null;
					m_objSelectedProject.SelectedMP = null;
					m_objSelectedProject.SelectedMS = null;
				}
				else if (objCA != null)
				{
					// A campaign's Parent must be a Project here, or the next line fails and the
					// error is reported.
					m_objSelectedProject = objCA.Parent as Project;
					m_objSelectedProject.SelectedCA = objCA as Campaign;
					m_objSelectedProject.SelectedMP = null;
					m_objSelectedProject.SelectedMS = null;
				}
				else if (objMP != null)
				{
					m_objSelectedProject = objMP.RootProject;
					m_objSelectedProject.SelectedCA = objMP.RootCampaign;
					m_objSelectedProject.SelectedMP = objMP;
					m_objSelectedProject.SelectedMS = null;
				}
				else if (objMS != null)
				{
					// A series takes its MP from Parent, then the MP's root project and campaign.
					objMP = objMS.Parent as MeasurementPoint;
					m_objSelectedProject = objMP.RootProject;
					m_objSelectedProject.SelectedCA = objMP.RootCampaign;
					m_objSelectedProject.SelectedMP = objMP;
					m_objSelectedProject.SelectedMS = objMS;
				}

				// The new item is stored before the event fires, so handlers that read the
				// selection see the new state.
				m_objSelectedItem = sender;
				if (Event_SelectedTreeItemChanged != null)
					Event_SelectedTreeItemChanged(sender, test);
			}
			catch (ErrorException ex)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				var objMsg = new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erNotifySelectedTreeItemChanged, e);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objMsg);
			}
			finally
			{
				Monitor.Exit(m_objLock);
			}
		}

		/// <summary>
		/// Sets the active project under the lock and raises the event. Any value that is not a
		/// Project makes the active project null. Errors are rethrown as ErrorException.
		/// </summary>
		public void Notify_ActiveProjectChanged(Object project)
		{
			try
			{
				Monitor.Enter(m_objLock);
				m_objActiveProject = project as Project;
				if (Event_ActiveProjectChanged != null)
					Event_ActiveProjectChanged(m_objActiveProject);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erNotifyActiveProjectChanged, e));
			}
			finally
			{
				Monitor.Exit(m_objLock);
			}
		}

		/// <summary>
		/// Raises the closing event and then clears the active project if this is the one closing.
		/// A null argument fails and comes back as an ErrorException.
		/// </summary>
		public void Notify_ProjectClosing(Object project)
		{
			try
			{
				if (Event_ProjectClosing != null)
					Event_ProjectClosing(project);
				// Handlers run while the project is still active. The change to null follows.
				if (project.Equals(m_objActiveProject))
					Notify_ActiveProjectChanged(null);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erNotifyProjectClosing, e));
			}
		}

		/// <summary>
		/// Raises the opened event. In single-project mode it also makes the project active, and it
		/// always finishes with a structure change.
		/// </summary>
		public void Notify_ProjectOpened(Object project)
		{
			try
			{
				if (Event_ProjectOpened != null)
					Event_ProjectOpened(project);
				if ((!m_UserSettings.AllowMultipleProjects))
					Notify_ActiveProjectChanged(project);
				Notify_ProjectStructureChanged(null, null);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erNotifyProjectOpened, e));
			}
		}

		/// <summary>
		/// Import progress value, passed to subscribers unchanged as a short percentage.
		/// </summary>
		public void Notify_ImportProgress(Object sender, short nPercentage)
		{
			try
			{
				if (Event_ImportProgress != null)
					Event_ImportProgress(sender, nPercentage);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erImportProgress, e));
			}
		}

		public void Notify_ImportFinished(Object sender)
		{
			try
			{
				if (Event_ImportFinished != null)
					Event_ImportFinished(sender);
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erImportFinished, e));
			}
		}

		/// <summary>
		/// Sends a message to the system or the user event, based on its access level. Levels up to
		/// and including MsgAccess.Error go to Event_OnSystemMessage. MsgAccess.User goes to
		/// Event_OnUserMessage. Other levels are dropped. A null message does nothing, and handler
		/// failures other than ErrorException are ignored.
		/// </summary>
		public void Notify_Message(Object sender, SysMessage msg)
		{
			try
			{
				if (msg == null) return;
				SysLog_EventArgs logevent = new SysLog_EventArgs(msg);
				if (logevent.SysMsg.AccessControl <= MsgAccess.Error)
				{
					if (Event_OnSystemMessage != null) Event_OnSystemMessage(sender, logevent);
				}
				else if (logevent.SysMsg.AccessControl == MsgAccess.User)
				{
					if (Event_OnUserMessage != null) Event_OnUserMessage(sender, logevent);
				}
			}
			catch (ErrorException ex)
			{
				throw ex;
			}
			catch (Exception )
			{
			}

		}

		/// <summary>
		/// Most Notify_ methods below follow this pattern. They raise the event if anyone
		/// subscribed, pass an ErrorException's message to Notify_Message, and wrap any other
		/// exception in an error message with its own resource text. They never throw.
		/// </summary>
		public void Notify_ProjectStructureChanged(Object sender, string test)
		{
			try
			{
				if (Event_ProjectStructureChanged != null)
				{
					Event_ProjectStructureChanged(sender, test);
				}
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erNotifyProjectStructChange, e));
			}
		}

		/// <summary>
		/// Same pattern for the geometry manager structure event, using the project-structure error
		/// text.
		/// </summary>
		public void Notify_GeoManagerStructureChanged(Object sender)
		{
			try
			{
				if (Event_GeoManagerStructureChanged != null)
				{
					Event_GeoManagerStructureChanged(sender);
				}
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erNotifyProjectStructChange, e));
			}
		}

		/// <summary>
		/// Passes the sender, the graphic view and the window name to subscribers.
		/// </summary>
		public void Notify_SelectedGraphChanged(Object sender, Object objGraphicView, string szWindowName)
		{
			try
			{
				if (Event_SelectedGraphChanged != null)
					Event_SelectedGraphChanged(sender, objGraphicView, szWindowName);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erNotifySelectedGraphChanged, e));
			}
		}

		public void Notify_SelectedCurveChanged(object sender, CurveSettings objCurveSettings)
		{
			try
			{
				if (Event_SelectedCurveChanged != null)
					Event_SelectedCurveChanged(sender, objCurveSettings);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erNotifySelectedCurveChanged, e));
			}
		}

		public void Notify_SelectedColumnChanged(Object sender)
		{
			try
			{
				if (Event_SelectedColumnChanged != null)
					Event_SelectedColumnChanged(sender);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erNotifySelectedColumnChanged, e));
			}
		}

		public void Notify_AllDataSetClosed(object sender)
		{
			try
			{
				if (Event_AllDataSetClosed != null)
					Event_AllDataSetClosed(sender);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erAllDataSetClosed, e));
			}
		}

		public void Notify_DataSetPropertiesUpdate(object sender)
		{
			try
			{
				if (Event_DataSetPropertiesUpdate != null)
					Event_DataSetPropertiesUpdate(sender);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erUpdateDataSetProperties, e));
			}
		}

		public void Notify_DataSetPropertiesAxisUpdate(object sender, DateTime objStart, DateTime objStop)
		{
			try
			{
				if (Event_DataSetPropertiesAxisUpdate != null)
					Event_DataSetPropertiesAxisUpdate(sender, objStart, objStop);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erUpdateDataSetProperties, e));
			}
		}

		/// <summary>
		/// Builds a CultureInfo from the name after Config.VerifyCulture checks it, and raises the
		/// event with both the culture and the name. An empty name means the user's stored
		/// language.
		/// </summary>
		public void Notify_UICultureChanged(String szCulture)
		{
			try
			{
				CultureInfo objUICulture = null;
				if (szCulture == String.Empty)
					szCulture = m_UserSettings.UserLanguage;
				objUICulture = new CultureInfo(Config.VerifyCulture(szCulture));
				if (Event_UICultureChanged != null)
					Event_UICultureChanged(objUICulture, szCulture);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erNotifyUICultureChanged, e));
			}
		}

		public void Notify_SelectedMDINameChanged(object objWorkComp, string szName)
		{
			try
			{
				if (Event_SelectedMDINameChanged != null)
					Event_SelectedMDINameChanged(objWorkComp, szName);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Assignment, MsgAccess.Error, ResMessages.erMDINameChanged, e));
			}
		}

		public void Notify_StartRunningBar(object sender, String szNewText)
		{
			try
			{
				if (Event_StartRunningBar != null)
					Event_StartRunningBar(sender, szNewText);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erStartRunningBar, e));
			}
		}

		public void Notify_StopRunningBar(object sender)
		{
			try
			{
				if (Event_StopRunningBar != null)
					Event_StopRunningBar(sender);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erStopRunningBar, e));
			}
		}

		public void Notify_RunningBarText(object sender, String szNewText)
		{
			try
			{
				if (Event_RunningBarText != null)
					Event_RunningBarText(sender, szNewText);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erRunningBarText, e));
			}
		}

		public void Notify_UpdateMouseActionText(object sender, string szAction)
		{
			try
			{
				if (Event_UpdateMouseActionText != null)
					Event_UpdateMouseActionText(sender, szAction);
			}
			catch (ErrorException ex)
			{
				Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erUpdateMouseActionText, e));
			}
		}

		public void Notify_DataPointValue(object sender, string szCurCurve, string szCurDate, string szCurVal)
		{
		    try
		    {
		        if (Event_DataPointValue != null)
		            Event_DataPointValue(sender, szCurCurve, szCurDate, szCurVal);
		    }
		    catch (ErrorException ex)
		    {
		        Notify_Message(this, ex.SysMessage);
		    }
		    catch (Exception e)
		    {
		        Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erDataPointValue, e));
		    }
		}

		/// <summary>
		/// Notify methods from here on report failures through GlobalAPI, the static instance,
		/// rather than this.
		/// </summary>
		public void Notify_ChangeMouseAction(Object sender, ValdeFen.Common.Config.MouseActions nMouseAction, string szAssociatedCurve)
		{
		    try
		    {
		        if (Event_ChangeMouseAction != null)
		            Event_ChangeMouseAction(sender, nMouseAction, szAssociatedCurve);
		    }
		    catch (ErrorException ex)
		    {
		        GlobalAPI.Notify_Message(this, ex.SysMessage);
		    }
		    catch (Exception e)
		    {
		        GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erNotifyChangeMouseAction, e));
		    }
		}

		/// <summary>
		/// The event arguments object is passed to the handlers. Any results they write into it
		/// reach the caller through that same object.
		/// </summary>
		public void Notify_GetCurrentMSDataSets(object sender, MSGetDataSets_EventArgs e)
		{
		    try
		    {
		        if (Event_GetCurrentMSDataSets != null)
		            Event_GetCurrentMSDataSets(sender, e);
		    }
		    catch (ErrorException ex)
		    {
		        GlobalAPI.Notify_Message(this, ex.SysMessage);
		    }
		    catch (Exception e1)
		    {
		        GlobalAPI.Notify_Message(this,
		                                 new SysMessage(MsgLevel.Error,
		                                                MsgCategory.Campaign,
		                                                MsgAccess.Error,
		                                                ResMessages.erNotifyGetCurrentMSDataSet,
		                                                e1));
		    }
		}

		public void Notify_StartMSSelectionDialog(object sender, StartMSSelection_EventArgs e)
		{
		    try
		    {
		        if (Event_StartMSSelectionDialog != null)
		            Event_StartMSSelectionDialog(sender, e);
		    }
		    catch (ErrorException ex)
		    {
		        GlobalAPI.Notify_Message(this, ex.SysMessage);
		    }
		    catch (Exception e1)
		    {
		        GlobalAPI.Notify_Message(this,
		                                 new SysMessage(MsgLevel.Error,
		                                                MsgCategory.Campaign,
		                                                MsgAccess.Error,
		                                                ResMessages.erNotifyStartMSSelectionDialog,
		                                                e1));
		    }
		}

		public void Notify_AddMSDataSet2BaseCollection(object sender, object objMSDataSet)
		{
		    try
		    {
		        if (Event_AddMSDataSet2BaseCollection != null)
		            Event_AddMSDataSet2BaseCollection(sender, objMSDataSet);
		    }
		    catch (ErrorException ex)
		    {
		        GlobalAPI.Notify_Message(this, ex.SysMessage);
		    }
		    catch (Exception e1)
		    {
		        GlobalAPI.Notify_Message(this,
		                                 new SysMessage(MsgLevel.Error,
		                                                MsgCategory.Campaign,
		                                                MsgAccess.Error,
		                                                ResMessages.erNotifyAddMSDataSet2Base,
		                                                e1));
		    }
		}

		/// <summary>
		/// Returns true when the event was raised or had no subscriber, and false when a handler
		/// threw.
		/// </summary>
		public bool Notify_ActiveMSDataSetChanged(object sender, object objMSDataSet)
		{
			try
			{
				if (Event_ActiveMSDataSetChanged != null)
					Event_ActiveMSDataSetChanged(sender, objMSDataSet);
				return true;
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
										 new SysMessage(MsgLevel.Error,
														MsgCategory.Campaign,
														MsgAccess.Error,
														ResMessages.erNotifyActiveMSDataSetChanged,
														e));
			}
			return false;
		}

		/// <summary>
		/// Returns the handler's answer. With no subscriber, or when the handler returns false, a
		/// not-saved warning is reported and false is returned.
		/// </summary>
		public bool Notify_SaveMS(object sender, object objMSDataSet, bool allowCancel)
		{
			try
			{
				bool bOK = false;
				if (Event_SaveMS != null)
					bOK = Event_SaveMS(sender, objMSDataSet, allowCancel);
				// Throwing here sends the warning through the same catch as handler failures, so
				// false from a handler is also reported.
				if (!bOK)
				{
					throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.Assignment, MsgAccess.Error, ResMessages.waNotSaved));
				}
				return bOK;
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
										 new SysMessage(MsgLevel.Error,
														MsgCategory.Assignment,
														MsgAccess.Error,
														ResMessages.erNotifySaveMS,
														e));
			}
			return false;
		}

		public void Notify_GraphBackgroundChanged(object sender, object objBackground)
		{
			try
			{
				if (Event_GraphBackgroundChanged != null)
					Event_GraphBackgroundChanged(sender, objBackground);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erNotifyGraphBackgroundChanged,
								   e));
			}
		}

		public void Notify_UpdateStatistic(object sender)
		{
			try
			{
				if (Event_UpdateStatistic != null )
				{
					Event_UpdateStatistic( sender );
				}
					
			}
			catch( ErrorException ex )
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch( Exception e )
			{
				GlobalAPI.Notify_Message(this, 
					new SysMessage( MsgLevel.Error,
						MsgCategory.Campaign,
						MsgAccess.Error,
						ResMessages.erNotifyUpdateStatistic,
						e ) );
			}
		}

		/// <summary>
		/// Passes the search text, the column name and the workspace ID to the subscriber that does
		/// the search.
		/// </summary>
		public void Notify_FindNext(object sender, String szFindWhat, String szDesiredColumn, Guid nWSID)
		{
			try
			{
				if (Event_FindNext != null)
					Event_FindNext(sender, szFindWhat, szDesiredColumn, nWSID);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erFindNext,
								   e));
			}
		}

		public void Notify_ReplaceCurrent(object sender, String szFindWhat, String szReplaceWith, String szDesiredColumn, Guid nWSID)
		{
			try
			{
				if (Event_ReplaceCurrent != null)
					Event_ReplaceCurrent(sender, szFindWhat, szReplaceWith, szDesiredColumn, nWSID);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erReplaceCurrent,
								   e));
			}
		}

		public void Notify_ReplaceAll(object sender, String szFindWhat, String szReplaceWith, Guid nWSID)
		{
			try
			{
				if (Event_ReplaceAll != null)
					Event_ReplaceAll(sender, szFindWhat, szReplaceWith, nWSID);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erReplaceAll,
								   e));
			}
		}

		public void Notify_ReplaceAllInColumn(object sender, String szFindWhat, String szReplaceWith, String szDesiredColumn, Guid nWSID)
		{
			try
			{
				if (Event_ReplaceAllInColumn != null)
					Event_ReplaceAllInColumn(sender, szFindWhat, szReplaceWith, szDesiredColumn, nWSID);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erReplaceAll,
								   e));
			}
		}

		/// <summary>
		/// Asks subscribers to close the dock panel with the given ID.
		/// </summary>
		public void Notify_CloseDockPanel(Guid nPanelID)
		{
		    try
		    {
		        if (Event_CloseDockPanel != null)
		            Event_CloseDockPanel(nPanelID);
		    }
		    catch (ErrorException ex)
		    {
		        GlobalAPI.Notify_Message(this, ex.SysMessage);
		    }
		    catch (Exception e)
		    {
		        GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Campaign, MsgAccess.Error, ResMessages.erDockPanel, e));
		    }
		}

		public void Notify_UpdateYAxisRange(object sender, CurveSettings objCS, double fYMax, double fYMin)
		{
			try
			{
				if (Event_UpdateYAxisRange != null)
					Event_UpdateYAxisRange(sender, objCS, fYMax, fYMin);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erUpdateYAxisRange,
								   e));
			}
		}

		/// <summary>
		/// Passes the new and previous components together with their old and new IDs.
		/// </summary>
		public void Notify_HostingContainerChanged(object objNewComp, object objLastComp, Guid nOldID, Guid nNewID)
		{
			try
			{
				if (Event_HostingContainerChanged != null)
					Event_HostingContainerChanged(objNewComp, objLastComp, nOldID, nNewID);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erContainerChange,
								   e));
			}
		}

		public void Notify_UpdateAddGraphComponent(object sender, Object Tag)
		{
			try
			{
				if (Event_UpdateAddGraphComponents != null)
					Event_UpdateAddGraphComponents(sender, Tag);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Campaign,
								   MsgAccess.Error,
								   ResMessages.erAddGraphCompUpdate,
								   e));
			}
		}

		public void Notify_UnitChanged(object sender, Int32 nMSID, NUnit lastUnit, NUnit newUnit)
		{
			try
			{
				if (Event_UnitChanged != null)
					Event_UnitChanged(sender, nMSID, lastUnit, newUnit);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Units,
								   MsgAccess.Error,
								   ResMessages.erUnitChanged,
								   e));
			}
		}

		public void Notify_RemoveSelectedGeometry(object sender)
		{
			try
			{
				if (Event_RemoveSelectedGeometryCOnfig != null)
					Event_RemoveSelectedGeometryCOnfig(sender);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Geometry,
								   MsgAccess.Error,
								   ResMessages.erRemoveGeometry,
								   e));
			}
		}

		/// <summary>
		/// Returns the subscriber's decision, or Undefined when nobody subscribed or the handler
		/// failed.
		/// </summary>
		public Config.UserDecisions Notify_StartWSTimeSelection(object sender, object objRoot, Guid nWSID)
		{
		    Config.UserDecisions nReturn = Config.UserDecisions.Undefined;
		    try
		    {
		        if (Event_StartWSTimeSelection != null)
		            nReturn = Event_StartWSTimeSelection(sender, objRoot, nWSID);
		    }
		    catch (ErrorException ex)
		    {
		        GlobalAPI.Notify_Message(this, ex.SysMessage);
		    }
		    catch (Exception e)
		    {
		        GlobalAPI.Notify_Message(this,
		                                 new SysMessage(MsgLevel.Error,
		                                                MsgCategory.Data,
		                                                MsgAccess.Error,
		                                                ResMessages.erStartWSTimeSelection,
		                                                e));
		    }
			return nReturn;
		}

		/// <summary>
		/// Returns the handler's unit region for the skin name, or Undefined when there is no
		/// subscriber or the handler failed.
		/// </summary>
		public Config.UnitRegion Notify_UnitRegioinDecission(string szSkinName)
		{
			Config.UnitRegion nReturn = Config.UnitRegion.Undefined;
			try
			{
				if (Event_GetUnitRegionDecission != null)
					nReturn = Event_GetUnitRegionDecission(szSkinName);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Data,
								   MsgAccess.Error,
								   ResMessages.erUnitRegionDecission,
								   e));
			}
			return nReturn;
		}

		/// <summary>
		/// Passes the rule status and the data-set ID to subscribers.
		/// </summary>
		public void Notify_RuleStatusChanged(bool bStatus, Guid nMSDSID)
		{
			try
			{
				if (Event_RuleStatusChanged != null)
					Event_RuleStatusChanged(bStatus, nMSDSID);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Data,
								   MsgAccess.Error,
								   ResMessages.erRuleStatusChanged,
								   e));
			}
		}

		public void Notify_SelectionStatusChanged(bool bStatus, Guid nMSDSID, DateTime objStart, DateTime objStop)
		{
			try
			{
				if (Event_SelectionStatusChanged != null)
					Event_SelectionStatusChanged(bStatus, nMSDSID, objStart, objStop);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Data,
								   MsgAccess.Error,
								   ResMessages.erSelectionStatusChanged,
								   e));
			}
		}

		public void Notify_SelectionDataRangeChanged(object sender, Guid nMSDSID, DateTime objStart, DateTime objStop)
		{
			try
			{
				if (Event_SelectionDataRangeChanged != null)
					Event_SelectionDataRangeChanged(sender, nMSDSID, objStart, objStop);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Data,
								   MsgAccess.Error,
								   ResMessages.erSelectionDataRangeChanged,
								   e));
			}
		}

		public void Notify_FlipCurve(object sender, Guid nMSDSID, int nMSID)
		{
			try
			{
				if (Event_FlipCurve != null)
					Event_FlipCurve(sender, nMSDSID, nMSID);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Data,
								   MsgAccess.Error,
								   ResMessages.erFlipCurve,
								   e));
			}
		}

		/// <summary>
		/// Raised with no arguments. Subscribers re-read the unit data themselves.
		/// </summary>
		public void Notify_UnitManagerChanged()
		{
			try
			{
				if (Event_UnitManagerChanged != null)
					Event_UnitManagerChanged();
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Data,
								   MsgAccess.Error,
								   ResMessages.erFlipCurve,
								   e));
			}
		}

		public void Notify_SaveIntervalStatistic(object sender, string szFileName)
		{
			try
			{
				if (Event_SaveIntervalStatistic != null)
					Event_SaveIntervalStatistic(sender, szFileName);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Assignment,
								   MsgAccess.Error,
								   ResMessages.erSaveIntervalStatistic,
								   e));
			}
		}

		public void Notify_RemoveSelectedIntervalStatistic(object sender)
		{
			try
			{
				if (Event_RemoveSelectedIntervalStatistic != null)
					Event_RemoveSelectedIntervalStatistic(sender);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.IntStat,
								   MsgAccess.Error,
								   ResMessages.erRemoveIntervalStatistic,
								   e));
			}
		}

		public void Notify_PelraToCalcColumnChanged(Config.PelraToResultColNames nColumn, bool nChecked)
		{
			try
			{
				if (Event_PelraToCalcColumnChanged != null)
					Event_PelraToCalcColumnChanged(nColumn, nChecked);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Assignment,
								   MsgAccess.Error,
								   ResMessages.erPelraToCalcColumnStatus,
								   e));
			}
		}

		/// <summary>
		/// The constructor subscribes this instance to this event, so each call queues the action
		/// on the undo thread and also notifies any other subscribers.
		/// </summary>
		public void Notify_AddUndoAction(object sender, UndoAction objUndoAction)
		{
			try
			{
				if (Event_AddUndoAction != null)
					Event_AddUndoAction(sender, objUndoAction);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Assignment,
								   MsgAccess.Error,
								   ResMessages.erAddUndoAction,
								   e));
			}
		}

		/// <summary>
		/// Redo and undo hand the action to subscribers. The undo thread is not involved here.
		/// </summary>
		public void Notify_DoRedo(UndoAction objUndoAction)
		{
			try
			{
				if (Event_DoRedo != null)
					Event_DoRedo(objUndoAction);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Assignment,
								   MsgAccess.Error,
								   ResMessages.erDoRedo,
								   e));
			}
		}

		public void Notify_DoUndo(UndoAction objUndoAction)
		{
			try
			{
				if (Event_DoUndo != null)
					Event_DoUndo(objUndoAction);
			}
			catch (ErrorException ex)
			{
				GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			catch (Exception e)
			{
				GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Error,
								   MsgCategory.Assignment,
								   MsgAccess.Error,
								   ResMessages.erDoUndo,
								   e));
			}
		}
		#endregion

		#region get path methods

		/// <summary>
		/// Returns &lt;AppDataPath&gt;/&lt;project&gt;/DataRepository. For example, project "Alpha"
		/// gives &lt;AppDataPath&gt;/Alpha/DataRepository. The folder is created only when generate
		/// is true and it is missing. The path is returned whether or not the folder exists.
		/// </summary>
		public String GetRepository(String szProjName, Boolean generate)
		{
			String szRepositoryPath = AppSetting.AppDataPath + "/" + szProjName + "/" + "DataRepository";

			DirectoryInfo objRepoInfo = new DirectoryInfo(szRepositoryPath);
			if (!objRepoInfo.Exists)
			{
				if (generate)
					Directory.CreateDirectory(szRepositoryPath);
			}
			return szRepositoryPath;
		}

		/// <summary>
		/// Returns &lt;AppDataPath&gt;/&lt;project&gt; and creates it when generate is true and it
		/// is missing.
		/// </summary>
		public String GetProjectPath(String szProjName, Boolean generate)
		{
			String szProjectPath = AppSetting.AppDataPath + "/" + szProjName;

			DirectoryInfo objProjInfo = new DirectoryInfo(szProjectPath);
			if (!objProjInfo.Exists)
			{
				if (generate)
					Directory.CreateDirectory(szProjectPath);
			}
			return szProjectPath;
		}
		#endregion

		#region ATV statistic

		/// <summary>
		/// Returns the table for the given ATV type straight from storage.
		/// </summary>
		public DataTable GetATVTable(Config.ATVTableTypes nATVType)
		{
			return m_DataInterface.ReadATVTable(nATVType);
		}

		#endregion

		#region xml schemas

		/// <summary>
		/// The schema methods pass the XML to storage and back unchanged.
		/// </summary>
		public void WriteSchema(XElement xSchema)
		{
			m_DataInterface.WriteSchema(xSchema);
		}

		public void WriteTotalSchema(XElement xSchemas)
		{
			m_DataInterface.WriteTotalSchemas(xSchemas);			
		}

		public XElement ReadSchemas()
		{
			return m_DataInterface.ReadSchemas();
		}
		#endregion

		#region Obecjtes in HierachieTree
		/// <summary>
		/// gets the tree object addressed by a handle
		/// </summary>
		public object GetItemByHandle(String szHandle, out Config.NodeType nType)
		{
			// The handle is split on '§' into the project name and then the tree levels. An empty
			// handle gives one empty part, which matches no project name unless a project's name
			// is empty.
			String[] aItemNames = szHandle.Split('§');
		    nType = default(Config.NodeType);
			// Each level after the project must contain a name, a literal '?' and digits, and only
			// the name group is compared. For example, "Alpha§Site?2§Point?5" reaches campaign
			// "Site" and then MP "Point".
			String patternName = @"((?<name>[\w\s-_.]{1,})(\?)(?<id>[\d]{1,}))";

			try
			{
				if (aItemNames.Length > 0)
				{
					// The search stops at the first project whose name matches. When deeper levels
					// do not match, the deepest object that did match is returned with its node
					// type.
					foreach (Project objProject in m_Projects)
					{
					    Regex regExp;
					    if (aItemNames[0] == objProject.ProjectName)
						{
							// Index 1 is checked against the campaigns first and then against the
							// project-level MPs, so a campaign wins when both share a name.
							if (aItemNames.Length > 1)
							{
								regExp = new Regex(patternName);
								var matchCollection = regExp.Matches(aItemNames[1]);
								if (matchCollection.Count > 0)
								{
									foreach (Campaign objCampaign in objProject.CA_List)
									{
										if (matchCollection[0].Groups["name"].Value == objCampaign.Name)
										{
											if (aItemNames.Length > 2)
											{
												var matchCollectionPoint = regExp.Matches(aItemNames[2]);
												if (matchCollectionPoint.Count > 0)
												{
													foreach (MeasurementPoint objPoint in objCampaign.MP_List)
													{
														if (matchCollectionPoint[0].Groups["name"].Value == objPoint.Name)
														{
															// In the campaign path, the series name is taken
															// from index 4, so the part at index 3 is not
															// examined.
															if (aItemNames.Length > 4)
															{
																var matchCollectionAssignment3 = regExp.Matches(aItemNames[4]);
																if (matchCollectionAssignment3.Count > 0)
																{
																	foreach (MeasurementSeries objAssignment in objPoint.MS_List)
																	{
																		if (matchCollectionAssignment3[0].Groups["name"].Value == objAssignment.Name)
																		{
																			nType = Config.NodeType.MeasurementSeries;
																			return objAssignment;
																		}
																	}
																}
															}
															nType = Config.NodeType.MeasurementPoint;
															return objPoint;
														}
													}
												}
											}
											nType = Config.NodeType.Campaign;
											return objCampaign;
										}
									}
									//if there are no campaigns
									foreach (MeasurementPoint objPoint in objProject.MP_List)
									{
										// For a project-level MP, the series name is at index 3.
										if (matchCollection[0].Groups["name"].Value == objPoint.Name)
										{
											if (aItemNames.Length > 3)
											{
												var matchCollectionAssignment2 = regExp.Matches(aItemNames[3]);
												if (matchCollectionAssignment2.Count > 0)
												{
													foreach (MeasurementSeries objAssignment in objPoint.MS_List)
													{
														if (matchCollectionAssignment2[0].Groups["name"].Value == objAssignment.Name)
														{
															nType = Config.NodeType.MeasurementSeries;
															return objAssignment;
														}
													}
												}
											}
											nType = Config.NodeType.MeasurementPoint;
											return objPoint;
										}
									}
								}
							}
							// The project is returned when there are no deeper parts or none of
							// them match. A project name that is not open gives null.
							nType = Config.NodeType.Project;
							return objProject;
						}
					}
				}
			}
			catch (Exception e)
			{
				Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Browser, MsgAccess.User, e.Message, e));
			}
			return null;
		}
		#endregion

		/// <summary>
		/// Target of this instance's own undo subscription. It queues the action on the undo thread
		/// while the thread still exists, and after Dispose the action is dropped.
		/// </summary>
		private void ValdeFenAPI_Event_AddUndoAction(object sender, UndoAction objUndoAction)
		{
			if( m_objUndoThread != null )
				m_objUndoThread.Notify_AddUndoAction( sender, objUndoAction );
		}


		/// <summary>
		/// The setter replaces the settings object that every path-building method reads.
		/// </summary>
		public ApplSettings AppSetting
		{
			get { return m_ApplSettings; }
			set { m_ApplSettings = value; }
		}

		public UserSettings UserSettings
		{
			get { return m_UserSettings; }
			set { m_UserSettings = value; }
		}

		/// <summary>
		/// The setter replaces the list that the project methods change in place.
		/// </summary>
		public List<Project> ProjectList
		{
			get { return m_Projects; }
			set { m_Projects = value; }
		}

		/// <summary>
		/// The getter reads without the lock, and the setter takes it.
		/// </summary>
		public Project selectedProject
		{
			get { return m_objSelectedProject; }
			set
			{
				try
				{
					Monitor.Enter(m_objLock);
					m_objSelectedProject = value;
				}
				finally
				{
					Monitor.Exit(m_objLock);
				}
			}
		}

		/// <summary>
		/// Setting this property raises no event. Notify_ActiveProjectChanged sets the field and
		/// raises the event.
		/// </summary>
		public Project activeProject
		{
			get { return m_objActiveProject; }
			set
			{
				try
				{
					Monitor.Enter(m_objLock);
					m_objActiveProject = value;
				}
				finally
				{
					Monitor.Exit(m_objLock);
				}
			}
		}

		/// <summary>
		/// The shared instance that static-style callers use. The methods above that call GlobalAPI
		/// depend on it being set.
		/// </summary>
		public static ValdeFenAPI GlobalAPI { get; set; }

		/// <summary>
		/// Exposes the storage chosen in the constructor. It is null when the hosting system was
		/// not XML.
		/// </summary>
		public IDataStorage DataStorage
		{
			get { return m_DataInterface; }
		}

		public IDataStorage DataStorageCLI
		{
			get { return null; }
		}

		/// <summary>
		/// Stored here for other code to read. This class never checks it.
		/// </summary>
		public bool IsAllowUndoRegistration
		{
			get { return m_bIsAllowUndoRegistration; }
			set { m_bIsAllowUndoRegistration = value; }
		}

		/// <summary>
		/// The setter can replace the undo thread. ValdeFenAPI_Event_AddUndoAction and Dispose use
		/// whatever thread is stored at that time.
		/// </summary>
		public UndoThread ValdeFenUndoThread
		{
			get { return m_objUndoThread; }
			set { m_objUndoThread = value; }
		}

		/// <summary>
		/// Stored only. This class never sets or reads it internally.
		/// </summary>
		public bool FirstStart
		{
			get { return m_bFirstStart; }
			set { m_bFirstStart = value; }
		}

		/// <summary>
		/// Groups a component ID with its frame names, series and data-set component types.
		/// </summary>
		public struct m_WorkingComponent
		{
			public Guid nID;
			public List<String> cszFrameNames;
			public List<MeasurementSeries> cobjMS;
			public List<Config.MSDataSetComponents> cobjComponents;
		}
	}
	#endregion
}
