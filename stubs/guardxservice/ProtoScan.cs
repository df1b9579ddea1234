// Stand-in for the service's scan profiles and scans as the antivirus GUI's scan page and scan
// details window ask for them over PROTO (ScanProfileAction, ScanProgressAction): the profiles
// and the scanner of Scan.cs, whose paths (profiles/NAME/pathN) and schedules
// (scheduledscanning/scheduleN/...) live in the configuration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using action;
using common;
using core.scans;
using prineren;

namespace guardxservice
{
	public partial class Service
	{
		private static readonly string[] BuiltInProfiles = { "QUICK", "STANDARD", "FULL", "REMOVEABLE" };

		private static readonly core.ScanProfile.Types.Detail.Types.Type[] BuiltInTypes =
		{
			core.ScanProfile.Types.Detail.Types.Type.Quick, core.ScanProfile.Types.Detail.Types.Type.Standard,
			core.ScanProfile.Types.Detail.Types.Type.Full, core.ScanProfile.Types.Detail.Types.Type.Removable
		};

		/// <summary>
		/// The scans whose files are being counted (for the details window's progress).
		/// </summary>
		private readonly HashSet<ScanJob> _counting = new HashSet<ScanJob>();

		/// <summary>
		/// The added profiles: the names of profiles/NAME/path0 in the configuration.
		/// </summary>
		private List<string> AddedProfiles()
		{
			return Config.Lines.Where(line => line.StartsWith("profiles/", StringComparison.OrdinalIgnoreCase))
				.Select(line => line.Substring("profiles/".Length).Split('/')[0])
				.Where(name => !BuiltInProfiles.Contains(name, StringComparer.OrdinalIgnoreCase))
				.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
		}

		/// <summary>
		/// The schedule slot of a profile (scheduledscanning/scheduleN/), or the first free one.
		/// </summary>
		private string ScheduleOf(string profile, bool free)
		{
			int i = 0;
			for (; Config.Get(Schedule + i + "/profile") != ""; i++)
			{
				if (Config.Get(Schedule + i + "/profile").Equals(profile, StringComparison.OrdinalIgnoreCase))
				{
					return Schedule + i + "/";
				}
			}
			return free ? Schedule + i + "/" : null;
		}

		private void ProtoScanProfiles(ScanProfileAction scan)
		{
			switch (scan.Action)
			{
				case ActionType.Read:
					scan.ScanProfiles.Clear();
					List<string> names = BuiltInProfiles.Concat(AddedProfiles()).ToList();
					for (int i = 0; i < names.Count; i++)
					{
						scan.ScanProfiles.Add(ProtoProfile(names[i], i));
					}
					scan.LastSystemScan = Stamp(StateTime("scan/last"));
					scan.NextSystemScan = Stamp(null);
					break;
				case ActionType.Create:
				case ActionType.Update:
					foreach (core.ScanProfile profile in scan.ScanProfiles)
					{
						SaveProfile(profile, scan.Action == ActionType.Create);
					}
					Raise(EVENT_SCANLIST);
					break;
				case ActionType.Delete:
					foreach (core.ScanProfile profile in scan.ScanProfiles)
					{
						string name = profile.Id;
						if (BuiltInProfiles.Contains(name, StringComparer.OrdinalIgnoreCase) || !AddedProfiles().Contains(name, StringComparer.OrdinalIgnoreCase))
						{
							throw Failure("no profile to delete: " + name);
						}
						DeleteScan(new Request { Name = "DELETE_SCAN", Body = { "PROFILE=" + name } });
						string schedule = ScheduleOf(name, false);
						Config.Replace(Config.Lines.Where(line => !line.StartsWith("profiles/" + name + "/", StringComparison.OrdinalIgnoreCase)
							&& (schedule == null || !line.StartsWith(schedule, StringComparison.OrdinalIgnoreCase) || line.StartsWith(schedule + "profile=", StringComparison.OrdinalIgnoreCase))));
						if (schedule != null)
						{
							Config.Set(schedule + "status", "no");
						}
					}
					Raise(EVENT_SCANLIST);
					break;
				default:
					throw Failure("not served: scan profiles " + scan.Action);
			}
		}

