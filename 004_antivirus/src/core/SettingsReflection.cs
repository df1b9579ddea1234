/*
 * Builds the protobuf reflection descriptor for the file that defines the Settings message and
 * exposes it through a read-only property. The static constructor decodes embedded descriptor
 * bytes and links them to the descriptors of six settings files. It also ties the Settings type
 * and its parser to six properties and one oneof.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace core { 
  /// Holder for reflection information generated from core/Settings.proto
  public static class SettingsReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before the Descriptor getter
    /// can return, so readers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get {return descriptor;}
    }
    static SettingsReflection() {
      // The string pieces are joined before decoding because together they form one Base64 payload
      // of serialized descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChNjb3JlL1NldHRpbmdzLnByb3RvEgRjb3JlGiJjb3JlL3NldHRpbmdzL0ZpbGVFeGNs",
            "dXNpb25zLnByb3RvGiVjb3JlL3NldHRpbmdzL1Byb2Nlc3NFeGNsdXNpb25z",
            "LnByb3RvGhpjb3JlL3NldHRpbmdzL0V4dHJhcy5wcm90bxoXY29yZS9zZXR0",
            "aW5ncy9Mb2cucHJvdG8aGGNvcmUvc2V0dGluZ3MvU2Nhbi5wcm90bxoaY29y",
            "ZS9zZXR0aW5ncy9VcGRhdGUucHJvdG8iwQIKCFNldHRpbmdzEjYKDWZpbGVF",
            "eGNsdXNpb24YAiABKAsyHS5jb3JlLnNldHRpbmdzLkZpbGVFeGNsdXNpb25z",
            "SAASPAoQcHJvY2Vzc0V4Y2x1c2lvbhgDIAEoCzIgLmNvcmUuc2V0dGluZ3Mu",
            "UHJvY2Vzc0V4Y2x1c2lvbnNIABInCgZleHRyYXMYBCABKAsyFS5jb3JlLnNl",
            "dHRpbmdzLkV4dHJhc0gAEiEKA2xvZxgFIAEoCzISLmNvcmUuc2V0dGluZ3Mu",
            "TG9nSAASIwoEc2NhbhgHIAEoCzITLmNvcmUuc2V0dGluZ3MuU2NhbkgAEicK",
            "BnVwZGF0ZRgIIAEoCzIVLmNvcmUuc2V0dGluZ3MuVXBkYXRlSABCCQoHc2V0",
            "dGluZ0oECAEQAkoECAYQB1IIYW50aXNwYW1SBG1haWxCB6oCBGNvcmViBnBy",
            "b3RvMw=="));
      // Reading each dependency's Descriptor runs that class's static constructor first, so those
      // descriptors exist before this one is built. The null arguments mean no top-level enums or
      // extensions, and the property names map the Settings fields to C# properties, with
      // "Setting" as the oneof.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { 
          core.settings.FileExclusionsReflection.Descriptor, 
          core.settings.ProcessExclusionsReflection.Descriptor, 
          core.settings.ExtrasReflection.Descriptor, 
          core.settings.LogReflection.Descriptor, 
          core.settings.ScanReflection.Descriptor, 
          core.settings.UpdateReflection.Descriptor, 
          },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::core.Settings), global::core.Settings.Parser, new[]{ "FileExclusion", "ProcessExclusion", "Extras", "Log", "Scan", "Update" }, new[]{ "Setting" }, null, null, null)
          }));
    }
    #endregion
    
  }
}

#endregion Designer generated code
