using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// An entry of the infection (quarantine) list. State and Hint take the numbers of prineren's
	/// CMEntryStatus and CMRemoverHint.
	/// </summary>
	public class Infection
	{
		public int Id;

		public string Path;

		public string Virus;

		public long Time;

		public int State;

		public int Hint = (int)CMRemoverHint.TIPTYPE_BACKUP_AND_DELETE;

		public string Profile = "";

		public string QuarantinePath = "";

		public bool Sent;

		public bool Exists => File.Exists(Path);

		public string ToLine() => string.Join("\t", Id, Path, Virus, Time, State, Hint, Profile, QuarantinePath, Sent ? 1 : 0);

		public static Infection FromLine(string line)
		{
			string[] f = line.Split('\t');
			return new Infection { Id = int.Parse(f[0]), Path = f[1], Virus = f[2], Time = long.Parse(f[3]), State = int.Parse(f[4]), Hint = int.Parse(f[5]), Profile = f[6], QuarantinePath = f[7], Sent = f[8] == "1" };
		}
	}

	/// <summary>
	/// Finding infections: a file holding the EICAR test string is infected. The list is kept in
	/// infections.txt of the data folder.
	/// </summary>
	public partial class Service
	{
		/// <summary>
		/// The EICAR test string, kept in two halves so that no file of the project holds it whole.
		/// </summary>
		private static readonly byte[] Eicar = Encoding.ASCII.GetBytes("X5O!P%@AP[4\\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");

		public const string EicarName = "EICAR-Test-File";

		public const uint EicarSignatureId = 0x44d88612;

		private List<Infection> _infections;

		public bool ScanRunning;

		public List<Infection> Infections
		{
			get
			{
				if (_infections == null)
				{
					string file = System.IO.Path.Combine(DataFolder, "infections.txt");
					_infections = File.Exists(file) ? File.ReadAllLines(file).Where(line => line != "").Select(Infection.FromLine).ToList() : new List<Infection>();
				}
				return _infections;
			}
		}

		public void SaveInfections()
		{
			File.WriteAllLines(System.IO.Path.Combine(DataFolder, "infections.txt"), Infections.Select(infection => infection.ToLine()));
		}

		/// <summary>
		/// The virus a file holds, or null.
		/// </summary>
		public static string DetectVirus(string path)
		{
			try
			{
				return Contains(File.ReadAllBytes(path), Eicar) ? EicarName : null;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return null;
			}
		}

		public static bool Contains(byte[] data, byte[] pattern)
		{
			for (int i = 0; i + pattern.Length <= data.Length; i++)
			{
				int j = 0;
				while (j < pattern.Length && data[i + j] == pattern[j])
				{
					j++;
				}
				if (j == pattern.Length)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Records a found infection (a file already listed and still there keeps its entry).
		/// </summary>
		public Infection AddInfection(string path, string virus, string profile)
		{
			Infection infection = Infections.FirstOrDefault(i => i.Path == path && i.State == (int)CMEntryStatus.ENTRYSTATUS_EXIST);
			if (infection == null)
			{
				infection = new Infection { Id = Infections.Count == 0 ? 1 : Infections.Max(i => i.Id) + 1, Path = path, Virus = virus, Profile = profile };
				Infections.Add(infection);
			}
			infection.Time = DateTime.Now.ToFileTime();
			SaveInfections();
			Raise(EVENT_VIRUSLIST);
			return infection;
		}
	}
}
