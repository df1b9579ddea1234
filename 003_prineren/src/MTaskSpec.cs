/*
 * Task descriptor with issuer, string id, numeric unique id, state, two 64-bit stamps and a parent
 * link.
 */
namespace prineren
{
	public class MTaskSpec
	{
		#region declarations and constructors and destructors

		#region fields
		private string issuer;

		public string Issuer
		{
			get { return issuer; }
			set { issuer = value; }
		}
		private string id;

		public string Id
		{
			get { return id; }
			set { id = value; }
		}
		private int uniqueId;

		public int UniqueId
		{
			get { return uniqueId; }
			set { uniqueId = value; }
		}

		private MTaskState state;

		public MTaskState State
		{
			get { return state; }
			set { state = value; }
		}
		private ulong timestamp;

		public ulong Timestamp
		{
			get { return timestamp; }
			set { timestamp = value; }
		}
		private ulong execTimestamp;

		public ulong ExecTimestamp
		{
			get { return execTimestamp; }
			set { execTimestamp = value; }
		}
		/// <summary>
		/// These two are public fields, not properties, so code that inspects only properties, such
		/// as data binding, will not see them.
		/// </summary>
		public int HasParent;
		public int ParentUniqueId;
		#endregion

		#region constructors and destructors
		/// <summary>
		/// Copies the backing fields directly, including HasParent and ParentUniqueId; a null
		/// newTask throws NullReferenceException.
		/// </summary>
		public MTaskSpec(MTaskSpec newTask)
		{
			issuer = newTask.issuer;
			id = newTask.id;
			uniqueId = newTask.uniqueId;
			state = newTask.state;
			timestamp = newTask.timestamp;
			execTimestamp = newTask.execTimestamp;
			HasParent = newTask.HasParent;
			ParentUniqueId = newTask.ParentUniqueId;
		}

		/// <summary>
		/// Leaves strings null, numbers zero and State at its enum's zero value.
		/// </summary>
		public MTaskSpec()
		{
		}

		#endregion constructors and destructors
		#endregion declarations and constructors and destructors
	}
}
