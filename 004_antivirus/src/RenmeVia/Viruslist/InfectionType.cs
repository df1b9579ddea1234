namespace RenmeVia.Viruslist
{
	/// <summary>
	/// This is the type of the infection.
	/// </summary>
	public enum InfectionType
	{
		/// <summary>
		/// This is the normal state.
		/// </summary>
		Unknown,
		/// <summary>
		/// This is a potentially unwanted application.
		/// </summary>
		PUA,
		/// <summary>
		/// This is a virus.
		/// </summary>
		Virus,
	}
}
