using System.Data;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Configuration of an examination certificate for its report: calibration state, error threshold, Qmax and
	/// the measured tables (values and their display form)
	/// </summary>
	public class ECConfig
	{
		public UC_ECDataEntry.TableType CalType;
		public PelraToCalcView.ECErrorThreshold ErrorType;
		public double ErrorThreshold;
		public double Qmax;
		/// <summary>
		/// The Vis tables hold the display form of the values before and after calibration.
		/// </summary>
		public DataTable DataAfterCalVis, DataBeforeCalVis, DataAfterCal, DataBeforeCal;
	}
}
