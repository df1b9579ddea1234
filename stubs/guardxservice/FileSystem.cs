using System;
using System.IO;
using System.Linq;

namespace guardxservice
{
	/// <summary>
	/// This machine's file system for the GUIs' remote folder tree: QUERY "" lists the drives,
	/// a folder its folders and files (PATHi, ATTRIBUTEi DIR or FILE). LISTCOUNT is always given,
	/// 0 for a folder that can't be read.
	/// </summary>
	public partial class Service
	{
		[Command("GET_FILESYSTEM")]
		private Reply GetFileSystem(Request request)
		{
			string query = request.Get("QUERY");
			string[] dirs = new string[0], files = new string[0];
			try
			{
				if (query == "")
				{
					dirs = DriveInfo.GetDrives().Select(drive => drive.Name).ToArray();
				}
				else
				{
					dirs = Directory.GetDirectories(query).OrderBy(d => d, StringComparer.OrdinalIgnoreCase).ToArray();
					files = Directory.GetFiles(query).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
				}
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
			{
			}
			Reply reply = new Reply().Add("LISTCOUNT", dirs.Length + files.Length);
			int i = 0;
			foreach (string dir in dirs)
			{
				reply.Add("PATH" + i, dir).Add("ATTRIBUTE" + i++, "DIR");
			}
			foreach (string file in files)
			{
				reply.Add("PATH" + i, file).Add("ATTRIBUTE" + i++, "FILE");
			}
			return reply;
		}
	}
}
