using System.Drawing;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.Utils;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Trapezoidal weir: the opening between the crest (StartOverlow) and MaxHeight, bottom width at the crest and
    /// top width at MaxHeight (inverse: the top width at the crest). Area, perimeter and width are those of the
    /// overflowing section above the crest.
    /// </summary>
    public class G_TrapezWeir_NF : G_TrapezChannel_NF, IStdProfiles
    {
        public G_TrapezWeir_NF()
        {
            m_nType = Geometries.G_TrapezWeir_NF;
        }

        /// <summary>
        /// Hides the base static and builds the default config from a new weir instance rather than
        /// from the base class.
        /// </summary>
        public new static XElement DefaultXMLConfig()
        {
            return new G_TrapezWeir_NF().GetDefaultXMLConfig();
        }

        /// <summary>
        /// The defaults give a 0.5 m high opening from the 0.3 m crest up to 0.8 m. It is 0.5 m
        /// wide at the crest and 0.75 m at the top.
        /// </summary>
        protected override void Parameters()
        {
            TopWidth = Param(CalcControlNames.TopWidth, ResPropLabels.baTopWidth, ResPropLabels.baUnitM, TopWidth, 0.75);
            BottomWidth = Param(CalcControlNames.BottomWidth, ResPropLabels.baBottomWidth, ResPropLabels.baUnitM, BottomWidth, 0.5);
            StartOverlow = Param(CalcControlNames.StartOverflow, ResPropLabels.baStartOverflow, ResPropLabels.baUnitM, StartOverlow, 0.3);
            m_fMaxHeight = Param(CalcControlNames.MaxHeight, ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, 0.8);
            IsInverseTrapez = Param("IsInverseTrapez", IsInverseTrapez, false);
        }

        /// <summary>
        /// Levels are measured from the crest, so only the section above StartOverlow counts.
        /// </summary>
        protected override double Base { get { return StartOverlow; } }
        /// <summary>
        /// With IsInverseTrapez, negating the slope makes the sides narrow upward from TopWidth at
        /// the crest.
        /// </summary>
        protected override double Slope { get { return IsInverseTrapez ? -base.Slope : base.Slope; } }
        protected override double BaseWidth { get { return IsInverseTrapez ? TopWidth : BottomWidth; } }

        /// <summary>
        /// Height of the weir crest above the channel bottom [m].
        /// </summary>
        public double StartOverlow { get; set; }

        /// <summary>
        /// The wide side of the opening is at the crest.
        /// </summary>
        public bool IsInverseTrapez { get; set; }

        public override Image GeometryImage { get { return ResUtils.PelraTo_TrapezWeir_SR; } }
    }
}
