/*
 * Converts object sequences and tree nodes into the data structures the application uses, and
 * supplies small numeric helpers. DecodeNode reads the columns of a DevExpress tree node and
 * resolves them to a project, campaign, measurement point or measurement series in
 * GlobalAPI.ProjectList. The lookup helpers it calls pass their search key through static fields
 * to parameterless predicates, so each lookup writes its field just before calling FindIndex.
 * GetEmptyTable and CheckDataTable describe and verify the same Time/Data/LogId layout that
 * GetTimeLine reads, along with the rest of the series data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;

using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using DevExpress.XtraTreeList.Nodes;

namespace ValdeFen.ApplStructure
{
    public class MSUtilities
    {
        #region Methods

        /// <summary>
        /// Search key for OnProjectName. m_GetProjectByName sets it immediately before FindIndex
        /// runs the predicate.
        /// </summary>
        static string m_szProjectName;
        /// <summary>
        /// Search keys for OnMSId, OnCAId and OnMPId. Each m_Get...ById helper writes its key and
        /// then searches, so the predicate compares against the latest requested id.
        /// </summary>
        static short m_nMSId, m_nCAId, m_nMPId;

        /// <summary>
        /// Builds one column for each public property of the first element's runtime type, then
        /// adds one row per element. Every later element must expose the same properties, because
        /// the cached PropertyInfo objects are reused on each one. A null sequence and an empty
        /// sequence both return a table with no columns.
        /// </summary>
        public static DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable objDtReturn = new DataTable();

            System.Reflection.PropertyInfo[] oProps = null;

            if (varlist == null)
            {
                return objDtReturn;
            }

            foreach (T rec in varlist)
            {
                // Use reflection to get property names, to create table, Only first time, others will follow
                if (oProps == null)
                {
                    oProps = ((Type)rec.GetType()).GetProperties();

                    foreach (var pi in oProps)
                    {
                        Type colType = pi.PropertyType;

                        // DataColumn does not accept Nullable<T> as a column type, so an int?
                        // property becomes an int column and its nulls are stored as DBNull.
                        if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }

                        objDtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }

                }

                DataRow dr = objDtReturn.NewRow();

                foreach (System.Reflection.PropertyInfo pi in oProps)
                {
                    // Null property values become DBNull.Value, which is how DataRow represents a
                    // missing value.
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
                    (rec, null);
                }

                objDtReturn.Rows.Add(dr);
            }
            return objDtReturn;
        }


        /// <summary>
        /// Negative ids would give a '-' in the alias, so it is replaced by '$'. For example, 12
        /// gives "mx12" and -5 gives "mx$5".
        /// </summary>
        public static string GetAlias(Int16 nID)
        {
            return string.Format("mx{0}", nID.ToString().Replace('-', '$'));
        }

        /// <summary>
        /// Double.MaxValue is treated as the no-data marker and is swapped for the value configured
        /// in the user settings. All other values pass through unchanged.
        /// </summary>
        static Double ConvertNoData(Double fValue)
        {
            if (fValue == Double.MaxValue)
            {
                return GlobalAPI.UserSettings.NoDataTableValue;
            }
            else
            {
                return fValue;
            }
        }

        /// <summary>
        /// A -1 argument means "no value yet", so the other argument is returned as is. Otherwise
        /// the Euclidean remainder loop runs. Tracing 12 and 18: r=12 gives (18,12), r=6 gives
        /// (12,6), r=0 gives (6,0), so the result is 6.
        /// </summary>
        public static int nCalculateGCD(int nValA, int nValB)
        {
            if (nValA == -1)
            {
                return nValB;
            }
            if (nValB == -1)
            {
                return nValA;
            }
		while(nValB != 0)
		{
			int r = nValA % nValB;
			
			nValA = nValB;
			nValB = r;
		}

        return nValA;
        }

        /// <summary>
        /// Returns the node's type and, through objRes, the object the node stands for. A missing
        /// Type gives type 0 with objRes null. A missing Name also leaves objRes null, but no type
        /// is parsed in that case either.
        /// </summary>
        public static NodeType DecodeNode(TreeListNode objNode, out object objRes)
        {
            NodeType nType = (NodeType)0;
            objRes = null;
            if (objNode.GetValue("Type") == null)
            {
                // Returns before Enum.Parse so that nodes without a Type value do not throw.
                return 0;
            }

            string szType = objNode.GetValue("Type").ToString();

            if (objNode.GetValue("Name") != null)
            {
                string szRootProject = string.Empty, szRootCaId = string.Empty, szRootMPId = string.Empty, szDataSourceLink = string.Empty;

                string szFileName = objNode.GetValue("Name").ToString();
                // Every named node is expected to carry an ID value, because ToString is called on
                // it without a null check.
                string szNodeId = objNode.GetValue("ID").ToString();

                if (objNode.GetValue("rootProject") != null)
                {
                    szRootProject = objNode.GetValue("rootProject").ToString();
                }
                if (objNode.GetValue("rootCAId") != null)
                {
                    szRootCaId = objNode.GetValue("rootCAId").ToString();
                }
                if (objNode.GetValue("rootMPId") != null)
                {
                    szRootMPId = objNode.GetValue("rootMPId").ToString();
                }
                if (objNode.GetValue("DataSourceLink") != null)
                {
                    szDataSourceLink = objNode.GetValue("DataSourceLink").ToString();
                }

                // Resolves the owning project first, because the campaign, point and series
                // lookups all start from it. A project node replaces this below with a lookup by
                // its own name.
                Project objProject = m_GetProjectByName(szRootProject);
                
                // Enum.Parse accepts either the enum member name or its numeric text, and throws
                // on any other value.
                nType = (NodeType)Enum.Parse(typeof(NodeType), szType);
                switch (nType)
                {
                    case NodeType.objProject:
                        objProject = m_GetProjectByName(szFileName);
                        objRes = objProject;
                        break;
                    case NodeType.objMeasurementPoint:
                        {
                            MeasurementPoint objMP;
                            // A rootCAId of -1 means the point hangs directly under the project
                            // rather than under a campaign. An empty rootCAId makes
                            // Convert.ToInt16 throw a FormatException, so point nodes must carry
                            // this value.
                            if (Convert.ToInt16(szRootCaId) == -1)
                            {
                                objMP = m_GetMPById(objProject, Convert.ToInt16(szNodeId));
                            }
                            else
                            {
                                Campaign objCA = m_GetCAById(objProject, Convert.ToInt16(szRootCaId));
                                objMP = m_GetMPById(objCA, Convert.ToInt16(szNodeId));
                            }
                            objRes = objMP;
                            break;
                        }
                    case NodeType.objCampaign:
                        {
                            Campaign objCampaign = m_GetCAById(objProject, Convert.ToInt16(szNodeId));
                            objRes = objCampaign;
                            break;
                        }
                    case NodeType.objMeasurementSeries:
                        {
                            // The series itself has no parent id in its own ID, so its point is
                            // located through rootCAId and rootMPId first, and the series is then
                            // searched in that point's MS_List.
                            MeasurementPoint objMP;
                            if (Convert.ToInt16(szRootCaId) == -1)
                            {
                                objMP = m_GetMPById(objProject, Convert.ToInt16(szRootMPId));
                            }
                            else
                            {
                                Campaign objCA = m_GetCAById(objProject, Convert.ToInt16(szRootCaId));
                                objMP = m_GetMPById(objCA, Convert.ToInt16(szRootMPId));
                            }
                            MeasurementSeries objMS = m_GetMSById(objMP, Convert.ToInt16(szNodeId));
                            objRes = objMS;
                            break;
                        }
                    case NodeType.nodeFileProfile:
                    case NodeType.objFileProfile:
                    case NodeType.objFileLogView:
                    case NodeType.onlineProfile:
                    case NodeType.onlineQuickView:
                    case NodeType.onlineLPView:
                    case NodeType.onlineCorrView:
                        {
                            // File and online view nodes keep their payload in the node's Tag, so
                            // it is returned without any lookup.
                            objRes = objNode.Tag;
                            break;
                        }
                    case NodeType.reportTemplate:
                        {
                            objRes = null;
                            break;
                        }
                    default:
                        objRes = objNode.Tag;
                        break;
                }
            }

            return nType;
        }

        /// <summary>
        /// Returns the first project whose ProjectName matches exactly, or null when none does.
        /// </summary>
        static Project m_GetProjectByName(string szName)
        {
            m_szProjectName = szName;
            int nIdx = GlobalAPI.ProjectList.FindIndex(OnProjectName);
            if (nIdx != -1)
            {
                return GlobalAPI.ProjectList[nIdx];
            }
            return null;
        }
        static bool OnProjectName(Project project)
        {
            return (project.ProjectName == m_szProjectName);
        }

        static bool OnMPId(MeasurementPoint objMP)
        {
            return (objMP.baID == m_nMPId);
        }
        static bool OnMSId(MeasurementSeries objMS)
        {
            return (objMS.baID == m_nMSId);
        }
        static bool OnCAId(Campaign objCA)
        {
            return (objCA.baID == m_nCAId);
        }

        /// <summary>
        /// Searches the project-level point list. The Campaign overload below does the same within
        /// a single campaign.
        /// </summary>
        static MeasurementPoint m_GetMPById(Project objProject, Int16 nMPId)
        {
            m_nMPId = nMPId;
            int nIdx = objProject.MP_List.FindIndex(OnMPId);
            if (nIdx != -1)
            {
                return objProject.MP_List[nIdx];
            }
            return null;
        }
        static MeasurementPoint m_GetMPById(Campaign objCA, Int16 nMPId)
        {
            m_nMPId = nMPId;
            int nIdx = objCA.MP_List.FindIndex(OnMPId);
            if (nIdx != -1)
            {
                return objCA.MP_List[nIdx];
            }
            return null;
        }
        static Campaign m_GetCAById(Project objProject, Int16 nId)
        {
            m_nCAId = nId;
            int nIdx = objProject.CA_List.FindIndex(OnCAId);
            if (nIdx != -1)
            {
                return objProject.CA_List[nIdx];
            }
            return null;
        }
        static MeasurementSeries m_GetMSById(MeasurementPoint objMP, Int16 nMSId)
        {
            m_nMSId = nMSId;
            int nIdx = objMP.MS_List.FindIndex(OnMSId);
            if (nIdx != -1)
            {
                return objMP.MS_List[nIdx];
            }
            return null;
        }

        /// <summary>
        /// Resolves the measurement point under the project, or under the campaign when rootCAId is
        /// not -1, in the same way as DecodeNode, and wraps it with the type and file name in a
        /// NodeItem.
        /// </summary>
        static NodeItem m_objGetNodeItem(NodeType nType, Project objProject, string szRootCaId, string szRootMPId, string szFileName)
        {
            MeasurementPoint objMP;
            if (Convert.ToInt16(szRootCaId) == -1)
            {
                objMP = m_GetMPById(objProject, Convert.ToInt16(szRootMPId));
            }
            else
            {
                Campaign objCA = m_GetCAById(objProject, Convert.ToInt16(szRootCaId));
                objMP = m_GetMPById(objCA, Convert.ToInt16(szRootMPId));
            }

            NodeItem objNodeItem = new NodeItem(nType, objMP, szFileName);
            return objNodeItem;
        }

        
        public static SortedList GetMergedSegments(SortedList objList1, SortedList objList2, int nSampleTime)
        {
            SortedList objRes = new SortedList();

            return objRes;
        }

        /// <summary>
        /// This three-column layout is the one that CheckDataTable accepts.
        /// </summary>
        static public DataTable GetEmptyTable()
        {
            DataTable objDt = new DataTable();

            objDt.Columns.Add("Time", typeof(DateTime));
            objDt.Columns.Add("Data", typeof(Double));
            objDt.Columns.Add("LogId", typeof(Int32));

            return objDt;
        }

        /// <summary>
        /// Returns true only when the Time, Data and LogId columns all exist with the DateTime,
        /// Double and Int32 types. Extra columns are allowed, and a null table returns false.
        /// </summary>
        static public Boolean CheckDataTable(DataTable objTable)
        {
            if (objTable != null)
            {
                DataColumn objCol = objTable.Columns["Time"];
                if (objCol != null)
                {
                    if (objCol.DataType == typeof(DateTime))
                    {
                        objCol = objTable.Columns["Data"];
                        if (objCol != null)
                        {
                            if (objCol.DataType == typeof(Double))
                            {
                                objCol = objTable.Columns["LogId"];
                                if (objCol != null)
                                {
                                    if (objCol.DataType == typeof(Int32))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Margin is 2.5% of the value span, with a floor of 0.001 for NaN input and for spans
        /// under 0.001. For example, max 10 and min 2 give 0.025 * 8 = 0.2.
        /// </summary>
        public static Double GetYOffset(Double fMax, Double fMin)
        {
            if(Double.IsNaN(fMax) || Double.IsNaN(fMin))
            {
                return 0.001;
            }
            if (Math.Abs(fMax - fMin) < 0.001)
            {
                return 0.001;
            }

            return 0.025 * Math.Abs(fMax - fMin);
        }
        #endregion
        /// <summary>
        /// Collects the Time values that fall inclusively between Start and Stop, as Windows file
        /// times (100-nanosecond ticks since 1601, UTC). Every row needs a non-null Time, because
        /// Field&lt;DateTime&gt; throws on DBNull.
        /// </summary>
        public static List<long> GetTimeLine(DataTable objMaster, TimeRange objTimeRange)
        {
            var q = from a in objMaster.AsEnumerable()
                              where (
                                  (a.Field<DateTime>("Time") >= objTimeRange.Start && 
                                  a.Field<DateTime>("Time") <= objTimeRange.Stop)
                              )
                              select a.Field<DateTime>("Time").ToFileTime();

            // Count() runs the query once and ToList() runs it a second time. When no rows match,
            // null is returned instead of an empty list.
            if(q.Count() > 0)
            {
                return q.ToList();
            }

            return null;
        }
    }
}
