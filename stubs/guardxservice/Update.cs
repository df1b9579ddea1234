using System;

namespace guardxservice
{
	/// <summary>
	/// The update: there is no update server here, so an update records itself: the virus
	/// database version moves on, the last update is now, the update log gets its lines and the
	/// observers hear of the start and the end.
	/// </summary>
	public partial class Service
	{
		public void RunUpdate()
		{
			Raise(EVENT_UPDATE, "update started");
			Log("update", "update started");
			State.Set("update/count", State.GetLong("update/count") + 1);
			State.Set("update/last", DateTime.Now.ToFileTime());
			Log("update", "virus database " + VdbVersion + " up to date");
			Raise(EVENT_VDB);
			Raise(EVENT_UPDATE_FINISHED, "update finished");
		}
	}
}
