// Stand-in for the service's protobuf interface of the antivirus GUI: the PROTO command carries a
// serialized communication.client_control.Command (base64, one body line) and answers with a
// communication.Response echoing the request's action, filled from the service's state. The
// message classes are the antivirus assembly's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using action;
using command;
using common;
using communication;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using prineren;

namespace guardxservice
{
	public partial class Service
	{
		private const string Realm = "guardx";

		private const string AdminPasswordKey = "global/adminpassword";

		/// <summary>
		/// The digest session ClientAuthentication set up: the client's cnonce, the service's
		/// nonce and the count the next authenticated request must carry.
		/// </summary>
		private string _cnonce, _nonce, _uri;

		private uint _nc;

		[Command("PROTO")]
		private Reply Proto(Request request)
		{
			communication.client_control.Command command = communication.client_control.Command.Parser.ParseFrom(Convert.FromBase64String(string.Concat(request.Body)));
			Response response = new Response { Status = new Status { Type = Status.Types.Type.Ok }, Core = command.Core?.Clone() ?? new CoreActions() };
			try
			{
				if (NeedsAuthentication(command.Core))
				{
					response.Status.AuthenticationRequired = true;
					if (!Authenticated(command.AuthenticationHeader))
					{
						throw Failure(new common.errors.Error { General = common.errors.general.General.AuthenticationFailed }, "authentication failed");
					}
				}
				Answer(response.Core);
			}
			catch (ProtoFailure failure)
			{
				response.Status.Type = Status.Types.Type.Error;
				response.Status.Message = failure.Message;
				response.Status.Error = failure.Error;
				response.Core = command.Core ?? new CoreActions();
			}
			return new Reply { Body = { Convert.ToBase64String(response.ToByteArray()) } };
		}

		/// <summary>
		/// An error answer: the status carries the message and the error.
		/// </summary>
		public class ProtoFailure : Exception
		{
			public readonly common.errors.Error Error;

			public ProtoFailure(string message, common.errors.Error error)
				: base(message)
			{
				Error = error;
			}
		}

		public static ProtoFailure Failure(common.errors.Error error, string message) => new ProtoFailure(message, error);

		public static ProtoFailure Failure(string message) => new ProtoFailure(message, new common.errors.Error { General = common.errors.general.General.GenericError });

		/// <summary>
		/// Fills the request's action with the answer; an action the service doesn't serve fails.
		/// </summary>
		private void Answer(CoreActions core)
		{
			switch (core.ActionCase)
			{
				case CoreActions.ActionOneofCase.ContactInfo:
					core.ContactInfo.ContactInfo = new ContactInfo
					{
						AnalysisLab = Specifications.Get("product/analysislab"),
						ProductName = Specifications.Get("product/productname"),
						ProductType = Specifications.Get("product/producttype"),
						ContactName = Specifications.Get("contact/name"),
						Office = Specifications.Get("contact/office"),
						Webshop = Specifications.Get("contact/webshop"),
						Address = Specifications.Get("contact/adress")
					};
					break;
				case CoreActions.ActionOneofCase.VersionRequest:
					core.VersionRequest.VersionData = new VersionData
					{
						ProductVersion = GuiVersion(ServiceVersion),
						UpdaterVersion = GuiVersion(VdbVersion),
						ScannerVersion = GuiVersion(ServiceVersion),
						Vdb = CMFunctions.ToVersionNumber(VdbVersion),
						VdbDate = Stamp(StateTime("update/last") ?? File.GetLastWriteTime(typeof(Service).Assembly.Location))
					};
					break;
				case CoreActions.ActionOneofCase.SystemStateAction:
					DateTime? lastScan = StateTime("scan/last");
					core.SystemStateAction.SystemState = new SystemState
					{
						SysScanState = !lastScan.HasValue ? SystemState.Types.SysScanState.None : lastScan.Value < DateTime.Now.AddDays(-7) ? SystemState.Types.SysScanState.Old : SystemState.Types.SysScanState.Ok,
						WatchState = (SystemState.Types.WatchState)(WatchState + 1),
						SysScanIsRunning = ScanRunning,
						UpdateIsRunning = UpdateRunning,
						IsInfected = Infections.Any(infection => infection.Exists),
						LastSysScan = Stamp(lastScan),
						VdbNeedsUpdate = VdbNeedsUpdate
					};
					break;
				case CoreActions.ActionOneofCase.UpdateInfoAction:
					core.UpdateInfoAction.UpdateInfo = new UpdateInfo { LastUpdate = Stamp(StateTime("update/last")), NextUpdate = Stamp(NextUpdate), VdbNeedsUpdate = VdbNeedsUpdate };
					break;
				case CoreActions.ActionOneofCase.Settings:
					AnswerSettings(core.Settings);
					break;
				case CoreActions.ActionOneofCase.SimpleJobAction:
					if (core.SimpleJobAction.Job != SimpleJobAction.Types.Job.StartUpdate)
					{
						// No binary (product) update is ever available here.
						throw Failure(new common.errors.Error { General = common.errors.general.General.StartingJobFailed }, "no binary update available");
					}
					if (!RunUpdate())
					{
						throw Failure(new common.errors.Error { General = common.errors.general.General.StartingJobFailed }, "an update is running");
					}
					break;
				case CoreActions.ActionOneofCase.Infection:
					if (core.Infection.ActionType != ActionType.Read)
					{
						throw Failure("not served: infections " + core.Infection.ActionType);
					}
					core.Infection.Infections.Clear();
					core.Infection.Infections.AddRange(Infections.Select(ToProto));
					core.Infection.VirusesFound = (uint)Infections.Count;
					break;
				case CoreActions.ActionOneofCase.Quarantine:
					ProtoQuarantine(core.Quarantine);
					break;
				case CoreActions.ActionOneofCase.ClientAction:
					AnswerClient(core.ClientAction);
					break;
				case CoreActions.ActionOneofCase.Scan:
					ProtoScanProfiles(core.Scan);
					break;
				case CoreActions.ActionOneofCase.ScanProgress:
					ProtoScanProgress(core.ScanProgress);
					break;
				default:
					throw Failure("not served: " + core.ActionCase);
			}
		}

