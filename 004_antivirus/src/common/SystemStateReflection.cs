/*
 * Builds the protobuf file descriptor for the SystemState message once per process and exposes it
 * for reflection. The static constructor decodes the embedded descriptor bytes and resolves them
 * against the Timestamp descriptor. It then binds the message and its two nested enums to their
 * CLR types, so Descriptor is complete on first access.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace common {

  public static class SystemStateReflection {

    #region Descriptor
    /// <summary>File descriptor for common/SystemState.proto</summary>
    public static pbr::FileDescriptor Descriptor {
        get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor, which the runtime runs before the getter can
    /// return.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static SystemStateReflection() {
      // Malformed Base64 would throw here and leave the whole type unusable through a
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhjb21tb24vU3lzdGVtU3RhdGUucHJvdG8SBmNvbW1vbhofZ29vZ2xlL3By",
            "b3RvYnVmL3RpbWVzdGFtcC5wcm90byKZAwoLU3lzdGVtU3RhdGUSNgoMc3lz",
            "U2NhblN0YXRlGAEgASgOMiAuY29tbW9uLlN5c3RlbVN0YXRlLlN5c1NjYW5T",
            "dGF0ZRIyCgp3YXRjaFN0YXRlGAIgASgOMh4uY29tbW9uLlN5c3RlbVN0YXRl",
            "LldhdGNoU3RhdGUSGAoQU3lzU2NhbklzUnVubmluZxgDIAEoCBIXCg9VcGRh",
            "dGVJc1J1bm5pbmcYBCABKAgSEgoKSXNJbmZlY3RlZBgFIAEoCBIvCgtsYXN0",
            "U3lzU2NhbhgGIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASFgoO",
            "VmRiTmVlZHNVcGRhdGUYByABKAgiQgoMU3lzU2NhblN0YXRlEhcKE1Vua25v",
            "d25TeXNTY2FuU3RhdGUQABIICgROb25lEAESBwoDT2xkEAISBgoCT2sQAyJK",
            "CgpXYXRjaFN0YXRlEhUKEVVua25vd25XYXRjaFN0YXRlEAASDAoISW5hY3Rp",
            "dmUQARILCgdQYXJ0aWFsEAISCgoGQWN0aXZlEANCCaoCBmNvbW1vbmIGcHJv",
            "dG8z"));
      // The Timestamp descriptor is passed as a dependency so references to it inside the decoded
      // bytes resolve.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::common.SystemState), global::common.SystemState.Parser, new[]{ "SysScanState", "WatchState", "SysScanIsRunning", "UpdateIsRunning", "IsInfected", "LastSysScan", "VdbNeedsUpdate" }, null, new[]{ typeof(global::common.SystemState.Types.SysScanState), typeof(global::common.SystemState.Types.WatchState) }, null, null)
          }));
    }
    #endregion
  }
}
