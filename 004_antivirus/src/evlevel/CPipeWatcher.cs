using System;
using System.Threading;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// Follows the service's events on a connection of its own ("OBSERVE": the service writes a
	/// line "EVENT id text" whenever its state changes) and hands them to the main form on its
	/// thread: an update message (STATUSCHANGED_UPDATE) as message 1 with its text, every other
	/// change as message 0. A lost connection is opened again until Stop.
	/// </summary>
	public class CPipeWatcher
	{
		private readonly CMainForm mainform;
		private readonly CPipeClient pipe = new CPipeClient();
		private Thread thread;
		private volatile bool stop;

		public CPipeWatcher(CMainForm mainform)
		{
			this.mainform = mainform;
		}

		public void Start()
		{
			stop = false;
			thread = new Thread(Watch);
			thread.IsBackground = true;
			thread.Name = "CPipeWatcher";
			thread.Start();
		}

		public void Stop()
		{
			stop = true;
			pipe.Close();
			if (thread != null)
				thread.Join(2000);
		}

		private void Watch()
		{
			while (!stop)
			{
				int code = 0;
				string text = "";
				if (pipe.Open(CProgram.strHost, 16385u, 0))
				{
					pipe.WriteCommand("OBSERVE");
					pipe.WriteEndStream();
					if (pipe.ReadReturnValue(ref code, ref text) && code == 100)
					{
						pipe.ReadTextData();
						string line = "";
						while (!stop && pipe.ReadLine(ref line))
						{
							string[] parts = line.Split(new char[] { ' ' }, 3);
							int id;
							if (parts.Length < 2 || parts[0] != "EVENT" || !int.TryParse(parts[1], out id))
								continue;
							Post(id == RenmeVia.Globals.STATUSCHANGED_UPDATE ? 1 : 0, parts.Length > 2 ? parts[2] : "");
						}
					}
					pipe.Close();
				}
				for (int i = 0; i < 20 && !stop; i++)
					Thread.Sleep(100);
			}
		}

		private void Post(int messageid, string text)
		{
			try
			{
				if (mainform.IsHandleCreated && !mainform.IsDisposed)
					mainform.BeginInvoke(mainform.m_DelegatePipeWatcherThread, messageid, text);
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
