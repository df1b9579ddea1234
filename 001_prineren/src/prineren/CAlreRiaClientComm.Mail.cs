using System.Collections.Generic;

namespace prineren;

/// <summary>
/// The mail commands of the Outlook add-in, each one request of the line protocol.
/// </summary>
public partial class CAlreRiaClientComm
{
	/// <summary>
	/// The mail settings; a setting the service doesn't name reads as off (0).
	/// </summary>
	public CMReturnMessage GetMAPISettingsCommand(ref bool realtimeScan, ref bool mailScan, ref bool bigCache, ref int progress, ref int changed, ref int disclaimerIn, ref int disclaimerOut, ref bool spamFighting, ref int spamAction, ref bool useQuarantine, ref bool advancedHeuristics)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_MAPISETTINGS", null, lines);
		if (result.Value != CMStdReturnValue.RV_OK)
		{
			return result;
		}
		Dictionary<string, string> t = ToTable(lines);
		realtimeScan = Flag(t, "REALTIME_SCAN");
		mailScan = Flag(t, "MAILSCAN");
		bigCache = Flag(t, "BIG_CACHE");
		progress = (int)Number(t, "PROGRESS");
		changed = (int)Number(t, "CHANGED");
		disclaimerIn = (int)Number(t, "DISCLAIMER_IN");
		disclaimerOut = (int)Number(t, "DISCLAIMER_OUT");
		spamFighting = Flag(t, "SPAMFIGHTING");
		spamAction = (int)Number(t, "SPAMACTION");
		useQuarantine = Flag(t, "USEQUARANTINE");
		advancedHeuristics = Flag(t, "ADVANCED_HEURISTICS");
		return result;
	}

	/// <summary>
	/// Tells the service the temporary file a mail is saved to before it is scanned.
	/// </summary>
	public CMReturnMessage PrepareEmailScanCommand(string file)
	{
		return Request("PREPARE_EMAILSCAN " + file, null, null);
	}

	/// <summary>
	/// Scans a mail saved to a file: malware with its signature, whether the mail went to
	/// quarantine, and the spam level (0 none, 1 possible, 2 spam, 3 not checked).
	/// </summary>
	public CMReturnMessage ScanEmailCommand(string file, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool onDemand, string subject, string from, string to, string cc, ulong date, string store, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool malware, ref uint sigId, ref string sigName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool inQuarantine, ref uint spamLevel)
	{
		List<string> lines = new List<string>();
		string[] body = { "ONDEMAND=" + (onDemand ? "yes" : "no"), "SUBJECT=" + subject, "FROM=" + from, "TO=" + to, "CC=" + cc, "DATE=" + date, "STORE=" + store };
		CMReturnMessage result = Request("SCAN_EMAIL " + file, body, lines);
		if (result.Value != CMStdReturnValue.RV_OK)
		{
			return result;
		}
		Dictionary<string, string> t = ToTable(lines);
		malware = Flag(t, "MALWARE");
		sigId = (uint)Number(t, "SIGID");
		sigName = Value(t, "SIGNAME");
		inQuarantine = Flag(t, "INQUARANTINE");
		spamLevel = (uint)Number(t, "SPAMLEVEL");
		return result;
	}
}
