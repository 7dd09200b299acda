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
    /// Rectangular sharp-crested weir (Poleni): crest of EdgeWidth at OverflowHeight above the channel bottom in a
    /// feed-in channel of ChannelWidth (a waste weir spans the channel). Area, perimeter and width are those of the
    /// overflowing section above the crest.
    /// </summary>
    public class G_RectWeir_NF : G_Schema_NF, IStdProfiles
    {
        public G_RectWeir_NF()
        {
            m_nType = Geometries.G_RectWeir_NF;
        }

        /// <summary>
        /// The flag is set before the defaults are written because the bool Param writes the
        /// current flag as its default, so the value ends up in the default configuration.
        /// </summary>
        public static XElement DefaultXMLConfig(bool bIsWasteWeir)
        {
            return new G_RectWeir_NF { IsWasteWeir = bIsWasteWeir }.GetDefaultXMLConfig();
        }

        protected override void Parameters()
        {
            // The order of the Param calls sets the order of the XML attributes and the table
            // rows. In Read mode each call returns the stored value, so the assignments load the
            // configuration.
            m_fMaxHeight = Param(CalcControlNames.MaxHeight, ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, 1);
            EdgeWidth = Param(CalcControlNames.OverflowWidth, ResPropLabels.baOverflowWidth, ResPropLabels.baUnitM, EdgeWidth, 0.5);
            OverflowCoeffcient = Param(CalcControlNames.OverflowCoefficient, ResPropLabels.baOverflowCoeff, ResPropLabels.baUnitNone, OverflowCoeffcient, 0.64);
            OverflowHeight = Param(CalcControlNames.StartOverflow, ResPropLabels.baStartOverflow, ResPropLabels.baUnitM, OverflowHeight, 0.3);
            ChannelWidth = Param(CalcControlNames.ChannelWidth, ResPropLabels.baFeedInWidth, ResPropLabels.baUnitM, ChannelWidth, 1);
            // Bool parameters get no table row, so the flag is never listed in the parameter
            // table.
            IsWasteWeir = Param("IsWasteWeir", IsWasteWeir, IsWasteWeir);
        }

        /// <summary>
        /// At or below the crest the area is 0. With EdgeWidth 0.5, OverflowHeight 0.3 and level
        /// 0.5 it is 0.5 * 0.2 = 0.1 m².
        /// </summary>
        protected override double CArea(double fLevel) { return EdgeWidth * Math.Max(fLevel - OverflowHeight, 0); }
        /// <summary>
        /// At or below the crest the perimeter stays EdgeWidth, so the hydraulic radius there is 0,
        /// not NaN.
        /// </summary>
        protected override double CPerimeter(double fLevel) { return EdgeWidth + 2 * Math.Max(fLevel - OverflowHeight, 0); }
        protected override double CWidth(double fLevel) { return EdgeWidth; }

        /// <summary>
        /// Limits of the weir formula: crest height of 0.3 m at least, crest not wider than the channel,
        /// overflow height between 0.025 ChannelWidth / EdgeWidth and 0.8 m.
        /// </summary>
        public new List<ValidationErrors> ValidateParameter(ValidationParameter nParameter, double fValue)
        {
            List<ValidationErrors> cnErrors = new List<ValidationErrors>();
            if (nParameter == ValidationParameter.Start_Height && fValue < 0.3)
                cnErrors.Add(ValidationErrors.OverflowHText);
            // fValue is not used here: the current EdgeWidth and ChannelWidth are compared
            // whenever either one is validated.
            if ((nParameter == ValidationParameter.Overflow_Width || nParameter == ValidationParameter.Channel_Width) && !IsWasteWeir && EdgeWidth > ChannelWidth)
                cnErrors.Add(ValidationErrors.Only0orW0);
            // Lower limit example: ChannelWidth 1 and EdgeWidth 0.5 need at least 0.05 m above the
            // crest.
            if ((nParameter == ValidationParameter.Level || nParameter == ValidationParameter.CheckValue)
                && (fValue - OverflowHeight < 0.025 * ChannelWidth / EdgeWidth || fValue - OverflowHeight > 0.8))
                cnErrors.Add(ValidationErrors.Inapplicabilities);
            return cnErrors;
        }

        /// <summary>
        /// Width of the weir crest [m].
        /// </summary>
        public double EdgeWidth { get; set; }

        /// <summary>
        /// Overflow coefficient (Poleni).
        /// </summary>
        public double OverflowCoeffcient { get; set; }

        /// <summary>
        /// Height of the crest above the channel bottom [m].
        /// </summary>
        public double OverflowHeight { get; set; }

        /// <summary>
        /// Width of the feed-in channel [m].
        /// </summary>
        public double ChannelWidth { get; set; }

        public bool IsWasteWeir { get; set; }
        public override Image GeometryImage { get { return ResUtils.PelraTo_RectWeir_SR; } }
    }
}
