using System;

namespace RenmeVia.scans.scanprofile

{
	/// <summary>
	/// This structure contains the information about the state of the scan.
	/// </summary>
	public struct ScanDetails
	{
		/// <summary>
		/// Defines the time the scan has been started.
		/// </summary>
		public DateTime started;
		/// <summary>
		/// Defines when the scan has been finished. It remains zero as long the scan has not been finished.
		/// </summary>
		public DateTime finished;
		/// <summary>
		/// Gets the duration of this scan. Returns 0 if this scan has not been started yet.
		/// </summary>
		public int duration;
		/// <summary>
		/// Current path in scanning.
		/// </summary>
		public string currentPath;
		/// <summary>
		/// The current state of the scan.
		/// </summary>
		public State state;
		/// <summary>
		/// The count of infections already found in this scan.
		/// </summary>
		public int infectionsFound;
		/// <summary>
		/// Defines whether the file count is in progress and it cannot be retrieved.
		/// </summary>
		public bool countInProgress;
		/// <summary>
		/// Gets the amount of scanned files.
		/// </summary>
		public int filesScanned;
		/// <summary>
		/// Gets the total amount of files to be scanned. This value can be still changing when counting is in progress. 
		/// </summary>
		public int filesTotal;
	}
}
