namespace guardxservice
{
	/// <summary>
	/// Licences: the stand-in holds none, so there is never a full or first licence.
	/// </summary>
	public partial class Service
	{
		[Command("GET_SERIAL")]
		private Reply GetSerial(Request request) => new Reply().Add("IS_FULL", YesNo(false)).Add("IS_FIRST", YesNo(false));
	}
}
