/*
 * Both commands always succeed. A missing peers folder gives an empty body, and processes that
 * exit or can't be read are left out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace guardxservice
{
	/// <summary>
	/// This machine's dial-up connections (the peers of /etc/ppp/peers) and running programs
	/// (processes with a command line: kernel threads have none).
	/// </summary>
	public partial class Service
	{
		public const string DialUpPeers = "/etc/ppp/peers";

		[Command("GET_RASNAMES")]
		private Reply GetRasNames(Request request)
		{
			Reply reply = new Reply();
			if (Directory.Exists(DialUpPeers))
			{
				reply.Body = Directory.GetFiles(DialUpPeers).Select(Path.GetFileName).OrderBy(name => name).ToList();
			}
			return reply;
		}

		[Command("GET_PROCESSES")]
		private Reply GetProcesses(Request request)
		{
			Process[] processes = Process.GetProcesses();
			Reply reply = new Reply { Body = processes.Where(IsProgram).Select(ProcessName).Where(name => name != "").Distinct().OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToList() };
			foreach (Process process in processes)
			{
				process.Dispose();
			}
			return reply;
		}

		private static bool IsProgram(Process process)
		{
			try
			{
				return File.ReadAllText("/proc/" + process.Id + "/cmdline") != "";
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return false;
			}
		}

		private static string ProcessName(Process process)
		{
			try
			{
				return process.ProcessName;
			}
			catch (InvalidOperationException)
			{
				return "";
			}
		}
	}
}
