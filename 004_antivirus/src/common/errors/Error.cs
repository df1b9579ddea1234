/*
 * Holds one error code chosen from six enum groups (general, proxy, admin password, scan profile,
 * license, client) as a protobuf oneof, and reads, writes, sizes, copies, merges and compares that
 * single choice. Two private fields carry the state together: error_ keeps the value and
 * errorCase_ records which group it belongs to. Every setter, clear method and parse branch
 * updates both fields. Writing goes from WriteTo into InternalWriteTo, and reading goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, both keyed on field numbers 1 to 6. Fields
 * the parser does not recognise are kept aside and written back out after the oneof.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace common.errors {

#region Messages
/// <summary>
/// Message with a single oneof named error; at most one of its six fields is set at a time, and
/// setting one replaces whichever was set before.
/// </summary>
public sealed class Error : pb::IMessage<Error>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty Error that incoming bytes are then merged into.
  /// </summary>
  private static readonly pb::MessageParser<Error> _parser = new pb::MessageParser<Error>(() => new Error());
  /// <summary>
  /// Fields read from input whose tag matches no case in InternalMergeFrom; null until one such
  /// field is seen, then carried through copying, merging, equality, hashing, sizing and output.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<Error> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 selects the first message type described in the errors file descriptor.
    get { return global::common.errors.ErrorReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Error() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Error(Error other) : this() {
    // Copies only the active case; when other has None no branch matches and the new message stays
    // cleared.
    switch (other.ErrorCase) {
      case ErrorOneofCase.General:
        General = other.General;
        break;
      case ErrorOneofCase.Proxy:
        Proxy = other.Proxy;
        break;
      case ErrorOneofCase.AdminPassword:
        AdminPassword = other.AdminPassword;
        break;
      case ErrorOneofCase.ScanProfile:
        ScanProfile = other.ScanProfile;
        break;
      case ErrorOneofCase.License:
        License = other.License;
        break;
      case ErrorOneofCase.Client:
        Client = other.Client;
        break;
    }

    // The new message gets its own copy of the unknown fields, so merging into one of them later
    // leaves the other as it was.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Error Clone() {
    // Full copy made through the copy constructor above.
    return new Error(this);
  }

  /// <summary>Field number for the "General" field.</summary>
  public const int GeneralFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::common.errors.general.General General {
    // Yields the stored value only while General is the active case; otherwise, including when
    // another group is set, it returns General.Ok, so reading it cannot tell set from unset.
    get { return HasGeneral ? (global::common.errors.general.General) error_ : global::common.errors.general.General.Ok; }
    set {
      // Assigning any value, even the fallback one, makes General the active case and drops
      // whatever other group was held.
      error_ = value;
      errorCase_ = ErrorOneofCase.General;
    }
  }
  /// <summary>Gets whether the "General" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasGeneral {
    // The reliable way to tell an explicit Ok from no value at all, since the getter returns Ok in
    // both cases.
    get { return errorCase_ == ErrorOneofCase.General; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "General"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearGeneral() {
    // Clears only when General is the active case, so calling ClearGeneral leaves a Proxy or other
    // value in place.
    if (HasGeneral) {
      ClearError();
    }
  }

  /// <summary>Field number for the "Proxy" field.</summary>
  public const int ProxyFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::common.errors.proxy.Proxy Proxy {
    // Same pattern as General; the fallback when Proxy is not the active case is WrongProxyData.
    get { return HasProxy ? (global::common.errors.proxy.Proxy) error_ : global::common.errors.proxy.Proxy.WrongProxyData; }
    set {
      error_ = value;
      errorCase_ = ErrorOneofCase.Proxy;
    }
  }
  /// <summary>Gets whether the "Proxy" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasProxy {
    get { return errorCase_ == ErrorOneofCase.Proxy; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "Proxy"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearProxy() {
    if (HasProxy) {
      ClearError();
    }
  }

  /// <summary>Field number for the "AdminPassword" field.</summary>
  public const int AdminPasswordFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::common.errors.adminpassword.AdminPassword AdminPassword {
    // Falls back to EncryptionFailed when AdminPassword is not the active case.
    get { return HasAdminPassword ? (global::common.errors.adminpassword.AdminPassword) error_ : global::common.errors.adminpassword.AdminPassword.EncryptionFailed; }
    set {
      error_ = value;
      errorCase_ = ErrorOneofCase.AdminPassword;
    }
  }
  /// <summary>Gets whether the "AdminPassword" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAdminPassword {
    get { return errorCase_ == ErrorOneofCase.AdminPassword; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "AdminPassword"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearAdminPassword() {
    if (HasAdminPassword) {
      ClearError();
    }
  }

  /// <summary>Field number for the "ScanProfile" field.</summary>
  public const int ScanProfileFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::common.errors.scanprofile.ScanProfile ScanProfile {
    // Falls back to DoesNotExist when ScanProfile is not the active case.
    get { return HasScanProfile ? (global::common.errors.scanprofile.ScanProfile) error_ : global::common.errors.scanprofile.ScanProfile.DoesNotExist; }
    set {
      error_ = value;
      errorCase_ = ErrorOneofCase.ScanProfile;
    }
  }
  /// <summary>Gets whether the "ScanProfile" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasScanProfile {
    get { return errorCase_ == ErrorOneofCase.ScanProfile; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "ScanProfile"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearScanProfile() {
    if (HasScanProfile) {
      ClearError();
    }
  }

  /// <summary>Field number for the "License" field.</summary>
  public const int LicenseFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::common.errors.license.License License {
    // Falls back to InvalidTidSyntax when License is not the active case.
    get { return HasLicense ? (global::common.errors.license.License) error_ : global::common.errors.license.License.InvalidTidSyntax; }
    set {
      error_ = value;
      errorCase_ = ErrorOneofCase.License;
    }
  }
  /// <summary>Gets whether the "License" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasLicense {
    get { return errorCase_ == ErrorOneofCase.License; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "License"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearLicense() {
    if (HasLicense) {
      ClearError();
    }
  }

  /// <summary>Field number for the "Client" field.</summary>
  public const int ClientFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::common.errors.client.Client Client {
    // Falls back to LicenseExists when Client is not the active case.
    get { return HasClient ? (global::common.errors.client.Client) error_ : global::common.errors.client.Client.LicenseExists; }
    set {
      error_ = value;
      errorCase_ = ErrorOneofCase.Client;
    }
  }
  /// <summary>Gets whether the "Client" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasClient {
    get { return errorCase_ == ErrorOneofCase.Client; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "Client"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearClient() {
    if (HasClient) {
      ClearError();
    }
  }

  /// <summary>
  /// Boxed value of the active case, or null when errorCase_ is None; parsing stores the number
  /// read from the wire here, and each getter casts it back to its own enum type.
  /// </summary>
  private object error_;
  /// <summary>Enum of possible cases for the "error" oneof.</summary>
  public enum ErrorOneofCase {
    None = 0,
    General = 1,
    Proxy = 2,
    AdminPassword = 3,
    ScanProfile = 4,
    License = 5,
    Client = 6,
  }
  /// <summary>
  /// Starts as None (0) for a new message, so every HasX property is false until a setter or the
  /// parser assigns a case.
  /// </summary>
  private ErrorOneofCase errorCase_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ErrorOneofCase ErrorCase {
    get { return errorCase_; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearError() {
    // Resets the case and drops the stored value; every ClearX method routes here.
    errorCase_ = ErrorOneofCase.None;
    error_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // A non-Error object becomes null through the as cast, and the typed overload then returns
    // false.
    return Equals(other as Error);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(Error other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares every getter, including inactive ones that only return their fallback value, so
    // these six checks alone cannot tell an unset field from one holding its fallback.
    if (General != other.General) return false;
    if (Proxy != other.Proxy) return false;
    if (AdminPassword != other.AdminPassword) return false;
    if (ScanProfile != other.ScanProfile) return false;
    if (License != other.License) return false;
    if (Client != other.Client) return false;
    // Settles that gap: a message with General explicitly set to Ok and an empty message match on
    // all six values but differ here, so they are unequal.
    if (ErrorCase != other.ErrorCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // XORs in only the active case's value plus the case number, so the fallbacks of unset getters
    // never affect the hash.
    int hash = 1;
    if (HasGeneral) hash ^= General.GetHashCode();
    if (HasProxy) hash ^= Proxy.GetHashCode();
    if (HasAdminPassword) hash ^= AdminPassword.GetHashCode();
    if (HasScanProfile) hash ^= ScanProfile.GetHashCode();
    if (HasLicense) hash ^= License.GetHashCode();
    if (HasClient) hash ^= Client.GetHashCode();
    // Mixes in the case so that the same number hashes differently per group, e.g. number 3 gives
    // 1 ^ 3 ^ 1 = 3 as General but 1 ^ 3 ^ 2 = 0 as Proxy.
    hash ^= (int) errorCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the buffer-based writer, which ends in InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // At most one of these six checks passes, since all read the same errorCase_. Each tag is the
    // field number shifted left by three with wire type 0 (varint), e.g. field 3 gives 3 << 3 =
    // 24.
    if (HasGeneral) {
      output.WriteRawTag(8);
      output.WriteEnum((int) General);
    }
    if (HasProxy) {
      output.WriteRawTag(16);
      output.WriteEnum((int) Proxy);
    }
    if (HasAdminPassword) {
      output.WriteRawTag(24);
      output.WriteEnum((int) AdminPassword);
    }
    if (HasScanProfile) {
      output.WriteRawTag(32);
      output.WriteEnum((int) ScanProfile);
    }
    if (HasLicense) {
      output.WriteRawTag(40);
      output.WriteEnum((int) License);
    }
    if (HasClient) {
      output.WriteRawTag(48);
      output.WriteEnum((int) Client);
    }
    // Unknown fields are appended after the oneof field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo: the active field costs one tag byte (all six tags are below 128)
    // plus the varint size of its enum number. For example, number 2 costs 1 + 1 = 2 bytes, while
    // a negative number takes ten bytes as a varint.
    int size = 0;
    if (HasGeneral) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) General);
    }
    if (HasProxy) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Proxy);
    }
    if (HasAdminPassword) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AdminPassword);
    }
    if (HasScanProfile) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ScanProfile);
    }
    if (HasLicense) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) License);
    }
    if (HasClient) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Client);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(Error other) {
    // A null source is ignored rather than rejected.
    if (other == null) {
      return;
    }
    // An active case in other overwrites this message's case and value; when other has None, this
    // message keeps its own choice.
    switch (other.ErrorCase) {
      case ErrorOneofCase.General:
        General = other.General;
        break;
      case ErrorOneofCase.Proxy:
        Proxy = other.Proxy;
        break;
      case ErrorOneofCase.AdminPassword:
        AdminPassword = other.AdminPassword;
        break;
      case ErrorOneofCase.ScanProfile:
        ScanProfile = other.ScanProfile;
        break;
      case ErrorOneofCase.License:
        License = other.License;
        break;
      case ErrorOneofCase.Client:
        Client = other.Client;
        break;
    }

    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reading continues through the buffer-based parser into InternalMergeFrom.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. Because each case overwrites
    // error_ and errorCase_, a stream holding several oneof fields leaves only the last one
    // active.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        // Any other tag is stored as an unknown field instead of failing. This includes field
        // numbers 1 to 6 sent with a non-varint wire type, such as tag 10 for field 1.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The enum number is stored as read, without checking it against the enum's named
          // values.
          error_ = input.ReadEnum();
          errorCase_ = ErrorOneofCase.General;
          break;
        }
        case 16: {
          error_ = input.ReadEnum();
          errorCase_ = ErrorOneofCase.Proxy;
          break;
        }
        case 24: {
          error_ = input.ReadEnum();
          errorCase_ = ErrorOneofCase.AdminPassword;
          break;
        }
        case 32: {
          error_ = input.ReadEnum();
          errorCase_ = ErrorOneofCase.ScanProfile;
          break;
        }
        case 40: {
          error_ = input.ReadEnum();
          errorCase_ = ErrorOneofCase.License;
          break;
        }
        case 48: {
          error_ = input.ReadEnum();
          errorCase_ = ErrorOneofCase.Client;
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