		private core.ScanProfile ProtoProfile(string name, int position)
		{
			int builtIn = Array.FindIndex(BuiltInProfiles, profile => profile.Equals(name, StringComparison.OrdinalIgnoreCase));
			_scans.TryGetValue(name, out ScanJob job);
			core.ScanProfile profile = new core.ScanProfile
			{
				Id = name,
				ProfileName = name,
				State = ProtoState(job),
				Detail = new core.ScanProfile.Types.Detail
				{
					Type = builtIn >= 0 ? BuiltInTypes[builtIn] : core.ScanProfile.Types.Detail.Types.Type.UserDefined,
					Duration = (ulong)State.GetLong("scans/" + name.ToUpperInvariant() + "/duration"),
					Position = (uint)position
				}
			};
			profile.Paths.AddRange(ProfilePaths(name));
			long last = State.GetLong("scans/" + name.ToUpperInvariant() + "/last");
			if (last > 0)
			{
				profile.Detail.LastScan = Stamp(DateTime.FromFileTime(last));
			}
			string schedule = ScheduleOf(name, false);
			if (schedule != null && Config.GetBool(schedule + "status") && TimeSpan.TryParse(Config.Get(schedule + "time"), out TimeSpan time))
			{
				profile.ScheduledScan = OptionalBool.OptTrue;
				profile.Schedule = new core.ScanProfile.Types.Schedule { TimeOfDay = new core.ScanProfile.Types.Schedule.Types.DayTime { Hours = (uint)time.Hours, Minutes = (uint)time.Minutes } };
				int.TryParse(Config.Get(schedule + "weekdays"), out int day);
				switch (Config.Get(schedule + "type").ToUpperInvariant())
				{
					case "WEEKLY":
						profile.Schedule.DayOfWeek = day == 0 ? core.ScanProfile.Types.Schedule.Types.DayOfWeek.Sunday : (core.ScanProfile.Types.Schedule.Types.DayOfWeek)day;
						break;
					case "MONTHLY":
						profile.Schedule.DayOfMonth = day;
						break;
					default:
						profile.Schedule.Daily = true;
						break;
				}
				profile.Detail.NextScan = Stamp(NextRun(schedule, DateTime.Now));
			}
			return profile;
		}

		/// <summary>
		/// Stores a profile's paths and schedule; a new one needs a name not taken yet.
		/// </summary>
		private void SaveProfile(core.ScanProfile profile, bool create)
		{
			string name = (create ? profile.ProfileName : profile.Id).Trim();
			if (name == "" || name.IndexOfAny(new[] { '/', '=', ',' }) >= 0)
			{
				throw Failure("invalid profile name: " + name);
			}
			bool exists = BuiltInProfiles.Concat(AddedProfiles()).Contains(name, StringComparer.OrdinalIgnoreCase);
			if (create == exists)
			{
				throw Failure(create ? "profile exists: " + name : "no profile: " + name);
			}
			if (profile.Paths.Count > 0 || !BuiltInProfiles.Contains(name, StringComparer.OrdinalIgnoreCase))
			{
				Config.Replace(Config.Lines.Where(line => !line.StartsWith("profiles/" + name + "/path", StringComparison.OrdinalIgnoreCase)));
				for (int i = 0; i < profile.Paths.Count; i++)
				{
					Config.Set("profiles/" + name + "/path" + i, profile.Paths[i]);
				}
				if (profile.Paths.Count == 0)
				{
					// A profile without paths still stands in the configuration.
					Config.Set("profiles/" + name + "/path", "");
				}
			}
			string schedule = ScheduleOf(name, profile.Schedule != null);
			if (schedule == null)
			{
				return;
			}
			core.ScanProfile.Types.Schedule data = profile.Schedule;
			Config.Set(schedule + "profile", name);
			Config.Set(schedule + "status", data != null && profile.ScheduledScan != OptionalBool.OptFalse && data.OccurrenceCase != core.ScanProfile.Types.Schedule.OccurrenceOneofCase.None ? "yes" : "no");
			if (data == null)
			{
				return;
			}
			Config.Set(schedule + "type", data.OccurrenceCase == core.ScanProfile.Types.Schedule.OccurrenceOneofCase.DayOfWeek ? "WEEKLY" : data.OccurrenceCase == core.ScanProfile.Types.Schedule.OccurrenceOneofCase.DayOfMonth ? "MONTHLY" : "DAILY");
			Config.Set(schedule + "weekdays", data.OccurrenceCase == core.ScanProfile.Types.Schedule.OccurrenceOneofCase.DayOfWeek ? (int)data.DayOfWeek % 7 : data.DayOfMonth);
			Config.Set(schedule + "time", string.Format("{0:00}:{1:00}", data.TimeOfDay?.Hours ?? 0, data.TimeOfDay?.Minutes ?? 0));
			Config.Set(schedule + "shutdown", data.ShutdownOnComplete ? "yes" : "no");
		}

		private static ScanState ProtoState(ScanJob job)
		{
			if (job == null)
			{
				return ScanState.NotRunning;
			}
			if (job.Running)
			{
				return job.Paused ? ScanState.Paused : ScanState.Running;
			}
			return job.Stop ? ScanState.Aborted : ScanState.Finished;
		}

