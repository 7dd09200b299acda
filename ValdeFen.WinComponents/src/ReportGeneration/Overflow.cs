using System;

namespace ValdeFen.WinComponents.ReportGeneration
{
    class Overflow
    {
        DateTime m_objStart = new DateTime();
        DateTime m_objStop = new DateTime();
        double m_fSum = 0;
        int m_nEventCount = 0;

        /// <summary>
        /// Overflow constructor
        /// </summary>
        /// <param name="objStart"></param>
        public Overflow(DateTime objStart)
        {
            m_objStart = objStart;
        }

        /// <summary>
        /// Method using to obtain the sum of each event register
        /// </summary>
        /// <returns></returns>
        private double SumationValue()
        {
            // Stop defaults to DateTime.MinValue, so any later Start gives -1 until Stop is set.
            if (m_objStop < m_objStart) //Check the periods
                return -1;
            else if (m_nEventCount == 1) // if only one event register
                return m_fSum;
            else
                return ((m_fSum / m_nEventCount) * (m_objStop - m_objStart).TotalSeconds);
        }

        /// <summary>
        /// Method using to uptate the overflow value
        /// </summary>
        /// <param name="fNewValue"></param>
        public void UpdateSum(double fNewValue)
        {
            // Replaces the accumulated sum, so SumValue returns this value without scaling by
            // duration.
            m_fSum = fNewValue;
            m_nEventCount = 1;
        }

        /// <summary>
        /// Get or Set method to the Start property
        /// </summary>
        public DateTime Start
        {
            get
            {
                return m_objStart;
            }
            set
            {
                m_objStart = value;
            }
        }

        /// <summary>
        /// Get or Set method to the Stop property
        /// </summary>
        public DateTime Stop
        {
            get
            {
                return m_objStop;
            }
            set
            {
                m_objStop = value;
            }
        }
        
        /// <summary>
        /// Get or Set method to the Sum property
        /// Propiedad para la suma las cantidades del remolino
        /// </summary>
        public double Sum
        {
            get
            {
                return m_fSum;
            }
            set
            {
                // Assigning accumulates: each set adds the value and counts one more event
                // register, so setting Sum to 5 twice leaves Sum 10 and Count 2.
                m_nEventCount++;
                m_fSum += value;
            }
        }

        /// <summary>
        /// Get value to the overflow sum by numbers of event register
        /// </summary>
        public double SumValue
        {
            get
            {
                return SumationValue();
            }
            
        }
        
        /// <summary>
        /// Get value to count to the numbers of the event register.
        /// </summary>
        public int Count
        {
            get { return m_nEventCount; }
        }
    }
}
