using System;
using ValdeFen.Utilities.StandardCalculations;

namespace ValdeFen.Utilities
{
    /// <summary>
    /// Hydraulic formulas shared by the geometries and the calculation screens
    /// (Manning-Strickler with the absolute roughness, continuity, Reynolds, Froude).
    /// </summary>
    public static class StandardCalculation
    {
        /// <summary>
        /// Roots of a*x^2 + b*x + c = 0 (NaN when there is no real root; the linear root when a is 0).
        /// </summary>
        public static void SolveQuadratEquation(double a, double b, double c, out double x1, out double x2)
        {
            // Both outputs take the linear root. If b is also 0, the division yields an infinity
            // or NaN.
            if (a == 0) { x1 = x2 = -c / b; return; }
            // A negative discriminant makes Math.Sqrt return NaN, so both roots come out NaN.
            double fRoot = Math.Sqrt(b * b - 4 * a * c);
            x1 = (-b + fRoot) / (2 * a);
            x2 = (-b - fRoot) / (2 * a);
        }

        /// <summary>
        /// Velocity from the wetted area and the flow rate.
        /// </summary>
        public static double GetVelocity(double fArea, double fFlowRate)
        {
            return fFlowRate / fArea;
        }

        /// <summary>
        /// Manning-Strickler velocity v = kSt * R^(2/3) * I^(1/2) at a level, kSt from the absolute roughness.
        /// </summary>
        public static double GetVelocity(double fHeight, double fDecline, double fRoughness, IStdProfiles objProfile)
        {
            return G_Schema_NF.CalcManningValue(fRoughness) * Math.Pow(objProfile.GetHydraulicR(fHeight), 2.0 / 3.0) * Math.Sqrt(fDecline);
        }

        public static double GetFlowrate(double fVelocity, double fArea)
        {
            return fVelocity * fArea;
        }

        public static double GetFlowrate(double fHeight, double fDecline, double fRoughness, IStdProfiles objProfile)
        {
            return GetVelocity(fHeight, fDecline, fRoughness, objProfile) * objProfile.GetArea(fHeight);
        }

        /// <summary>
        /// Slope I at which the flow rate runs at a level: I = (Q / (kSt * A * R^(2/3)))^2.
        /// </summary>
        public static double GetDeclineQ(double fFlowRate, double fRoughness, double fHeight, IStdProfiles objProfile)
        {
            // With slope 1 the square root is 1, so GetFlowrate returns kSt*A*R^(2/3), and
            // squaring Q over it gives I. A level with zero area divides by zero.
            return Math.Pow(fFlowRate / GetFlowrate(fHeight, 1, fRoughness, objProfile), 2);
        }

        /// <summary>
        /// Absolute roughness at which the flow rate runs at a level and slope (kSt = 26 / ks^(1/6)).
        /// </summary>
        public static double GetRoughnessQ(double fHeight, double fDecline, double fFlowRate, IStdProfiles objProfile)
        {
            // At roughness 1, the flow rate divided by CalcManningValue(1) leaves
            // A*R^(2/3)*sqrt(I). 26 times that over Q equals ks^(1/6), hence the sixth power.
            return Math.Pow(26.0 * GetFlowrate(fHeight, fDecline, 1, objProfile) / G_Schema_NF.CalcManningValue(1) / fFlowRate, 6);
        }

        /// <summary>
        /// Reynolds number v * L / nu.
        /// </summary>
        public static double GetReynolds(double fLength, double fVelocity, double fViscosity)
        {
            return fVelocity * fLength / fViscosity;
        }

        /// <summary>
        /// Froude number v / sqrt(g * L).
        /// </summary>
        public static double GetFroude(double fLength, double fVelocity)
        {
            // 9.81 is g in m/s^2, so the length and velocity must be in metres and m/s.
            return fVelocity / Math.Sqrt(9.81 * fLength);
        }
    }
}
