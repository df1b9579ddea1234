using System.Collections.Generic;

namespace guardxservice
{
	/// <summary>
	/// An entry of the infection (quarantine) list.
	/// </summary>
	public class Infection
	{
		public int Id;

		public string Path;

		public string Virus;

		public bool Exists => System.IO.File.Exists(Path);
	}

	public partial class Service
	{
		public readonly List<Infection> Infections = new List<Infection>();

		public bool ScanRunning;
	}
}
