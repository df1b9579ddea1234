/*
 * Protobuf-generated scan lifecycle enum, and an unset field reads as its zero value, UnkownState.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace core.scans {
	#region Enums
	public enum ScanState {
		[pbr::OriginalName("UnkownState")] UnkownState = 0,
		[pbr::OriginalName("NotRunning")] NotRunning = 1,
		[pbr::OriginalName("Running")] Running = 2,
		[pbr::OriginalName("Paused")] Paused = 3,
		/// <summary>
		/// Finished is 4 and Aborted is 5, the reverse of the scanprofile State enum, so converting
		/// between the two needs a mapping by name, not a numeric cast.
		/// </summary>
		[pbr::OriginalName("Finished")] Finished = 4,
		[pbr::OriginalName("Aborted")] Aborted = 5,
	}
	#endregion
	
}

#endregion Designer generated code
