/*
 * Models an ATV profile as a dimensionless table scaled by a radius. Setting ATVType loads the
 * table rows into m_cfTuples keyed by relative height, and Radius sets the maximum height to the
 * radius times the top table height. The area, perimeter and width overrides look up the relative
 * level in that table and scale the result back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utils;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Egg and other ATV profiles of a radius, from the ATV table of their type (rows Height, Area, Perimeter and
    /// Width of the profile of radius 1; a type without a table uses the Standard table, the egg profile 2:3).
    /// </summary>
    public class G_ATVProfile_NF : G_Schema_NF, IStdProfiles
    {
        private double m_fRadius;
        private ATVTableTypes m_nATVType;

        public G_ATVProfile_NF(ATVTableTypes nATVType)
        {
            m_nType = Geometries.G_ATVProfile_NF;
            ATVType = nATVType;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_ATVProfile_NF(ATVTableTypes.Standard).GetDefaultXMLConfig();
        }

        protected override void Parameters()
        {
            // In Read mode the type is parsed first, so the table is loaded before Radius is
            // assigned below; an unknown type name makes Enum.Parse throw.
            if (m_nParamMode == ParamMode.Read)
                ATVType = (ATVTableTypes)Enum.Parse(typeof(ATVTableTypes), GetStringXMLProperty(m_xParams, "ATVType"));
            else if (m_xParams != null)
                AddXmlStringProperty(m_xParams, "ATVType", m_nATVType.ToString());
            Radius = Param(CalcControlNames.Radius, ResPropLabels.baRadius, ResPropLabels.baUnitM, m_fRadius, 0.5);
            Decline = Param(CalcControlNames.Decline, ResPropLabels.baDecline, ResPropLabels.baUnitPromille, Decline, 0.005);
            Roughness = Param(CalcControlNames.AbsRoughness, ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, Roughness, 0.0015);
        }

        /// <summary>
        /// Area scales with the square of the radius and lengths with the radius: for radius 0.5
        /// and level 0.3 the table is read at 0.6, and its area value is multiplied by 0.25.
        /// </summary>
        protected override double CArea(double fLevel) { return Interpolate(fLevel / m_fRadius, 0) * m_fRadius * m_fRadius; }
        protected override double CPerimeter(double fLevel) { return Interpolate(fLevel / m_fRadius, 1) * m_fRadius; }
        protected override double CWidth(double fLevel) { return Interpolate(fLevel / m_fRadius, 2) * m_fRadius; }

        /// <summary>
        /// Type of the ATV table; setting it reads the table.
        /// </summary>
        public ATVTableTypes ATVType
        {
            get { return m_nATVType; }
            set
            {
                m_nATVType = value;
                m_cfTuples = new SortedList<double, double[]>();
                DataTable objTable = ValdeFenAPI.GlobalAPI.GetATVTable(value);
                // A type whose table has no rows uses the Standard table; rows with the same
                // Height overwrite each other.
                if (objTable.Rows.Count == 0)
                    objTable = ValdeFenAPI.GlobalAPI.GetATVTable(ATVTableTypes.Standard);
                foreach (DataRow objRow in objTable.Rows)
                    m_cfTuples[(double)objRow["Height"]] = new[] { (double)objRow["Area"], (double)objRow["Perimeter"], (double)objRow["Width"] };
                // Reassigning Radius recomputes the maximum height for the new table; when called
                // from the constructor the radius is still 0, so the maximum height stays 0 until
                // Parameters sets the radius.
                Radius = m_fRadius;
            }
        }

        public double Radius
        {
            get { return m_fRadius; }
            set { m_fRadius = value; m_fMaxHeight = value * (m_cfTuples.Count > 0 ? m_cfTuples.Keys.Last() : 0); }
        }

        public override Image GeometryImage { get { return ResUtils.PelraTo_Pipe; } }
    }
}
