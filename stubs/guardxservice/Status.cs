/*
 * Answers the status, app-type, specification and configuration commands from the Config, State
 * and Specifications stores. Times are kept in State as file-time longs, where 0 means never, and
 * are sent back as file-time strings. GET_GUARDXSTATUS gives fixed empty values for the host,
 * serial and licence owner. SET_CONFIGFILE keeps only lines containing "=" and then raises
 * EVENT_ALL.
 */
using System;
using System.IO;
using System.Linq;
using prineren;
using RenmeVia;

namespace guardxservice
{
	/// <summary>
	/// Status, edition and specification, computed from the service's state.
	/// </summary>
	public partial class Service
	{
		public static string FileTime(DateTime? time) => time.HasValue ? time.Value.ToFileTime().ToString() : "0";

		public DateTime? StateTime(string path)
		{
			long value = State.GetLong(path);
			return value == 0 ? (DateTime?)null : DateTime.FromFileTime(value);
		}

		public string ServiceVersion => typeof(Service).Assembly.GetName().Version.ToString();

		/// <summary>
		/// The virus database version: one more with each update.
		/// </summary>
		public string VdbVersion => "1.0." + State.GetLong("update/count") + ".0";

		public DateTime? NextUpdate
		{
			get
			{
				DateTime? last = StateTime("update/last");
				if (!Config.GetBool("autoupdate/status"))
				{
					return null;
				}
				return (last ?? DateTime.Now).AddHours(Math.Max(1, Config.GetLong("autoupdate/intervalfrom", 4)));
			}
		}

		public static string YesNo(bool value) => value ? "yes" : "no";

		/// <summary>
		/// 2: real-time guard with all its parts on, 1: some, 0: off.
		/// </summary>
		public int WatchState
		{
			get
			{
				if (!Config.GetBool("global/livescanstatus"))
				{
					return (int)Globals.WatchState.INACTIVE;
				}
				return new[] { "global/internetdownloads", "global/spyware", "global/dialer" }.All(Config.GetBool) ? (int)Globals.WatchState.ACTIVE : (int)Globals.WatchState.PARTIAL;
			}
		}

		[Command("GET_GUARDXSTATUS")]
		private Reply GetGuardxStatus(Request request)
		{
			DateTime? lastUpdate = StateTime("update/last");
			DateTime? lastScan = StateTime("scan/last");
			bool updateOld = !lastUpdate.HasValue || lastUpdate.Value < DateTime.Now.AddDays(-7);
			int sysscan = !lastScan.HasValue ? (int)Globals.StatSysscan.STAT_SYSSCAN_NONE : lastScan.Value < DateTime.Now.AddDays(-7) ? (int)Globals.StatSysscan.STAT_SYSSCAN_OLD : (int)Globals.StatSysscan.STAT_SYSSCAN_OK;
			int infected = Infections.Count(infection => infection.Exists);
			Reply reply = new Reply()
				.Add("EMAILSCAN_STATUS", YesNo(Config.GetBool("global/mailscanstatus")))
				.Add("LIVESCAN_STATUS", YesNo(Config.GetBool("global/livescanstatus")))
				.Add("INTERNETDOWNLOADS_STATUS", YesNo(Config.GetBool("global/internetdownloads")))
				.Add("DIALER_STATUS", YesNo(Config.GetBool("global/dialer")))
				.Add("SPYWARE_STATUS", YesNo(Config.GetBool("global/spyware")))
				.Add("AUTOUPDATE_STATUS", YesNo(Config.GetBool("autoupdate/status")))
				.Add("UPDATE_RUNNING", YesNo(UpdateRunning))
				.Add("SCAN_RUNNING", YesNo(ScanRunning))
				.Add("STAT_UPDATE", YesNo(updateOld))
				.Add("STAT_INFECTED", YesNo(infected > 0))
				.Add("STAT_SCANOLD", sysscan == (int)Globals.StatSysscan.STAT_SYSSCAN_NONE ? 0 : sysscan == (int)Globals.StatSysscan.STAT_SYSSCAN_OLD ? 2 : 1)
				.Add("STAT_WATCH", WatchState)
				.Add("STAT_SYSSCAN", sysscan)
				.Add("ISMX_HOST", "")
				.Add("UPDATE_LAST", FileTime(lastUpdate))
				.Add("UPDATE_NEXT", FileTime(NextUpdate))
				.Add("SYSSCAN_LAST", FileTime(lastScan))
				.Add("SYSSCAN_NEXT", "0")
				.Add("VER_SERVICE", CMFunctions.ToVersionNumber(ServiceVersion))
				.Add("VER_UPDATE", CMFunctions.ToVersionNumber(VdbVersion))
				.Add("VER_T3", CMFunctions.ToVersionNumber(ServiceVersion))
				.Add("VER_VDB", CMFunctions.ToVersionNumber(VdbVersion))
				.Add("VER_VDB_DATE", FileTime(lastUpdate ?? File.GetLastWriteTime(typeof(Service).Assembly.Location)))
				.Add("MAIN_PATH", DataFolder + Path.DirectorySeparatorChar)
				.Add("SERIAL", "")
				.Add("LICENSE_OWNER", "")
				.Add("MAXBADID", Infections.Count == 0 ? 0 : Infections.Max(infection => infection.Id))
				.Add("BADLIST_EXIST", infected)
				.Add("BADLIST_ALL", Infections.Count)
				.Add("CRCCSID", (uint)CMFunctions.MyGetCrc32FromCSID());
			return reply;
		}

		[Command("GET_APPTYPE")]
		private Reply GetAppType(Request request) => new Reply().Add("APPTYPE", Specifications.Get("product/apptype", "4097"));

		[Command("GET_SPECIFICATIONS")]
		private Reply GetSpecifications(Request request) => new Reply { Body = Specifications.Lines };

		[Command("GET_CONFIGFILE")]
		private Reply GetConfigFile(Request request) => new Reply { Body = Config.Lines };

		[Command("GET_DEFAULT_CONFIG")]
		private Reply GetDefaultConfig(Request request) => new Reply { Body = Config.Defaults() };

		[Command("SET_CONFIGFILE")]
		private Reply SetConfigFile(Request request)
		{
			Config.Replace(request.Body.Where(line => line.Contains("=")));
			Raise(EVENT_ALL);
			return new Reply();
		}
	}
}
