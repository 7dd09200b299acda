/*
 * Holds a single measurement as a double value paired with the DateTime it was taken, both
 * readable and writable through properties.
 */
using System;

namespace ValdeFen.ApplStructure
{
    public class MeasurementValue
    {
        private double m_fValue;
        private DateTime m_objTimeStamp;

        #region constructor
        /// <summary>
        /// Without arguments the value starts at Double.MaxValue rather than zero, and the
        /// timestamp at DateTime.MinValue.
        /// </summary>
        public MeasurementValue()
        {
            m_fValue = Double.MaxValue;
            m_objTimeStamp = DateTime.MinValue;
        }

        /// <summary>
        /// Stores both arguments unchanged, with no range check.
        /// </summary>
        public MeasurementValue(DateTime objTS, double fValue)
        {
            m_objTimeStamp = objTS;
            m_fValue = fValue;
        }

        #endregion constructor

        #region public members
        public DateTime TimeStamp
        {
            get { return m_objTimeStamp; }
            set { m_objTimeStamp = value; }
        }

        public double Value
        {
            get { return m_fValue; }
            set { m_fValue = value; }
        }
        #endregion public members
    }
}
