using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.Utils.XMLFunctions;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Base of the profile geometries (G_*_NF): the XML schema every geometry configuration shares
    /// (root NF_Schema with Type, ID, Name, Description and a Geometry element for the parameters),
    /// the parameter tables and the members that follow from the area alone.
    /// </summary>
    public partial class G_Schema_NF
    {
        #region Fields

        protected Guid m_nID;
        protected Geometries m_nType;
        protected bool m_bIsConfigured;
        protected double m_fMaxHeight;
        protected int m_nOutOfRange;

        /// <summary>
        /// Root of the configuration read last (keeps ID, Name and Description).
        /// </summary>
        private XElement m_xSchema;

        #endregion

        #region XML

        /// <summary>
        /// Reads the common part of a configuration of the given geometry type.
        /// </summary>
        public void Initialize(XElement xConfig, Geometries nType)
        {
            m_nType = nType;
            // Only the reference is kept. Its attributes other than Type are copied into later
            // configurations.
            m_xSchema = xConfig;
        }

        /// <summary>
        /// Empty configuration of a geometry type with a new ID.
        /// </summary>
        public static XElement DefaultXMLSchema(Geometries nType)
        {
            XElement xSchema = new XElement(XMLNames.GeometryRootName);
            Config.AddXmlStringProperty(xSchema, XMLNames.TypeName, nType.ToString());
            // Every call creates a new ID, so two default configurations never share one.
            Config.AddXmlStringProperty(xSchema, XMLNames.IDName, Guid.NewGuid().ToString());
            Config.AddXmlStringProperty(xSchema, XMLNames.NameName, string.Empty);
            Config.AddXmlStringProperty(xSchema, "Description", string.Empty);
            xSchema.Add(new XElement("Geometry"));
            return xSchema;
        }

        /// <summary>
        /// Common part of the current configuration, with an empty Geometry element for the parameters.
        /// </summary>
        public XElement GetXMLRepresentation()
        {
            XElement xSchema = DefaultXMLSchema(m_nType);
            if (m_xSchema != null)
                foreach (XAttribute xAttr in m_xSchema.Attributes().Where(a => a.Name != XMLNames.TypeName))
                    xSchema.SetAttributeValue(xAttr.Name, xAttr.Value);
            return xSchema;
        }

        #endregion

        #region Parameter tables

        /// <summary>
        /// Empty parameter table (Titel, Value, Unit).
        /// </summary>
        protected DataTable DefaultConfigTable()
        {
            DataTable dtTable = new DataTable();
            dtTable.Columns.Add("Titel", typeof(string));
            dtTable.Columns.Add("Value", typeof(object));
            dtTable.Columns.Add("Unit", typeof(string));
            return dtTable;
        }

        protected DataTable GetVisRepresentationTable()
        {
            return DefaultConfigTable();
        }

        protected DataTable AddNewEntry2ConfigTable(string szTitel, string szUnit, double fValue, DataTable dtTable)
        {
            dtTable.Rows.Add(szTitel, fValue, szUnit);
            return dtTable;
        }

        #endregion

        #region Calculations

        /// <summary>
        /// Manning-Strickler coefficient kSt [m^(1/3)/s] from the absolute roughness ks [m] (kSt = 26 / ks^(1/6)).
        /// </summary>
        public static double CalcManningValue(double fAbsRoughness)
        {
            // Example: ks = 0.0015 m gives ks^(1/6) ≈ 0.338 and kSt ≈ 77.
            return 26.0 / Math.Pow(fAbsRoughness, 1.0 / 6.0);
        }

        /// <summary>
        /// Wetted area, perimeter and hydraulic radius: not defined (NaN) for geometries without a
        /// cross-section formula (weirs, flumes); the profiles give their own.
        /// </summary>
        public double GetArea(double fHeight) { return double.NaN; }
        /// <summary>
        /// These are the class members, not the interface members, which are implemented explicitly
        /// and limit the level.
        /// </summary>
        public double GetPerimeter(double fHeight) { return double.NaN; }
        public double GetHydraulicR(double fHeight) { return double.NaN; }

        /// <summary>
        /// Level of a wetted area, found by bisection between 0 and HMax.
        /// </summary>
        public double GetHeight(double fArea)
        {
            // Bisection assumes the area never falls as the level rises. After 60 halvings the
            // interval is HMax / 2^60. An area above the area at HMax gives about HMax, and one at
            // or below 0 gives about 0.
            double fLow = 0, fHigh = m_fMaxHeight;
            for (int i = 0; i < 60; i++)
            {
                double fMid = (fLow + fHigh) / 2;
                if (((IStdProfiles)this).GetArea(fMid) < fArea) fLow = fMid; else fHigh = fMid;
            }
            return (fLow + fHigh) / 2;
        }

        /// <summary>
        /// Water surface width at a level (the change of the area with the level).
        /// </summary>
        public double GetWidth(double fHeight)
        {
            // Difference quotient with a step of 1e-4, one-sided at level 0. A level within 1e-4
            // of HMax puts the upper point above HMax, which InRange limits and counts in
            // OutOfRange.
            double fStep = 1e-4, fLow = Math.Max(fHeight - fStep, 0);
            return (((IStdProfiles)this).GetArea(fHeight + fStep) - ((IStdProfiles)this).GetArea(fLow)) / (fHeight + fStep - fLow);
        }

        public DataTable GetVisRepresentation()
        {
            // NaN leaves out the velocity row.
            return ((IStdProfiles)this).GetConfigParameters(double.NaN);
        }

        public List<ValidationErrors> ValidateParameter(ValidationParameter nParameter, double fValue)
        {
            List<ValidationErrors> cnErrors = new List<ValidationErrors>();
            // Only Level is checked here, against HMax.
            if (nParameter == ValidationParameter.Level && fValue > m_fMaxHeight)
                cnErrors.Add(ValidationErrors.MaxHeight);
            return cnErrors;
        }

        public void Dispose()
        {
        }

        #endregion

        #region Properties

        public double Roughness { get; set; }

        public double Decline { get; set; }

        public Geometries GeometryType
        {
            get { return m_nType; }
        }

        #endregion
    }
}
