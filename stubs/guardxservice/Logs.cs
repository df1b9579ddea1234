using System.Linq;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// The log viewer's logs: a scan profile's log (SL_PROFILE), the update log and the
	/// clean-system log, from the log folder.
	/// </summary>
	public partial class Service
	{
		public const string CleanSystemLog = "cleansystem";

		public static string ScanLog(string profile) => "SL_" + profile.ToUpperInvariant();

		private Reply LogReply(string name)
		{
			string[] lines = ReadLog(name);
			return lines.Length == 0 ? Reply.Error((int)CMStdReturnValue.RV_NO_RESULT, "no log") : new Reply { Body = lines.ToList() };
		}

		[Command("GET_LOGFILE")]
		private Reply GetLogFile(Request request) => LogReply(ScanLog(request.Get("NAME")));

		[Command("GET_UPDATELOG")]
		private Reply GetUpdateLog(Request request) => LogReply(UpdateLog);

		[Command("GET_CLEANSYSTEMLOG")]
		private Reply GetCleanSystemLog(Request request) => LogReply(CleanSystemLog);
	}
}
