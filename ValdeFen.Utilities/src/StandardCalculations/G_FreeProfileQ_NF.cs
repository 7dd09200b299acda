/*
 * Models a profile as a sorted list from height to a one-element array that holds the flow rate.
 * Each method that edits the list keeps m_fMaxHeight at the top height, or at 0 when the list is
 * empty, and GetFlowrate interpolates the list at a level.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.Common;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Free profile given by a flow rate each height (Height → Flowrate); it has no cross-section.
    /// </summary>
    public class G_FreeProfileQ_NF : G_Schema_NF, IStdProfiles
    {
        public G_FreeProfileQ_NF()
        {
            m_nType = Geometries.G_FreeProfileQ_NF;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_FreeProfileQ_NF().GetDefaultXMLConfig();
        }

        public static DataTable CreateDefaultQTupleCollection() { return NewTable("Height", "Flowrate"); }

        protected override void Parameters()
        {
            m_fMaxHeight = Param(CalcControlNames.HMax, ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, 0);
            // When tuples are read, the top height replaces the HMax value that was just read.
            if (Tuples("Height", "Flowrate"))
                m_fMaxHeight = m_cfTuples.Count > 0 ? m_cfTuples.Keys.Last() : 0;
        }

        public DataTable GetCollectionTable()
        {
            DataTable dtTable = CreateDefaultQTupleCollection();
            // Rows come out in ascending height, since the list is sorted.
            foreach (KeyValuePair<double, double[]> objTuple in m_cfTuples)
                dtTable.Rows.Add(objTuple.Key, objTuple.Value[0]);
            return dtTable;
        }

        public void AddQ2Profile(double fHeight, double fQ) { AddTuple2Profile(fHeight, fQ); }

        public void AddTuple2Profile(double fHeight, double fQ)
        {
            // An existing height is replaced; with tuples at 0.2 and 0.6, adding 0.4 keeps the
            // maximum height at 0.6, while adding 0.8 raises it to 0.8.
            m_cfTuples[fHeight] = new[] { fQ };
            m_fMaxHeight = m_cfTuples.Keys.Last();
        }

        public void RemoveHeight(double fHeight)
        {
            // Removing a height that is not in the list changes nothing, but the maximum is still
            // recomputed.
            m_cfTuples.Remove(fHeight);
            m_fMaxHeight = m_cfTuples.Count > 0 ? m_cfTuples.Keys.Last() : 0;
        }

        public void ClearProfile()
        {
            m_cfTuples = new SortedList<double, double[]>();
            m_fMaxHeight = 0;
        }

        /// <summary>
        /// Flow rate at a level, interpolated linearly between the tuples (a level above the highest counts in OutOfRange).
        /// </summary>
        public double GetFlowrate(double fLevel) { return Interpolate(InRange(fLevel), 0); }
    }
}
