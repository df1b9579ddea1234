using System;
using System.IO;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// The mail scanning the Outlook add-in asks for: its settings, and the scan of a mail saved
	/// to a file (malware, quarantine, spam level by the antispam rules of the configuration).
	/// </summary>
	public partial class Service
	{
		/// <summary>
		/// The disclaimer positions of the add-in: "" 0 (off), TOP 1, BOTTOM 2.
		/// </summary>
		private int Disclaimer(string path) => Array.IndexOf(new[] { "", "TOP", "BOTTOM" }, Config.Get(path).ToUpperInvariant());

		[Command("GET_MAPISETTINGS")]
		private Reply GetMapiSettings(Request request)
		{
			return new Reply()
				.Add("REALTIME_SCAN", YesNo(Config.GetBool("global/livescanstatus")))
				.Add("MAILSCAN", YesNo(Config.GetBool("global/mailscanstatus")))
				.Add("DISCLAIMER_IN", Math.Max(0, Disclaimer("mapisettings/disclaimerin")))
				.Add("DISCLAIMER_OUT", Math.Max(0, Disclaimer("mapisettings/disclaimerout")))
				.Add("SPAMFIGHTING", YesNo(Config.GetBool("mapisettings/antispam/spamcheck")))
				.Add("SPAMACTION", Array.IndexOf(new[] { "tag", "move" }, Config.Get("mapisettings/antispam/action").ToLowerInvariant()) + 1)
				.Add("USEQUARANTINE", YesNo(Config.GetBool("mapisettings/usequarantine")));
		}

		/// <summary>
		/// The add-in names the temporary file of a mail before it scans it.
		/// </summary>
		[Command("PREPARE_EMAILSCAN")]
		private Reply PrepareEmailScan(Request request)
		{
			Log("guardx", "mail scan file " + request.Arg);
			return new Reply();
		}

		[Command("SCAN_EMAIL")]
		private Reply ScanEmail(Request request)
		{
			string file = request.Arg;
			if (!File.Exists(file))
			{
				return Reply.Error((int)CMStdReturnValue.RV_ERROR_READING_FILE, "cannot read " + file);
			}
			string virus = DetectVirus(file);
			bool quarantined = virus != null && Config.GetBool("mapisettings/usequarantine");
			if (quarantined)
			{
				Infection infection = AddInfection(file, virus, "email");
				infection.State = (int)CMEntryStatus.ENTRYSTATUS_EMAIL;
				infection.QuarantinePath = System.IO.Path.Combine(DataFolder, "quarantine", infection.Id + ".eml");
				Directory.CreateDirectory(System.IO.Path.GetDirectoryName(infection.QuarantinePath));
				File.Copy(file, infection.QuarantinePath, true);
				SaveInfections();
			}
			Log("guardx", "mail \"" + request.Get("SUBJECT") + "\" scanned: " + (virus ?? "clean"));
			return new Reply()
				.Add("MALWARE", YesNo(virus != null))
				.Add("SIGID", virus != null ? EicarSignatureId : 0)
				.Add("SIGNAME", virus ?? "")
				.Add("INQUARANTINE", YesNo(quarantined))
				.Add("SPAMLEVEL", SpamLevel(request, File.ReadAllText(file)));
		}

		/// <summary>
		/// 3 (not checked) when spam checking is off; else the type of the first antispam rule
		/// (mapisettings/antispam/rule_0, rule_1, ... as the main GUI writes them) whose content the
		/// mail's area holds, ignoring case: regular 0, possible 1, spam 2; no rule found: 0. Areas:
		/// sender (the default), recipient, subject, content (the whole mail file).
		/// </summary>
		private int SpamLevel(Request request, string mail)
		{
			if (!Config.GetBool("mapisettings/antispam/spamcheck"))
			{
				return 3;
			}
			for (int i = 0; Config.Get("mapisettings/antispam/rule_" + i + "/type") != ""; i++)
			{
				string rule = "mapisettings/antispam/rule_" + i + "/";
				string area = Config.Get(rule + "area").ToLowerInvariant();
				string text = area == "recipient" ? request.Get("TO") + " " + request.Get("CC") : area == "subject" ? request.Get("SUBJECT") : area == "content" ? mail : request.Get("FROM");
				string content = Config.Get(rule + "content");
				if (content != "" && text.IndexOf(content, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return Math.Max(0, Array.IndexOf(new[] { "regular", "possible", "spam" }, Config.Get(rule + "type").ToLowerInvariant()));
				}
			}
			return 0;
		}
	}
}
