/*
 * DoDestruction drops the log reference by setting m_log to null.
 */
namespace prineren;

public partial class CMMyFileLog
{
	private unsafe void DoDestruction()
	{
		m_log = null;
	}
}
