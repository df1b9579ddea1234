// Stand-in for the service's answers to the antivirus GUI's settings dialog: the default
// configuration (ResetConfig), this machine's running programs (GetProcesses, for process
// exclusions) and the proxy test (CheckProxy), which connects to the given proxy.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using action;
using command;

namespace guardxservice
{
	public partial class Service
	{
		/// <summary>
		/// How long the proxy test waits for the proxy to take the connection.
		/// </summary>
		private static readonly TimeSpan ProxyTimeout = TimeSpan.FromSeconds(5);

		/// <summary>
		/// The configuration becomes the shipped default one (the admin password goes with it).
		/// </summary>
		private void ResetConfig()
		{
			Config.Replace(Config.Defaults());
			Log("guardx", "configuration reset to the defaults");
			Raise(EVENT_ALL);
		}

		/// <summary>
		/// The names of the programs running on this machine, each once, sorted.
		/// </summary>
		private void ListProcesses(ClientAction.Types.Processes answer)
		{
			Process[] processes = Process.GetProcesses();
			foreach (Process process in processes)
			{
				try
				{
					// Kernel threads have no command line: they are no programs.
					if (File.ReadAllText("/proc/" + process.Id + "/cmdline") != "")
					{
						answer.Processes_.Add(process.ProcessName);
					}
				}
				catch (Exception ex) when (ex is InvalidOperationException || ex is IOException || ex is UnauthorizedAccessException)
				{
					// The process ended meanwhile.
				}
				process.Dispose();
			}
			string[] names = answer.Processes_.Where(name => name != "").Distinct().OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray();
			answer.Processes_.Clear();
			answer.Processes_.AddRange(names);
		}

		/// <summary>
		/// Tries the proxy: it must take a TCP connection on its server and port. The system's
		/// default proxy (useDefault) needs no test here: updates then go without one.
		/// </summary>
		private void CheckProxy(CheckProxy proxy)
		{
			if (proxy.UseDefault)
			{
				return;
			}
			string failure = null;
			using (TcpClient client = new TcpClient())
			{
				try
				{
					if (!client.ConnectAsync(proxy.Server, proxy.Port).Wait(ProxyTimeout))
					{
						failure = "no answer from the proxy " + proxy.Server + ":" + proxy.Port;
					}
				}
				catch (Exception ex) when (ex is AggregateException || ex is SocketException || ex is ArgumentException)
				{
					failure = "proxy " + proxy.Server + ":" + proxy.Port + " not reached: " + (ex.InnerException ?? ex).Message;
				}
			}
			if (failure != null)
			{
				Log("guardx", failure);
				throw Failure(new common.errors.Error { Proxy = common.errors.proxy.Proxy.WrongProxyData }, failure);
			}
		}
	}
}
