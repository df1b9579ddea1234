/*
 * Record naming one host, a local entry id and an action type.
 */
using System;

namespace prineren
{
	public class CMAction
	{
		public string Hostname;
		public UInt32 LocalId;
		public CMVirusListAction Type;
    }
}
