// Stand-in for the antivirus service (a Windows service that can't be had here). It serves the
// service pipe in the line protocol of the project's DESIGN.md and keeps its state in a data
// folder: configuration, logs, scan profiles, infections. Start: guardxservice --data DIR [--pipe NAME]
// [--lab URL] (the virus lab's upload address).
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace guardxservice
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string data = Path.Combine(Environment.CurrentDirectory, "guardx-data");
			string pipe = Environment.GetEnvironmentVariable("GUARDX_PIPE") ?? "guardx";
			string lab = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--data")
				{
					data = args[i + 1];
				}
				else if (args[i] == "--pipe")
				{
					pipe = args[i + 1];
				}
				else if (args[i] == "--lab")
				{
					lab = args[i + 1];
				}
			}
			Service service = new Service(data);
			service.LabUrl = lab ?? service.LabUrl;
			service.StartScheduler();
			Console.WriteLine("guardxservice: pipe " + pipe + ", data " + data);
			Serve(service, pipe);
			return 0;
		}

		/// <summary>
		/// Accepts connections for ever, one thread each; the next instance is made right after a
		/// connection arrives.
		/// </summary>
		public static void Serve(Service service, string pipe)
		{
			while (true)
			{
				NamedPipeServerStream stream = new NamedPipeServerStream(pipe, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte);
				stream.WaitForConnection();
				Thread thread = new Thread(() => new Connection(service, stream).Run());
				thread.IsBackground = true;
				thread.Start();
			}
		}
	}
}
