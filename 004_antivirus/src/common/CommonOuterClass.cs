/*
 * Protobuf-generated enums shared across messages: log levels, an optional tri-state boolean,
 * device actions, CRUD-style action types, brandings and general error codes. Each enum has a zero
 * member, and an unset proto3 field reads as that value. OriginalName attributes carry the proto
 * spelling, so parsing or printing by name uses those strings rather than the C# identifiers.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace common {
	#region Enums
	/// <summary>
	/// Kept same as GuardX's [logging.LogLevelType]
	/// </summary>
	public enum LogLevel {
		/// <summary>
		/// Debug takes the highest number, 4, so comparing these values numerically places it above
		/// Alert.
		/// </summary>
		[pbr::OriginalName("UnknownLogLevel")] UnknownLogLevel = 0,
		[pbr::OriginalName("Info")] Info = 1,
		[pbr::OriginalName("Warn")] Warn = 2,
		[pbr::OriginalName("Alert")] Alert = 3,
		[pbr::OriginalName("Debug")] Debug = 4,
	}
	
	/// <summary>
	/// This is not a real bool in a sense, so we create our own value for it.
	/// </summary>
	public enum OptionalBool {
		/// <summary>
		/// don't touch
		/// </summary>
		[pbr::OriginalName("UnknownBool")] UnknownBool = 0,
		/// <summary>
		/// touch, and it is true
		/// </summary>
		[pbr::OriginalName("OptTrue")] OptTrue = 1,
		/// <summary>
		/// touch, and it is false
		/// </summary>
		[pbr::OriginalName("OptFalse")] OptFalse = 2,
	}
	
	public enum DeviceAction {
		[pbr::OriginalName("UnkownAction")] UnkownAction = 0,
		[pbr::OriginalName("Register")] Register = 1,
		[pbr::OriginalName("UpdateDeviceInfo")] UpdateDeviceInfo = 2,
		[pbr::OriginalName("RemoveDevice")] RemoveDevice = 3,
		[pbr::OriginalName("RemoveLicense")] RemoveLicense = 4,
		[pbr::OriginalName("UpdateLicense")] UpdateLicense = 5,
		[pbr::OriginalName("UpdateTid")] UpdateTid = 6,
		[pbr::OriginalName("CheckTid")] CheckTid = 7,
		[pbr::OriginalName("Reregister")] Reregister = 8,
		[pbr::OriginalName("UpdateCloudserver")] UpdateCloudserver = 9,
	}
	
	public enum ActionType {
		[pbr::OriginalName("UnknownActionType")] UnknownActionType = 0,
		[pbr::OriginalName("Create")] Create = 1,
		[pbr::OriginalName("Read")] Read = 2,
		[pbr::OriginalName("Update")] Update = 3,
		[pbr::OriginalName("Delete")] Delete = 4,
		[pbr::OriginalName("Set")] Set = 5,
	}
	
	public enum Branding {
		[pbr::OriginalName("UnknownBranding")] UnknownBranding = 0,
		[pbr::OriginalName("Spav")] Spav = 1,
		[pbr::OriginalName("Avitc")] Avitc = 2,
		/// <summary>
		/// The proto name Odin_A1 loses its underscore in C#, so text lookups must match the
		/// OriginalName string rather than the identifier.
		/// </summary>
		[pbr::OriginalName("Odin_A1")] OdinA1 = 3,
		[pbr::OriginalName("Sytemex")] Sytemex = 4,
	}
	#endregion
	
}
namespace common.errors.general {
  
  #region Enums
  public enum General {
    /// <summary>
    /// Ok is zero, so a message whose error field was never set reads as success rather than as an
    /// error.
    /// </summary>
    [pbr::OriginalName("Ok")] Ok = 0,
    [pbr::OriginalName("GenericError")] GenericError = 1,
    [pbr::OriginalName("AuthenticationFailed")] AuthenticationFailed = 2,
    [pbr::OriginalName("StartingJobFailed")] StartingJobFailed = 3,
    [pbr::OriginalName("AlreadySent")] AlreadySent = 4,
  }
  #endregion
  
}

#endregion Designer generated code