		private void AnswerClient(ClientAction client)
		{
			switch (client.ActionCase)
			{
				case ClientAction.ActionOneofCase.ClientAuthentication:
					_cnonce = client.ClientAuthentication.Cnonce;
					_uri = client.ClientAuthentication.Uri;
					_nonce = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
					_nc = 0;
					client.ClientAuthentication.Realm = Realm;
					client.ClientAuthentication.Nonce = _nonce;
					break;
				case ClientAction.ActionOneofCase.GetDeviceInfo:
					client.GetDeviceInfo.Sid = (uint)CMFunctions.MyGetCrc32FromCSID();
					break;
				case ClientAction.ActionOneofCase.GetProductInformation:
					client.GetProductInformation.AppUserModelId = Specifications.Get("product/appusermodelid");
					client.GetProductInformation.CloudProduct = Specifications.GetBool("product/cloudproduct");
					break;
				case ClientAction.ActionOneofCase.GetLicenseInfo:
					// The stand-in holds no licence: an empty one that ended long ago.
					client.GetLicenseInfo = new BestLicense
					{
						License = new License { SerialNumber = "", Description = "", Owner = "", Dealer = "", DealerUrl = "", EndDate = Stamp(null), State = License.Types.State.UnknownState },
						HasExpired = false,
						Tid = CloudId("cloud/tid"),
						DeviceId = CloudId("cloud/deviceid")
					};
					break;
				case ClientAction.ActionOneofCase.WriteToServiceLog:
					Log("guardx", "[GUI " + client.WriteToServiceLog.LogLevel + "] " + client.WriteToServiceLog.Message);
					break;
				case ClientAction.ActionOneofCase.GetLogFile:
					command.GetLogFile log = client.GetLogFile;
					string name = log.Type == command.GetLogFile.Types.LogFileType.UpdateLog ? UpdateLog : log.Type == command.GetLogFile.Types.LogFileType.CleanSystemLog ? CleanSystemLog : log.ScanLogName;
					if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(LogPath(name)))
					{
						throw Failure("no log " + name);
					}
					log.LogFile = ByteString.CopyFrom(File.ReadAllBytes(LogPath(name)));
					break;
				case ClientAction.ActionOneofCase.ResetConfig:
					ResetConfig();
					break;
				case ClientAction.ActionOneofCase.GetProcesses:
					ListProcesses(client.GetProcesses);
					break;
				case ClientAction.ActionOneofCase.CheckProxy:
					CheckProxy(client.CheckProxy);
					break;
				case ClientAction.ActionOneofCase.AddLicense:
					ProtoAddLicense(client.AddLicense);
					break;
				case ClientAction.ActionOneofCase.DeleteLicense:
					ProtoDeleteLicense();
					break;
				case ClientAction.ActionOneofCase.GetCloudState:
					ProtoCloudState(client.GetCloudState);
					break;
				case ClientAction.ActionOneofCase.GetDORLERIALicenseInfo:
					ProtoDorleriaLicenseInfo(client.GetDORLERIALicenseInfo);
					break;
				case ClientAction.ActionOneofCase.SaveSupportFile:
					ProtoSaveSupportFile(client.SaveSupportFile);
					break;
				case ClientAction.ActionOneofCase.LanguageChanged:
					ProtoLanguageChanged();
					break;
				case ClientAction.ActionOneofCase.SaveInfectedFiles:
					ProtoSaveInfectedFiles(client.SaveInfectedFiles);
					break;
				default:
					throw Failure("not served: " + client.ActionCase);
			}
		}

