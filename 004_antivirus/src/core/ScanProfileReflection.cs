/*
 * Builds, once per process, the protobuf file descriptor for the ScanProfile message and its
 * nested types from an embedded serialized schema. The static constructor decodes the Base64 text
 * and passes it, with the Timestamp, OptionalBool and ScanState descriptors it depends on, to
 * FileDescriptor.FromGeneratedCode. It also maps each message to its C# type, parser and property
 * names, and Descriptor returns the result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace core {

public static class ScanProfileReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor, which the runtime runs before the first access to
  /// Descriptor, so callers never see it null.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static ScanProfileReflection() {
    // Invalid Base64 text here makes FromBase64String throw inside the static constructor, and
    // every later use of this class then fails with TypeInitializationException.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZjb3JlL1NjYW5Qcm9maWxlLnByb3RvEgRjb3JlGh9nb29nbGUvcHJvdG9i",
          "dWYvdGltZXN0YW1wLnByb3RvGhljb21tb24vT3B0aW9uYWxCb29sLnByb3Rv",
          "Ghpjb3JlL3NjYW5zL1NjYW5TdGF0ZS5wcm90byLdBwoLU2NhblByb2ZpbGUS",
          "CgoCaWQYASABKAkSEwoLcHJvZmlsZU5hbWUYAiABKAkSDQoFcGF0aHMYAyAD",
          "KAkSKwoNc2NoZWR1bGVkU2NhbhgEIAEoDjIULmNvbW1vbi5PcHRpb25hbEJv",
          "b2wSLAoIc2NoZWR1bGUYBSABKAsyGi5jb3JlLlNjYW5Qcm9maWxlLlNjaGVk",
          "dWxlEiQKBXN0YXRlGAYgASgOMhUuY29yZS5zY2Fucy5TY2FuU3RhdGUSKAoG",
          "ZGV0YWlsGAcgASgLMhguY29yZS5TY2FuUHJvZmlsZS5EZXRhaWwaogMKCFNj",
          "aGVkdWxlEg8KBWRhaWx5GAEgASgISAASOQoJZGF5T2ZXZWVrGAIgASgOMiQu",
          "Y29yZS5TY2FuUHJvZmlsZS5TY2hlZHVsZS5EYXlPZldlZWtIABIUCgpkYXlP",
          "Zk1vbnRoGAMgASgFSAASNQoJdGltZU9mRGF5GAQgASgLMiIuY29yZS5TY2Fu",
          "UHJvZmlsZS5TY2hlZHVsZS5EYXlUaW1lEhoKEnNodXRkb3duT25Db21wbGV0",
          "ZRgFIAEoCBIUCgxzY2FuSWZNaXNzZWQYBiABKAgSEwoLc3RhcnRXaW5kb3cY",
          "ByABKA0aKQoHRGF5VGltZRINCgVob3VycxgBIAEoDRIPCgdtaW51dGVzGAIg",
          "ASgNIn0KCURheU9mV2VlaxIUChBVbmtub3duRGF5T2ZXZWVrEAASCgoGTW9u",
          "ZGF5EAESCwoHVHVlc2RheRACEg0KCVdlZG5lc2RheRADEgwKCFRodXJzZGF5",
          "EAQSCgoGRnJpZGF5EAUSDAoIU2F0dXJkYXkQBhIKCgZTdW5kYXkQB0IMCgpv",
          "Y2N1cnJlbmNlGs0CCgZEZXRhaWwSEAoIZHVyYXRpb24YASABKAQSLAoIbGFz",
          "dFNjYW4YAiABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEiwKCG5l",
          "eHRTY2FuGAMgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIrCgR0",
          "eXBlGAQgASgOMh0uY29yZS5TY2FuUHJvZmlsZS5EZXRhaWwuVHlwZRIQCghw",
          "b3NpdGlvbhgFIAEoDSKVAQoEVHlwZRIPCgtVbmtub3duVHlwZRAAEgkKBVF1",
          "aWNrEAESDAoIU3RhbmRhcmQQAhIICgRGdWxsEAMSDQoJUmVtb3ZhYmxlEAQS",
          "DwoLVXNlckRlZmluZWQQBRIKCgZNb2R1bGUQBhIOCgpRdWFyYW50aW5lEAcS",
          "DgoKU2luZ2xlRmlsZRAIEg0KCVRlbXBvcmFyeRAJQgeqAgRjb3JlYgZwcm90",
          "bzM="));
    // Reading each dependency's Descriptor forces those classes to initialize first. The nested
    // GeneratedClrTypeInfo tree mirrors the message nesting: ScanProfile contains Schedule, which
    // has the oneof "Occurrence", the DayOfWeek enum and the nested DayTime message, and it also
    // contains Detail with its Type enum. Each name array pairs with that message's fields in
    // schema order, so adding or reordering a field means changing the matching array.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::common.OptionalBoolReflection.Descriptor, global::core.scans.ScanStateReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::core.ScanProfile), global::core.ScanProfile.Parser, new[]{ "Id", "ProfileName", "Paths", "ScheduledScan", "Schedule", "State", "Detail" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::core.ScanProfile.Types.Schedule), global::core.ScanProfile.Types.Schedule.Parser, new[]{ "Daily", "DayOfWeek", "DayOfMonth", "TimeOfDay", "ShutdownOnComplete", "ScanIfMissed", "StartWindow" }, new[]{ "Occurrence" }, new[]{ typeof(global::core.ScanProfile.Types.Schedule.Types.DayOfWeek) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::core.ScanProfile.Types.Schedule.Types.DayTime), global::core.ScanProfile.Types.Schedule.Types.DayTime.Parser, new[]{ "Hours", "Minutes" }, null, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::core.ScanProfile.Types.Detail), global::core.ScanProfile.Types.Detail.Parser, new[]{ "Duration", "LastScan", "NextScan", "Type", "Position" }, null, new[]{ typeof(global::core.ScanProfile.Types.Detail.Types.Type) }, null, null)})
        }));
  }
  #endregion

}

}
#endregion Designer generated code
