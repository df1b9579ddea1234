namespace prineren
{
	public class MGlobals
	{
		/// <summary>
		/// Mutable statics: any code may overwrite the defaults 7 and 14.
		/// </summary>
		public static uint VdbValidityPeriod = 7;
		public static uint LicenseExpireWarningDays = 14;
	}
}