		/// <summary>
		/// An entry of the infection list as the GUI reads it: State and Hint (CMEntryStatus and
		/// CMRemoverHint numbers) become the entry's state and suggestion; an entry ignored (hint
		/// TIPTYPE_TMP_IGNORE) whose file is there is listed as ignored.
		/// </summary>
		private core.Infection ToProto(Infection infection)
		{
			core.Infection.Types.State state;
			switch (infection.State)
			{
				case (int)CMEntryStatus.ENTRYSTATUS_EXIST: state = !infection.Exists ? core.Infection.Types.State.Missing : infection.Hint == (int)CMRemoverHint.TIPTYPE_TMP_IGNORE ? core.Infection.Types.State.Ignored : core.Infection.Types.State.Exists; break;
				case (int)CMEntryStatus.ENTRYSTATUS_NOT_EXIST: state = core.Infection.Types.State.Missing; break;
				case (int)CMEntryStatus.ENTRYSTATUS_REMOVED: state = core.Infection.Types.State.BackedUp; break;
				case (int)CMEntryStatus.ENTRYSTATUS_REMOVED_NOBACKUP: state = core.Infection.Types.State.Deleted; break;
				case (int)CMEntryStatus.ENTRYSTATUS_EMAIL: state = core.Infection.Types.State.BackedUp; break;
				case (int)CMEntryStatus.ENTRYSTATUS_EMAIL_NOBACKUP: state = core.Infection.Types.State.Deleted; break;
				default: state = core.Infection.Types.State.UnknownState; break;
			}
			core.Infection.Types.Suggestion suggestion;
			switch (infection.Hint)
			{
				case (int)CMRemoverHint.TIPTYPE_DELETE: suggestion = core.Infection.Types.Suggestion.DeleteFile; break;
				case (int)CMRemoverHint.TIPTYPE_BACKUP_AND_DELETE: suggestion = core.Infection.Types.Suggestion.BackupAndDelete; break;
				case (int)CMRemoverHint.TIPTYPE_TMP_IGNORE: suggestion = core.Infection.Types.Suggestion.None; break;
				default: suggestion = core.Infection.Types.Suggestion.SendToLab; break;
			}
			core.Infection proto = new core.Infection
			{
				Id = (uint)infection.Id,
				FoundDate = Stamp(DateTime.FromFileTime(infection.Time)),
				SigName = infection.Virus,
				SigId = EicarSignatureId,
				FileSize = File.Exists(infection.QuarantinePath) ? (ulong)new FileInfo(infection.QuarantinePath).Length : infection.Exists ? (ulong)new FileInfo(infection.Path).Length : 0,
				FoundType = core.Infection.Types.InfectionType.Virus,
				Suggestion = suggestion,
				State = state,
				FalsePositive = false,
				VdbVersion = CMFunctions.ToVersionNumber(VdbVersion),
				T3Version = CMFunctions.ToVersionNumber(ServiceVersion),
				UploadFailed = false
			};
			if (infection.State == (int)CMEntryStatus.ENTRYSTATUS_EMAIL || infection.State == (int)CMEntryStatus.ENTRYSTATUS_EMAIL_NOBACKUP)
			{
				// A mail the add-in had scanned, kept in the quarantine folder.
				proto.Email = new core.Infection.Types.Email { Subject = Path.GetFileName(infection.Path), To = "", From = "", Cc = "", Store = infection.QuarantinePath, Date = proto.FoundDate };
			}
			else
			{
				proto.File = new core.Infection.Types.File { FileName = Path.GetFileName(infection.Path), FilePath = Path.GetDirectoryName(infection.Path) ?? "", VolumeGuid = "", RelativePath = "" };
			}
			return proto;
		}

		public static Timestamp Stamp(DateTime? time) => time.HasValue ? Timestamp.FromDateTime(time.Value.ToUniversalTime()) : new Timestamp();

		public bool VdbNeedsUpdate
		{
			get
			{
				DateTime? lastUpdate = StateTime("update/last");
				return !lastUpdate.HasValue || lastUpdate.Value < DateTime.Now.AddDays(-7);
			}
		}

