/*
 * Builds, once per process, the protobuf file descriptor that describes the General error enum
 * from serialized descriptor bytes held in the code, and exposes it through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace common.errors.general {

  /// <summary>Holder for reflection information generated from common/errors/General.proto</summary>
  public static class GeneralReflection {
    #region Descriptor
    /// <summary>File descriptor for common/errors/General.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before the first access to
    /// Descriptor, so the getter does not see an unset value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GeneralReflection() {
      // The Base64 text is decoded into the descriptor's binary form before parsing.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chtjb21tb24vZXJyb3JzL0dlbmVyYWwucHJvdG8SFWNvbW1vbi5lcnJvcnMu",
            "Z2VuZXJhbCplCgdHZW5lcmFsEgYKAk9rEAASEAoMR2VuZXJpY0Vycm9yEAES",
            "GAoUQXV0aGVudGljYXRpb25GYWlsZWQQAhIVChFTdGFydGluZ0pvYkZhaWxl",
            "ZBADEg8KC0FscmVhZHlTZW50EARCGKoCFWNvbW1vbi5lcnJvcnMuZ2VuZXJh",
            "bGIGcHJvdG8z"));
      // The descriptor depends on no other files and registers General as its only enum type, with
      // no extensions and no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::common.errors.general.General), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code
