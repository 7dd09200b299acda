using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    //---------------------------------------------------------------------------
    // Flow calculations by velocity and area: Q = A(h) * v, v by Manning-Strickler where none is given
    // (see Q_Schema_NF).
    //---------------------------------------------------------------------------

    /// <summary>
    /// Flow of an egg or ATV profile
    /// </summary>
    public class Q_ATVProfile : Q_Schema_NF
    {
        /// <summary>
        /// The ATV profile uses table type A and reports itself as Egg.
        /// </summary>
        public Q_ATVProfile() : base(CalcMethods.Egg, new G_ATVProfile_NF(ATVTableTypes.A)) { }
    }

    /// <summary>
    /// Flow of a circular pipe
    /// </summary>
    public class Q_Pipe_NF : Q_Schema_NF
    {
        public Q_Pipe_NF() : base(CalcMethods.RoundPipe, new G_Pipe_NF()) { }
    }

    /// <summary>
    /// Flow of a rectangular channel
    /// </summary>
    public class Q_RectChannel_NF : Q_Schema_NF
    {
        public Q_RectChannel_NF() : base(CalcMethods.RectChannel, new G_RectChannel_NF()) { }
    }

    /// <summary>
    /// Flow of a trapezoidal channel
    /// </summary>
    public class Q_TrapezChannel_NF : Q_Schema_NF
    {
        public Q_TrapezChannel_NF() : base(CalcMethods.TrapezoidalChannel, new G_TrapezChannel_NF()) { }
    }

    /// <summary>
    /// Flow of a trapezoidal channel with rectangular top
    /// </summary>
    public class Q_TrapezRectChannel_NF : Q_Schema_NF
    {
        /// <summary>
        /// MethodType reports Default here, as for both partly filled profiles below.
        /// </summary>
        public Q_TrapezRectChannel_NF() : base(CalcMethods.Default, new G_TrapezRectChannel_NF()) { }
    }

    /// <summary>
    /// Flow of a U-profile
    /// </summary>
    public class Q_UProfile_NF : Q_Schema_NF
    {
        public Q_UProfile_NF() : base(CalcMethods.U_Profile, new G_UProfile_NF()) { }
    }

    /// <summary>
    /// Flow of a partly filled pipe; without a velocity, the one measured at the local level is
    /// carried to the level by Manning-Strickler.
    /// </summary>
    public class Q_PipePartlyFilled_NF : Q_Schema_NF
    {
        public Q_PipePartlyFilled_NF() : base(CalcMethods.Default, new G_PipePartlyFilled_NF()) { }

        /// <summary>
        /// Replaces the base velocity with the one measured at the profile's local height, carried
        /// over to fHeight.
        /// </summary>
        protected override double GetVelocity(double fHeight)
        {
            // The cast throws InvalidCastException if m_IGeometry is not a G_PipePartlyFilled_NF.
            G_PipePartlyFilled_NF objProfile = (G_PipePartlyFilled_NF)m_IGeometry;
            return TransferVelocity(fHeight, objProfile.LocalHeight, objProfile.Velocity);
        }
    }

    /// <summary>
    /// Flow of a partly filled rectangular channel; without a velocity, the one measured at the
    /// local level is carried to the level by Manning-Strickler.
    /// </summary>
    public class Q_RectPartlyFilled_NF : Q_Schema_NF
    {
        public Q_RectPartlyFilled_NF() : base(CalcMethods.Default, new G_RectPartlyFilled_NF()) { }

        protected override double GetVelocity(double fHeight)
        {
            // The cast throws InvalidCastException if m_IGeometry is not a G_RectPartlyFilled_NF.
            G_RectPartlyFilled_NF objProfile = (G_RectPartlyFilled_NF)m_IGeometry;
            return TransferVelocity(fHeight, objProfile.LocalHeight, objProfile.Velocity);
        }
    }
}
