using System;
using System.Collections.Generic;
using System.Linq;
using static ValdeFen.Common.Config;
using ValdeFen.Common;
using ValdeFen.Common.BusinessRules;
using System.Xml.Linq;
using System.Data;
using System.Collections;
using System.IO;

namespace ValdeFen.ApplStructure.DataInterface
{
    /// <summary>
    /// Defines the interface the IDataStorageInterface objects have to implement
    /// </summary>
    public interface IDataStorage
    {
        #region Initialize

        /// <summary>
        /// Opens storage object.
        /// </summary>
        /// <param name="data">the data source identifier</param>
        /// <returns>instantiated data storage</returns>
        object Open(string data);

        /// <summary>
        /// Closes storage object.
        /// </summary>
        void Close();

        /// <summary>
        /// Creates new storage object.
        /// </summary>
        /// <param name="destination">storage</param>
        /// <param name="template">template</param>
        void Create(string destination, string template);

        /// <summary>
        /// Deletes storage object.
        /// </summary>
        /// <param name="data">the data source identifier</param>
        void Delete(string data);

        /// <summary>
        /// Reads the application path
        /// </summary>
        /// <param name="ConnectionString">Connection string</param>
        /// <param name="UserName">Username</param>
        /// <param name="objAppSettings">Application settings object</param>
        void ReadApplicationPath(string ConnectionString, string UserName, ApplSettings objAppSettings);

        /// <summary>
        /// Checks availability of user settings entry
        /// </summary>
        /// <param name="szAppSettingsPath">Application settings path</param>
        /// <param name="objAppSettings">Application settings object</param>
        /// <param name="szUserName">Username</param>
        void WriteApplicationSettings(string szAppSettingsPath, ApplSettings objAppSettings, string szUserName);
        
        /// <summary>
        /// Reads application user settings from the user settings file 
        /// </summary>
        /// <param name="ConnectionString">Connection string</param>
        /// <param name="UserName">Username</param>
        /// <param name="doGenNewUser">TRUE: Generate new user settings if a username is unknown; FALSE otherwise</param>
        UserSettings ReadUserSettings(string ConnectionString, string UserName, bool doGenNewUser);

        /// <summary>
        /// Writes application user settings into the user settings file
        /// </summary>
        /// <param name="ConnectionString">Connection string</param>
        /// <param name="Name">Name of the setting</param>
        /// <param name="Value">Value of the setting</param>
        /// <param name="UserName">Username</param>
        void WriteUserSettings(string ConnectionString, string Name, string Value, string UserName);

        /// <summary>
        /// Writes all application user settings into the user settings file
        /// </summary>
        /// <param name="szUserSettingsPath">Path to the user settings file</param>
        /// <param name="objUserSettings">User settings object</param>
        void WriteAllUserSettings(string szUserSettingsPath, UserSettings objUserSettings);

        /// <summary>
        /// Updates the active import settings in the user settings file
        /// </summary>
        /// <param name="szUserSettingsPath">Path to the user settings file</param>
        /// <param name="objImpSettings">Import settings object</param>
        /// <param name="nSelection">Selection of the import settings object</param>
        /// <param name="objUserSettings">User settings object</param>
        void UpdateUserImportSettings(string szUserSettingsPath, ImportSettings objImpSettings, short nSelection, UserSettings objUserSettings);

        /// <summary>
        /// Reads the default parameters for the import settings/profile
        /// </summary>
        /// <param name="oUserSettings">User settings object</param>
        /// <param name="szAppPath">Path to the application settings path</param>
        void ReadDefaultImportConfig(UserSettings oUserSettings, string szAppPath);

        /// <summary>
        /// Merges all import profiles in one file
        /// </summary>
        /// <param name="szAppPath">Path to the application settings file</param>
        void MergeImportProfiles(string szAppPath);

        /// <summary>
        /// Returns a List of Param
        /// </summary>
        /// <param name="szCategory">String that defines the category</param>
        List<Param> ReadCalcParams(string szCategory);

        /// <summary>
        /// Reads the parse strings for time conversion
        /// </summary>
        List<ParseStringClass> ReadTimeParseStrings();

