using System;
using System.Collections.Generic;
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
		_servername = string.IsNullOrEmpty(host) ? "." : host;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	protected override unsafe bool Open(CGuardxSession* pSession, CONNECTION_INFO* ci)
	{
		return OpenSession();
	}

	public unsafe bool Open()
	{
		return Open(null, null);
	}

	public override ValueType GetComm()
	{
		return GetInitSession(fInit: false);
	}

	public override void SetEventHWND(ValueType hEventWND)
	{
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
		return table.TryGetValue(key, out string value) ? value : "";
	}

	private static bool Flag(Dictionary<string, string> table, string key)
	{
		string value = Value(table, key).ToLowerInvariant();
		return value == "yes" || value == "1" || value == "true";
	}

	private static ulong Number(Dictionary<string, string> table, string key)
	{
		ulong.TryParse(Value(table, key), out ulong value);
		return value;
	}

	public CMReturnMessage NopCommand()
	{
		return Request("NOP", null, null);
	}

	public CMReturnMessage GetGuardxStatusCommand(ref CAlreRiaInfo info)
	{
		List<string> lines = new List<string>();
		CMReturnMessage result = Request("GET_GUARDXSTATUS", null, lines);
		if (result.Value != CMStdReturnValue.RV_OK)
		{
			return result;
		}
		Dictionary<string, string> t = ToTable(lines);
		info.LastTouch = (ulong)DateTime.Now.ToFileTime();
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
		spec = ToTable(lines);
		return result;
	}

	/// <summary>
	/// The specification as the add-in reads it.
	/// </summary>
	public CMReturnMessage GetSpecificationValueCommand(ref string productName, ref string productType, ref string contactWebshop, ref string contactAdress, ref string contactPhone, ref string contactHomepage, ref string contactOffice, ref string contactCost, ref string contactMail, ref string contactName, ref string contactVirushotline, ref string analysisLab, ref string appUserModelID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] ref bool isCloudProduct)
	{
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
}
