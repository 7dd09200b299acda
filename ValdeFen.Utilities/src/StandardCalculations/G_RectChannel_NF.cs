/*
 * Describes an open rectangular channel for the G_Schema_NF base: Parameters passes width, channel
 * height, decline and roughness through Param, and area, wetted perimeter and surface width follow
 * from the width and a level the base has limited to 0..HMax. The channel height lives in the
 * base's m_fMaxHeight, so it is the HMax that caps every level.
 */
using System.Drawing;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.Utils;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Open rectangular channel of a width and a height.
    /// </summary>
    public class G_RectChannel_NF : G_Schema_NF, IStdProfiles
    {
        public G_RectChannel_NF()
        {
            m_nType = Geometries.G_RectChannel_NF;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_RectChannel_NF().GetDefaultXMLConfig();
        }

        protected override void Parameters()
        {
            ChannelWidth = Param(CalcControlNames.ChannelWidth, ResPropLabels.baChannelWidth, ResPropLabels.baUnitM, ChannelWidth, 1);
            m_fMaxHeight = Param(CalcControlNames.ChannelHeight, ResPropLabels.baChannelHeight, ResPropLabels.baUnitM, m_fMaxHeight, 1);
            Decline = Param(CalcControlNames.Decline, ResPropLabels.baDecline, ResPropLabels.baUnitPromille, Decline, 0.005);
            Roughness = Param(CalcControlNames.AbsRoughness, ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, Roughness, 0.0015);
        }

        protected override double CArea(double fLevel) { return ChannelWidth * fLevel; }
        /// <summary>
        /// Bottom plus both side walls up to the level: width 1 m at level 0.5 m gives 1 + 2·0.5 =
        /// 2 m, with area 0.5 m².
        /// </summary>
        protected override double CPerimeter(double fLevel) { return ChannelWidth + 2 * fLevel; }
        protected override double CWidth(double fLevel) { return ChannelWidth; }

        public double ChannelWidth { get; set; }
        public double ChannelHeight { get { return m_fMaxHeight; } set { m_fMaxHeight = value; } }
        public override Image GeometryImage { get { return ResUtils.PelraTo_RectChannel; } }
    }
}