        /// <summary>
        /// Writes the parse strings for time conversion
        /// </summary>
        /// <param name="cobjTimeParseStrings">List of parse string objects</param>
        void WriteTimeParseStrings(List<ParseStringClass> cobjTimeParseStrings);

        /// <summary>
        /// Reads the parse strings for date conversion
        /// </summary>
        List<ParseStringClass> ReadDateParseStrings();

        /// <summary>
        /// Writes the parse strings for date conversion
        /// </summary>
        /// <param name="cobjDateParseStrings">List of parse string objects</param>
        void WriteDateParseStrings(List<ParseStringClass> cobjDateParseStrings);

        /// <summary>
        /// Reads ATV Tables from storage into a DataTable.
        /// </summary>
        /// <param name="nATVType">ATV type enum</param>
        /// <returns>DataTeable</returns>
        DataTable ReadATVTable(ATVTableTypes nATVType);

        /// <summary>
        /// Inserts or updates a XML schema element 
        /// </summary>
        /// <param name="xSchema">XML schema as XML element</param>
        void WriteSchema(XElement xSchema);

        /// <summary>
        /// Inserts or updates a full set of XML schemas
        /// </summary>
        /// <param name="xAllSchemas">XML schemas as XML elements in a ValdeFen element</param>
        void WriteTotalSchemas(XElement xAllSchemas);

        /// <summary>
        /// Returns all XML schemas as a XML element
        /// </summary>
        XElement ReadSchemas();

        /// <summary>
        /// Reads the import profiles from the application settings file
        /// </summary>
        XElement ReadImportProfiles();

        /// <summary>
        /// Writes the import profiles to the application settings file
        /// </summary>
        /// <param name="xProfilConfig">Import profile configurations</param>
        void WriteImportProfiles(XElement xProfilConfig);

        /// <summary>
        /// Reads the export profiles from the application settings file
        /// </summary>
        XElement ReadExportProfiles();

        /// <summary>
        /// Writes the export profiles to the application settings file
        /// </summary>
        /// <param name="xProfilConfig">Export profile configurations</param>
        void WriteExportProfiles(XElement xProfilConfig);

        #endregion

        #region Project

        /// <summary>
        /// Creates new Project repository/ database entry
        /// </summary>
        /// <param name="type">Storage type of the destination</param>
        /// <param name="destination">Connection string to the destination</param>
        /// <param name="objProject">Project object</param>
        void CreateNewProjectRepository(RepositoryTypes type, string destination, Project objProject);

        /// <summary>
        /// Updates the project name of a project repository/ database entry
        /// </summary>
        /// <param name="objProject">Project object</param>
        /// <param name="szNewProjectName">New value for the datafield</param>
        void UpdateProjectName(Project objProject, string szNewProjectName);

        /// <summary>
        /// Updates the project description of a project repository/ database entry
        /// </summary>
        /// <param name="objProject">Project object</param>
        /// <param name="szNewProjectDesc">New value for the datafield</param>
        void UpdateProjectDesc(Project objProject, string szNewProjectDesc);

        /// <summary>
        /// Reads the configuration of the project repository/ database entry
        /// </summary>
        /// <param name="szProjectPath">Connection string to the project repository/ database entry</param>
        Project ReadProjectConfiguration(string szProjectPath);

        #endregion
      
        #region MP Mpdify

        /// <summary>
        /// Inserts a new link between a measurement point and a project
        /// </summary>
        /// <param name="objProject">Project object</param>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="objCA">Campaign object</param>
        void AddMPLink(Project objProject, MeasurementPoint objMP, Campaign objCA);

        /// <summary>
        /// Removes a link between a measurement point and a project
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        void RemoveMPLink(MeasurementPoint objMP);
        
        /// <summary>
        /// Inserts a new link between a campaign and a project
        /// </summary>
        /// <param name="objProject">Project object</param>
        /// <param name="objCA">Campaign object</param>
        void AddCALink(Project objProject, Campaign objCA);

        /// <summary>
        /// Removes a link between a campaign and a project
        /// </summary>
        /// <param name="objCA">Compaign object</param>
        void RemoveCALink(Campaign objCA);

