namespace renmevia
{
	/// <summary>
	/// The editions (APPTYPE of the service), as in CGlobals.
	/// </summary>
	public enum vuApptype
	{
		apptype_vu = CGlobals.APPTYPE_VU,
		apptype_msav = CGlobals.APPTYPE_MSAV,
		apptype_simav = CGlobals.APPTYPE_SIMAV,
		apptype_vimav = CGlobals.APPTYPE_VIMAV,
		apptype_fl1av = CGlobals.APPTYPE_FL1AV,
		apptype_welletor = CGlobals.APPTYPE_WELLETOR
	}
}
