using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.Common;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    /// <summary>
    /// The common form of the profile geometries: a geometry lists its parameters once in Parameters() and gives
    /// area, wetted perimeter and surface width for a level between 0 and HMax; the XML configuration (default,
    /// current, Initialize), the parameter table, the out-of-range handling and the IStdProfiles members follow here.
    /// </summary>
    public partial class G_Schema_NF : IStdProfiles
    {
        #region Parameters

        /// <summary>
        /// What Param does: read from m_xParams, write the current or the default values into it, or list them in m_dtParams.
        /// </summary>
        protected enum ParamMode { Read, Write, Default, Table }

        /// <summary>
        /// Set by VisitParameters for one pass through Parameters().
        /// </summary>
        protected ParamMode m_nParamMode;
        protected XElement m_xParams;
        private DataTable m_dtParams;

        /// <summary>
        /// Lists the parameters of the geometry by Param calls.
        /// </summary>
        protected virtual void Parameters()
        {
        }

        /// <summary>
        /// Reads, writes or lists one parameter (an attribute of the Geometry element) and returns its value.
        /// Lengths are in m; mm and per mille values are listed times 1000.
        /// </summary>
        protected double Param(string szName, string szTitel, string szUnit, double fValue, double fDefault)
        {
            // In Read mode fValue is ignored and the stored attribute is returned.
            if (m_nParamMode == ParamMode.Read)
                return GetDoubleXMLProperty(m_xParams, szName);
            // Shown values are scaled for mm and per mille units: 0.0015 m is listed as 1.5 and a
            // decline of 0.005 as 5.
            if (m_nParamMode == ParamMode.Table)
                AddNewEntry2ConfigTable(szTitel, szUnit, szUnit == ResPropLabels.baUnitMM || szUnit == ResPropLabels.baUnitPromille ? fValue * 1000 : fValue, m_dtParams);
            else
                AddXmlDoubleProperty(m_xParams, szName, m_nParamMode == ParamMode.Write ? fValue : fDefault);
            return fValue;
        }

        protected double Param(CalcControlNames nName, string szTitel, string szUnit, double fValue, double fDefault)
        {
            return Param(nName.ToString(), szTitel, szUnit, fValue, fDefault);
        }

        protected bool Param(string szName, bool bValue, bool bDefault)
        {
            if (m_nParamMode == ParamMode.Read)
                return GetBoolXMLProperty(m_xParams, szName);
            if (m_nParamMode != ParamMode.Table)
                AddXmlBoolProperty(m_xParams, szName, m_nParamMode == ParamMode.Write ? bValue : bDefault);
            return bValue;
        }

        private XElement VisitParameters(ParamMode nMode, XElement xConfig, DataTable dtTable)
        {
            m_nParamMode = nMode;
            // Accepts either the NF_Schema root or its Geometry element. In Table mode there is no
            // XML, and Param never touches m_xParams there.
            m_xParams = xConfig == null ? null : xConfig.Element("Geometry") ?? xConfig;
            m_dtParams = dtTable;
            Parameters();
            // Returns the whole root, not the Geometry element, so callers get a complete
            // configuration.
            return xConfig;
        }

        #endregion

        #region Value tuples (free profiles, ATV tables)

        /// <summary>
        /// Tuples of a geometry given by values: key (first column) → further columns.
        /// </summary>
        protected SortedList<double, double[]> m_cfTuples = new SortedList<double, double[]>();

        /// <summary>
        /// Reads or writes the tuples (Values element, an Add element each, an attribute per column); true when read.
        /// </summary>
        protected bool Tuples(params string[] szNames)
        {
            // Tuples are not listed in the parameter table.
            if (m_nParamMode == ParamMode.Table)
                return false;
            if (m_nParamMode == ParamMode.Read)
            {
                m_cfTuples = new SortedList<double, double[]>();
                // Keys are kept sorted. A duplicate key keeps the columns of its last Add element,
                // and a missing Values element gives an empty list.
                foreach (XElement xAdd in m_xParams.Elements("Values").Elements("Add"))
                    m_cfTuples[GetDoubleXMLProperty(xAdd, szNames[0])] = szNames.Skip(1).Select(s => GetDoubleXMLProperty(xAdd, s)).ToArray();
                return true;
            }
            XElement xValues = new XElement("Values");
            // Default mode writes an empty Values element.
            if (m_nParamMode == ParamMode.Write)
                foreach (KeyValuePair<double, double[]> objTuple in m_cfTuples)
                    xValues.Add(new XElement("Add", szNames.Select((s, i) => new XAttribute(s, ToMeasurementValueString(i == 0 ? objTuple.Key : objTuple.Value[i - 1])))));
            m_xParams.Add(xValues);
            return false;
        }

        /// <summary>
        /// Empty table with a double column each name.
        /// </summary>
        protected static DataTable NewTable(params string[] szNames)
        {
            DataTable dtTable = new DataTable();
            foreach (string szName in szNames)
                dtTable.Columns.Add(szName, typeof(double));
            return dtTable;
        }

        /// <summary>
        /// Index of the upper tuple of the segment that holds fKey (at least 1).
        /// </summary>
        protected int Segment(double fKey)
        {
            // Starting at 1 and stopping at Count - 1 lets keys outside the table use the first or
            // last segment, which extrapolates linearly. For keys 0, 1, 2: key 1.5 gives 2, key 5
            // gives 2, key -1 gives 1.
            int i = 1;
            while (i < m_cfTuples.Count - 1 && m_cfTuples.Keys[i] < fKey)
                i++;
            return i;
        }

        /// <summary>
        /// Column nColumn at fKey, interpolated linearly between the neighbouring tuples.
        /// </summary>
        protected double Interpolate(double fKey, int nColumn)
        {
            // With one tuple the column is constant; with none the result is 0.
            if (m_cfTuples.Count < 2)
                return m_cfTuples.Count == 0 ? 0 : m_cfTuples.Values[0][nColumn];
            int i = Segment(fKey);
            double fLow = m_cfTuples.Values[i - 1][nColumn], fHigh = m_cfTuples.Values[i][nColumn];
            // The denominator is never 0 because SortedList keys are unique.
            return fLow + (fHigh - fLow) * (fKey - m_cfTuples.Keys[i - 1]) / (m_cfTuples.Keys[i] - m_cfTuples.Keys[i - 1]);
        }

        #endregion

        #region Geometry of a level

        /// <summary>
        /// Wetted area, perimeter and water surface width at a level between 0 and HMax.
        /// </summary>
        protected virtual double CArea(double fLevel) { return GetArea(fLevel); }
        /// <summary>
        /// Unless overridden these end in the NaN area of the base, so a geometry must override at
        /// least CArea.
        /// </summary>
        protected virtual double CPerimeter(double fLevel) { return GetPerimeter(fLevel); }
        protected virtual double CWidth(double fLevel) { return GetWidth(fLevel); }

        /// <summary>
        /// The level limited to 0..HMax; a level above HMax counts in OutOfRange.
        /// </summary>
        protected double InRange(double fLevel)
        {
            // A negative level becomes 0 without counting. Only a level above HMax counts, and so
            // does NaN, which also gives HMax.
            if (fLevel <= m_fMaxHeight)
                return Math.Max(fLevel, 0);
            m_nOutOfRange++;
            return m_fMaxHeight;
        }

        /// <summary>
        /// Interface calls pass through InRange; the C* methods themselves never limit the level.
        /// </summary>
        double IStdProfiles.GetArea(double fHeight) { return CArea(InRange(fHeight)); }
        double IStdProfiles.GetPerimeter(double fHeight) { return CPerimeter(InRange(fHeight)); }
        double IStdProfiles.GetWidth(double fHeight) { return CWidth(InRange(fHeight)); }

        double IStdProfiles.GetHydraulicR(double fHeight)
        {
            // InRange is called once, so an out-of-range request counts once. A zero perimeter
            // gives a radius of 0.
            double fLevel = InRange(fHeight), fPerimeter = CPerimeter(fLevel);
            return fPerimeter != 0 ? CArea(fLevel) / fPerimeter : 0;
        }

        #endregion

        #region IStdProfiles

        /// <summary>
        /// Initializes the geometry from its XML configuration (NF_Schema, the parameters in its Geometry element).
        /// </summary>
        public void Initialize(XElement xConfig)
        {
            // The common part is stored first, then the parameters are read from the same root.
            Initialize(xConfig, m_nType);
            VisitParameters(ParamMode.Read, xConfig, null);
            m_bIsConfigured = true;
        }

        public XElement GetDefaultXMLConfig() { return VisitParameters(ParamMode.Default, DefaultXMLSchema(m_nType), null); }
        public XElement GetCurrentXMLConfig() { return VisitParameters(ParamMode.Write, GetXMLRepresentation(), null); }

        public DataTable GetConfigParameters(double fVelocity)
        {
            DataTable dtTable = DefaultConfigTable();
            VisitParameters(ParamMode.Table, null, dtTable);
            if (!double.IsNaN(fVelocity))
                AddNewEntry2ConfigTable(ResPropLabels.baVelocity, ResPropLabels.baUnitm_s, fVelocity, dtTable);
            return dtTable;
        }

        public void SetValidationRange(double fHMin, double fHMax, double fIncrement, double fVelocity, bool bUseVelocity)
        {
            // Writes into the stored root; without one, a default root with a new ID is created.
            // GetXMLRepresentation copies these attributes into later configurations.
            m_xSchema = m_xSchema ?? DefaultXMLSchema(m_nType);
            AddXmlDoubleProperty(m_xSchema, "HMin", fHMin);
            AddXmlDoubleProperty(m_xSchema, "HMax", fHMax);
            AddXmlDoubleProperty(m_xSchema, "Increment", fIncrement);
            AddXmlDoubleProperty(m_xSchema, "Velocity", fVelocity);
            AddXmlBoolProperty(m_xSchema, "UseVelocity", bUseVelocity);
        }

        public IStdProfiles Copy()
        {
            // The clone shares references with the original. Initialize gives the copy its own
            // root and, for geometries that read tuples, its own tuple list.
            G_Schema_NF objCopy = (G_Schema_NF)MemberwiseClone();
            objCopy.Initialize(GetCurrentXMLConfig());
            return objCopy;
        }

        public double HMax { get { return m_fMaxHeight; } }
        /// <summary>
        /// Settable so callers can reset the count.
        /// </summary>
        public int OutOfRange { get { return m_nOutOfRange; } set { m_nOutOfRange = value; } }
        public virtual Image GeometryImage { get { return null; } }

        public double MaxHeight { get { return m_fMaxHeight; } set { m_fMaxHeight = value; } }

        /// <summary>
        /// Absolute roughness ks [m].
        /// </summary>
        public double AbsRoughness { get { return Roughness; } set { Roughness = value; } }

        #endregion
    }
}