        /// <summary>
        /// Stores the recently used projects in the user settings file
        /// </summary>
        /// <param name="szUserSettingsPath">Source of the user settings file</param>
        /// <param name="szUserName">Username</param>
        /// <param name="cszRecentProjects">Projects of the user settings object</param>
        void WriteRecentUserProjects(string szUserSettingsPath, string szUserName, ArrayList cszRecentProjects);

        /// <summary>
        /// Unlike the neighbouring members, which take Project, Campaign or MeasurementPoint
        /// objects, this one receives the repository only as the string szFile.
        /// </summary>
        void RemoveRepository(string szFile);

        /// <summary>
        /// Increments the next available MSID and returns its value
        /// </summary>
        /// <param name="objProject">Project object</param>
        short IncrementNextMSID(Project objProject);

        /// <summary>
        /// Increments the next available MPID and returns its value
        /// </summary>
        /// <param name="objProject">Project object</param>
        short IncrementNextMPID(Project objProject);

        /// <summary>
        /// Increments the next available CAID and returns its value
        /// </summary>
        /// <param name="objProject">Project object</param>
        short IncrementNextCAID(Project objProject);

        /// <summary>
        /// Writes measurement point properties to the measurement point configuration file
        /// </summary>
        /// <param name="objProject">Project object</param>
        /// <param name="objMP">Measurement point object</param>
        void WriteMPProperties(Project objProject, MeasurementPoint objMP);
        #endregion

        #region CA Modify

        /// <summary>
        /// Writes campaign properties to the campaign configuration file
        /// </summary>
        /// <param name="objProject">Project object</param>
        /// <param name="objCA">Campaign object</param>
        void WriteCAProperties(Project objProject, Campaign objCA);

        /// <summary>
        /// Creates a new campaign repository/ database entry
        /// </summary>
        /// <param name="type">Storage type of the destination</param>
        /// <param name="destination">Connection string to the campaign repository</param>
        /// <param name="objCA">Campaign object</param>
        /// <param name="nCAID">ID of the campaign</param>
        void CreateNewCARepository(RepositoryTypes type, string destination, Campaign objCA, short nCAID);

        /// <summary>
        /// Reads the configuration of a campaign repository/ database entry
        /// </summary>
        /// <param name="szSource">Connection string to the campaign repository/ database entry</param>
        /// <param name="objCA">Campaign object</param>
        void ReadCAConfiguration(string szSource, Campaign objCA);
        #endregion

        #region MP Settings

        /// <summary>
        /// Creates a new measurement point repository/ database entry
        /// </summary>
        /// <param name="type">Storage type of the destination</param>
        /// <param name="destination">Connection string to the measurement point repository</param>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="nMPID">ID of the measurement point</param>
        void CreateNewMPRepository(RepositoryTypes type, string destination, MeasurementPoint objMP, short nMPID);

        /// <summary>
        /// Reads the configuration of a measurement point repository/ database entry
        /// </summary>
        /// <param name="szSource">Connection string to the measurement point repository/ database entry</param>
        /// <param name="objMP">Measurement point object</param>
        void ReadMPConfiguration(string szSource, MeasurementPoint objMP);

        /// <summary>
        /// Moves a measurement point to another project
        /// </summary>
        /// <param name="szSrcRepo">Source repository connection</param>
        /// <param name="szDestRepo">Destination repository connection</param>
        /// <param name="objSource">Source object instance</param>
        /// <param name="objDest">Destination object instance</param>
        /// <param name="objNewMP">New measurement point</param>
        void MoveMPRepository(string szSrcRepo, string szDestRepo, object objSource, object objDest, MeasurementPoint objNewMP);

        /// <summary>
        /// Inserts a new link between a measurement series and a measurement point
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="objMS">Measurement series object</param>
        void AddMSLink(MeasurementPoint objMP, MeasurementSeries objMS);

        /// <summary>
        /// Removes a link between a measurement series and a measurement point
        /// </summary>
        /// <param name="objMS">Measurement series object</param>
        void RemoveMSLink(MeasurementSeries objMS);

