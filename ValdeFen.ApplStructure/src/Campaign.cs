/*
 * Holds a campaign's name, description, ID, creation date, parent and list of measurement points,
 * and keeps external storage in step when these are edited. Edits through the browsable ba*
 * setters go through vChangeName or vChangeDescription, which set the field, write the properties
 * via DataStorage under m_objLock, and roll back if an ErrorException is thrown. AddMP and
 * RemoveMP update the storage link first and then the in-memory list, both while holding the same
 * lock. Serialization packs every field into a single byte array stored under "data", and the
 * reading constructor has to consume values in exactly the order GetObjectData writes them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Serialization;
using ValdeFen.Common;
using System.ComponentModel;
using System.Data;
using ValdeFen.Utils.Serialization;

namespace ValdeFen.ApplStructure
{
    [Serializable]
    public class Campaign : GlobalizedObject, ISerializable 
    {

        #region private members
        /// <summary>
        /// Points owned by this campaign, which the Parent setter, Copy and serialization all walk
        /// in list order.
        /// </summary>
        private List<MeasurementPoint> m_cMeasurementPoints;
        private short m_nID;
        private DateTime m_objCreationDate;
        private string m_szDescription;
        private string m_szLinkDataSource = string.Empty;
        private string m_szName;
        private object m_objParent;
        /// <summary>
        /// Starts true and is cleared by the public constructor, so Dispose does nothing on an
        /// object that is already disposed.
        /// </summary>
        private bool m_IsDisposed = true;
        /// <summary>
        /// Guards the storage calls and list edits in AddMP, RemoveMP, vReadFromSource,
        /// m_vChangeProperties and GetMPListIndex. Dispose sets it to null.
        /// </summary>
        private object m_objLock;
        /// <summary>
        /// Target ID for the OnMPId predicate, set only while GetMPListIndex holds the lock and
        /// reset to -1 afterwards.
        /// </summary>
        private int m_nFindMPId = -1; //used for predicates for finding an MP via ID

        #endregion

        #region Constructor
        public Campaign()
        {
            m_cMeasurementPoints = new List<MeasurementPoint>();
            m_objLock = new object();
            m_IsDisposed = false;
        }
        #endregion

        #region ViaControl Msg
        public virtual void Dispose() 
        {
            if (m_IsDisposed) return;

            m_cMeasurementPoints.Clear();
            m_cMeasurementPoints = null;
            m_objLock = null;
            m_IsDisposed = true;
        }
        #endregion

        #region public methodes
        /// <summary>
        /// Copies every scalar field and shares the same parent reference. With doCopyMP the copy
        /// gets each point's Copy(true) result; without it the copy's point list is empty.
        /// </summary>
        public Campaign Copy(bool doCopyMP)
        {
            Campaign cCopy = new Campaign();
            cCopy.m_nID = m_nID;
            cCopy.m_objCreationDate = m_objCreationDate;
            cCopy.m_szDescription = m_szDescription;
            cCopy.m_szLinkDataSource=m_szLinkDataSource;
            cCopy.m_szName=m_szName;
            cCopy.m_objParent=m_objParent;
            if (doCopyMP)
            {
                foreach(MeasurementPoint point in m_cMeasurementPoints)
                    cCopy.m_cMeasurementPoints.Add(point.Copy(true));
            }
            return cCopy;
        }
        /// <summary>
        /// Loads the campaign configuration named by szSource into this object through DataStorage
        /// while holding the lock.
        /// </summary>
        public void vReadFromSource(string szSource)
        {
            try
            {
                //Lock this project for thread safety:

                Monitor.Enter(m_objLock);

                ValdeFenAPI.GlobalAPI.DataStorage.ReadCAConfiguration(szSource, this);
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
        /// Fails with "No root available" before the lock is taken when the parent is not a
        /// Project, which is why finally checks IsEntered before calling Exit.
        /// </summary>
        private void m_vChangeProperties()
        {
            try
            {
                Project o_root;

                //Check the root project first:
                if ((o_root = RootProject) == null) throw new Exception("No root available");

                //Lock this project for thread safety:
                Monitor.Enter(m_objLock);

                //Write the Properties:
                ValdeFenAPI.GlobalAPI.DataStorage.WriteCAProperties(o_root, this);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (Monitor.IsEntered(m_objLock))
                    Monitor.Exit(m_objLock);
            }
        }

        /// <summary>
        /// Removes the storage link before the list entry. An ID that is not in the list gives
        /// index -1, so RemoveAt throws ArgumentOutOfRangeException, which is rethrown.
        /// </summary>
        public void RemoveMP(MeasurementPoint objMP)
        {
            try
            {
                Monitor.Enter(m_objLock);
                ValdeFenAPI.GlobalAPI.DataStorage.RemoveMPLink(objMP);
                MP_List.RemoveAt(FindMPIndex(objMP.ID));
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
        /// Does a linear scan without taking the lock and keeps the last match. For IDs [3,5,3],
        /// searching for 3 returns 2; when there is no match it returns -1.
        /// </summary>
        public int FindMPIndex(int nMpID)
        {
            int i = -1;
            int c = 0;
            foreach (MeasurementPoint point in m_cMeasurementPoints)
            {
                if (point.ID == nMpID) i = c;
                c++;
            }
            return i;
        }

        /// <summary>
        /// Only ErrorException restores the old name, and it is rethrown as a plain Exception
        /// carrying the same message. Any other exception propagates with the new name still set.
        /// The structure-changed notification is raised only on success.
        /// </summary>
        private string vChangeName(string szNewName)
        {
            string szTemp = m_szName;
            try
            {                
                m_szName = szNewName;
                m_vChangeProperties();
            }
            catch (ErrorException ex)
            {
                m_szName = szTemp;
                throw new Exception(ex.Message);
            }
            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null,null);
            return szNewName;
        }

        /// <summary>
        /// Works like vChangeName, restoring the previous description when an ErrorException is
        /// thrown.
        /// </summary>
        private string vChangeDescription(string szNewDescription)
        {
            string szTemp = m_szDescription;
            try
            {
                m_szDescription = szNewDescription;
                m_vChangeProperties();
            }
            catch (ErrorException ex)
            {
                m_szDescription = szTemp;
                throw new Exception(ex.Message);
            }
            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
            return szNewDescription;
        }
        
        /// <summary>
        /// Creates the storage link with the root project and this campaign before adding to the
        /// list, so a failure in storage leaves the list unchanged.
        /// </summary>
        public void AddMP(MeasurementPoint objMP)
        {
            try
            {
                Monitor.Enter(m_objLock);
                ValdeFenAPI.GlobalAPI.DataStorage.AddMPLink(RootProject, objMP, this);
                MP_List.Add(objMP);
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
        #endregion


        #region public properties
        /// <summary>
        /// Returns null when Parent is unset or is not a Project.
        /// </summary>
        public Project RootProject 
        {
            get 
            {
                Project o_root = Parent as Project;
                return o_root;
            }
        }
        
        [GlobalDescriptionAttribute("descCASettings")]
        [GlobalCategoryAttribute("catCASettings")] 
        [Browsable(true)] public string baName
        {
	        get { return m_szName; }
	        // Trims the value, then persists it and raises the notification through vChangeName. A
	        // null value throws in Trim.
	        set { vChangeName(value.Trim()); }
        }

        [Browsable(false)] public string Name
        {
            get { return m_szName; }
            // Sets the field directly, with no persisting, notification or rollback.
            set { m_szName = value.Trim(); }
        }

        [Browsable(true)] 
        [GlobalDescriptionAttribute("descCASettings")] 
        [GlobalCategoryAttribute("catCASettings")]
        public string baDescription
        {
            get { return m_szDescription; }
            set { vChangeDescription(value); }
        }

        [Browsable(false)] 
        public string Description
        {
            get { return m_szDescription; }
            set { m_szDescription = value; }
        }

        [GlobalCategoryAttribute("catCASettings")] 
        [Browsable(true)] 
        [GlobalDescriptionAttribute("descCASettings")] 
        public string baCreationDate
        {
            // Formats the date with DateTime.ToString, which uses the current culture.
            get { return m_objCreationDate.ToString(); }
        }

        [Browsable(false)]
        public DateTime CreationDate
        {
            get { return m_objCreationDate; }
            set { m_objCreationDate = value; }
        }

        [Browsable(false)]
        public string LinkDataSource
        {
            get { return m_szLinkDataSource; }
            set { m_szLinkDataSource = value; }
        }

        [GlobalDescriptionAttribute("descCASettings")] 
        [Browsable(true)] 
        [ReadOnly(true)] 
        [GlobalCategoryAttribute("catCASettings")]
        public short baID
        {
            get { return m_nID; }
        }

        [Browsable(false)] 
        public short ID 
        {
            get { return m_nID; }
			set { m_nID = value; }
        }

        [Browsable(false)]
        public List<MeasurementPoint> MP_List
        {
            get { return m_cMeasurementPoints; }
            set { m_cMeasurementPoints = value; }
        }

        [Browsable(false)]
        public object Parent
        {
            get { return m_objParent; }
            set 
            {
                // Pushes the new parent to every point currently in the list. Points added
                // afterwards are not updated here.
                m_objParent = value;
                foreach (MeasurementPoint point in m_cMeasurementPoints)
                    point.Parent = value; 
            }
        }

        [Browsable(false)]
        public string LinkInfo
        {
            get 
            {
                // Builds project name, "§", trimmed campaign name, "?", then ID. For example,
                // project "P1", name " A " and ID 7 give "P1§A?7".
                Project cRoot = m_objParent as Project;
                if (cRoot != null)
                    return cRoot.ProjectName + "§" + m_szName.Trim() + "?" + m_nID;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses List.FindIndex with OnMPId, which reads the shared m_nFindMPId, so the lock keeps
        /// concurrent calls from overwriting each other's target. Returns the first match, unlike
        /// FindMPIndex. Any exception, for example from a null objMP, is swallowed and the result
        /// is -1.
        /// </summary>
        public int GetMPListIndex(MeasurementPoint objMP)
        {
            int nReturn = -1;
            try
            {
                Monitor.Enter(m_objLock);
                m_nFindMPId = objMP.ID;

                nReturn = m_cMeasurementPoints.FindIndex(OnMPId);
            }
            catch (Exception)
            {
            }
            finally
            {
                m_nFindMPId = -1;
                Monitor.Exit(m_objLock);
            }

            return nReturn;
        }

        private bool OnMPId(MeasurementPoint objMP)
        {
            return objMP.ID == m_nFindMPId;
        }
        #endregion
        #region Serializatoin Helper
         /// <summary>
         /// Reads name, description, creation date, ID, the discarded root project name, the point
         /// count and then each point. Parent is not restored and stays null.
         /// </summary>
         protected Campaign (SerializationInfo info, StreamingContext context) 
         {
             SerializationReader sr = new SerializationReader((byte[])info.GetValue("data",typeof(byte[])), typeof(MeasurementPoint));

             m_szName = sr.ReadString();
             m_szDescription = sr.ReadString();
             m_objCreationDate = sr.ReadDateTime();
             m_nID = sr.ReadInt16();
             sr.ReadString();// As linkdata is only helpfull when serialized on own, linkdata will be recreated after deserialization.
             int nMPCount = sr.ReadInt32();
             m_cMeasurementPoints = new List<MeasurementPoint>();
             for (int i = 0; i < nMPCount; i++)
             {
                 MeasurementPoint mp = (MeasurementPoint)sr.ReadObject();
                 m_cMeasurementPoints.Add(mp);
             }
             m_objLock = new object();
         }

         /// <summary>
         /// Writes the fields in the order the reading constructor expects: the root project name,
         /// or an empty string when there is none, then the point count followed by each point as
         /// an object. The whole buffer is stored as a single "data" value.
         /// </summary>
         public void GetObjectData(SerializationInfo info, StreamingContext context) 
         {
             SerializationWriter sw = new SerializationWriter();
             sw.Write(m_szName);
             sw.Write(m_szDescription);
             sw.Write(m_objCreationDate);
             sw.Write(m_nID);
             //write the name of root project
             Project o_root = m_objParent as Project;
             if (o_root != null)
                sw.Write(o_root.ProjectName);
             else
                sw.Write(string.Empty);
            //write all monitoring points
             sw.Write(m_cMeasurementPoints.Count);
             foreach (MeasurementPoint mp in m_cMeasurementPoints)
             {
                 sw.WriteObject(mp);
             }

             info.AddValue("data", sw.ToArray());
         }

        #endregion

    }
}