		private void ProtoScanProgress(ScanProgressAction progress)
		{
			_scans.TryGetValue(progress.Id, out ScanJob job);
			switch (progress.Action)
			{
				case ScanProgressAction.Types.Action.Start:
					ProtoStartScan(progress);
					break;
				case ScanProgressAction.Types.Action.Abort:
					if (job == null || !job.Running)
					{
						throw Failure("no scan running: " + progress.Id);
					}
					job.Stop = true;
					FinishScan(job);
					Raise(EVENT_SCANLIST, job.Profile);
					break;
				case ScanProgressAction.Types.Action.Pause:
				case ScanProgressAction.Types.Action.Resume:
					if (job == null || !job.Running)
					{
						throw Failure("no scan running: " + progress.Id);
					}
					job.Paused = progress.Action == ScanProgressAction.Types.Action.Pause;
					ScanLogLine(job, job.Paused ? "Scan paused" : "Scan resumed");
					Raise(EVENT_SCANLIST, job.Profile);
					break;
				case ScanProgressAction.Types.Action.Query:
					progress.ScanProgress = new core.ScanProgress { State = ProtoState(job) };
					progress.CountProgress = new core.CountProgress();
					if (job != null)
					{
						progress.ScanProgress.Start = Stamp(job.Started);
						progress.ScanProgress.End = Stamp(job.Finished);
						progress.ScanProgress.Duration = (ulong)((job.Finished ?? DateTime.Now) - job.Started).TotalSeconds;
						progress.ScanProgress.CurrentPath = job.CurrentPath;
						progress.ScanProgress.InfectionsFound = (uint)job.Infections;
						progress.CountProgress.CountingInProgress = _counting.Contains(job);
						progress.CountProgress.FilesScanned = (ulong)job.Files;
						progress.CountProgress.FilesTotal = (ulong)job.Counted;
					}
					break;
				case ScanProgressAction.Types.Action.Set:
					// Only recorded: the stand-in never shuts this machine down.
					if (job == null)
					{
						throw Failure("no scan: " + progress.Id);
					}
					ScanLogLine(job, "Shutdown after scan: " + (progress.ShutdownAfterScan ? "yes" : "no"));
					break;
				default:
					throw Failure("not served: scan progress " + progress.Action);
			}
		}

		/// <summary>
		/// Starts a profile's scan (or one over the request's paths): no paths is NoFilesToScan;
		/// a path under a file exclusion is ContainsExclusions until the GUI decides to scan the
		/// exclusions or to leave those paths out.
		/// </summary>
		private void ProtoStartScan(ScanProgressAction progress)
		{
			List<string> paths = progress.PathList.Count > 0 ? progress.PathList.ToList() : ProfilePaths(progress.Id);
			List<string> exclusions = List("exclusions/files");
			Func<string, bool> excluded = path => exclusions.Any(exclusion => Under(path, exclusion));
			if (paths.Any(excluded))
			{
				if (progress.ExclusionHandling == ScanProgressAction.Types.ExclusionHandling.Undecided)
				{
					throw Failure(new common.errors.Error { ScanProfile = common.errors.scanprofile.ScanProfile.ContainsExclusions }, "paths under exclusions");
				}
				if (progress.ExclusionHandling == ScanProgressAction.Types.ExclusionHandling.IgnoreExclusions)
				{
					paths = paths.Where(path => !excluded(path)).ToList();
				}
			}
			if (paths.Count == 0)
			{
				throw Failure(new common.errors.Error { ScanProfile = common.errors.scanprofile.ScanProfile.NoFilesToScan }, "no files to scan");
			}
			Reply reply = StartScan(progress.Id, paths);
			if (reply.Code != (int)CMStdReturnValue.RV_OK)
			{
				throw Failure(new common.errors.Error { ScanProfile = common.errors.scanprofile.ScanProfile.FailedToStart }, reply.Text);
			}
			ScanJob job = _scans[progress.Id];
			_counting.Add(job);
			Thread thread = new Thread(() =>
			{
				int counted = job.Paths.Sum(path => Walk(path, job, counting: true).Count());
				lock (_lock)
				{
					job.Counted = counted;
					_counting.Remove(job);
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// path is the folder (or file) or lies under it.
		/// </summary>
		private static bool Under(string path, string folder)
		{
			string full = Path.GetFullPath(path).TrimEnd('/', '\\'), under = Path.GetFullPath(folder).TrimEnd('/', '\\');
			return full.Equals(under, StringComparison.OrdinalIgnoreCase) || full.StartsWith(under + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}
	}
}
