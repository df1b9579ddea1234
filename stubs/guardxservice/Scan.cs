/*
 * Runs and tracks profile scans. StartScan takes the request's paths, or else the profile's
 * configured or built-in ones, keeps one ScanJob per profile in _scans and starts RunScan on a
 * background thread. RunScan walks the folders depth-first through Walk, checks each non-empty
 * file with DetectVirus, and records infections and scan-log lines under _lock; it raises a
 * progress event at most once a second. FinishScan stamps the end time, and only for a scan that
 * was not stopped does it store the last run and duration in State. StopScan and DeleteScan set
 * Stop and finish the job at once. A timer fires every 30 seconds and starts each scheduled scan
 * whose NextRun since the previous check has come.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// One scan of a profile: walks its paths on a thread of its own, counting folders and files
	/// and finding infections (a file holding the EICAR test string).
	/// </summary>
	public class ScanJob
	{
		public string Profile;

		public List<string> Paths;

		public DateTime Started = DateTime.Now;

		public DateTime? Finished;

		public volatile bool Stop;

		public volatile bool Paused;

		public string CurrentPath = "";

		public int Files, Directories, Infections;

		public volatile int Counted;

		public bool Running => !Finished.HasValue;
	}

	/// <summary>
	/// Scan profiles: their scans, counts, last runs and durations, schedules and scan logs
	/// (SL_PROFILE, as global/scanlog, scanlogall and scanlogoverride set).
	/// </summary>
	public partial class Service
	{
		public const string Schedule = "scheduledscanning/schedule";

		private readonly Dictionary<string, ScanJob> _scans = new Dictionary<string, ScanJob>(StringComparer.OrdinalIgnoreCase);

		private Timer _scheduler;

		private static string Time(DateTime? time) => time.HasValue ? time.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : "";

		/// <summary>
		/// A profile's paths: profiles/NAME/path0, path1, ... of the configuration; the built-in
		/// profiles scan the home folder (QUICK), home and temporary folder (STANDARD), the fixed
		/// drives (FULL) or the removable drives (REMOVEABLE) while they have none.
		/// </summary>
		public List<string> ProfilePaths(string profile)
		{
			List<string> paths = new List<string>();
			for (int i = 0; Config.Get("profiles/" + profile + "/path" + i) != ""; i++)
			{
				paths.Add(Config.Get("profiles/" + profile + "/path" + i));
			}
			if (paths.Count > 0)
			{
				return paths;
			}
			string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			switch (profile.ToUpperInvariant())
			{
				case "QUICK":
					return new List<string> { home };
				case "STANDARD":
					return new List<string> { home, Path.GetTempPath() };
				case "FULL":
					return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed).Select(d => d.Name).ToList();
				case "REMOVEABLE":
					return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady).Select(d => d.Name).ToList();
			}
			return paths;
		}

		[Command("START_SCAN")]
		private Reply StartScan(Request request)
		{
			string profile = request.Arg.Trim();
			List<string> paths = request.Body.Where(line => line != "").ToList();
			if (profile == "")
			{
				return Reply.Error((int)CMStdReturnValue.RV_PROFILE_NAME_EMPTY, "no profile");
			}
			return StartScan(profile, paths.Count > 0 ? paths : ProfilePaths(profile));
		}

		public Reply StartScan(string profile, List<string> paths)
		{
			if (_scans.TryGetValue(profile, out ScanJob running) && running.Running)
			{
				return Reply.Error((int)CMStdReturnValue.RV_ERROR_SCAN_RUNNING, "scan running");
			}
			if (paths.Count == 0)
			{
				return Reply.Error((int)CMStdReturnValue.RV_PROFILE_NAME_INVALID, "profile has no paths");
			}
			ScanJob job = new ScanJob { Profile = profile.ToUpperInvariant(), Paths = paths };
			_scans[profile] = job;
			ScanRunning = true;
			if (Config.GetBool("global/scanlogoverride"))
			{
				File.Delete(LogPath(ScanLog(profile)));
			}
			ScanLogLine(job, "Scan started: " + string.Join(", ", paths));
			Thread thread = new Thread(() => RunScan(job));
			thread.IsBackground = true;
			thread.Start();
			Raise(EVENT_SCANLIST, job.Profile);
			return new Reply();
		}

		private void ScanLogLine(ScanJob job, string line)
		{
			if (Config.GetBool("global/scanlog"))
			{
				Log(ScanLog(job.Profile), line);
			}
		}

		private void RunScan(ScanJob job)
		{
			DateTime progress = DateTime.Now;
			foreach (string path in job.Paths)
			{
				foreach (string file in Walk(path, job, counting: false))
				{
					while (job.Paused && !job.Stop)
					{
						Thread.Sleep(100);
					}
					job.CurrentPath = file;
					job.Files++;
					string virus = Length(file) > 0 ? DetectVirus(file) : null;
					lock (_lock)
					{
						if (virus != null)
						{
							job.Infections++;
							Infection infection = AddInfection(file, virus, job.Profile);
							ScanLogLine(job, "INFECTED " + file + ": " + virus + " (id " + infection.Id + ")");
						}
						else if (Config.GetBool("global/scanlogall"))
						{
							ScanLogLine(job, "OK " + file);
						}
					}
					if (DateTime.Now - progress > TimeSpan.FromSeconds(1))
					{
						progress = DateTime.Now;
						Raise(EVENT_SCANITEM, job.Profile);
					}
				}
			}
			lock (_lock)
			{
				FinishScan(job);
			}
			Raise(EVENT_SCANLIST, job.Profile);
		}

		private void FinishScan(ScanJob job)
		{
			if (!job.Running)
			{
				return;
			}
			job.Finished = DateTime.Now;
			job.CurrentPath = "";
			ScanRunning = _scans.Values.Any(scan => scan.Running);
			string counts = job.Directories + " directories, " + job.Files + " files, " + job.Infections + " infections";
			if (job.Stop)
			{
				ScanLogLine(job, "Scan stopped: " + counts);
				return;
			}
			ScanLogLine(job, "Scan finished: " + counts);
			State.Set("scans/" + job.Profile + "/last", job.Finished.Value.ToFileTime());
			State.Set("scans/" + job.Profile + "/duration", (int)(job.Finished.Value - job.Started).TotalSeconds);
			State.Set("scan/last", job.Finished.Value.ToFileTime());
		}

		/// <summary>
		/// The files under path (or path itself), folder by folder; counts the folders unless
		/// counting. Unreadable folders are passed over.
		/// </summary>
		private static IEnumerable<string> Walk(string path, ScanJob job, bool counting)
		{
			if (File.Exists(path))
			{
				yield return path;
				yield break;
			}
			Stack<string> folders = new Stack<string>();
			folders.Push(path);
			while (folders.Count > 0 && !job.Stop)
			{
				string folder = folders.Pop();
				string[] files, subfolders;
				try
				{
					files = Directory.GetFiles(folder);
					subfolders = Directory.GetDirectories(folder);
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					continue;
				}
				if (!counting)
				{
					job.Directories++;
				}
				foreach (string file in files)
				{
					if (job.Stop)
					{
						yield break;
					}
					yield return file;
				}
				foreach (string subfolder in Enumerable.Reverse(subfolders).Where(IsFolder))
				{
					folders.Push(subfolder);
				}
			}
		}

		/// <summary>
		/// A file's length; 0 for devices and pipes, which are not read.
		/// </summary>
		private static long Length(string file)
		{
			try
			{
				return new FileInfo(file).Length;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return 0;
			}
		}

		/// <summary>
		/// A real folder, not a link to one (links can lead in circles).
		/// </summary>
		private static bool IsFolder(string folder)
		{
			try
			{
				return (File.GetAttributes(folder) & FileAttributes.ReparsePoint) == 0;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return false;
			}
		}

		[Command("STOP_SCAN")]
		private Reply StopScan(Request request)
		{
			if (!_scans.TryGetValue(request.Get("NAME"), out ScanJob job) || !job.Running)
			{
				return Reply.Error((int)CMStdReturnValue.RV_NO_RESULT, "no scan running");
			}
			job.Stop = true;
			FinishScan(job);
			Raise(EVENT_SCANLIST, job.Profile);
			return new Reply();
		}

		[Command("GET_SCANINFO")]
		private Reply GetScanInfo(Request request)
		{
			_scans.TryGetValue(request.Get("NAME"), out ScanJob job);
			job = job ?? new ScanJob { Finished = DateTime.Now, Started = DateTime.Now };
			return new Reply()
				.Add("SCAN_STARTED", Time(job.Started))
				.Add("STATUS", job.Running ? 1 : 0)
				.Add("CURRENT_PATH", job.CurrentPath)
				.Add("FILES_SCANNED", job.Files)
				.Add("DIRECTORIES_SCANNED", job.Directories)
				.Add("VIRUS_FOUND", job.Infections)
				.Add("FILES_COUNTED", job.Counted)
				.Add("SCAN_FINISHED", Time(job.Finished));
		}

		/// <summary>
		/// Counts the files of a profile's scan on a thread, for the progress of the details window.
		/// </summary>
		[Command("START_COUNTFILES")]
		private Reply StartCountFiles(Request request)
		{
			if (!_scans.TryGetValue(request.Get("PROFILE"), out ScanJob job))
			{
				return Reply.Error((int)CMStdReturnValue.RV_ERROR_COUNTING_FILES, "no scan");
			}
			Thread thread = new Thread(() => job.Counted = job.Paths.Sum(path => Walk(path, job, counting: true).Count()));
			thread.IsBackground = true;
			thread.Start();
			return new Reply();
		}

		[Command("GET_SCANDATA")]
		private Reply GetScanData(Request request)
		{
			string profile = request.Get("PROFILE").ToUpperInvariant();
			string schedule = Schedule + request.Get("SCHEDULE").Replace("schedule", "") + "/";
			DateTime? next = Config.Get(schedule + "profile").Equals(profile, StringComparison.OrdinalIgnoreCase) ? NextRun(schedule, DateTime.Now) : null;
			return new Reply().Add("PROFILE_LAST", State.Get("scans/" + profile + "/last", "0")).Add("PROFILE_NEXT", FileTime(next));
		}

		[Command("GET_SCANDURATION")]
		private Reply GetScanDuration(Request request)
		{
			Reply reply = new Reply();
			foreach (string line in request.Body)
			{
				string profile = line.TrimEnd('=');
				reply.Add(profile, State.Get("scans/" + profile.ToUpperInvariant() + "/duration"));
			}
			return reply;
		}

		/// <summary>
		/// Forgets a profile's scans: its last run, duration and scan log.
		/// </summary>
		[Command("DELETE_SCAN")]
		private Reply DeleteScan(Request request)
		{
			string profile = request.Get("PROFILE").ToUpperInvariant();
			if (_scans.TryGetValue(profile, out ScanJob job))
			{
				job.Stop = true;
				FinishScan(job);
				_scans.Remove(profile);
			}
			State.Replace(State.Lines.Where(line => !line.StartsWith("scans/" + profile + "/", StringComparison.OrdinalIgnoreCase)));
			File.Delete(LogPath(ScanLog(profile)));
			return new Reply();
		}

		/// <summary>
		/// The next run of a schedule (status yes; type DAILY, WEEKLY on day "weekdays" (0 =
		/// Sunday) or MONTHLY on day "weekdays"; at "time" HH:mm) after from, or null.
		/// </summary>
		public DateTime? NextRun(string schedule, DateTime from)
		{
			if (!Config.GetBool(schedule + "status") || !TimeSpan.TryParse(Config.Get(schedule + "time"), out TimeSpan time))
			{
				return null;
			}
			int.TryParse(Config.Get(schedule + "weekdays"), out int day);
			string type = Config.Get(schedule + "type").ToUpperInvariant();
			for (DateTime date = from.Date; date < from.Date.AddDays(62); date = date.AddDays(1))
			{
				bool due = type == "WEEKLY" ? (int)date.DayOfWeek == day : type == "MONTHLY" ? date.Day == Math.Min(Math.Max(day, 1), DateTime.DaysInMonth(date.Year, date.Month)) : true;
				if (due && date + time > from)
				{
					return date + time;
				}
			}
			return null;
		}

		/// <summary>
		/// Starts the scheduled scans when they are due (checked every 30 seconds).
		/// </summary>
		public void StartScheduler()
		{
			DateTime checkedUntil = DateTime.Now;
			_scheduler = new Timer(state =>
			{
				DateTime now = DateTime.Now;
				lock (_lock)
				{
					for (int i = 0; Config.Get(Schedule + i + "/profile") != ""; i++)
					{
						DateTime? next = NextRun(Schedule + i + "/", checkedUntil);
						if (next.HasValue && next.Value <= now)
						{
							string profile = Config.Get(Schedule + i + "/profile");
							StartScan(profile, ProfilePaths(profile));
						}
					}
					checkedUntil = now;
				}
			}, null, 30000, 30000);
		}
	}
}
