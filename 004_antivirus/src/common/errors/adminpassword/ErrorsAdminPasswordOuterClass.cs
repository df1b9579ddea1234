/*
 * Protobuf-generated error enums, one per namespace, covering admin password, client, license,
 * proxy and scan profile failures. None of them has an unknown or Ok member, so their real codes
 * start at zero. An unset proto3 field therefore reads as the first error listed.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace common.errors.adminpassword {
	#region Enums
	public enum AdminPassword {
		/// <summary>
		/// EncryptionFailed is zero, the proto3 default, so a message cannot tell it apart from one
		/// where no value was set.
		/// </summary>
		[pbr::OriginalName("EncryptionFailed")] EncryptionFailed = 0,
	}
	#endregion

}
namespace common.errors.client {
	#region Enums
	public enum Client {
		[pbr::OriginalName("LicenseExists")] LicenseExists = 0,
		[pbr::OriginalName("InvalidLicense")] InvalidLicense = 1,
	}
	#endregion

}
namespace common.errors.license {
	#region Enums
	public enum License {
		/// <summary>
		/// License codes run 0 to 6, and InvalidTidSyntax at zero is also what an absent license
		/// error reads as.
		/// </summary>
		[pbr::OriginalName("InvalidTidSyntax")] InvalidTidSyntax = 0,
		[pbr::OriginalName("TidNotFoundInDatabase")] TidNotFoundInDatabase = 1,
		[pbr::OriginalName("DisabledTid")] DisabledTid = 2,
		[pbr::OriginalName("DisabledOwnerOfTid")] DisabledOwnerOfTid = 3,
		[pbr::OriginalName("ExpiredTid")] ExpiredTid = 4,
		[pbr::OriginalName("MaximumCountOfUsers")] MaximumCountOfUsers = 5,
		[pbr::OriginalName("InvalidTidBranding")] InvalidTidBranding = 6,
	}
	#endregion

}
namespace common.errors.proxy {
	#region Enums
	public enum Proxy {
		[pbr::OriginalName("WrongProxyData")] WrongProxyData = 0,
		[pbr::OriginalName("EncryptionFailed")] EncryptionFailed = 1,
	}
	#endregion

}
namespace common.errors.scanprofile {
	#region Enums
	public enum ScanProfile {
		[pbr::OriginalName("DoesNotExist")] DoesNotExist = 0,
		[pbr::OriginalName("FailedToStart")] FailedToStart = 1,
		[pbr::OriginalName("NoFilesToScan")] NoFilesToScan = 2,
		[pbr::OriginalName("ContainsExclusions")] ContainsExclusions = 3,
	}
	#endregion
}
