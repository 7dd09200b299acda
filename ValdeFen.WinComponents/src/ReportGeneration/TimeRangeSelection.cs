/*
 * Lets the user pick a report time range from six radio modes. Each mode fills the start and stop
 * date and time editors, enables only the editors that mode allows, and records the matching
 * `ReportTimeRanges` value. Edits to the editors are parsed back into the start and stop fields,
 * and the other side is pushed along so that start never ends up after stop. The host sets
 * `WSStart` and `WSStop` before the shift-based modes are used, and reads `ReportStart`,
 * `ReportStop` and `ReportRange` after OK closes the host form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ReportTimeRanges = ValdeFen.Common.Config.ReportTimeRanges;
using static ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.WinComponents.ReportGeneration
{
	public partial class TimeRangeSelection : DevExpress.XtraEditors.XtraUserControl
	{
		public TimeRangeSelection( object objHost )
		{
			// Stays null if the host is not an `XtraForm`; the OK button calls `Close` on it, so
			// the host must be one.
			m_objHost = objHost as DevExpress.XtraEditors.XtraForm;
			InitializeComponent();
			// On a culture change, only the button and the two labels get new text.
			GlobalAPI.Event_UICultureChanged += new ValdeFen.ApplStructure.Delegate_UICultureChanged( GlobalAPI_Event_UICultureChanged );
			rgRange.SelectedIndex = 1;
		}

		private void GlobalAPI_Event_UICultureChanged( object cultureInfo, string szCulture )
		{
			// Looks up the strings under the control's resource base name in this assembly for the
			// given culture.
			System.Resources.ResourceManager r = new System.Resources.ResourceManager( "ValdeFen.WinComponents.ReportGeneration.TimeRangeSelection", typeof( TimeRangeSelection ).Assembly );
			System.Globalization.CultureInfo ci = cultureInfo as System.Globalization.CultureInfo;

			btnOK.Text				= r.GetString( "btnOK.Text", ci );
			laRepStart.Text			= r.GetString( "laRepStart.Text", ci );
			laRepStop.Text			= r.GetString( "laRepStop.Text", ci );

			r.ReleaseAllResources();
		}

		/// <summary>
		/// Starts as `All`, matching the index 1 the constructor selects.
		/// </summary>
		private ReportTimeRanges m_nSelectedTimeRange = ReportTimeRanges.All;

		private void rgRange_SelectedIndexChanged( object sender, EventArgs e )
		{
			DateTime objStart	= m_objWSStart;
			DateTime objStop	= m_objWSStop;

			// Setting `EditValue` raises the editors' change handlers, so each mode also updates
			// the start and stop fields.
			switch( rgRange.SelectedIndex )
			{
				// Workshift: the range is locked to the shift bounds.
				case 0:
					edtRepStartDate.Enabled	= edtRepStartTime.Enabled	=
					edtRepStopDate.Enabled	= edtRepStopTime.Enabled	= false;
					edtRepStartDate.EditValue	= objStart.Date;
					edtRepStartTime.EditValue	= objStart;
					edtRepStopDate.EditValue	= objStop.Date;
					edtRepStopTime.EditValue	= objStop;
					m_nSelectedTimeRange		= ReportTimeRanges.Workshift;
					break;
				// All: the widest `DateTime` range, locked.
				case 1:
					edtRepStartDate.Enabled	= edtRepStartTime.Enabled	=
					edtRepStopDate.Enabled	= edtRepStopTime.Enabled	= false;
					edtRepStartDate.EditValue	= DateTime.MinValue.Date;
					edtRepStartTime.EditValue	= DateTime.MinValue;
					edtRepStopDate.EditValue	= DateTime.MaxValue.Date;
					edtRepStopTime.EditValue	= DateTime.MaxValue;
					m_nSelectedTimeRange	= ReportTimeRanges.All;
					break;
				// Custom: prefilled with the shift bounds, and every editor is editable.
				case 2:
					edtRepStartDate.Enabled	= edtRepStartTime.Enabled	=
					edtRepStopDate.Enabled	= edtRepStopTime.Enabled	= true;
					edtRepStartDate.EditValue	= objStart.Date;
					edtRepStartTime.EditValue	= objStart;
					edtRepStopDate.EditValue	= objStop.Date;
					edtRepStopTime.EditValue	= objStop;
					m_nSelectedTimeRange	= ReportTimeRanges.Custom;
					break;
				// Days: only dates and the start time are editable, and both times are reset to
				// midnight.
				case 3:
					edtRepStartDate.Enabled	= edtRepStopDate.Enabled	=
					edtRepStartTime.Enabled	= true;
					edtRepStopTime.Enabled	= false;
					edtRepStartDate.EditValue	= objStart.Date;
					edtRepStartTime.EditValue	= DateTime.MinValue.Date;
					edtRepStopDate.EditValue	= objStop.Date;
					edtRepStopTime.EditValue	= DateTime.MinValue.Date;
					m_nSelectedTimeRange		= ReportTimeRanges.InDays;
					break;
				// Weeks: the same editor setup as Days, recorded as `InWeeks`.
				case 4:
					edtRepStartDate.Enabled	= edtRepStopDate.Enabled	=
					edtRepStartTime.Enabled	= true;
					edtRepStopTime.Enabled	= false;
					edtRepStartDate.EditValue	= objStart.Date;
					edtRepStartTime.EditValue	= DateTime.MinValue.Date;
					edtRepStopDate.EditValue	= objStop.Date;
					edtRepStopTime.EditValue	= DateTime.MinValue.Date;
					m_nSelectedTimeRange		= ReportTimeRanges.InWeeks;
					break;
				// Months: only the two dates are editable.
				case 5:
					edtRepStartDate.Enabled	= edtRepStopDate.Enabled	= true;
					edtRepStartTime.Enabled	= edtRepStopTime.Enabled	= false;
					edtRepStartDate.EditValue	= objStart.Date;
					edtRepStartTime.EditValue	= DateTime.MinValue.Date;
					edtRepStopDate.EditValue	= objStop.Date;
					edtRepStopTime.EditValue	= DateTime.MinValue.Date;
					m_nSelectedTimeRange		= ReportTimeRanges.InMonths;
					break;
			}
		}

		private void edtRepStartDate_EditValueChanged( object sender, EventArgs e )
		{
			m_objStart = GetStartFromControls();
			// If the new start is after the stop, the stop editors are set to the start. Their
			// handlers then re-read the stop, so the two become equal.
			if( m_objStart > m_objStop )
			{
				edtRepStopDate.EditValue	= m_objStart.Date;
				edtRepStopTime.EditValue	= m_objStart.TimeOfDay;
			}
		}

		private void edtRepStopDate_EditValueChanged( object sender, EventArgs e )
		{
			m_objStop = GetStopFromControls();
			// Mirror of the start rule: a stop before the start drags the start editors back to
			// it.
			if( m_objStop < m_objStart )
			{
				edtRepStartDate.EditValue	= m_objStop.Date;
				edtRepStartTime.EditValue	= m_objStop.TimeOfDay;
			}
		}

		private void edtRepStartTime_EditValueChanged( object sender, EventArgs e )
		{
			m_objStart = GetStartFromControls();
			if( m_objStart > m_objStop )
			{
				edtRepStopDate.EditValue	= m_objStart.Date;
				edtRepStopTime.EditValue	= m_objStart.TimeOfDay;
			}
		}

		private void edtRepStopTime_EditValueChanged( object sender, EventArgs e )
		{
			m_objStop = GetStopFromControls();
			if( m_objStop < m_objStart )
			{
				edtRepStartDate.EditValue	= m_objStop.Date;
				edtRepStartTime.EditValue	= m_objStop.TimeOfDay;
			}
		}

		/// <summary>
		/// Joins the date text and the time text with a space and parses them with the current
		/// culture. If parsing fails, the current time is returned instead.
		/// </summary>
		private DateTime GetStartFromControls()
		{
			DateTime objStart = DateTime.Now;
			try
			{
				objStart	= DateTime.Parse(
					string.Format( "{0} {1}", edtRepStartDate.Text, edtRepStartTime.Text )
					);
			}
			catch( Exception )
			{
			}
			return objStart;
		}

		/// <summary>
		/// Same joining and parsing as the start, using the stop editors.
		/// </summary>
		private DateTime GetStopFromControls()
		{
			DateTime objStop = DateTime.Now;
			try
			{
				objStop	= DateTime.Parse(
					string.Format( "{0} {1}", edtRepStopDate.Text, edtRepStopTime.Text )
					);
			}
			catch( Exception )
			{
			}
			return objStop;
		}

		/// <summary>
		/// Dialog schließen
		/// </summary>
		private void btnOK_Click( object sender, EventArgs e )
		{
			m_objHost.Close();
		}

		#region Properties

		/// <summary>
		/// setzt das Startdatum auf dem Dialog
		/// </summary>
		public void SetStartDate( DateTime objStart )
		{
			edtRepStartDate.EditValue	= objStart.Date;
			edtRepStartTime.EditValue	= objStart.TimeOfDay;

			// The start field is set directly, while `SetStopDate` leaves the stop field to the
			// stop editors' change handlers.
			m_objStart					= objStart;
		}

		/// <summary>
		/// setzt das Stopdatum auf dem Dialog
		/// </summary>
		public void SetStopDate( DateTime objStop )
		{
			edtRepStopDate.EditValue	= objStop.Date;
			edtRepStopTime.EditValue	= objStop.TimeOfDay;
		}

		/// <summary>
		/// Startzeitpunkt der aktuellen Schicht
		/// </summary>
		public DateTime WSStart
		{
			// Used to prefill the Workshift, Custom and day, week and month modes; it stays the
			// default `DateTime` until set.
			get{ return m_objWSStart; }
			set{ m_objWSStart = value; }
		}

		/// <summary>
		/// Endzeitpunkt der aktuellen Schicht
		/// </summary>
		public DateTime WSStop
		{
			get{ return m_objWSStop; }
			set{ m_objWSStop = value; }
		}

		/// <summary>
		/// gibt das gewählte Startdatum zurück
		/// muss aber nicht sein richtig sein, da man ein falsches Datum einstellen kann
		/// </summary>
		public DateTime ReportStart
		{
			get{ return m_objStart; }
			set { m_objStart = value; }
		}

		/// <summary>
		/// gibt das gewählte Stopdatum zurück
		/// muss aber nicht sein richtig sein, da man ein falsches Datum einstellen kann
		/// </summary>
		public DateTime ReportStop
		{
			get{ return m_objStop; }
			set{ m_objStop = value; }
		}

		/// <summary>
		/// gibt das gewählte Reportrangeformat zurück
		/// </summary>
		public ReportTimeRanges ReportRange
		{
			// Read-only; it changes only through the radio selection.
			get{ return m_nSelectedTimeRange; }
		}
		#endregion

		private DateTime m_objWSStart;
		private DateTime m_objWSStop;
		/// <summary>
		/// Current selected range, kept up to date by the editor change handlers and the public
		/// setters.
		/// </summary>
		private DateTime m_objStart;
		private DateTime m_objStop;
		private DevExpress.XtraEditors.XtraForm m_objHost;
	}
}
