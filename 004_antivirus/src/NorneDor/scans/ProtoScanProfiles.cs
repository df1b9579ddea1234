/*
 * Sends scan-profile commands through a shared ProtoHelper and turns the replies into simple
 * results. Profile reads, creates, updates and deletes go out as a ScanProfileAction in the Scan
 * slot of a CoreActions. Starting, aborting, pausing, resuming, querying and the shutdown flag go
 * out as a ScanProgressAction in the ScanProgress slot. Each method builds one action, sends it
 * with SendCommand and maps ProtoException to false, an error code or an empty result;
 * GetScanProfiles is the exception and lets it propagate. No state is kept beyond the helper.
 */
using communication;
using common.errors.scanprofile;
using RenmeVia.scans.scanprofile;
using System;
using System.Collections.Generic;
using RenmeVia;
using core;
using action;
using common;
using static RenmeVia.Globals;
using Google.Protobuf.WellKnownTypes;
using System.Windows;
using Google.Protobuf.Collections;
namespace NorneDor.scans
{
    /// <summary>
    /// High level scan profile handling
    /// </summary>
    class ProtoScanProfiles
    {
        /// <summary>
        /// Transport used by every method; it is set once in the constructor and never replaced.
        /// </summary>
        ProtoHelper protoHelper;
        public ProtoScanProfiles(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }




        /// <summary>
        /// Puts a profile action in the Scan slot of a new CoreActions; the read, create, update
        /// and delete calls use it.
        /// </summary>
        public CoreActions CreateScanProfileCore(ScanProfileAction scanProfileAction)
        {
            CoreActions coreActions = new CoreActions();
            coreActions.Scan = scanProfileAction;
            return coreActions;
        }

        /// <summary>
        /// Puts a progress action in the ScanProgress slot of a new CoreActions; the start, abort,
        /// pause and resume calls use it.
        /// </summary>
        public CoreActions CreateScanProgressCore(ScanProgressAction scanProgressAction)
        {
            CoreActions coreActions = new CoreActions();
            coreActions.ScanProgress = scanProgressAction;
            return coreActions;
        }

        /// <summary>
        /// Query all available scan profiles
        /// </summary>
        /// <returns></returns>
        public RepeatedField<core.ScanProfile> GetScanProfiles
            (out DateTime lastSystemScan, out DateTime nextSystemScan)
        {
            ScanProfileAction scanProfileAction = new ScanProfileAction();
            // A Read sends no profiles; the reply carries the full profile list and the last and
            // next system scan times.
            scanProfileAction.Action = ActionType.Read;

            try
            {
                Response response = protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                // Protobuf timestamps come back as UTC and are converted to local time here; the
                // out values are assigned only when the command succeeds.
                lastSystemScan = response.Core.Scan.LastSystemScan.ToDateTime().ToLocalTime();
                nextSystemScan = response.Core.Scan.NextSystemScan.ToDateTime().ToLocalTime();
                return response.Core.Scan.ScanProfiles;
            }
            catch (ProtoException)
            {
                // Failures reach the caller instead of being mapped to a result, so callers of
                // this method must handle ProtoException themselves.
                throw;
            }
        }

        /// <summary>
        /// Start a scan with an existing scan profile
        /// </summary>
        /// <param name="scanProfileId"></param>
        /// <returns></returns>
        public ScanStartResult StartScan(string scanProfileId, ScanProgressAction.Types.ExclusionHandling exclusionHandling)
        {
            action.ScanProgressAction scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Start;
            scanProgressAction.Id = scanProfileId;
            // The exclusion choice goes with the request; when the service answers
            // ContainsExclusions, this is reported as ERROR_CONTAINS_EXCLUSIONS.
            scanProgressAction.ExclusionHandling = exclusionHandling;

            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return ScanStartResult.OK;
            }
            catch (ProtoException ex)
            {
                // The exception carries a scan-profile reason code. NoFilesToScan maps to
                // ERROR_REMOVABLE, ContainsExclusions to ERROR_CONTAINS_EXCLUSIONS, and
                // FailedToStart or any other code to ERROR_FAILED_TO_START.
                switch (ex.error.ScanProfile)
                {
                    case common.errors.scanprofile.ScanProfile.NoFilesToScan:
                        return ScanStartResult.ERROR_REMOVABLE;
                    case common.errors.scanprofile.ScanProfile.ContainsExclusions:
                        return ScanStartResult.ERROR_CONTAINS_EXCLUSIONS;
                    case common.errors.scanprofile.ScanProfile.FailedToStart:
                        //Fall to default
                    default:
                        return ScanStartResult.ERROR_FAILED_TO_START;
                }
            }
        }

