/*
 * Holds one measurement project: its name, description, path and creation date, the campaigns and
 * the measurement points attached directly to it, and the current selection. Changes to names,
 * lists and ID counters first go through GlobalAPI.DataStorage and only then touch the in-memory
 * state, while one lock object serializes list changes and ID requests. Copy builds a detached
 * duplicate, and the custom ISerializable pair packs the name, path, description, date and both
 * lists into a single byte array stored under "data".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;


using ValdeFen.Common;
using ValdeFen.Utils.Serialization;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace ValdeFen.ApplStructure
{
    [Serializable]
    public class Project : GlobalizedObject, ISerializable
    {
        #region private variables

        /// <summary>
        /// Campaigns owned by the project; each campaign keeps its own MP_List, which the lookups
        /// below also search.
        /// </summary>
        protected List<Campaign> m_cCampaigns;
        /// <summary>
        /// Measurement points attached to the project itself rather than to a campaign.
        /// </summary>
        private List<MeasurementPoint> m_cMeasurementPoints;
        private DateTime m_objCreationDate;
        private String m_szDescription;
        private String m_szName;
        private String m_szProjectPath;
        /// <summary>
        /// The selected point, campaign and series are plain references; Copy and serialization do
        /// not carry them over.
        /// </summary>
        private MeasurementPoint m_objSelectedMP;

        private Campaign m_objSelectedCA;
        private MeasurementSeries m_objSelectedMS;
        
        /// <summary>
        /// Read by the NextMPID, NextMSID and NextCAID properties; the GetNext* methods take their
        /// IDs from GlobalAPI.DataStorage rather than from these fields.
        /// </summary>
        private short m_nNextMPID;
        private short m_nNextMSID;
        private short m_nNextCAID;

        /// <summary>
        /// Guards list changes, ID requests and the shared m_nFindId; it is not serialized, so the
        /// deserialization constructor creates a fresh one.
        /// </summary>
        private Object m_objLock;
        private XElement m_xMyDataNetProfiles;
        #endregion

        public Project()
        {
            m_objLock = new Object();
            m_objCreationDate = System.DateTime.Now;
            m_cCampaigns = new List<Campaign>();
            m_cMeasurementPoints = new List<MeasurementPoint>();
            m_szName = String.Empty;
            m_szDescription = String.Empty;
            m_szProjectPath = String.Empty;
        }

        /// <summary>
        /// Runs after the parameterless constructor, so the lock, date and both lists are created
        /// there and then assigned again here.
        /// </summary>
        public Project(String szName, String szDescription)
            : this()
        {
            m_objLock = new Object();
            this.m_szName = szName;
            this.m_szDescription = szDescription;
            this.m_objCreationDate = System.DateTime.Now;
            this.m_cCampaigns = new List<Campaign>();
            this.m_cMeasurementPoints = new List<MeasurementPoint>();
        }

        #region Destructor
        /// <summary>
        /// Dispose runs only while this flag is false; it clears and drops both lists and the lock,
        /// then forces a garbage collection.
        /// </summary>
        private Boolean IsDisposed = true;
        public virtual void Dispose()
        {
            if (IsDisposed)
                return;
            m_cMeasurementPoints.Clear();
            m_cMeasurementPoints = null;
            m_cCampaigns.Clear();
            m_cCampaigns = null;
            m_objLock = null;

            IsDisposed = false;
            GC.Collect();
        }
        #endregion

        #region copy method
        /// <summary>
        /// Produces a project with the same name, description, path and creation date and zeroed ID
        /// counters; with doCopyAll each point and campaign is duplicated through its own
        /// Copy(true), otherwise both lists stay empty.
        /// </summary>
        public Project Copy(Boolean doCopyAll)
        {
            Project objNewPro = new Project();
            objNewPro.m_nNextCAID = 0;
            objNewPro.m_nNextMPID = 0;
            objNewPro.m_nNextMSID = 0;


            objNewPro.m_objCreationDate = this.m_objCreationDate;
            objNewPro.m_szDescription = this.m_szDescription;
            objNewPro.m_szProjectPath = this.m_szProjectPath;
            objNewPro.m_szName = this.m_szName;

            if (doCopyAll)
            {
                foreach (MeasurementPoint objMP in this.m_cMeasurementPoints)
                    objNewPro.m_cMeasurementPoints.Add(objMP.Copy(true));

                foreach (Campaign objCA in this.m_cCampaigns)
                    objNewPro.m_cCampaigns.Add(objCA.Copy(true));

            }
            return objNewPro;

        }
        #endregion

        #region funktions
        /// <summary>
        /// Asks DataStorage for the next series ID while holding the lock, so concurrent callers
        /// receive their IDs one at a time; the result is -1 only if no value is returned before an
        /// exception.
        /// </summary>
        public Int16 GetNextMSID()
        {
            Int16 nTmp = -1;
            try
            {
                Monitor.Enter(m_objLock);
                nTmp = GlobalAPI.DataStorage.IncrementNextMSID(this);

            }
            catch (ErrorException ex)
            {
                // ErrorException passes upward unchanged, so callers receive a single exception
                // type either way.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped as a fatal, global database-component message
                // inside an ErrorException.
                SysMessage objMsg = new SysMessage(MsgLevel.Fatal, MsgCategory.COMPONENT_DATABASE, MsgAccess.GLOBAL, ex.Message);
                throw new ErrorException(objMsg);
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
            return nTmp;
        }

        /// <summary>
        /// Same locking and error handling as GetNextMSID, for measurement point IDs.
        /// </summary>
        public Int16 GetNextMPID()
        {
            Int16 nTmp = -1;
            try
            {
                Monitor.Enter(m_objLock);
                nTmp = GlobalAPI.DataStorage.IncrementNextMPID(this);

            }
            catch (ErrorException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                SysMessage objMsg = new SysMessage(MsgLevel.Fatal, MsgCategory.COMPONENT_DATABASE, MsgAccess.GLOBAL, ex.Message);
                throw new ErrorException(objMsg);
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
            return nTmp;
        }

        /// <summary>
        /// Same locking and error handling as GetNextMSID, for campaign IDs.
        /// </summary>
        public short GetNextCAID()
        {
            Int16 nTmp = -1;
            try
            {
                Monitor.Enter(m_objLock);
                nTmp = GlobalAPI.DataStorage.IncrementNextCAID(this);

            }
            catch (ErrorException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                SysMessage objMsg = new SysMessage(MsgLevel.Fatal, MsgCategory.COMPONENT_DATABASE, MsgAccess.GLOBAL, ex.Message);
                throw new ErrorException(objMsg);
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
            return nTmp;
        }

        /// <summary>
        /// Stores the new name first, so a storage failure leaves ProjectName unchanged; if the
        /// notification fails, the name has already been set. Returning the argument lets the
        /// baName setter assign it.
        /// </summary>
        public String szUpdateProjectName(String szNewProjectName)
        {
            try
            {
                GlobalAPI.DataStorage.UpdateProjectName(this, szNewProjectName);
                this.ProjectName = szNewProjectName;
                GlobalAPI.Notify_ProjectOpened(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return szNewProjectName;
        }
        /// <summary>
        /// Same order as the name update, but it raises a structure-changed notification with null
        /// arguments instead.
        /// </summary>
        public String szUpdateProjectDesc(String szNewProjectDescription)
        {
            try
            {
                GlobalAPI.DataStorage.UpdateProjectDesc(this, szNewProjectDescription);
                this.ProjectDescription = szNewProjectDescription;
                GlobalAPI.Notify_ProjectStructureChanged(null, null);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return szNewProjectDescription;
        }

        /// <summary>
        /// The storage link is created before the list add, so a failing storage call leaves
        /// MP_List unchanged.
        /// </summary>
        public void AddMP(MeasurementPoint objMP)
        {
            try
            {
                Monitor.Enter(m_objLock);

                GlobalAPI.DataStorage.AddMPLink(this, objMP, null);

                this.MP_List.Add(objMP);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
        }

        /// <summary>
        /// Removes the storage link first, then removes the point from its campaign's list if it
        /// has a RootCampaign, otherwise from the project list.
        /// </summary>
        public void RemoveMP(MeasurementPoint objMP)
        {
            try
            {
                Monitor.Enter(m_objLock);

                GlobalAPI.DataStorage.RemoveMPLink(objMP);

                // If the ID is not found, the index is -1 and RemoveAt throws
                // ArgumentOutOfRangeException, which is rethrown after the storage link has
                // already been removed.
                if (objMP.RootCampaign != null)
                    objMP.RootCampaign.MP_List.RemoveAt(objMP.RootCampaign.MP_List.FindIndex(mp => mp.ID == objMP.ID));
                else
                    MP_List.RemoveAt(this.FindMPIndex(objMP.ID));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
        }

        /// <summary>
        /// Searches project-level points first, then each campaign in list order; the first name
        /// match wins, so with duplicate names a project-level point hides a campaign point.
        /// </summary>
        public MeasurementPoint GetMeasurementPointByName(String szMPName)
        {
            foreach (MeasurementPoint objMP in m_cMeasurementPoints)
            {
                if (szMPName == objMP.Name)
                    return objMP;

            }
            foreach (Campaign objCA in m_cCampaigns)
            {
                foreach (MeasurementPoint objMP in objCA.MP_List)
                {
                    if (szMPName == objMP.Name)
                        return objMP;
                }
            }
            return null;
        }

        /// <summary>
        /// Despite the name, this overload matches on ID, using the same search order as the name
        /// lookup.
        /// </summary>
        public MeasurementPoint GetMeasurementPointByName(Int16 nMPID)
        {
            foreach (MeasurementPoint objMP in m_cMeasurementPoints)
            {
                if (nMPID == objMP.ID)
                    return objMP;

            }
            foreach (Campaign objCA in m_cCampaigns)
            {
                foreach (MeasurementPoint objMP in objCA.MP_List)
                {
                    if (nMPID == objMP.ID)
                        return objMP;
                }
            }
            return null;
        }

        /// <summary>
        /// Same storage-first order as AddMP: the campaign is linked in DataStorage, then appended
        /// to CA_List.
        /// </summary>
        public void AddCA(Campaign objCA)
        {
            try
            {
                Monitor.Enter(m_objLock);

                GlobalAPI.DataStorage.AddCALink(this, objCA);
                this.CA_List.Add(objCA);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
        }
        /// <summary>
        /// If no campaign has this ID, FindCAIndex gives -1 and RemoveAt throws, after the storage
        /// link is gone.
        /// </summary>
        public void RemoveCA(Campaign objCA)
        {
            try
            {
                Monitor.Enter(m_objLock);

                GlobalAPI.DataStorage.RemoveCALink(objCA);
                this.CA_List.RemoveAt(this.FindCAIndex(objCA.ID));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(m_objLock);
            }
        }

        /// <summary>
        /// Scans only project-level points, not campaign lists, and does not stop at the first hit,
        /// so it returns the last match: for IDs [3, 5, 3], searching for 3 returns 2, and a
        /// missing ID returns -1.
        /// </summary>
        public int FindMPIndex(int nMPId)
        {
            int nIndex = -1, nCount = 0;
            foreach (MeasurementPoint objExist in m_cMeasurementPoints)
            {
                if (objExist.ID == nMPId)
                    nIndex = nCount;
                nCount++;
            }

            return nIndex;
        }
        /// <summary>
        /// Same last-match scan over the campaign list.
        /// </summary>
        public int FindCAIndex(int nCAId)
        {
            int nIndex = -1, nCount = 0;
            foreach (Campaign objExist in m_cCampaigns)
            {
                if (objExist.ID == nCAId)
                    nIndex = nCount;
                nCount++;
            }

            return nIndex;
        }

        /// <summary>
        /// Holds the ID being searched for, because the predicate methods OnMPId and OnCAId take no
        /// extra argument; it is set and reset under the lock.
        /// </summary>
        private int m_nFindId = -1;

        /// <summary>
        /// Returns the first index whose ID matches, unlike FindMPIndex; any exception, such as a
        /// null objMP, is swallowed and gives -1. The finally block restores m_nFindId to -1 before
        /// releasing the lock.
        /// </summary>
        public int GetMPListIndex(MeasurementPoint objMP)
        {
            int nIndex = -1;
            try
            {
                Monitor.Enter(m_objLock);
                m_nFindId = objMP.ID;
                nIndex = m_cMeasurementPoints.FindIndex(new Predicate<MeasurementPoint>(OnMPId));
            }
            catch (Exception)
            {
            }
            finally
            {
                m_nFindId = -1;
                Monitor.Exit(m_objLock);
            }
            return nIndex;
        }

        /// <summary>
        /// Compares against the ID stored by GetMPListIndex, so it is only meaningful while that
        /// method holds the lock.
        /// </summary>
        private bool OnMPId(MeasurementPoint objMP)
        {
            return objMP.ID == m_nFindId;
        }

        /// <summary>
        /// Campaign counterpart of GetMPListIndex, with the same first-match result and the same -1
        /// on any exception.
        /// </summary>
        public int GetCAListIndex(Campaign objCA)
        {
            int nIndex = -1;
            try
            {
                Monitor.Enter(m_objLock);
                m_nFindId = objCA.ID;
                nIndex = m_cCampaigns.FindIndex(new Predicate<Campaign>(OnCAId));
            }
            catch (Exception)
            {
            }
            finally
            {
                m_nFindId = -1;
                Monitor.Exit(m_objLock);
            }
            return nIndex;
        }

        private bool OnCAId(Campaign objCA)
        {
            return objCA.ID == m_nFindId;
        }

        /// <summary>
        /// Builds a new list with campaign points first, campaign by campaign, then project-level
        /// points; the list is new but its items are the same objects.
        /// </summary>
        public List<MeasurementPoint> GetAllMPs()
        {
            List<MeasurementPoint> cMPs = new List<MeasurementPoint>();
            foreach (Campaign objCA in m_cCampaigns)
            {
                foreach (MeasurementPoint objMP in objCA.MP_List)
                    cMPs.Add(objMP);
            }
            foreach (MeasurementPoint objMP in m_cMeasurementPoints)
                cMPs.Add(objMP);

            return cMPs;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Browsable(false) hides the plain accessors from property grids; the ba-prefixed ones are
        /// what a grid shows and edits.
        /// </summary>
        [Browsable(false)]
        public String ProjectName
        {
            get { return m_szName; }
            set { m_szName = value; }
        }
        [GlobalDescription("descProjectSettings")]
        [GlobalCategory("catProjectSettings")]
        [Browsable(true)]
        public String baName
        {
            get { return m_szName; }
            // Assigning here persists the name and raises a notification through
            // szUpdateProjectName, unlike setting ProjectName.
            set { m_szName = szUpdateProjectName(value); }
        }

        [Browsable(false)]
        public String ProjectDescription
        {
            get { return m_szDescription; }
            set { m_szDescription = value; }
        }
        [GlobalCategory("catProjectSettings")]
        [GlobalDescription("descProjectSettings")]
        public String baDescription
        {
            get { return m_szDescription; }
            // Goes through szUpdateProjectDesc, so a grid edit is stored and announced, unlike
            // setting ProjectDescription.
            set { m_szDescription = szUpdateProjectDesc(value); }
        }

        [Browsable(false)]
        public DateTime CreationDate
        {
            get { return m_objCreationDate; }
            set { m_objCreationDate = value; }
        }
        [GlobalCategory("catProjectSettings")]
        [GlobalDescription("descProjectSettings")]
        [ReadOnly(true)]
        public String baCreationDateString
        {
            // Formatted with the current culture's default date and time pattern.
            get { return m_objCreationDate.ToString(); }
        }

        [GlobalCategory("catProjectSettings")]
        [GlobalDescription("descProjectSettings")]
        [ReadOnly(true)]
        public String ProjectPath
        {
            get { return m_szProjectPath; }
            set { m_szProjectPath = value; }
        }

        [Browsable(false)]
        public MeasurementPoint SelectedMP
        {
            get { return m_objSelectedMP; }
            set { m_objSelectedMP = value; }
        }

        [Browsable(false)]
        public Campaign SelectedCA
        {
            get { return m_objSelectedCA; }
            set { m_objSelectedCA = value; }
        }

        [Browsable(false)]
        public MeasurementSeries SelectedMS
        {
            get { return m_objSelectedMS; }
            set { m_objSelectedMS = value; }
        }

        [Browsable(false)]
        public short NextMPID
        {
            get { return m_nNextMPID; }
        }
        [Browsable(false)]
        public short NextMSID
        {
            get { return m_nNextMSID; }
        }

        [Browsable(false)]
        public List<MeasurementPoint> MP_List
        {
            get { return m_cMeasurementPoints; }
            set { m_cMeasurementPoints = value; }
        }

        [Browsable(false)]
        public List<Campaign> CA_List
        {
            get { return m_cCampaigns; }
            set { m_cCampaigns = value; }
        }
        [Browsable(false)]
        public short NextCAID
        {
            get { return m_nNextCAID; }
        }

        #endregion

        #region 'Sealization/desealization'
        /// <summary>
        /// Reads the single "data" byte array and unpacks it with the reader, naming Campaign and
        /// MeasurementPoint as the types it may encounter.
        /// </summary>
        protected Project(SerializationInfo info, StreamingContext context)
        {
            m_objLock = new Object();
            // Get the SerializationReader instance.
            SerializationReader reader = new SerializationReader((Byte[])info.GetValue("data", typeof(Byte[])), typeof(Campaign), typeof(MeasurementPoint));
            // Field order must match GetObjectData exactly: name, path, description, date, then
            // the two counted lists.
            m_szName = reader.ReadString();
            m_szProjectPath = reader.ReadString();
            m_szDescription = reader.ReadString();
            m_objCreationDate = reader.ReadDateTime();

            // Campaign count; it precedes the campaign objects, and a second count follows for the
            // points.
            Int32 nCount = reader.ReadInt32();

            m_cCampaigns = new List<Campaign>();
            for (Int32 i = 0; i < nCount; i++)
            {
                Campaign objCA = (Campaign)reader.ReadObject();
                // Parent is set here because the child objects are read without a link back to
                // this project.
                objCA.Parent = this;
                m_cCampaigns.Add(objCA);
            }
            nCount = reader.ReadInt32();
            m_cMeasurementPoints = new List<MeasurementPoint>();
            for (Int32 i = 0; i < nCount; i++)
            {
                MeasurementPoint objMP = (MeasurementPoint)reader.ReadObject();
                objMP.Parent = this;
                m_cMeasurementPoints.Add(objMP);
            }
        }

        /// <summary>
        /// Writes the fields and the two count-prefixed lists into one byte array; selection and ID
        /// counters are not included, so they take default values after deserialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationWriter writer = new SerializationWriter();
            writer.Write(m_szName);
            writer.Write(m_szProjectPath);
            writer.Write(m_szDescription);
            writer.Write(m_objCreationDate);

            // Each count is written before its items so the reading constructor knows how many
            // objects to read.
            writer.Write((Int32)m_cCampaigns.Count);
            for (Int32 i = 0; i < m_cCampaigns.Count; i++)
            {
                writer.WriteObject(m_cCampaigns[i]);
            }

            writer.Write((Int32)m_cMeasurementPoints.Count);
            for (Int32 i = 0; i < m_cMeasurementPoints.Count; i++)
            {
                writer.WriteObject(m_cMeasurementPoints[i]);
            }

            // The whole project is stored as one value under the key that the protected
            // constructor reads back.
            info.AddValue("data", writer.ToArray());
        }
        #endregion


    }
}
