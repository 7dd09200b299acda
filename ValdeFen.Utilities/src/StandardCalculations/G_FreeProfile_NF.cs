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
    /// Free profile given by tuples Height → LeftWidth, RightWidth (distances of the walls from the axis; symmetric:
    /// halves of the width), Area. A profile given by widths gets its areas from them; between the tuples the walls
    /// are straight. A profile given by areas only (widths 0) interpolates the area.
    /// </summary>
    public class G_FreeProfile_NF : G_Schema_NF, IStdProfiles
    {
        public G_FreeProfile_NF(bool bIsSymmetric)
        {
            m_nType = Geometries.G_FreeProfile_NF;
            IsSymmetric = bIsSymmetric;
            ClearProfile();
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_FreeProfile_NF(true).GetDefaultXMLConfig();
        }

        public static DataTable CreateDefaultSymTupleCollection() { return NewTable("Height", "Width", "Area"); }
        public static DataTable CreateDefaultAsymTupleCollection() { return NewTable("Height", "LeftWidth", "RightWidth", "Area"); }

        protected override void Parameters()
        {
            IsSymmetric = Param("IsSymmetric", IsSymmetric, IsSymmetric);
            m_fMaxHeight = Param(CalcControlNames.HMax, ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, 0);
            // Changed recomputes the areas and the max height from the loaded tuples, replacing
            // HMax.
            if (Tuples("Height", "LeftWidth", "RightWidth", "Area"))
                Changed();
        }

        /// <summary>
        /// The tuples (Height, LeftWidth, RightWidth, Area); symmetric: LeftWidth is the whole width.
        /// </summary>
        public DataTable GetCollectionTable(bool bIsSymmetric)
        {
            DataTable dtTable = CreateDefaultAsymTupleCollection();
            foreach (KeyValuePair<double, double[]> objTuple in m_cfTuples)
                dtTable.Rows.Add(objTuple.Key, bIsSymmetric ? Width(objTuple.Value) : objTuple.Value[0], bIsSymmetric ? 0 : objTuple.Value[1], objTuple.Value[2]);
            return dtTable;
        }

        public void AddWidth2Profile(double fHeight, double fLeftWidth, double fRightWidth) { AddTuple2Profile(fHeight, fLeftWidth, fRightWidth, 0); }
        public void AddArea2Profile(double fHeight, double fArea) { AddTuple2Profile(fHeight, 0, 0, fArea); }

        public void AddTuple2Profile(double fHeight, double fLeftWidth, double fRightWidth, double fArea)
        {
            double fWidth = fLeftWidth + fRightWidth;
            // Symmetric profiles split the total evenly, so a whole width passed as left with
            // right 0 works. Example: left 4, right 0 give 2 and 2.
            m_cfTuples[fHeight] = IsSymmetric ? new[] { fWidth / 2, fWidth / 2, fArea } : new[] { fLeftWidth, fRightWidth, fArea };
            Changed();
        }

        public void RemoveHeight(double fHeight)
        {
            m_cfTuples.Remove(fHeight);
            Changed();
        }

        /// <summary>
        /// Leaves the bottom tuple (height 0) only.
        /// </summary>
        public void ClearProfile()
        {
            // Bottom tuple at height 0 with zero widths and area, so the area sum in Changed
            // starts at 0.
            m_cfTuples = new SortedList<double, double[]> { { 0, new double[3] } };
            Changed();
        }

        /// <summary>
        /// Areas from the widths (when the profile has widths) and the maximum height.
        /// </summary>
        private void Changed()
        {
            IList<double> cfHeights = m_cfTuples.Keys;
            IList<double[]> cfValues = m_cfTuples.Values;
            // Area-only profiles (all widths 0) keep their given areas; as soon as any tuple has a
            // width, every area above the bottom is recomputed.
            if (cfValues.Any(v => Width(v) > 0))
                for (int i = 1; i < cfValues.Count; i++)
                    cfValues[i][2] = cfValues[i - 1][2] + (cfHeights[i] - cfHeights[i - 1]) * (Width(cfValues[i - 1]) + Width(cfValues[i])) / 2;
            m_fMaxHeight = cfHeights.Count > 0 ? cfHeights.Last() : 0;
        }

        private static double Width(double[] fValues) { return fValues[0] + fValues[1]; }

        /// <summary>
        /// Interpolated area, corrected for the widths changing linearly in the segment.
        /// </summary>
        protected override double CArea(double fLevel)
        {
            // Fewer than two tuples leave no segment to interpolate in.
            if (m_cfTuples.Count < 2)
                return 0;
            // i and i−1 are used as the upper and lower tuple of the segment, so Segment must
            // return an index of at least 1.
            int i = Segment(fLevel);
            double fLength = m_cfTuples.Keys[i] - m_cfTuples.Keys[i - 1], t = (fLevel - m_cfTuples.Keys[i - 1]) / fLength;
            // With area interpolated linearly and widths varying linearly, the exact area differs
            // by L·(w1−w0)·t(t−1)/2. Example: L=1, widths 2→4, t=0.5: linear 1.5, correction
            // −0.25, exact 1.25.
            return Interpolate(fLevel, 2) + fLength * (Width(m_cfTuples.Values[i]) - Width(m_cfTuples.Values[i - 1])) * t * (t - 1) / 2;
        }

        protected override double CPerimeter(double fLevel)
        {
            // The bottom width counts as wetted bed. Each wall adds its length up to the level.
            // Example: a segment 2 high whose wall moves out 1.5, wetted to 1, gives an offset of
            // 0.75 and a length of 1.25.
            double fPerimeter = m_cfTuples.Count > 0 ? Width(m_cfTuples.Values[0]) : 0;
            // Stops after the first segment whose lower height reaches the level.
            for (int i = 1; i < m_cfTuples.Count && m_cfTuples.Keys[i - 1] < fLevel; i++)
            {
                double fLength = m_cfTuples.Keys[i] - m_cfTuples.Keys[i - 1], fWet = Math.Min(fLevel, m_cfTuples.Keys[i]) - m_cfTuples.Keys[i - 1];
                for (int j = 0; j < 2; j++)
                    fPerimeter += Math.Sqrt(fWet * fWet + Math.Pow(fWet / fLength * (m_cfTuples.Values[i][j] - m_cfTuples.Values[i - 1][j]), 2));
            }
            return fPerimeter;
        }

        protected override double CWidth(double fLevel) { return Interpolate(fLevel, 0) + Interpolate(fLevel, 1); }

        public bool IsSymmetric { get; set; }
        public override Image GeometryImage { get { return IsSymmetric ? ResUtils.PelraTo_FreeProfilSym : ResUtils.PelraTo_FreeProfilASym; } }
    }
}
