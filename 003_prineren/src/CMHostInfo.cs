/*
 * Mutable per-host status record holding flags, a virus count, two 64-bit stamps and an id, with a
 * copy constructor for snapshots.
 */
using System;

namespace prineren
{
	public class CMHostInfo
	{
		/// <summary>
		/// Copies each field; a null hostInfo throws NullReferenceException.
		/// </summary>
		public CMHostInfo(CMHostInfo hostInfo)
		{
			Name = hostInfo.Name;
			IsManaged = hostInfo.IsManaged;
			InheritSettings = hostInfo.InheritSettings;
			IsOnline = hostInfo.IsOnline;
			IsGuarded = hostInfo.IsGuarded;
			VirusCount = hostInfo.VirusCount;
			LastUpdate = hostInfo.LastUpdate;
			LastTouch = hostInfo.LastTouch;
			Id = hostInfo.Id;
		}
		public CMHostInfo()
		{
		}
		public string Name;
		public bool IsManaged;
		public bool InheritSettings;
		public bool IsOnline;
		public bool IsGuarded;
		public UInt32 VirusCount;
		public UInt64 LastUpdate;
		public UInt64 LastTouch;
		public Int32 Id;
	}
}
