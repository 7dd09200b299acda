using System;
using System.Drawing;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.Utils;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Venturi flume (DIN 19559): a rectangular feed-in channel narrowed to the contraction width. Area, perimeter
    /// and width are those of the rectangular contraction (throat) at the level.
    /// </summary>
    public class G_VenturiDIN15559_NF : G_Schema_NF, IStdProfiles
    {
        public G_VenturiDIN15559_NF()
        {
            m_nType = Geometries.G_VenturiDIN15559_NF;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_VenturiDIN15559_NF().GetDefaultXMLConfig();
        }

        protected override void Parameters()
        {
            FeedInWidth = Param(CalcControlNames.FeedInWidth, ResPropLabels.baFeedInWidth, ResPropLabels.baUnitM, FeedInWidth, 1);
            ContractionWidth = Param(CalcControlNames.ContractionWidth, ResPropLabels.baContractionWidth, ResPropLabels.baUnitM, ContractionWidth, 0.4);
            m_fMaxHeight = Param(CalcControlNames.MaxHeight, ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, 1);
        }

        /// <summary>
        /// Only the throat enters the geometry, while FeedInWidth is kept but not used here.
        /// Example: width 0.4 m, level 0.5 m gives 0.2 m².
        /// </summary>
        protected override double CArea(double fLevel) { return ContractionWidth * fLevel; }
        /// <summary>
        /// Bottom plus two walls. Example: 0.4 + 2·0.5 = 1.4 m.
        /// </summary>
        protected override double CPerimeter(double fLevel) { return ContractionWidth + 2 * fLevel; }
        /// <summary>
        /// The rectangular throat has the same width at every level.
        /// </summary>
        protected override double CWidth(double fLevel) { return ContractionWidth; }

        /// <summary>
        /// Width of the feed-in channel [m].
        /// </summary>
        public double FeedInWidth { get; set; }

        /// <summary>
        /// Width of the contraction (throat) [m].
        /// </summary>
        public double ContractionWidth { get; set; }

        public override Image GeometryImage { get { return ResUtils.PelraTo_KhafagiVenturi; } }
    }
}
