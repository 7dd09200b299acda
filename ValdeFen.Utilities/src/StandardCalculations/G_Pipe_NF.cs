/*
 * Describes a circular pipe cross-section by its radius for the G_Schema_NF base. The base runs
 * Parameters to read, write, default or tabulate radius, decline and roughness. Through its
 * IStdProfiles members, the base calls CArea, CPerimeter and CWidth with a level already limited
 * to 0..HMax by InRange. Setting Radius also sets the maximum height to the diameter, so HMax
 * follows every read of the configuration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.Utils;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Circular pipe of a radius, partly or fully filled (maximum height: the diameter).
    /// </summary>
    public class G_Pipe_NF : G_Schema_NF, IStdProfiles
    {
        protected double m_fRadius;

        public G_Pipe_NF()
        {
            m_nType = Geometries.G_Pipe_NF;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_Pipe_NF().GetDefaultXMLConfig();
        }

        /// <summary>
        /// Standard pipe diameters [m] with their names (DN in mm); the first entry is a custom diameter.
        /// </summary>
        public static SortedList<double, string> GetDefaultDNProfiles()
        {
            SortedList<double, string> cDNProfiles = new SortedList<double, string> { { 0, "Custom" } };
            // Each DN in mm becomes a key in metres (DN 150 → 0.15); the Custom entry at key 0
            // sorts before all of them.
            foreach (int nDN in new[] { 100, 150, 200, 250, 300, 350, 400, 450, 500, 600, 700, 800, 900, 1000, 1200, 1400, 1600, 1800, 2000 })
                cDNProfiles.Add(nDN / 1000.0, "DN" + nDN);
            return cDNProfiles;
        }

        protected override void Parameters()
        {
            Radius = Param(CalcControlNames.Radius, ResPropLabels.baRadius, ResPropLabels.baUnitM, m_fRadius, 0.5);
            Decline = Param(CalcControlNames.Decline, ResPropLabels.baDecline, ResPropLabels.baUnitPromille, Decline, 0.005);
            Roughness = Param(CalcControlNames.AbsRoughness, ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, Roughness, 0.0015);
        }

        /// <summary>
        /// Central angle of the wetted circle segment.
        /// </summary>
        private double Phi(double fLevel) { return 2 * Math.Acos(1 - fLevel / m_fRadius); }

        /// <summary>
        /// Circle segment area r²/2·(φ − sin φ); at level r, φ = π and the area is πr²/2, half the
        /// circle.
        /// </summary>
        protected override double CArea(double fLevel) { return m_fRadius * m_fRadius / 2 * (Phi(fLevel) - Math.Sin(Phi(fLevel))); }
        protected override double CPerimeter(double fLevel) { return m_fRadius * Phi(fLevel); }
        /// <summary>
        /// Chord width at the level: 0 at the bottom and at level 2r, the full diameter 2r at level
        /// r.
        /// </summary>
        protected override double CWidth(double fLevel) { return 2 * Math.Sqrt(fLevel * (2 * m_fRadius - fLevel)); }

        public double Radius { get { return m_fRadius; } set { m_fRadius = value; m_fMaxHeight = 2 * value; } }
        public override Image GeometryImage { get { return ResUtils.PelraTo_Pipe; } }
    }
}
