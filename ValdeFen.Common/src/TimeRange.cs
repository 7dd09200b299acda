/*
 * Holds a start and a stop moment inside movable outer limits. Start may only be set at or after
 * MinTime, and Stop at or before MaxTime; otherwise an exception with a ResMessages text is
 * thrown. Moving a limit pulls Start or Stop along with it.
 */
using System;

namespace ValdeFen.Common
{
	public class TimeRange
	{
		#region class members

		private DateTime m_objStart;
		private DateTime m_objStop;
		private DateTime m_objMin;
		private DateTime m_objMax;

		#endregion

		#region ctors

		/// <summary>
		/// The default range spans all of DateTime, so any start or stop is accepted.
		/// </summary>
		public TimeRange()
		{
			m_objStart = DateTime.MinValue;
			m_objStop = DateTime.MaxValue;
			m_objMin = DateTime.MinValue;
			m_objMax = DateTime.MaxValue;
		}

		public TimeRange(DateTime start, DateTime stop)
		{
			// The limits equal the initial values, so Start can only move later and Stop only
			// earlier until the limits are widened.
			m_objStart = m_objMin = start;
			m_objStop = m_objMax = stop;

		}

		#endregion

		#region public properties

		public DateTime Start
		{
            get { return m_objStart; }
			
			set
			{
				// Start is checked only against MinTime, not against Stop or MaxTime.
				if (value >= m_objMin)
					m_objStart = value;
				else throw new Exception(ResMessages.erExceededStartBorder);
			}
		}

		public TimeSpan StartTime
		{
			get { return m_objStart.TimeOfDay; }
		}

		public DateTime StartDate
		{
			get { return m_objStart.Date; }
		}

		public DateTime Stop
		{
            get { return m_objStop; }
			
			set
			{
				if (value <= m_objMax)
					m_objStop = value;
				else throw new Exception(ResMessages.erExeededStopBorder);
			}
		}

		public TimeSpan StopTime
		{
			get { return m_objStop.TimeOfDay; }
		}

		public DateTime StopDate
		{
			get { return m_objStop.Date; }
		}

		public DateTime MinTime
		{
			get { return m_objMin; }
			set
			{
				m_objMin = value;

				// Example: with Start at 08:30, setting MinTime to 09:00 moves Start to 09:00,
				// while a later MinTime of 07:00 leaves Start unchanged.
				if(m_objStart < value)
					m_objStart = value;
			}
		}

		public DateTime MaxTime
		{
			get { return m_objMax; }
			set
			{
				m_objMax = value;

				// Stop is clamped in the same way when the upper limit drops below it.
				if (m_objStop > value)
					m_objStop = value;
			}
		}

		#endregion
	}
}