		/// <summary>
		/// Changes need the digest header once an admin password is set.
		/// </summary>
		private bool NeedsAuthentication(CoreActions core)
		{
			if (core == null || Config.Get(AdminPasswordKey) == "")
			{
				return false;
			}
			return (core.ActionCase == CoreActions.ActionOneofCase.Settings && core.Settings.ActionType != ActionType.Read)
				|| (core.ActionCase == CoreActions.ActionOneofCase.ClientAction && core.ClientAction.ActionCase == ClientAction.ActionOneofCase.ResetConfig);
		}

		/// <summary>
		/// Checks the header's digest MD5(MD5("GUI:realm:password"):nonce:nc:cnonce:MD5(uri)) with
		/// the count this session expects; each accepted request moves the count on.
		/// </summary>
		private bool Authenticated(header.AuthenticationHeader header)
		{
			if (header == null || _nonce == null || header.Username != "GUI")
			{
				return false;
			}
			string ha1 = Md5("GUI:" + Realm + ":" + Config.Get(AdminPasswordKey));
			string expected = Md5(ha1 + ":" + _nonce + ":" + _nc + ":" + _cnonce + ":" + Md5(_uri));
			if (header.Authentication != expected)
			{
				return false;
			}
			_nc++;
			return true;
		}

		private static string Md5(string text)
		{
			using (MD5 md5 = MD5.Create())
			{
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
			}
		}

		/// <summary>
		/// Configuration paths of the settings' fields (message.field as protoc names them); the
		/// proxy's server and port share autoupdate/proxyserver as "host:port".
		/// </summary>
		private static readonly Dictionary<string, string> SettingPaths = new Dictionary<string, string>
		{
			{ "core.settings.Scan.onAccess", "global/livescanstatus" },
			{ "core.settings.Scan.onAccessPua", "global/spyware" },
			{ "core.settings.Scan.livescanOnStartup", "global/livescanonstartup" },
			{ "core.settings.Scan.useDefaultFilesize", "scan/usedefaultfilesize" },
			{ "core.settings.Scan.filesize", "exclusions/filesize" },
			{ "core.settings.Scan.sigQaEnabled", "scan/sigqaenabled" },
			{ "core.settings.Scan.autoStartUsbScan", "scan/autostartusbscan" },
			{ "core.settings.Scan.wscStatus", "scan/wscstatus" },
			{ "core.settings.Scan.amsiProtection", "scan/amsiprotection" },
			{ "core.settings.Scan.shadowCopyProtection", "scan/shadowcopyprotection" },
			{ "core.settings.Log.logLivescan", "global/loglivescan" },
			{ "core.settings.Log.scanLog", "global/scanlog" },
			{ "core.settings.Log.scanLogAll", "global/scanlogall" },
			{ "core.settings.Log.scanLogOverride", "global/scanlogoverride" },
			{ "core.settings.Update.autoUpdate", "autoupdate/status" },
			{ "core.settings.Update.binaryUpdate", "autoupdate/binaryupdate" },
			{ "core.settings.Update.useProxy", "autoupdate/useproxy" },
			{ "core.settings.Update.useDefaultProxy", "autoupdate/usedefaultproxy" },
			{ "core.settings.Update.proxyServer", "autoupdate/proxyserver" },
			{ "core.settings.Update.proxyPort", "autoupdate/proxyserver" },
			{ "core.settings.Update.proxyUser", "autoupdate/proxyuser" },
			{ "core.settings.Update.proxyPassword", "autoupdate/proxypassword" },
			{ "core.settings.Update.updateServer", "autoupdate/updateserver" },
			{ "core.settings.Extras.adminPasswd", AdminPasswordKey }
		};

		/// <summary>
		/// Read: the settings asked for (each entry names one field), or all of them; Set: each
		/// entry's field goes to the configuration.
		/// </summary>
		private void AnswerSettings(SettingsAction action)
		{
			if (action.ActionType == ActionType.Read)
			{
				List<core.Settings> asked = action.Settings.ToList();
				if (asked.Count == 0)
				{
					asked.Add(new core.Settings { FileExclusion = new core.settings.FileExclusions() });
					asked.Add(new core.Settings { ProcessExclusion = new core.settings.ProcessExclusions() });
					foreach (string field in SettingPaths.Keys)
					{
						asked.Add(SettingFor(field));
					}
				}
				action.Settings.Clear();
				action.Settings.AddRange(asked.Select(ReadSetting));
			}
			else if (action.ActionType == ActionType.Set)
			{
				foreach (core.Settings setting in action.Settings)
				{
					WriteSetting(setting);
				}
				Raise(EVENT_ALL);
			}
			else
			{
				throw Failure("not served: settings " + action.ActionType);
			}
		}

