/*
 * Implements the client's commands. Each command calls Request with a command word, optional body
 * lines and a list that collects the reply lines, then checks the CMReturnMessage that comes back.
 * ToTable turns the reply's KEY=VALUE lines into a table, and Value, Flag and Number read strings,
 * booleans and unsigned numbers from it, giving empty, false or zero for a missing or unparsable
 * key. Service events raised through ServiceEvent are forwarded as window messages to the handle
 * that SetEventHWND stores, so no event reaches a window until SetEventHWND has been called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using guardxlib;

namespace prineren;

/// <summary>
/// The commands of the client, each one request of the line protocol.
/// </summary>
public partial class CAlreRiaClientComm
{
	public CAlreRiaClientComm(uint apptype)
		: this(apptype, ".")
	{
	}

	public CAlreRiaClientComm(uint apptype, string host)
		: base(apptype, host)
	{
		// A null or empty host falls back to "." as the server name.
		_servername = string.IsNullOrEmpty(host) ? "." : host;
		// From construction on, every service event goes to PostToEventWindow, which drops it
		// until SetEventHWND supplies a window.
		ServiceEvent += PostToEventWindow;
	}

	/// <summary>
	/// WM_CHANGED_EVENT: the message the event window gets for each service event, the event id
	/// in wParam.
	/// </summary>
	public const int WM_CHANGED_EVENT = 0x501;

	/// <summary>
	/// Hands a service event to the window set by SetEventHWND, as a window message of this
	/// process: the window's own message handling runs on its thread (Control.BeginInvoke).
	/// </summary>
	private void PostToEventWindow(int id, string text)
	{
		// The handle is read once, so the lookup, the check and the message all use the same value
		// even if SetEventHWND changes it meanwhile.
		IntPtr hwnd = _hEventWindow;
		// Control.FromHandle gives null for a handle that isn't a control of this process, so a
		// zero or foreign handle drops the event.
		System.Windows.Forms.Control window = hwnd == IntPtr.Zero ? null : System.Windows.Forms.Control.FromHandle(hwnd);
		if (window == null || window.IsDisposed)
		{
			return;
		}
		// WndProc is protected on Control, so it is reached through reflection to feed the message
		// straight into the window's own handler.
		System.Reflection.MethodInfo wndProc = typeof(System.Windows.Forms.Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		try
		{
			// BeginInvoke queues the call on the window's thread and returns at once; the event id
			// travels in wParam, lParam is zero, and the event text is not passed on.
			window.BeginInvoke((Action)(() => wndProc.Invoke(window, new object[] { System.Windows.Forms.Message.Create(hwnd, WM_CHANGED_EVENT, (IntPtr)id, IntPtr.Zero) })));
		}
		catch (InvalidOperationException)
		{
			// The window's handle is gone.
		}
	}

	/// <summary>
	/// The session and connection pointers are ignored; opening always goes through OpenSession.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	protected override unsafe bool Open(CGuardxSession* pSession, CONNECTION_INFO* ci)
	{
		return OpenSession();
	}

	public unsafe bool Open()
	{
		// Passes null pointers, which the override never reads.
		return Open(null, null);
	}

	public override ValueType GetComm()
	{
		return GetInitSession(fInit: false);
	}

	public override void SetEventHWND(ValueType hEventWND)
	{
		// Anything other than a boxed IntPtr, null included, stores zero, which makes
		// PostToEventWindow drop every event.
		_hEventWindow = hEventWND is IntPtr hwnd ? hwnd : IntPtr.Zero;
	}

	private void DoClientCommDestruction()
	{
	}

	/// <summary>
	/// Reads a reply body of KEY=VALUE lines into a table; keys compare without case.
	/// </summary>
	protected static Dictionary<string, string> ToTable(List<string> lines)
	{
		// Example: the lines "VER_VDB=12", "Name=a=b", "=x" and "junk" give VER_VDB→"12" and
		// Name→"a=b". A line whose '=' comes first or is missing is skipped, and a repeated key
		// keeps its last value.
		Dictionary<string, string> table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		foreach (string line in lines)
		{
			int eq = line.IndexOf('=');
			if (eq > 0)
			{
				table[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
		}
		return table;
	}

	private static string Value(Dictionary<string, string> table, string key)
	{
		// A missing key reads as the empty string, so callers never get null.
		return table.TryGetValue(key, out string value) ? value : "";
	}

	private static bool Flag(Dictionary<string, string> table, string key)
	{
		// Only yes, 1 and true, in any case, count as set; a missing key, "no", "0" or any other
		// text gives false.
		string value = Value(table, key).ToLowerInvariant();
		return value == "yes" || value == "1" || value == "true";
	}

	private static ulong Number(Dictionary<string, string> table, string key)
	{
		// The parse result is ignored, so a missing, negative or non-numeric value, or one beyond
		// ulong's range, leaves 0.
		ulong.TryParse(Value(table, key), out ulong value);
		return value;
	}

	public CMReturnMessage NopCommand()
	{
		// Sends no body and collects no reply lines; only the status comes back.
		return Request("NOP", null, null);
	}

	public CMReturnMessage GetGuardxStatusCommand(ref CAlreRiaInfo info)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_GUARDXSTATUS", null, lines);
		// On failure info is left untouched, LastTouch included.
		if (result.Value != CMStdReturnValue.RV_OK)
		{
			return result;
		}
		Dictionary<string, string> t = ToTable(lines);
		// Stamped with the current time as a Windows file time, so it records when the status was
		// last read rather than a value from the service.
		info.LastTouch = (ulong)DateTime.Now.ToFileTime();
		// Versions and counters are parsed as ulong and cast down to uint; a missing key sets 0.
		info.GuardXVersion = (uint)Number(t, "VER_SERVICE");
		info.UpdateVersion = (uint)Number(t, "VER_UPDATE");
		info.ScanEngineVersion = (uint)Number(t, "VER_T3");
		info.VDBVersion = (uint)Number(t, "VER_VDB");
		info.VDBDate = Number(t, "VER_VDB_DATE");
		info.LastUpdate = Number(t, "UPDATE_LAST");
		info.NextUpdate = Number(t, "UPDATE_NEXT");
		info.LastSystemScan = Number(t, "SYSSCAN_LAST");
		info.NextSystemScan = Number(t, "SYSSCAN_NEXT");
		info.FoundViruses = (uint)Number(t, "BADLIST_EXIST");
		info.TotalVirusCount = (uint)Number(t, "BADLIST_ALL");
		info.MaxBadlistID = (uint)Number(t, "MAXBADID");
		// Flags the reply lacks are set to false rather than kept.
		info.ScanIsRunning = Flag(t, "SCAN_RUNNING");
		info.SystemProt = Flag(t, "LIVESCAN_STATUS");
		info.SystemProtPua = Flag(t, "SPYWARE_STATUS");
		info.MailProt = Flag(t, "EMAILSCAN_STATUS");
		info.AutoUpdateEnabled = Flag(t, "AUTOUPDATE_STATUS");
		info.VdbNeedsUpdate = Flag(t, "STAT_UPDATE");
		info.Serial = Value(t, "SERIAL");
		info.ISMHost = Value(t, "ISMX_HOST");
		info.SysScan = (uint)Number(t, "STAT_SYSSCAN");
		info.WatchState = (uint)Number(t, "STAT_WATCH");
		info.ChecksumSecId = (uint)Number(t, "CRCCSID");
		info.DeviceID = Value(t, "DEVICE_ID");
		info.TID = Value(t, "TID");
		return result;
	}

	private CMReturnMessage GetSpecifications(out Dictionary<string, string> spec)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_SPECIFICATIONS", null, lines);
		// The table is built whether or not the request succeeded; callers check the result before
		// reading it.
		spec = ToTable(lines);
		return result;
	}

	/// <summary>
	/// The specification as the add-in reads it.
	/// </summary>
	public CMReturnMessage GetSpecificationValueCommand(ref string productName, ref string productType, ref string contactWebshop, ref string contactAdress, ref string contactPhone, ref string contactHomepage, ref string contactOffice, ref string contactCost, ref string contactMail, ref string contactName, ref string contactVirushotline, ref string analysisLab, ref string appUserModelID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isCloudProduct)
	{
		// These locals take the values this overload does not hand back and are discarded after
		// the call.
		string productSubType = "", licenseRequiredPageUrl = "", virusFoundPageUrl = "", productNameWSpace = "";
		bool scanningAllowed = false, rightToLeft = false, passwordEncryption = false;
		return GetSpecificationValueCommand(ref productName, ref productType, ref productSubType, ref contactWebshop, ref contactAdress, ref contactPhone, ref contactHomepage, ref contactOffice, ref contactCost, ref contactMail, ref contactName, ref contactVirushotline, ref analysisLab, ref licenseRequiredPageUrl, ref virusFoundPageUrl, ref productNameWSpace, ref scanningAllowed, ref rightToLeft, ref appUserModelID, ref isCloudProduct, ref passwordEncryption);
	}

	/// <summary>
	/// The specification as the main GUI reads it; a value the service doesn't name stays as it is.
	/// </summary>
	public CMReturnMessage GetSpecificationValueCommand(ref string productName, ref string productType, ref string productSubType, ref string contactWebshop, ref string contactAdress, ref string contactPhone, ref string contactHomepage, ref string contactOffice, ref string contactCost, ref string contactMail, ref string contactName, ref string contactVirushotline, ref string analysisLab, ref string licenseRequiredPageUrl, ref string virusFoundPageUrl, ref string productNameWSpace, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isScanningAllowedWithoutLicense, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isRightToLeft, ref string appUserModelID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isCloudProduct, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool usePasswordEncryption)
	{
		CMReturnMessage result = GetSpecifications(out Dictionary<string, string> t);
		if (result.Value != CMStdReturnValue.RV_OK)
		{
			return result;
		}
		// Text copies a value only when its key is present, so a caller's preset string survives a
		// reply that omits it; the four flags below are overwritten with false in that case
		// instead.
		void Text(ref string value, string key)
		{
			if (t.TryGetValue(key, out string found))
			{
				value = found;
			}
		}
		Text(ref productName, "product/productname");
		Text(ref productType, "product/producttype");
		Text(ref productSubType, "product/productsubtype");
		Text(ref contactWebshop, "contact/webshop");
		Text(ref contactAdress, "contact/adress");
		Text(ref contactPhone, "contact/phone");
		Text(ref contactHomepage, "contact/homepage");
		Text(ref contactOffice, "contact/office");
		Text(ref contactCost, "contact/cost");
		Text(ref contactMail, "contact/mail");
		Text(ref contactName, "contact/name");
		Text(ref contactVirushotline, "contact/virushotline");
		Text(ref analysisLab, "product/analysislab");
		Text(ref licenseRequiredPageUrl, "product/licenserequiredpageurl");
		Text(ref virusFoundPageUrl, "product/virusfoundpageurl");
		Text(ref productNameWSpace, "product/productnamewspace");
		Text(ref appUserModelID, "product/appusermodelid");
		isScanningAllowedWithoutLicense = Flag(t, "product/scanningallowedwithoutlicense");
		isRightToLeft = Flag(t, "product/righttoleft");
		isCloudProduct = Flag(t, "product/cloudproduct");
		usePasswordEncryption = Flag(t, "product/usepasswordencryption");
		return result;
	}

	/// <summary>
	/// Sends a serialized protobuf command (PROTO, one body line of base64) and hands back the
	/// serialized response; on failure the response stays as it was.
	/// </summary>
	public CMReturnMessage ProtoCommand(byte[] command, ref byte[] response)
	{
		List<string> lines = new List<string>();
		// A null command is sent as an empty base64 line.
		CMReturnMessage result = Request("PROTO", new[] { Convert.ToBase64String(command ?? new byte[0]) }, lines);
		if (result.Value == CMStdReturnValue.RV_OK)
		{
			// Reply lines are joined without separators before decoding, so a response split over
			// several lines decodes as one; text that isn't valid base64 makes
			// Convert.FromBase64String throw FormatException.
			response = Convert.FromBase64String(string.Concat(lines));
		}
		return result;
	}

	/// <summary>
	/// Success (CLOUDLIC_HAS_RIGHT) when the service lists a valid licence; the list gets the
	/// service's licence lines.
	/// </summary>
	public CMReturnMessage CheckCloudLicense(List<string> info, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool fRecheck)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("LICENSE_LIST", null, lines);
		// The raw reply lines are appended before any check, even when the request fails.
		info?.AddRange(lines);
		if (result.Value != CMStdReturnValue.RV_OK)
		{
			return result;
		}
		Dictionary<string, string> t = ToTable(lines);
		// Licences are numbered SERIAL0, SERIAL1 and so on, and the scan stops at the first
		// missing number, so with SERIAL0 and SERIAL2 only the first is looked at. Example:
		// SERIAL0 with VALID0=no and SERIAL1 with VALID1=yes returns the OK result at i = 1.
		for (int i = 0; t.ContainsKey("SERIAL" + i); i++)
		{
			if (Flag(t, "VALID" + i))
			{
				return result;
			}
		}
		// Also reached when the list is empty: an OK reply with no valid entry becomes
		// RV_LICENSE_NO_LIC_AVAILABLE.
		return new CMReturnMessage(CMStdReturnValue.RV_LICENSE_NO_LIC_AVAILABLE, "no valid licence");
	}

	public CMReturnMessage CheckForBinaryInstallCommand()
	{
		return Request("CHECK_FOR_BINARYINSTALL", null, null);
	}

	public CMReturnMessage StopScanCommand(string profile)
	{
		// The profile name goes as a single NAME= body line.
		return Request("STOP_SCAN", new[] { "NAME=" + profile }, null);
	}

	/// <summary>
	/// The SharePoint module's state as the service's configuration names it (sharepoint/installed,
	/// sharepoint/registered).
	/// </summary>
	public CMReturnMessage GetSharepointInfoCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isInstalled, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isRegistered)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_CONFIGFILE", null, lines);
		// The flags are read whatever the result, so a reply without these keys sets both to
		// false.
		Dictionary<string, string> t = ToTable(lines);
		isInstalled = Flag(t, "sharepoint/installed");
		isRegistered = Flag(t, "sharepoint/registered");
		return result;
	}

	public CMReturnMessage GetSerialCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isFull, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isFirst)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_SERIAL", null, lines);
		// As in GetSharepointInfoCommand, both flags are set even when the request fails.
		Dictionary<string, string> t = ToTable(lines);
		isFull = Flag(t, "IS_FULL");
		isFirst = Flag(t, "IS_FIRST");
		return result;
	}

	/// <summary>
	/// The state of a profile's scan (GET_SCANINFO); STATUS "1" is a running scan.
	/// </summary>
	public CMReturnMessage GetScaninfoCommand(string profile, ref string whenStarted, ref string currentPath, ref string filesScanned, ref string directoriesScanned, ref string virusesFound, ref string filesCounted, ref string whenFinished, ref string pauseSeconds, ref string profileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isRunning, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isPaused, ref string status)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_SCANINFO", new[] { "NAME=" + profile }, lines);
		if (result.Value != CMStdReturnValue.RV_OK)
		{
			return result;
		}
		Dictionary<string, string> t = ToTable(lines);
		// Every string is replaced, with the empty string for a key the reply lacks.
		whenStarted = Value(t, "SCAN_STARTED");
		currentPath = Value(t, "CURRENT_PATH");
		filesScanned = Value(t, "FILES_SCANNED");
		directoriesScanned = Value(t, "DIRECTORIES_SCANNED");
		virusesFound = Value(t, "VIRUS_FOUND");
		filesCounted = Value(t, "FILES_COUNTED");
		whenFinished = Value(t, "SCAN_FINISHED");
		pauseSeconds = Value(t, "PAUSE_SECONDS");
		// The name comes from the argument, not from the reply.
		profileName = profile;
		status = Value(t, "STATUS");
		// Only the exact text "1" means running, while PAUSED goes through Flag and also accepts
		// yes or true.
		isRunning = status == "1";
		isPaused = Flag(t, "PAUSED");
		return result;
	}

	public CMReturnMessage GetScaninfoCommand(string profile, ref CMScanInformation info)
	{
		string started = "", path = "", scanned = "", directories = "", viruses = "", counted = "", finished = "", pause = "", name = "", status = "";
		bool running = false, paused = false;
		CMReturnMessage result = GetScaninfoCommand(profile, ref started, ref path, ref scanned, ref directories, ref viruses, ref counted, ref finished, ref pause, ref name, ref running, ref paused, ref status);
		// On failure info keeps its old values; the directory count, pause seconds and status text
		// are never carried over.
		if (result.Value == CMStdReturnValue.RV_OK)
		{
			info.ProfileName = name;
			info.WhenStarted = started;
			info.CurrentPath = path;
			info.WhenFinished = finished;
			info.IsRunning = running;
			info.IsPaused = paused;
			// Counts that don't parse as int, empty ones included, become 0.
			int.TryParse(scanned, out int filesScanned);
			int.TryParse(viruses, out int virusesFound);
			int.TryParse(counted, out int filesCounted);
			info.NumFilesScanned = filesScanned;
			info.NumVirusesFound = virusesFound;
			info.NumFilesCounted = filesCounted;
		}
		return result;
	}

	/// <summary>
	/// Saves the infected files of the given entries as a zip (GET_BADFILE) to path; md5Sums gets
	/// the files' MD5 sums in order.
	/// </summary>
	public CMReturnMessage GetBadFileCommand(List<uint> badIds, string path, ref List<string> fileNames, ref List<int> actions, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool scanIsRunning, List<string> md5Sums, List<string> virusNames)
	{
		List<string> lines = new List<string>();
		// The ids go as decimal body lines, one per id; the callback writes the binary data handed
		// to it to path, replacing any existing file.
		CMReturnMessage result = Request("GET_BADFILE", badIds.ConvertAll(id => id.ToString()), lines, data => File.WriteAllBytes(path, data));
		Dictionary<string, string> t = ToTable(lines);
		// MD5SUM0, MD5SUM1 and so on are read up to the first gap and appended in order; a null
		// md5Sums simply skips them.
		for (int i = 0; t.ContainsKey("MD5SUM" + i); i++)
		{
			md5Sums?.Add(t["MD5SUM" + i]);
		}
		return result;
	}

	/// <summary>
	/// Adds a licence from its lines (LICENSE_ADD).
	/// </summary>
	public CMReturnMessage AddLicenseCommand2(List<string> licenseLines, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool fCheck)
	{
		// The licence lines are sent unchanged as the body.
		return Request("LICENSE_ADD", licenseLines, null);
	}

	/// <summary>
	/// Lists a folder of the service's machine (GET_FILESYSTEM): its entries' paths and types
	/// (DIR or FILE).
	/// </summary>
	public CMReturnMessage GetFilesytemCommand(string query, ref List<string> paths, ref List<string> types)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_FILESYSTEM", new[] { "QUERY=" + query }, lines);
		Dictionary<string, string> t = ToTable(lines);
		// LISTCOUNT gives the number of entries, read as PATHi and ATTRIBUTEi. With LISTCOUNT=2
		// the lists get PATH0, PATH1 and ATTRIBUTE0, ATTRIBUTE1, and an absent key adds an empty
		// string. Both lists must be non-null, and entries are appended to what they already hold.
		ulong count = Number(t, "LISTCOUNT");
		for (ulong i = 0; i < count; i++)
		{
			paths.Add(Value(t, "PATH" + i));
			types.Add(Value(t, "ATTRIBUTE" + i));
		}
		return result;
	}

	/// <summary>
	/// Appends each collected reply line plus a line break to text, keeping what it already holds,
	/// whatever the result; text must be non-null.
	/// </summary>
	private CMReturnMessage GetText(string command, IEnumerable<string> body, ref StringBuilder text)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request(command, body, lines);
		foreach (string line in lines)
		{
			text.AppendLine(line);
		}
		return result;
	}

	public CMReturnMessage GetUpdateLogCommand(ref StringBuilder log)
	{
		return GetText("GET_UPDATELOG", null, ref log);
	}

	public CMReturnMessage GetCleanSystemLogCommand(ref StringBuilder log)
	{
		return GetText("GET_CLEANSYSTEMLOG", null, ref log);
	}

	public CMReturnMessage GetLogfileCommand(string name, ref StringBuilder log)
	{
		// The log's name goes as a NAME= body line.
		return GetText("GET_LOGFILE", new[] { "NAME=" + name }, ref log);
	}
}
