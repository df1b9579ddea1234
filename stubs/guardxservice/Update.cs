using System;
using System.Threading;

namespace guardxservice
{
	/// <summary>
	/// The update: there is no update server here, so an update records itself a moment after it
	/// was started: the virus database version moves on, the last update is now, the update log
	/// gets its lines and the observers hear of the start and the end.
	/// </summary>
	public partial class Service
	{
		public volatile bool UpdateRunning;

		/// <summary>
		/// Starts an update in the background; false while one is running.
		/// </summary>
		public bool RunUpdate()
		{
			if (UpdateRunning)
			{
				return false;
			}
			UpdateRunning = true;
			Log("update", "update started");
			Raise(EVENT_UPDATE, "update started");
			Thread thread = new Thread(() =>
			{
				Thread.Sleep(1000);
				lock (_lock)
				{
					State.Set("update/count", State.GetLong("update/count") + 1);
					State.Set("update/last", DateTime.Now.ToFileTime());
					Log("update", "virus database " + VdbVersion + " up to date");
					UpdateRunning = false;
				}
				Raise(EVENT_VDB);
				Raise(EVENT_UPDATE_FINISHED, "update finished");
			});
			thread.IsBackground = true;
			thread.Start();
			return true;
		}
	}
}