		/// <summary>
		/// A Settings entry whose inner oneof names the field (message.field).
		/// </summary>
		private static core.Settings SettingFor(string field)
		{
			int dot = field.LastIndexOf('.');
			core.Settings setting = new core.Settings();
			FieldDescriptor outer = core.Settings.Descriptor.Fields.InFieldNumberOrder().First(f => f.MessageType?.FullName == field.Substring(0, dot));
			IMessage inner = outer.MessageType.Parser.ParseFrom(ByteString.Empty);
			FieldDescriptor fieldDescriptor = outer.MessageType.FindFieldByName(field.Substring(dot + 1));
			fieldDescriptor.Accessor.SetValue(inner, fieldDescriptor.FieldType == FieldType.String ? "" : fieldDescriptor.Accessor.GetValue(inner));
			outer.Accessor.SetValue(setting, inner);
			return setting;
		}

		/// <summary>
		/// The field an entry names: the outer oneof's message and its set inner field.
		/// </summary>
		private static bool Field(core.Settings setting, out IMessage inner, out FieldDescriptor field, out string path)
		{
			inner = null;
			field = null;
			path = null;
			FieldDescriptor outer = core.Settings.Descriptor.Oneofs[0].Accessor.GetCaseFieldDescriptor(setting);
			if (outer == null || outer.MessageType.Oneofs.Count == 0)
			{
				return false;
			}
			inner = (IMessage)outer.Accessor.GetValue(setting);
			field = outer.MessageType.Oneofs[0].Accessor.GetCaseFieldDescriptor(inner);
			return field != null && SettingPaths.TryGetValue(outer.MessageType.FullName + "." + field.Name, out path);
		}

		private core.Settings ReadSetting(core.Settings asked)
		{
			core.Settings setting = asked.Clone();
			if (setting.SettingCase == core.Settings.SettingOneofCase.FileExclusion)
			{
				setting.FileExclusion.Files.Clear();
				setting.FileExclusion.Files.AddRange(List("exclusions/files").Select(path => new core.settings.File { Path = path }));
			}
			else if (setting.SettingCase == core.Settings.SettingOneofCase.ProcessExclusion)
			{
				setting.ProcessExclusion.Processes.Clear();
				setting.ProcessExclusion.Processes.AddRange(List("exclusions/processes").Select(name => new Process { ProcessName = name }));
			}
			else if (Field(setting, out IMessage inner, out FieldDescriptor field, out string path))
			{
				string value = Config.Get(path);
				if (field.Name == "proxyServer" || field.Name == "proxyPort")
				{
					string[] hostPort = value.Split(':');
					value = field.Name == "proxyServer" ? hostPort[0] : hostPort.Length > 1 ? hostPort[1] : "0";
				}
				else if (path == AdminPasswordKey && value != "")
				{
					// The password itself stays in the service.
					value = "********";
				}
				field.Accessor.SetValue(inner, FromConfig(field, value));
			}
			return setting;
		}

		private void WriteSetting(core.Settings setting)
		{
			if (setting.SettingCase == core.Settings.SettingOneofCase.FileExclusion)
			{
				Config.Set("exclusions/files", string.Join(",", setting.FileExclusion.Files.Select(file => file.Path)));
			}
			else if (setting.SettingCase == core.Settings.SettingOneofCase.ProcessExclusion)
			{
				Config.Set("exclusions/processes", string.Join(",", setting.ProcessExclusion.Processes.Select(process => process.ProcessName)));
			}
			else if (Field(setting, out IMessage inner, out FieldDescriptor field, out string path))
			{
				object value = field.Accessor.GetValue(inner);
				string text = value is bool flag ? YesNo(flag) : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				if (field.Name == "proxyServer" || field.Name == "proxyPort")
				{
					string[] hostPort = (Config.Get(path) + ":").Split(':');
					text = field.Name == "proxyServer" ? text + (hostPort[1] == "" ? "" : ":" + hostPort[1]) : hostPort[0] + (text == "0" ? "" : ":" + text);
				}
				Config.Set(path, text);
			}
			else
			{
				throw Failure("not served: setting " + setting);
			}
		}

		private static object FromConfig(FieldDescriptor field, string value)
		{
			switch (field.FieldType)
			{
				case FieldType.Bool:
					return value.Equals("yes", StringComparison.OrdinalIgnoreCase);
				case FieldType.Int32:
					return int.TryParse(value, out int number) ? number : 0;
				default:
					return value;
			}
		}

		private List<string> List(string path) => Config.Get(path).Split(',').Select(item => item.Trim()).Where(item => item != "").ToList();
	}
}
