/*
 * Holds two 64-bit operands and a 64-bit result as a protobuf message, and moves them to and from
 * the binary wire format. Writing goes from WriteTo to InternalWriteTo, which emits only nonzero
 * fields. Reading goes from MergeFrom(CodedInputStream) to InternalMergeFrom, which dispatches on
 * each tag and keeps unmatched fields in _unknownFields so that a later write sends them back out.
 * Equality, hashing, copying, size and merging all cover the same three fields plus the unknown
 * set, so a new field has to be added to each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace core {

public sealed class PingPong : pb::IMessage<PingPong>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<PingPong> _parser = new pb::MessageParser<PingPong>(() => new PingPong());
  /// <summary>
  /// Stays null until a tag that matches no case is read or merged in, which is why the hash, write
  /// and size paths test it before use.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PingPong> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type in the PingPongReflection file descriptor.
    get { return global::core.PingPongReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PingPong() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PingPong(PingPong other) : this() {
    leftOperand_ = other.leftOperand_;
    rightOperand_ = other.rightOperand_;
    result_ = other.result_;
    // The long fields copy by value, and the unknown set is cloned so that the copy and the source
    // do not share one set.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PingPong Clone() {
    return new PingPong(this);
  }

  /// <summary>Field number for the "leftOperand" field.</summary>
  public const int LeftOperandFieldNumber = 1;
  /// <summary>
  /// Zero is also proto3's "not set" value, so a zero here is never written and never copied by a
  /// merge.
  /// </summary>
  private long leftOperand_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long LeftOperand {
    get { return leftOperand_; }
    set {
      leftOperand_ = value;
    }
  }

  /// <summary>Field number for the "rightOperand" field.</summary>
  public const int RightOperandFieldNumber = 2;
  private long rightOperand_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long RightOperand {
    get { return rightOperand_; }
    set {
      rightOperand_ = value;
    }
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 3;
  private long result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as-cast yields null for any other type, which the typed overload then reports as
    // unequal.
    return Equals(other as PingPong);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PingPong other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (LeftOperand != other.LeftOperand) return false;
    if (RightOperand != other.RightOperand) return false;
    if (Result != other.Result) return false;
    // Static object.Equals counts two null unknown sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // XORs in only nonzero fields, matching the write rule; for example, with only LeftOperand = 5
    // the hash is 1 ^ 5 = 4, and an all-zero message hashes to 1.
    int hash = 1;
    if (LeftOperand != 0L) hash ^= LeftOperand.GetHashCode();
    if (RightOperand != 0L) hash ^= RightOperand.GetHashCode();
    if (Result != 0L) hash ^= Result.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage routes the encoding to InternalWriteTo below through the IBufferMessage
    // interface.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (LeftOperand != 0L) {
      // Tag 8 is field 1 shifted left by three with wire type 0 (varint); 16 and 24 follow the
      // same rule for fields 2 and 3. Negative values are not zigzag-encoded, so each takes ten
      // bytes.
      output.WriteRawTag(8);
      output.WriteInt64(LeftOperand);
    }
    if (RightOperand != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(RightOperand);
    }
    if (Result != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(Result);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (LeftOperand != 0L) {
      // The 1 is the one-byte tag; for example, 300 needs a 2-byte varint, so the field adds 3.
      // This must stay in step with InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftOperand);
    }
    if (RightOperand != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RightOperand);
    }
    if (Result != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Result);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PingPong other) {
    if (other == null) {
      return;
    }
    // Only nonzero values overwrite, so merging a message whose Result is 0 leaves this Result
    // unchanged; a zero can never be merged in.
    if (other.LeftOperand != 0L) {
      LeftOperand = other.LeftOperand;
    }
    if (other.RightOperand != 0L) {
      RightOperand = other.RightOperand;
    }
    if (other.Result != 0L) {
      Result = other.Result;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses into this existing instance, so fields absent from the input keep their current
    // values.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any other tag goes here instead of failing, including field 1 sent with another wire
          // type, such as tag 9 (fixed64).
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If a tag repeats, each read overwrites the last, so the final value wins.
          LeftOperand = input.ReadInt64();
          break;
        }
        case 16: {
          RightOperand = input.ReadInt64();
          break;
        }
        case 24: {
          Result = input.ReadInt64();
          break;
        }
      }
    }
  }
}

}
#endregion Designer generated code
