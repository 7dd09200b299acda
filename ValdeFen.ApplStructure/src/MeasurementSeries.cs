/*
 * Holds one measurement series: its settings, plus its samples as a DataTable of Time, Data and
 * LogId rows, and working copies of itself kept per workspace Guid in a Hashtable. Most data
 * methods first resolve a Guid through GetTempByID. That returns the workspace copy, loading it
 * from storage on first use, or the series itself when no copy exists; the method then reads or
 * edits that object's TotalData and raises DataChanged. vSave later writes settings through
 * vChangeProperties and samples through vChangeData, both via the global ValdeFenAPI storage, and
 * then drops the workspace copy or clears the flag. Several browsable setters persist at once
 * through vChangeProperties, while their plain-named twins only assign the field. Binary
 * serialization stores just name, description, dates, ID and container type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Linq;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utils.Serialization;

namespace ValdeFen.ApplStructure
{
   /// <summary>
   /// Defining the different MeasureSeries within the different Measurementpoints
   /// </summary>
   #region start underklasser

   [Serializable]
   public class MeasurementSeries : GlobalizedObject, ISerializable
   {
      #region Ænder
      private NUnit m_nUnit;
      private short m_nID;
      private DateTime m_objBegin;
      private DateTime m_objCreationDate;
      private DateTime m_objEnd;
      /// <summary>
      /// Container kind of the series. Copy(nType) checks it before allowing a copy, vChangeData
      /// writes samples only for Series (or during an import), and GetChangeStatus derives flags
      /// from it.
      /// </summary>
      private MeasurmentSeriesContainer m_nType;
      private Object m_objParent;
      /// <summary>
      /// Monitor object for vChangeProperties and vChangeData. Dispose sets it to null and
      /// Monitor.Enter rejects null, so neither method can run on a disposed series.
      /// </summary>
      private Object m_objLock;
      private MSDataType m_nDataType;
      private bool m_bConfigChanged;
      private bool m_bDataChanged;
      /// <summary>
      /// Workspace copies keyed by Guid. Each value is a MeasurementSeries owned by this one,
      /// disposed when it is removed or when this series is disposed.
      /// </summary>
      private Hashtable m_cobjTempMS;
      /// <summary>
      /// -1 on a series built by the public constructor. Copies made by CreateTempMS(Guid) get the
      /// value from GetNextMSTempID, which is -2 or lower.
      /// </summary>
      private short m_nTempMSID;
      private bool m_bSaveAs;
      private bool m_IsCalcTemp;
      /// <summary>
      /// Sample table with Time (DateTime), Data (double) and LogId (int) columns, read by column
      /// name throughout; null until loaded.
      /// </summary>
      private DataTable m_objTotalData;
      private int m_nInternalDecimalPlaces;
      private double m_fDeltaTmin;
      private double m_fDeltaAbs;
      private double m_fDeltaRel;
      /// <summary>
      /// Major and minor parts of m_szVersion, set by InitVersion and read by IsSegmentData.
      /// </summary>
      private int m_nVersionMayor;
      private int m_nVersionMinor;
      private bool m_IsDataLoaded;
      /// <summary>
      /// File-time bounds of the bucket CalcPeriodAlignment is filling. They are fields so that the
      /// TimeFind predicate, which receives only one value, can compare against them.
      /// </summary>
      private long m_nUTCStart;
      private long m_nUTCStop;
      /// <summary>
      /// Set by TimeFind to tell CalcPeriodAlignment that the first sample after the bucket start
      /// already lies at or beyond the bucket end.
      /// </summary>
      private bool m_bGap;
      private DefaultColumns m_nD2WMSLink;
      private DateTime m_objD2WSyncStart;
      private VisualizationType m_nVisualization;
      private DateTime m_objSelectedStart;
      private DateTime m_objSelectedStop;
      private MeasurementValue m_objValueBefore;
      private MeasurementValue m_objValueBehind;
      private bool m_bImportActive;
      /// <summary>
      /// Starts true and the public constructor clears it, so only instances built by that
      /// constructor release anything in Dispose.
      /// </summary>
      private bool m_IsDisposed = true;
      private string m_szDescription = string.Empty;
      private string m_szName = string.Empty;
      private string m_szLinkDataSource = string.Empty;
      private string m_szNoData = string.Empty;
      private string m_szLinkMS = string.Empty;
      private string m_szCalculationFormula = string.Empty;
      private string m_szVersion = string.Empty;
      /// <summary>
      /// Default of 3600; baMaxCycleTime accepts only positive replacements.
      /// </summary>
      private double m_fMaxCycleTime = 3600.0;
      /// <summary>
      /// Extreme sentinels for the value range; GetData overwrites the min and max with the values
      /// it actually finds.
      /// </summary>
      private double m_fMaxValue = double.MaxValue;
      private double m_fMinValue = double.MinValue;
      private double m_fCurveMinValue = double.MinValue;
      private double m_fCurveMaxValue = double.MaxValue;

      #endregion

      #region Konstruktører
      /// <summary>
      /// Creates the lock and the empty copy map, sets three internal decimal places, puts begin
      /// and end at DateTime.MinValue and makes the selected window unbounded.
      /// </summary>
      public MeasurementSeries()
      {
         m_objLock = new Object();
         m_bDataChanged = false;
         m_bConfigChanged = false;
         m_nTempMSID = -1;
         m_bSaveAs = false;
         m_cobjTempMS = new Hashtable();
         m_IsDisposed = false;
         m_nInternalDecimalPlaces = 3;
         m_objBegin = DateTime.MinValue;
         m_objEnd = DateTime.MinValue;
         m_IsDisposed = false;
         m_nD2WMSLink = DefaultColumns.Unused;
         // The sync start is one week before now with its milliseconds cut off, e.g. 10:15:30.250
         // becomes 10:15:30.000.
         m_objD2WSyncStart = DateTime.Now.AddDays(-7);
         m_objD2WSyncStart = m_objD2WSyncStart.AddMilliseconds(-m_objD2WSyncStart.Millisecond);
         // GetData skips a reload only when asked for exactly SelectedStart..SelectedStop, so
         // MinValue..MaxValue makes the whole time axis count as that window.
         m_objSelectedStart = DateTime.MinValue;
         m_objSelectedStop = DateTime.MaxValue;
         m_objValueBefore = null;
         m_objValueBehind = null;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Releases the workspace copies and the sample table only once; a second call returns at
      /// once because of the disposed flag.
      /// </summary>
      public virtual void Dispose()
      {
         if (this.m_IsDisposed)
            return;

         // Because the lock becomes null, vChangeProperties and vChangeData must not be called
         // after this point.
         m_objLock = null;
         foreach (MeasurementSeries obj in this.m_cobjTempMS.Values)
            obj.Dispose();
         if (this.m_objTotalData != null)
         {
            this.m_objTotalData.Dispose();
            this.m_objTotalData = null;
         }
         this.m_IsDisposed = true;
      }
      
      /// <summary>
      /// Returns a copy retyped to nType when the move is permitted. Layout may go to Series,
      /// Secondary or Layout; Secondary only to Series; Series to Secondary or Series; RawData to
      /// anything. A refused move to RawData still returns the copy but keeps the source type. Any
      /// other refused move disposes the copy and returns null; for example, a Secondary series
      /// copied as Layout gives null.
      /// </summary>
      public MeasurementSeries Copy(MeasurmentSeriesContainer nType)
      {
         // The full copy, including a data load, is made before the permission check, so even
         // refused calls read the samples.
         MeasurementSeries objMS = Copy();
         bool bCopite = false;

         // The switch tests this series' own container kind, not nType.
         switch (Type)
         {
            case MeasurmentSeriesContainer.Layout:
                  if (nType == MeasurmentSeriesContainer.Series ||
                     nType == MeasurmentSeriesContainer.Secondary ||
                     nType == MeasurmentSeriesContainer.Layout)
                     bCopite = true;
                
               break;
            case MeasurmentSeriesContainer.Secondary:
                  if (nType == MeasurmentSeriesContainer.Series)
                     bCopite = true;
                  
               break;
            case MeasurmentSeriesContainer.Series:
                  if (nType == MeasurmentSeriesContainer.Secondary ||
                     nType == MeasurmentSeriesContainer.Series)
                     bCopite = true;
                  
               break;
            case MeasurmentSeriesContainer.RawData:
                  bCopite = true;
               break;
         }

         if (!bCopite && nType == MeasurmentSeriesContainer.RawData)
            return objMS;

         if (bCopite)
         {
            objMS.Type = nType;
            return objMS;
         }

         objMS.Dispose();
         objMS = null;
         return null;
      
      }
      /// <summary>
      /// Copies identity, dates, texts, parent, limits, version and selection. Fields not listed
      /// here, such as m_szLinkMS, m_nDataType, m_fDeltaAbs and the workspace copies, keep the
      /// constructor defaults in the new object.
      /// </summary>
      public MeasurementSeries Copy()
      {
         MeasurementSeries objMS = new MeasurementSeries
             {
                m_nUnit = this.m_nUnit,
                m_nID = this.m_nID,
                m_nType = this.m_nType,
                m_objBegin = this.m_objBegin,
                m_objCreationDate = this.m_objCreationDate,
                m_objEnd = this.m_objEnd,
                m_szDescription = this.m_szDescription,
                m_szLinkDataSource = this.m_szLinkDataSource,
                m_szName = this.m_szName,
                m_objParent = this.m_objParent,
                m_fDeltaTmin = this.m_fDeltaTmin,
                m_szNoData = this.m_szNoData,
                m_bSaveAs = this.m_bSaveAs,
                m_nInternalDecimalPlaces = this.m_nInternalDecimalPlaces,
                m_szCalculationFormula = this.m_szCalculationFormula,
                m_objSelectedStart = m_objSelectedStart,
                m_objSelectedStop = m_objSelectedStop,
                m_nVersionMayor = m_nVersionMayor,
                m_nVersionMinor = m_nVersionMinor,
                m_szVersion = m_szVersion,
                m_fMaxCycleTime = m_fMaxCycleTime
             };

         // With doCopy set, GetData returns a fresh table of the rows inside the selected window
         // with LogId set to Config.TempChangedValue. Every copied sample is therefore marked as
         // changed, and the source table is not shared.
         DataTable ddt = this.GetData(Guid.Empty, this.SelectedStart, this.SelectedStop, true);
         // The new object has no workspace copies, so Guid.Empty resolves to the object itself. It
         // takes the table and is flagged as loaded even when GetData returned null.
         objMS.SetData(Guid.Empty, ddt, false);

         return objMS;
      }
      /// <summary>
      /// Fills this series' settings from the named source through the global storage; failures
      /// reach the caller.
      /// </summary>
      public void vReadFromSource(string szSource)
      {
         try
         {
            ValdeFenAPI.GlobalAPI.DataStorage.ReadMSConfiguration(szSource, this);

         }
         catch (Exception err)
         {
            throw err;
         }
      }

      /// <summary>
      /// Asks storage to load samples for the workspace and window into this series; callers such
      /// as GetData read TotalData afterwards.
      /// </summary>
      public void vReadDataFromSource(Guid nWSID, DateTime objStart, DateTime objStop)
      {
         try
         {
            ValdeFenAPI.GlobalAPI.DataStorage.ReadFromDataSource(this, nWSID, objStart, objStop);
         }
         catch (Exception err)
         {

            throw err;
         }
      }

      /// <summary>
      /// Writes the settings under the lock and clears ConfigChanged. A RootProject is required:
      /// the parent must be a MeasurementPoint under a Project, or under a Campaign under a
      /// Project; otherwise this throws. The lock is released in finally even when storage throws.
      /// </summary>
      public void vChangeProperties()
      {
         try
         {
            Monitor.Enter(m_objLock);
            Project objPro;

            if ((objPro = RootProject) == null)
               throw new Exception("No root available");

            // Series with a negative ID skip the write but still have ConfigChanged cleared.
            if (ID >= 0)//Kun i LIVE Server
               ValdeFenAPI.GlobalAPI.DataStorage.WriteMSProperties(objPro, this);
            m_bConfigChanged = false;
         }
         catch (Exception err)
         {
            throw err;
         }
         finally
         {
            Monitor.Exit(m_objLock);
         }
      }

      /// <summary>
      /// Persists the workspace copy's samples under this series' m_nID, but only for Series
      /// containers or while an import is active. Afterwards a workspace copy is disposed and
      /// removed even if nothing was written; when no copy exists, the series' own DataChanged is
      /// cleared instead.
      /// </summary>
      public void vChangeData(Guid nID)
      {
         try
         {
            Monitor.Enter(m_objLock);
            MeasurementSeries objMS = GetTempByID(nID);
            // The return value is not used; the call fills objMS.TotalData through storage before
            // the write.
            if (objMS.TotalData == null)
               objMS.GetData(nID, this.Start, this.Stop, false);
            if (m_nType == MeasurmentSeriesContainer.Series || m_bImportActive)
               ValdeFenAPI.GlobalAPI.WriteMSData(RootProject, m_nID, objMS.TotalData);

            if (objMS != this)
               vRemoveTempMS(nID);
            else
               m_bDataChanged = false;

         }
         catch (ErrorException er)
         {
            throw er;
         }
         catch (Exception err)
         {

            throw err;
         }
         finally
         {
            Monitor.Exit(m_objLock);
         }
      }
      /// <summary>
      /// Assigns the name, persists it and notifies listeners of a structure change. Only an
      /// ErrorException restores the old name, and it is rethrown as a plain Exception with the
      /// same message; other exceptions pass through with the new name kept.
      /// </summary>
      private String vChangeMSName(String szNewName)
      {
         String szOldName = m_szName;
         try
         {
            m_szName = szNewName;
            vChangeProperties();
         }
         catch (ErrorException err)
         {
            m_szName = szOldName;
            throw new Exception(err.Message);
         }
         ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
         return szNewName;
      }
      /// <summary>
      /// Same pattern as vChangeMSName, applied to the description: rollback only on
      /// ErrorException, notification only on success.
      /// </summary>
      private String vChangeMSDescription(String szNewDescription)
      {
         String szOldDescription = m_szDescription;
         try
         {
            m_szDescription = szNewDescription;
            vChangeProperties();
         }
         catch (ErrorException err)
         {
            m_szDescription = szOldDescription;
            throw new Exception(err.Message);
         }
         ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
         return szNewDescription;
      }

      /// <summary>
      /// Resolves a unit by its display name. An unknown name changes nothing and returns the
      /// current unit. On ErrorException the new unit stays assigned and the error is rethrown as a
      /// plain Exception.
      /// </summary>
      private NUnit vChangeMSUnit(String szUnitString)
      {
         NUnit objUnit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(szUnitString);
         if (objUnit == null)
            return m_nUnit;
         try
         {
            m_nUnit = objUnit;
            vChangeProperties();
         }
         catch (ErrorException err)
         {
            throw new Exception(err.Message);
         }
         ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
         return objUnit;
      }

      /// <summary>
      /// Changes the container kind and persists it, restoring the old kind on ErrorException.
      /// Unlike name and description, no structure notification is sent.
      /// </summary>
      public void vChangeMSType(MeasurmentSeriesContainer nType)
      {
         MeasurmentSeriesContainer nOldType = m_nType;
         try
         {
            m_nType = nType;
            vChangeProperties();
         }
         catch (ErrorException err)
         {
            m_nType = nOldType;
            throw new Exception(err.Message);
         }
      }

      /// <summary>
      /// Gives the workspace a working copy of this series. If one already exists, its ID (not its
      /// TempID) is returned. Otherwise a fresh Copy, which loads the selected window, is stored
      /// under nID and the number from GetNextMSTempID is returned.
      /// </summary>
      public short CreateTempMS(Guid nID)
      {          
         if (this.m_cobjTempMS.ContainsKey(nID))
            return ((MeasurementSeries)this.m_cobjTempMS[nID]).ID;
         short num = this.GetNextMSTempID();
         if (num <= -2)
         {
            MeasurementSeries copy = this.Copy();
            copy.m_nTempMSID = num;
            this.m_cobjTempMS.Add(nID, copy);

         }
         return num;
      }

      /// <summary>
      /// Stores a copy of objMS, not of this series, under nID. The copy loses its data-source
      /// link, is forced to the Series container and keeps objMS's ID, and this series is marked as
      /// data-changed. An existing entry for nID is left untouched.
      /// </summary>
      public void CreateTempMS(Guid nID, MeasurementSeries objMS)
      {
         if (this.m_cobjTempMS.ContainsKey(nID))
            return;
         MeasurementSeries copy = objMS.Copy();
         copy.m_nID = objMS.m_nID;
         copy.m_szLinkDataSource = string.Empty;
         copy.m_nType = MeasurmentSeriesContainer.Series;

         this.m_cobjTempMS.Add(nID, copy);
         DataChanged = true;
      }

      /// <summary>
      /// True only when a workspace copy is registered; GetTempByID cannot tell this, because it
      /// falls back to the series itself.
      /// </summary>
      public bool HasTemp4MSDataSet(Guid nID)
      {
         if (this.m_cobjTempMS.ContainsKey(nID))
            return true;
         return false;
      }
      
      /// <summary>
      /// Disposes and drops the workspace copy. Resolving it through GetTempByID first may load its
      /// data from storage if it was not loaded yet.
      /// </summary>
      public void vRemoveTempMS(Guid nID)
      {
         if (!this.m_cobjTempMS.ContainsKey(nID))
            return;
         this.GetTempByID(nID).Dispose();
         this.m_cobjTempMS.Remove(nID);

      }

      /// <summary>
      /// Returns the workspace copy, loading its samples on first access, or this series when no
      /// copy is registered for nID. The load uses this series' selected window, not the copy's.
      /// </summary>
      public MeasurementSeries GetTempByID(Guid nID)
      {
         if (this.m_cobjTempMS.ContainsKey(nID))
         {
            MeasurementSeries ms = (MeasurementSeries)this.m_cobjTempMS[nID];

            if (!ms.IsDataLoaded)
               ValdeFenAPI.GlobalAPI.DataStorage.ReadFromDataSource(ms, nID, SelectedStart, SelectedStop);
            return ms;
         }

         return this;
      }

      /// <summary>
      /// Sets SaveAs on the workspace copy only; without a copy it has no effect.
      /// </summary>
      private void SetMSTempsSaveAs(bool bSaveAs, Guid nID)
      {
         if (!this.m_cobjTempMS.ContainsKey(nID))
            return;

         ((MeasurementSeries)this.m_cobjTempMS[nID]).m_bSaveAs = bSaveAs;
      }

      /// <summary>
      /// Counts down from -2. It walks candidate values 0, -1, -2 and so on, lowers the result by
      /// one for each candidate that some copy already uses as TempID, and stops at the first
      /// unused candidate. Example: copies with TempIDs 0 and -1 give -4.
      /// </summary>
      private short GetNextMSTempID()
      {
         short num = (short)-2;
         for (int index1 = 0; index1 > (int)short.MinValue; --index1)
         {
            bool flag = false;
            foreach (MeasurementSeries ms in this.m_cobjTempMS.Values)
            {
               if ((int)ms.TempID == index1)
               {
                  --num;
                  flag = true;
                  break;
               }
            }
            if (!flag)
               break;
         }
         return num;
      }

      /// <summary>
      /// Stamps the running assembly's version, which also sets major and minor through
      /// InitVersion. It then writes settings first and samples second. Samples are written when
      /// this series or the workspace copy is data-changed, or an import is active.
      /// </summary>
      public void vSave(Guid nID)
      {
         Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
         if (ConfigChanged)
            vChangeProperties();

         if (DataChanged || m_bImportActive || GetTempByID(nID).DataChanged)
            vChangeData(nID);
      }

      /// <summary>
      /// Frees the samples for a workspace. Without a copy, it clears, disposes and nulls the own
      /// table and resets the loaded, SaveAs and DataChanged flags, but only when a table is
      /// present. With a copy, it recurses into the copy, which has no copies of its own and so
      /// takes the first branch, then disposes and removes it.
      /// </summary>
      public void vUnloadData(Guid nId)
      {
         MeasurementSeries objMS = GetTempByID(nId);

         if (objMS == this)
         {
            if (m_objTotalData != null)
            {
               m_objTotalData.Clear();
               m_objTotalData.Dispose();
               m_objTotalData = null;
               m_IsDataLoaded = m_bSaveAs = m_bDataChanged = false;
            }
         }
         else
         {
            objMS.vUnloadData(nId);
            objMS.Dispose();
            m_cobjTempMS.Remove(nId);
         }
      }

      /// <summary>
      /// Looks up the Data value at an exact timestamp in the resolved table. On a miss, or when no
      /// table is loaded, it returns false with fValue left at Double.MinValue.
      /// </summary>
      public bool GetValueByDateTimeStamp(DateTime objDateTimeStamp, Guid nCurWorkspace, out Double fValue)
      {
         fValue = Double.MinValue;
         if (GetTempByID(nCurWorkspace).TotalData == null)
            return false;

         DataRow row = m_GetRow(objDateTimeStamp, nCurWorkspace);

         if (row != null)
         {
            fValue = Convert.ToDouble(row["Data"]);
            return true;
         }

         return false;
      }

      /// <summary>
      /// Finds the row whose Time equals the timestamp, using a DataTable.Select filter built from
      /// the timestamp's default string form. Loads the resolved table when it is null or empty.
      /// First throws on an empty match array, and that InvalidOperationException becomes a null
      /// result.
      /// </summary>
      private DataRow m_GetRow(DateTime objDateTimeStamp, Guid nWSID)
      {
         String szQuery = string.Format("Time='{0}'", objDateTimeStamp);
         try
         {
            var objMS = GetTempByID(nWSID);
            if (objMS == null) return null;
            if (objMS.TotalData == null || objMS.TotalData.Rows.Count == 0)
               objMS.GetData(nWSID, objMS.Start, objMS.Stop, false);
            var result = GetTempByID(nWSID).TotalData.Select(szQuery).First();
            return result;
         }
         catch (InvalidOperationException)
         {
            return null;
         }
      }
      
      /// <summary>
      /// Removes the sample at an exact timestamp. It first makes sure the workspace has its own
      /// copy (CreateTempMS with this series), so the deletion lands in that copy and not in the
      /// series' own table. Both the copy and this series are then marked data-changed.
      /// </summary>
      public bool RemoveValueByDateTimeStamp(DateTime objDateTimeStamp, Guid nCurWorkspace)
      {
         bool bRemovede = false;
         if (!HasTemp4MSDataSet(nCurWorkspace))
            CreateTempMS(nCurWorkspace, this);
            
         if (GetTempByID(nCurWorkspace).TotalData == null)
            return bRemovede;

         DataRow row = m_GetRow(objDateTimeStamp, nCurWorkspace);

         if (row != null)
         {
            GetTempByID(nCurWorkspace).TotalData.Rows.Remove(row);
            GetTempByID(nCurWorkspace).DataChanged = true;
            m_bDataChanged = true;
            bRemovede = true;
         }
         return bRemovede;
      }

      /// <summary>
      /// Inserts a new sample. It refuses when the resolved table is missing or empty; when the
      /// timestamp already exists, it posts a warning message and returns false.
      /// </summary>
      public bool AddValueByDateTimeStamp(DateTime objDateTimeStamp, Guid nCurWorkspace, Double fNewValue)
      {
         bool bAdded = false;
         if (GetTempByID(nCurWorkspace).TotalData == null || GetTempByID(nCurWorkspace).TotalData.Rows.Count == 0)
            return bAdded;

         if (m_GetRow(objDateTimeStamp, nCurWorkspace) != null)
         {
            SysMessage msg = new SysMessage(MsgLevel.Warning, MsgCategory.Appl, MsgAccess.All, ResMessages.inTimeStampExist);
            ValdeFenAPI.GlobalAPI.Notify_Message(this, msg);
            return bAdded;
         }

         DataRow newRow = GetTempByID(nCurWorkspace).TotalData.NewRow();
         if (newRow != null)
         {
            vWriteDataValue2InternalTable(objDateTimeStamp, fNewValue, nCurWorkspace);

            // Rebuilds the table ordered by Time from the Time, Data and LogId columns and assigns
            // the new table, so references to the old table no longer see later edits.
            var drQuery = from DataRow a in GetTempByID(nCurWorkspace).TotalData.AsEnumerable()
                                         orderby a.Field<DateTime>("Time")
                                         select new { Time = a.Field<DateTime>("Time"), Data = a.Field<Double>("Data"), LogId = a.Field<int>("LogId") };
            GetTempByID(nCurWorkspace).TotalData = MSUtilities.LINQToDataTable(drQuery);
            bAdded = true;
         }
         return bAdded;

      }

      /// <summary>
      /// Overwrites the value at a timestamp, under the same guard as AddValueByDateTimeStamp.
      /// Because vWriteDataValue2InternalTable inserts missing rows, an unknown timestamp is added
      /// rather than rejected, and no duplicate warning is posted.
      /// </summary>
      public bool UpdateValueByDateTimeStamp(DateTime objDateTimeStamp, Guid nCurWorkspace, Double fNewValue)
      {
         bool bUpdated = false;
         
         if (GetTempByID(nCurWorkspace).TotalData == null || GetTempByID(nCurWorkspace).TotalData.Rows.Count == 0)
            return bUpdated;

         DataRow newRow = GetTempByID(nCurWorkspace).TotalData.NewRow();
         if (newRow != null)
         {
            vWriteDataValue2InternalTable(objDateTimeStamp, fNewValue, nCurWorkspace);
            bUpdated = true;
         }
         return bUpdated;

      }


      /// <summary>
      /// Sends one value straight to the data source through the API. A previous value of
      /// double.MaxValue signals that no earlier value exists, so the write is flagged as the
      /// first.
      /// </summary>
      public void WriteDataValue2Source(DateTime objDateTimeStamp, double fValue, double fLastValue)
      {
         bool bIsFirstValue = false;
         if (fLastValue == double.MaxValue)
            bIsFirstValue = true;

         ValdeFenAPI.GlobalAPI.vWriteMSDataValue2Source(this, objDateTimeStamp, fValue, bIsFirstValue);

      }

      /// <summary>
      /// Sets Data at the timestamp and stamps LogId with Config.TempChangedValue so the row counts
      /// as edited. A missing row is appended to the resolved table, which must exist, and only
      /// then is that table re-sorted. DataChanged is raised on this series, not on the workspace
      /// copy.
      /// </summary>
      public void vWriteDataValue2InternalTable(DateTime objDateTimeStamp, double fValue, Guid nWSID)
      {
         bool bSortRequried = false;

         DataRow objRow = this.m_GetRow(objDateTimeStamp, nWSID);

         if (objRow == null)
         {
            objRow = this.GetTempByID(nWSID).m_objTotalData.NewRow();

            objRow["Time"] = objDateTimeStamp;
            this.GetTempByID(nWSID).m_objTotalData.Rows.Add(objRow);
            bSortRequried = true;
         }

         objRow["LogId"] = Config.TempChangedValue;
         objRow["Data"] = fValue;

         if (bSortRequried)
            this.GetTempByID(nWSID).SortDataTable();

         m_bDataChanged = true;
      }


      private void InitVersion(String szVersions)
      {
         string[] szVersion = szVersions.Split('.');
         if (szVersion.Count() == 4)
         {
            m_nVersionMayor = Convert.ToInt32(szVersion[0]);
            m_nVersionMinor = Convert.ToInt32(szVersion[1]);
         }
         else
         {
            m_nVersionMayor = 0;
            m_nVersionMinor = 0;
         }
      }


      /// <summary>
      /// Returns samples for a workspace. It reloads from storage unless data is loaded and the
      /// request equals SelectedStart..SelectedStop. It then takes the resolved table and refreshes
      /// m_fMaxValue and m_fMinValue from values other than Double.MaxValue and NaN. Any exception
      /// is swallowed and the table found so far, possibly null, is returned; an empty table makes
      /// Max throw, so the extremes stay unchanged.
      /// </summary>
      public DataTable GetData(Guid nID, DateTime objStart, DateTime objStop, bool doCopy)
      {
         DataTable objDataTable = null;
         try
         {
            // The loaded flag and window tested here belong to this series, and storage reloads
            // into this series, even when a workspace copy will be returned.
            if (m_IsDataLoaded == false || !(objStart == SelectedStart && objStop == SelectedStop))
               vReadDataFromSource(nID, objStart, objStop);

            // This null test is on the series' own table, so a missing own table gives null even
            // if a workspace copy holds data.
            if (TotalData == null)
               return null;

            objDataTable = GetTempByID(nID).TotalData;            

            m_fMaxValue = (from poh in objDataTable.AsEnumerable()
                                                 where poh.Field<Double>("Data") != Double.MaxValue &&
                                                       !Double.IsNaN(poh.Field<double>("Data"))
                                                 select poh.Field<Double>("Data")).Max();
            m_fMinValue = (from poh in objDataTable.AsEnumerable()
                                                 where poh.Field<Double>("Data") != Double.MaxValue &&
                                                       !Double.IsNaN(poh.Field<double>("Data"))
                                                 select poh.Field<Double>("Data")).Min();

            // With doCopy, the returned table is built from the rows within objStart..objStop,
            // with every LogId set to Config.TempChangedValue, and is detached from the stored
            // table.
            if (doCopy)
            {
               var drQuery = from DataRow dr in objDataTable.AsEnumerable()
                             where dr.Field<DateTime>("Time") >= objStart &&
                                   dr.Field<DateTime>("Time") <= objStop
                                   select new { Time = dr.Field<DateTime>("Time"), Data = dr.Field<Double>("Data"), LogId = Config.TempChangedValue };
               var dtCopy = MSUtilities.GetEmptyTable();
               DataRow dr_ = null;
               foreach (var o in drQuery)
               {
                  dr_ = dtCopy.NewRow();
                  dr_["Time"] = o.Time;
                  dr_["Data"] = o.Data;
                  dr_["LogId"] = Config.TempChangedValue;
               }

               return MSUtilities.LINQToDataTable(drQuery);               
            }

            return objDataTable;
         }
         catch { }
         return objDataTable;
      }

      /// <summary>
      /// Returns a new table with the rows in objStart..objStop from the resolved table, ordered by
      /// Time; it calls GetData only when that table is null. The result is never null: a missing
      /// table, no rows or any exception give an empty or partly filled table.
      /// </summary>
      public DataTable GetDataNoLoad(Guid nWSID, DateTime objStart, DateTime objStop)
      {
         var objMS = GetTempByID(nWSID);
         var objDataTable = MSUtilities.GetEmptyTable();
         try
         {
            if (objMS == null) return objDataTable;
            if (objMS.TotalData == null)
               objMS.GetData(nWSID, objStart, objStop, false);

            if (objMS.TotalData == null || objMS.TotalData.Rows.Count == 0)
               return objDataTable;

            var drQuery = from DataRow dr in objMS.TotalData.AsEnumerable()
                          where dr.Field<DateTime>("Time") >= objStart &&
                                dr.Field<DateTime>("Time") <= objStop
                          orderby dr.Field<DateTime>("Time")
                          select dr;

            DataRow dr_ = null;
            foreach (var o in drQuery)
            {
               dr_ = objDataTable.NewRow();
               dr_["Time"] = o.Field<DateTime>("Time");
               dr_["Data"] = o.Field<double>("Data");
               dr_["LogId"] = o.Field<int>("LogId");
               objDataTable.Rows.Add(dr_);
            }
         }
         catch { }
         return objDataTable;
      }


      /// <summary>
      /// Installs objTable as the resolved series' samples and marks it loaded, disposing a
      /// previously loaded table first. Failures are rethrown as a critical ErrorException wrapping
      /// the original.
      /// </summary>
      public void SetData(Guid nID, DataTable objTable, bool updateGaps)
      {
         try
         {
            bool isReloading = GetTempByID(nID).IsDataLoaded;
            var ms = GetTempByID(nID);
            var dt = ms.TotalData;
            if (isReloading)
               dt.Dispose();

            ms.TotalData = objTable;
            ms.IsDataLoaded = true;
         }
         catch (Exception err)
         {
            throw new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.Appl, MsgAccess.Read, err.Message, err));
         }
      }

      /// <summary>
      /// Splices new samples into a workspace copy: existing rows before the range, then all merge
      /// rows, then existing rows after the range, so rows inside the range are replaced. Example:
      /// stored minutes 1 to 10, merge rows at 4, 5 and 6 with no range given, gives range 4..6 and
      /// result 1–3, the new 4–6, then 7–10.
      /// </summary>
      public void MergeData(Guid nID, TimeRange objTimeRange, DataTable objMergeData)
      {
         try
         {
            bool bLoaded = false;

            bLoaded = GetTempByID(nID).IsDataLoaded;

            MeasurementSeries myMS = GetTempByID(nID);

            // Without a workspace copy, one is created, loaded over the series' full Start..Stop,
            // and DataChanged is raised. This happens before the empty-input check, so an empty
            // merge still creates the copy.
            if (m_cobjTempMS.ContainsKey(nID) == false)
            {
               CreateTempMS(nID); //opretter temp hvis ikke eksisterer
               myMS = GetTempByID(nID); //henter temp objekt

               if (myMS.IsDataLoaded == false)
                  myMS.GetData(nID, this.m_objBegin, this.m_objEnd, false);

               DataChanged = true;

            }

            if (myMS.TotalData == null)
               myMS.GetData(nID, myMS.SelectedStart, myMS.SelectedStop, false);

            DataTable objDataToMergeWithTable = myMS.TotalData;


            if (objMergeData == null || objMergeData.Rows.Count == 0)
               return;

            // A missing range is derived from the merge rows' earliest and latest Time.
            if (objTimeRange == null)
               objTimeRange = new TimeRange((from i in objMergeData.AsEnumerable() select i.Field<DateTime>("Time")).Min(),
                                            (from i in objMergeData.AsEnumerable() select i.Field<DateTime>("Time")).Max());

            // objResult starts without columns, and DataTable.Merge adds missing columns from each
            // merged table. Rows stay in splice order, so the result is time-ordered only if
            // objMergeData is.
            DataTable objResult = new DataTable();

            if (myMS.m_objTotalData != null)
            {
               if (myMS.m_objTotalData.Rows.Count > 0)
               {

                  var drQuery =  from DataRow a in myMS.m_objTotalData.AsEnumerable()
                                 where a.Field<DateTime>("Time") < objTimeRange.Start
                                 select new { Time = a.Field<DateTime>("Time"), Data = a.Field<Double>("Data"), LogId = a.Field<int>("LogId") };

                  if (drQuery.Count() > 0)
                     objResult.Merge(MSUtilities.LINQToDataTable(drQuery));
               }
            }

            objResult.Merge(objMergeData);

            if (myMS.m_objTotalData != null)
            {
               if (myMS.m_objTotalData.Rows.Count > 0)
               {

                  var dr2Query = from DataRow a in myMS.m_objTotalData.AsEnumerable()
                                 where a.Field<DateTime>("Time") > objTimeRange.Stop
                                 select new { Time = a.Field<DateTime>("Time"), Data = a.Field<Double>("Data"), LogId = a.Field<int>("LogId") };

                  if (dr2Query.Count() > 0)
                     objResult.Merge(MSUtilities.LINQToDataTable(dr2Query));

               }
            }

            // The field is assigned directly, so the previous table is neither disposed nor
            // re-sorted.
            myMS.m_objTotalData = objResult;

            myMS.IsDataLoaded = true;
         }
         catch (Exception err)
         {
            throw new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.Appl, MsgAccess.Read, err.Message, err));
         }
      }

      /// <summary>
      /// Replaces the stored samples in the time span covered by objMergeData with those rows,
      /// inside the workspace copy, and marks this series data-changed. It needs this series' own
      /// table to be loaded and non-empty, and returns quietly otherwise.
      /// </summary>
      public void ReplaceData(Guid nID, TimeRange objTimeRange, DataTable objMergeData)
      {
         try
         {
            if (TotalData == null)
               GetData(nID, this.SelectedStart, this.SelectedStop, false);


            if (TotalData == null || TotalData.Rows.Count == 0)
               return;//hent data først

            // Makes sure a workspace copy exists; when one is already there, CreateTempMS only
            // returns an ID.
            CreateTempMS(nID);
            MeasurementSeries myMS = GetTempByID(nID);

            // The span runs from the earliest to the latest merge time; an empty objMergeData
            // makes Min throw, which surfaces as ErrorException.
            DateTime objStartMergeDate = (from a in objMergeData.AsEnumerable()
                                          select a.Field<DateTime>("Time")).Min();

            DateTime objStopMergeDate = (from a in objMergeData.AsEnumerable()
                                         select a.Field<DateTime>("Time")).Max();



            // Keeps only rows strictly outside the span. Example: stored 1 to 10 with merge span
            // 4..6 keeps 1–3 and 7–10.
            var drQuery = from dr in myMS.TotalData.AsEnumerable()
                          where dr.Field<DateTime>("Time") < objStartMergeDate || dr.Field<DateTime>("Time") > objStopMergeDate
                          orderby dr.Field<DateTime>("Time")
                          select dr;

            DataTable objTemp = MSUtilities.GetEmptyTable();
            DataRow dr_ = null;

            foreach (var o in drQuery)
            {
               dr_ = objTemp.NewRow();
               dr_["Time"] = o.Field<DateTime>("Time");
               dr_["Data"] = o.Field<double>("Data");
               dr_["LogId"] = o.Field<int>("LogId");
               objTemp.Rows.Add(dr_);
            }

            objTemp.Merge(objMergeData);

            // The combined rows are sorted by Time and copied column by column into a fresh table,
            // which becomes the copy's TotalData.
            var query = from a in objTemp.AsEnumerable()
                        orderby a.Field<DateTime>("Time")
                        select a;

            var result = query.Distinct();

            DataTable objResult = MSUtilities.GetEmptyTable();

            dr_ = null;
            foreach (var o in result)
            {
               dr_ = objResult.NewRow();
               dr_["Time"] = o.Field<DateTime>("Time");
               dr_["Data"] = o.Field<double>("Data");
               dr_["LogId"] = o.Field<int>("LogId");
               objResult.Rows.Add(dr_);
            }

            myMS.TotalData = objResult;

            DataChanged = true;
         }
         catch (Exception err)
         {
            throw new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.Appl, MsgAccess.Read, err.Message, err));
         }


      }


      /// <summary>
      /// Estimates the sampling step from the series' own selected window and stores it in
      /// m_fDeltaTmin. It pairs the Time list without its latest entry with the list without its
      /// earliest entry, index by index, so with ascending rows each pair is two neighbouring
      /// samples, and it counts each gap in seconds. The pair at index 0 is skipped and the
      /// smallest gap wins. Example: times 0, 60, 120, 180 s give gaps 60 and 60, so 60 is stored;
      /// two rows leave the value unchanged.
      /// </summary>
      public void DetermineDeltaTmax()
      {
         DataTable objData = GetData(Guid.Empty, this.SelectedStart, this.SelectedStop, false);

         if (objData == null) return;

         if (objData.Rows.Count > 1)
         {
            Dictionary<Double, int> dicTime = new Dictionary<double, int>();

            DateTime objMin = (from dr in objData.AsEnumerable() select dr.Field<DateTime>("Time")).Min();
            DateTime objMax = (from dr in objData.AsEnumerable() select dr.Field<DateTime>("Time")).Max();

            var d1Query = from dr in objData.AsEnumerable()
                          where dr.Field<DateTime>("Time") < objMax
                          select dr.Field<DateTime>("Time");

            var d2Query = from dr in objData.AsEnumerable()
                          where dr.Field<DateTime>("Time") > objMin
                          select dr.Field<DateTime>("Time");

            List<DateTime> lst1 = d1Query.ToList();
            List<DateTime> lst2 = d2Query.ToList();

            Double dDelta;

            for (int i = 1; i < Math.Min(lst1.Count, lst2.Count); i++)
            {
               dDelta = (lst2[i] - lst1[i]).TotalSeconds;

               if (dicTime.ContainsKey(dDelta)) dicTime[dDelta] += 1;
               else dicTime.Add(dDelta, 1);
            }

            if (dicTime.Count == 0) return;
            var query = from de in dicTime.AsEnumerable()
                        orderby de.Value descending
                        select de;

            var result = (from de in dicTime.AsEnumerable()
                          orderby de.Key
                          select de).First();

            this.m_fDeltaTmin = result.Key;
         }
      }

      /// <summary>
      /// Adds to the stored XML series only those "MV" elements of xElem whose Date is not already
      /// stored, and returns how many were added. After adding, it recomputes begin and end from
      /// all stored dates, writes the XML and settings, drops cached samples, and updates the
      /// parent MeasurementPoint's range when the series leaves it.
      /// </summary>
      public int AppendData(XElement xElem)
      {
         int iResult = 0;

         try
         {
            ValdeFenAPI objApi = ValdeFenAPI.GlobalAPI;
            XElement xSer = objApi.ReadMSData(this.RootProject, this.m_nID);

            if (xSer == null) return 0;

            var dtSerie = from dr
               in xElem.Elements("MV").OrderBy(dr => dr.Attribute("Date").Value.ToString(Config.DateTimeFormatInfo))
                          select
               new
               {
                  Time = DateTime.Parse(dr.Attribute("Date").Value.ToString(), Config.DateTimeFormatInfo)
               };

            var dtOldSerie = from dr
               in xSer.Elements("MV").OrderBy(dr => dr.Attribute("Date").Value.ToString(Config.DateTimeFormatInfo))
                             select
               new
               {
                  Time = DateTime.Parse(dr.Attribute("Date").Value.ToString(), Config.DateTimeFormatInfo)
               };

            // Dates are parsed with Config.DateTimeFormatInfo and compared by value. Except gives
            // the distinct new dates, and the join maps them back to xElem elements, so two
            // elements with the same new date are both added.
            var ukQuery = from t in dtSerie.Except(dtOldSerie) select t;

            var iQuery = from cr in xElem.Elements("MV")
                         join sp in ukQuery on DateTime.Parse(cr.Attribute("Date").Value.ToString(), Config.DateTimeFormatInfo) equals sp.Time
                         select cr;

            iResult = iQuery.Count();

            if (iResult > 0)
            {
               foreach (var elt in iQuery)
                  xSer.Add(elt);
               var res = from dr
                            in xSer.Elements("MV").OrderBy(dr => dr.Attribute("Date").Value.ToString(Config.DateTimeFormatInfo))
                         select
                  new
                  {
                     Time = DateTime.Parse(dr.Attribute("Date").Value.ToString(), Config.DateTimeFormatInfo)
                  };

               if (res.Count() > 0)
               {
                  m_objBegin = res.Min(a => a.Time);
                  m_objEnd = res.Max(a => a.Time);
               }

               objApi.WriteMSData(this.RootProject, this.m_nID, xSer);
               this.vChangeProperties();
               // Unloading with Guid.Empty drops this series' own table, so the next read fetches
               // the appended samples.
               this.vUnloadData(Guid.Empty);

               if (RootMP != null)
               {
                  // When either end falls outside, both ends of the point are set to the series
                  // range. Example: a point spanning 0..100 and a series spanning 10..120 give a
                  // point of 10..120.
                  if (m_objBegin < RootMP.Start || m_objEnd > RootMP.Stop)
                  {
                     RootMP.Start = m_objBegin;
                     RootMP.Stop = m_objEnd;
                     RootMP.vChangeProperties();
                  }
               }
            }

         }
         catch (Exception err)
         {
            throw new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.Appl, MsgAccess.Read, err.Message, err));
         }

         return iResult;
      }




      /// <summary>
      /// Resamples the resolved series onto fixed buckets of objDiff minutes starting at
      /// objGlobalStart. Each output row is stamped with its bucket end. The result is installed
      /// through SetData and DataChanged is raised. Times are compared as file times, and the
      /// loaded flag checked first is this series' own.
      /// </summary>
      public void CalcPeriodAlignment(DateTime objGlobalStart, DateTime objGlobalStop, int objDiff, Guid nID)
      {

         DateTime objStart = objGlobalStart;
         DateTime objStop = objGlobalStart.AddMinutes(objDiff);
         int i = 0;

         DataTable objData = MSUtilities.GetEmptyTable();

         List<long> TimeList = new List<long>();
         List<double> ValueList = new List<double>();

         if (m_IsDataLoaded == false)
            vReadDataFromSource(nID, objGlobalStart, objGlobalStop);

         MeasurementSeries myMS = GetTempByID(nID);
         if (myMS.TotalData == null)
            myMS.GetData(nID, myMS.Start, myMS.Stop, false);

         DataTable objDataTable = myMS.TotalData;

         for (int j = 0; j < objDataTable.Rows.Count; j++)
         {
            TimeList.Add(((DateTime)objDataTable.Rows[j]["Time"]).ToFileTime());
            ValueList.Add((double)objDataTable.Rows[j]["Data"]);
         }


         // Buckets continue while their end does not pass objGlobalStop; the loop also ends when
         // no sample lies after the current bucket start.
         while (objStop <= objGlobalStop)
         {
            this.m_nUTCStart = objStart.ToFileTime();
            this.m_nUTCStop = objStop.ToFileTime();

            DataRow newRow = objData.NewRow();
            newRow["Time"] = objStart.AddMinutes(objDiff);
            newRow["LogId"] = Config.TempChangedValue;


            // The search starts where the previous bucket stopped, and TimeFind sets m_bGap as a
            // side effect.
            i = TimeList.FindIndex(i, TimeFind);
            if (i == -1)
               break;

            if (m_bGap)
            {
               if (0 < i && i < ValueList.Count)
               {
                  double v1 = ValueList[i - 1];
                  double v2 = ValueList[i];
                  double dt = Convert.ToDouble(TimeList[i] - TimeList[i - 1]);
                  double dt2 = Convert.ToDouble(this.m_nUTCStart - TimeList[i - 1]);
                  // A gap bucket gets the value at its start, interpolated between the found
                  // sample and the one before it. Example: 5 at minute 2 and 9 at minute 22,
                  // bucket 10..20, gives 5 + 8/20 * 4 = 6.6.
                  newRow["Data"] = v1 + (dt2 / dt) * (v2 - v1);
               }
               else
               {
                  newRow["Data"] = ValueList[i];
               }
            }
            else
            {
               // Otherwise the bucket gets the mean of all samples from the found one up to the
               // bucket end. Example: 4 at minute 2 and 6 at minute 7, bucket 0..10, gives a row
               // at minute 10 with value 5.
               long nTime = TimeList[i];
               short nCounter = 0;
               double dTotalValue = 0;

               while (nTime <= this.m_nUTCStop && i < TimeList.Count)
               {

                  dTotalValue += ValueList[i];
                  i++;
                  nCounter++;

                  if (i < TimeList.Count)
                     nTime = TimeList[i];
               }

               newRow["Data"] = dTotalValue / Convert.ToDouble(nCounter);
            }

            objData.Rows.Add(newRow);


            objStart = objStop;
            objStop = objStart.AddMinutes(objDiff);
         }//slut interpolering over periode

         ValueList.Clear();
         ValueList = null;
         TimeList.Clear();
         TimeList = null;

         SetData(nID, objData, false);
         DataChanged = true;

      }

      /// <summary>
      /// Predicate for List.FindIndex. It matches the first file time after the bucket start and
      /// records in m_bGap whether that time already reaches the bucket end. m_bGap is reset on
      /// every probe, so after the search it reflects the matching value.
      /// </summary>
      private bool TimeFind(Int64 nTimeValue)
      {

         m_bGap = false;
         if (nTimeValue > this.m_nUTCStart)
         {
            if (nTimeValue >= this.m_nUTCStop)
               m_bGap = true;

            return true;
         }
         return false;
      }

      /// <summary>
      /// Maps the resolved samples onto the given file-time timeline, one output row per entry with
      /// LogId set to Config.TempChangedValue. Only samples within the timeline's min..max are
      /// used, in table order. Exact matches copy the value, and points between samples are
      /// interpolated linearly. Points before the first sample take its value, or 0 when
      /// bIsCalculator is set.
      /// </summary>
      public DataTable GetInterpolatedData(List<Int64> cNewTimeLine, Guid nID, bool bIsCalculator)
      {
         DataTable objResult = MSUtilities.GetEmptyTable();

         DataTable objTable = null;

         if (m_IsDataLoaded == false)
            vReadDataFromSource(nID, SelectedStart, SelectedStop);

         MeasurementSeries myMS = GetTempByID(nID);
         if (myMS.TotalData == null)
            myMS.GetData(nID, myMS.Start, myMS.Stop, false);

         objTable = myMS.TotalData;

         // Reads the second timeline entry, so the timeline needs at least two entries.
         DateTime objTime = DateTime.FromFileTime(cNewTimeLine[1]);
         int i = 0;
         Double V2 = 0;
         Double V1 = 0;
         List<Int64> dateLstForQuery = new List<Int64>(); // sorteret dato liste
         List<Double> valueLstForQuery = new List<Double>(); // værdi liste

         Int64 Tmin = cNewTimeLine.Min();
         Int64 Tmax = cNewTimeLine.Max();

         var drQuery = from dr2 in objTable.AsEnumerable()
                       select new { Time = dr2.Field<DateTime>("Time").ToFileTime(), Data = dr2.Field<double>("Data") };

         var dr2Query = from dr2 in drQuery
                        where (dr2.Time >= Tmin && dr2.Time <= Tmax)
                        select dr2.Time;

         var dr3Query = from dr3 in drQuery
                        where (dr3.Time >= Tmin && dr3.Time <= Tmax)
                        select dr3.Data;

         dateLstForQuery = dr2Query.ToList();
         valueLstForQuery = dr3Query.ToList();

         Int32 iMaxD = dateLstForQuery.Count();

         for (Int32 j = 0; j < cNewTimeLine.Count; j++)
         {
            Int64 nTime = cNewTimeLine[j];

            DataRow objRow = objResult.NewRow();
            objRow["Time"] = DateTime.FromFileTime(nTime);
            objRow["LogId"] = Config.TempChangedValue;

            // The sample cursor carries over between timeline points, only moves forward, and
            // never passes the last sample.
            while (i < dateLstForQuery.Count - 1 && dateLstForQuery[i] < nTime)
               i++;

            if (i < iMaxD && dateLstForQuery[i] == nTime)
            {
               objRow["Data"] = valueLstForQuery[i++];
            }
            else if (0 < i && i < valueLstForQuery.Count)
            {
               V1 = valueLstForQuery[i - 1];
               V2 = valueLstForQuery[i];

               Double dt = Convert.ToDouble(dateLstForQuery[i] - dateLstForQuery[i - 1]);
               Double dt2 = Convert.ToDouble(nTime - dateLstForQuery[i - 1]);

               // Example: samples 1 at t=10 and 3 at t=20 with target 15 give 1 + 5/10 * 2 = 2. A
               // target after the last sample also lands here, with i at the last index, and is
               // extended along the last two samples: target 25 gives 1 + 15/10 * 2 = 4.
               objRow["Data"] = V1 + (dt2 / dt) * (V2 - V1);
            }
               //FirstPoint
            else if (i == 0 && !bIsCalculator)
            {
               objRow["Data"] = valueLstForQuery[i];
            }
            else if (i == 0 && bIsCalculator == true)
            {
               objRow["Data"] = 0d;
            }
               //LastPoint
            else if (i == valueLstForQuery.Count && !bIsCalculator)
            {
               // The last-point branches apply when i equals the sample count, which happens after
               // an exact match on the last sample advanced i.
               objRow["Data"] = valueLstForQuery[i - 1];
            }
            else if (i == valueLstForQuery.Count)
            {
               if (bIsCalculator)
                  objRow["Data"] = 0d;
               else
                  objRow["Data"] = valueLstForQuery[i - 1];
            }

            objResult.Rows.Add(objRow);
         }//stop of interpolation loop for data
         return objResult;
      }

      /// <summary>
      /// Relabels LogId from nReplace to nNewValue on every matching row of the resolved table,
      /// loading that table first when it is null. Only field values change; rows are neither added
      /// nor removed.
      /// </summary>
      public void UpdateChangeLog(Guid nId, int nReplace, int nNewValue)
      {
         MeasurementSeries objMS = GetTempByID(nId);
         if (objMS.TotalData == null)
            objMS.GetData(nId, objMS.Start, objMS.Stop, false);

         DataTable objDataTable = objMS.TotalData;

         if (objDataTable == null) return;

         var drQuery = from dr in objDataTable.AsEnumerable()
                       where dr.Field<Int32>("LogId") == nReplace
                       select dr;

         foreach (DataRow eleRow in drQuery)
            eleRow["LogId"] = nNewValue;

      }

      /// <summary>
      /// Combines status flags for a workspace. Example: a Layout series with ID -1, no workspace
      /// copy, changed config and unchanged data gives ToBeSaved, IsNew and ConfigHasChanged.
      /// Resolving the workspace may load a copy's samples.
      /// </summary>
      public ItemChangeStatus GetChangeStatus(Guid nDsId)
      {
         ItemChangeStatus nStatus = ItemChangeStatus.Unchanged;
         if (m_nType == MeasurmentSeriesContainer.Layout || m_nType == MeasurmentSeriesContainer.Secondary)
         {
            if (m_bDataChanged || m_bConfigChanged)
               nStatus = nStatus | ItemChangeStatus.ToBeSaved;
         }

         if (m_nID < 0)
            nStatus = nStatus | ItemChangeStatus.IsNew;

         if (m_cobjTempMS.ContainsKey(nDsId) && m_nType != MeasurmentSeriesContainer.Series)
            nStatus = nStatus | ItemChangeStatus.IsNew;

         // Any workspace copy counts as changed data, whatever its own DataChanged flag says.
         if (HasTemp4MSDataSet(nDsId) || GetTempByID(nDsId).DataChanged)
            nStatus = nStatus | ItemChangeStatus.DataChanged;

         if (ConfigChanged)
            nStatus = nStatus | ItemChangeStatus.ConfigHasChanged;

         return nStatus;

      }

      /// <summary>
      /// Returns the largest value, ignoring Double.MaxValue and NaN. The result is converted to
      /// display units through the unit's GetVisualValue unless bUseMKS is set or no unit is
      /// assigned.
      /// </summary>
      public double GetMaxDataValue(Guid nDSId, bool bUseMKS)
      {
         double fResult = double.MaxValue;

         try
         {
            if (m_fMaxValue != double.MaxValue &&
               m_fMaxValue != double.MinValue &&
               Double.IsInfinity(this.m_fMaxValue) &&
               Double.IsNaN(this.m_fMaxValue) &&
               Double.IsNegativeInfinity(this.m_fMaxValue) &&
               Double.IsPositiveInfinity(this.m_fMaxValue))
            {
               fResult = m_fMaxValue;
            }
            else
            {
               // Scans the rows of the selected window. When there are none, Max throws, the
               // exception is swallowed, and double.MaxValue goes on to the unit step.
               var objData = GetDataNoLoad(nDSId, this.SelectedStart, this.SelectedStop);
               if (objData != null)
               {
                  var dr = (from poh in objData.AsEnumerable()
                            where poh.Field<Double>("Data") != Double.MaxValue &&
                                  !Double.IsNaN(poh.Field<double>("Data"))
                            select poh.Field<Double>("Data")).Max();
                  fResult = dr;
               }
            }
         }
         catch { }

         if (bUseMKS ||m_nUnit == null)
            return fResult;

         return m_nUnit.GetVisualValue(fResult);
      }


      /// <summary>
      /// Mirrors GetMaxDataValue using Min; its fallback result is also double.MaxValue.
      /// </summary>
      public double GetMinDataValue(Guid nDSId, bool bUseMKS)
      {
         double fResult = double.MaxValue;

         try
         {
            if (m_fMinValue != double.MaxValue && 
               m_fMinValue != double.MinValue &&
               Double.IsInfinity(this.m_fMinValue) &&
               Double.IsNaN(this.m_fMinValue) &&
               Double.IsNegativeInfinity(this.m_fMinValue) &&
               Double.IsPositiveInfinity(this.m_fMinValue))
            {
               fResult = m_fMinValue;
            }
            else
            {
               DataTable objData = GetDataNoLoad(nDSId, this.SelectedStart, this.SelectedStop);
               if (objData != null)
               {
                  var dr = (from poh in objData.AsEnumerable()
                            where poh.Field<Double>("Data") != Double.MaxValue &&
                                  !Double.IsNaN(poh.Field<double>("Data"))
                            select poh.Field<Double>("Data")).Min();
                  fResult = dr;
               }
            }
         }
         catch { }

         if (bUseMKS ||m_nUnit == null)
            return fResult;

         return m_nUnit.GetVisualValue(fResult);

      }

      /// <summary>
      /// Rebuilds m_objTotalData ordered by Time as a new table, leaving an empty table as it is.
      /// It works on the object it is called on, so callers invoke it on the resolved copy.
      /// </summary>
      private void SortDataTable()
      {
         if (this.m_objTotalData != null)
         {

            var drQuery = from DataRow a in m_objTotalData.AsEnumerable()
                          orderby a.Field<DateTime>("Time")
                          select new { Time = a.Field<DateTime>("Time"), Data = a.Field<Double>("Data"), LogId = a.Field<int>("LogId") };

            if (drQuery.Count() > 0)
               m_objTotalData = MSUtilities.LINQToDataTable(drQuery);

         }
      }

      /// <summary>
      /// Returns the latest sample strictly before objStartPosition from the resolved table, or
      /// null when there is none. The guard checks this series' own table, so with a workspace copy
      /// the own table must also be loaded.
      /// </summary>
      public MeasurementValue GetValueBefore(DateTime objStartPosition, Guid nID)
      {
         MeasurementValue result = null;

         if (TotalData == null)
            return result;


         DataTable objTotalDataTable = null;

         objTotalDataTable = GetTempByID(nID).TotalData;


         var drQuery = from DataRow attribute in objTotalDataTable.AsEnumerable()
                       where attribute.Field<DateTime>("Time") < objStartPosition
                       orderby attribute.Field<DateTime>("Time") descending
                       select new { Time = attribute.Field<DateTime>("Time"), Data = attribute.Field<Double>("Data"), LogId = Config.TempChangedValue };

         if (drQuery != null && drQuery.Count() > 0)
         {
            result = new MeasurementValue();
            result.TimeStamp = drQuery.First().Time;
            result.Value = drQuery.First().Data;
         }

         return result;
      }

      /// <summary>
      /// Mirror of GetValueBefore: the earliest sample strictly after objStopPosition, under the
      /// same own-table guard.
      /// </summary>
      public MeasurementValue GetValueBehind(DateTime objStopPosition, Guid nID)
      {

         MeasurementValue result = null;

         if (TotalData == null)
            return result;


         DataTable objTotalDataTable = null;

         objTotalDataTable = GetTempByID(nID).TotalData;


         var drQuery = from DataRow attribute in objTotalDataTable.AsEnumerable()
                       where attribute.Field<DateTime>("Time") > objStopPosition
                       orderby attribute.Field<DateTime>("Time")
                       select new { Time = attribute.Field<DateTime>("Time"), Data = attribute.Field<Double>("Data"), LogId = Config.TempChangedValue };

         if (drQuery != null && drQuery.Count() > 0)
         {
            result = new MeasurementValue();
            result.TimeStamp = drQuery.First().Time;
            result.Value = drQuery.First().Data;
         }

         return result;
      }


      #endregion

      #region Public properties

      /// <summary>
      /// The setter trims, persists through vChangeMSName and notifies; a null value throws on
      /// Trim.
      /// </summary>
      [GlobalCategory("catMSSettings")]
      [Browsable(true)]
      [GlobalDescription("descMSSettings")]
      public String baName
      {
         get => m_szName;
          set => vChangeMSName(value.Trim());
      }
      /// <summary>
      /// Plain twin that only trims, with no persisting or notification.
      /// </summary>
      [Browsable(false)]
      public String Name
      {
         get => m_szName;
          set => m_szName = value.Trim();
      }

      /// <summary>
      /// Persists and notifies through vChangeMSDescription, keeping the value untrimmed.
      /// </summary>
      [GlobalCategory("catMSSettings")]
      [Browsable(true)]
      [GlobalDescription("descMSSettings")]
      public String baDescription
      {
         get => m_szDescription;
          set => vChangeMSDescription(value);
      }
      [Browsable(false)]
      public String Description
      {
         get => m_szDescription;
          set => m_szDescription = value;
      }
      /// <summary>
      /// The text form uses the current culture's default DateTime format.
      /// </summary>
      [GlobalCategory("catMSSettings")]
      [GlobalDescription("descMSSettings")]
      [Browsable(true)]
      public String baCreationDate => m_objCreationDate.ToString();

      [Browsable(false)]
      public DateTime CreationDate
      {
         get => m_objCreationDate;
          set => m_objCreationDate = value;
      }
      [Browsable(false)]
      public String LinkDataSource
      {
         get => m_szLinkDataSource;
          set => m_szLinkDataSource = value;
      }

      [GlobalDescription("descMSSettings")]
      [Browsable(true)]
      [GlobalCategory("catMSSettings")]
      [ReadOnly(true)]
      public short baID => m_nID;
      [Browsable(false)]
      public short ID
      {
         get => m_nID;
          set => m_nID = value;
      }

      [GlobalDescription("descMSSettings")]
      [GlobalCategory("catMSSettings")]
      [Browsable(true)]
      [ReadOnly(true)]
      public MeasurmentSeriesContainer Type
      {
         get => m_nType;
          set => m_nType = value;
      }

      [Browsable(false)]
      public Object Parent
      {
         get => m_objParent;
          set => m_objParent = value;
      }
      /// <summary>
      /// Unlike baName, assigning a unit here neither persists nor notifies.
      /// </summary>
      [GlobalCategory("catMSSettings")]
      [Browsable(true)]
      [GlobalDescription("descMSSettings")]
      public NUnit baUnit
      {
         get => m_nUnit;
          set => m_nUnit = value;
      }
      [Browsable(false)]
      public NUnit Unit
      {
         get => m_nUnit;
          set => m_nUnit = value;
      }
      /// <summary>
      /// Looks up the category by the unit's Category name, so a unit must be assigned.
      /// </summary>
      [Browsable(false)]
      public NUnitCategory Category => ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetCategoryByName(m_nUnit.Category);

      /// <summary>
      /// Reads 0 without a unit. The setter needs a unit: it snapshots the unit, changes
      /// DecimalPlaces on the shared unit object in place, announces the old and new unit, and
      /// persists.
      /// </summary>
      [GlobalCategory("catMSSettings")]
      [Browsable(true)]
      [GlobalDescription("descMSSettings")]
      public Int16 baDecimalPlaces
      {
         get
         {
            if (m_nUnit == null)
               return 0;

            return m_nUnit.DecimalPlaces;
         }
          set
          {
             NUnit oldUnit = this.m_nUnit.Copy();
             this.m_nUnit.DecimalPlaces = Int16.Parse(value.ToString());
             ValdeFenAPI.GlobalAPI.Notify_UnitChanged(this, this.ID, oldUnit, this.Unit);
             this.vChangeProperties();
         }
      }



      [GlobalCategory("catMSSettings")]
      [Browsable(true)]
      [GlobalDescription("descMSSettings")]
      public String baStart => m_objBegin.ToString();

      [Browsable(false)]
      public DateTime Start
      {
         get => m_objBegin;
          set => m_objBegin = value;
      }

      [GlobalDescription("descMSSettings")]
      [Browsable(true)]
      [GlobalCategory("catMSSettings")]
      public String baStop => m_objEnd.ToString();

      [Browsable(false)]
      public DateTime Stop
      {
         get => m_objEnd;
          set => m_objEnd = value;
      }




      [Browsable(false)]
      public String NoDataSymbol
      {
         get => m_szNoData;
          set => m_szNoData = value;
      }
      /// <summary>
      /// Read-only in the property grid but settable from code, without persisting.
      /// </summary>
      [GlobalCategory("catMSSettings")]
      [Browsable(true)]
      [ReadOnly(true)]
      [GlobalDescription("descMSSettings")]
      public MSDataType baDataType
      {
         get => m_nDataType;
          set => m_nDataType = value;
      }

      [Browsable(false)]
      public MSDataType DataType
      {
         get => m_nDataType;
          set => m_nDataType = value;
      }

      [ReadOnly(true)]
      [GlobalCategory("catMSSettings")]
      [GlobalDescription("descMSSettings")]
      [Browsable(true)]
      public Boolean baConfigChanged => m_bConfigChanged;
      [Browsable(false)]
      public Boolean ConfigChanged
      {
         get => m_bConfigChanged;
          set => m_bConfigChanged = value;
      }

      [GlobalCategory("catMSSettings")]
      [GlobalDescription("descMSSettings")]
      [Browsable(true)]
      [ReadOnly(true)]
      public Boolean baDataChanged => m_bDataChanged;
      [Browsable(false)]
      public Boolean DataChanged
      {
         get => m_bDataChanged;
          set => m_bDataChanged = value;
      }

      [Browsable(false)]
      public Int16 TempID => m_nTempMSID;

      /// <summary>
      /// When the flag was already true, the setter switches SaveAs on before storing the new
      /// value, so turning the flag off leaves SaveAs set.
      /// </summary>
      [Browsable(false)]
      public Boolean IsCalcTemp
      {
         get => m_IsCalcTemp;
          set
          {
             if (m_IsCalcTemp) m_bSaveAs = m_IsCalcTemp;
             m_IsCalcTemp = value;
         }
      }

      [Browsable(false)]
      public short ColIndexDate => 0;

      [Browsable(false)]
      public short ColIndexData => 1;

      [Browsable(false)]
      public short ColIndexOriginal => 2;

      /// <summary>
      /// Every assignment persists at once.
      /// </summary>
      [GlobalDescription("descMSSettings")]
      [ReadOnly(true)]
      [Browsable(true)]
      [GlobalCategory("catMSSettings")]
      public string baLinkName
      {
         get => m_szLinkMS;
          set
          {
             m_szLinkMS = value;
             vChangeProperties();
         }
      }
      [Browsable(false)]
      public string LinkName
      {
         get => m_szLinkMS;
          set => m_szLinkMS = value;
      }

      /// <summary>
      /// Persists only for series with a non-negative ID.
      /// </summary>
      [GlobalDescription("descMSSettings")]
      [Browsable(true)]
      [GlobalCategory("catMSSettings")]
      [ReadOnly(true)]
      public string baCalculationFormular
      {
         get => m_szCalculationFormula;
          set
          {
             m_szCalculationFormula = value;
             if (m_nID >= 0)
               vChangeProperties();
         }
      }

      [Browsable(false)]
      public string CalculationFormula
      {
         get => m_szCalculationFormula;
          set => m_szCalculationFormula = value;
      }

      /// <summary>
      /// The raw table of this series itself; it does not resolve a workspace copy.
      /// </summary>
      [Browsable(false)]
      public DataTable TotalData
      {
         get => m_objTotalData;
          set => m_objTotalData = value;
      }

      /// <summary>
      /// Walks up from the parent MeasurementPoint to its Project, or to its Campaign and that
      /// Campaign's Project; it returns null for any other shape.
      /// </summary>
      [Browsable(false)]
      public Project RootProject
      {
         get
         {
            Project objProject = null;
            Campaign objCampaign = null;

            MeasurementPoint objMP = this.m_objParent as MeasurementPoint;
            if (objMP != null)
            {
               if ((objProject = objMP.Parent as Project) != null)
                  return objProject;

               if ((objCampaign = objMP.Parent as Campaign) != null)
               {
                  if ((objProject = objCampaign.Parent as Project) != null)
                     return objProject;
               }
            }
            return null;
         }
      }

      [Browsable(false)]
      public MeasurementPoint RootMP => this.m_objParent as MeasurementPoint;

      /// <summary>
      /// Joins the parent point's LinkInfo, container kind, name and ID, and requires a parent
      /// MeasurementPoint. Example: kind Series, name Flow and ID 3 give the point's info followed
      /// by "§Series§Flow?3".
      /// </summary>
      [Browsable(false)]
      public String LinkInfo => RootMP.LinkInfo + "§" + m_nType + "§" + m_szName + "?" + m_nID;

      [ReadOnly(true)]
      [Browsable(true)]
      [GlobalDescription("descMSSettings")]
      [GlobalCategory("catMSSettings")]
      public int baTmin => (int)m_fDeltaTmin;
      [Browsable(false)]
      public Double dTmin
      {
         get => m_fDeltaTmin;
          set => m_fDeltaTmin = value;
      }

      [Browsable(false)]
      public Double fDeltaAbs
      {
         get => m_fDeltaAbs;
          set => m_fDeltaAbs = value;
      }

      [Browsable(false)]
      public Double fDeltaRel
      {
         get => m_fDeltaRel;
          set => m_fDeltaRel = value;
      }

      /// <summary>
      /// True only when both major and minor are at most 1. Version 1.1, or an unparsed 0.0, gives
      /// true; 1.2 or 2.0 gives false.
      /// </summary>
      [Browsable(false)]
      public Boolean IsSegmentData
      {
         get
         {
            if (this.m_nVersionMayor > 1 || this.m_nVersionMinor > 1)
               return false;
            return true;
         }
      }

      [Browsable(false)]
      public Boolean IsDataLoaded
      {
         get => m_IsDataLoaded;
          set => m_IsDataLoaded = value;
      }

      /// <summary>
      /// Setting the string also reparses major and minor.
      /// </summary>
      [Browsable(false)]
      public String Version
      {
         get => m_szVersion;
          set
          {
             m_szVersion = value;
             InitVersion(m_szVersion);
         }
      }

      [Browsable(false)]
      public DefaultColumns D2WLinkedSeries
      {
         get => m_nD2WMSLink;
          set => m_nD2WMSLink = value;
      }

      [Browsable(false)]
      public DateTime D2WSyncStart
      {
         get => m_objD2WSyncStart;
          set => m_objD2WSyncStart = value;
      }

      [Browsable(false)]
      public VisualizationType VisualizationType
      {
         get => m_nVisualization;
          set => m_nVisualization = value;
      }

      [Browsable(false)]
      public DateTime SelectedStart
      {
         get => m_objSelectedStart;
          set => m_objSelectedStart = value;
      }

      [Browsable(false)]
      public DateTime SelectedStop
      {
         get => m_objSelectedStop;
          set => m_objSelectedStop = value;
      }


      [Browsable(false)]
      public MeasurementValue ValueBehind
      {
         get => m_objValueBehind;
          set => m_objValueBehind = value;
      }

      [Browsable(false)]
      public MeasurementValue ValueBefore
      {
         get => m_objValueBefore;
          set => m_objValueBefore = value;
      }

      [Browsable(false)]
      public Double MaxCycleTime
      {
         get => m_fMaxCycleTime;
          set => m_fMaxCycleTime = value;
      }

      /// <summary>
      /// Non-positive values are dropped silently and nothing is persisted.
      /// </summary>
      [Browsable(true)]
      [GlobalCategory("catMSSettings")]
      [ReadOnly(false)]
      [GlobalDescription("descMSSettings")]
      public Double baMaxCycleTime
      {
         get => m_fMaxCycleTime;
          set
          {
             if (value > 0)
             {
               m_fMaxCycleTime = value;
               this.vChangeProperties();
            }
         }
      }

      /// <summary>
      /// While set, vSave and vChangeData write samples even for non-Series containers.
      /// </summary>
      [Browsable(false)]
      public Boolean ImportAcitve
      {
         get => m_bImportActive;
          set => m_bImportActive = value;
      }

      #endregion

      /// <summary>
      /// GetData overwrites MinValue and MaxValue on each read that finds values.
      /// </summary>
      [Browsable(false)]
      public Double MinValue
      {
         get => m_fMinValue;
          set => m_fMinValue = value;
      }

      [Browsable(false)]
      public Double MaxValue
      {
         get => m_fMaxValue;
          set => m_fMaxValue = value;
      }

      [Browsable(false)]
      public Double CurveMinValue
      {
         get => m_fCurveMinValue;
          set => m_fCurveMinValue = value;
      }

      [Browsable(false)]
      public Double CurveMaxValue
      {
         get => m_fCurveMaxValue;
          set => m_fCurveMaxValue = value;
      }

     /// <summary>
     /// Rebuilds a series from the byte blob written by GetObjectData, reading the fields in
     /// exactly that order; the project name and point ID are read and discarded. The disposed flag
     /// stays true, so Dispose does nothing here. Unlike the public constructor, no workspace-copy
     /// map is created and the selected window is not widened.
     /// </summary>
     protected MeasurementSeries(SerializationInfo info, StreamingContext context)
      {
         m_objLock = new Object();
         m_IsDisposed = true;
         m_szDescription = string.Empty;
         m_szName = string.Empty;
         m_szLinkDataSource = string.Empty;
         m_szNoData = string.Empty;
         m_szLinkMS = string.Empty;
         m_szCalculationFormula = string.Empty;
         m_szVersion = string.Empty;
         m_fMaxCycleTime = 3600.0;
         m_fMaxValue = double.MaxValue;
         m_fMinValue = double.MinValue;
         m_fCurveMinValue = double.MinValue;
         m_fCurveMaxValue = double.MaxValue;

         var data = (byte[])info.GetValue("data", typeof(byte[]));
         var reader = new SerializationReader(data);

         this.m_szName = reader.ReadString();
         this.m_szDescription = reader.ReadString();
         this.m_objCreationDate = reader.ReadDateTime();
         this.m_nID = reader.ReadInt16();
         this.m_nType = (MeasurmentSeriesContainer)reader.ReadByte();
         reader.ReadString();
         reader.ReadInt16();
         this.m_objBegin = reader.ReadDateTime();
         this.m_objEnd = reader.ReadDateTime();
      }
      /// <summary>
      /// Writes name, description, creation date, ID, the container kind as a byte, project name,
      /// point ID, begin and end into one byte array under "data". Both RootProject and RootMP must
      /// be present.
      /// </summary>
      public void GetObjectData(SerializationInfo info, StreamingContext context)
     {
        var writer = new SerializationWriter();

         writer.Write(this.m_szName);
         writer.Write(this.m_szDescription);
         writer.Write(this.m_objCreationDate);
         writer.Write(this.m_nID);
         writer.Write((byte)this.m_nType);
         writer.Write(this.RootProject.ProjectName);
         writer.Write(this.RootMP.ID);
         writer.Write(this.m_objBegin);
         writer.Write(this.m_objEnd);

         info.AddValue("data", writer.ToArray());
      } 
   }
   #endregion

}
