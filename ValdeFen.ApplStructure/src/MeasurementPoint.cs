/*
 * Models one measurement point in a project, placed either directly under a Project or under a
 * Campaign, and holds its identity fields, contact and location info, linked measurement series,
 * images, documents and interval statistic files. Image and document operations copy or delete
 * files in a per-point repository folder built from the root project name and the point ID. They
 * then record the change through ValdeFenAPI.GlobalAPI.DataStorage and update the in-memory list,
 * holding m_objLock around the storage call and the list update; series links follow the same
 * locking. Name and description edits made through the grid-facing ba* properties are written at
 * once via vChangeProperties and are rolled back on ErrorException, while the plain properties
 * only set fields. Binary serialization packs the fields into one byte array and reads them back
 * in the same fixed order.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using System.IO;

using ValdeFen;

using ValdeFen.Common;

using ValdeFen.Utils.Serialization;
using System.Runtime.Serialization;
using static ValdeFen.Common.Config;

#endregion

namespace ValdeFen.ApplStructure
{
    [Serializable]
    public class MeasurementPoint : GlobalizedObject, ISerializable
    {
        /// <summary>
        /// Series linked to this point; guarded by m_objLock in AddMS, RemoveMS and GetMSListIndex,
        /// and given Parent = this when deserialized.
        /// </summary>
        protected List<MeasurementSeries> m_cMeasurementSeries;

        #region Private members
        /// <summary>
        /// Dispose returns at once while this flag is true.
        /// </summary>
        private bool m_IsDisposed = true;
        private String m_szDescription = string.Empty;
        private string m_szName = string.Empty;
        private string m_szSerial = string.Empty;
        #endregion

        #region State members
        private short m_nID;
        private DateTime m_objCreationDate;
        /// <summary>
        /// Either a Project or a Campaign; RootProject, RootCampaign and LinkInfo branch on which
        /// one it is.
        /// </summary>
        private object m_objParent;
        /// <summary>
        /// Lock object for the list and storage updates; Dispose sets it to null, after which
        /// Monitor.Enter on it throws ArgumentNullException.
        /// </summary>
        private object m_objLock;
        private DateTime m_objStartCollection;
        private DateTime m_objStopCollection;
        /// <summary>
        /// Last path segment used by FullPath under the project's DataRepository folder.
        /// </summary>
        private string m_szLinkDataSource = string.Empty;
        private bool m_bConfigurationChanged;
        #endregion

        /// <summary>
        /// Stored file names, not full paths, as returned by m_szCopyFileToRepository; ImagesFolder
        /// gives the directory.
        /// </summary>
        private List<string> m_cszImages;
        private List<string> m_cszLinkedDocuments;
        /// <summary>
        /// Serialized and cleared on Dispose, but not filled by any method in this class.
        /// </summary>
        private List<string> m_cszLinkedReports;
        /// <summary>
        /// Not serialized and not copied by Copy.
        /// </summary>
        private XElement m_xGeometryConfiguration;
        /// <summary>
        /// Contact and location details; MPName is kept equal to the point name by the Name and
        /// baName setters.
        /// </summary>
        private MPInfo m_objMPInfo;
        /// <summary>
        /// Interval statistic entries; not serialized, so a deserialized point starts with an empty
        /// list.
        /// </summary>
        private List<IntervalStatistic> m_cobjIntervalStatistic;

        #region Constructors
        /// <summary>
        /// Creates every collection and the lock up front so the add methods can use them without
        /// null checks; creation and collection dates stay at DateTime.MinValue until set.
        /// </summary>
        public MeasurementPoint()
        {
            m_nID = 0;

            m_szDescription = string.Empty;
            m_szName = string.Empty;
            m_szSerial = string.Empty;

            m_objLock = new object();
            m_cMeasurementSeries = new List<MeasurementSeries>();

            m_cszImages = new List<string>();
            m_cszLinkedDocuments = new List<string>();
            m_cszLinkedReports = new List<string>();

            m_cobjIntervalStatistic = new List<IntervalStatistic>();

            m_IsDisposed = true;
            m_objMPInfo = new MPInfo();
        }
        #endregion

        #region Disposed functionality
        public virtual void Dispose()
        {
            if (m_IsDisposed)
                return;

            // The series list is nulled as well as cleared, so MS_List returns null afterwards.
            m_cMeasurementSeries.Clear();
            m_cMeasurementSeries = null;

            if (m_cszImages != null)
                m_cszImages.Clear();

            if (m_cszLinkedDocuments != null)
                m_cszLinkedDocuments.Clear();

            if (m_cszLinkedReports != null)
                m_cszLinkedReports.Clear();

            m_objLock = null;
            m_IsDisposed = true;

        }
        #endregion

        #region Private functions

        /// <summary>
        /// Add an image to the measurement point
        /// </summary>
        public void AddImage(string szFile)
        {
            // The copy to the repository happens before the lock is taken, so file I/O does not
            // block other callers; the lock covers only the storage write and the list add.
            string szDestinationFile = string.Empty;
            bool bLocked = false;

            try
            {
                szDestinationFile = m_szCopyFileToRepository(szFile, DataContainer.CONT_IMAGES);

                Monitor.Enter(m_objLock, ref bLocked);

                ValdeFenAPI.GlobalAPI.DataStorage.AddImage(this, szDestinationFile);

                m_cszImages.Add(szDestinationFile);


            }
            catch (ErrorException e)
            {
                // ErrorException passes through unchanged; any other exception is wrapped in an
                // ErrorException carrying the original message.
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.MSGERROR, MsgCategory.MSGDB, MsgAccess.MSGWRITE, e.Message));
            }
            finally
            {
                if (bLocked)
                    Monitor.Exit(m_objLock);
                // Runs in finally, so the structure-changed notification is raised even when the
                // copy or the storage write failed.
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "Add image");
            }

        }

        public void RemoveImage(string szFile)
        {
            bool bLocked = false;

            try
            {
                // szFile is a bare name as stored in Images, so it is resolved against the point's
                // images folder.
                string szFileName = Path.Combine(ImagesFolder, szFile);

                FileInfo exImage = new FileInfo(szFileName);

                // A missing file is skipped, so removing an entry whose file is already gone still
                // clears the storage record and the list.
                if (exImage != null && exImage.Exists)
                    exImage.Delete();

                Monitor.Enter(m_objLock, ref bLocked);

                ValdeFenAPI.GlobalAPI.DataStorage.RemoveImage(this, szFile);

                m_cszImages.Remove(szFile);
            }
            catch (ErrorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.MSGERROR, MsgCategory.MSGDB, MsgAccess.MSGWRITE, e.Message));
            }
            finally
            {
                if (bLocked)
                    Monitor.Exit(m_objLock);
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "Remove image");
            }
        }

        public void SetImageComment(string szFilename, string szComment)
        {
            try
            {
                // Monitor.Enter without the taken flag; the finally always calls Exit.
                Monitor.Enter(m_objLock);

                ValdeFenAPI.GlobalAPI.DataStorage.SetImageComment(this, szFilename, szComment);
            }
            catch (ErrorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.MSGERROR, MsgCategory.MSGDB, MsgAccess.MSGWRITE, e.Message));
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
        }

        public string GetImageComment(string szFilename)
        {
            string szComment = string.Empty;

            try
            {
                Monitor.Enter(m_objLock);

                szComment = ValdeFenAPI.GlobalAPI.DataStorage.GetImageComment(this, szFilename);
            }
            catch (ErrorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.MSGERROR, MsgCategory.MSGDB, MsgAccess.MSGWRITE, e.Message));
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }

            return szComment;
        }

        /// <summary>
        /// Add a document
        /// </summary>
        public string szAddDocument(string szFile)
        {
            // Returns the full path of the stored copy, while the list and storage keep only its
            // file name.
            string szDestinationFile = string.Empty;
            ValdeFenAPI objGlobalApi = ValdeFenAPI.GlobalAPI;
            bool bLocked = false;

            // Make a copy of the file to the document repository
            try
            {
                szDestinationFile = m_szCopyFileToRepository(szFile, DataContainer.CONT_DOCUMENT);

                Monitor.Enter(m_objLock, ref bLocked);

                objGlobalApi.DataStorage.AddDocument(this, szDestinationFile);

                m_cszLinkedDocuments.Add(szDestinationFile);
            }
            catch (ErrorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.MSGERROR, MsgCategory.MSGDB, MsgAccess.MSGWRITE, e.Message));
            }
            finally
            {
                if (bLocked)
                    Monitor.Exit(m_objLock);
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "Add document");
            }

            // Reached only on success, since every failure path throws.
            string szDocFile = Path.Combine(DocumentsFolder, szDestinationFile);
            return szDocFile;
        }

        /// <summary>
        /// Remove a document
        /// </summary>
        public void RemoveDocument(string szFile)
        {
            bool bLocked = false;

            try
            {
                string szFileName = Path.Combine(DocumentsFolder, szFile);

                // File.Delete does nothing for a missing file, so the storage and list updates
                // still run.
                File.Delete(szFileName);

                Monitor.Enter(m_objLock, ref bLocked);

                ValdeFenAPI.GlobalAPI.DataStorage.RemoveDocument(this, szFile);

                m_cszLinkedDocuments.Remove(szFile);
            }
            catch (ErrorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.MSGERROR, MsgCategory.MSGDB, MsgAccess.MSGWRITE, e.Message));
            }
            finally
            {
                if (bLocked)
                    Monitor.Exit(m_objLock);
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "Remove document");
            }
        }
            
        /// <summary>
        /// copy a binary file to the repository
        /// </summary>
        private string m_szCopyFileToRepository(string szFileName, DataContainer nType)
        {
            FileInfo objFile = new FileInfo(szFileName);
            string szFileRepository = string.Empty;
            string szDestinationName = string.Empty;

            try
            {
                switch (nType)
                {
                    case DataContainer.CONT_IMAGES:
                        szFileRepository = ImagesFolder;
                        break;
                    case DataContainer.CONT_DOCUMENT:
                        szFileRepository = DocumentsFolder;                        
                        break;
                    default:
                        return string.Empty;
                }

                // Try to create the repository
                if (!Directory.Exists(szFileRepository))
                    Directory.CreateDirectory(szFileRepository);

                // Make sure the file doesnt already exsits
                szDestinationName = Path.Combine(szFileRepository, objFile.Name);

                // On a name clash the extension is stripped and a numeric suffix is tried from 1
                // to 99: for "plan.jpg" already present, "plan_1.jpg" is tried, then "plan_2.jpg",
                // until a free name is found.
                if(File.Exists(szDestinationName))
                {
                    // Try to find an acceptable file
                    szFileName = Regex.Replace(objFile.Name, "\\" + objFile.Extension, "");

                    for (int i = 1; i < 100; i++)
                    {
                        szDestinationName = szFileRepository + "/" + szFileName + "_" + i.ToString() + objFile.Extension;

                        if (!File.Exists(szDestinationName))
                            break;
                    }
                }

                // CopyTo without overwrite, so it throws if the destination still exists.
                objFile.CopyTo(szDestinationName);

            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.MSGERROR, MsgCategory.MSGDB, MsgAccess.MSGWRITE, e.Message));
            }

            // Re-reads the destination so the returned name includes any suffix added above.
            objFile = new FileInfo(szDestinationName);
            return objFile.Name;
        }

        /// <summary>
        /// change measurement point name
        /// </summary>
        private string vChangeMPName(string szNewMPName)
        {
            string szOriginalName = this.m_szName;

            try
            {
                m_szName = szNewMPName;
                vChangeProperties();
            }
            catch (ErrorException e)
            {
                m_szName = szOriginalName;
                throw new Exception(e.Message);
            }

            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
            return szNewMPName;
        }

        /// <summary>
        /// change measurement point description
        /// </summary>
        private string vChangeMPDescription(string szNewDescription)
        {
            string szOriginalDesc = this.m_szDescription;

            try
            {
                m_szDescription = szNewDescription;
                vChangeProperties();
            }
            catch (ErrorException e)
            {
                m_szDescription = szOriginalDesc;
                throw new Exception(e.Message);
            }

            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
            return szNewDescription;
        }

        /// <summary>
        /// change measurement point id
        /// </summary>
        private short vChangeMPID(short nID)
        {
            short nOriginalId = this.m_nID;

            try
            {
                m_nID = nID;
                vChangeProperties();
            }
            catch (ErrorException e)
            {
                m_nID = nOriginalId;
                throw new Exception(e.Message);
            }

            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
            return nID;
        }

        /// <summary>
        /// Writes the current properties to storage, presumably after MPInfo contact fields were
        /// changed; there is no rollback and no notification.
        /// </summary>
        private void vChangeMPContact()
        {
            try
            {
                vChangeProperties();
            }
            catch (ErrorException e)
            {
                throw new Exception(e.Message);
            }
        }

        private void vChangeMPLocation()
        {
            try
            {
                vChangeProperties();
            }
            catch (ErrorException e)
            {
                throw new Exception(e.Message);
            }
        }
       

        /// <summary>
        /// Joins with forward slashes: AppDataPath "C:/data", project "P" and link source "mp1"
        /// give "C:/data/P/DataRepository/mp1"; throws NullReferenceException when there is no root
        /// project.
        /// </summary>
        private string FullPath()
        {

            string sztemp = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath + "/" + this.RootProject.ProjectName + "/DataRepository/" + this.m_szLinkDataSource;
            return sztemp;
        }


        #endregion

        #region Public functions

        /// <summary>
        /// Writes the whole point's properties to storage for its root project; a point with
        /// neither a Project parent nor a Campaign under a Project fails with "No root available".
        /// </summary>
        public void vChangeProperties()
        {
            try
            {
                Project objProject;

                if ((objProject = RootProject) == null)
                    throw new Exception("No root available");

                ValdeFenAPI.GlobalAPI.DataStorage.WriteMPProperties(objProject, this);
            }
            catch (Exception e)
            {
                throw e;
            }


        }

        /// <summary>
        /// return a copy of the measurement point
        /// </summary>
        public MeasurementPoint Copy(bool doCopyMS)
        {
            MeasurementPoint objMP = new MeasurementPoint();

            // Copy data
            objMP.m_nID = this.m_nID;
            objMP.m_objCreationDate = this.m_objCreationDate;
            objMP.m_szDescription = this.m_szDescription;
            objMP.m_szLinkDataSource = this.m_szLinkDataSource;
            objMP.m_szName = this.m_szName;
            objMP.m_szSerial = this.m_szSerial;
            objMP.m_objParent = this.m_objParent;
            objMP.m_objStartCollection = this.m_objStartCollection;
            objMP.m_objStopCollection = this.m_objStopCollection;

            if (doCopyMS)
            {
                foreach (MeasurementSeries objMS in this.m_cMeasurementSeries)
                    objMP.m_cMeasurementSeries.Add(objMS.Copy());
            }

            bool bDoCopyDocsAndReports = ValdeFenAPI.GlobalAPI.UserSettings.AutoCopyDocumentsAndReports;

            return objMP;
        }

        /// <summary>
        /// Read configuration file
        /// </summary>
        public void vReadFromSource(string szSource)
        {
            try
            {
                ValdeFenAPI.GlobalAPI.DataStorage.ReadMPConfiguration(szSource, this);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Add a measurement series to this measurement point
        /// </summary>
        public void AddMS(MeasurementSeries objMS)
        {
            try
            {
                Monitor.Enter(m_objLock);

                if (!this.MS_List.Contains(objMS))
                {
                    ValdeFenAPI.GlobalAPI.DataStorage.AddMSLink(this, objMS);

                    this.MS_List.Add(objMS);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
        }

        /// <summary>
        /// Remove a measurement series
        /// </summary>
        public void RemoveMS(MeasurementSeries objMS)
        {
            try
            {
                Monitor.Enter(m_objLock);

                ValdeFenAPI.GlobalAPI.DataStorage.RemoveMSLink(objMS);

                short i = 0;

                foreach (MeasurementSeries objExMS in this.MS_List)
                {
                    if (objExMS.ID == objMS.ID)
                    {
                        this.MS_List.RemoveAt(i);
                        // Breaking right after RemoveAt is required, since continuing the foreach
                        // after changing the list would throw.
                        break;
                    }
                    i++;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
        }
        #endregion

        #region Functions & Properties supporting the HMI Grid
        [GlobalDescription("descMPSettings"), Browsable(true), GlobalCategory("catMPSettings")]
        public string baName
        {
            // Grid edits are trimmed and written to storage through vChangeMPName before MPInfo is
            // updated, so a failed write leaves MPInfo unchanged.
            set 
            { 
                vChangeMPName(value.Trim());
                m_objMPInfo.MPName = m_szName;
            }
            get { return this.m_szName; }
        }

        [Browsable(false)]
        public string Name
        {
            // Sets the name without writing to storage or notifying, as needed when filling the
            // object from stored data.
            set 
            { 
                this.m_szName = value.Trim();
                m_objMPInfo.MPName = m_szName;
            }
            get { return this.m_szName; }
        }

        [ReadOnly(true), Browsable(true), GlobalDescription("descMPSettings"), GlobalCategory("catMPSettings")]
        public string baSerialNumber
        {
            get { return this.m_szSerial; }
        }

        [Browsable(false)]
        public string SerialNumber
        {
            set { this.m_szSerial = value.Trim(); }
            get { return this.m_szSerial; }
        }

        [Browsable(true), GlobalDescription("descMPSettings"), GlobalCategory("catMPSettings")]
        public string baDescription
        {
            // Written to storage like baName, but without trimming.
            set { this.vChangeMPDescription(value); }
            get { return this.m_szDescription; }
        }

        [Browsable(false)]
        public string Description
        {
            set 
            { 
                this.m_szDescription = value;
            }
            get { return this.m_szDescription; }
        }

        [Browsable(true), GlobalDescription("descMPSettings"), GlobalCategory("catMPSettings")]
        public string baCreationDate
        {
            // Formatted with DateTime.ToString, so the text follows the current culture.
            get { return this.m_objCreationDate.ToString(); }
        }

        [Browsable(false)]
        public DateTime CreationDate
        {
            set { this.m_objCreationDate = value; }
            get { return this.m_objCreationDate; }
        }

        [Browsable(false)]
        public string LinkDataSource
        {
            set { this.m_szLinkDataSource = value; }
            get { return this.m_szLinkDataSource; }
        }

        /// <summary>
        /// ReadOnly(true) keeps the grid from editing it; the setter assigns the field without
        /// writing to storage.
        /// </summary>
        [ReadOnly(true), Browsable(true), GlobalDescription("descMPSettings"), GlobalCategory("catMPSettings")]
        public short baID
        {
            get { return this.m_nID; }
            set { this.m_nID = value; }
        }

        [Browsable(false)]
        public short ID
        {
            set { this.m_nID = value; }
            get { return this.m_nID; }
        }

        
        [Browsable(false)]
        public List<MeasurementSeries> MS_List
        {
            set 
            { 
                this.m_cMeasurementSeries = value; 
            }
            get { return this.m_cMeasurementSeries; }
        }

        [Browsable(false)]
        public object Parent
        {
            set
            {
                this.m_objParent = value;
            }
            get { return this.m_objParent; }
        }

        [Browsable(false)]
        public DateTime Start
        {
            set { this.m_objStartCollection = value; }
            get { return this.m_objStartCollection; }
        }

        [Browsable(false)]
        public DateTime Stop
        {
            set { this.m_objStopCollection = value; }
            get { return this.m_objStopCollection; }
        }

        [Browsable(false)]
        public bool ConfigurationChanged
        {
            get { return this.m_bConfigurationChanged; }
            set { this.m_bConfigurationChanged = value; }
        }

        [Browsable(false)]
        public string FullFilePath
        {
            get { return this.FullPath(); }
        }

        /// <summary>
        /// Return the root project
        /// </summary>
        [Browsable(false)]
        public Project RootProject
        {
            get
            {
                Project objProject = m_objParent as Project;
                Campaign objCampaign = m_objParent as Campaign;

                if (objProject != null)
                    return objProject;
                else if (objCampaign != null && (objProject = objCampaign.Parent as Project) != null)
                    return objProject;

                return null;
            }
        }
        /// <summary>
        /// Return the root measurment campaign
        /// </summary>
        [Browsable(false)]
        public Campaign RootCampaign
        {
            get
            {
                Campaign objCampaign = m_objParent as Campaign;
                if (objCampaign != null)
                    return objCampaign;
                else
                    return null;
            }
        }

        [Browsable(false)]
        public string LinkInfo
        {
            // Builds "Project§MP?ID" for a point under a project, e.g. "P§North?3", or
            // "Project§Campaign?CampaignID§MP?ID" under a campaign; a parent that is neither
            // throws NullReferenceException.
            get
            {
                Campaign objCampaign = null;
                Project objProject = m_objParent as Project;

                if ((objCampaign = m_objParent as Campaign) == null)
                    return objProject.ProjectName + "§" + m_szName + "?" + m_nID;
                else
                {
                    objProject = objCampaign.RootProject;
                    return objProject.ProjectName + "§" + objCampaign.Name + "?" + objCampaign.ID + "§" + this.m_szName + "?" + this.m_nID;
                }
            }
        }

        [Browsable(false)]
        public List<string> Images
        {
            get { return m_cszImages; }
        }

        [Browsable(false)]
        public string ImagesFolder
        {
            get
            {
                // Recomputed from the current ID on each read: <project
                // repository>/MP_<ID>/Images.
                string szImages = Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(this.RootProject.ProjectName, false), "MP_" + this.m_nID);
                szImages = Path.Combine(szImages, "Images");

                return szImages;
            }
        }

        [Browsable(false)]
        public string ISFolder
        {
            get
            {
                // <project repository>/MP_<ID>/IntervalStatistic; AddIS2MP adds Hour, Day or Month
                // subfolders under it.
                string szIS = Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(this.RootProject.ProjectName, false), "MP_" + this.m_nID);
                szIS = Path.Combine(szIS, "IntervalStatistic");

                return szIS;
            }
        }

        [Browsable(false)]
        public List<string> Documents
        {
            get { return m_cszLinkedDocuments; }
        }

        [Browsable(false)]
        public string DocumentsFolder
        {
            get
            {
                // <project repository>/MP_<ID>/Documents.
                string szDocuments = Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(this.RootProject.ProjectName, false), "MP_" + this.m_nID);
                szDocuments = Path.Combine(szDocuments, "Documents");

                return szDocuments;
            }
        }

        [Browsable(false)]
        public XElement GeometryConfig
        {
            get { return m_xGeometryConfiguration; }
            set { m_xGeometryConfiguration = value; }
        }

        [Browsable(false)]
        public MPInfo MPInfo
        {
            get { return m_objMPInfo; }
            set { m_objMPInfo = value; }
        }

        /// <summary>
        /// Search key read by OnMSId during FindIndex; -1 outside a search.
        /// </summary>
        private int m_nFindMSId = -1;

        /// <summary>
        /// Returns the index of the first series with the same ID, or -1 when none matches or any
        /// exception occurs (for example a null objMS). The lock keeps concurrent calls from
        /// overwriting the shared search key.
        /// </summary>
        public int GetMSListIndex(MeasurementSeries objMS)
        {
            int nFind = -1;
            try
            {
                Monitor.Enter(m_objLock);

                m_nFindMSId = objMS.ID;
                nFind = m_cMeasurementSeries.FindIndex(OnMSId);
            }
            catch (Exception) {}
            finally
            {
                m_nFindMSId = -1;
                Monitor.Exit(m_objLock);
            }

            return nFind;
        }

        private bool OnMSId(MeasurementSeries objMS)
        {
            return (objMS.ID == m_nFindMSId);
        }

        public List<IntervalStatistic> GetISCollectionByType(StatisticPeriods nPeriod)
        {
            // New list in the original order; the stored list is not changed, and this read takes
            // no lock.
            List<IntervalStatistic> m_cIntervalStatisticByType = new List<IntervalStatistic>();

            foreach(IntervalStatistic objIS in m_cobjIntervalStatistic)
            {
                if (objIS.Period == nPeriod)
                    m_cIntervalStatisticByType.Add(objIS);
            }

            return m_cIntervalStatisticByType;
        }

        /// <summary>
        /// Exact, case-sensitive match on FileName; returns the name and the entry when found,
        /// otherwise an empty string and null.
        /// </summary>
        public string GetISByName(string szName, out IntervalStatistic objReturn)
        {
            foreach (IntervalStatistic objIS in this.m_cobjIntervalStatistic)
            {
                if (objIS.FileName == szName)
                {
                    objReturn = objIS;
                    return szName;
                }
            }

            objReturn = null;
            return string.Empty;
        }

        /// <summary>
        /// Search the interval statistics for the given name and return a name that is not used yet.
        /// For a first attempt the name is the same.
        /// Next attempts: the name is made up as "name" + "(n).nis" with a rising n.
        /// </summary>
        public string GetCorrectISName(string szName)
        {
            // When "day.nis" is taken, the first candidate is "day(1).nis", then "day(2).nis", and
            // so on; the search stops below nReset attempts.
            int i = 1;
            int nReset = 1000;
            // Base name without ".nis", so every suffix is built from the original name rather
            // than from the previous candidate.
            string m_szNameRes = szName.Replace(".nis", "");
            IntervalStatistic objIS = null;

            for (; i < nReset; i++)
            {
                /* didnt find a IS with given name */
                if (GetISByName(szName, out objIS) == String.Empty)
                    return szName;

                szName = szName.Replace(".nis", "");
                szName = string.Format("{0}({1})", m_szNameRes, i.ToString());
                szName = string.Format("{0}.nis", szName);
            }

            return szName;
        }

        /// <summary>
        /// Picks a free file name, saves xData as XML in the Hour, Day or Month subfolder for the
        /// period, then records it in storage and in the in-memory list and notifies.
        /// </summary>
        public void AddIS2MP(string szFileName, StatisticPeriods nPeriod, XElement xData)
        {
            szFileName = GetCorrectISName(szFileName);

            DirectoryInfo fldIS = new DirectoryInfo(ISFolder);
            if (!fldIS.Exists)
                fldIS.Create();

            // Fallback folder used for any period other than HOUR, DAY or MONTH, which is not
            // created here.
            DirectoryInfo fldI = new DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory);

            switch (nPeriod)
            {
                case StatisticPeriods.HOUR:
                    fldI = new DirectoryInfo(string.Format("{0}/Hour", ISFolder));
                    if (!fldI.Exists)
                        fldI.Create();
                    break;
                case StatisticPeriods.DAY:
                    fldI = new DirectoryInfo(string.Format("{0}/Day", ISFolder));
                    if (!fldI.Exists)
                        fldI.Create();
                    break;
                case StatisticPeriods.MONTH:
                    fldI = new DirectoryInfo(string.Format("{0}/Month", ISFolder));
                    if (!fldI.Exists)
                        fldI.Create();
                    break;
            }
            // Refresh updates Exists after a Create made through a different DirectoryInfo call.
            fldI.Refresh();

            if (fldI != null && fldI.Exists)
                xData.Save(string.Format("{0}/{1}", fldI.FullName, szFileName));

            IntervalStatistic objIS = new IntervalStatistic(nPeriod, szFileName);
            ValdeFenAPI.GlobalAPI.DataStorage.AddIntervalStatistic(this, szFileName, nPeriod);

            m_cobjIntervalStatistic.Add(objIS);
            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, String.Empty);
        }

        /// <summary>
        /// Removes the named interval statistic when found: its storage record and list entry, then
        /// writes the properties again, deletes its file from the period subfolder, and notifies.
        /// An unknown name does nothing.
        /// </summary>
        public void AddIS2MP(string szFileName)
        {
            IntervalStatistic objIS = null;

            if (GetISByName(szFileName, out objIS) != String.Empty)
            {
                ValdeFenAPI.GlobalAPI.DataStorage.RemoveIntervalStatistic(this, szFileName, objIS.Period);
                this.IStatistic.Remove(objIS);
                vChangeProperties();

                DirectoryInfo objDir = new DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory);

                // Mirrors the folder choice in the saving overload so the same file path is
                // deleted; other periods look in the temp directory.
                switch (objIS.Period)
                {
                    case StatisticPeriods.HOUR:
                        objDir = new DirectoryInfo(string.Format("{0}/Hour", ISFolder));
                        break;
                    case StatisticPeriods.DAY:
                        objDir = new DirectoryInfo(string.Format("{0}/Day", ISFolder));
                        break;
                    case StatisticPeriods.MONTH:
                        objDir = new DirectoryInfo(string.Format("{0}/Month", ISFolder));
                        break;
                }

                if (objDir.Exists)
                {
                    FileInfo objFile = new FileInfo(string.Format("{0}/{1}", objDir.FullName, szFileName));

                    if (objFile != null && objFile.Exists)
                        objFile.Delete();
                }

                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, String.Empty);
            }
        }

        /// <summary>
        /// Joins with a forward slash rather than Path.Combine.
        /// </summary>
        public string GetImageFullPath(string szImage)
        {
            return string.Format("{0}/{1}", ImagesFolder, szImage);
        }
            
        [Browsable(false)]
        public List<IntervalStatistic> IStatistic
        {
            get { return m_cobjIntervalStatistic; }
            set { m_cobjIntervalStatistic = value; }
        }

        #endregion

        #region ISerializable Members
        /// <summary>
        /// Reads fields in exactly the order GetObjectData writes them; any change to one side must
        /// be made to the other.
        /// </summary>
        protected MeasurementPoint(SerializationInfo info, StreamingContext context)
        {
            // The lock, MPInfo and statistic list are not in the stream, so they are created here
            // before use.
            m_objLock = new object();
            m_objMPInfo = new MPInfo();
            m_cobjIntervalStatistic = new List<IntervalStatistic>();

            SerializationReader reader = new SerializationReader((byte[])info.GetValue("data", typeof(byte[])), typeof(List<string>), typeof(MeasurementSeries));

            m_szName = reader.ReadString();
            m_szSerial = reader.ReadString();
            m_szDescription = reader.ReadString();
            m_objCreationDate = reader.ReadDateTime();
            m_nID = reader.ReadInt16();

            // Project name and campaign ID are read to stay in step with the writer; Parent is not
            // set by this constructor.
            string szProjectName = reader.ReadString();
            short nCampaignID = reader.ReadInt16();

            this.m_objStartCollection = reader.ReadDateTime();
            this.m_objStopCollection = reader.ReadDateTime();

            this.m_szLinkDataSource = reader.ReadString();

            this.m_objMPInfo.ContactFirstName = reader.ReadString();
            this.m_objMPInfo.ContactLastName = reader.ReadString();
            this.m_objMPInfo.ContactPhone = reader.ReadString();
            this.m_objMPInfo.ContactMailAddress = reader.ReadString();

            this.m_objMPInfo.LocationCity = reader.ReadString();
            this.m_objMPInfo.LocationStreet = reader.ReadString();
            this.m_objMPInfo.LocationRegion = reader.ReadString();
            this.m_objMPInfo.LocationPostcode = reader.ReadString();
            this.m_objMPInfo.LocationGPSInfo = reader.ReadString();

            this.m_cszImages = (List<string>)reader.ReadObject();
            this.m_cszLinkedDocuments = (List<string>)reader.ReadObject();
            this.m_cszLinkedReports = (List<string>)reader.ReadObject();

            int nCount = reader.ReadInt32();

            this.m_cMeasurementSeries = new List<MeasurementSeries>();

            for (int i = 0; i < nCount; i++)
            {
                MeasurementSeries objMS = (MeasurementSeries)reader.ReadObject();
                // Each restored series points back to this object as its parent.
                objMS.Parent = this;

                this.m_cMeasurementSeries.Add(objMS);
            }
        }

        /// <summary>
        /// Packs every field into one byte array stored under "data"; RootProject must resolve,
        /// since its name is written unconditionally.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationWriter info1 = new SerializationWriter();

            info1.Write(m_szName);
            info1.Write(m_szSerial);
            info1.Write(m_szDescription);
            info1.Write(m_objCreationDate);
            info1.Write(m_nID);
            info1.Write(RootProject.ProjectName);

            // A point directly under a project writes campaign ID -1 as a short, so the reader's
            // ReadInt16 stays aligned.
            if (RootCampaign != null)
                info1.Write(RootCampaign.ID);
            else
                info1.Write((short)-1);

            info1.Write(this.m_objStartCollection);
            info1.Write(this.m_objStopCollection);

            info1.Write(this.m_szLinkDataSource);

            info1.Write(this.m_objMPInfo.ContactFirstName);
            info1.Write(this.m_objMPInfo.ContactLastName);
            info1.Write(this.m_objMPInfo.ContactPhone);
            info1.Write(this.m_objMPInfo.ContactMailAddress);

            info1.Write(this.m_objMPInfo.LocationCity);
            info1.Write(this.m_objMPInfo.LocationStreet);
            info1.Write(this.m_objMPInfo.LocationRegion);
            info1.Write(this.m_objMPInfo.LocationPostcode);
            info1.Write(this.m_objMPInfo.LocationGPSInfo);

            info1.WriteObject(this.m_cszImages);
            info1.WriteObject(this.m_cszLinkedDocuments);
            info1.WriteObject(this.m_cszLinkedReports);
            // The count is written as Int32 and read back with ReadInt32 before the series
            // objects.
            info1.Write(this.m_cMeasurementSeries.Count);

            for (int i = 0; i < this.m_cMeasurementSeries.Count; i++)
                info1.WriteObject(m_cMeasurementSeries[i]);

            info.AddValue("data", info1.ToArray());
        }



        #endregion
    }
}
