/*
 * Builds the Protocol Buffers file descriptor for the Scan settings message once, and exposes it
 * for reflection. The static constructor decodes the embedded base64 bytes and passes them to
 * FileDescriptor.FromGeneratedCode with an empty dependency list and the CLR type mapping for
 * Scan. It stores the result in a private field, which the Descriptor property returns.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace core.settings {

  /// <summary>Holder for reflection information generated from core/settings/Scan.proto</summary>
  public static partial class ScanReflection {

    #region Descriptor
    /// <summary>
    /// Only the static constructor assigns this field. The runtime runs that constructor before any
    /// static member is reached, so a successful initialization never leaves it null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor
    {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this at most once, with thread safety. If decoding or descriptor building
    /// throws, later uses of the class fail with TypeInitializationException.
    /// </summary>
    static ScanReflection()
    {
      // The serialized descriptor is split across concatenated literals. FromBase64String throws
      // FormatException on malformed text, so the pieces must stay intact and in order.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhjb3JlL3NldHRpbmdzL1NjYW4ucHJvdG8SDWNvcmUuc2V0dGluZ3MisgYKBFNjYW4SEgoIb25BY2Nl",
            "c3MYASABKAhIABIVCgtvbkFjY2Vzc1B1YRgCIAEoCEgAEhsKEWxpdmVzY2FuT25TdGFydHVwGAMgASgI",
            "SAASHAoSdXNlRGVmYXVsdEZpbGVzaXplGAQgASgISAASEgoIZmlsZXNpemUYBSABKAVIABIWCgxzaWdR",
            "YUVuYWJsZWQYBiABKAhIABIaChBhdXRvU3RhcnRVc2JTY2FuGAcgASgISAASEwoJd3NjU3RhdHVzGAgg",
            "ASgISAASRAoSYWN0aW9uT25WaXJ1c0ZvdW5kGAkgASgOMiYuY29yZS5zZXR0aW5ncy5TY2FuLkFjdGlv",
            "bk9uVmlydXNGb3VuZEgAEiEKF2xvY2FsRHJpdmVEcml2ZXJUaW1lb3V0GAogASgFSAASLAoibG9jYWxE",
            "cml2ZU9uQWNjZXNzUmVjdXJzaXZlVGltZW91dBgLIAEoBUgAEikKH2xvY2FsRHJpdmVPbkFjY2Vzc05v",
            "cm1hbFRpbWVvdXQYDCABKAVIABIsCiJsb2NhbERyaXZlT25EZW1hbmRSZWN1cnNpdmVUaW1lb3V0GA0g",
            "ASgFSAASKQofbG9jYWxEcml2ZU9uRGVtYW5kTm9ybWFsVGltZW91dBgOIAEoBUgAEikKH25ldHdvcmtN",
            "YXBwZWREcml2ZURyaXZlclRpbWVvdXQYDyABKAVIABI0CipuZXR3b3JrTWFwcGVkRHJpdmVPbkFjY2Vz",
            "c1JlY3Vyc2l2ZVRpbWVvdXQYECABKAVIABIxCiduZXR3b3JrTWFwcGVkRHJpdmVPbkFjY2Vzc05vcm1h",
            "bFRpbWVvdXQYESABKAVIABIYCg5hbXNpUHJvdGVjdGlvbhgSIAEoCEgAEh4KFHNoYWRvd0NvcHlQcm90",
            "ZWN0aW9uGBMgASgISAAidgoSQWN0aW9uT25WaXJ1c0ZvdW5kEh0KGVVua25vd25BY3Rpb25PblZpcnVz",
            "Rm91bmQQABIICgRJbmZvEAESCQoFQmxvY2sQAhITCg9CYWNrdXBBbmREZWxldGUQAxIXChNEZWxldGVX",
            "aXRob3V0QmFja3VwEARCBgoEc2NhbkIQqgINY29yZS5zZXR0aW5nc2IGcHJvdG8z"));
      // The empty array means the proto declares no imports. The property names must follow the
      // descriptor's field order, 19 here, and "Scan" is the oneof name. ActionOnVirusFound is
      // registered as the nested enum.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::core.settings.Scan), global::core.settings.Scan.Parser, new[]{ "OnAccess", "OnAccessPua", "LivescanOnStartup", "UseDefaultFilesize", "Filesize", "SigQaEnabled", "AutoStartUsbScan", "WscStatus", "ActionOnVirusFound", "LocalDriveDriverTimeout", "LocalDriveOnAccessRecursiveTimeout", "LocalDriveOnAccessNormalTimeout", "LocalDriveOnDemandRecursiveTimeout", "LocalDriveOnDemandNormalTimeout", "NetworkMappedDriveDriverTimeout", "NetworkMappedDriveOnAccessRecursiveTimeout", "NetworkMappedDriveOnAccessNormalTimeout", "AmsiProtection", "ShadowCopyProtection" }, new[]{ "Scan" }, new[]{ typeof(global::core.settings.Scan.Types.ActionOnVirusFound) }, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
