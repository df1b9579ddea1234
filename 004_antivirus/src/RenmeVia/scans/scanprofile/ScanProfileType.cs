namespace RenmeVia.scans.scanprofile
{
	/// <summary>
	/// Defines the avaiable profile types.
	/// </summary>
    public enum ScanProfileType
	{
		/// <summary>
		/// This shoud never be the case.
		/// </summary>
		UnknownType,
		/// <summary>
		/// The quick scan.
		/// </summary>
		Quick,
		/// <summary>
		/// The standard scan.
		/// </summary>
		Standard,
		/// <summary>
		/// A full scan.
		/// </summary>
		Full,
		/// <summary>
		/// This scan is used for removable media.
		/// </summary>
		Removable,
		/// <summary>
		/// This scan type is used to quick scan the user's cache directory.
		/// </summary>
		Temporary,
		/// <summary>
		/// This is a user defined scan profile.
		/// </summary>
		UserDefined,
	}
}
