/*
 * Pairs a local entry id with a CMEntryStatus; the only constructor requires both, and the
 * properties stay writable afterwards.
 */
using System;

namespace prineren
{
	public class CMKnownVirusRef
	{
		public CMKnownVirusRef(UInt32 LocalId, CMEntryStatus Status)
		{
			localId = LocalId;
			status = Status;
		}

		#region fields
		private uint localId;

		public uint LocalId
		{
			get { return localId; }
			set { localId = value; }
		}
		private CMEntryStatus status;

		public CMEntryStatus Status
		{
			get { return status; }
			set { status = value; }
		}
		#endregion fields
	}
}
