/*
 * Describes one detection on a host: where the file was, what matched, its status, a removal hint
 * and a timestamp. Instances are built either field by field through the long constructor or
 * copied from another instance.
 */
namespace prineren
{
	public class CMVirusRef
	{
		/// <summary>
		/// Reads every field from virus without reassigning it, so the ref only forces callers to
		/// pass a variable; a null reference throws NullReferenceException.
		/// </summary>
		public CMVirusRef(ref CMVirusRef virus)
		{
			Hostname = virus.Hostname;
			LocalId = virus.LocalId;
			SigId = virus.SigId;
			Name = virus.Name;
			Filepath = virus.Filepath;
			Filename = virus.Filename;
			FileSize = virus.FileSize;
			RemoverTxt = virus.RemoverTxt;
			Timestamp = virus.Timestamp;
			Status = virus.Status;
			RemoverHint = virus.RemoverHint;
		}

		#region fields
		private string hostname;

		public string Hostname
		{
			get { return hostname; }
			set { hostname = value; }
		}
		private uint localId;

		public uint LocalId
		{
			get { return localId; }
			set { localId = value; }
		}
		private uint sigId;

		public uint SigId
		{
			get { return sigId; }
			set { sigId = value; }
		}
		private string name;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		private string filepath;

		public string Filepath
		{
			get { return filepath; }
			set { filepath = value; }
		}
		private string filename;

		public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}
		private uint fileSize;

		public uint FileSize
		{
			get { return fileSize; }
			set { fileSize = value; }
		}
		private CMEntryStatus status;

		public CMEntryStatus Status
		{
			get { return status; }
			set { status = value; }
		}
		private CMRemoverHint removerHint;

		public CMRemoverHint RemoverHint
		{
			get { return removerHint; }
			set { removerHint = value; }
		}
		private string removerTxt;

		public string RemoverTxt
		{
			get { return removerTxt; }
			set { removerTxt = value; }
		}

		private ulong timestamp;

		public ulong Timestamp
		{
			get { return timestamp; }
			set { timestamp = value; }
		}
		#endregion fields

		#region constructors
		/// <summary>
		/// The string parameters are passed by ref yet only read, so the caller's variables are
		/// unchanged; only variables, not literals, can be passed. Values go straight into the
		/// backing fields, bypassing the property setters.
		/// </summary>
		public CMVirusRef(ref string hostname, uint localId, uint sigId, ref string name, ref string filepath,
			ref string filename, uint fileSize, CMEntryStatus status, CMRemoverHint removerHint, ref string removerTxt, ulong timestamp)
		{
			this.hostname = hostname;
			this.localId = localId;
			this.sigId = sigId;
			this.name = name;
			this.filepath = filepath;
			this.filename = filename;
			this.fileSize = fileSize;
			this.removerTxt = removerTxt;
			this.timestamp = timestamp;
			this.status = status;
			this.removerHint = removerHint;
		}

		/// <summary>
		/// Leaves strings null and numbers zero; status and hint take their enum's zero value.
		/// </summary>
		public CMVirusRef()
		{
		}
		#endregion constructors
	}
}