        /// <summary>
        /// Writes the measurement point additional configurations to the measurement point configuration file
        /// </summary>
        /// <param name="szProject">Connection string to the project</param>
        /// <param name="MPId">ID of the measurement point</param>
        /// <param name="xElem">XML representation of the additional configurations</param>
        /// <param name="nType">Type of the additional configuration</param>
        void WriteMPAddConfig(string szProject, int MPId, XElement xElem, MPAdditionalConfigurations nType);

        /// <summary>
        /// Reads the measurement point additional configurations from the measurement point configuration file
        /// </summary>
        /// <param name="szProject">Connection string to the project</param>
        /// <param name="MPId">ID of the measurement point</param>
        /// <param name="nType">Type of the additional configuration</param>
        XElement ReadMPAddConfig(string szProject, int MPId, MPAdditionalConfigurations nType);
        #endregion

        #region WS Modify / Setings

        /// <summary>
        /// Reads all workspaces of the measurement point repository/ database entry
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        List<Workspace> ReadWorkspaces(MeasurementPoint objMP);

        /// <summary>
        /// Writes workspace properties to the measurement point configuration file
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        /// <param name="xWSConfig">Workspace configuration</param>
        void WriteWorkSpace(Workspace objWS, XElement xWSConfig);

        /// <summary>
        /// Extends the XML data of a measurement data set of a specific workspace by new attributes
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        /// <param name="cAttributes">Attribute collection</param>
        /// <param name="nComponent">Specifies the component where the XML attributes are added</param>
        void ExtendWorkSpacComSettings(Workspace objWS, List<XAttribute> cAttributes, MSDataSetComponents nComponent);

        /// <summary>
        /// Adds a calculation method ID to an existing workspace component
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        /// <param name="xElem">XML representaion of the calculation method ID</param>
        /// <param name="nContainerID">Component ID of the container in which the calculation method ID is placed</param>
        void AddCalcMethodToWorkspace(Workspace objWS, XElement xElem, Guid nContainerID);

        /// <summary>
        /// Reads all calculation methods of a workspace
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        /// <param name="nContainerID">Component ID of the container in which the calculation method ID is placed</param>
        XElement ReadCalcMethodsOfWorkspace(Workspace objWS, Guid nContainerID);

        /// <summary>
        /// Writes curve properties to the measurement point configuration file
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        /// <param name="objCS">Curve settings object</param>
        void WriteWSCurveSettings(Workspace objWS, CurveSettings objCS);

        /// <summary>
        /// Reads all curve settings of a specific workspace of the measurement point repository/ database entry
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        XElement ReadWSCurveSettings(Workspace objWS);

        /// <summary>
        /// Removes links between curve settings and a workspace
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        /// <param name="objCS">Curve settings object</param>
        void RemoveWSCurveSettings(Workspace objWS, CurveSettings objCS);

        /// <summary>
        /// Writes workspace time range properties to the measurement point configuration file
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        void WriteWSTimeRange(Workspace objWS);

        /// <summary>
        /// Removes a workspace
        /// </summary>
        /// <param name="objWS">Workspace object</param>
        void RemoveWorkspace(Workspace objWS);

        /// <summary>
        /// Removes a measurement series ID from a link belonging to a measurement point
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="nMSDataSetIndicator">Indicator for a measurement series of a workspace</param>
        /// <param name="nMSID">Measurement series ID</param>
        void RemoveMSFromMSDataSetLink(MeasurementPoint objMP, Guid nMSDataSetIndicator, short nMSID);
        #endregion

        #region MP General Config

        /// <summary>
        /// Adds new image link in measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the image</param>
        void AddImage(MeasurementPoint objMP, string szFileName);

        /// <summary>
        /// Removes image link in measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the image</param>
        void RemoveImage(MeasurementPoint objMP, string szFileName);

        /// <summary>
        /// Sets a comment on a specific image in the measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the image</param>
        /// <param name="szComment">Comment of the image</param>
        void SetImageComment(MeasurementPoint objMP, string szFileName, string szComment);

        /// <summary>
        /// Gets the comment of a specific image in the measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the image</param>
        string GetImageComment(MeasurementPoint objMP, string szFileName);

        /// <summary>
        /// Adds new document link in measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the document</param>
        void AddDocument(MeasurementPoint objMP, string szFileName);

