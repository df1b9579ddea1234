/*
 * Version bundle: two build numbers and several version and date strings, null or zero until
 * assigned.
 */
using System;

namespace prineren
{
	public class MFullVersionInfo
	{
		public MFullVersionInfo() {
		}
		public UInt32 VdbBuildNumber;
		public UInt32 SdbBuildNumber;
		public string AntiSpamVer;
		public string AutoUpdateVer;
		public string ProductVer;
		public string T3ModuleVer;
		public string Ismx;
		public string VdbDate;
		public string SdbDate;
	}
}
