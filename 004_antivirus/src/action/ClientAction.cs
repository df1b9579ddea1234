/*
 * Defines the ClientAction Protocol Buffers message, whose single "action" oneof holds at most one
 * of twenty-one request kinds, plus the nested Processes and ProductInformation messages. Every
 * oneof member shares one object slot, action_, tagged by actionCase_; getters check that tag and
 * setters overwrite both, so assigning one member discards whichever was set before. Writing goes
 * WriteTo → InternalWriteTo, with CalculateSize reporting the same byte count, and parsing goes
 * MergeFrom(CodedInputStream) → InternalMergeFrom, which dispatches on raw wire tags and keeps
 * unrecognised ones in _unknownFields for re-serialization.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace action {
  /// <summary>
  /// 客户端动作
  /// </summary>
  public sealed class ClientAction : pb::IMessage<ClientAction>, pb::IBufferMessage {
    /// <summary>
    /// Shared static parser; its factory lambda gives each parse a fresh, empty ClientAction with
    /// ActionCase None, so every parse starts from an empty message.
    /// </summary>
    private static readonly pb::MessageParser<ClientAction> _parser = new pb::MessageParser<ClientAction>(() => new ClientAction());
    /// <summary>
    /// Holds wire fields whose tags InternalMergeFrom does not recognise, such as field numbers 7
    /// or 9, or a known number carried with an unexpected wire type; it stays null until one
    /// appears, which is why writing, sizing and hashing test it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for callers that parse bytes or streams into a ClientAction; it returns the
    /// single static _parser instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ClientAction> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection descriptor looked up by position: index 0 means ClientAction must stay the first
    /// message type in the ClientActionReflection file descriptor, or this would return another
    /// message's schema.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::action.ClientActionReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit IMessage implementation so code holding only the interface gets the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Starts with action_ null and actionCase_ None, so every getter returns null or false and
    /// serializing it produces no bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientAction() {
    }

    /// <summary>
    /// Copy constructor behind Clone; it copies only the member named by other.ActionCase, since
    /// the inactive members are not stored anywhere.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientAction(ClientAction other) : this() {
      // Dispatching on the case keeps the copy to a single assignment; for None no branch runs and
      // the new message keeps its empty oneof.
      switch (other.ActionCase) {
        case ActionOneofCase.ClientAuthentication:
          // Calling Clone on the sub-message gives the copy its own instance instead of a shared
          // reference, so edits to one side do not show up in the other.
          ClientAuthentication = other.ClientAuthentication.Clone();
          break;
        case ActionOneofCase.ResetConfig:
          // Bool members are values, so plain assignment is a full copy; going through the setter
          // also selects ResetConfig as the active case, even when the copied value is false.
          ResetConfig = other.ResetConfig;
          break;
        case ActionOneofCase.CheckProxy:
          CheckProxy = other.CheckProxy.Clone();
          break;
        case ActionOneofCase.GetCloudState:
          GetCloudState = other.GetCloudState.Clone();
          break;
        case ActionOneofCase.GetLogFile:
          GetLogFile = other.GetLogFile.Clone();
          break;
        case ActionOneofCase.WriteToServiceLog:
          WriteToServiceLog = other.WriteToServiceLog.Clone();
          break;
        case ActionOneofCase.GetDeviceInfo:
          GetDeviceInfo = other.GetDeviceInfo.Clone();
          break;
        case ActionOneofCase.GetLicenseInfo:
          GetLicenseInfo = other.GetLicenseInfo.Clone();
          break;
        case ActionOneofCase.AddLicense:
          AddLicense = other.AddLicense.Clone();
          break;
        case ActionOneofCase.DeleteLicense:
          DeleteLicense = other.DeleteLicense;
          break;
        case ActionOneofCase.GetProcesses:
          GetProcesses = other.GetProcesses.Clone();
          break;
        case ActionOneofCase.LanguageChanged:
          LanguageChanged = other.LanguageChanged;
          break;
        case ActionOneofCase.GetProductInformation:
          GetProductInformation = other.GetProductInformation.Clone();
          break;
        case ActionOneofCase.SaveInfectedFiles:
          SaveInfectedFiles = other.SaveInfectedFiles.Clone();
          break;
        case ActionOneofCase.ReplaceDBFile:
          ReplaceDBFile = other.ReplaceDBFile.Clone();
          break;
        case ActionOneofCase.GetDORLERIALicenseInfo:
          GetDORLERIALicenseInfo = other.GetDORLERIALicenseInfo.Clone();
          break;
        case ActionOneofCase.SaveSupportFile:
          SaveSupportFile = other.SaveSupportFile.Clone();
          break;
        case ActionOneofCase.KickoffStartupInfo:
          KickoffStartupInfo = other.KickoffStartupInfo.Clone();
          break;
        case ActionOneofCase.AbortSystemShutdown:
          AbortSystemShutdown = other.AbortSystemShutdown;
          break;
        case ActionOneofCase.StartDorleriaSoapClientSilent:
          StartDorleriaSoapClientSilent = other.StartDorleriaSoapClientSilent;
          break;
        case ActionOneofCase.ShowToastNotification:
          ShowToastNotification = other.ShowToastNotification.Clone();
          break;
      }
      // Unknown fields are cloned too, so the copy re-serializes any unrecognised tags the source
      // was holding.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a new ClientAction via the copy constructor; only the active oneof member and the
    /// unknown fields are carried over, as that is all the message stores.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientAction Clone() {
      return new ClientAction(this);
    }

    /// <summary>Field number for the "client_authentication" field.</summary>
    public const int ClientAuthenticationFieldNumber = 1;
    /// <summary>
    /// 客户端认证
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.ClientAuthentication ClientAuthentication {
      // Yields the sub-message only while ClientAuthentication is the active case; if another
      // member was set last this returns null even though action_ is non-null, so callers must
      // test for null or check ActionCase.
      get { return actionCase_ == ActionOneofCase.ClientAuthentication ? (global::command.ClientAuthentication) action_ : null; }
      // A non-null value becomes the active case and drops whatever member was stored before; null
      // resets the oneof to None, and does so even when a different member was the active one.
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ClientAuthentication;
      }
    }

    /// <summary>Field number for the "reset_config" field.</summary>
    public const int ResetConfigFieldNumber = 2;
    /// <summary>
    /// 重置配置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ResetConfig {
      // Unset reads as false, so a false result cannot tell "sent false" from "not sent";
      // HasResetConfig answers that. The unboxing cast relies on HasResetConfig, since only this
      // setter stores a value under the ResetConfig case.
      get { return HasResetConfig ? (bool) action_ : false; }
      set {
        // Unlike message members there is no null test: assigning false still selects ResetConfig,
        // replaces any other member, and is written to the wire as tag 16 with value 0.
        action_ = value;
        actionCase_ = ActionOneofCase.ResetConfig;
      }
    }
    /// <summary>Gets whether the "reset_config" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasResetConfig {
      // Presence test for the bool member; the case tag, not the value, decides whether
      // ResetConfig is serialized, hashed and merged.
      get { return actionCase_ == ActionOneofCase.ResetConfig; }
    }
    /// <summary>Clears the value of the "reset_config" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearResetConfig() {
      // Clears only when ResetConfig is the active case, so calling this while, say, CheckProxy is
      // set leaves CheckProxy untouched.
      if (HasResetConfig) {
        ClearAction();
      }
    }

    /// <summary>Field number for the "check_proxy" field.</summary>
    public const int CheckProxyFieldNumber = 3;
    /// <summary>
    /// 检查proxy代理是否正确
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.CheckProxy CheckProxy {
      // Field 3; returns the CheckProxy request only while it is the active case, otherwise null.
      get { return actionCase_ == ActionOneofCase.CheckProxy ? (global::command.CheckProxy) action_ : null; }
      set {
        action_ = value;
        // Assigning null resets the whole oneof to None, not just this member.
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CheckProxy;
      }
    }

    /// <summary>Field number for the "get_cloud_state" field.</summary>
    public const int GetCloudStateFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.GetCloudState GetCloudState {
      // Field 4, a GetCloudState message sharing the action_ slot; its wire tag 34 is (4 << 3) |
      // 2, the length-delimited wire type used for every message member here.
      get { return actionCase_ == ActionOneofCase.GetCloudState ? (global::command.GetCloudState) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetCloudState;
      }
    }

    /// <summary>Field number for the "get_log_file" field.</summary>
    public const int GetLogFileFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.GetLogFile GetLogFile {
      // Field 5, tag 42 = (5 << 3) | 2; returns null unless GetLogFile was the member set or
      // parsed last.
      get { return actionCase_ == ActionOneofCase.GetLogFile ? (global::command.GetLogFile) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetLogFile;
      }
    }

    /// <summary>Field number for the "write_to_service_log" field.</summary>
    public const int WriteToServiceLogFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.WriteToServiceLog WriteToServiceLog {
      // Field 6, tag 50 = (6 << 3) | 2; setting it replaces any other action held in action_.
      get { return actionCase_ == ActionOneofCase.WriteToServiceLog ? (global::command.WriteToServiceLog) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.WriteToServiceLog;
      }
    }

    /// <summary>Field number for the "get_device_info" field.</summary>
    public const int GetDeviceInfoFieldNumber = 8;
    /// <summary>
    /// Field number 8 skips 7, so a field-7 tag read from the wire lands in _unknownFields rather
    /// than in the oneof.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::common.DeviceInfo GetDeviceInfo {
      // The getter's type is common.DeviceInfo, from another namespace than most members; the cast
      // matches the type that MergeFrom and the parser construct for this case.
      get { return actionCase_ == ActionOneofCase.GetDeviceInfo ? (global::common.DeviceInfo) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetDeviceInfo;
      }
    }

    /// <summary>Field number for the "get_license_info" field.</summary>
    public const int GetLicenseInfoFieldNumber = 10;
    /// <summary>
    /// Field 10 (9 is skipped, like 7); the property named GetLicenseInfo carries a
    /// command.BestLicense, written with tag 82 = (10 &lt;&lt; 3) | 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.BestLicense GetLicenseInfo {
      get { return actionCase_ == ActionOneofCase.GetLicenseInfo ? (global::command.BestLicense) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetLicenseInfo;
      }
    }

    /// <summary>Field number for the "add_license" field.</summary>
    public const int AddLicenseFieldNumber = 11;
    /// <summary>
    /// Field 11, tag 90; as with every message member, null from the getter means another case, or
    /// none, is active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.AddLicense AddLicense {
      get { return actionCase_ == ActionOneofCase.AddLicense ? (global::command.AddLicense) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.AddLicense;
      }
    }

    /// <summary>Field number for the "delete_license" field.</summary>
    public const int DeleteLicenseFieldNumber = 12;
    /// <summary>
    /// Field 12, a bool member: it reads false both when unset and when sent as false;
    /// HasDeleteLicense separates the two.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DeleteLicense {
      get { return HasDeleteLicense ? (bool) action_ : false; }
      set {
        action_ = value;
        // Selects DeleteLicense as the active case for either value, so tag 96 = (12 << 3) | 0 is
        // then written along with it.
        actionCase_ = ActionOneofCase.DeleteLicense;
      }
    }
    /// <summary>Gets whether the "delete_license" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeleteLicense {
      // True only while DeleteLicense is the active member; the value itself may still be false.
      get { return actionCase_ == ActionOneofCase.DeleteLicense; }
    }
    /// <summary>Clears the value of the "delete_license" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeleteLicense() {
      // Guarded so that a different active member is not cleared by mistake.
      if (HasDeleteLicense) {
        ClearAction();
      }
    }

    /// <summary>Field number for the "get_processes" field.</summary>
    public const int GetProcessesFieldNumber = 13;
    /// <summary>
    /// 获取进程
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ClientAction.Types.Processes GetProcesses {
      // Field 13, tag 106, the nested Processes list declared below; an empty list is still an
      // active member and is written as a tag plus a zero length, 2 bytes in all.
      get { return actionCase_ == ActionOneofCase.GetProcesses ? (global::action.ClientAction.Types.Processes) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetProcesses;
      }
    }

    /// <summary>Field number for the "language_changed" field.</summary>
    public const int LanguageChangedFieldNumber = 14;
    /// <summary>
    /// 语言已改变
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool LanguageChanged {
      // Field 14 bool; reads false whenever it is not the active case.
      get { return HasLanguageChanged ? (bool) action_ : false; }
      set {
        action_ = value;
        // Selects LanguageChanged even for false, dropping any other member held before.
        actionCase_ = ActionOneofCase.LanguageChanged;
      }
    }
    /// <summary>Gets whether the "language_changed" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLanguageChanged {
      // Presence test used by GetHashCode, InternalWriteTo and CalculateSize so that this bool is
      // included even when its value is false.
      get { return actionCase_ == ActionOneofCase.LanguageChanged; }
    }
    /// <summary>Clears the value of the "language_changed" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLanguageChanged() {
      // No-op unless LanguageChanged is the active case.
      if (HasLanguageChanged) {
        ClearAction();
      }
    }

    /// <summary>Field number for the "get_product_information" field.</summary>
    public const int GetProductInformationFieldNumber = 15;
    /// <summary>
    /// 获取产品信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ClientAction.Types.ProductInformation GetProductInformation {
      // Field 15, tag 122 = (15 << 3) | 2, the last field whose tag fits in one byte; it carries
      // the nested ProductInformation message declared below.
      get { return actionCase_ == ActionOneofCase.GetProductInformation ? (global::action.ClientAction.Types.ProductInformation) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetProductInformation;
      }
    }

    /// <summary>Field number for the "save_infected_files" field.</summary>
    public const int SaveInfectedFilesFieldNumber = 16;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.SaveInfectedFiles SaveInfectedFiles {
      // Field 16 is the first whose tag needs two varint bytes: (16 << 3) | 2 = 130, which is
      // above 127 and so is written as 130, 1.
      get { return actionCase_ == ActionOneofCase.SaveInfectedFiles ? (global::command.SaveInfectedFiles) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SaveInfectedFiles;
      }
    }

    /// <summary>Field number for the "replace_d_b_file" field.</summary>
    public const int ReplaceDBFileFieldNumber = 17;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.ReplaceDBFile ReplaceDBFile {
      // Field 17, tag 138, also a two-byte tag; returns null unless ReplaceDBFile is the active
      // case.
      get { return actionCase_ == ActionOneofCase.ReplaceDBFile ? (global::command.ReplaceDBFile) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ReplaceDBFile;
      }
    }

    /// <summary>Field number for the "get_DORLERIA_license_info" field.</summary>
    public const int GetDORLERIALicenseInfoFieldNumber = 18;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.DORLERIALicenseInfo GetDORLERIALicenseInfo {
      // Field 18, tag 146; returns the command.DORLERIALicenseInfo only while it is the active
      // case.
      get { return actionCase_ == ActionOneofCase.GetDORLERIALicenseInfo ? (global::command.DORLERIALicenseInfo) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetDORLERIALicenseInfo;
      }
    }

    /// <summary>Field number for the "save_support_file" field.</summary>
    public const int SaveSupportFileFieldNumber = 19;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.SaveSupportFile SaveSupportFile {
      // Field 19, tag 154; reads null unless SaveSupportFile is the stored member.
      get { return actionCase_ == ActionOneofCase.SaveSupportFile ? (global::command.SaveSupportFile) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SaveSupportFile;
      }
    }

    /// <summary>Field number for the "kickoff_startup_info" field.</summary>
    public const int KickoffStartupInfoFieldNumber = 20;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.KickoffStartupInfo KickoffStartupInfo {
      // Field 20, tag 162; reads null unless KickoffStartupInfo is the stored member.
      get { return actionCase_ == ActionOneofCase.KickoffStartupInfo ? (global::command.KickoffStartupInfo) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.KickoffStartupInfo;
      }
    }

    /// <summary>Field number for the "abort_system_shutdown" field.</summary>
    public const int AbortSystemShutdownFieldNumber = 21;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AbortSystemShutdown {
      // Field 21 bool with a two-byte tag, 168 = (21 << 3) | 0; it reads false when unset.
      get { return HasAbortSystemShutdown ? (bool) action_ : false; }
      set {
        action_ = value;
        // Any assignment, false included, makes AbortSystemShutdown the active case.
        actionCase_ = ActionOneofCase.AbortSystemShutdown;
      }
    }
    /// <summary>Gets whether the "abort_system_shutdown" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAbortSystemShutdown {
      // True only when AbortSystemShutdown is the member stored in action_.
      get { return actionCase_ == ActionOneofCase.AbortSystemShutdown; }
    }
    /// <summary>Clears the value of the "abort_system_shutdown" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAbortSystemShutdown() {
      // Leaves any other active member in place.
      if (HasAbortSystemShutdown) {
        ClearAction();
      }
    }

    /// <summary>Field number for the "start_dorleria_soap_client_silent" field.</summary>
    public const int StartDorleriaSoapClientSilentFieldNumber = 22;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool StartDorleriaSoapClientSilent {
      // Field 22 bool, tag 176; reads false unless it is the active case.
      get { return HasStartDorleriaSoapClientSilent ? (bool) action_ : false; }
      set {
        action_ = value;
        // Even a false assignment selects this case and discards the previous member.
        actionCase_ = ActionOneofCase.StartDorleriaSoapClientSilent;
      }
    }
    /// <summary>Gets whether the "start_dorleria_soap_client_silent" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStartDorleriaSoapClientSilent {
      // Distinguishes an explicit false from an unset member.
      get { return actionCase_ == ActionOneofCase.StartDorleriaSoapClientSilent; }
    }
    /// <summary>Clears the value of the "start_dorleria_soap_client_silent" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStartDorleriaSoapClientSilent() {
      // Clears only when this member is the active one.
      if (HasStartDorleriaSoapClientSilent) {
        ClearAction();
      }
    }

    /// <summary>Field number for the "show_toast_notification" field.</summary>
    public const int ShowToastNotificationFieldNumber = 23;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::command.ShowToastNotification ShowToastNotification {
      // Field 23, tag 186, the highest field number in the oneof and the last member
      // InternalWriteTo checks.
      get { return actionCase_ == ActionOneofCase.ShowToastNotification ? (global::command.ShowToastNotification) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ShowToastNotification;
      }
    }

    /// <summary>
    /// Single storage slot for whichever oneof member is active, a sub-message reference or a boxed
    /// bool; its content means something only together with actionCase_, and each getter checks the
    /// case before reading it.
    /// </summary>
    private object action_;
    /// <summary>Enum of possible cases for the "action" oneof.</summary>
    public enum ActionOneofCase {
      /// <summary>
      /// None (0) means no action is set; ActionCase starts here and returns here after ClearAction
      /// or after a null message assignment.
      /// </summary>
      None = 0,
      ClientAuthentication = 1,
      ResetConfig = 2,
      CheckProxy = 3,
      GetCloudState = 4,
      GetLogFile = 5,
      WriteToServiceLog = 6,
      /// <summary>
      /// Each enum value equals its proto field number, so the gaps at 7 and 9 match the field
      /// numbers this message does not define.
      /// </summary>
      GetDeviceInfo = 8,
      GetLicenseInfo = 10,
      AddLicense = 11,
      DeleteLicense = 12,
      GetProcesses = 13,
      LanguageChanged = 14,
      GetProductInformation = 15,
      SaveInfectedFiles = 16,
      ReplaceDBFile = 17,
      GetDORLERIALicenseInfo = 18,
      SaveSupportFile = 19,
      KickoffStartupInfo = 20,
      AbortSystemShutdown = 21,
      StartDorleriaSoapClientSilent = 22,
      ShowToastNotification = 23,
    }
    /// <summary>
    /// Discriminator for action_; every setter updates it, and getters, Has checks, hashing,
    /// writing and sizing all consult it to decide which member exists.
    /// </summary>
    private ActionOneofCase actionCase_ = ActionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActionOneofCase ActionCase {
      // Read-only to callers; it changes only through the member setters and ClearAction.
      get { return actionCase_; }
    }

    /// <summary>
    /// Resets the oneof to empty; nulling action_ also drops the reference to the previous
    /// sub-message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAction() {
      actionCase_ = ActionOneofCase.None;
      action_ = null;
    }

    #region Equals
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Arguments that are not a ClientAction, including null, become null through "as" and
      // therefore compare unequal.
      return Equals(other as ClientAction);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ClientAction other) {
      // Null is never equal; the same reference short-circuits to true without comparing any
      // members.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every member is compared through its getter; inactive members read as null or false on
      // both sides, so only the active member's content can differ. object.Equals treats two nulls
      // as equal and otherwise uses the sub-message's own Equals.
      if (!object.Equals(ClientAuthentication, other.ClientAuthentication)) return false;
      // Bool members compare by value; unset and false both read false here, which the ActionCase
      // check below resolves.
      if (ResetConfig != other.ResetConfig) return false;
      if (!object.Equals(CheckProxy, other.CheckProxy)) return false;
      if (!object.Equals(GetCloudState, other.GetCloudState)) return false;
      if (!object.Equals(GetLogFile, other.GetLogFile)) return false;
      if (!object.Equals(WriteToServiceLog, other.WriteToServiceLog)) return false;
      if (!object.Equals(GetDeviceInfo, other.GetDeviceInfo)) return false;
      if (!object.Equals(GetLicenseInfo, other.GetLicenseInfo)) return false;
      if (!object.Equals(AddLicense, other.AddLicense)) return false;
      if (DeleteLicense != other.DeleteLicense) return false;
      if (!object.Equals(GetProcesses, other.GetProcesses)) return false;
      if (LanguageChanged != other.LanguageChanged) return false;
      if (!object.Equals(GetProductInformation, other.GetProductInformation)) return false;
      if (!object.Equals(SaveInfectedFiles, other.SaveInfectedFiles)) return false;
      if (!object.Equals(ReplaceDBFile, other.ReplaceDBFile)) return false;
      if (!object.Equals(GetDORLERIALicenseInfo, other.GetDORLERIALicenseInfo)) return false;
      if (!object.Equals(SaveSupportFile, other.SaveSupportFile)) return false;
      if (!object.Equals(KickoffStartupInfo, other.KickoffStartupInfo)) return false;
      if (AbortSystemShutdown != other.AbortSystemShutdown) return false;
      if (StartDorleriaSoapClientSilent != other.StartDorleriaSoapClientSilent) return false;
      if (!object.Equals(ShowToastNotification, other.ShowToastNotification)) return false;
      // Needed because getters hide the case: a message with ResetConfig = false and an empty
      // message agree on every getter above, yet differ here as ResetConfig versus None.
      if (ActionCase != other.ActionCase) return false;
      // Unknown fields take part in equality, so two messages that differ only in unrecognised
      // wire data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only what is present, in line with Equals, so equal messages
      // produce the same hash.
      int hash = 1;
      // Each line contributes only for its own case, so at most one member's hash is mixed in.
      if (actionCase_ == ActionOneofCase.ClientAuthentication) hash ^= ClientAuthentication.GetHashCode();
      // For bools presence is the Has test, so ResetConfig = false still contributes
      // false.GetHashCode(), which is 0.
      if (HasResetConfig) hash ^= ResetConfig.GetHashCode();
      if (actionCase_ == ActionOneofCase.CheckProxy) hash ^= CheckProxy.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetCloudState) hash ^= GetCloudState.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetLogFile) hash ^= GetLogFile.GetHashCode();
      if (actionCase_ == ActionOneofCase.WriteToServiceLog) hash ^= WriteToServiceLog.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetDeviceInfo) hash ^= GetDeviceInfo.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetLicenseInfo) hash ^= GetLicenseInfo.GetHashCode();
      if (actionCase_ == ActionOneofCase.AddLicense) hash ^= AddLicense.GetHashCode();
      if (HasDeleteLicense) hash ^= DeleteLicense.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetProcesses) hash ^= GetProcesses.GetHashCode();
      if (HasLanguageChanged) hash ^= LanguageChanged.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetProductInformation) hash ^= GetProductInformation.GetHashCode();
      if (actionCase_ == ActionOneofCase.SaveInfectedFiles) hash ^= SaveInfectedFiles.GetHashCode();
      if (actionCase_ == ActionOneofCase.ReplaceDBFile) hash ^= ReplaceDBFile.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetDORLERIALicenseInfo) hash ^= GetDORLERIALicenseInfo.GetHashCode();
      if (actionCase_ == ActionOneofCase.SaveSupportFile) hash ^= SaveSupportFile.GetHashCode();
      if (actionCase_ == ActionOneofCase.KickoffStartupInfo) hash ^= KickoffStartupInfo.GetHashCode();
      if (HasAbortSystemShutdown) hash ^= AbortSystemShutdown.GetHashCode();
      if (HasStartDorleriaSoapClientSilent) hash ^= StartDorleriaSoapClientSilent.GetHashCode();
      if (actionCase_ == ActionOneofCase.ShowToastNotification) hash ^= ShowToastNotification.GetHashCode();
      // Mixing in the case number separates messages whose member hash matches: with ResetConfig =
      // false the result is 1 ^ 0 ^ 2 = 3, while an empty message gives 1 ^ 0 = 1.
      hash ^= (int) actionCase_;
      // _unknownFields is null until an unrecognised tag is parsed or merged in.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging; this text is not the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library's buffered write path, which ends up in InternalWriteTo.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes at most one field, since only one case can match; each member goes out as a fixed
      // tag followed by its value, and tag 10 is (1 << 3) | 2, field 1 as length-delimited.
      if (actionCase_ == ActionOneofCase.ClientAuthentication) {
        output.WriteRawTag(10);
        // WriteMessage emits the sub-message's length prefix and then its bytes, the amount
        // CalculateSize counts with ComputeMessageSize.
        output.WriteMessage(ClientAuthentication);
      }
      // Bools are written whenever their case is active, false included, so presence survives the
      // round trip; tag 16 is (2 << 3) | 0, a varint.
      if (HasResetConfig) {
        output.WriteRawTag(16);
        output.WriteBool(ResetConfig);
      }
      if (actionCase_ == ActionOneofCase.CheckProxy) {
        output.WriteRawTag(26);
        output.WriteMessage(CheckProxy);
      }
      if (actionCase_ == ActionOneofCase.GetCloudState) {
        output.WriteRawTag(34);
        output.WriteMessage(GetCloudState);
      }
      if (actionCase_ == ActionOneofCase.GetLogFile) {
        output.WriteRawTag(42);
        output.WriteMessage(GetLogFile);
      }
      if (actionCase_ == ActionOneofCase.WriteToServiceLog) {
        output.WriteRawTag(50);
        output.WriteMessage(WriteToServiceLog);
      }
      if (actionCase_ == ActionOneofCase.GetDeviceInfo) {
        output.WriteRawTag(66);
        output.WriteMessage(GetDeviceInfo);
      }
      if (actionCase_ == ActionOneofCase.GetLicenseInfo) {
        output.WriteRawTag(82);
        output.WriteMessage(GetLicenseInfo);
      }
      if (actionCase_ == ActionOneofCase.AddLicense) {
        output.WriteRawTag(90);
        output.WriteMessage(AddLicense);
      }
      if (HasDeleteLicense) {
        output.WriteRawTag(96);
        output.WriteBool(DeleteLicense);
      }
      if (actionCase_ == ActionOneofCase.GetProcesses) {
        output.WriteRawTag(106);
        output.WriteMessage(GetProcesses);
      }
      if (HasLanguageChanged) {
        output.WriteRawTag(112);
        output.WriteBool(LanguageChanged);
      }
      if (actionCase_ == ActionOneofCase.GetProductInformation) {
        output.WriteRawTag(122);
        output.WriteMessage(GetProductInformation);
      }
      if (actionCase_ == ActionOneofCase.SaveInfectedFiles) {
        // Field numbers 16 and up need a two-byte varint tag: (16 << 3) | 2 = 130 encodes as 0x82
        // 0x01, written here as 130, 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(SaveInfectedFiles);
      }
      if (actionCase_ == ActionOneofCase.ReplaceDBFile) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(ReplaceDBFile);
      }
      if (actionCase_ == ActionOneofCase.GetDORLERIALicenseInfo) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(GetDORLERIALicenseInfo);
      }
      if (actionCase_ == ActionOneofCase.SaveSupportFile) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(SaveSupportFile);
      }
      if (actionCase_ == ActionOneofCase.KickoffStartupInfo) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(KickoffStartupInfo);
      }
      if (HasAbortSystemShutdown) {
        // 168 = (21 << 3) | 0, again split into two varint bytes, followed by one byte for the
        // bool.
        output.WriteRawTag(168, 1);
        output.WriteBool(AbortSystemShutdown);
      }
      if (HasStartDorleriaSoapClientSilent) {
        output.WriteRawTag(176, 1);
        output.WriteBool(StartDorleriaSoapClientSilent);
      }
      if (actionCase_ == ActionOneofCase.ShowToastNotification) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(ShowToastNotification);
      }
      // Unknown fields are written after the known member, so any position they had before it on
      // the wire is not kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo exactly: each branch adds tag bytes plus encoded value under
      // the same condition that makes InternalWriteTo write them.
      int size = 0;
      if (actionCase_ == ActionOneofCase.ClientAuthentication) {
        // One tag byte plus ComputeMessageSize, which covers the length prefix and the sub-message
        // body; an empty ClientAuthentication still counts 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientAuthentication);
      }
      if (HasResetConfig) {
        // One tag byte plus one byte for the bool varint, whether false or true.
        size += 1 + 1;
      }
      if (actionCase_ == ActionOneofCase.CheckProxy) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CheckProxy);
      }
      if (actionCase_ == ActionOneofCase.GetCloudState) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetCloudState);
      }
      if (actionCase_ == ActionOneofCase.GetLogFile) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetLogFile);
      }
      if (actionCase_ == ActionOneofCase.WriteToServiceLog) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WriteToServiceLog);
      }
      if (actionCase_ == ActionOneofCase.GetDeviceInfo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetDeviceInfo);
      }
      if (actionCase_ == ActionOneofCase.GetLicenseInfo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetLicenseInfo);
      }
      if (actionCase_ == ActionOneofCase.AddLicense) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddLicense);
      }
      if (HasDeleteLicense) {
        size += 1 + 1;
      }
      if (actionCase_ == ActionOneofCase.GetProcesses) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetProcesses);
      }
      if (HasLanguageChanged) {
        size += 1 + 1;
      }
      if (actionCase_ == ActionOneofCase.GetProductInformation) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetProductInformation);
      }
      if (actionCase_ == ActionOneofCase.SaveInfectedFiles) {
        // Two tag bytes for field 16 and above, matching the 130, 1 that InternalWriteTo writes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SaveInfectedFiles);
      }
      if (actionCase_ == ActionOneofCase.ReplaceDBFile) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ReplaceDBFile);
      }
      if (actionCase_ == ActionOneofCase.GetDORLERIALicenseInfo) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetDORLERIALicenseInfo);
      }
      if (actionCase_ == ActionOneofCase.SaveSupportFile) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SaveSupportFile);
      }
      if (actionCase_ == ActionOneofCase.KickoffStartupInfo) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(KickoffStartupInfo);
      }
      if (HasAbortSystemShutdown) {
        // Two tag bytes plus one value byte, 3 in total.
        size += 2 + 1;
      }
      if (HasStartDorleriaSoapClientSilent) {
        size += 2 + 1;
      }
      if (actionCase_ == ActionOneofCase.ShowToastNotification) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ShowToastNotification);
      }
      // Adds the stored unrecognised fields so the total equals what WriteTo emits.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ClientAction other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only other's active member is merged; if other is None, only its unknown fields carry over
      // and this message keeps its own member.
      switch (other.ActionCase) {
        case ActionOneofCase.ClientAuthentication:
          // When this message's active case differs, the getter returns null, so a fresh instance
          // is created and assigning it switches the case, discarding the previous member.
          if (ClientAuthentication == null) {
            ClientAuthentication = new global::command.ClientAuthentication();
          }
          // Merges into the existing or new sub-message instead of replacing it, so fields already
          // set here but absent in other are kept.
          ClientAuthentication.MergeFrom(other.ClientAuthentication);
          break;
        case ActionOneofCase.ResetConfig:
          // Bool members are overwritten outright, and the assignment also selects their case.
          ResetConfig = other.ResetConfig;
          break;
        case ActionOneofCase.CheckProxy:
          if (CheckProxy == null) {
            CheckProxy = new global::command.CheckProxy();
          }
          CheckProxy.MergeFrom(other.CheckProxy);
          break;
        case ActionOneofCase.GetCloudState:
          if (GetCloudState == null) {
            GetCloudState = new global::command.GetCloudState();
          }
          GetCloudState.MergeFrom(other.GetCloudState);
          break;
        case ActionOneofCase.GetLogFile:
          if (GetLogFile == null) {
            GetLogFile = new global::command.GetLogFile();
          }
          GetLogFile.MergeFrom(other.GetLogFile);
          break;
        case ActionOneofCase.WriteToServiceLog:
          if (WriteToServiceLog == null) {
            WriteToServiceLog = new global::command.WriteToServiceLog();
          }
          WriteToServiceLog.MergeFrom(other.WriteToServiceLog);
          break;
        case ActionOneofCase.GetDeviceInfo:
          if (GetDeviceInfo == null) {
            GetDeviceInfo = new global::common.DeviceInfo();
          }
          GetDeviceInfo.MergeFrom(other.GetDeviceInfo);
          break;
        case ActionOneofCase.GetLicenseInfo:
          if (GetLicenseInfo == null) {
            GetLicenseInfo = new global::command.BestLicense();
          }
          GetLicenseInfo.MergeFrom(other.GetLicenseInfo);
          break;
        case ActionOneofCase.AddLicense:
          if (AddLicense == null) {
            AddLicense = new global::command.AddLicense();
          }
          AddLicense.MergeFrom(other.AddLicense);
          break;
        case ActionOneofCase.DeleteLicense:
          DeleteLicense = other.DeleteLicense;
          break;
        case ActionOneofCase.GetProcesses:
          if (GetProcesses == null) {
            GetProcesses = new global::action.ClientAction.Types.Processes();
          }
          GetProcesses.MergeFrom(other.GetProcesses);
          break;
        case ActionOneofCase.LanguageChanged:
          LanguageChanged = other.LanguageChanged;
          break;
        case ActionOneofCase.GetProductInformation:
          if (GetProductInformation == null) {
            GetProductInformation = new global::action.ClientAction.Types.ProductInformation();
          }
          GetProductInformation.MergeFrom(other.GetProductInformation);
          break;
        case ActionOneofCase.SaveInfectedFiles:
          if (SaveInfectedFiles == null) {
            SaveInfectedFiles = new global::command.SaveInfectedFiles();
          }
          SaveInfectedFiles.MergeFrom(other.SaveInfectedFiles);
          break;
        case ActionOneofCase.ReplaceDBFile:
          if (ReplaceDBFile == null) {
            ReplaceDBFile = new global::command.ReplaceDBFile();
          }
          ReplaceDBFile.MergeFrom(other.ReplaceDBFile);
          break;
        case ActionOneofCase.GetDORLERIALicenseInfo:
          if (GetDORLERIALicenseInfo == null) {
            GetDORLERIALicenseInfo = new global::command.DORLERIALicenseInfo();
          }
          GetDORLERIALicenseInfo.MergeFrom(other.GetDORLERIALicenseInfo);
          break;
        case ActionOneofCase.SaveSupportFile:
          if (SaveSupportFile == null) {
            SaveSupportFile = new global::command.SaveSupportFile();
          }
          SaveSupportFile.MergeFrom(other.SaveSupportFile);
          break;
        case ActionOneofCase.KickoffStartupInfo:
          if (KickoffStartupInfo == null) {
            KickoffStartupInfo = new global::command.KickoffStartupInfo();
          }
          KickoffStartupInfo.MergeFrom(other.KickoffStartupInfo);
          break;
        case ActionOneofCase.AbortSystemShutdown:
          AbortSystemShutdown = other.AbortSystemShutdown;
          break;
        case ActionOneofCase.StartDorleriaSoapClientSilent:
          StartDorleriaSoapClientSilent = other.StartDorleriaSoapClientSilent;
          break;
        case ActionOneofCase.ShowToastNotification:
          if (ShowToastNotification == null) {
            ShowToastNotification = new global::command.ShowToastNotification();
          }
          ShowToastNotification.MergeFrom(other.ShowToastNotification);
          break;
      }

      // Unknown fields from other are added to this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads through the library's buffered parse path, which calls InternalMergeFrom; parsed
      // fields merge into the current contents, nothing is cleared first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; any other value is the
      // field number shifted left 3 bits, or'd with the wire type.
      while ((tag = input.ReadTag()) != 0) {
      // Tags are matched whole, so a known field number arriving with an unexpected wire type also
      // falls to the default branch.
      switch(tag) {
          default:
            // Unrecognised tags, fields 7 and 9 among them, are stored instead of rejected so they
            // can be written back later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 10 is field 1, length-delimited.
          case 10: {
            // A fresh builder is used so that reading replaces any other active member; when
            // ClientAuthentication is already active its contents are merged in first, so repeated
            // occurrences of field 1 combine instead of the last one replacing the rest.
            global::command.ClientAuthentication subBuilder = new global::command.ClientAuthentication();
            if (actionCase_ == ActionOneofCase.ClientAuthentication) {
              subBuilder.MergeFrom(ClientAuthentication);
            }
            // Reads the length prefix and the nested bytes into subBuilder.
            input.ReadMessage(subBuilder);
            // Assigning through the setter makes ClientAuthentication the active case once the
            // read has finished.
            ClientAuthentication = subBuilder;
            break;
          }
          case 16: {
            // Bool cases simply overwrite, so when several oneof fields appear in one input the
            // last one read becomes the active member.
            ResetConfig = input.ReadBool();
            break;
          }
          case 26: {
            global::command.CheckProxy subBuilder = new global::command.CheckProxy();
            if (actionCase_ == ActionOneofCase.CheckProxy) {
              subBuilder.MergeFrom(CheckProxy);
            }
            input.ReadMessage(subBuilder);
            CheckProxy = subBuilder;
            break;
          }
          case 34: {
            global::command.GetCloudState subBuilder = new global::command.GetCloudState();
            if (actionCase_ == ActionOneofCase.GetCloudState) {
              subBuilder.MergeFrom(GetCloudState);
            }
            input.ReadMessage(subBuilder);
            GetCloudState = subBuilder;
            break;
          }
          case 42: {
            global::command.GetLogFile subBuilder = new global::command.GetLogFile();
            if (actionCase_ == ActionOneofCase.GetLogFile) {
              subBuilder.MergeFrom(GetLogFile);
            }
            input.ReadMessage(subBuilder);
            GetLogFile = subBuilder;
            break;
          }
          case 50: {
            global::command.WriteToServiceLog subBuilder = new global::command.WriteToServiceLog();
            if (actionCase_ == ActionOneofCase.WriteToServiceLog) {
              subBuilder.MergeFrom(WriteToServiceLog);
            }
            input.ReadMessage(subBuilder);
            WriteToServiceLog = subBuilder;
            break;
          }
          case 66: {
            global::common.DeviceInfo subBuilder = new global::common.DeviceInfo();
            if (actionCase_ == ActionOneofCase.GetDeviceInfo) {
              subBuilder.MergeFrom(GetDeviceInfo);
            }
            input.ReadMessage(subBuilder);
            GetDeviceInfo = subBuilder;
            break;
          }
          case 82: {
            global::command.BestLicense subBuilder = new global::command.BestLicense();
            if (actionCase_ == ActionOneofCase.GetLicenseInfo) {
              subBuilder.MergeFrom(GetLicenseInfo);
            }
            input.ReadMessage(subBuilder);
            GetLicenseInfo = subBuilder;
            break;
          }
          case 90: {
            global::command.AddLicense subBuilder = new global::command.AddLicense();
            if (actionCase_ == ActionOneofCase.AddLicense) {
              subBuilder.MergeFrom(AddLicense);
            }
            input.ReadMessage(subBuilder);
            AddLicense = subBuilder;
            break;
          }
          case 96: {
            DeleteLicense = input.ReadBool();
            break;
          }
          case 106: {
            global::action.ClientAction.Types.Processes subBuilder = new global::action.ClientAction.Types.Processes();
            if (actionCase_ == ActionOneofCase.GetProcesses) {
              subBuilder.MergeFrom(GetProcesses);
            }
            input.ReadMessage(subBuilder);
            GetProcesses = subBuilder;
            break;
          }
          case 112: {
            LanguageChanged = input.ReadBool();
            break;
          }
          case 122: {
            global::action.ClientAction.Types.ProductInformation subBuilder = new global::action.ClientAction.Types.ProductInformation();
            if (actionCase_ == ActionOneofCase.GetProductInformation) {
              subBuilder.MergeFrom(GetProductInformation);
            }
            input.ReadMessage(subBuilder);
            GetProductInformation = subBuilder;
            break;
          }
          // The parse context yields the whole decoded tag, so the two-byte tag for field 16
          // arrives here as the single value 130.
          case 130: {
            global::command.SaveInfectedFiles subBuilder = new global::command.SaveInfectedFiles();
            if (actionCase_ == ActionOneofCase.SaveInfectedFiles) {
              subBuilder.MergeFrom(SaveInfectedFiles);
            }
            input.ReadMessage(subBuilder);
            SaveInfectedFiles = subBuilder;
            break;
          }
          case 138: {
            global::command.ReplaceDBFile subBuilder = new global::command.ReplaceDBFile();
            if (actionCase_ == ActionOneofCase.ReplaceDBFile) {
              subBuilder.MergeFrom(ReplaceDBFile);
            }
            input.ReadMessage(subBuilder);
            ReplaceDBFile = subBuilder;
            break;
          }
          case 146: {
            global::command.DORLERIALicenseInfo subBuilder = new global::command.DORLERIALicenseInfo();
            if (actionCase_ == ActionOneofCase.GetDORLERIALicenseInfo) {
              subBuilder.MergeFrom(GetDORLERIALicenseInfo);
            }
            input.ReadMessage(subBuilder);
            GetDORLERIALicenseInfo = subBuilder;
            break;
          }
          case 154: {
            global::command.SaveSupportFile subBuilder = new global::command.SaveSupportFile();
            if (actionCase_ == ActionOneofCase.SaveSupportFile) {
              subBuilder.MergeFrom(SaveSupportFile);
            }
            input.ReadMessage(subBuilder);
            SaveSupportFile = subBuilder;
            break;
          }
          case 162: {
            global::command.KickoffStartupInfo subBuilder = new global::command.KickoffStartupInfo();
            if (actionCase_ == ActionOneofCase.KickoffStartupInfo) {
              subBuilder.MergeFrom(KickoffStartupInfo);
            }
            input.ReadMessage(subBuilder);
            KickoffStartupInfo = subBuilder;
            break;
          }
          case 168: {
            // Tag 168 is field 21 as a varint.
            AbortSystemShutdown = input.ReadBool();
            break;
          }
          case 176: {
            StartDorleriaSoapClientSilent = input.ReadBool();
            break;
          }
          // Tag 186 is field 23, the last known field; anything else reaches the default branch.
          case 186: {
            global::command.ShowToastNotification subBuilder = new global::command.ShowToastNotification();
            if (actionCase_ == ActionOneofCase.ShowToastNotification) {
              subBuilder.MergeFrom(ShowToastNotification);
            }
            input.ReadMessage(subBuilder);
            ShowToastNotification = subBuilder;
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ClientAction message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// 进程列表
      /// </summary>
      public sealed class Processes : pb::IMessage<Processes>, pb::IBufferMessage {
        /// <summary>
        /// Unrecognised wire fields of the Processes message, null until one is parsed or merged.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<Processes> Parser { get { return _parser; } }
        /// <summary>
        /// Static parser producing empty Processes instances; the Parser property returns it.
        /// </summary>
        private static readonly pb::MessageParser<Processes> _parser = new pb::MessageParser<Processes>(() => new Processes());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Index 0 ties Processes to the first nested type inside ClientAction's descriptor;
          // ProductInformation uses index 1, so the declaration order must stay in step.
          get { return global::action.ClientAction.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Processes() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Processes(Processes other) : this() {
          // RepeatedField.Clone copies the list, so the copy can add or remove entries without
          // changing other's list.
          processes_ = other.processes_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Processes Clone() {
          return new Processes(this);
        }

        /// <summary>Field number for the "processes" field.</summary>
        public const int Processes_FieldNumber = 1;
        /// <summary>
        /// Codec for field 1 with tag 10 = (1 &lt;&lt; 3) | 2; each string is written as its own
        /// tag, length and UTF-8 bytes.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_processes_codec
            = pb::FieldCodec.ForString(10);
        /// <summary>
        /// Readonly and created inline, so the list is never null; callers change its contents but
        /// cannot replace it.
        /// </summary>
        private readonly pbc::RepeatedField<string> processes_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<string> Processes_ {
          // Returns the live list, not a copy; edits through it change this message directly.
          get { return processes_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as Processes);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(Processes other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // RepeatedField equality compares element by element in order, so the same names in
          // another order are unequal.
          if(!processes_.Equals(other.processes_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // The list's hash is mixed in unconditionally; an empty list still contributes its own
          // hash.
          hash ^= processes_.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Writes each string as a separate tag-10 entry in list order; an empty list writes
          // nothing.
          processes_.WriteTo(ref output, _repeated_processes_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          // For ["a", "bc"] this is (1 + 1 + 1) + (1 + 1 + 2) = 7: a tag byte, a length byte and
          // the UTF-8 bytes for each entry.
          size += processes_.CalculateSize(_repeated_processes_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(Processes other) {
          if (other == null) {
            return;
          }
          // Appends other's entries after the current ones; nothing is de-duplicated, so repeated
          // names are kept.
          processes_.Add(other.processes_);
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // Each tag-10 entry read adds one string; repeated occurrences accumulate in order
                // instead of replacing the list.
                processes_.AddEntriesFrom(ref input, _repeated_processes_codec);
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// 产品信息
      /// </summary>
      public sealed class ProductInformation : pb::IMessage<ProductInformation>, pb::IBufferMessage {
        /// <summary>
        /// Unrecognised wire fields of ProductInformation, null until one is parsed or merged.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ProductInformation> Parser { get { return _parser; } }
        private static readonly pb::MessageParser<ProductInformation> _parser = new pb::MessageParser<ProductInformation>(() => new ProductInformation());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Second nested type of ClientAction in the descriptor, right after Processes.
          get { return global::action.ClientAction.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProductInformation() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProductInformation(ProductInformation other) : this() {
          // Both fields are immutable values, a string and a bool, so direct assignment gives an
          // independent copy.
          appUserModelId_ = other.appUserModelId_;
          cloudProduct_ = other.cloudProduct_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProductInformation Clone() {
          return new ProductInformation(this);
        }

        /// <summary>Field number for the "app_user_model_id" field.</summary>
        public const int AppUserModelIdFieldNumber = 1;
        /// <summary>
        /// Starts as the empty string, the proto3 default, so the getter never returns null.
        /// </summary>
        private string appUserModelId_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string AppUserModelId {
          get { return appUserModelId_; }
          set {
            // CheckNotNull throws ArgumentNullException for null, keeping the non-null rule that
            // the Length checks below depend on.
            appUserModelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "cloud_product" field.</summary>
        public const int CloudProductFieldNumber = 2;
        /// <summary>
        /// Defaults to false, which counts as "not present" when writing and sizing.
        /// </summary>
        private bool cloudProduct_;
        /// <summary>
        /// 是否为cloud产品
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudProduct {
          get { return cloudProduct_; }
          set {
            cloudProduct_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ProductInformation);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProductInformation other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // String != compares by ordinal value, not by reference.
          if (AppUserModelId != other.AppUserModelId) return false;
          if (CloudProduct != other.CloudProduct) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // Default values are skipped, matching how they are left off the wire.
          if (AppUserModelId.Length != 0) hash ^= AppUserModelId.GetHashCode();
          if (CloudProduct != false) hash ^= CloudProduct.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Proto3 scalars are written only when not default; an empty id is not sent, and a
          // reader then sees the empty default, so the two cannot be told apart.
          if (AppUserModelId.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(AppUserModelId);
          }
          // false is never written; tag 16 = (2 << 3) | 0 appears only for true.
          if (CloudProduct != false) {
            output.WriteRawTag(16);
            output.WriteBool(CloudProduct);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (AppUserModelId.Length != 0) {
            // Tag byte plus ComputeStringSize, the length prefix and UTF-8 bytes; for a
            // 5-character ASCII id that is 1 + 1 + 5 = 7.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AppUserModelId);
          }
          if (CloudProduct != false) {
            // Tag byte plus one varint byte for true.
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ProductInformation other) {
          if (other == null) {
            return;
          }
          // Only non-default values overwrite, so merging can never reset AppUserModelId to empty
          // or CloudProduct to false.
          if (other.AppUserModelId.Length != 0) {
            AppUserModelId = other.AppUserModelId;
          }
          // A true CloudProduct in other sets it here; a false one leaves this message's value as
          // it was.
          if (other.CloudProduct != false) {
            CloudProduct = other.CloudProduct;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // ReadString decodes the UTF-8 payload; a later occurrence of tag 10 overwrites an
                // earlier one.
                AppUserModelId = input.ReadString();
                break;
              }
              case 16: {
                // Tag 16; when it appears more than once, the last value read wins.
                CloudProduct = input.ReadBool();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

}
