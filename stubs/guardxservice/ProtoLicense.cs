// Stand-in for the service's licence, support and language answers to the antivirus GUI (the
// PROTO requests of Proto.cs): it holds no licence and accepts none.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using action;
using command;

namespace guardxservice
{
	public partial class Service
	{
		/// <summary>
		/// Every licence is refused as invalid: the stand-in accepts no licence.
		/// </summary>
		private void ProtoAddLicense(AddLicense add)
		{
			Log("guardx", "licence refused: invalid (" + add.LicenseFile.Length + " characters)");
			throw Failure(new common.errors.Error { Client = common.errors.client.Client.InvalidLicense }, "invalid licence");
		}

		/// <summary>
		/// Deletes the licences the service holds (here none) and tells the observers.
		/// </summary>
		private void ProtoDeleteLicense()
		{
			Log("guardx", "licences deleted");
			Raise(EVENT_LICENSE);
		}

		/// <summary>
		/// A cloud product's ids: the device's, made when first asked and kept in the state, as a
		/// device registered with the cloud has them; none for other products.
		/// </summary>
		private string CloudId(string path)
		{
			if (!Specifications.GetBool("product/cloudproduct"))
			{
				return "";
			}
			if (State.Get(path) == "")
			{
				State.Set(path, Guid.NewGuid().ToString().ToUpperInvariant());
			}
			return State.Get(path);
		}

		/// <summary>
		/// A version as the GUI shows it (version info, update page): decimal groups, 1.2.3 as
		/// 1002003.
		/// </summary>
		public static uint GuiVersion(string version)
		{
			string[] parts = (version + ".0.0").Split('.');
			return uint.Parse(parts[0]) * 1000000 + uint.Parse(parts[1]) % 1000 * 1000 + uint.Parse(parts[2]) % 1000;
		}

		/// <summary>
		/// There is no cloud here to connect to.
		/// </summary>
		private void ProtoCloudState(GetCloudState state)
		{
			state.ConnectionState = GetCloudState.Types.ConnectionState.NotConnected;
		}

		private void ProtoDorleriaLicenseInfo(DORLERIALicenseInfo info)
		{
			info.DaysLeft = 0;
			info.LicenseType = DORLERIALicenseInfo.Types.LicenseType.None;
			info.Product = Specifications.Get("product/productname");
		}

		/// <summary>
		/// The support file: a zip of the configuration and the logs, written where the GUI asks.
		/// </summary>
		private void ProtoSaveSupportFile(SaveSupportFile support)
		{
			try
			{
				File.WriteAllBytes(support.Filename, SupportZip());
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
			{
				throw Failure("support file not written: " + ex.Message);
			}
			Log("guardx", "support file written to " + support.Filename);
		}

		/// <summary>
		/// A zip of the configuration and the logs (the support file of both GUIs).
		/// </summary>
		private byte[] SupportZip()
		{
			MemoryStream data = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(data, ZipArchiveMode.Create))
			{
				Entry(zip, "guardx.conf", Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, Config.Lines)));
				foreach (string log in Directory.GetFiles(LogFolder, "*.log"))
				{
					Entry(zip, "log/" + Path.GetFileName(log), File.ReadAllBytes(log));
				}
			}
			return data.ToArray();
		}

		private static void Entry(ZipArchive zip, string name, byte[] content)
		{
			using (Stream entry = zip.CreateEntry(name).Open())
			{
				entry.Write(content, 0, content.Length);
			}
		}

		/// <summary>
		/// A GUI changed the language: the other windows watching the service hear of it.
		/// </summary>
		private void ProtoLanguageChanged()
		{
			Log("guardx", "language changed");
			Raise(EVENT_LANGUAGE);
		}
	}
}
