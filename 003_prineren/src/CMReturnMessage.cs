/*
 * Couples a standard return value with a message text for callers.
 */
namespace prineren
{
	public class CMReturnMessage
	{
		public CMReturnMessage(CMStdReturnValue val, string msg)
		{
			Value = val;
			Message = msg;
		}

		public CMReturnMessage()
		{
		}

		public CMStdReturnValue Value;
		public string Message;
	}
}
