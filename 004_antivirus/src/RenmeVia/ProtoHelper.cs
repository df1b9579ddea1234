/*
 * Sends every request to the service as a protobuf Command over a PipeCommands client and turns
 * each reply into plain values for the GUI. Public methods build a CoreActions message, pass it to
 * SendCommand and read the matching branch of the reply. A ProtoException from SendCommand is
 * caught and replaced by a neutral result such as null, false, zero, an empty string or a fresh
 * object. SendCommand adds an authentication header from the token delegate. When the service
 * reports failed authentication, it prompts again through checkAuth and resends, with authTries
 * shared across these nested resends. Static converters map protobuf enums to Globals types, and
 * helper methods turn repeated fields into string lists and back.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

// Protbuf Stuff
using header;
using action;
using common;
using communication;
using communication.client_control;
using core;
using core.settings;
using Google.Protobuf;
using Google.Protobuf.Collections;
using common.errors;
using common.errors.client;
using command;

using RenmeVia.settings;
using System.IO;

namespace RenmeVia
{
    public class ProtoHelper
    {
        private readonly PipeCommands _pipeClient;

        /// <summary>
        /// Counts authentication failures in a row across the recursive resend chain. It is reset
        /// to zero on an Ok reply or when the user cancels. From the second failure on, a warning
        /// box appears before the next prompt.
        /// </summary>
        private int authTries;
        public delegate string GetAuthToken();
        /// <summary>
        /// Supplies the token for every outgoing header; an empty or null token leaves the header
        /// fields unset.
        /// </summary>
        private readonly GetAuthToken getAuthToken;
        public delegate bool CheckAuth();
        /// <summary>
        /// Called after an authentication failure: false aborts the command with a ProtoException,
        /// true leads to a resend.
        /// </summary>
        private readonly CheckAuth checkAuth;
        public delegate void IncreaseNC();
        /// <summary>
        /// Invoked whenever a reply flags that authentication is required, before any retry loop
        /// starts.
        /// </summary>
        private readonly IncreaseNC increaseNC;

        /// <summary>
        /// Returns the license record from the reply, or null when SendCommand throws
        /// ProtoException.
        /// </summary>
        public BestLicense GetLicense()
        {
            try
            {
                return SendCommand(new CoreActions {
                    ClientAction = new ClientAction { GetLicenseInfo = new BestLicense() }
                }).Core.ClientAction.GetLicenseInfo;
            }
            catch (ProtoException) { }
            return null;
        }

        /// <summary>
        /// Sends the same license query as GetLicense but hands back only two identifier strings.
        /// Both stay empty when the call fails or the reply holds no license record.
        /// </summary>
        public void GetCloudDeviceInfo(out string tid, out string deviceId)
        {
            tid = string.Empty;
            deviceId = string.Empty;

            try
            {
                BestLicense proto = SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { GetLicenseInfo = new BestLicense() }
                }).Core.ClientAction.GetLicenseInfo;
                // Without a license record in the reply, the out values keep their empty defaults.
                if (proto != null)
                {
                    tid = proto.Tid;
                    deviceId = proto.DeviceId;
                }
            }
            catch (ProtoException) { }
        }

        /// <summary>
        /// Maps the outcome to a result code. An Ok reply gives OK, a client error LicenseExists
        /// gives LICENSE_EXISTS, and InvalidLicense gives CANNOT_VALIDATE. Any other error,
        /// including one with no error object, falls through to ERROR.
        /// </summary>
        public Globals.AddLicenseResult AddLicense(string license)
        {
            try
            {
                SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction {
                        AddLicense = new command.AddLicense {
                            LicenseFile = license
                        } 
                    }
                });
                // Any Ok reply counts as success; the reply body is not read.
                return Globals.AddLicenseResult.OK;
            }
            catch (ProtoException e)
            {
                Error error = e.error;
                // Only client-category errors are inspected; checking the oneof case first keeps
                // Client from being read for an error of another category.
                if (error != null && error.ErrorCase == Error.ErrorOneofCase.Client)
                {
                    switch (error.Client)
                    {
                        case common.errors.client.Client.LicenseExists: return Globals.AddLicenseResult.LICENSE_EXISTS;
                        case common.errors.client.Client.InvalidLicense: return Globals.AddLicenseResult.CANNOT_VALIDATE;
                        default: break;
                    }
                }
            }
            return Globals.AddLicenseResult.ERROR;
        }

        public bool DeleteLicense()
        {
            try
            {
                SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { DeleteLicense = true }
                });
                // True means the service replied Ok to the delete request.
                return true;
            }
            catch (ProtoException) { }
            return false;
        }

        /// <summary>
        /// On an Ok reply, returns true with the days left, license type and product from the
        /// reply. On ProtoException, all three out values get neutral defaults (0, None, empty
        /// string) and false is returned.
        /// </summary>
        public bool GetDorleriaLicense(out int daysLeft, out DORLERIALicenseInfo.Types.LicenseType type, out string product)
        {
            try
            {
                DORLERIALicenseInfo proto = SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { GetDORLERIALicenseInfo = new DORLERIALicenseInfo() }
                }).Core.ClientAction.GetDORLERIALicenseInfo;
                daysLeft = (int)proto.DaysLeft;
                type = proto.LicenseType;
                product = proto.Product;
                return true;
            }
            catch (ProtoException)
            {
                daysLeft = 0;
                type = DORLERIALicenseInfo.Types.LicenseType.None;
                product = string.Empty;
            }
            return false;
        }

        /// <summary>
        /// getAuthToken is called for every command; checkAuth and increaseNC are called only when
        /// a reply concerns authentication.
        /// </summary>
        public ProtoHelper(PipeCommands pipeClient, GetAuthToken getAuthToken, CheckAuth checkAuth, IncreaseNC increaseNC)
        {
            _pipeClient = pipeClient;
            this.getAuthToken = getAuthToken;
            this.checkAuth = checkAuth;
            this.increaseNC = increaseNC;
        }

        /// <summary>
        /// Builds the command, sends it over the pipe and returns the reply only when its final
        /// status is Ok. SendCommandWithAuth may replace response with the reply of a recursive
        /// resend. Any other status ends in a ProtoException built from the status message and
        /// error. Example: the first reply is AuthenticationFailed, the user re-enters the password
        /// and the resend returns Ok; authTries goes 0, 1, then back to 0, and the resent reply is
        /// returned.
        /// </summary>
        public communication.Response SendCommand(CoreActions core)
        {
            // The header is rebuilt on every call, including each resend, so a token changed
            // during checkAuth reaches the service.
            var command = new communication.client_control.Command
            {
                Core = core,
                AuthenticationHeader = SetAuthenticationHeader()
            };

            var response = _pipeClient.ProtoCommand(command);
            try 
            {
                // A reply without a status is treated as failure before the authentication checks
                // read it.
                if (response.Status == null) throw new ProtoException("Response Status is null", null);

                SendCommandWithAuth(ref response, core);

                if (response.Status.Type == Status.Types.Type.Ok)
                {
                    // Clearing the count on success means the next authentication failure starts
                    // without the warning box.
                    authTries = 0;
                    return response;
                }
            } 
            catch (NullReferenceException) {}
            
            // Reached for any non-Ok status; callers catch ProtoException and may read its error
            // to tell failure kinds apart.
            throw new ProtoException(response.Status.Message, response.Status.Error);
        }

        /// <summary>
        /// If the token is empty or null, the header goes out with neither username nor token set.
        /// </summary>
        private AuthenticationHeader SetAuthenticationHeader()
        {
            AuthenticationHeader header = new AuthenticationHeader();
            string token = getAuthToken();
            if(!string.IsNullOrEmpty(token))
            {
                header.Username = "GUI";
                header.Authentication = token;
            }

            return header;
        }

        /// <summary>
        /// Loops while the reply is an error whose general code is AuthenticationFailed. Each pass
        /// prompts through checkAuth and replaces response with the result of a full SendCommand. A
        /// resend that fails authentication again is retried inside the recursive call before
        /// control returns here.
        /// </summary>
        private void SendCommandWithAuth(ref communication.Response response, CoreActions core)
        {
            try
            {
                // increaseNC fires on the flag alone, whether the status is Ok or an error.
                if (response.Status.AuthenticationRequired)
                    increaseNC();

                // Error is null-checked before General is read, so a non-auth error status ends
                // the loop and SendCommand then throws for it.
                while (response.Status.Type == Status.Types.Type.Error && response.Status.Error != null && response.Status.Error.General == common.errors.general.General.AuthenticationFailed)
                {
                    // Post-increment: the first failure in a chain passes silently; every later
                    // one shows the invalid-password warning before prompting again.
                    if (authTries++ > 0)
                    {
                        MessageBox.Show(Lang.Get("PasswordInvalid"), Lang.Get("PasswordAccessDenied"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (!checkAuth())
                    {
                        // Reset so the next command starts a fresh chain. The exception propagates
                        // out of SendCommand to its caller, because only NullReferenceException is
                        // caught along the way.
                        authTries = 0;
                        throw new ProtoException("Command aborted", null);
                    }

                    // The inner SendCommand returns only on an Ok reply and throws otherwise.
                    // Reaching the next check therefore means the resend succeeded, and the loop
                    // condition fails.
                    response = SendCommand(core);
                }
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Unknown or unmapped connection states, and any failed call, give NotSet.
        /// </summary>
        public Globals.CloudState GetCloudConnectionState()
        {
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction
                    {
                        GetCloudState = new GetCloudState()
                    }
                });
                return ProtoCloudStateToCloudState(response.Core.ClientAction.GetCloudState.ConnectionState);
            }
            catch (ProtoException) { }
            return Globals.CloudState.NotSet;
        }

        /// <summary>
        /// Asks the service to start the update job; true means only that the reply status was Ok.
        /// </summary>
        public bool StartUpdate()
        {
            try
            {
                SendCommand(new CoreActions
                {
                    SimpleJobAction = new SimpleJobAction { Job = SimpleJobAction.Types.Job.StartUpdate }
                });
                return true;
            }
            catch (ProtoException) {}
            return false;
        }

        /// <summary>
        /// Same pattern as StartUpdate, with the InstallBinary job.
        /// </summary>
        public bool InstallBinary()
        {
            try
            {
                SendCommand(new CoreActions
                {
                    SimpleJobAction = new SimpleJobAction { Job = SimpleJobAction.Types.Job.InstallBinary }
                });
                return true;
            }
            catch (ProtoException) { }
            return false;
        }

        /// <summary>
        /// The names update and CleanSystem select those fixed logs. Any other name is taken as a
        /// scan log name; for example, "scan_01" requests ScanLog with ScanLogName scan_01. A
        /// failed request returns an empty string, the same as an empty log.
        /// </summary>
        public string GetLogfile(string name)
        {
            GetLogFile getLog = new GetLogFile();
            switch (name)
            {
                case "update": getLog.Type = GetLogFile.Types.LogFileType.UpdateLog; break;
                case "CleanSystem": getLog.Type = GetLogFile.Types.LogFileType.CleanSystemLog; break;
                default:
                    getLog.Type = GetLogFile.Types.LogFileType.ScanLog;
                    getLog.ScanLogName = name;
                    break;
            }

            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { GetLogFile = getLog }
                });
                // LogFile is a ByteString; ToStringUtf8 decodes its bytes as UTF-8 text.
                return response.Core.ClientAction.GetLogFile.LogFile.ToStringUtf8();
            }
            catch (ProtoException) { }
            return string.Empty;
        }

        /// <summary>
        /// Failures are swallowed, so logging through the service never raises ProtoException to
        /// the caller.
        /// </summary>
        public void WriteToServiceLog(LogLevel logLevel, string message)
        {
            try
            {
                SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { WriteToServiceLog = new WriteToServiceLog
                        {
                            LogLevel = logLevel,
                            Message = message
                        }
                    }
                });
            }
            catch (ProtoException) { }
        }

        /// <summary>
        /// The out values start as new DateTime(), which is the first day of year 1, and false, and
        /// they keep these values if the call fails. Timestamps from the reply are converted to
        /// local time.
        /// </summary>
        public void GetUpdateTimes(out DateTime lastUpdate, out DateTime nextUpdate, out bool vdbNeedsUpdate)
        {
            lastUpdate = new DateTime();
            nextUpdate = new DateTime();
            vdbNeedsUpdate = false;

            try 
            {
                UpdateInfo updateInfo = SendCommand(new CoreActions
                {
                    UpdateInfoAction = new UpdateInfoAction { 
                        ActionType = ActionType.Read
                    }
                }).Core.UpdateInfoAction.UpdateInfo;
                lastUpdate = updateInfo.LastUpdate.ToDateTime().ToLocalTime();
                nextUpdate = updateInfo.NextUpdate.ToDateTime().ToLocalTime();
                vdbNeedsUpdate = updateInfo.VdbNeedsUpdate;
            }
            catch (ProtoException) { }
        }

        /// <summary>
        /// On failure, both states fall back to INACTIVE and STAT_SYSSCAN_NONE, the same values the
        /// converters give for unknown inputs.
        /// </summary>
        public void GetSystemState(out Globals.WatchState watchState, out Globals.StatSysscan sysScanState)
        {
            try
            {
                SystemState systemState = SendCommand(new CoreActions
                {
                    SystemStateAction = new SystemStateAction
                    {
                        ActionType = ActionType.Read
                    }
                }).Core.SystemStateAction.SystemState;
                watchState = ProtoWatchStateToWatchState(systemState.WatchState);
                sysScanState = ProtoSysScanStateToScanState(systemState.SysScanState);
            }
            catch (ProtoException)
            {
                watchState = Globals.WatchState.INACTIVE;
                sysScanState = Globals.StatSysscan.STAT_SYSSCAN_NONE;
            }
        }

        /// <summary>
        /// The password counts as set when the first setting in the reply carries a non-empty
        /// AdminPasswd. A reply with no settings, or a failed call, gives false.
        /// </summary>
        public bool IsAdminPasswordSet()
        {
            SettingsAction settings = new SettingsAction();
            settings.ActionType = ActionType.Read;
            // An Extras entry with an empty AdminPasswd is the only setting in this read request.
            settings.Settings.Add(new Settings { Extras = new Extras { AdminPasswd = "" } });
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    Settings = settings
                });
                if (response.Core.Settings != null && response.Core.Settings.Settings.Count > 0)
                    return response.Core.Settings.Settings[0].Extras.AdminPasswd != "";
            }
            catch (ProtoException){ }
            return false;
        }

        /// <summary>
        /// sid stays 0 when the call fails.
        /// </summary>
        public void GetDeviceInfos(out uint sid)
        {
            sid = 0;
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { GetDeviceInfo = new DeviceInfo() }
                });
                sid = response.Core.ClientAction.GetDeviceInfo.Sid;
            }
            catch (ProtoException) { }
        }

        /// <summary>
        /// Copies the reply's process names into a new list; a failed call gives an empty list
        /// rather than null.
        /// </summary>
        public List<string> GetProcesses()
        {
            List<string> processes = new List<string>();
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { GetProcesses = new ClientAction.Types.Processes() }
                });
                ClientAction.Types.Processes proto = response.Core.ClientAction.GetProcesses;
                foreach (var process in proto.Processes_)
                {
                    processes.Add(process);
                }
            }
            catch (ProtoException) { }
            return processes;
        }

        /// <summary>
        /// Returns a new empty ContactInfo instead of null when the call fails.
        /// </summary>
        public ContactInfo GetContactInfos()
        {
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    ContactInfo = new ContactInfoAction
                    {
                        ActionType = ActionType.Read
                    }
                });
                return response.Core.ContactInfo.ContactInfo;
            }
            catch (ProtoException) { }
            return new ContactInfo();
        }

        /// <summary>
        /// On failure, the id is an empty string and isCloudProduct is false.
        /// </summary>
        public void GetProductInfo(out string appusermodelid, out bool isCloudProduct)
        {
            try
            {
                var response = SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { GetProductInformation = new ClientAction.Types.ProductInformation() }
                });
                appusermodelid = response.Core.ClientAction.GetProductInformation.AppUserModelId;
                isCloudProduct = response.Core.ClientAction.GetProductInformation.CloudProduct;
            }
            catch (ProtoException)
            {
                appusermodelid = string.Empty;
                isCloudProduct = false;
            }
        }

        /// <summary>
        /// Notifies the service with a bare flag; failures are ignored.
        /// </summary>
        public void LanguageChanged()
        {
            try
            {
                SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { LanguageChanged = true }
                });

            }
            catch (ProtoException) { }
        }

        /// <summary>
        /// Sends all infection ids and the zip target path in one request; true means the service
        /// replied Ok.
        /// </summary>
        public bool SaveInfections(List<uint> ids, string targetPath)
        {
            SaveInfectedFiles saveInfectedFiles = new SaveInfectedFiles();
            saveInfectedFiles.InfectionIds.AddRange(ids);
            saveInfectedFiles.ZipTargetpath = targetPath;
            try
            {
                SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { SaveInfectedFiles = saveInfectedFiles }
                });
            }
            catch (ProtoException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The target path goes into the Filename field; the method returns true only on an Ok
        /// reply.
        /// </summary>
        public bool SaveSupportfile(string targetPath)
        {
            SaveSupportFile supportfile = new SaveSupportFile();
            supportfile.Filename = targetPath;
            try
            {
                SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { SaveSupportFile = supportfile }
                });
            } 
            catch (ProtoException)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Reads every setting in one request and folds each returned entry into a SettingsList by
        /// its oneof case. Entries with cases not handled here are ignored, as are Extras entries
        /// of any kind other than AdminPasswd. When several entries set the same field, the later
        /// one wins. If the call fails, the newly constructed SettingsList is returned unfilled.
        /// </summary>
        public SettingsList ReadAllSettings()
        {
            SettingsAction settingsAction = new SettingsAction();
            settingsAction.ActionType = ActionType.Read;
            SettingsList settings = new SettingsList();
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    Settings = settingsAction
                });
                foreach (Settings setting in response.Core.Settings.Settings)
                {
                    // Each entry holds at most one setting, selected by SettingCase. Log, Scan and
                    // Update entries carry a second oneof that picks the single field to copy.
                    if (setting.SettingCase == Settings.SettingOneofCase.FileExclusion)
                        settings.FileExclusions = ProtoFileExclusionsToPathList(setting.FileExclusion.Files);

                    else if (setting.SettingCase == Settings.SettingOneofCase.ProcessExclusion)
                        settings.ProcessExclusions = ProtoProcessExclusionsToProcessNameList(setting.ProcessExclusion);
                    else if (setting.SettingCase == Settings.SettingOneofCase.Extras && setting.Extras.ExtrasCase == Extras.ExtrasOneofCase.AdminPasswd)
                        settings.AdminPassword = setting.Extras.AdminPasswd;
                    else if (setting.SettingCase == Settings.SettingOneofCase.Log)
                        switch (setting.Log.LogCase)
                        {
                            case Log.LogOneofCase.LogLivescan: settings.LogLiveScan = setting.Log.LogLivescan; break;
                            case Log.LogOneofCase.ScanLog: settings.ScanLog = setting.Log.ScanLog; break;
                            case Log.LogOneofCase.ScanLogAll: settings.ScanLogAll = setting.Log.ScanLogAll; break;
                            case Log.LogOneofCase.ScanLogOverride: settings.ScanLogOverride = setting.Log.ScanLogOverride; break;
                        }
                    else if (setting.SettingCase == Settings.SettingOneofCase.Scan)
                        switch (setting.Scan.ScanCase)
                        {
                            case Scan.ScanOneofCase.OnAccess: settings.OnAccess = setting.Scan.OnAccess; break;
                            case Scan.ScanOneofCase.OnAccessPua: settings.OnAccessPua = setting.Scan.OnAccessPua; break;
                            case Scan.ScanOneofCase.LivescanOnStartup: settings.LiveScanOnStartup = setting.Scan.LivescanOnStartup; break;
                            case Scan.ScanOneofCase.UseDefaultFilesize: settings.UseDefaultFileSize = setting.Scan.UseDefaultFilesize; break;
                            case Scan.ScanOneofCase.Filesize: settings.FileSize = setting.Scan.Filesize; break;
                            case Scan.ScanOneofCase.SigQaEnabled: settings.SigQaEnabled = setting.Scan.SigQaEnabled; break;
                            case Scan.ScanOneofCase.AutoStartUsbScan: settings.AutoStartUsbScan = setting.Scan.AutoStartUsbScan; break;
                            case Scan.ScanOneofCase.WscStatus: settings.WscStatus = setting.Scan.WscStatus; break;
                            // AmsiProtection and ShadowCopyProtection values are stored in the
                            // list's fields that end in Logging.
                            case Scan.ScanOneofCase.AmsiProtection: settings.AMSILogging = setting.Scan.AmsiProtection; break;
                            case Scan.ScanOneofCase.ShadowCopyProtection: settings.ShadowCopyProtectionLogging = setting.Scan.ShadowCopyProtection; break;
                        }
                    else if (setting.SettingCase == Settings.SettingOneofCase.Update)
                        switch (setting.Update.UpdateCase)
                        {
                            case Update.UpdateOneofCase.AutoUpdate: settings.AutoUpdate = setting.Update.AutoUpdate; break;
                            case Update.UpdateOneofCase.UseProxy: settings.UseProxy = setting.Update.UseProxy; break;
                            case Update.UpdateOneofCase.UseDefaultProxy: settings.UseDefaultProxy = setting.Update.UseDefaultProxy; break;
                            case Update.UpdateOneofCase.ProxyServer: settings.ProxyServer = setting.Update.ProxyServer; break;
                            case Update.UpdateOneofCase.ProxyPort: settings.ProxyPort = setting.Update.ProxyPort; break;
                            case Update.UpdateOneofCase.ProxyUser: settings.ProxyUser = setting.Update.ProxyUser; break;
                            case Update.UpdateOneofCase.ProxyPassword: settings.ProxyPassword = setting.Update.ProxyPassword; break;
                            case Update.UpdateOneofCase.UpdateServer: settings.UpdateServer = setting.Update.UpdateServer; break;
                        }
                }
            }
            catch (ProtoException) { }
            return settings;
        }

        /// <summary>
        /// Wraps a single setting in a new SettingsAction with the given action type, ready for
        /// SendCommand.
        /// </summary>
        public CoreActions CreateSettingsCore(core.Settings setting, ActionType actionType)
        {
            SettingsAction settingsAction = new SettingsAction();
            settingsAction.Settings.Add(setting);
            settingsAction.ActionType = actionType;
            return new CoreActions()
            {
                Settings = settingsAction
            };
        }

        /// <summary>
        /// The action type is written onto the caller's SettingsAction object itself, so the passed
        /// message is changed.
        /// </summary>
        public CoreActions CreateSettingsCore(SettingsAction settingsAction, ActionType actionType)
        {
            settingsAction.ActionType = actionType;            
            return new CoreActions()
            {
                Settings = settingsAction
            };
        }

        /// <summary>
        /// True on an Ok reply, false on ProtoException.
        /// </summary>
        public bool SetSettings(Settings setting)
        {
            try
            {
                SendCommand(CreateSettingsCore(setting, ActionType.Set));
                return true;
            }
            catch (ProtoException)
            {
                return false;
            }
        }

        /// <summary>
        /// All settings in the action go out in one request, and one result covers them all.
        /// </summary>
        public bool SetSettings(SettingsAction settings)
        {
            try
            {
                SendCommand(CreateSettingsCore(settings, ActionType.Set));
                return true;
            }
            catch (ProtoException)
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps only each entry's Path, in the original order.
        /// </summary>
        public List<string> ProtoFileExclusionsToPathList(RepeatedField<core.settings.File> protoExclusions)
        {
            List<string> exclusions = new List<string>();
            foreach (var exclusion in protoExclusions)
            {
                exclusions.Add(exclusion.Path);
            }
            return exclusions;
        }

        /// <summary>
        /// Inverse of ProtoFileExclusionsToPathList: each string becomes a File entry with that
        /// Path.
        /// </summary>
        public RepeatedField<core.settings.File> PathListToProtoFileExclusions(List<string> fileExclusions)
        {
            RepeatedField<core.settings.File> proto = new RepeatedField<core.settings.File>();
            foreach (string exclusion in fileExclusions)
            {
                proto.Add(new core.settings.File { Path = exclusion });
            }
            return proto;
        }

        /// <summary>
        /// Keeps only each process entry's name, in order.
        /// </summary>
        public List<string> ProtoProcessExclusionsToProcessNameList(core.settings.ProcessExclusions processExclusions)
        {
            List<string> names = new List<string>();
            foreach (common.Process process in processExclusions.Processes)
            {
                names.Add(process.ProcessName);
            }
            return names;
        }

        /// <summary>
        /// Inverse of ProtoProcessExclusionsToProcessNameList: each name becomes a Process entry.
        /// </summary>
        public core.settings.ProcessExclusions ProcessNameListToProtoProcessExclusions(List<string> processExclusions)
        {
            core.settings.ProcessExclusions proto = new core.settings.ProcessExclusions();
            foreach (string name in processExclusions)
            {
                proto.Processes.Add(new common.Process { ProcessName = name });
            }
            return proto;
        }

        /// <summary>
        /// Asks the service to reset its configuration; true on an Ok reply.
        /// </summary>
        public bool ResetConfig()
        {
            try
            {
                SendCommand(new CoreActions
                {
                    ClientAction = new ClientAction { ResetConfig = true }
                });
                return true;
            }
            catch (ProtoException) { }
            return false;
        }

        /// <summary>
        /// Holds the version numbers read by GetAllVersions. The parameterless constructor leaves
        /// every number at 0 and VdbDate at its default, which is what callers receive when the
        /// call fails.
        /// </summary>
        public class Versions
        {
            public uint Updater;
            public uint Product;
            public uint Scanner;
            public uint Vdb;
            public DateTime VdbDate;

            public Versions()
            {
            }

            public Versions(uint updater, uint product, uint scanner, uint vdb, DateTime vdbDate)
            {
                Updater = updater;
                Product = product;
                Scanner = scanner;
                Vdb = vdb;
                VdbDate = vdbDate;
            }
        }

        /// <summary>
        /// UnknownConnectionState and any value not listed map to NotSet.
        /// </summary>
        private static Globals.CloudState ProtoCloudStateToCloudState(GetCloudState.Types.ConnectionState state)
        {
            switch (state)
            {
                case GetCloudState.Types.ConnectionState.Connected: return Globals.CloudState.Connected;
                case GetCloudState.Types.ConnectionState.IsConnecting: return Globals.CloudState.Connecting;
                case GetCloudState.Types.ConnectionState.NotConnected: return Globals.CloudState.NotConnected;
                case GetCloudState.Types.ConnectionState.UnknownConnectionState: 
                default: return Globals.CloudState.NotSet;
            }
        }

        /// <summary>
        /// Inactive and any value not listed map to INACTIVE.
        /// </summary>
        private static Globals.WatchState ProtoWatchStateToWatchState(common.SystemState.Types.WatchState watchState)
        {
            switch (watchState)
            {
                case common.SystemState.Types.WatchState.Active: return Globals.WatchState.ACTIVE;
                case common.SystemState.Types.WatchState.Partial: return Globals.WatchState.PARTIAL;
                case common.SystemState.Types.WatchState.Inactive: 
                default: return Globals.WatchState.INACTIVE;
            }
        }

        /// <summary>
        /// None and any value not listed map to STAT_SYSSCAN_NONE.
        /// </summary>
        private static Globals.StatSysscan ProtoSysScanStateToScanState(common.SystemState.Types.SysScanState sysScanState)
        {
            switch (sysScanState)
            {
                case common.SystemState.Types.SysScanState.Old: return Globals.StatSysscan.STAT_SYSSCAN_OLD;
                case common.SystemState.Types.SysScanState.Ok: return Globals.StatSysscan.STAT_SYSSCAN_OK;
                case common.SystemState.Types.SysScanState.None:
                default: return Globals.StatSysscan.STAT_SYSSCAN_NONE;

            }
        }

        /// <summary>
        /// One read request fills all fields at once.
        /// </summary>
        public Versions GetAllVersions()
        {
            Versions versions = new Versions();
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    VersionRequest = new VersionRequestAction { ActionType = ActionType.Read }
                });
                VersionData versionData = response.Core.VersionRequest.VersionData;
                versions = new Versions(versionData.UpdaterVersion,
                                        versionData.ProductVersion,
                                        versionData.ScannerVersion,
                                        versionData.Vdb,
                                        versionData.VdbDate.ToDateTime().ToLocalTime());
            } 
            catch (ProtoException) { }
            return versions;
        }

        /// <summary>
        /// Each call makes its own read request for the full version data and returns only the
        /// field asked for. A Globals.Versions value not in the switch, or a failed call, returns
        /// 0.
        /// </summary>
        public uint GetVersion(Globals.Versions version)
        {
            try
            {
                communication.Response response = SendCommand(new CoreActions
                {
                    VersionRequest = new VersionRequestAction { ActionType = ActionType.Read }
                });
                switch (version)
                {
                    case Globals.Versions.Updater: return response.Core.VersionRequest.VersionData.UpdaterVersion;
                    case Globals.Versions.Product: return response.Core.VersionRequest.VersionData.ProductVersion;
                    case Globals.Versions.Engine: return response.Core.VersionRequest.VersionData.ScannerVersion;
                    case Globals.Versions.Vdb: return response.Core.VersionRequest.VersionData.Vdb;
                }
            }
            catch (ProtoException) { }
            return 0;
        }
    }
}
