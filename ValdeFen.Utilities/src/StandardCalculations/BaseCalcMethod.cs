/*
 * Serves as the shared base and factory layer for discharge and series calculations. Static
 * switches map geometry and calculation-method enum values, or their string names, to concrete
 * profile and calculation objects. Static helpers align, merge and sort time-series DataTables
 * that carry Time, Data and LogId columns. Instances built for the six geometry-based Q methods
 * take their geometry from the method type, configure it from the Geometry child of an XML config,
 * and compute discharge for each level reading as the geometry's area times the interpolated
 * velocity. The call order is: construct with a method type, Initialize, QCalculation, then
 * Dispose to release the geometry.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using System.Xml.Linq;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;
    #region  IStdCalculations

    /// <summary>
    /// Interface members are implemented explicitly, so Initialize, QCalculation, GetDefaultXML and
    /// Dispose are reachable only through an IStdCalculations reference, while the public
    /// properties expose the same fields directly. GetCalcMethodClassObject returns an instance of
    /// this class itself for the six geometry-based Q methods.
    /// </summary>
    public class BaseCalcMethod : IStdCalculations
    {
        protected bool m_IsDisposed = true;
        protected string m_szName;

        /// <summary>
        /// Method type chosen at construction; it decides which geometry Initialize and
        /// GetDefaultXML create.
        /// </summary>
        protected CalcMethods m_nMethodType;
        protected TimeRange m_objTimeRange;
        /// <summary>
        /// Geometry created by Initialize; QCalculation throws through EECalcNotConfigured while it
        /// is null, and BaseDispose disposes it.
        /// </summary>
        protected IStdProfiles m_IGeometry;
        /// <summary>
        /// Set to false by the constructor; both the public IsConfigured and the explicit interface
        /// property read this field.
        /// </summary>
        protected bool m_bConfigured;

        public CalcMethods Method { get { return m_nMethodType; } set { m_nMethodType = value; } }
        public TimeRange TimeRange { get { return m_objTimeRange; } set { m_objTimeRange = value; } }
        public IStdProfiles Geometry { get { return m_IGeometry; } set { m_IGeometry = value; } }
        public bool IsConfigured { get { return m_bConfigured; } }


        public BaseCalcMethod()
        {
            // Stays Default until a specific method is supplied through the other constructor or
            // the Method setter.
            m_nMethodType = CalcMethods.Default;
            m_bConfigured = false;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so m_bConfigured is false, then overwrites the
        /// Default method type with nMethod.
        /// </summary>
        public BaseCalcMethod(CalcMethods nMethod)
            : this()
        {
            m_nMethodType = nMethod;
        }

        /// <summary>
        /// Builds a "Method" element holding the six standard properties, all empty, as a template
        /// whose Type is filled in later.
        /// </summary>
        public static XElement DefaultBaseXMLConfig()
        {
            XElement xCfg = new XElement("Method");
            Config.AddXmlStringProperty(xCfg, "Type", string.Empty);
            Config.AddXmlStringProperty(xCfg, "Label", string.Empty);
            Config.AddXmlStringProperty(xCfg, "VelocityId", string.Empty);
            Config.AddXmlStringProperty(xCfg, "LevelId", string.Empty);
            Config.AddXmlStringProperty(xCfg, "Start", string.Empty);
            Config.AddXmlStringProperty(xCfg, "Stop", string.Empty);
            return xCfg;
        }

        public static XElement DefaultBaseXMLConfig(CalcMethods nCalcMethod)
        {
            XElement xCfg = new XElement("Method");
            Config.AddXmlStringProperty(xCfg, "Type", string.Empty);
            // Works because AddXmlStringProperty stores Type as an attribute; XElement.Attribute
            // returns null for a missing name, and this assignment would then throw. Example:
            // M_VWeirQ sets Type to "M_VWeirQ".
            xCfg.Attribute("Type").Value = nCalcMethod.ToString();
            Config.AddXmlStringProperty(xCfg, "Label", string.Empty);
            Config.AddXmlStringProperty(xCfg, "VelocityId", string.Empty);
            Config.AddXmlStringProperty(xCfg, "LevelId", string.Empty);
            Config.AddXmlStringProperty(xCfg, "Start", string.Empty);
            Config.AddXmlStringProperty(xCfg, "Stop", string.Empty);
            return xCfg;
        }

        #region Static - Fabrique

        /// <summary>
        /// Creates the geometry object
        /// </summary>
        /// <param name="nGeometrie">The geometry to instantiate.</param>
        /// <returns>The instance derived from the geometry</returns>
        public static IStdProfiles GetGeometryClassObject(Geometries nGeometrie)
        {
            // The left, right, plain and user-defined rectangular weirs all share the one
            // G_RectWeir_NF class. Any geometry not listed, including Default, yields null, so
            // callers must check the result before use.
            switch (nGeometrie)
            {
                case Geometries.G_DischargeSlash_NF:
                    return new G_DischargeSlash_NF();
                case Geometries.G_Pipe_NF:
                    return new G_Pipe_NF();
                case Geometries.G_PipePartlyFilled_NF:
                    return new G_PipePartlyFilled_NF();
                case Geometries.G_RectPartlyFilled_NF:
                    return new G_RectPartlyFilled_NF();
                case Geometries.G_RectChannel_NF:
                    return new G_RectChannel_NF();
                case Geometries.G_RectWeir_Left_NF:
                case Geometries.G_RectWeir_Right_NF:
                case Geometries.G_RectWeir_NF:
                case Geometries.G_UserDefinedRectWeir_NF:
                    return new G_RectWeir_NF();
                case Geometries.G_InshoreWaters_NF:
                    return new G_InshoreWaters_NF();
                case Geometries.G_TrapezChannel_NF:
                    return new G_TrapezChannel_NF();
                case Geometries.G_TrapezRectChannel_NF:
                    return new G_TrapezRectChannel_NF();
                case Geometries.G_UProfile_NF:
                    return new G_UProfile_NF();
                case Geometries.G_VenturiDIN15559_NF:
                    return new G_VenturiDIN15559_NF();
                case Geometries.G_VenturiKhafagi_NF:
                    return new G_VenturiKhafagi_NF();
                case Geometries.G_VWeir_NF:
                    return new G_VWeir_NF();
                case Geometries.G_TrapezWeir_NF:
                    return new G_TrapezWeir_NF();
                case Geometries.G_ATVProfile_NF:
                    // ATV profiles created here always start with table type A.
                    return new G_ATVProfile_NF(ATVTableTypes.A);
                case Geometries.G_FreeProfile_NF:
                    return new G_FreeProfile_NF(true);
                case Geometries.G_FreeProfileQ_NF:
                    return new G_FreeProfileQ_NF();
                default:
                    return null;

            }
        }

        /// <summary>
        /// Maps the instance's m_nMethodType to the geometry its discharge calculation uses. It
        /// covers the same six Q methods that GetCalcMethodClassObject routes to this class; any
        /// other method stays Geometries.Default. Example: M_RectWeir_LeftQ gives
        /// G_RectWeir_Left_NF, which GetGeometryClassObject turns into a G_RectWeir_NF object.
        /// </summary>
        private Geometries GetDefaultGeometryOfMethod(CalcMethods nMethodType)
        {
            Geometries nGeometry = Geometries.Default;
            switch (m_nMethodType)
            {
                case CalcMethods.M_DischargeSlashQ:
                    nGeometry = Geometries.G_DischargeSlash_NF;
                    break;
                case CalcMethods.M_InshoreWatersQ:
                    nGeometry = Geometries.G_InshoreWaters_NF;
                    break;
                case CalcMethods.M_RectWeir_LeftQ:
                    nGeometry = Geometries.G_RectWeir_Left_NF;
                    break;
                case CalcMethods.M_RectWeir_RightQ:
                    nGeometry = Geometries.G_RectWeir_Right_NF;
                    break;
                case CalcMethods.M_VWeirQ:
                    nGeometry = Geometries.G_VWeir_NF;
                    break;
                case CalcMethods.M_FreeProfilQ2:
                    nGeometry = Geometries.G_FreeProfile_NF;
                    break;
            }
            return nGeometry;
        }

        /// <summary>
        /// Gets the geometry type with the supplied string.
        /// </summary>
        /// <param name="szType">Type of the sz.</param>
        /// <returns></returns>
        public static Geometries GetGeometryType(string szType)
        {
            try
            {
                // Enum.Parse is case-sensitive here and throws for null, empty or unknown names.
                // Every such failure is folded into Geometries.Default, so callers cannot tell a
                // bad name from the literal "Default".
                return (Geometries)Enum.Parse(typeof(Geometries), szType);
            }
            catch (System.Exception)
            {
                return Geometries.Default;
            }
        }
        
        /// <summary>
        /// Creates the calculation method object
        /// </summary>
        /// <param name="nMethod">The method to instantiate.</param>
        /// <returns>The instance derived from the select calculation</returns>
        public static IStdCalculations GetCalcMethodClassObject(CalcMethods nMethod)
        {
            // The M_-prefixed and unprefixed names of a method map to the same class.
            // M_FreeProfileQ goes to Q_FreeProfile, while the six geometry-based Q methods get a
            // BaseCalcMethod that picks its geometry from the method type. Unlisted methods return
            // null.
            switch (nMethod)
            {
                case CalcMethods.M_DMS:
                case CalcMethods.DMS:
                    return new M_DMS();
                case CalcMethods.M_FreeProfileQ:
                    return new Q_FreeProfile();
                case CalcMethods.M_InBand:
                case CalcMethods.InBand:
                    return new M_InBand();
                case CalcMethods.M_Interpolation:
                case CalcMethods.Interpolation:
                    return new M_Interpolation();
                case CalcMethods.M_ManningIR:
                case CalcMethods.ManningIR:
                    return new M_ManningIR();
                case CalcMethods.M_ManningHV:
                case CalcMethods.ManningHV:
                    return new M_ManningHV();
                case CalcMethods.M_Replace:
                case CalcMethods.Replace:
                    return new M_Replace();
                case CalcMethods.M_Scatter:
                case CalcMethods.Scatter:
                    return new M_Scatter();
                case CalcMethods.M_DischargeSlashQ:
                case CalcMethods.M_FreeProfilQ2:
                case CalcMethods.M_InshoreWatersQ:
                case CalcMethods.M_RectWeir_LeftQ:
                case CalcMethods.M_RectWeir_RightQ:
                case CalcMethods.M_VWeirQ:
                    return new BaseCalcMethod(nMethod);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates the calculation class object
        /// </summary>
        /// <param name="nGeometry">The geometry to instantiate.</param>
        /// <returns>The instance derived from the select calculation</returns>
        public static IStdCalculations GetCalcClassObject(Geometries nGeometry)
        {
            // Left and right rectangular weirs share Q_RectWeir_NF. Geometries that are not
            // listed, such as G_RectWeir_NF and G_UserDefinedRectWeir_NF, return null.
            switch (nGeometry)
            {
                case Geometries.G_ATVProfile_NF:
                    return new Q_ATVProfile();
                case Geometries.G_DischargeSlash_NF:
                    return new Q_DischargeSlash_NF();
                case Geometries.G_Pipe_NF:
                    return new Q_Pipe_NF();
                case Geometries.G_FreeProfile_NF:
                    return new Q_FreeProfile_NF();
                case Geometries.G_FreeProfileQ_NF:
                    return new Q_FreeProfileQ_NF();
                case Geometries.G_InshoreWaters_NF:
                    return new Q_InshoreWaters_NF();
                case Geometries.G_PipePartlyFilled_NF:
                    return new Q_PipePartlyFilled_NF();
                case Geometries.G_RectPartlyFilled_NF:
                    return new Q_RectPartlyFilled_NF();
                case Geometries.G_RectChannel_NF:
                    return new Q_RectChannel_NF();
                case Geometries.G_RectWeir_Left_NF:
                case Geometries.G_RectWeir_Right_NF:
                    return new Q_RectWeir_NF();
                case Geometries.G_TrapezChannel_NF:
                    return new Q_TrapezChannel_NF();
                case Geometries.G_TrapezRectChannel_NF:
                    return new Q_TrapezRectChannel_NF();
                case Geometries.G_TrapezWeir_NF:
                    return new Q_TrapezWeir_NF();
                case Geometries.G_UProfile_NF:
                    return new Q_UProfile_NF();
                case Geometries.G_VenturiDIN15559_NF:
                    return new Q_VenturiDIN15559_NF();
                case Geometries.G_VenturiKhafagi_NF:
                    return new Q_VenturiKhafagi_NF();
                case Geometries.G_VWeir_NF:
                    return new Q_VWeir_NF();
                default:
                    return null;
            }

        }

        /// <summary>
        /// Accepts either a method name or a geometry name: a string that parses as a geometry gets
        /// a suffix before it is parsed as CalcMethods. Example: "G_FreeProfile_NF" becomes
        /// "G_FreeProfile_NFQ2" and "G_VWeir_NF" becomes "G_VWeir_NFQ". A non-geometry string such
        /// as "M_Scatter" is parsed unchanged.
        /// </summary>
        public static CalcMethods GetMethodType(string szType)
        {
            try
            {
                if (GetGeometryType(szType) != Geometries.Default)
                {
                    if (szType == (Geometries.G_FreeProfile_NF).ToString())
                        szType += "Q2";
                    else
                        szType += "Q";
                }
                return (CalcMethods)Enum.Parse(typeof(CalcMethods), szType);
            }
            catch(System.Exception)
            {
                // Any parse failure, including a suffixed geometry name with no matching
                // CalcMethods member, yields CalcMethods.Default.
                return CalcMethods.Default;
            }
        }

        /// <summary>
        /// Compares against the discharge slash, V weir and rectangular weir members without the
        /// _NF suffix, plus G_FreeProfileQ_NF. Every other value, including the _NF variants of
        /// those weirs, is reported as not a weir.
        /// </summary>
        public static bool IsWeir(Geometries nType)
        {
            if (nType == Geometries.G_DischargeSlash ||
                nType == Geometries.G_VWeir ||
                nType == Geometries.G_RectWeir ||
                nType == Geometries.G_FreeProfileQ_NF)
                return true;
            else
                return false;
        }

        #endregion

        #region Common method for socket calculations

        /// <summary>
        /// Aligns the time line table.
        /// Shifts all elements to an origin starting from zero
        /// </summary>
        /// <param name="objApplyTR">The obj apply TR.</param>
        /// <param name="objData">The obj data.</param>
        /// <returns>Returns Datatable with timeline starting from zero</returns>
        public static DataTable AlignTimeLineTable(TimeRange objApplyTR, DataTable objData)
        {
            // The new table gets the same column names and types but no rows, keys or constraints.
            DataTable objAlignedTable = new DataTable();
            foreach (DataColumn objColumn in objData.Columns)
            {
                objAlignedTable.Columns.Add(objColumn.ColumnName, objColumn.DataType);
            }
            // Enumerable.Min throws InvalidOperationException on an empty table, and
            // Field<DateTime> throws on a null Time, so objData needs at least one row with a
            // Time.
            var objMinDate =  (from i in objData.AsEnumerable() select i.Field<DateTime>("Time")).Min();
            // Offset from the target start to the earliest sample. Example: earliest 10:00 and
            // objApplyTR.Start 08:00 give 2 h, so a row at 10:30 becomes 08:30. An earliest time
            // before the start gives a negative span, which shifts the rows later.
            TimeSpan objTimeSpan = objMinDate-objApplyTR.Start; 
            // When the table is already aligned, the input instance itself is returned rather than
            // a new table, so later changes to the result also change objData.
            if (objTimeSpan == TimeSpan.Zero)
                return objData;
            foreach (DataRow objRow in objData.Rows)
            {
                // Stops at the first shifted time past Stop instead of skipping that row, which
                // relies on the rows being in ascending time order. Any rows after that point are
                // dropped.
                if ((DateTime)objRow["Time"] - objTimeSpan > objApplyTR.Stop)
                    break;
                DataRow objToInsert = objAlignedTable.NewRow();
                foreach (DataColumn objColumn in objData.Columns)
                {
                    // Every DateTime column is shifted by the same span, not only Time; all other
                    // columns are copied by value.
                    if (objColumn.DataType == Type.GetType("System.DateTime"))
                        objToInsert[objColumn.ColumnName] = ((DateTime)objRow[objColumn.ColumnName]).Subtract(objTimeSpan);
                    else
                        objToInsert[objColumn.ColumnName] = objRow[objColumn.ColumnName];
                }
                objAlignedTable.Rows.Add(objToInsert);
            }
            return objAlignedTable;
        }

        /// <summary>
        /// Merges the tables.
        /// Merge the service input with the existin series tb
        /// </summary>
        /// <param name="objRoot">The obj root.</param>
        /// <param name="objMerge">The obj merge.</param>
        /// <returns>Returns the merged datatable</returns>
        public static DataTable MergeTables(DataTable objRoot, DataTable objMerge)
        {
            // Result order: root rows strictly before the merge's earliest time, then all merge
            // rows, then root rows strictly after its latest time. The merge therefore replaces
            // every root row inside its inclusive time span. Example: root at hours 1–10 and merge
            // at 4–6 give 1–3 from root, 4–6 from merge, 7–10 from root. An empty objMerge makes
            // Min throw.
            DataTable objAdoptedTable = MSUtilities.GetEmptyTable();
            DateTime objStart = (from i in objMerge.AsEnumerable() select i.Field<DateTime>("Time")).Min();
            DateTime objStop = (from i in objMerge.AsEnumerable() select i.Field<DateTime>("Time")).Max();
            // Root rows are projected to Time, Data and LogId only, so Field<double> and
            // Field<int> need those columns to be non-null. Other root columns are not carried
            // over.
            var objOriginSet1 = from a in objRoot.AsEnumerable()
                                where a.Field<System.DateTime>("Time") < objStart
                                select new
                                {
                                    Time = a.Field<System.DateTime>("Time"),
                                    Data = a.Field<double>("Data"),
                                    LogId = a.Field<int>("LogId")
                                };
            DataTable objSeries1 = MSUtilities.LINQToDataTable(objOriginSet1);
            objAdoptedTable.Merge(objSeries1);
            // Merge rows go in with their own schema, between the two root slices.
            objAdoptedTable.Merge(objMerge);

            var objOriginSet2 = from a in objRoot.AsEnumerable()
                                where a.Field<System.DateTime>("Time") > objStop
                                select new
                                {
                                    Time = a.Field<System.DateTime>("Time"),
                                    Data = a.Field<double>("Data"),
                                    LogId = a.Field<int>("LogId")
                                };
            objAdoptedTable.Merge(MSUtilities.LINQToDataTable(objOriginSet2));
            return objAdoptedTable;
        }

        /// <summary>
        /// Returns a new table ordered by ascending Time that holds only Time, Data and LogId; the
        /// caller's table is left as it was, and reassigning the parameter does not change the
        /// caller's reference. LINQ orderby is stable, so rows with equal times keep their input
        /// order.
        /// </summary>
        public static DataTable SortDataTable(DataTable objDataTable)
        {
            var objSortedRows = from a in objDataTable.AsEnumerable()
                                orderby a.Field<System.DateTime>("Time") ascending
                                select new
                                {
                                    Time = a.Field<DateTime>("Time"),
                                    Data = a.Field<double>("Data"),
                                    LogId = a.Field<int>("LogId")
                                };
            objDataTable = MSUtilities.LINQToDataTable(objSortedRows);
            return objDataTable;
        }



        #endregion

        #region Base Initialization Methods

        /// <summary>
        /// Bases the dispose.
        /// </summary>
        protected void BaseDispose()
        {
            // Only disposes; m_IGeometry keeps referring to the disposed object afterwards.
            if (m_IGeometry != null)
            {
                m_IGeometry.Dispose();
            }
        }
        /// <summary>
        /// Initializes the specified XML config.
        /// </summary>
        /// <param name="xCfg">The XML config.</param>
        private void Initialize(XElement xCfg)
        {
            // Precondition: m_nMethodType must be one of the six Q methods mapped by
            // GetDefaultGeometryOfMethod. Otherwise GetGeometryClassObject returns null and the
            // next call throws NullReferenceException. Any earlier geometry in m_IGeometry is
            // replaced.
            m_IGeometry = GetGeometryClassObject(GetDefaultGeometryOfMethod(m_nMethodType));
            // XElement.Element returns null when there is no Geometry child, and that null is
            // passed on to the geometry's Initialize.
            m_IGeometry.Initialize(xCfg.Element("Geometry"));
        }

        #endregion

        #region ValdeFenExceptions

        /// <summary>
        /// Error Exception: Calculation is not configured.
        /// </summary>
        protected void EECalcNotConfigured()
        {
            // The EE helpers always throw ErrorException and never return, so a call inside an if
            // acts as a guard that ends the calling method.
            SysMessage objMessage = new SysMessage(MsgLevel.mlIncorrectCall, MsgCategory.mcCalcError, MsgAccess.maNone, ResMessages.faCalcNotConfigured);
            throw new ErrorException(objMessage);
        }

        /// <summary>
        /// Error Exception: Non suitable supplied time series.
        /// </summary>
        protected void EEMSeriesNotCorrect()
        {
            SysMessage objMessage = new SysMessage(MsgLevel.mlIncorrectCall, MsgCategory.mcCalcError, MsgAccess.maNone, ResMessages.faCalcMSeriesNotConfigured);
            throw new ErrorException(objMessage);
        }

        /// <summary>
        /// Error Exception: Time series is not long enough.
        /// </summary>
        /// <param name="nPoints">The n points.</param>
        protected void EEMSeriesNotEnoughPoints(int nPoints)
        {
            // The point count is formatted into the resource text's placeholder; for example, 3
            // puts "3" into the message.
            SysMessage objMessage = new SysMessage(MsgLevel.mlIncorrectCall, MsgCategory.mcCalcError, MsgAccess.maNone,
                string.Format(ResMessages.faNotEnoughPoints, nPoints.ToString()));
            throw new ErrorException(objMessage);
        }

        /// <summary>
        /// Error Exception: Incorrect XML file configuration.
        /// </summary>
        protected void EEIncorrectXMLConfig()
        {
            SysMessage objMessage = new SysMessage(MsgLevel.mlIncorrectCall, MsgCategory.mcCalcError, MsgAccess.maNone, ResMessages.erIncorrectXMLCalcType);
            throw new ErrorException(objMessage);
        }

        protected void EEValueOutOfRange()
        {
            SysMessage objMessage = new SysMessage(MsgLevel.mlIncorrectCall, MsgCategory.mcCalcError, MsgAccess.maNone, ResMessages.erValuesOutOfRange);
            throw new ErrorException(objMessage);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Gets the time line.
        /// </summary>
        /// <param name="objMaster">The obj master.</param>
        /// <param name="objTimeRange">The obj time range.</param>
        /// <returns>Returns the timeline of the master table in a timerange</returns>
        protected List<long> GetTimeLine(DataTable objMaster, TimeRange objTimeRange) 
        {            
            // Both ends of the range are inclusive, and table order is kept with no sorting. Each
            // Time goes through DateTime.ToFileTime, which gives UTC file-time ticks of 100 ns
            // since 1601 and treats Unspecified kinds as local time.
            var objTimeLine =
                from a in objMaster.AsEnumerable()
                where a.Field<System.DateTime>("Time") >= objTimeRange.Start && a.Field<System.DateTime>("Time") <= objTimeRange.Stop
                select a.Field<System.DateTime>("Time").ToFileTime();                
            // No matching rows give null rather than an empty list, so callers must handle null.
            if (objTimeLine.Count() > 0)
                return objTimeLine.ToList<long>();
            else
                return null;
        }

        /// <summary>
        /// Returns the smaller date
        /// </summary>
        /// <param name="objA">A.</param>
        /// <param name="objB">The obj B.</param>
        /// <returns></returns>
        protected DateTime GetMinDate(DateTime objA, DateTime objB)
        {
            // On equal dates objA is returned. DateTime comparison ignores Kind, so equal ticks
            // with different kinds count as equal.
            if (objA > objB)
                return objB;
            else
                return objA;
        }
        /// <summary>
        /// Returns the larger date
        /// </summary>
        protected DateTime GetMaxDate(DateTime objA, DateTime objB)
        {
            // On equal dates objB is returned.
            if (objA > objB)
                return objA;
            else
                return objB;
        }

        /// <summary>
        /// Calculations the specified timerange.
        /// </summary>
        /// <param name="objTimeRange">The timerange.</param>
        /// <param name="cSeriesArgs">The series args.</param>
        /// <param name="nMSDSid">The m SDSID.</param>
        /// <returns>Returns the calculated measuremen series</returns>
        private MeasurementSeries QCalculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            // Do some exception checking
            if (m_IGeometry == null)
                EECalcNotConfigured();
            // The level series must be stored under MSIdentification.H. Its data for the range is
            // read before the velocity key is checked.
            if (!cSeriesArgs.ContainsKey(MSIdentification.H))
                EEMSeriesNotCorrect();
            MeasurementSeries objOriginSeries = (MeasurementSeries)cSeriesArgs[MSIdentification.H];
            // Reads the level data with Guid.Empty rather than nMSDSid, while the result below is
            // stored under nMSDSid.
            DataTable objOriginTable = ((MeasurementSeries)cSeriesArgs[MSIdentification.H]).GetData(Guid.Empty, objTimeRange.Start, objTimeRange.Stop, false);
            if (!cSeriesArgs.ContainsKey(MSIdentification.V))
                EEMSeriesNotCorrect();
            MeasurementSeries objVelocity = (MeasurementSeries)cSeriesArgs[MSIdentification.V];
            // The time line comes from the level table, so velocity is interpolated exactly at the
            // level timestamps. A range with no level rows gives null here.
            List<long> objTimeLine = GetTimeLine(objOriginTable, objTimeRange);
            // Row i of this table is paired with row i of the level table in the loop below. It
            // must therefore hold one row per time-line entry, in the same order.
            DataTable objVelocityTable = objVelocity.GetInterpolatedData(objTimeLine, nMSDSid, false);

            MeasurementSeries objNewSeries = new MeasurementSeries();
            objNewSeries.Type = MeasurmentSeriesContainer.Calculation;
            // Example: a geometry whose GeometryType prints as G_VWeir_NF gives the series name
            // "Q_G_VWeir_NF".
            objNewSeries.Name = string.Format("Q_{0}", m_IGeometry.GeometryType.ToString());
            objNewSeries.Parent = objOriginSeries.Parent;
            objNewSeries.Start = objTimeRange.Start;
            objNewSeries.Stop = objTimeRange.Stop;
            // m3_s matches an area in m² multiplied by a velocity in m/s.
            objNewSeries.Unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m3_s");

            DataTable objRetTab = MSUtilities.GetEmptyTable();
            for (int i = 0; i < objOriginTable.Rows.Count; i++)
            {
                var objToInsert = objRetTab.NewRow();
                objToInsert["Time"] = (DateTime)objOriginTable.Rows[i]["Time"];
                // Every computed row is tagged with Config.TempChangedValue as its LogId.
                objToInsert["LogId"] = Config.TempChangedValue;
                double fCurrentKm = (double)objOriginTable.Rows[i]["Data"];
                // Levels above the geometry's HMax are clamped to HMax before the area is taken;
                // lower levels are used as they are. Example: HMax 1.0 and level 1.2 use 1.0; with
                // area 0.5 and velocity 2.0 the row's Data is 1.0.
                if (fCurrentKm > m_IGeometry.HMax) // Box at the maximum amount Km.
                    fCurrentKm = m_IGeometry.HMax;
                objToInsert["Data"] = m_IGeometry.GetArea(fCurrentKm) * (double)objVelocityTable.Rows[i]["Data"];
                objRetTab.Rows.Add(objToInsert);
            }
            // The computed table is stored in the new series under nMSDSid.
            objNewSeries.SetData(nMSDSid, objRetTab, false);
            return objNewSeries;            
        }
        /// <summary>
        /// Issues only a warning. A positive count posts "&lt;count&gt; &lt;text&gt;" through
        /// GlobalAPI.Notify_Message with this object as sender. A count of zero or less posts
        /// nothing, and nothing is thrown.
        /// </summary>
        protected void CheckOutOfRange(int nNumValues)
        {
            if (nNumValues > 0)
            {
                string szMSGText = string.Format("{0} {1}", nNumValues.ToString(), ResMessages.inNValOutOfRange);
                SysMessage objMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.mcCalcError, MsgAccess.maNone, szMSGText);
                GlobalAPI.Notify_Message(this, objMessage);
            }
        }
        #endregion

        #region IStdCalculations Member
        void IStdCalculations.Initialize(XElement XConfig)
        {
            Initialize(XConfig);
        }
        void IStdCalculations.Initialize(IStdProfiles objIProfile)
        {
            // Only the profile's default XML is used; the profile object itself is not stored. The
            // private Initialize still builds its geometry from m_nMethodType and reads the
            // Geometry child of that XML.
            Initialize(objIProfile.GetDefaultXMLConfig());
        }

        void IStdCalculations.Initialize(XElement XConfig, IStdProfiles objIProfile)
        {
        }
        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            return null;
        }

        MeasurementSeries IStdCalculations.QCalculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            // Delegates to the private QCalculation with the same arguments, so the same guards
            // and exceptions apply.
            return QCalculation(objTimeRange, cSeriesArgs, nMSDSid);
        }
        double IStdCalculations.Calculation(double fHValue, double fVValue)
        {
            return 0;
        }

        void IStdCalculations.Dispose()
        {
            // Delegates to BaseDispose, which releases only the geometry.
            BaseDispose();
        }

        XElement IStdCalculations.GetDefaultXML()
        {
            XElement xCfg = null;
            // The Type attribute carries the method name. The default XML of a fresh geometry for
            // this method type is appended as a child, so Initialize can find it only if that
            // element is named Geometry. m_IGeometry is not touched here, and the same six-method
            // precondition as Initialize applies.
            xCfg = DefaultBaseXMLConfig(m_nMethodType);
            if (xCfg != null)
            {
                XElement xGeom = null;
                IStdProfiles objGeometry;
                objGeometry = GetGeometryClassObject(GetDefaultGeometryOfMethod(m_nMethodType));
                xGeom = objGeometry.GetDefaultXMLConfig();
                xCfg.Add(xGeom);
            }
            return xCfg;
        }
        bool IStdCalculations.IsConfigured
        {
            get 
            {
                return m_bConfigured;
            }
        }

        CalcMethods IStdCalculations.MethodType
        {
            get 
            {
                return m_nMethodType;
            }
        }

        TimeRange IStdCalculations.ActiveTimeRange
        {
            get 
            {
                // Returns the same field as the public TimeRange property.
                return m_objTimeRange;
            }
        }

        #endregion
    }

    #endregion
}
