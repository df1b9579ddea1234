/*
 * Wraps a per-profile scan status snapshot fetched through the pipe client and turns its raw
 * fields into an activity state, counters, timestamps and an elapsed duration. Create asks the
 * pipe client to fill a CMScanInformation and, on success, builds a wrapper and caches it by
 * profile name in a static dictionary. On failure it returns the cached wrapper for that profile,
 * or throws InactiveScanException if none exists. The activity state combines the snapshot flags
 * with a separate stopped indicator kept behind the pipe client.
 */
using System;
using System.Collections.Generic;
using prineren;

namespace RenmeVia
{
    internal struct ScanInformation
    {
        private readonly CMScanInformation si;
        private PipeCommands _pipeClient;
        private readonly string _profileName;

        /// <summary>
        /// Holds the last successful snapshot per profile, shared by all instances; entries stay
        /// until RemovePreviousScanInformation removes them.
        /// </summary>
        private static readonly Dictionary<String, ScanInformation> _previousScanInformation =
            new Dictionary<string, ScanInformation>();

        public class InactiveScanException : Exception
        {
            public InactiveScanException(string profileName) :
                base("Cannot obtain scan information for profile name \"" + profileName + "\"") {}
        }

        public enum ActivityState
        {
            Running = 0,
            Paused = 1,
            Stopped = 2,
            Finished = 3
        }

        public static ScanInformation Create(String profileName, PipeCommands pipeClient)
        {
            var si = new CMScanInformation();
            var retMessage = pipeClient.GetScaninfoCommand(profileName, ref si);
            // A failed query returns the cached struct as is, so its data may be old and the
            // running-scan reset in the constructor is not run again.
            if (retMessage.Value != CMStdReturnValue.CM_SUCCESS)
            {
                if (_previousScanInformation.ContainsKey(profileName))
                {
                    return _previousScanInformation[profileName];
                }

                throw new ScanInformation.InactiveScanException(profileName);
            }

            var csi = new ScanInformation(profileName, si, pipeClient);
            // Overwrites any earlier entry, so the cache always holds the newest successful
            // snapshot.
            _previousScanInformation[profileName] = csi;
            return csi;
        }

        private ScanInformation(String profileName, CMScanInformation scanInfo, PipeCommands pipeClient)
        {
            _profileName = profileName;
            _pipeClient = pipeClient;
            si = scanInfo;
            
            // If the scan is running and we don't have an indicator that the user ordered stopping, 
            // remove those indicator files (if existing) to make sure we don't pick up stale information later
            if (si.IsRunning)
                _pipeClient.SetScanStoppedInformation(_profileName, false);
        }

        /// <summary>
        /// Copies every field of the other wrapper and applies the same reset for a running scan.
        /// </summary>
        private ScanInformation(ScanInformation other)
        {
            _profileName = other._profileName;
            _pipeClient = other._pipeClient;
            si = other.si;
            // If the scan is running and we don't have an indicator that the user ordered stopping, 
            // remove those indicator files (if existing) to make sure we don't pick up stale information later
            if (si.IsRunning)
                _pipeClient.SetScanStoppedInformation(_profileName, false);
        }

        /// <summary>
        /// The order matters: the stopped indicator overrides the snapshot flags, and a non-running
        /// snapshot reads as Finished even if IsPaused is set; for example, IsRunning true with
        /// IsPaused true gives Paused only when no stop is recorded.
        /// </summary>
        public ActivityState GetCurrentActivity()
        {
            if (_pipeClient.IsScanStopped(_profileName)) return ActivityState.Stopped;
            if (!si.IsRunning) return ActivityState.Finished;
            if (!si.IsPaused) return ActivityState.Running;
            return ActivityState.Paused;
        }

        /// <summary>
        /// After this call GetCurrentActivity falls back to the snapshot's running and paused
        /// flags.
        /// </summary>
        public void ResetCurrentActivity()
        {
            _pipeClient.RemoveScanStoppedInfo(_profileName);
        }

        public int GetNumFilesScanned()
        {
            return si.NumFilesScanned;
        }

        public int GetNumFilesCounted()
        {
            return si.NumFilesCounted;
        }

        public int GetNumVirusesFound()
        {
            return si.NumVirusesFound;
        }

        public String GetCurrentProfile()
        {
            return _profileName;
        }

        public DateTime GetDateTimeStarted()
        {
            // Parsing follows the current culture's date format and throws FormatException when
            // the string does not match it.
            return Convert.ToDateTime(si.WhenStarted.ToUpper());
        }

        public double GetCurrentScanDuration()
        {
            var start = GetDateTimeStarted();
            var delta = DateTime.Now - start;
            // Paused time is subtracted from wall time since start; a scan started 600 seconds ago
            // with 120 seconds paused gives 480.
            var duration = delta.TotalSeconds - si.dPauseTimeSeconds;
            return duration;
        }

        public DateTime? GetDateTimeFinished()
        {
            // Both a missing value and an unparseable one yield null, meaning no finish time is
            // known.
            if (String.IsNullOrEmpty(si.WhenFinished))
                return null;

            try
            {
                var dt = Convert.ToDateTime(si.WhenFinished.ToUpper());
                return dt;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public String GetCurrentlyScannedFilePath()
        {
            return si.CurrentPath;
        }

        public bool IsScheduledExecution()
        {
            return si.IsScheduledExecution;
        }

        public bool WillShutdownAfterScan()
        {
            return si.WillShutdownAfterScan;
        }

        public static void RemovePreviousScanInformation(String profileName)
        {
            _previousScanInformation.Remove(profileName);
        }
    }

    public enum SCAN_INFO
    {
        scanstarted,
        scanstatus,
        currentscanpath,
        filesscanned,
        directoriesscanned,
        virusfound,
        filescounted,
        scanfinished,
        scanpaused,
        /// <summary>
        /// Being last, COUNT equals the number of members before it.
        /// </summary>
        COUNT
    }
}