        /// <summary>
        /// Removes document link in measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the document</param>
        void RemoveDocument(MeasurementPoint objMP, string szFileName);

        /// <summary>
        /// Adds new changelog in measurement point configuration
        /// </summary>
        /// <param name="szProject">Connection string to the project</param>
        /// <param name="MPId">ID of the measurement point</param>
        /// <param name="szComment">Changelog comment</param>
        int AddChangeLog(string szProject, int MPId, string szComment);

        /// <summary>
        /// Adds new interval statistics path to the measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the interval statistic</param>
        /// <param name="nPeriod">Time range of the statistic</param>
        void AddIntervalStatistic(MeasurementPoint objMP, string szFileName, StatisticPeriods nPeriod);

        /// <summary>
        /// Removes interval statistics path from the measurement point configuration
        /// </summary>
        /// <param name="objMP">Measurement point object</param>
        /// <param name="szFileName">File name of the interval statistic</param>
        /// <param name="nPeriod">Time range of the statistic</param>
        void RemoveIntervalStatistic(MeasurementPoint objMP, string szFileName, StatisticPeriods nPeriod);

        #endregion

        #region MS Modify
        /// <summary>
        /// Creates new measurement series repository/ database entry
        /// </summary>
        /// <param name="type">Storage type of the destination</param>
        /// <param name="destination">Connection string to the measurement series repository</param>
        /// <param name="objMS">Measurement series object</param>
        /// <param name="nMSID">ID of the measurement series</param>
        void CreateNewMSRepository(RepositoryTypes type, string destination, MeasurementSeries objMS, short nMSID);

        /// <summary>
        /// Reads the configuration of a measurement series repository/ database entry
        /// </summary>
        /// <param name="szSource">Connection string to the measurement series repository/ database entry</param>
        /// <param name="objMS">Measurement series object</param>
        void ReadMSConfiguration(string szSource, MeasurementSeries objMS);

        /// <summary>
        /// Reads the measurement series data from the measurement series repository/ database entry
        /// </summary>
        /// <param name="objMS">Measurement series object</param>
        /// <param name="nWSID">ID of the workspace</param>
        /// <param name="objStart">Start time of the selected range</param>
        /// <param name="objStop">End time of the selected range</param>
        void ReadFromDataSource(MeasurementSeries objMS, Guid nWSID, DateTime objStart, DateTime objStop);

        /// <summary>
        /// Writes properties of a specific measurement series to the measurement series repository/ database entry
        /// </summary>
        /// <param name="objProject">Project object</param>
        /// <param name="objMS">Measurement series object</param>
        void WriteMSProperties(Project objProject, MeasurementSeries objMS);

        /// <summary>
        /// Reads measruement points data from the measurement series repository
        /// </summary>
        /// <param name="szProject">Connection string to the project repository/ database entry</param>
        /// <param name="MSId">ID of the measurement series</param>
        XElement ReadMSData(string szProject, int MSId);

        /// <summary>
        /// Writes measurement point data into a measurement series file
        /// </summary>
        /// <param name="szProject">Connection string to the project repository</param>
        /// <param name="MSId">ID of the measurement series</param>
        /// <param name="xElem">XML representaion of the measurement series data</param>
        void WriteMSData(string szProject, int MSId, XElement xElem);
        
        /// <summary>
        /// Writes or deletes measurement point data from a measurement series file (masstable)
        /// </summary>
        /// <param name="szProject">Connection string to the project repository</param>
        /// <param name="MSId">ID of the measurement series</param>
        /// <param name="objTable">Masstable of the measurement series</param>
        void WriteMSData(string szProject, int MSId, DataTable objTable);

        /// <summary>
        /// Merges measurement series data
        /// </summary>
        /// <param name="objMS">Measurement series object</param>
        /// <param name="objMergeData">Measurement series data table</param>
        void MergeData2MS(MeasurementSeries objMS, DataTable objMergeData);

        /// <summary>
        /// Copies a measurement series repository
        /// </summary>
        /// <param name="szSrcFile">Source file connection string</param>
        /// <param name="szDestFile">Destination file connection string</param>
        /// <param name="objNewMS">New measurement series object</param>
        void CopyMSRepository(string szSrcFile, string szDestFile, MeasurementSeries objNewMS);

