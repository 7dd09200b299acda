using System;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    //---------------------------------------------------------------------------
    // Flow calculations from the level alone: weirs and flumes by their discharge law, the free profile by
    // its flow rate table; a velocity is not needed (see Q_Schema_NF).
    //---------------------------------------------------------------------------

    /// <summary>
    /// Rectangular weir (Poleni): Q = 2/3 * mu * b * sqrt(2g) * (h - w)^(3/2), b the overflow
    /// width, w the start of the overflow, mu the overflow coefficient.
    /// </summary>
    public class Q_RectWeir_NF : Q_Schema_NF
    {
        public Q_RectWeir_NF() : base(CalcMethods.RectWeir, new G_RectWeir_NF()) { }

        /// <summary>
        /// A weir with the crest at fHMax, the overflow width fWidth and the overflow coefficient fMu (storm water overflow)
        /// </summary>
        public Q_RectWeir_NF(double fHMax, double fWidth, double fMu) : this()
        {
            // The cast holds because this() always installs a G_RectWeir_NF.
            G_RectWeir_NF objWeir = (G_RectWeir_NF)m_IGeometry;
            objWeir.OverflowHeight = fHMax;
            objWeir.EdgeWidth = fWidth;
            objWeir.OverflowCoeffcient = fMu;
        }

        /// <summary>
        /// Flow rate over the weir at the level fHeight
        /// </summary>
        public double CalcFlowRate(double fHeight)
        {
            // The velocity is passed as NaN; the weir law does not use it.
            return Calculation(fHeight, double.NaN);
        }

        protected override double Calculation(double fHeight, double fVelocity)
        {
            G_RectWeir_NF objWeir = (G_RectWeir_NF)m_IGeometry;
            // The head is the level above OverflowHeight, so below it Poleni gives 0.
            return Poleni(objWeir.OverflowCoeffcient, objWeir.EdgeWidth, fHeight - objWeir.OverflowHeight);
        }
    }

    /// <summary>
    /// V-notch weir (Thomson): Q = 8/15 * mu * tan(alpha/2) * sqrt(2g) * (h - w)^(5/2), mu = 0.59,
    /// alpha the opening angle [°], w the start of the overflow.
    /// </summary>
    public class Q_VWeir_NF : Q_Schema_NF
    {
        public Q_VWeir_NF() : base(CalcMethods.VWeir, new G_VWeir_NF()) { }

        protected override double Calculation(double fHeight, double fVelocity)
        {
            G_VWeir_NF objWeir = (G_VWeir_NF)m_IGeometry;
            // Angle * PI / 360 is the half angle in radians; 90° gives tan(45°) = 1. The
            // coefficient 0.59 is fixed here and not read from the geometry.
            return VNotch(0.59, Math.Tan(objWeir.Angle * Math.PI / 360), fHeight - objWeir.OverflowHeight);
        }
    }

    /// <summary>
    /// Trapezoidal weir (Cipoletti form): the rectangular overflow of the crest width b plus the
    /// triangular one of the sides, m their widening per height (negative for an inverse trapezoid):
    /// Q = 2/3 * 0.63 * b * sqrt(2g) * h^(3/2) + 8/15 * 0.59 * m * sqrt(2g) * h^(5/2), h above the crest.
    /// </summary>
    public class Q_TrapezWeir_NF : Q_Schema_NF
    {
        public Q_TrapezWeir_NF() : base(CalcMethods.TrapezoidalWeir, new G_TrapezWeir_NF()) { }

        protected override double Calculation(double fHeight, double fVelocity)
        {
            // The crest width is the geometry width at the start of the overflow.
            double fCrest = ((G_TrapezWeir_NF)m_IGeometry).StartOverlow, fWidth = m_IGeometry.GetWidth(fCrest);
            // This is the widening per height of one side: half the width gain between the crest
            // and HMax, divided by that height. Example: 0.5 m at the crest and 1.5 m at HMax 1 m
            // above it give 0.5. HMax must lie above the crest.
            double fSlope = (m_IGeometry.GetWidth(m_IGeometry.HMax) - fWidth) / 2 / (m_IGeometry.HMax - fCrest);
            // Both terms use the head above the crest and are 0 below it. A negative slope makes
            // the triangular part reduce the flow.
            return Poleni(0.63, fWidth, fHeight - fCrest) + VNotch(0.59, fSlope, fHeight - fCrest);
        }
    }

    /// <summary>
    /// Discharge slot of width b and height a at the bottom: overflow through the slot (Poleni)
    /// up to its top, orifice flow above: Q = 2/3 * mu * b * sqrt(2g) * (h^(3/2) - (h - a)^(3/2)),
    /// mu the overflow value of the slot border.
    /// </summary>
    public class Q_DischargeSlash_NF : Q_Schema_NF
    {
        public Q_DischargeSlash_NF() : base(CalcMethods.M_DischargeSlashQ, new G_DischargeSlash_NF()) { }

        protected override double Calculation(double fHeight, double fVelocity)
        {
            G_DischargeSlash_NF objSlash = (G_DischargeSlash_NF)m_IGeometry;
            // Below the slot top the second head is negative and clamped to 0, leaving plain
            // overflow. Above it the difference is the flow through the opening. Example: a 0.1 m,
            // h 0.3 m uses the heads 0.3 and 0.2.
            return Poleni(objSlash.OverflowValueSlashBorder, objSlash.SlashWidth, fHeight)
                - Poleni(objSlash.OverflowValueSlashBorder, objSlash.SlashWidth, fHeight - objSlash.SlashHeight);
        }
    }

    /// <summary>
    /// Venturi flume after DIN 19559: critical flow in the contraction b, with the energy head of
    /// the approach flow in the feed-in width B: Q = (2/3)^(3/2) * sqrt(g) * b * H^(3/2) (Poleni with
    /// mu = 1/sqrt(3)), H = h + v²/2g, v = Q / (B * h), solved by iteration.
    /// </summary>
    public class Q_VenturiDIN15559_NF : Q_Schema_NF
    {
        public Q_VenturiDIN15559_NF() : base(CalcMethods.Default, new G_VenturiDIN15559_NF()) { }

        protected override double Calculation(double fHeight, double fVelocity)
        {
            G_VenturiDIN15559_NF objFlume = (G_VenturiDIN15559_NF)m_IGeometry;
            // A level at or below 0 returns 0, which also avoids dividing by B * h in the approach
            // velocity.
            if (fHeight <= 0) return 0;
            double fQ = 0;
            // Fixed-point iteration starting from Q = 0. The first pass gives pure critical flow
            // on h, and each later pass adds the velocity head v²/2g with v = Q / (B * h). All
            // twenty passes run, with no convergence test.
            for (int i = 0; i < 20; i++)
                fQ = Poleni(1 / Math.Sqrt(3), objFlume.ContractionWidth, fHeight + Math.Pow(fQ / (objFlume.FeedInWidth * fHeight) / cfSqrt2g, 2));
            return fQ;
        }
    }

    /// <summary>
    /// Venturi flume after Khafagi: Q = 1.744 * b * h^(3/2) + 0.091 * h^(5/2), b the contraction width.
    /// </summary>
    public class Q_VenturiKhafagi_NF : Q_Schema_NF
    {
        public Q_VenturiKhafagi_NF() : base(CalcMethods.Default, new G_VenturiKhafagi_NF()) { }

        protected override double Calculation(double fHeight, double fVelocity)
        {
            // Negative levels count as 0, giving 0 instead of NaN from Math.Pow.
            double fH = Math.Max(fHeight, 0);
            return 1.744 * ((G_VenturiKhafagi_NF)m_IGeometry).ContractionWidth * Math.Pow(fH, 1.5) + 0.091 * Math.Pow(fH, 2.5);
        }
    }

    /// <summary>
    /// Free profile given by its flow rate each height: Q interpolated linearly between the tuples.
    /// </summary>
    public class Q_FreeProfileQ_NF : Q_Schema_NF
    {
        public Q_FreeProfileQ_NF() : base(CalcMethods.FreeProfile_Q, new G_FreeProfileQ_NF()) { }

        protected override double Calculation(double fHeight, double fVelocity)
        {
            // The velocity is ignored, and the flow comes from the geometry's height/flow table.
            return ((G_FreeProfileQ_NF)m_IGeometry).GetFlowrate(fHeight);
        }
    }
}
