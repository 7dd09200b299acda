namespace ValdeFen.WinComponents.MyDataNet
{
	/// <summary>
	/// A conflict found while preparing an import (e.g. a measurement point that exists twice).
	/// </summary>
	public class ImportConflict
	{
		/// <summary>
		/// Each enum has a single member, so Status and SourceType default to Warning and
		/// MeasurementPoint.
		/// </summary>
		public enum ConflictStatus { Warning }
		public enum ConflictSourceType { MeasurementPoint }

		public ImportConflict(ConflictStatus nStatus)
		{
			Status = nStatus;
		}

		/// <summary>
		/// Set only by the constructor.
		/// </summary>
		public ConflictStatus Status { get; private set; }
		public ConflictSourceType SourceType { get; set; }
		/// <summary>Name of the conflicting item.</summary>
		public string Source { get; set; }
		public string MessageLabel { get; set; }
	}
}
