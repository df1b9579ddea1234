namespace RenmeVia.Viruslist
{
	/// <summary>
	/// What should we do with this infected object?
	/// </summary>
	public enum InfectionSuggestion
	{
		/// <summary>
		/// The suggestion is unknown.
		/// </summary>
		Unknown,
		/// <summary>
		/// The infected object is already handled correctly.
		/// </summary>
		None,
		/// <summary>
		/// The infected object should be deleted.
		/// </summary>
		Delete,
		/// <summary>
		/// The infection should be backed up.
		/// </summary>
		Backup,
		/// <summary>
		/// The suspicous object should be sent to the lab.
		/// </summary>
		SendToLab,
		/// <summary>
		/// The object should be restored.
		/// </summary>
		Restore
	}
}
