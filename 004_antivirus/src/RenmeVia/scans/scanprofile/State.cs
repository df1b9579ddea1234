namespace RenmeVia.scans.scanprofile
{
	/// <summary>
	/// This are the possible states of the scan.
	/// </summary>
	public enum State
	{
		/// <summary>
		/// The scan is in unknown state.
		/// </summary>
		Unknown,
		/// <summary>
		/// The scan has never been started.
		/// </summary>
		NotRunning,
		/// <summary>
		/// The scan is actually still running.
		/// </summary>
		Running,
		/// <summary>
		/// The scan has been paused by the user.
		/// </summary>
		Paused,
		/// <summary>
		/// The scan has been aborted by the user.
		/// </summary>
		Aborted,
		/// <summary>
		/// This scan has already been finished.
		/// </summary>
		Finished
	}
}
