/*
 * Defines the event argument types that carry change notifications. MSItemsChanged_EventArgs
 * reports an operation on curve settings and can also carry a target curve for merges.
 * DataValuesChanged_EventArgs collects ChangedDataValues records, and each record holds the old
 * value, new value, timestamp, saved flag and log id for one measurement series. A handler can
 * write back Error, Comment, ColumnName or AllowCancel. SetLogId stamps a log id onto the
 * collected changes that belong to one measurement point.
 */
using System;
using System.Collections.Generic;
using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.Utilities
{
    /// <summary>
    ///  Event fieres, if measurement items changed
    /// </summary>
    public class MSItemsChanged_EventArgs : EventArgs
    {
        private CurveSettings m_objCurveSettings;
        /// <summary>
        /// Stays null unless the three-argument constructor supplies it, and TargetCurve exposes it
        /// read-only, so single-curve operations report null there.
        /// </summary>
        private CurveSettings m_objTargetCS;
        /// <summary>
        /// No constructor sets this, so it is Guid.Empty until the ContainerID setter is used.
        /// </summary>
        private Guid m_nContainerID;
        private string m_szOperation = string.Empty;
        /// <summary>
        /// Error and ColumnName start as empty strings rather than null, so handlers can read them
        /// without a null check.
        /// </summary>
        private string m_szError = string.Empty;
        private string m_szColumnName = string.Empty;

        /// <summary>
        /// Constructor with operation string
        /// </summary>
        public MSItemsChanged_EventArgs(CurveSettings objCS, string szOperation)
        {
            m_objCurveSettings = objCS;
            m_szOperation = szOperation;
            m_objTargetCS = null;
        }

        /// <summary>
        /// Constructor with operation string
        /// </summary>
        public MSItemsChanged_EventArgs(CurveSettings objCS, string szOperation, CurveSettings objTargetCS)
        {
            m_objCurveSettings = objCS;
            m_szOperation = szOperation;
            m_objTargetCS = objTargetCS;
        }

        public string Operation
        {
            get { return m_szOperation; }
            set { m_szOperation = value; }
        }

        public CurveSettings ChangedCurveItems
        {
            get { return m_objCurveSettings; }
            set { m_objCurveSettings = value; }
        }

        public string Error
        {
            get { return m_szError; }
            set { m_szError = value; }
        }

        public string ColumnName
        {
            get { return m_szColumnName; }
            set { m_szColumnName = value; }
        }

        /// <summary>
        /// Returns target curve settings xml structure, if merge operation performed
        /// </summary>
        public CurveSettings TargetCurve
        {
            get { return m_objTargetCS; }
        }

        public Guid ContainerID
        {
            get { return m_nContainerID; }
            set { m_nContainerID = value; }
        }
    }

    public class DataValuesChanged_EventArgs : EventArgs
    {
        private List<ChangedDataValues> m_cChangeList;
        private Config.EventOperation m_nOperation;
        private bool m_allowCancel;
        private string m_szComment = string.Empty;
        private string m_szError = string.Empty;

        public DataValuesChanged_EventArgs(List<ChangedDataValues> cChangeList)
        {
            // A null argument becomes a fresh empty list, so Add, SetLogId and Changes never meet
            // null. A non-null list is kept by reference, so later Add calls also show up in the
            // caller's list.
            if (cChangeList == null)
            {
                m_cChangeList = new List<ChangedDataValues>();
            }
            else
            {
                m_cChangeList = cChangeList;
            }
        }

        public void Add(ChangedDataValues objChange)
        {
            m_cChangeList.Add(objChange);
        }

        /// <summary>
        /// Matches on the root measurement point's ID, not on MSID. Every change under that point
        /// gets the log id, and nothing changes when no entry matches.
        /// </summary>
        public void SetLogId(int nMPId, int nLogId)
        {
            foreach (ChangedDataValues objVal in m_cChangeList)
            {
                if (objVal.RootMP.ID == nMPId)
                {
                    objVal.LogId = nLogId;
                }
            }
        }


        public Config.EventOperation Operation
        {
            get { return m_nOperation; }
            set { m_nOperation = value; }
        }

        public string Error
        {
            get { return m_szError; }
            set { m_szError = value; }
        }

        public string Comment
        {
            get { return m_szComment; }
            set { m_szComment = value; }
        }

        /// <summary>
        /// Returns the internal list itself, so a caller that modifies it changes this event's
        /// content.
        /// </summary>
        public List<ChangedDataValues> Changes
        {
            get { return m_cChangeList; }
        }

        public bool AllowCancel
        {
            get { return m_allowCancel; }
            set { m_allowCancel = value; }
        }
    }

    public class ChangedDataValues
    {
        private int m_nMSID;
        private DateTime m_objDateTimeStamp;
        private double m_fOldValue;
        private double m_fNewValue;
        private bool m_bSaved;
        /// <summary>
        /// Starts at Config.TempChangedValue and keeps it until SetLogId or the LogId setter
        /// replaces it.
        /// </summary>
        private int m_nLogId = Config.TempChangedValue;
        private MeasurementPoint m_objRootMP;

        /// <summary>
        /// Takes RootMP and ID from the series at construction; the timestamp and the values are
        /// filled in afterwards through the properties.
        /// </summary>
        public ChangedDataValues(MeasurementSeries objMS)
        {
            m_objRootMP = objMS.RootMP;
            m_nMSID = objMS.ID;
        }

        public int MSID
        {
            get { return m_nMSID; }
            set { m_nMSID = value; }
        }

        public DateTime DateTimeStamp
        {
            get { return m_objDateTimeStamp; }
            set { m_objDateTimeStamp = value; }
        }

        /// <summary>
        /// LastValue is the value before the change, stored in m_fOldValue.
        /// </summary>
        public double LastValue
        {
            get { return m_fOldValue; }
            set { m_fOldValue = value; }
        }

        public double NewValue
        {
            get { return m_fNewValue; }
            set { m_fNewValue = value; }
        }

        public bool IsSaved
        {
            get { return m_bSaved; }
            set { m_bSaved = value; }
        }

        public int LogId
        {
            get { return m_nLogId; }
            set { m_nLogId = value; }
        }

        public MeasurementPoint RootMP
        {
            get { return m_objRootMP; }
            set { m_objRootMP = value; }
        }
    }
}
