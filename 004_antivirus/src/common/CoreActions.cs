/*
 * Holds one action message chosen from nineteen alternatives in a single protobuf oneof called
 * Action, and converts it to and from the protobuf binary wire format. Every typed property reads
 * and writes the same pair of fields, action_ and actionCase_, so setting one alternative drops
 * whichever was held before, and each getter returns null unless its own case is active. Writing
 * goes from WriteTo into InternalWriteTo, and CalculateSize has to agree with it byte for byte.
 * Parsing goes from Parser or MergeFrom(CodedInputStream) into InternalMergeFrom. Tags the message
 * does not recognise are kept in _unknownFields and written back out, so a parse and rewrite keeps
 * them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace common {

  /// <summary>
  /// Sealed message type whose members the debugger treats as non-user code and steps over.
  /// Implementing IBufferMessage lets the library call InternalWriteTo and InternalMergeFrom
  /// directly with span-based write and parse contexts instead of going through the stream
  /// overloads.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class CoreActions : pb::IMessage<CoreActions>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser shared by all callers; its factory lambda builds a fresh, empty CoreActions for
    /// each parse, so parsed messages never share state through the parser.
    /// </summary>
    private static readonly pb::MessageParser<CoreActions> _parser = new pb::MessageParser<CoreActions>(() => new CoreActions());
    /// <summary>
    /// Stays null until a tag with no matching case is read or another message's unknown fields are
    /// merged in; the code below either checks it for null or hands it to static UnknownFieldSet
    /// helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for turning bytes or streams into a new instance, e.g.
    /// CoreActions.Parser.ParseFrom(bytes); the actual decoding ends up in InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CoreActions> Parser { get { return _parser; } }

    /// <summary>
    /// Schema description used by reflection-based code, such as the JSON formatter that ToString
    /// calls, to find field names and numbers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type from the file descriptor held by CoreActionsReflection; the
      // index has to match this message's position in that descriptor's list.
      get { return global::common.CoreActionsReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface implementation so code that only holds an IMessage reaches the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Starts with no action selected: actionCase_ is None, action_ is null and there are no
    /// unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CoreActions() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Only the active alternative is copied, by calling that
    /// sub-message's own Clone, so the new instance stores the object Clone returns instead of the
    /// reference the source holds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CoreActions(CoreActions other) : this() {
      // When other holds no action its ActionCase is None, which no case label lists, so the copy
      // keeps an empty oneof and only the unknown fields are copied.
      switch (other.ActionCase) {
        case ActionOneofCase.PingPong:
          // Assigning through the property also sets actionCase_, so the copy reports the same
          // case as the source.
          PingPong = other.PingPong.Clone();
          break;
        case ActionOneofCase.Infection:
          Infection = other.Infection.Clone();
          break;
        case ActionOneofCase.Scan:
          Scan = other.Scan.Clone();
          break;
        case ActionOneofCase.Settings:
          Settings = other.Settings.Clone();
          break;
        case ActionOneofCase.SyncAction:
          SyncAction = other.SyncAction.Clone();
          break;
        case ActionOneofCase.Quarantine:
          Quarantine = other.Quarantine.Clone();
          break;
        case ActionOneofCase.ContactInfo:
          ContactInfo = other.ContactInfo.Clone();
          break;
        case ActionOneofCase.ScanProgress:
          ScanProgress = other.ScanProgress.Clone();
          break;
        case ActionOneofCase.ResolvePath:
          ResolvePath = other.ResolvePath.Clone();
          break;
        case ActionOneofCase.ClientAction:
          ClientAction = other.ClientAction.Clone();
          break;
        case ActionOneofCase.VersionRequest:
          VersionRequest = other.VersionRequest.Clone();
          break;
        case ActionOneofCase.SimpleJobAction:
          SimpleJobAction = other.SimpleJobAction.Clone();
          break;
        case ActionOneofCase.LicenseInfoAction:
          LicenseInfoAction = other.LicenseInfoAction.Clone();
          break;
        case ActionOneofCase.UpdateInfoAction:
          UpdateInfoAction = other.UpdateInfoAction.Clone();
          break;
        case ActionOneofCase.SystemStateAction:
          SystemStateAction = other.SystemStateAction.Clone();
          break;
        case ActionOneofCase.CheckConnectivity:
          CheckConnectivity = other.CheckConnectivity.Clone();
          break;
        case ActionOneofCase.CheckConnectivityFromClient:
          CheckConnectivityFromClient = other.CheckConnectivityFromClient.Clone();
          break;
        case ActionOneofCase.AmsiScanAction:
          AmsiScanAction = other.AmsiScanAction.Clone();
          break;
        case ActionOneofCase.ShadowCopyProtectionAction:
          ShadowCopyProtectionAction = other.ShadowCopyProtectionAction.Clone();
          break;
      }

      // Copied separately because unknown fields live outside the oneof; a null set in the source
      // stays null in the copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Shorthand for the copy constructor, so a clone carries the same active case and its own
    /// unknown field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CoreActions Clone() {
      return new CoreActions(this);
    }

    /// <summary>Field number for the "PingPong" field.</summary>
    public const int PingPongFieldNumber = 1;
    /// <summary>
    /// Alternative with field number 1, tag 10. Reading it while another case is active yields null
    /// rather than throwing, so callers branch on ActionCase instead of probing each property in
    /// turn.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.PingPongAction PingPong {
      // The cast is only reached when actionCase_ says PingPong, and only the setter below stores
      // a value under that case, so the object is always a PingPongAction here.
      get { return actionCase_ == ActionOneofCase.PingPong ? (global::action.PingPongAction) action_ : null; }
      set {
        // Storing into the shared slot overwrites whatever alternative was held; e.g. with Scan
        // set, assigning PingPong makes Scan read null afterwards.
        action_ = value;
        // Assigning null sets the case to None even when a different alternative was active,
        // because action_ has just been overwritten with null; e.g. with Scan set, PingPong = null
        // clears Scan too.
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.PingPong;
      }
    }

    /// <summary>Field number for the "Infection" field.</summary>
    public const int InfectionFieldNumber = 2;
    /// <summary>
    /// Field 2, tag 18. Like every alternative below, get and set go through the shared action_ and
    /// actionCase_ pair, so at most one of these properties is non-null at a time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.InfectionAction Infection {
      get { return actionCase_ == ActionOneofCase.Infection ? (global::action.InfectionAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Infection;
      }
    }

    /// <summary>Field number for the "Scan" field.</summary>
    public const int ScanFieldNumber = 3;
    /// <summary>
    /// Field 3, tag 26; the payload type is ScanProfileAction even though the property and its enum
    /// member are called Scan.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ScanProfileAction Scan {
      get { return actionCase_ == ActionOneofCase.Scan ? (global::action.ScanProfileAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Scan;
      }
    }

    /// <summary>Field number for the "Settings" field.</summary>
    public const int SettingsFieldNumber = 4;
    /// <summary>
    /// Field 4, tag 34; setting it replaces any other alternative, and setting null clears the
    /// oneof whatever case was active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.SettingsAction Settings {
      get { return actionCase_ == ActionOneofCase.Settings ? (global::action.SettingsAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Settings;
      }
    }

    /// <summary>Field number for the "SyncAction" field.</summary>
    public const int SyncActionFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 42; the property and its type share the name SyncAction, so the type is written
    /// with its action namespace.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.SyncAction SyncAction {
      get { return actionCase_ == ActionOneofCase.SyncAction ? (global::action.SyncAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SyncAction;
      }
    }

    /// <summary>Field number for the "Quarantine" field.</summary>
    public const int QuarantineFieldNumber = 6;
    /// <summary>
    /// Field 6, tag 50.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.QuarantineAction Quarantine {
      get { return actionCase_ == ActionOneofCase.Quarantine ? (global::action.QuarantineAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Quarantine;
      }
    }

    /// <summary>Field number for the "ContactInfo" field.</summary>
    public const int ContactInfoFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 58.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ContactInfoAction ContactInfo {
      get { return actionCase_ == ActionOneofCase.ContactInfo ? (global::action.ContactInfoAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ContactInfo;
      }
    }

    /// <summary>Field number for the "ScanProgress" field.</summary>
    public const int ScanProgressFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 66; holds a ScanProgressAction.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ScanProgressAction ScanProgress {
      get { return actionCase_ == ActionOneofCase.ScanProgress ? (global::action.ScanProgressAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ScanProgress;
      }
    }

    /// <summary>Field number for the "ResolvePath" field.</summary>
    public const int ResolvePathFieldNumber = 9;
    /// <summary>
    /// Field 9, tag 74.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ResolvePathAction ResolvePath {
      get { return actionCase_ == ActionOneofCase.ResolvePath ? (global::action.ResolvePathAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ResolvePath;
      }
    }

    /// <summary>Field number for the "ClientAction" field.</summary>
    public const int ClientActionFieldNumber = 10;
    /// <summary>
    /// Field 10, tag 82.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ClientAction ClientAction {
      get { return actionCase_ == ActionOneofCase.ClientAction ? (global::action.ClientAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ClientAction;
      }
    }

    /// <summary>Field number for the "VersionRequest" field.</summary>
    public const int VersionRequestFieldNumber = 11;
    /// <summary>
    /// Field 11, tag 90; holds a VersionRequestAction.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.VersionRequestAction VersionRequest {
      get { return actionCase_ == ActionOneofCase.VersionRequest ? (global::action.VersionRequestAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.VersionRequest;
      }
    }

    /// <summary>Field number for the "SimpleJobAction" field.</summary>
    public const int SimpleJobActionFieldNumber = 12;
    /// <summary>
    /// Field 12, tag 98.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.SimpleJobAction SimpleJobAction {
      get { return actionCase_ == ActionOneofCase.SimpleJobAction ? (global::action.SimpleJobAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SimpleJobAction;
      }
    }

    /// <summary>Field number for the "LicenseInfoAction" field.</summary>
    public const int LicenseInfoActionFieldNumber = 13;
    /// <summary>
    /// Field 13, tag 106.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.LicenseInfoAction LicenseInfoAction {
      get { return actionCase_ == ActionOneofCase.LicenseInfoAction ? (global::action.LicenseInfoAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.LicenseInfoAction;
      }
    }

    /// <summary>Field number for the "UpdateInfoAction" field.</summary>
    public const int UpdateInfoActionFieldNumber = 14;
    /// <summary>
    /// Field 14, tag 114.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.UpdateInfoAction UpdateInfoAction {
      get { return actionCase_ == ActionOneofCase.UpdateInfoAction ? (global::action.UpdateInfoAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.UpdateInfoAction;
      }
    }

    /// <summary>Field number for the "SystemStateAction" field.</summary>
    public const int SystemStateActionFieldNumber = 15;
    /// <summary>
    /// Field 15 is the last field number whose tag, 15 &lt;&lt; 3 | 2 = 122, still fits in one
    /// varint byte; from field 16 on, each tag takes two bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.SystemStateAction SystemStateAction {
      get { return actionCase_ == ActionOneofCase.SystemStateAction ? (global::action.SystemStateAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SystemStateAction;
      }
    }

    /// <summary>Field number for the "CheckConnectivity" field.</summary>
    public const int CheckConnectivityFieldNumber = 16;
    /// <summary>
    /// Field 16. The stored type is CheckConnectivityRequestFromServer although the property and
    /// enum member are called CheckConnectivity. Its tag value 130 exceeds 127, so it is written as
    /// two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.CheckConnectivityRequestFromServer CheckConnectivity {
      get { return actionCase_ == ActionOneofCase.CheckConnectivity ? (global::action.CheckConnectivityRequestFromServer) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CheckConnectivity;
      }
    }

    /// <summary>Field number for the "CheckConnectivityFromClient" field.</summary>
    public const int CheckConnectivityFromClientFieldNumber = 17;
    /// <summary>
    /// Field 17, a two-byte tag: 17 &lt;&lt; 3 | 2 = 138, written as the bytes 138, 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.CheckConnectivityFromClient CheckConnectivityFromClient {
      get { return actionCase_ == ActionOneofCase.CheckConnectivityFromClient ? (global::action.CheckConnectivityFromClient) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CheckConnectivityFromClient;
      }
    }

    /// <summary>Field number for the "AmsiScanAction" field.</summary>
    public const int AmsiScanActionFieldNumber = 18;
    /// <summary>
    /// Field 18, tag 146, also two bytes on the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.AmsiScanAction AmsiScanAction {
      get { return actionCase_ == ActionOneofCase.AmsiScanAction ? (global::action.AmsiScanAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.AmsiScanAction;
      }
    }

    /// <summary>Field number for the "ShadowCopyProtectionAction" field.</summary>
    public const int ShadowCopyProtectionActionFieldNumber = 19;
    /// <summary>
    /// Field 19, the highest alternative, tag 154. Adding a twentieth alternative needs a new enum
    /// member and matching branches in the copy constructor, Equals, GetHashCode, both serializers
    /// and both merge paths.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::action.ShadowCopyProtectionAction ShadowCopyProtectionAction {
      get { return actionCase_ == ActionOneofCase.ShadowCopyProtectionAction ? (global::action.ShadowCopyProtectionAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ShadowCopyProtectionAction;
      }
    }

    /// <summary>
    /// Shared storage for whichever alternative is active, typed object so that any of the nineteen
    /// message types fits. As long as it is only written through the setters and ClearAction, it is
    /// non-null exactly when actionCase_ is not None.
    /// </summary>
    private object action_;
    /// <summary>Enum of possible cases for the "Action" oneof.</summary>
    public enum ActionOneofCase {
      /// <summary>
      /// None marks an empty oneof and is the default for a zeroed enum; no wire field uses number
      /// 0.
      /// </summary>
      None = 0,
      /// <summary>
      /// Every other member's value equals its field number, so (int)ActionCase of a set action
      /// gives the field number; e.g. Scan is 3 and is written with tag 3 &lt;&lt; 3 | 2 = 26.
      /// </summary>
      PingPong = 1,
      Infection = 2,
      Scan = 3,
      Settings = 4,
      SyncAction = 5,
      Quarantine = 6,
      ContactInfo = 7,
      ScanProgress = 8,
      ResolvePath = 9,
      ClientAction = 10,
      VersionRequest = 11,
      SimpleJobAction = 12,
      LicenseInfoAction = 13,
      UpdateInfoAction = 14,
      SystemStateAction = 15,
      /// <summary>
      /// From here on the values pass 15, the point where wire tags grow to two bytes in
      /// InternalWriteTo and CalculateSize.
      /// </summary>
      CheckConnectivity = 16,
      CheckConnectivityFromClient = 17,
      AmsiScanAction = 18,
      ShadowCopyProtectionAction = 19,
    }
    /// <summary>
    /// Discriminator read by every getter, Equals, GetHashCode, both serializers and MergeFrom; it
    /// has to change together with action_, which the setters do in one step.
    /// </summary>
    private ActionOneofCase actionCase_ = ActionOneofCase.None;
    /// <summary>
    /// Read-only view of the discriminator and the way to find out which alternative arrived, for
    /// example by switching on it after parsing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActionOneofCase ActionCase {
      get { return actionCase_; }
    }

    /// <summary>
    /// Resets both oneof fields but leaves unknown fields alone, so a cleared message can still
    /// serialize bytes if unknown tags were parsed earlier.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAction() {
      actionCase_ = ActionOneofCase.None;
      action_ = null;
    }

    /// <summary>
    /// Any argument that is not a CoreActions, including null, becomes null through the as-cast and
    /// compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CoreActions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CoreActions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance returns true at once without walking the alternatives.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive getters return null on both sides, so object.Equals(null, null) passes and only
      // active alternatives reach a real comparison. E.g. if this holds Scan s and other holds
      // Settings t, the Scan line compares s with null and returns false.
      if (!object.Equals(PingPong, other.PingPong)) return false;
      if (!object.Equals(Infection, other.Infection)) return false;
      if (!object.Equals(Scan, other.Scan)) return false;
      if (!object.Equals(Settings, other.Settings)) return false;
      if (!object.Equals(SyncAction, other.SyncAction)) return false;
      if (!object.Equals(Quarantine, other.Quarantine)) return false;
      if (!object.Equals(ContactInfo, other.ContactInfo)) return false;
      if (!object.Equals(ScanProgress, other.ScanProgress)) return false;
      if (!object.Equals(ResolvePath, other.ResolvePath)) return false;
      if (!object.Equals(ClientAction, other.ClientAction)) return false;
      if (!object.Equals(VersionRequest, other.VersionRequest)) return false;
      if (!object.Equals(SimpleJobAction, other.SimpleJobAction)) return false;
      if (!object.Equals(LicenseInfoAction, other.LicenseInfoAction)) return false;
      if (!object.Equals(UpdateInfoAction, other.UpdateInfoAction)) return false;
      if (!object.Equals(SystemStateAction, other.SystemStateAction)) return false;
      if (!object.Equals(CheckConnectivity, other.CheckConnectivity)) return false;
      if (!object.Equals(CheckConnectivityFromClient, other.CheckConnectivityFromClient)) return false;
      if (!object.Equals(AmsiScanAction, other.AmsiScanAction)) return false;
      if (!object.Equals(ShadowCopyProtectionAction, other.ShadowCopyProtectionAction)) return false;
      if (ActionCase != other.ActionCase) return false;
      // Unknown fields take part in equality: two messages with the same action but different
      // unrecognised tags are unequal. The static object.Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1, then XORs in the active alternative's hash, the case number and the unknown
      // fields; at most one of the case lines below fires, since actionCase_ holds a single value.
      int hash = 1;
      // Guarded by the case test, so the getter here cannot return null and GetHashCode is never
      // called on null.
      if (actionCase_ == ActionOneofCase.PingPong) hash ^= PingPong.GetHashCode();
      if (actionCase_ == ActionOneofCase.Infection) hash ^= Infection.GetHashCode();
      if (actionCase_ == ActionOneofCase.Scan) hash ^= Scan.GetHashCode();
      if (actionCase_ == ActionOneofCase.Settings) hash ^= Settings.GetHashCode();
      if (actionCase_ == ActionOneofCase.SyncAction) hash ^= SyncAction.GetHashCode();
      if (actionCase_ == ActionOneofCase.Quarantine) hash ^= Quarantine.GetHashCode();
      if (actionCase_ == ActionOneofCase.ContactInfo) hash ^= ContactInfo.GetHashCode();
      if (actionCase_ == ActionOneofCase.ScanProgress) hash ^= ScanProgress.GetHashCode();
      if (actionCase_ == ActionOneofCase.ResolvePath) hash ^= ResolvePath.GetHashCode();
      if (actionCase_ == ActionOneofCase.ClientAction) hash ^= ClientAction.GetHashCode();
      if (actionCase_ == ActionOneofCase.VersionRequest) hash ^= VersionRequest.GetHashCode();
      if (actionCase_ == ActionOneofCase.SimpleJobAction) hash ^= SimpleJobAction.GetHashCode();
      if (actionCase_ == ActionOneofCase.LicenseInfoAction) hash ^= LicenseInfoAction.GetHashCode();
      if (actionCase_ == ActionOneofCase.UpdateInfoAction) hash ^= UpdateInfoAction.GetHashCode();
      if (actionCase_ == ActionOneofCase.SystemStateAction) hash ^= SystemStateAction.GetHashCode();
      if (actionCase_ == ActionOneofCase.CheckConnectivity) hash ^= CheckConnectivity.GetHashCode();
      if (actionCase_ == ActionOneofCase.CheckConnectivityFromClient) hash ^= CheckConnectivityFromClient.GetHashCode();
      if (actionCase_ == ActionOneofCase.AmsiScanAction) hash ^= AmsiScanAction.GetHashCode();
      if (actionCase_ == ActionOneofCase.ShadowCopyProtectionAction) hash ^= ShadowCopyProtectionAction.GetHashCode();
      // Folds in the case number, e.g. 3 for Scan, so equal payloads held under different
      // alternatives usually hash differently; with no action and no unknown fields the result is
      // 1 ^ 0 = 1.
      hash ^= (int) actionCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON text for logs and debugging through
    /// JsonFormatter.ToDiagnosticString; this is not the binary format used on the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Stream-based write; WriteRawMessage hands control to InternalWriteTo below, which produces
    /// the bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Emits at most one alternative, as its tag followed by the length-prefixed sub-message that
    /// WriteMessage writes, then any unknown fields. With no action and no unknown fields nothing
    /// is written, so the encoding is zero bytes long.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (actionCase_ == ActionOneofCase.PingPong) {
        // Tag 10 is the field number shifted left three bits, OR wire type 2 for length-delimited
        // data: 1 << 3 | 2 = 10. Each later tag follows the same formula, e.g. 34 for field 4.
        output.WriteRawTag(10);
        output.WriteMessage(PingPong);
      }
      if (actionCase_ == ActionOneofCase.Infection) {
        output.WriteRawTag(18);
        output.WriteMessage(Infection);
      }
      if (actionCase_ == ActionOneofCase.Scan) {
        output.WriteRawTag(26);
        output.WriteMessage(Scan);
      }
      if (actionCase_ == ActionOneofCase.Settings) {
        output.WriteRawTag(34);
        output.WriteMessage(Settings);
      }
      if (actionCase_ == ActionOneofCase.SyncAction) {
        output.WriteRawTag(42);
        output.WriteMessage(SyncAction);
      }
      if (actionCase_ == ActionOneofCase.Quarantine) {
        output.WriteRawTag(50);
        output.WriteMessage(Quarantine);
      }
      if (actionCase_ == ActionOneofCase.ContactInfo) {
        output.WriteRawTag(58);
        output.WriteMessage(ContactInfo);
      }
      if (actionCase_ == ActionOneofCase.ScanProgress) {
        output.WriteRawTag(66);
        output.WriteMessage(ScanProgress);
      }
      if (actionCase_ == ActionOneofCase.ResolvePath) {
        output.WriteRawTag(74);
        output.WriteMessage(ResolvePath);
      }
      if (actionCase_ == ActionOneofCase.ClientAction) {
        output.WriteRawTag(82);
        output.WriteMessage(ClientAction);
      }
      if (actionCase_ == ActionOneofCase.VersionRequest) {
        output.WriteRawTag(90);
        output.WriteMessage(VersionRequest);
      }
      if (actionCase_ == ActionOneofCase.SimpleJobAction) {
        output.WriteRawTag(98);
        output.WriteMessage(SimpleJobAction);
      }
      if (actionCase_ == ActionOneofCase.LicenseInfoAction) {
        output.WriteRawTag(106);
        output.WriteMessage(LicenseInfoAction);
      }
      if (actionCase_ == ActionOneofCase.UpdateInfoAction) {
        output.WriteRawTag(114);
        output.WriteMessage(UpdateInfoAction);
      }
      if (actionCase_ == ActionOneofCase.SystemStateAction) {
        output.WriteRawTag(122);
        output.WriteMessage(SystemStateAction);
      }
      if (actionCase_ == ActionOneofCase.CheckConnectivity) {
        // Field 16 gives 16 << 3 | 2 = 130, which does not fit in seven bits, so the varint takes
        // two bytes: the low seven bits with the continuation bit set give 130, then 130 >> 7 = 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(CheckConnectivity);
      }
      if (actionCase_ == ActionOneofCase.CheckConnectivityFromClient) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(CheckConnectivityFromClient);
      }
      if (actionCase_ == ActionOneofCase.AmsiScanAction) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(AmsiScanAction);
      }
      if (actionCase_ == ActionOneofCase.ShadowCopyProtectionAction) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(ShadowCopyProtectionAction);
      }
      // Unknown fields are always written after the known alternative, so their position relative
      // to it in the input is not kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must return exactly the number of bytes InternalWriteTo emits, because callers size buffers
    /// and length prefixes from it; any tag added there needs a matching term here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (actionCase_ == ActionOneofCase.PingPong) {
        // The 1 counts the single-byte tag 10; ComputeMessageSize adds the length prefix and the
        // sub-message's body. E.g. a PingPong body of 5 bytes gives 1 + (1 + 5) = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PingPong);
      }
      if (actionCase_ == ActionOneofCase.Infection) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Infection);
      }
      if (actionCase_ == ActionOneofCase.Scan) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Scan);
      }
      if (actionCase_ == ActionOneofCase.Settings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Settings);
      }
      if (actionCase_ == ActionOneofCase.SyncAction) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SyncAction);
      }
      if (actionCase_ == ActionOneofCase.Quarantine) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Quarantine);
      }
      if (actionCase_ == ActionOneofCase.ContactInfo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContactInfo);
      }
      if (actionCase_ == ActionOneofCase.ScanProgress) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ScanProgress);
      }
      if (actionCase_ == ActionOneofCase.ResolvePath) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResolvePath);
      }
      if (actionCase_ == ActionOneofCase.ClientAction) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientAction);
      }
      if (actionCase_ == ActionOneofCase.VersionRequest) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VersionRequest);
      }
      if (actionCase_ == ActionOneofCase.SimpleJobAction) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SimpleJobAction);
      }
      if (actionCase_ == ActionOneofCase.LicenseInfoAction) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LicenseInfoAction);
      }
      if (actionCase_ == ActionOneofCase.UpdateInfoAction) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateInfoAction);
      }
      if (actionCase_ == ActionOneofCase.SystemStateAction) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SystemStateAction);
      }
      if (actionCase_ == ActionOneofCase.CheckConnectivity) {
        // Two tag bytes here, matching the 130, 1 pair written for field 16; fields 17 to 19
        // likewise count 2.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CheckConnectivity);
      }
      if (actionCase_ == ActionOneofCase.CheckConnectivityFromClient) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CheckConnectivityFromClient);
      }
      if (actionCase_ == ActionOneofCase.AmsiScanAction) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AmsiScanAction);
      }
      if (actionCase_ == ActionOneofCase.ShadowCopyProtectionAction) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ShadowCopyProtectionAction);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one: a null argument is ignored, the same alternative is
    /// merged field by field, and a different alternative replaces the current one. Unknown fields
    /// are combined afterwards in every non-null case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CoreActions other) {
      if (other == null) {
        return;
      }
      // If other has no action, no case matches and this message's action is left as it was; only
      // unknown fields are merged.
      switch (other.ActionCase) {
        case ActionOneofCase.PingPong:
          // The getter reads null both when nothing is set and when a different alternative is
          // active. In the second case, assigning a fresh PingPongAction switches the oneof, e.g.
          // this holds Scan and other holds PingPong: a new instance is set and Scan is gone.
          if (PingPong == null) {
            PingPong = new global::action.PingPongAction();
          }
          // When this same alternative was already present, the existing instance is the receiver
          // of MergeFrom and is not swapped for a new object.
          PingPong.MergeFrom(other.PingPong);
          break;
        case ActionOneofCase.Infection:
          if (Infection == null) {
            Infection = new global::action.InfectionAction();
          }
          Infection.MergeFrom(other.Infection);
          break;
        case ActionOneofCase.Scan:
          if (Scan == null) {
            Scan = new global::action.ScanProfileAction();
          }
          Scan.MergeFrom(other.Scan);
          break;
        case ActionOneofCase.Settings:
          if (Settings == null) {
            Settings = new global::action.SettingsAction();
          }
          Settings.MergeFrom(other.Settings);
          break;
        case ActionOneofCase.SyncAction:
          if (SyncAction == null) {
            SyncAction = new global::action.SyncAction();
          }
          SyncAction.MergeFrom(other.SyncAction);
          break;
        case ActionOneofCase.Quarantine:
          if (Quarantine == null) {
            Quarantine = new global::action.QuarantineAction();
          }
          Quarantine.MergeFrom(other.Quarantine);
          break;
        case ActionOneofCase.ContactInfo:
          if (ContactInfo == null) {
            ContactInfo = new global::action.ContactInfoAction();
          }
          ContactInfo.MergeFrom(other.ContactInfo);
          break;
        case ActionOneofCase.ScanProgress:
          if (ScanProgress == null) {
            ScanProgress = new global::action.ScanProgressAction();
          }
          ScanProgress.MergeFrom(other.ScanProgress);
          break;
        case ActionOneofCase.ResolvePath:
          if (ResolvePath == null) {
            ResolvePath = new global::action.ResolvePathAction();
          }
          ResolvePath.MergeFrom(other.ResolvePath);
          break;
        case ActionOneofCase.ClientAction:
          if (ClientAction == null) {
            ClientAction = new global::action.ClientAction();
          }
          ClientAction.MergeFrom(other.ClientAction);
          break;
        case ActionOneofCase.VersionRequest:
          if (VersionRequest == null) {
            VersionRequest = new global::action.VersionRequestAction();
          }
          VersionRequest.MergeFrom(other.VersionRequest);
          break;
        case ActionOneofCase.SimpleJobAction:
          if (SimpleJobAction == null) {
            SimpleJobAction = new global::action.SimpleJobAction();
          }
          SimpleJobAction.MergeFrom(other.SimpleJobAction);
          break;
        case ActionOneofCase.LicenseInfoAction:
          if (LicenseInfoAction == null) {
            LicenseInfoAction = new global::action.LicenseInfoAction();
          }
          LicenseInfoAction.MergeFrom(other.LicenseInfoAction);
          break;
        case ActionOneofCase.UpdateInfoAction:
          if (UpdateInfoAction == null) {
            UpdateInfoAction = new global::action.UpdateInfoAction();
          }
          UpdateInfoAction.MergeFrom(other.UpdateInfoAction);
          break;
        case ActionOneofCase.SystemStateAction:
          if (SystemStateAction == null) {
            SystemStateAction = new global::action.SystemStateAction();
          }
          SystemStateAction.MergeFrom(other.SystemStateAction);
          break;
        case ActionOneofCase.CheckConnectivity:
          if (CheckConnectivity == null) {
            CheckConnectivity = new global::action.CheckConnectivityRequestFromServer();
          }
          CheckConnectivity.MergeFrom(other.CheckConnectivity);
          break;
        case ActionOneofCase.CheckConnectivityFromClient:
          if (CheckConnectivityFromClient == null) {
            CheckConnectivityFromClient = new global::action.CheckConnectivityFromClient();
          }
          CheckConnectivityFromClient.MergeFrom(other.CheckConnectivityFromClient);
          break;
        case ActionOneofCase.AmsiScanAction:
          if (AmsiScanAction == null) {
            AmsiScanAction = new global::action.AmsiScanAction();
          }
          AmsiScanAction.MergeFrom(other.AmsiScanAction);
          break;
        case ActionOneofCase.ShadowCopyProtectionAction:
          if (ShadowCopyProtectionAction == null) {
            ShadowCopyProtectionAction = new global::action.ShadowCopyProtectionAction();
          }
          ShadowCopyProtectionAction.MergeFrom(other.ShadowCopyProtectionAction);
          break;
      }

      // UnknownFieldSet.MergeFrom returns the set to keep, which can be a new object when this
      // side was null, so the result is assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Stream-based parse into this existing instance; ReadRawMessage drives InternalMergeFrom, so
    /// content already here is merged with what is read, not discarded.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which happens at the end of the input or of the current
    /// length limit. Each recognised tag builds a fresh sub-message, seeds it with the current one
    /// when that alternative is already active, lets ReadMessage merge the wire bytes over it, then
    /// installs it through the setter.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed, including a known field number sent with another wire type such
            // as 8 (field 1 as a varint), is kept in _unknownFields instead of being rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A new builder is used even when PingPong is already set; the old content is copied
            // in first so that a field repeated on the wire merges with its earlier occurrences.
            global::action.PingPongAction subBuilder = new global::action.PingPongAction();
            // Only when this same alternative is active. If a different alternative was read
            // earlier, the builder starts empty and the setter replaces it, so when several
            // alternatives appear on the wire the last one wins.
            if (actionCase_ == ActionOneofCase.PingPong) {
              subBuilder.MergeFrom(PingPong);
            }
            // ReadMessage reads the length prefix and merges that many bytes into subBuilder; the
            // loop resumes with the tag that follows them.
            input.ReadMessage(subBuilder);
            // Setting through the property updates actionCase_ together with action_.
            PingPong = subBuilder;
            break;
          }
          case 18: {
            global::action.InfectionAction subBuilder = new global::action.InfectionAction();
            if (actionCase_ == ActionOneofCase.Infection) {
              subBuilder.MergeFrom(Infection);
            }
            input.ReadMessage(subBuilder);
            Infection = subBuilder;
            break;
          }
          case 26: {
            global::action.ScanProfileAction subBuilder = new global::action.ScanProfileAction();
            if (actionCase_ == ActionOneofCase.Scan) {
              subBuilder.MergeFrom(Scan);
            }
            input.ReadMessage(subBuilder);
            Scan = subBuilder;
            break;
          }
          case 34: {
            global::action.SettingsAction subBuilder = new global::action.SettingsAction();
            if (actionCase_ == ActionOneofCase.Settings) {
              subBuilder.MergeFrom(Settings);
            }
            input.ReadMessage(subBuilder);
            Settings = subBuilder;
            break;
          }
          case 42: {
            global::action.SyncAction subBuilder = new global::action.SyncAction();
            if (actionCase_ == ActionOneofCase.SyncAction) {
              subBuilder.MergeFrom(SyncAction);
            }
            input.ReadMessage(subBuilder);
            SyncAction = subBuilder;
            break;
          }
          case 50: {
            global::action.QuarantineAction subBuilder = new global::action.QuarantineAction();
            if (actionCase_ == ActionOneofCase.Quarantine) {
              subBuilder.MergeFrom(Quarantine);
            }
            input.ReadMessage(subBuilder);
            Quarantine = subBuilder;
            break;
          }
          case 58: {
            global::action.ContactInfoAction subBuilder = new global::action.ContactInfoAction();
            if (actionCase_ == ActionOneofCase.ContactInfo) {
              subBuilder.MergeFrom(ContactInfo);
            }
            input.ReadMessage(subBuilder);
            ContactInfo = subBuilder;
            break;
          }
          case 66: {
            global::action.ScanProgressAction subBuilder = new global::action.ScanProgressAction();
            if (actionCase_ == ActionOneofCase.ScanProgress) {
              subBuilder.MergeFrom(ScanProgress);
            }
            input.ReadMessage(subBuilder);
            ScanProgress = subBuilder;
            break;
          }
          case 74: {
            global::action.ResolvePathAction subBuilder = new global::action.ResolvePathAction();
            if (actionCase_ == ActionOneofCase.ResolvePath) {
              subBuilder.MergeFrom(ResolvePath);
            }
            input.ReadMessage(subBuilder);
            ResolvePath = subBuilder;
            break;
          }
          case 82: {
            global::action.ClientAction subBuilder = new global::action.ClientAction();
            if (actionCase_ == ActionOneofCase.ClientAction) {
              subBuilder.MergeFrom(ClientAction);
            }
            input.ReadMessage(subBuilder);
            ClientAction = subBuilder;
            break;
          }
          case 90: {
            global::action.VersionRequestAction subBuilder = new global::action.VersionRequestAction();
            if (actionCase_ == ActionOneofCase.VersionRequest) {
              subBuilder.MergeFrom(VersionRequest);
            }
            input.ReadMessage(subBuilder);
            VersionRequest = subBuilder;
            break;
          }
          case 98: {
            global::action.SimpleJobAction subBuilder = new global::action.SimpleJobAction();
            if (actionCase_ == ActionOneofCase.SimpleJobAction) {
              subBuilder.MergeFrom(SimpleJobAction);
            }
            input.ReadMessage(subBuilder);
            SimpleJobAction = subBuilder;
            break;
          }
          case 106: {
            global::action.LicenseInfoAction subBuilder = new global::action.LicenseInfoAction();
            if (actionCase_ == ActionOneofCase.LicenseInfoAction) {
              subBuilder.MergeFrom(LicenseInfoAction);
            }
            input.ReadMessage(subBuilder);
            LicenseInfoAction = subBuilder;
            break;
          }
          case 114: {
            global::action.UpdateInfoAction subBuilder = new global::action.UpdateInfoAction();
            if (actionCase_ == ActionOneofCase.UpdateInfoAction) {
              subBuilder.MergeFrom(UpdateInfoAction);
            }
            input.ReadMessage(subBuilder);
            UpdateInfoAction = subBuilder;
            break;
          }
          case 122: {
            global::action.SystemStateAction subBuilder = new global::action.SystemStateAction();
            if (actionCase_ == ActionOneofCase.SystemStateAction) {
              subBuilder.MergeFrom(SystemStateAction);
            }
            input.ReadMessage(subBuilder);
            SystemStateAction = subBuilder;
            break;
          }
          // 130 is the decoded tag value for field 16, not the first raw byte; ReadTag has already
          // combined the two varint bytes 130, 1 that InternalWriteTo writes.
          case 130: {
            global::action.CheckConnectivityRequestFromServer subBuilder = new global::action.CheckConnectivityRequestFromServer();
            if (actionCase_ == ActionOneofCase.CheckConnectivity) {
              subBuilder.MergeFrom(CheckConnectivity);
            }
            input.ReadMessage(subBuilder);
            CheckConnectivity = subBuilder;
            break;
          }
          case 138: {
            global::action.CheckConnectivityFromClient subBuilder = new global::action.CheckConnectivityFromClient();
            if (actionCase_ == ActionOneofCase.CheckConnectivityFromClient) {
              subBuilder.MergeFrom(CheckConnectivityFromClient);
            }
            input.ReadMessage(subBuilder);
            CheckConnectivityFromClient = subBuilder;
            break;
          }
          case 146: {
            global::action.AmsiScanAction subBuilder = new global::action.AmsiScanAction();
            if (actionCase_ == ActionOneofCase.AmsiScanAction) {
              subBuilder.MergeFrom(AmsiScanAction);
            }
            input.ReadMessage(subBuilder);
            AmsiScanAction = subBuilder;
            break;
          }
          // Field 19, the last alternative: 19 << 3 | 2 = 154.
          case 154: {
            global::action.ShadowCopyProtectionAction subBuilder = new global::action.ShadowCopyProtectionAction();
            if (actionCase_ == ActionOneofCase.ShadowCopyProtectionAction) {
              subBuilder.MergeFrom(ShadowCopyProtectionAction);
            }
            input.ReadMessage(subBuilder);
            ShadowCopyProtectionAction = subBuilder;
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
