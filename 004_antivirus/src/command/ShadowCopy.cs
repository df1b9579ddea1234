/*
 * Protobuf-generated enums for shadow copy object types, shadow copy operations and AMSI scan
 * results. The OriginalName attribute on each member keeps the proto spelling.
 */
using pbr = global::Google.Protobuf.Reflection;

#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace command
{
	#region Enums
	public enum ShadowCopyObjectType {
		/// <summary>
		/// Zero is the proto3 default, so an unset field reads as this unknown value. The proto
		/// name UnknownVSSObjectType becomes UnknownVssobjectType in C#, so lookups by name must
		/// use the OriginalName.
		/// </summary>
		[pbr::OriginalName("UnknownVSSObjectType")] UnknownVssobjectType = 0,
		[pbr::OriginalName("None")] None = 1,
		[pbr::OriginalName("SnapshotSet")] SnapshotSet = 2,
		[pbr::OriginalName("Snapshot")] Snapshot = 3,
		[pbr::OriginalName("Provider")] Provider = 4,
	}

	public enum ShadowCopyOperation {
		[pbr::OriginalName("UnknownVssOperation")] UnknownVssOperation = 0,
		[pbr::OriginalName("Delete")] Delete = 1,
		[pbr::OriginalName("Resize")] Resize = 2,
	}

	public enum AmsiScanResult {
		[pbr::OriginalName("UnknownAmsiScanResult")] UnknownAmsiScanResult = 0,
		[pbr::OriginalName("Clean")] Clean = 1,
		[pbr::OriginalName("NotDetected")] NotDetected = 2,
		[pbr::OriginalName("Malicious")] Malicious = 3,
	}
	#endregion

}

#endregion Designer generated code
