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
    /// Open trapezoidal channel: bottom width, top width at the channel height, side walls at Angle from the vertical.
    /// </summary>
    public class G_TrapezChannel_NF : G_Schema_NF, IStdProfiles
    {
        public G_TrapezChannel_NF()
        {
            m_nType = Geometries.G_TrapezChannel_NF;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_TrapezChannel_NF().GetDefaultXMLConfig();
        }

        /// <summary>
        /// The order sets the order of the attributes and table rows.
        /// </summary>
        protected override void Parameters()
        {
            TopWidth = Param(CalcControlNames.TopWidth, ResPropLabels.baTopWidth, ResPropLabels.baUnitM, TopWidth, 1.5);
            BottomWidth = Param(CalcControlNames.BottomWidth, ResPropLabels.baBottomWidth, ResPropLabels.baUnitM, BottomWidth, 0.5);
            m_fMaxHeight = Param(CalcControlNames.ChannelHeight, ResPropLabels.baChannelHeight, ResPropLabels.baUnitM, m_fMaxHeight, 0.5);
            // Listed in per mille: 0.005 shows as 5.
            Decline = Param(CalcControlNames.Decline, ResPropLabels.baDecline, ResPropLabels.baUnitPromille, Decline, 0.005);
            // Listed in mm: 0.0015 m shows as 1.5.
            Roughness = Param(CalcControlNames.AbsRoughness, ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, Roughness, 0.0015);
        }

        /// <summary>
        /// Level of the trapezoid's bottom (0: the channel bottom).
        /// </summary>
        protected virtual double Base { get { return 0; } }

        /// <summary>
        /// Widening of the trapezoid per height on each side (narrowing when inverse).
        /// </summary>
        protected virtual double Slope { get { return (TopWidth - BottomWidth) / 2 / (m_fMaxHeight - Base); } }

        /// <summary>
        /// Width at the trapezoid's bottom.
        /// </summary>
        protected virtual double BaseWidth { get { return BottomWidth; } }

        /// <summary>
        /// Example for the widths above: level 0.5 gives 0.5 * (0.5 + 1 * 0.5) = 0.5 m².
        /// </summary>
        protected override double CArea(double fLevel) { double y = Math.Max(fLevel - Base, 0); return y * (BaseWidth + Slope * y); }
        /// <summary>
        /// The bottom always counts, so the perimeter at level 0 is BaseWidth.
        /// </summary>
        protected override double CPerimeter(double fLevel) { return BaseWidth + 2 * Math.Max(fLevel - Base, 0) * Math.Sqrt(1 + Slope * Slope); }
        protected override double CWidth(double fLevel) { return BaseWidth + 2 * Slope * Math.Max(fLevel - Base, 0); }

        public double TopWidth { get; set; }
        public double BottomWidth { get; set; }
        public double ChannelHeight { get { return m_fMaxHeight; } set { m_fMaxHeight = value; } }

        /// <summary>
        /// Angle of the side walls from the vertical [°]; setting it sets the top width.
        /// </summary>
        public double Angle
        {
            // The absolute value keeps the angle positive when the channel narrows. The setter
            // always uses the current BottomWidth and height, so set those first. Example: 45°
            // with bottom 0.5 and height 0.5 gives a top of 1.5.
            get { return Math.Atan(Math.Abs(TopWidth - BottomWidth) / 2 / (m_fMaxHeight - Base)) * 180 / Math.PI; }
            set { TopWidth = BottomWidth + 2 * (m_fMaxHeight - Base) * Math.Tan(value * Math.PI / 180); }
        }

        public override Image GeometryImage { get { return ResUtils.PelraTo_TrapezRectChannel; } }
    }
}
