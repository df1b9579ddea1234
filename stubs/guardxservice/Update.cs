using System;
using System.Threading;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// The virus database update. There is no update server here: an update brings the next
	/// database version (VdbVersion counts updates), records the time and writes the update log,
	/// telling observers each step with the texts the GUIs know. No newer program files exist, so
	/// there is never a binary update to install.
	/// </summary>
	public partial class Service
	{
		public const string UpdateLog = "update";

		public volatile bool UpdateRunning;

		[Command("START_UPDATE")]
		private Reply StartUpdate(Request request)
		{
			return RunUpdate() ? new Reply() : Reply.Error((int)CMStdReturnValue.RV_ERROR_INTERNAL, "update running");
		}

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
			Log(UpdateLog, "Update started");
			Raise(EVENT_UPDATE, "Download-Status: 0%");
			Thread thread = new Thread(() =>
			{
				Thread.Sleep(1000);
				lock (_lock)
				{
					State.Set("update/count", State.GetLong("update/count") + 1);
					State.Set("update/last", DateTime.Now.ToFileTime());
					Log(UpdateLog, "Download beendet");
					Log(UpdateLog, "VDB aktualisiert: " + VdbVersion);
					UpdateRunning = false;
				}
				Raise(EVENT_UPDATE, "Download beendet");
				Raise(EVENT_UPDATE, "VDB aktualisiert");
				Raise(EVENT_VDB);
				Raise(EVENT_UPDATE_FINISHED);
			});
			thread.IsBackground = true;
			thread.Start();
			return true;
		}

		[Command("CHECK_FOR_BINARYINSTALL")]
		private Reply CheckForBinaryInstall(Request request) => Reply.Error((int)CMStdReturnValue.RV_NO_BINARYUPDATE_AVAILABLE, "no binary update available");

		[Command("INSTALL_BINARY")]
		private Reply InstallBinary(Request request) => Reply.Error((int)CMStdReturnValue.RV_NO_BINARYUPDATE_AVAILABLE, "no binary update available");
	}
}
