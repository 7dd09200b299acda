using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.Utils;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Cross-section of inshore waters measured at points: HDistance (from the left or the right bank) → Depth below
    /// the reference level, Weight. The level counts from the deepest point; the reference level is HMax.
    /// </summary>
    public class G_InshoreWaters_NF : G_Schema_NF, IStdProfiles
    {
        public G_InshoreWaters_NF()
        {
            m_nType = Geometries.G_InshoreWaters_NF;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_InshoreWaters_NF().GetDefaultXMLConfig();
        }

        protected override void Parameters()
        {
            IsReferenceLeft = Param("IsReferenceLeft", IsReferenceLeft, IsReferenceLeft);
            m_fMaxHeight = Param(CalcControlNames.HMax, ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, 0);
            if (Tuples("HDistance", "Depth", "Weight"))
                m_fMaxHeight = m_cfTuples.Count > 0 ? m_cfTuples.Values.Max(v => v[0]) : 0;
        }

        /// <summary>
        /// The points (Index, HDistance, Depth, Weight).
        /// </summary>
        public DataTable GetCollectionTable()
        {
            DataTable dtTable = NewTable("Index", "HDistance", "Depth", "Weight");
            for (int i = 0; i < m_cfTuples.Count; i++)
                dtTable.Rows.Add(i, m_cfTuples.Keys[i], m_cfTuples.Values[i][0], m_cfTuples.Values[i][1]);
            return dtTable;
        }

        /// <summary>
        /// Wetted area (0), wetted bed length (1) or water surface width (2) at a level, summed over the segments between the points.
        /// </summary>
        private double Wetted(double fLevel, int nWhat)
        {
            double fSum = 0;
            // Keys are the HDistances in ascending order, so neighbouring points form the
            // segments.
            for (int i = 1; i < m_cfTuples.Count; i++)
            {
                double fDistance = m_cfTuples.Keys[i] - m_cfTuples.Keys[i - 1];
                // The water depth at a point is the level minus the point's bed height above the
                // deepest point (HMax − Depth). Example: HMax 3, Depth 2, level 1.5 give 0.5.
                double fDepth0 = fLevel - m_fMaxHeight + m_cfTuples.Values[i - 1][0], fDepth1 = fLevel - m_fMaxHeight + m_cfTuples.Values[i][0];
                if (fDepth0 <= 0 && fDepth1 <= 0)
                    continue;
                // t is the wet fraction of a partly dry segment, taken from the straight bed
                // between the points. Example: depths 0.5 and −1.5 give t = 0.25. When both points
                // are wet, t is 1.
                double t = fDepth0 > 0 && fDepth1 > 0 ? 1 : Math.Max(fDepth0, fDepth1) / Math.Abs(fDepth1 - fDepth0);
                // For a partly wet segment, the dry depth clamps to 0, giving a triangle of
                // t·distance·wetdepth/2.
                fSum += nWhat == 0 ? t * fDistance * (Math.Max(fDepth0, 0) + Math.Max(fDepth1, 0)) / 2
                    : t * (nWhat == 1 ? Math.Sqrt(fDistance * fDistance + Math.Pow(fDepth1 - fDepth0, 2)) : fDistance);
            }
            return fSum;
        }

        protected override double CArea(double fLevel) { return Wetted(fLevel, 0); }
        protected override double CPerimeter(double fLevel) { return Wetted(fLevel, 1); }
        protected override double CWidth(double fLevel) { return Wetted(fLevel, 2); }

        /// <summary>
        /// The distances count from the left bank.
        /// </summary>
        public bool IsReferenceLeft { get; set; }

        public override Image GeometryImage { get { return ResUtils.PelraTo_FreeProfilASym; } }
    }
}
