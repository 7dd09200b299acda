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
    /// Triangular (V-notch, Thomson) weir: notch of an opening Angle with its vertex at OverflowHeight above the
    /// channel bottom. Area, perimeter and width are those of the overflowing section above the vertex.
    /// </summary>
    public class G_VWeir_NF : G_Schema_NF, IStdProfiles
    {
        public G_VWeir_NF()
        {
            m_nType = Geometries.G_VWeir_NF;
        }

        public static XElement DefaultXMLConfig()
        {
            return new G_VWeir_NF().GetDefaultXMLConfig();
        }

        protected override void Parameters()
        {
            Angle = Param(CalcControlNames.Angle, ResPropLabels.baOpeningAngle, "°", Angle, 90);
            ChannelWidth = Param(CalcControlNames.ChannelWidth, ResPropLabels.baChannelWidth, ResPropLabels.baUnitM, ChannelWidth, 1);
            OverflowHeight = Param(CalcControlNames.StartOverflow, ResPropLabels.baStartOverflow, ResPropLabels.baUnitM, OverflowHeight, 0.3);
            m_fMaxHeight = Param(CalcControlNames.MaxHeight, ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, 0.8);
        }

        /// <summary>
        /// tan of the half opening angle.
        /// </summary>
        private double HalfTan { get { return Math.Tan(Angle * Math.PI / 360); } }

        /// <summary>
        /// Area of the triangle above the vertex, tan(Angle/2)·h², where h = level − OverflowHeight
        /// is clamped at 0 so a level below the vertex gives 0. Example: 90°, vertex 0.3 m, level
        /// 0.5 m gives h = 0.2 and area 1·0.04 = 0.04 m².
        /// </summary>
        protected override double CArea(double fLevel) { return HalfTan * Math.Pow(Math.Max(fLevel - OverflowHeight, 0), 2); }
        /// <summary>
        /// Two notch sides, each h/cos(Angle/2) long. Example: 90°, h = 0.2 gives 2·0.2/0.7071 ≈
        /// 0.566 m.
        /// </summary>
        protected override double CPerimeter(double fLevel) { return 2 * Math.Max(fLevel - OverflowHeight, 0) / Math.Cos(Angle * Math.PI / 360); }
        /// <summary>
        /// Water surface width. Example: 90°, h = 0.2 gives 2·1·0.2 = 0.4 m.
        /// </summary>
        protected override double CWidth(double fLevel) { return 2 * HalfTan * Math.Max(fLevel - OverflowHeight, 0); }

        /// <summary>
        /// Limits of the weir formula: opening angle between 20° and 110°, level between 0.05 m above the vertex and MaxHeight.
        /// </summary>
        public new List<ValidationErrors> ValidateParameter(ValidationParameter nParameter, double fValue)
        {
            // Because the class lists IStdProfiles again, calls through the interface reach this
            // hiding method, while calls through G_Schema_NF do not. An empty list means the value
            // passed.
            List<ValidationErrors> cnErrors = new List<ValidationErrors>();
            if (nParameter == ValidationParameter.Angle && (fValue < 20 || fValue > 110))
                cnErrors.Add(ValidationErrors.Angle);
            // The lower bound follows the vertex. With OverflowHeight 0.3 a level must lie in 0.35
            // to MaxHeight, and both violations report MaxHeight.
            if ((nParameter == ValidationParameter.Level || nParameter == ValidationParameter.CheckValue) && (fValue < 0.05 + OverflowHeight || fValue > m_fMaxHeight))
                cnErrors.Add(ValidationErrors.MaxHeight);
            return cnErrors;
        }

        /// <summary>
        /// Opening angle of the notch [°].
        /// </summary>
        public double Angle { get; set; }

        /// <summary>
        /// Width of the feed-in channel [m].
        /// </summary>
        public double ChannelWidth { get; set; }

        /// <summary>
        /// Height of the notch vertex above the channel bottom [m].
        /// </summary>
        public double OverflowHeight { get; set; }

        public override Image GeometryImage { get { return ResUtils.PelraTo_VWeir_SR; } }
    }
}