        /// <summary>
        /// Writes a measurement series value into its data repository
        /// </summary>
        /// <param name="objDateTimeStamp">Time</param>
        /// <param name="fValue">Value</param>
        /// <param name="objMS">Measurement series object</param>
        /// <param name="bIsInGap">TRUE if the value is in a gap; FALSE otherwise</param>
        void WriteDataValue2Source(DateTime objDateTimeStamp, double fValue, MeasurementSeries objMS, bool bIsInGap);

        /// <summary>
        /// Writes an inserted measurement series value into its data repository
        /// </summary>
        /// <param name="objTime">Time</param>
        /// <param name="fValue">Value</param>
        /// <param name="nLogId">ID of the associated changelog</param>
        void WriteMSDataValue(string szProject, int MSId, DateTime objTime, double fValue, int nLogId, int nIDP);
        #endregion

        #region Addons
        /// <summary>
        /// Installs a new addon
        /// </summary>
        /// <param name="szSettingsFile">Application settings file</param>
        /// <param name="szName">Name of the addon</param>
        /// <param name="szFilePath">File path</param>
        /// <param name="szAssembly">Type of the addon</param>
        /// <param name="szInstallCode">Install code of the addon</param>
        void InstallAddOn(string szSettingsFile, string szName, string szFilePath, string szAssembly, string szInstallCode);

        /// <summary>
        /// Uninstalls an existing addon
        /// </summary>
        /// <param name="szSettingsFile">Application settings file</param>
        /// <param name="szInstallCode">Install code of the addon</param>
        void UnInstallAddOn(string szSettingsFile, string szInstallCode);

        /// <summary>
        /// Reads every addon and stores it in a DataTable
        /// </summary>
        /// <param name="szSettingsFile">Settings file</param>
        /// <returns>DataTable</returns>
        DataTable ReadAddOns(string szSettingsFile);
        #endregion

        #region Unit Related

        /// <summary>
        /// Reads all units and stores data in the associated unit objects
        /// </summary>
        /// <param name="objAppSettings">Application settings object</param>
        /// <param name="objUserSettings">User settings object</param>
        void ReadUnits(ApplSettings objAppSettings, UserSettings objUserSettings);

        /// <summary>
        /// Removes local unit category entry
        /// </summary>
        /// <param name="objCategory">Category object</param>
        /// <param name="objAppSettings">Application settings object</param>
        void RemoveCategoryFromLocalUnit(NUnitCategory objCategory, ApplSettings objAppSettings);

        /// <summary>
        /// Adds local unit category entry
        /// </summary>
        /// <param name="objCategory">Category object</param>
        /// <param name="objAppSettings">Application settings object</param>
        void AddCategory2LocalUnit(NUnitCategory objCategory, ApplSettings objAppSettings);

        /// <summary>
        /// Removes local unit entry
        /// </summary>
        /// <param name="objUnit">Unit object</param>
        /// <param name="objAppSettings">Application settings object</param>
        void RemoveUnitFromLocalUnit(NUnit objUnit, ApplSettings objAppSettings);

        /// <summary>
        /// Adds local unit entry
        /// </summary>
        /// <param name="objUnit">Unit object</param>
        /// <param name="objAppSettings">Application settings object</param>
        void AddUnit2LocalUnit(NUnit objUnit, ApplSettings objAppSettings);

        #endregion

        #region Usercontrol Settings

        /// <summary>
        /// Returns the configuration of a specific UserControl based on the GUID
        /// </summary>
        /// <param name="szConnectionString">User settings connection string</param>
        /// <param name="nUCID">UserControl GUID</param>
        XElement GetControlSettings(string szConnectionString, Guid nUCID);

        /// <summary>
        /// Updates or writes the specific UserControl configuration
        /// </summary>
        /// <param name="szConnectionString">User settings connection string</param>
        /// <param name="nUCID">UserControl GUID</param>
        /// <param name="xUCConfig">UserControl configuration XElement</param>
        void SetControlSettings(string szConnectionString, Guid nUCID, XElement xUCConfig);

        #endregion
    }
}
