/*
 * Pairs a return value with a message text; the implicit conversion yields Value and throws on a
 * null message object.
 */
namespace prineren;

public class CMReturnMessage
{
	public CMStdReturnValue Value;

	public string Message;

	public CMReturnMessage(CMStdReturnValue val, string msg)
	{
		Value = val;
		Message = msg;
	}

	public CMReturnMessage()
	{
	}

	public static implicit operator CMStdReturnValue(CMReturnMessage message) => message.Value;
}
