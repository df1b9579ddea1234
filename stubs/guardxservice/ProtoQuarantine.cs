// Stand-in for the service's quarantine answers to the antivirus GUI (the PROTO requests of
// Proto.cs): QuarantineAction done on the infection list with the quarantine of Quarantine.cs,
// SaveInfectedFiles (a zip of the chosen files) and sending files to the virus lab, which the
// service uploads to the lab's address (setting --lab, a lab stand-in on this machine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using action;
using command;
using prineren;
using RenmeVia;

namespace guardxservice
{
	public partial class Service
	{
		/// <summary>
		/// The virus lab's upload address.
		/// </summary>
		public string LabUrl = "http://127.0.0.1:8086/cgi-bin/vu_quarantine.pl";

		private void ProtoQuarantine(QuarantineAction quarantine)
		{
			if (quarantine.Action == QuarantineAction.Types.Action.SendToLab)
			{
				SendToLab(quarantine);
				return;
			}
			// The CMVirusListAction numbers of the same actions.
			int action;
			switch (quarantine.Action)
			{
				case QuarantineAction.Types.Action.Delete: action = (int)CMVirusListAction.VLA_DELETE; break;
				case QuarantineAction.Types.Action.BackupAndDelete: action = (int)CMVirusListAction.VLA_BACKUP_AND_DELETE; break;
				case QuarantineAction.Types.Action.Restore: action = (int)CMVirusListAction.VLA_RESTORE; break;
				case QuarantineAction.Types.Action.Ignore: action = (int)CMVirusListAction.VLA_TMP_IGNORE; break;
				default: throw Failure("unknown quarantine action " + quarantine.Action);
			}
			try
			{
				foreach (Infection infection in Infections.Where(i => quarantine.InfectionIds.Contains((uint)i.Id)))
				{
					Reply failed = DoAction(infection, action);
					if (failed != null)
					{
						throw Failure(failed.Text);
					}
				}
			}
			catch (IOException ex)
			{
				throw Failure(ex.Message);
			}
			finally
			{
				SaveInfections();
				Raise(EVENT_VIRUSLIST);
			}
		}

		/// <summary>
		/// The chosen entries whose file is still there (in its place or in the quarantine).
		/// </summary>
		private List<Infection> StoredInfections(IEnumerable<uint> ids)
		{
			List<Infection> chosen = Infections.Where(i => ids.Contains((uint)i.Id)).ToList();
			if (chosen.Count == 0 || chosen.Any(i => !(File.Exists(i.Path) || File.Exists(i.QuarantinePath))))
			{
				throw Failure("no such file");
			}
			return chosen;
		}

		private void ProtoSaveInfectedFiles(SaveInfectedFiles save)
		{
			byte[] zip = Zip(StoredInfections(save.InfectionIds), (i, data) => { });
			try
			{
				File.WriteAllBytes(save.ZipTargetpath, zip);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
			{
				throw Failure(ex.Message);
			}
		}

		/// <summary>
		/// Uploads the chosen files not sent yet (and the sender's address where given) as a form to
		/// the lab, then marks them sent.
		/// </summary>
		private void SendToLab(QuarantineAction quarantine)
		{
			List<Infection> unsent = StoredInfections(quarantine.InfectionIds).Where(i => !i.Sent).ToList();
			if (unsent.Count == 0)
			{
				throw Failure("All infections have already been sent!");
			}
			MyUpload upload = new MyUpload();
			if (quarantine.LabReportSender?.ReportType == QuarantineAction.Types.LabReportSender.Types.ReportType.EmailAddressProvided)
			{
				upload.AddValue("email", quarantine.LabReportSender.EmailAddress);
			}
			foreach (Infection infection in unsent)
			{
				upload.AddFile("file", File.Exists(infection.QuarantinePath) ? infection.QuarantinePath : infection.Path);
			}
			upload.Finish();
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Headers[HttpRequestHeader.ContentType] = "multipart/form-data; boundary=" + upload.Boundary;
					Log("guardx", "sent to the lab: " + System.Text.Encoding.ASCII.GetString(client.UploadData(LabUrl, "POST", upload.Data)));
				}
			}
			catch (WebException ex)
			{
				Log("guardx", "sending to the lab failed: " + ex.Message);
				throw Failure("sending to the lab failed: " + ex.Message);
			}
			unsent.ForEach(infection => infection.Sent = true);
			SaveInfections();
			Raise(EVENT_VIRUSLIST);
		}
	}
}
