namespace RenmeVia.Viruslist
{
	/// <summary>
	/// This is the state of the infection.
	/// </summary>
	public enum State
	{
		/// <summary>
		/// This is an internal state.
		/// </summary>
		UnknownState,
		/// <summary>
		/// The infected object still exists.
		/// </summary>
		Exists,
		/// <summary>
		/// The infected object has already been deleted.
		/// </summary>
		Deleted,
		/// <summary>
		/// The infected object has been backed up.
		/// </summary>
		BackedUp,
		/// <summary>
		/// The infected object has been ignored.
		/// </summary>
		Ignored,
		/// <summary>
		/// The infected object is missing.
		/// </summary>
		Missing
	}
}
