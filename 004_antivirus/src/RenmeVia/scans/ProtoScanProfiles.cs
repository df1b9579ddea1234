/*
 * Builds protobuf command messages for scan profiles and running scans, and sends each one through
 * the shared ProtoHelper. It turns the replies and errors into values the UI can use. Each public
 * method that talks to the service creates either a ScanProfileAction (read, create, update or
 * delete profiles) or a ScanProgressAction (start, abort, pause, resume, query or set). It wraps
 * that action in a CoreActions through one of the two Create*Core methods and makes a single
 * SendCommand call. Only GetScanProfiles lets a ProtoException reach the caller; the others turn
 * it into a result code, false, or an empty ScanDetails.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using core;
using action;
using common;
using communication;

namespace RenmeVia.scans
{
    class ProtoScanProfiles
    {
        /// <summary>
        /// Set once in the constructor and shared by every method that sends a command; no other
        /// state is kept between calls.
        /// </summary>
        ProtoHelper protoHelper;

        public ProtoScanProfiles(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        /// <summary>
        /// Wraps a profile action in a new CoreActions with only its Scan field set; this is the
        /// envelope used for reading and editing stored profiles.
        /// </summary>
        public CoreActions
        CreateScanProfileCore(ScanProfileAction scanProfileAction)
        {
            var coreActions = new CoreActions();
            coreActions.Scan = scanProfileAction;
            return coreActions;
        }

        /// <summary>
        /// Same as CreateScanProfileCore but fills ScanProgress instead, for commands that act on a
        /// scan run rather than on stored profiles.
        /// </summary>
        public CoreActions
        CreateScanProgressCore(ScanProgressAction scanProgressAction)
        {
            var coreActions = new CoreActions();
            coreActions.ScanProgress = scanProgressAction;
            return coreActions;
        }

        /// <summary>
        /// Reads all profiles by sending a Read action with no profiles attached. The two system
        /// scan timestamps in the reply are converted from protobuf timestamps to local time before
        /// they are handed out.
        /// </summary>
        public RepeatedField<ScanProfile> GetScanProfiles(out DateTime lastSystemScan, out DateTime nextSystemScan)
        {
            var scanProfileAction = new ScanProfileAction();
            scanProfileAction.Action = ActionType.Read;
            try
            {
                var response = protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                lastSystemScan = response.Core.Scan.LastSystemScan.ToDateTime().ToLocalTime();
                nextSystemScan = response.Core.Scan.NextSystemScan.ToDateTime().ToLocalTime();
                return response.Core.Scan.ScanProfiles;
            }
            catch (ProtoException)
            {
                // Rethrown unchanged, so a failed read reaches the caller as an exception rather
                // than as an empty list.
                throw;
            }
        }

        /// <summary>
        /// Starts a stored profile by its id. A ProtoException is mapped by its scan profile error
        /// code: NoFilesToScan gives ERROR_REMOVABLE, ContainsExclusions gives
        /// ERROR_CONTAINS_EXCLUSIONS, and FailedToStart or any other code gives
        /// ERROR_FAILED_TO_START. Exceptions of other types propagate.
        /// </summary>
        public Globals.ScanStartResult StartScan(string scanProfileId,
                                                 ScanProgressAction.Types.ExclusionHandling exclusionHandling)
        {
            var scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Start;
            scanProgressAction.Id = scanProfileId;
            scanProgressAction.ExclusionHandling = exclusionHandling;
            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return Globals.ScanStartResult.OK;
            }
            catch (ProtoException e)
            {
                switch (e.error.ScanProfile)
                {
                    case common.errors.scanprofile.ScanProfile.NoFilesToScan:
                        return Globals.ScanStartResult.ERROR_REMOVABLE;
                    case common.errors.scanprofile.ScanProfile.ContainsExclusions:
                        return Globals.ScanStartResult.ERROR_CONTAINS_EXCLUSIONS;
                    case common.errors.scanprofile.ScanProfile.FailedToStart:
                    default:
                        return Globals.ScanStartResult.ERROR_FAILED_TO_START;
                }
            }
        }

        /// <summary>
        /// Starts a scan of explicit paths instead of a stored profile. Exclusion handling defaults
        /// to Undecided, and errors map to results exactly as in the id-based overload.
        /// </summary>
        public Globals.ScanStartResult
        StartScan(List<string> paths,
                  ScanProgressAction.Types.ExclusionHandling exclusionHandling = ScanProgressAction.Types.ExclusionHandling.Undecided)
        {
            var scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Start;
            // The same fixed id is sent for every path-list scan, whatever the paths are.
            scanProgressAction.Id = "A39A5454-A251-4CFD-9C9C-CE1B7BEB2872";
            scanProgressAction.ExclusionHandling = exclusionHandling;
            // Paths are appended in list order; an empty list still sends a Start command, just
            // with no paths.
            foreach (string path in paths)
            {
                scanProgressAction.PathList.Add(path);
            }
            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return Globals.ScanStartResult.OK;
            }
            catch (ProtoException e)
            {
                switch (e.error.ScanProfile)
                {
                    case common.errors.scanprofile.ScanProfile.NoFilesToScan:
                        return Globals.ScanStartResult.ERROR_REMOVABLE;
                    case common.errors.scanprofile.ScanProfile.ContainsExclusions:
                        return Globals.ScanStartResult.ERROR_CONTAINS_EXCLUSIONS;
                    case common.errors.scanprofile.ScanProfile.FailedToStart:
                    default:
                        return Globals.ScanStartResult.ERROR_FAILED_TO_START;
                }
            }
        }

        /// <summary>
        /// Sends Abort for the given id. Returns true when SendCommand raised nothing and false on
        /// a ProtoException; other exception types propagate.
        /// </summary>
        public bool StopScan(string scanProfileId)
        {
            var scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Abort;
            scanProgressAction.Id = scanProfileId;
            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return true;
            }
            catch (ProtoException) {}
            return false;
        }

        /// <summary>
        /// Same pattern as StopScan, with the Pause action.
        /// </summary>
        public bool PauseScan(string scanProfileId)
        {
            var scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Pause;
            scanProgressAction.Id = scanProfileId;
            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return true;
            }
            catch (ProtoException) {}
            return false;
        }

        /// <summary>
        /// Same pattern as StopScan, with the Resume action.
        /// </summary>
        public bool ResumeScan(string scanProfileId)
        {
            var scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Resume;
            scanProgressAction.Id = scanProfileId;
            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return true;
            }
            catch (ProtoException) {}
            return false;
        }

        /// <summary>
        /// Deletion sends a Delete action carrying a profile that has only its Id set, so the id
        /// alone names the target.
        /// </summary>
        public bool DeleteProfile(string scanProfileId)
        {
            var scanProfile = new ScanProfile();
            scanProfile.Id = scanProfileId;
            var scanProfileAction = new ScanProfileAction();
            scanProfileAction.Action = ActionType.Delete;
            scanProfileAction.ScanProfiles.Add(scanProfile);
            try
            {
                protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                return true;
            }
            catch (ProtoException) {}
            return false;
        }

        /// <summary>
        /// Sends the caller's profile as given in a Create action; true only means the command
        /// raised no ProtoException.
        /// </summary>
        public bool AddScanProfile(ScanProfile scanProfile)
        {
            var scanProfileAction = new ScanProfileAction();
            scanProfileAction.Action = ActionType.Create;
            scanProfileAction.ScanProfiles.Add(scanProfile);
            try
            {
                protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                return true;
            }
            catch (ProtoException) {}
            return false;
        }

        /// <summary>
        /// Like AddScanProfile, but with ActionType.Update; the whole profile object is sent.
        /// </summary>
        public bool UpdateScanProfile(ScanProfile scanProfile)
        {
            var scanProfileAction = new ScanProfileAction();
            scanProfileAction.Action = ActionType.Update;
            scanProfileAction.ScanProfiles.Add(scanProfile);
            try
            {
                protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                return true;
            }
            catch (ProtoException) {}
            return false;
        }

        /// <summary>
        /// Queries one scan's progress and always returns a new ScanDetails. Its fields are filled
        /// only when the reply holds both the ScanProgress and CountProgress parts. They stay at
        /// their defaults when either part is missing or a ProtoException occurs.
        /// </summary>
        public scanprofile.ScanDetails QueryScanProgress(string scanProfileId)
        {
            var scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Query;
            scanProgressAction.Id = scanProfileId;
            var coreActions = CreateScanProgressCore(scanProgressAction);
            var scanDetails = new scanprofile.ScanDetails();
            try
            {
                var response = protoHelper.SendCommand(coreActions);
                var scanprogress = response.Core.ScanProgress.ScanProgress;
                var countprogress = response.Core.ScanProgress.CountProgress;
                if (scanprogress != null && countprogress != null)
                {
                    // Start and end come straight from the protobuf ToDateTime, which gives UTC.
                    // GetScanProfiles, by contrast, converts its timestamps to local time.
                    scanDetails.started = scanprogress.Start.ToDateTime();
                    scanDetails.finished = scanprogress.End.ToDateTime();
                    scanDetails.duration = (int)scanprogress.Duration;
                    scanDetails.currentPath = scanprogress.CurrentPath;
                    // Any proto state not listed in ProtoStateToState arrives here as NotRunning.
                    scanDetails.state = scanprofile.ScanprofileHelper.ProtoStateToState(scanprogress.State);
                    scanDetails.infectionsFound = (int)scanprogress.InfectionsFound;
                    scanDetails.countInProgress = countprogress.CountingInProgress;
                    scanDetails.filesScanned = (int)countprogress.FilesScanned;
                    scanDetails.filesTotal = (int)countprogress.FilesTotal;
                }
            }
            catch (ProtoException) {}
            return scanDetails;
        }

        /// <summary>
        /// Sends a Set action carrying only the shutdown flag for the given scan. A ProtoException
        /// is swallowed, so the caller gets no sign that the call failed.
        /// </summary>
        public void SetShutdownAfterScan(string scanProfileId, bool shutdownAfterScan)
        {
            var scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Set;
            scanProgressAction.Id = scanProfileId;
            scanProgressAction.ShutdownAfterScan = shutdownAfterScan;
            var coreActions = CreateScanProgressCore(scanProgressAction);
            try
            {
                protoHelper.SendCommand(coreActions);
            }
            catch (ProtoException) {}
        }
    }
}
