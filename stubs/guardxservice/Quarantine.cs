using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// Stands in for the service's quarantine: the infection list (GET_VIRUSLIST), the actions on its
	/// entries (VIRUSLIST_ACTION, action numbers of CMVirusListAction, done for real on the files and
	/// the quarantine folder of the data folder), cleaning the list (CLEAN_VIRUSLIST) and handing out
	/// the infected files as a zip (GET_BADFILE).
	/// </summary>
	public partial class Service
	{
		public string QuarantineFolder => System.IO.Path.Combine(DataFolder, "quarantine");

		[Command("GET_VIRUSLIST")]
		private Reply GetViruslist(Request request)
		{
			Reply reply = new Reply().Add("COUNT", Infections.Count);
			for (int i = 0; i < Infections.Count; i++)
			{
				Infection infection = Infections[i];
				reply.Add("ID" + i, infection.Id).Add("PATH" + i, infection.Path).Add("VIRUS" + i, infection.Virus).Add("TIME" + i, infection.Time)
					.Add("STATE" + i, infection.State).Add("HINT" + i, infection.Hint).Add("QUARANTINE" + i, infection.QuarantinePath).Add("SENT" + i, infection.Sent ? 1 : 0);
			}
			return reply;
		}

		[Command("VIRUSLIST_ACTION")]
		private Reply ViruslistAction(Request request)
		{
			List<int> ids = request.Body.Where(line => line.StartsWith("ID=", StringComparison.OrdinalIgnoreCase)).Select(line => int.Parse(line.Substring(3))).ToList();
			int action = int.Parse(request.Get("ACTION"));
			foreach (Infection infection in Infections.Where(i => ids.Contains(i.Id)))
			{
				Reply failed = DoAction(infection, action);
				if (failed != null)
				{
					return failed;
				}
			}
			SaveInfections();
			Raise(EVENT_VIRUSLIST);
			return new Reply();
		}

		/// <summary>
		/// Does a CMVirusListAction on an entry; null when done, else the error reply.
		/// </summary>
		private Reply DoAction(Infection infection, int action)
		{
			switch (action)
			{
				case (int)CMVirusListAction.VLA_DELETE:
					File.Delete(infection.Path);
					infection.State = (int)CMEntryStatus.ENTRYSTATUS_REMOVED_NOBACKUP;
					break;
				case (int)CMVirusListAction.VLA_BACKUP_AND_DELETE:
					Directory.CreateDirectory(QuarantineFolder);
					infection.QuarantinePath = System.IO.Path.Combine(QuarantineFolder, infection.Id + "_" + System.IO.Path.GetFileName(infection.Path));
					File.Move(infection.Path, infection.QuarantinePath);
					infection.State = (int)CMEntryStatus.ENTRYSTATUS_REMOVED;
					break;
				case (int)CMVirusListAction.VLA_RESTORE:
					if (!File.Exists(infection.QuarantinePath))
					{
						return Reply.Error((int)CMStdReturnValue.RV_NO_RESULT, "no backup");
					}
					File.Move(infection.QuarantinePath, infection.Path);
					infection.QuarantinePath = "";
					infection.State = (int)CMEntryStatus.ENTRYSTATUS_EXIST;
					break;
				case (int)CMVirusListAction.VLA_TMP_IGNORE:
					infection.Hint = (int)CMRemoverHint.TIPTYPE_TMP_IGNORE;
					break;
				case (int)CMVirusListAction.VLA_CLEAN_SYSTEM:
					Log(CleanSystemLog, "Clean system: " + infection.Path + " (" + infection.Virus + ")");
					break;
				case (int)CMVirusListAction.VLA_REMOVE:
					byte[] data = File.ReadAllBytes(infection.Path);
					int at = Enumerable.Range(0, data.Length - Eicar.Length + 1).First(k => Contains(data.Skip(k).Take(Eicar.Length).ToArray(), Eicar));
					File.WriteAllBytes(infection.Path, data.Take(at).Concat(data.Skip(at + Eicar.Length)).ToArray());
					infection.State = (int)CMEntryStatus.ENTRYSTATUS_REMOVED_NOBACKUP;
					break;
				default:
					return Reply.Error((int)CMStdReturnValue.RV_NO_RESULT, "unknown action");
			}
			return null;
		}

		/// <summary>
		/// Drops the entries whose file is gone (neither in its place nor in the quarantine).
		/// </summary>
		[Command("CLEAN_VIRUSLIST")]
		private Reply CleanViruslist(Request request)
		{
			Infections.RemoveAll(i => !File.Exists(i.Path) && !File.Exists(i.QuarantinePath));
			SaveInfections();
			Raise(EVENT_VIRUSLIST);
			return new Reply();
		}

		[Command("GET_BADFILE")]
		private Reply GetBadFile(Request request)
		{
			List<Infection> chosen = request.Body.Where(line => line.Trim() != "").Select(line => Infections.FirstOrDefault(i => i.Id.ToString() == line.Trim())).ToList();
			if (chosen.Count == 0 || chosen.Any(i => i == null || !(File.Exists(i.Path) || File.Exists(i.QuarantinePath))))
			{
				return Reply.Error((int)CMStdReturnValue.RV_NO_RESULT, "no such file");
			}
			Reply reply = new Reply();
			reply.File = Zip(chosen, (i, data) =>
			{
				using (MD5 md5 = MD5.Create())
				{
					reply.Add("MD5SUM" + i, BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLowerInvariant());
				}
			});
			return reply;
		}

		/// <summary>
		/// A zip of the entries' files (from the quarantine where backed up); each file's data also
		/// goes to read.
		/// </summary>
		public byte[] Zip(List<Infection> chosen, Action<int, byte[]> read)
		{
			MemoryStream zip = new MemoryStream();
			using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
			{
				for (int i = 0; i < chosen.Count; i++)
				{
					byte[] data = File.ReadAllBytes(File.Exists(chosen[i].QuarantinePath) ? chosen[i].QuarantinePath : chosen[i].Path);
					read(i, data);
					using (Stream entry = archive.CreateEntry(chosen[i].Id + "_" + System.IO.Path.GetFileName(chosen[i].Path)).Open())
					{
						entry.Write(data, 0, data.Length);
					}
				}
			}
			return zip.ToArray();
		}
	}
}
