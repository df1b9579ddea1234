using System.Linq;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// Licences: the stand-in holds none and accepts none, so there is never a full or first licence.
	/// </summary>
	public partial class Service
	{
		[Command("GET_SERIAL")]
		private Reply GetSerial(Request request) => new Reply().Add("IS_FULL", YesNo(false)).Add("IS_FIRST", YesNo(false));

		/// <summary>
		/// The licences held (DESCRIPTIONn, OWNERn… from 0): none.
		/// </summary>
		[Command("LICENSE_LIST")]
		private Reply LicenseList(Request request) => new Reply();

		/// <summary>
		/// Every licence is refused as invalid: the stand-in accepts no licence.
		/// </summary>
		[Command("LICENSE_ADD")]
		private Reply LicenseAdd(Request request)
		{
			Log("guardx", "licence refused: invalid (" + request.Body.Sum(line => line.Length) + " characters)");
			return Reply.Error((int)CMStdReturnValue.RV_LICENSE_CANNOT_VALIDATE, "invalid licence");
		}

		[Command("LICENSE_SET")]
		private Reply LicenseSet(Request request) => LicenseAdd(request);

		/// <summary>
		/// Deletes a licence by SERIAL (none is held) or, with DELETEALL=yes, all of them.
		/// </summary>
		[Command("LICENSE_DELETE")]
		private Reply LicenseDelete(Request request)
		{
			if (request.Get("DELETEALL").ToLowerInvariant() != "yes")
			{
				return Reply.Error((int)CMStdReturnValue.RV_ERR_DELETING_LICENSE, "no licence " + request.Get("SERIAL"));
			}
			ProtoDeleteLicense();
			return new Reply();
		}

		/// <summary>
		/// Removes the invalid licences: with none held there is nothing to clean.
		/// </summary>
		[Command("LICENSE_CLEAN")]
		private Reply LicenseClean(Request request) => Reply.Error((int)CMStdReturnValue.RV_ERR_DELETING_LICENSES, "no invalid licence");

		/// <summary>
		/// The support file (configuration and logs zipped), sent after the reply.
		/// </summary>
		[Command("GET_SUPPORTFILE")]
		private Reply GetSupportFile(Request request) => new Reply { File = SupportZip() };
	}
}
