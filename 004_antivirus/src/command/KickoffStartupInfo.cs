/*
 * Holds one record of fourteen boolean flags, three strings and one integer, and converts it to
 * and from the protobuf binary wire format. KickoffStartupInfoReflection builds the file
 * descriptor once from embedded bytes, and KickoffStartupInfo.Descriptor takes its first message
 * type from it. Parsing goes through the static Parser, which creates an empty instance and fills
 * it through InternalMergeFrom; writing goes through WriteTo into InternalWriteTo, and
 * CalculateSize gives the byte count in advance. A field holding its default value (false, zero or
 * empty string) is not written, hashed or merged. Fields the reader does not recognize are kept
 * and written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace command {

/// <summary>
/// Holds the descriptor of the schema file that KickoffStartupInfo belongs to. The descriptor is
/// built once, in the static constructor, before any member of this class is first used.
/// </summary>
public static class KickoffStartupInfoReflection {

  #region Descriptor
  /// <summary>
  /// Assigned only by the static constructor. Descriptor reads it and never returns null once the
  /// type is initialized.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Decodes the embedded Base64 text into serialized descriptor bytes and hands them to
  /// FileDescriptor.FromGeneratedCode. The empty array means this file imports no other schema
  /// files.
  /// </summary>
  static KickoffStartupInfoReflection() {
    // The pieces are joined before decoding because only the full concatenated text is valid
    // Base64. Changing any piece corrupts the descriptor, and the type initializer then throws.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiBjb21tYW5kL0tpY2tvZmZTdGFydHVwSW5mby5wcm90bxIHY29tbWFuZCK8",
          "BAoSS2lja29mZlN0YXJ0dXBJbmZvEh4KFlRyYXlJY29uUG9wVXBNb3VzZU92",
          "ZXIYASABKAgSHgoWVHJheUljb25SaWdodENsaWNrYWJsZRgCIAEoCBIdChVU",
          "cmF5SWNvbkxlZnRDbGlja2FibGUYAyABKAgSIgoaVHJheUljb25NaW5pbWl6",
          "ZUFmdGVyQ2xpY2sYBCABKAgSIgoaVHJheUljb25Ob3RpZnlPblZpcnVzRm91",
          "bmQYBSABKAgSKgoiVHJheUljb25Ob3RpZnlPblByb3RlY3Rpb25EaXNhYmxl",
          "ZBgGIAEoCBIiChpUcmF5SWNvblNob3dVcGRhdGVNZXNzYWdlcxgHIAEoCBIU",
          "CgxUcmF5SWNvblNob3cYCCABKAgSJgoeVHJheUljb25TaG93TG9uZ2VyT25W",
          "aXJ1c0ZvdW5kGAkgASgIEhMKC1RyYXlJY29uUnVuGAogASgIEiUKHVNjYW5u",
          "aW5nQWxsb3dlZFdpdGhvdXRMaWNlbnNlGAsgASgIEhMKC1Byb2R1Y3ROYW1l",
          "GAwgASgJEhIKCkd1aUV4ZU5hbWUYDSABKAkSEAoIUHJveHlQYWMYDiABKAkS",
          "HAoUTGFzdENoYW5nZWxvZ1ZlcnNpb24YDyABKAUSFQoNSGFzUGVybWlzc2lv",
          "bhgQIAEoCBIWCg5EaXNhYmxlS2lja29mZhgSIAEoCBIZChFQYXNzd29yZFBy",
          "b3RlY3RlZBgTIAEoCEoECBEQElIMT25BY2Nlc3NTY2FuQgqqAgdjb21tYW5k",
          "YgZwcm90bzM="));
    // The nested GeneratedClrTypeInfo binds message type 0 to the KickoffStartupInfo class and its
    // Parser. The name array must list the property names in the same order as the fields in the
    // descriptor, because reflection-based code such as JsonFormatter looks up accessors by these
    // names. Renaming a property without updating this list breaks reflection access.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::command.KickoffStartupInfo), global::command.KickoffStartupInfo.Parser, new[]{ "TrayIconPopUpMouseOver", "TrayIconRightClickable", "TrayIconLeftClickable", "TrayIconMinimizeAfterClick", "TrayIconNotifyOnVirusFound", "TrayIconNotifyOnProtectionDisabled", "TrayIconShowUpdateMessages", "TrayIconShow", "TrayIconShowLongerOnVirusFound", "TrayIconRun", "ScanningAllowedWithoutLicense", "ProductName", "GuiExeName", "ProxyPac", "LastChangelogVersion", "HasPermission", "DisableKickoff", "PasswordProtected" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
/// Only the static Parser, Clone and the copy constructor create new instances here. Every other
/// member reads or changes the fields of an existing instance.
/// </summary>
public sealed class KickoffStartupInfo : pb::IMessage<KickoffStartupInfo>
    , pb::IBufferMessage
{
  /// <summary>
  /// The factory lambda gives each parse a fresh, all-default instance, so a parsed message never
  /// carries values over from an earlier parse.
  /// </summary>
  private static readonly pb::MessageParser<KickoffStartupInfo> _parser = new pb::MessageParser<KickoffStartupInfo>(() => new KickoffStartupInfo());
  /// <summary>
  /// Stays null until input contains a field number this class does not handle. Equals,
  /// GetHashCode, CalculateSize and InternalWriteTo all accept the null case.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Shared by all threads, and the entry point for ParseFrom calls that turn bytes into a new
  /// KickoffStartupInfo.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<KickoffStartupInfo> Parser { get { return _parser; } }

  /// <summary>
  /// Indexing MessageTypes[0] depends on this message being the first, and here only, message
  /// declared in the descriptor file.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::command.KickoffStartupInfoReflection.Descriptor.MessageTypes[0]; }
  }

  /// <summary>
  /// Explicit interface implementation, so code holding only an IMessage reaches the same static
  /// descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public KickoffStartupInfo() {
  }

  /// <summary>
  /// Copies every field one by one. Sharing the string references is enough because .NET strings
  /// are immutable. The unknown-field set is cloned rather than shared, so later merges into the
  /// copy cannot change the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public KickoffStartupInfo(KickoffStartupInfo other) : this() {
    trayIconPopUpMouseOver_ = other.trayIconPopUpMouseOver_;
    trayIconRightClickable_ = other.trayIconRightClickable_;
    trayIconLeftClickable_ = other.trayIconLeftClickable_;
    trayIconMinimizeAfterClick_ = other.trayIconMinimizeAfterClick_;
    trayIconNotifyOnVirusFound_ = other.trayIconNotifyOnVirusFound_;
    trayIconNotifyOnProtectionDisabled_ = other.trayIconNotifyOnProtectionDisabled_;
    trayIconShowUpdateMessages_ = other.trayIconShowUpdateMessages_;
    trayIconShow_ = other.trayIconShow_;
    trayIconShowLongerOnVirusFound_ = other.trayIconShowLongerOnVirusFound_;
    trayIconRun_ = other.trayIconRun_;
    scanningAllowedWithoutLicense_ = other.scanningAllowedWithoutLicense_;
    productName_ = other.productName_;
    guiExeName_ = other.guiExeName_;
    proxyPac_ = other.proxyPac_;
    lastChangelogVersion_ = other.lastChangelogVersion_;
    hasPermission_ = other.hasPermission_;
    disableKickoff_ = other.disableKickoff_;
    passwordProtected_ = other.passwordProtected_;
    // UnknownFieldSet.Clone accepts a null set, which keeps the copy's _unknownFields null when
    // the source has none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns an independent copy through the copy constructor. Changing the clone's properties
  /// leaves this instance unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public KickoffStartupInfo Clone() {
    return new KickoffStartupInfo(this);
  }

  /// <summary>Field number for the "TrayIconPopUpMouseOver" field.</summary>
  public const int TrayIconPopUpMouseOverFieldNumber = 1;
  /// <summary>
  /// Like all bool and int fields here, this starts at the proto3 default. A false value is
  /// therefore indistinguishable from one never set, and the serializer skips it.
  /// </summary>
  private bool trayIconPopUpMouseOver_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconPopUpMouseOver {
    get { return trayIconPopUpMouseOver_; }
    set {
      trayIconPopUpMouseOver_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconRightClickable" field.</summary>
  public const int TrayIconRightClickableFieldNumber = 2;
  private bool trayIconRightClickable_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconRightClickable {
    get { return trayIconRightClickable_; }
    set {
      trayIconRightClickable_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconLeftClickable" field.</summary>
  public const int TrayIconLeftClickableFieldNumber = 3;
  private bool trayIconLeftClickable_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconLeftClickable {
    get { return trayIconLeftClickable_; }
    set {
      trayIconLeftClickable_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconMinimizeAfterClick" field.</summary>
  public const int TrayIconMinimizeAfterClickFieldNumber = 4;
  private bool trayIconMinimizeAfterClick_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconMinimizeAfterClick {
    get { return trayIconMinimizeAfterClick_; }
    set {
      trayIconMinimizeAfterClick_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconNotifyOnVirusFound" field.</summary>
  public const int TrayIconNotifyOnVirusFoundFieldNumber = 5;
  private bool trayIconNotifyOnVirusFound_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconNotifyOnVirusFound {
    get { return trayIconNotifyOnVirusFound_; }
    set {
      trayIconNotifyOnVirusFound_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconNotifyOnProtectionDisabled" field.</summary>
  public const int TrayIconNotifyOnProtectionDisabledFieldNumber = 6;
  private bool trayIconNotifyOnProtectionDisabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconNotifyOnProtectionDisabled {
    get { return trayIconNotifyOnProtectionDisabled_; }
    set {
      trayIconNotifyOnProtectionDisabled_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconShowUpdateMessages" field.</summary>
  public const int TrayIconShowUpdateMessagesFieldNumber = 7;
  private bool trayIconShowUpdateMessages_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconShowUpdateMessages {
    get { return trayIconShowUpdateMessages_; }
    set {
      trayIconShowUpdateMessages_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconShow" field.</summary>
  public const int TrayIconShowFieldNumber = 8;
  private bool trayIconShow_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconShow {
    get { return trayIconShow_; }
    set {
      trayIconShow_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconShowLongerOnVirusFound" field.</summary>
  public const int TrayIconShowLongerOnVirusFoundFieldNumber = 9;
  private bool trayIconShowLongerOnVirusFound_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconShowLongerOnVirusFound {
    get { return trayIconShowLongerOnVirusFound_; }
    set {
      trayIconShowLongerOnVirusFound_ = value;
    }
  }

  /// <summary>Field number for the "TrayIconRun" field.</summary>
  public const int TrayIconRunFieldNumber = 10;
  private bool trayIconRun_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TrayIconRun {
    get { return trayIconRun_; }
    set {
      trayIconRun_ = value;
    }
  }

  /// <summary>Field number for the "ScanningAllowedWithoutLicense" field.</summary>
  public const int ScanningAllowedWithoutLicenseFieldNumber = 11;
  private bool scanningAllowedWithoutLicense_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ScanningAllowedWithoutLicense {
    get { return scanningAllowedWithoutLicense_; }
    set {
      scanningAllowedWithoutLicense_ = value;
    }
  }

  /// <summary>Field number for the "ProductName" field.</summary>
  public const int ProductNameFieldNumber = 12;
  /// <summary>
  /// String fields start as an empty string rather than null. GetHashCode, CalculateSize and
  /// InternalWriteTo call .Length on them without a null check, so this default matters.
  /// </summary>
  private string productName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ProductName {
    get { return productName_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, so the field can never become null. To
      // clear the value, assign an empty string instead.
      productName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "GuiExeName" field.</summary>
  public const int GuiExeNameFieldNumber = 13;
  private string guiExeName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string GuiExeName {
    get { return guiExeName_; }
    set {
      guiExeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ProxyPac" field.</summary>
  public const int ProxyPacFieldNumber = 14;
  private string proxyPac_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ProxyPac {
    get { return proxyPac_; }
    set {
      proxyPac_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "LastChangelogVersion" field.</summary>
  public const int LastChangelogVersionFieldNumber = 15;
  /// <summary>
  /// Signed 32-bit value. A negative number is legal but costs ten bytes on the wire (see
  /// CalculateSize).
  /// </summary>
  private int lastChangelogVersion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int LastChangelogVersion {
    get { return lastChangelogVersion_; }
    set {
      lastChangelogVersion_ = value;
    }
  }

  /// <summary>Field number for the "HasPermission" field.</summary>
  public const int HasPermissionFieldNumber = 16;
  /// <summary>
  /// Field number 16 is the first one here whose tag no longer fits in one byte; see the two-byte
  /// tags in InternalWriteTo and CalculateSize.
  /// </summary>
  private bool hasPermission_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPermission {
    get { return hasPermission_; }
    set {
      hasPermission_ = value;
    }
  }

  /// <summary>Field number for the "DisableKickoff" field.</summary>
  public const int DisableKickoffFieldNumber = 18;
  private bool disableKickoff_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool DisableKickoff {
    get { return disableKickoff_; }
    set {
      disableKickoff_ = value;
    }
  }

  /// <summary>Field number for the "PasswordProtected" field.</summary>
  public const int PasswordProtectedFieldNumber = 19;
  private bool passwordProtected_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool PasswordProtected {
    get { return passwordProtected_; }
    set {
      passwordProtected_ = value;
    }
  }

  /// <summary>
  /// The 'as' cast turns any object that is not a KickoffStartupInfo into null, and the typed
  /// overload returns false for it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as KickoffStartupInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(KickoffStartupInfo other) {
    // A null argument is never equal, even when every field of this instance holds its default.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Short-cuts comparison with itself, without walking all the fields.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (TrayIconPopUpMouseOver != other.TrayIconPopUpMouseOver) return false;
    if (TrayIconRightClickable != other.TrayIconRightClickable) return false;
    if (TrayIconLeftClickable != other.TrayIconLeftClickable) return false;
    if (TrayIconMinimizeAfterClick != other.TrayIconMinimizeAfterClick) return false;
    if (TrayIconNotifyOnVirusFound != other.TrayIconNotifyOnVirusFound) return false;
    if (TrayIconNotifyOnProtectionDisabled != other.TrayIconNotifyOnProtectionDisabled) return false;
    if (TrayIconShowUpdateMessages != other.TrayIconShowUpdateMessages) return false;
    if (TrayIconShow != other.TrayIconShow) return false;
    if (TrayIconShowLongerOnVirusFound != other.TrayIconShowLongerOnVirusFound) return false;
    if (TrayIconRun != other.TrayIconRun) return false;
    if (ScanningAllowedWithoutLicense != other.ScanningAllowedWithoutLicense) return false;
    // Strings compare by value through the != operator, so two separately parsed messages with the
    // same text are equal.
    if (ProductName != other.ProductName) return false;
    if (GuiExeName != other.GuiExeName) return false;
    if (ProxyPac != other.ProxyPac) return false;
    if (LastChangelogVersion != other.LastChangelogVersion) return false;
    if (HasPermission != other.HasPermission) return false;
    if (DisableKickoff != other.DisableKickoff) return false;
    if (PasswordProtected != other.PasswordProtected) return false;
    // Unknown fields also take part in equality. Two messages with identical properties but
    // different unrecognized input are not equal. Equals(object, object) also treats two null sets
    // as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts from 1 and XORs in the hash of each non-default field, matching Equals, which compares
  /// the same values. In .NET, true hashes to 1, so each true flag flips the lowest bit. With only
  /// TrayIconPopUpMouseOver true, hash = 1 ^ 1 = 0; with two flags true it returns to 1. Many flag
  /// combinations therefore share a hash.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (TrayIconPopUpMouseOver != false) hash ^= TrayIconPopUpMouseOver.GetHashCode();
    if (TrayIconRightClickable != false) hash ^= TrayIconRightClickable.GetHashCode();
    if (TrayIconLeftClickable != false) hash ^= TrayIconLeftClickable.GetHashCode();
    if (TrayIconMinimizeAfterClick != false) hash ^= TrayIconMinimizeAfterClick.GetHashCode();
    if (TrayIconNotifyOnVirusFound != false) hash ^= TrayIconNotifyOnVirusFound.GetHashCode();
    if (TrayIconNotifyOnProtectionDisabled != false) hash ^= TrayIconNotifyOnProtectionDisabled.GetHashCode();
    if (TrayIconShowUpdateMessages != false) hash ^= TrayIconShowUpdateMessages.GetHashCode();
    if (TrayIconShow != false) hash ^= TrayIconShow.GetHashCode();
    if (TrayIconShowLongerOnVirusFound != false) hash ^= TrayIconShowLongerOnVirusFound.GetHashCode();
    if (TrayIconRun != false) hash ^= TrayIconRun.GetHashCode();
    if (ScanningAllowedWithoutLicense != false) hash ^= ScanningAllowedWithoutLicense.GetHashCode();
    // Skipping empty strings keeps hashes equal for messages that Equals treats as equal, since an
    // unset string and "" are the same value.
    if (ProductName.Length != 0) hash ^= ProductName.GetHashCode();
    if (GuiExeName.Length != 0) hash ^= GuiExeName.GetHashCode();
    if (ProxyPac.Length != 0) hash ^= ProxyPac.GetHashCode();
    if (LastChangelogVersion != 0) hash ^= LastChangelogVersion.GetHashCode();
    if (HasPermission != false) hash ^= HasPermission.GetHashCode();
    if (DisableKickoff != false) hash ^= DisableKickoff.GetHashCode();
    if (PasswordProtected != false) hash ^= PasswordProtected.GetHashCode();
    // Unknown fields contribute only when present, matching their part in Equals.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// JsonFormatter.ToDiagnosticString renders the message as JSON text, for logging and debugging
  /// rather than for storing data.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// WriteRawMessage runs the buffer-based InternalWriteTo below. The stream receives only the
  /// field bytes, without a length prefix for the message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  /// <summary>
  /// Writes each non-default field in ascending field-number order as a tag followed by the value.
  /// Each tag is (fieldNumber &lt;&lt; 3) | wireType. Booleans and the integer use wire type 0
  /// (varint): field 1 gives 1*8+0 = 8 and field 11 gives 88. Strings use wire type 2
  /// (length-delimited): field 12 gives 12*8+2 = 98. Unknown fields go last.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (TrayIconPopUpMouseOver != false) {
      output.WriteRawTag(8);
      output.WriteBool(TrayIconPopUpMouseOver);
    }
    if (TrayIconRightClickable != false) {
      output.WriteRawTag(16);
      output.WriteBool(TrayIconRightClickable);
    }
    if (TrayIconLeftClickable != false) {
      output.WriteRawTag(24);
      output.WriteBool(TrayIconLeftClickable);
    }
    if (TrayIconMinimizeAfterClick != false) {
      output.WriteRawTag(32);
      output.WriteBool(TrayIconMinimizeAfterClick);
    }
    if (TrayIconNotifyOnVirusFound != false) {
      output.WriteRawTag(40);
      output.WriteBool(TrayIconNotifyOnVirusFound);
    }
    if (TrayIconNotifyOnProtectionDisabled != false) {
      output.WriteRawTag(48);
      output.WriteBool(TrayIconNotifyOnProtectionDisabled);
    }
    if (TrayIconShowUpdateMessages != false) {
      output.WriteRawTag(56);
      output.WriteBool(TrayIconShowUpdateMessages);
    }
    if (TrayIconShow != false) {
      output.WriteRawTag(64);
      output.WriteBool(TrayIconShow);
    }
    if (TrayIconShowLongerOnVirusFound != false) {
      output.WriteRawTag(72);
      output.WriteBool(TrayIconShowLongerOnVirusFound);
    }
    if (TrayIconRun != false) {
      output.WriteRawTag(80);
      output.WriteBool(TrayIconRun);
    }
    if (ScanningAllowedWithoutLicense != false) {
      output.WriteRawTag(88);
      output.WriteBool(ScanningAllowedWithoutLicense);
    }
    if (ProductName.Length != 0) {
      // WriteString writes the UTF-8 byte length as a varint and then the bytes. The 98 here must
      // stay in step with the 98 checked in InternalMergeFrom.
      output.WriteRawTag(98);
      output.WriteString(ProductName);
    }
    if (GuiExeName.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(GuiExeName);
    }
    if (ProxyPac.Length != 0) {
      output.WriteRawTag(114);
      output.WriteString(ProxyPac);
    }
    if (LastChangelogVersion != 0) {
      // WriteInt32 sign-extends negative values to 64 bits, so any negative version takes ten
      // value bytes.
      output.WriteRawTag(120);
      output.WriteInt32(LastChangelogVersion);
    }
    if (HasPermission != false) {
      // Field 16 as a varint gives tag 16*8 = 128. That exceeds the seven bits of a single varint
      // byte, so it is written as 0x80 (low bits plus continuation flag) followed by 0x01. The
      // same applies to 144,1 for field 18 and 152,1 for field 19.
      output.WriteRawTag(128, 1);
      output.WriteBool(HasPermission);
    }
    if (DisableKickoff != false) {
      output.WriteRawTag(144, 1);
      output.WriteBool(DisableKickoff);
    }
    if (PasswordProtected != false) {
      output.WriteRawTag(152, 1);
      output.WriteBool(PasswordProtected);
    }
    // Writes unrecognized input back out, so data from a newer schema survives a parse-then-write
    // round trip through this class.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must return exactly the number of bytes InternalWriteTo produces, because callers size output
  /// buffers from it. Each branch mirrors a write branch, and default-valued fields add nothing. An
  /// all-default message with no unknown fields has size 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (TrayIconPopUpMouseOver != false) {
      // One byte for tag 8 and one byte for the encoded bool, which is always a single byte (0 or
      // 1).
      size += 1 + 1;
    }
    if (TrayIconRightClickable != false) {
      size += 1 + 1;
    }
    if (TrayIconLeftClickable != false) {
      size += 1 + 1;
    }
    if (TrayIconMinimizeAfterClick != false) {
      size += 1 + 1;
    }
    if (TrayIconNotifyOnVirusFound != false) {
      size += 1 + 1;
    }
    if (TrayIconNotifyOnProtectionDisabled != false) {
      size += 1 + 1;
    }
    if (TrayIconShowUpdateMessages != false) {
      size += 1 + 1;
    }
    if (TrayIconShow != false) {
      size += 1 + 1;
    }
    if (TrayIconShowLongerOnVirusFound != false) {
      size += 1 + 1;
    }
    if (TrayIconRun != false) {
      size += 1 + 1;
    }
    if (ScanningAllowedWithoutLicense != false) {
      size += 1 + 1;
    }
    if (ProductName.Length != 0) {
      // ComputeStringSize already includes the length prefix. For example, "abc" costs 1 length
      // byte + 3 data bytes, so the field totals 1 + 4 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ProductName);
    }
    if (GuiExeName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GuiExeName);
    }
    if (ProxyPac.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ProxyPac);
    }
    if (LastChangelogVersion != 0) {
      // ComputeInt32Size returns 1 for values 1 to 127, up to 5 for large positives, and 10 for
      // any negative value.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastChangelogVersion);
    }
    if (HasPermission != false) {
      // The tag for fields 16, 18 and 19 takes two bytes (see InternalWriteTo), plus one byte for
      // the bool.
      size += 2 + 1;
    }
    if (DisableKickoff != false) {
      size += 2 + 1;
    }
    if (PasswordProtected != false) {
      size += 2 + 1;
    }
    if (_unknownFields != null) {
      // Adds the exact encoded size of the preserved unknown fields, which InternalWriteTo appends
      // at the end.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Follows proto3 merge rules: only fields that are non-default in other overwrite this instance.
  /// A false, zero or empty value in other never clears a value already set here. To reset a field,
  /// assign it directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(KickoffStartupInfo other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    if (other.TrayIconPopUpMouseOver != false) {
      TrayIconPopUpMouseOver = other.TrayIconPopUpMouseOver;
    }
    if (other.TrayIconRightClickable != false) {
      TrayIconRightClickable = other.TrayIconRightClickable;
    }
    if (other.TrayIconLeftClickable != false) {
      TrayIconLeftClickable = other.TrayIconLeftClickable;
    }
    if (other.TrayIconMinimizeAfterClick != false) {
      TrayIconMinimizeAfterClick = other.TrayIconMinimizeAfterClick;
    }
    if (other.TrayIconNotifyOnVirusFound != false) {
      TrayIconNotifyOnVirusFound = other.TrayIconNotifyOnVirusFound;
    }
    if (other.TrayIconNotifyOnProtectionDisabled != false) {
      TrayIconNotifyOnProtectionDisabled = other.TrayIconNotifyOnProtectionDisabled;
    }
    if (other.TrayIconShowUpdateMessages != false) {
      TrayIconShowUpdateMessages = other.TrayIconShowUpdateMessages;
    }
    if (other.TrayIconShow != false) {
      TrayIconShow = other.TrayIconShow;
    }
    if (other.TrayIconShowLongerOnVirusFound != false) {
      TrayIconShowLongerOnVirusFound = other.TrayIconShowLongerOnVirusFound;
    }
    if (other.TrayIconRun != false) {
      TrayIconRun = other.TrayIconRun;
    }
    if (other.ScanningAllowedWithoutLicense != false) {
      ScanningAllowedWithoutLicense = other.ScanningAllowedWithoutLicense;
    }
    // Assignment goes through the property setter, but other.ProductName can never be null, so
    // CheckNotNull does not throw here.
    if (other.ProductName.Length != 0) {
      ProductName = other.ProductName;
    }
    if (other.GuiExeName.Length != 0) {
      GuiExeName = other.GuiExeName;
    }
    if (other.ProxyPac.Length != 0) {
      ProxyPac = other.ProxyPac;
    }
    if (other.LastChangelogVersion != 0) {
      LastChangelogVersion = other.LastChangelogVersion;
    }
    if (other.HasPermission != false) {
      HasPermission = other.HasPermission;
    }
    if (other.DisableKickoff != false) {
      DisableKickoff = other.DisableKickoff;
    }
    if (other.PasswordProtected != false) {
      PasswordProtected = other.PasswordProtected;
    }
    // Combines both unknown-field sets. The result stays null only when both sides are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// ReadRawMessage runs InternalMergeFrom. Values read from the stream are applied on top of the
  /// current field values rather than replacing the whole message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  /// <summary>
  /// Reads tags until ReadTag returns 0, which marks the end of the input or of the enclosing
  /// limit. Each recognized tag sets its property from the next value. The checks run from the
  /// highest field number to the lowest, but wire order does not matter because every tag is tested
  /// against all of them. When a field appears more than once, the last occurrence wins.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // 152 is the decoded tag value for field 19, varint type. ReadTag has already combined the
      // two wire bytes 152,1 into this single number.
      if(tag == 152) {
        PasswordProtected = input.ReadBool();
        continue;
      }
    if(tag == 144) {
        DisableKickoff = input.ReadBool();
        continue;
      }
    // Decoded tag 128 is field 16. Along with 144 and 152, it is one of the tags that takes two
    // bytes on the wire.
    if(tag == 128) {
        HasPermission = input.ReadBool();
        continue;
      }
    if(tag == 120) {
        LastChangelogVersion = input.ReadInt32();
        continue;
      }
    // ReadString goes through the property setter and never returns null, so the non-null
    // invariant of ProxyPac holds after parsing.
    if(tag == 114) {
        ProxyPac = input.ReadString();
        continue;
      }
    if(tag == 106) {
        GuiExeName = input.ReadString();
        continue;
      }
    if(tag == 98) {
        ProductName = input.ReadString();
        continue;
      }
    if(tag == 88) {
        ScanningAllowedWithoutLicense = input.ReadBool();
        continue;
      }
    if(tag == 80) {
        TrayIconRun = input.ReadBool();
        continue;
      }
    if(tag == 72) {
        TrayIconShowLongerOnVirusFound = input.ReadBool();
        continue;
      }
    if(tag == 64) {
        TrayIconShow = input.ReadBool();
        continue;
      }
    if(tag == 56) {
        TrayIconShowUpdateMessages = input.ReadBool();
        continue;
      }
    if(tag == 48) {
        TrayIconNotifyOnProtectionDisabled = input.ReadBool();
        continue;
      }
    if(tag == 40) {
        TrayIconNotifyOnVirusFound = input.ReadBool();
        continue;
      }
    if(tag == 32) {
        TrayIconMinimizeAfterClick = input.ReadBool();
        continue;
      }
    if(tag == 24) {
        TrayIconLeftClickable = input.ReadBool();
        continue;
      }
    if(tag == 16) {
        TrayIconRightClickable = input.ReadBool();
        continue;
      }
    if(tag == 8) {
        TrayIconPopUpMouseOver = input.ReadBool();
        continue;
      }
      // Any tag not matched above, including a known field number arriving with an unexpected wire
      // type, is read and kept in _unknownFields instead of being dropped.
      _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
    }
  }
}

#endregion

}

#endregion Designer generated code
