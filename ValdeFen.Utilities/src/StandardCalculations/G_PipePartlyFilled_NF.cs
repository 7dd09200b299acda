using ValdeFen.Common;
using System.Xml.Linq;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Partly filled circular pipe with a velocity measured at a local height (the pipe geometry of G_Pipe_NF).
    /// </summary>
    public class G_PipePartlyFilled_NF : G_Pipe_NF, IStdProfiles
    {
        public G_PipePartlyFilled_NF()
        {
            // Set after the G_Pipe_NF constructor has set its own type, so this one stays.
            m_nType = Geometries.G_PipePartlyFilled_NF;
        }

        /// <summary>
        /// Hides G_Pipe_NF.DefaultXMLConfig; because it is static, a call made through the base
        /// type still returns the plain pipe config.
        /// </summary>
        public new static XElement DefaultXMLConfig()
        {
            return new G_PipePartlyFilled_NF().GetDefaultXMLConfig();
        }

        protected override void Parameters()
        {
            // The Radius property is used instead of the field, so the max height follows as the
            // diameter.
            Radius = Param(CalcControlNames.Radius, ResPropLabels.baRadius, ResPropLabels.baUnitM, m_fRadius, 0.5);
            LocalHeight = Param("LocalHeight", ResPropLabels.baLocalLevel, ResPropLabels.baUnitM, LocalHeight, 0.5);
            Velocity = Param("Velocity", ResPropLabels.baLocalVelocity, ResPropLabels.baUnitm_s, Velocity, 1);
            Manning = Param("Manning", ResPropLabels.baM, ResPropLabels.baUnitNone, Manning, 1.3);
            Roughness = Param(CalcControlNames.AbsRoughness, ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, Roughness, 0.001);
        }

        /// <summary>
        /// Height above the bottom where the velocity is measured [m].
        /// </summary>
        public double LocalHeight { get; set; }

        /// <summary>
        /// Velocity measured at the local height [m/s].
        /// </summary>
        public double Velocity { get; set; }

        /// <summary>
        /// Manning roughness coefficient.
        /// </summary>
        public double Manning { get; set; }
    }
}