        /// <summary>
        /// Starts a scan over explicit paths under a fixed profile id rather than a stored profile;
        /// exclusion handling defaults to Undecided.
        /// </summary>
        public ScanStartResult StartScan(List<string> paths,ScanProgressAction.Types.ExclusionHandling exclusionHandling= ScanProgressAction.Types.ExclusionHandling.Undecided)
        {
            // We don't need a type as we are scanning a list of paths instead
            string scanProfileId = "A39A5454-A251-4CFD-9C9C-CE1B7BEB2872"; // <-- Hardcoded ID for no type 

            action.ScanProgressAction scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Start;
            scanProgressAction.Id = scanProfileId;
            scanProgressAction.ExclusionHandling = exclusionHandling;

            // Paths are added in list order and passed through unchanged, duplicates included; an
            // empty list still sends a Start with no paths.
            foreach (string p in paths)
            {
                scanProgressAction.PathList.Add(p);
            }

            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));

                return ScanStartResult.OK;
            }
            catch (ProtoException ex)
            {
                // Same error mapping as the profile-id overload.
                switch (ex.error.ScanProfile)
                {
                    case common.errors.scanprofile.ScanProfile.NoFilesToScan:
                        return ScanStartResult.ERROR_REMOVABLE;
                    case common.errors.scanprofile.ScanProfile.ContainsExclusions:
                        return ScanStartResult.ERROR_CONTAINS_EXCLUSIONS;
                    case common.errors.scanprofile.ScanProfile.FailedToStart:
                        //Fall to default
                    default:
                        return ScanStartResult.ERROR_FAILED_TO_START;
                }
            }
        }

        /// <summary>
        /// Stop a scan.
        /// </summary>
        /// <param name="scanProfileId"></param>
        /// <returns></returns>
        public bool StopScan(string scanProfileId)
        {
            action.ScanProgressAction scanProgressAction = new ScanProgressAction();
            // Abort, Pause and Resume each target the scan by profile id alone, returning true on
            // success and false on ProtoException.
            scanProgressAction.Action = ScanProgressAction.Types.Action.Abort;
            scanProgressAction.Id = scanProfileId;


            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return true;
            }
            catch (ProtoException) { }

            // Reached only after a ProtoException; exceptions of other types still propagate to
            // the caller.
            return false;
        }

        /// <summary>
        /// Pause
        /// </summary>
        /// <param name="scanProfileId"></param>
        /// <returns></returns>
        public bool PauseScan(string scanProfileId)
        {
            action.ScanProgressAction scanProgressAction = new ScanProgressAction();
            // Same shape as StopScan, differing only in the Pause action.
            scanProgressAction.Action = ScanProgressAction.Types.Action.Pause;
            scanProgressAction.Id = scanProfileId;


            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return true;
            }
            catch (ProtoException) { }

            return false;
        }

        /// <summary>
        /// Resume 
        /// </summary>
        /// <param name="scanProfileId"></param>
        /// <returns></returns>
        public bool ResumeScan(string scanProfileId)
        {
            action.ScanProgressAction scanProgressAction = new ScanProgressAction();
            // Same shape as StopScan, differing only in the Resume action.
            scanProgressAction.Action = ScanProgressAction.Types.Action.Resume;
            scanProgressAction.Id = scanProfileId;

            try
            {
                protoHelper.SendCommand(CreateScanProgressCore(scanProgressAction));
                return true;
            }
            catch (ProtoException) { }

            return false;
        }

        /// <summary>
        /// Delete scan profile
        /// </summary>
        /// <param name="scanProfileId"></param>
        /// <returns></returns>
        public bool DeleteProfile(string scanProfileId)
        {
            // A delete only needs the id, so a profile carrying just Id is sent as the single
            // entry.
            core.ScanProfile scanProfile = new core.ScanProfile();
            scanProfile.Id = scanProfileId;

            action.ScanProfileAction scanProfileAction = new ScanProfileAction();
            scanProfileAction.Action = ActionType.Delete;
            scanProfileAction.ScanProfiles.Add(scanProfile);

            try
            {
                protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                return true;
            }
            catch (ProtoException) { }
            return false;
        }

        public bool AddScanProfile(core.ScanProfile scanProfile)
        {
            action.ScanProfileAction scanProfileAction = new ScanProfileAction();
            scanProfileAction.Action = ActionType.Create;
            // The caller's profile is added as given, so every field it holds goes to the service.
            scanProfileAction.ScanProfiles.Add(scanProfile);

            try
            {
                protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                return true;
            }
            catch (ProtoException) { }
            return false;

        }

        public bool UpdateScanProfile(core.ScanProfile scanProfile)
        {
            action.ScanProfileAction scanProfileAction = new ScanProfileAction();
            // Same shape as AddScanProfile, differing only in ActionType.Update.
            scanProfileAction.Action = ActionType.Update;
            scanProfileAction.ScanProfiles.Add(scanProfile);

            try
            {
                protoHelper.SendCommand(CreateScanProfileCore(scanProfileAction));
                return true;
            }
            catch (ProtoException) { }
            return false;
        }

        /// <summary>
        /// Query scanprofile progress
        /// </summary>
        /// <param name="scanProfileId"></param>
        /// <returns></returns>
        public ScanDetails QueryScanProgress(string scanProfileId)
        {
            action.ScanProgressAction scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Query;
            scanProgressAction.Id = scanProfileId;

            // Built inline; the result is the same as calling CreateScanProgressCore.
            CoreActions coreActions = new CoreActions();
            coreActions.ScanProgress = scanProgressAction;


            // Created before the call so that on ProtoException the caller still gets a
            // ScanDetails, with every field left at its default.
            ScanDetails scanDetails = new ScanDetails();

            try
            {
                Response response = protoHelper.SendCommand(coreActions);
                core.ScanProgress sp = response.Core.ScanProgress.ScanProgress;
                core.CountProgress cp = response.Core.ScanProgress.CountProgress;

                // Start and end stay in UTC, unlike the local times GetScanProfiles returns.
                scanDetails.started = sp.Start.ToDateTime();
                scanDetails.finished = sp.End.ToDateTime();
                scanDetails.duration = (int)sp.Duration;
                scanDetails.currentPath = sp.CurrentPath;
                // ScanprofileHelper translates the protobuf state enum into the local state type.
                scanDetails.state = ScanprofileHelper.ProtoStateToState(sp.State);
                scanDetails.infectionsFound = (int)sp.InfectionsFound;
                // The counting flag and both file counts come from CountProgress, not
                // ScanProgress; for example, 250 scanned of 1000 total gives filesScanned 250 and
                // filesTotal 1000.
                scanDetails.countInProgress = cp.CountingInProgress;
                scanDetails.filesScanned = (int)cp.FilesScanned;
                scanDetails.filesTotal = (int)cp.FilesTotal;

            }
            catch (ProtoException)
            {

            }

            return scanDetails;
        }

        public void SetShutdownAfterScan(string scanProfileId, bool shutdownAfterScan)
        {
            action.ScanProgressAction scanProgressAction = new ScanProgressAction();
            scanProgressAction.Action = ScanProgressAction.Types.Action.Set;
            scanProgressAction.Id = scanProfileId;
            // Uses the Set action to change only the shutdown-after-scan flag of the running scan
            // for that profile id.
            scanProgressAction.ShutdownAfterScan = shutdownAfterScan;

            CoreActions coreActions = new CoreActions();
            coreActions.ScanProgress = scanProgressAction;
            // ProtoException is swallowed, so the caller gets no sign of whether the flag was
            // applied.
            try
            {
                protoHelper.SendCommand(coreActions);
            }
            catch (ProtoException)
            {

            }
        }
    }
}
