using System;
using System.Collections.Generic;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Class using to elaborated the backwater interval
    /// Remolino
    /// </summary>
    class Backwater
    {
        DateTime m_objStart = new DateTime();
        DateTime m_objStop = new DateTime();
        private double h_max = 0;
        
        //Overflows
        List<Overflow> m_cOverflow = new List<Overflow>();

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="objStart"></param>
        public Backwater(DateTime objStart)
        {
            // Stop keeps the default DateTime until it is set.
            m_objStart = objStart;
            m_cOverflow = new List<Overflow>();
        }


        /// <summary>
        /// Method using to calculate the sum of each overflow elaborated
        /// Method that calcula el total de remolinos calculados.
        /// </summary>
        /// <returns></returns>
        private double CalcQuantOverflows()
        {
            double fResult = 0;
            // An empty list gives 0, and a null list assigned through Overflows makes this foreach
            // throw. An overflow whose Stop is before its Start adds -1 to the total.
            foreach (Overflow objOverflow in m_cOverflow)
            {
                fResult += objOverflow.SumValue;
            }
            return fResult;
        }
        /// <summary>
        /// Get or Set method of the Start property
        /// Propiedad de inicio del backwater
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
        /// Propiedad de fin del backwater.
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
        /// Get or Set method to the MaxValue property
        /// Propiedad de valor maximo del backwater
        /// </summary>
        public Double MaxValue
        {
            get { return h_max; }
            // Stored as given; nothing in this class derives it from the overflows.
            set { h_max = value; }
        }
        /// <summary>
        /// Get or Set method to the Overflow property
        /// Propiedad de lista de remolinos
        /// </summary>
        public List<Overflow> Overflows
        {
            get { return m_cOverflow; }
            set { m_cOverflow = value; }
        }
        
        /// <summary>
        /// Get o Set method to the QuantitiesSum property
        /// Propiedad de la suma de cantidades de los remolinos del backwater.
        /// </summary>
        public double QuantitiesSum
        {
            get
            {
                // Recomputed on every read from the current list, so it reflects overflows added
                // or changed after earlier reads.
                return CalcQuantOverflows();
            }
        }
    }
}
