/*
 * Drives ProtoHelper over a PipeCommands channel (id 16385) against the shared service and checks
 * what it answers: startup information, the absent licence, settings round trips, the service log,
 * admin-password gating, refused commands and a stopped service. Each test builds its own helper
 * through Helper, so it has no authorization unless the test passes its own delegates. Tests that
 * change service settings set them back before they end, because later tests in the "service"
 * collection use the same service.
 */
using action;
using antivirus;
using common;
using prineren;
using RenmeVia;
using Xunit;

namespace Security.Tests
{
	/// <summary>
	/// The antivirus GUI's protocol layer: ProtoHelper over PipeCommands against the stand-in.
	/// </summary>
	[Collection("service")]
	public class AntivirusProtocolTests
	{
		private readonly ServiceFixture _service;

		public AntivirusProtocolTests(ServiceFixture service)
		{
			_service = service;
		}

		/// <summary>
		/// Null delegates become an empty token, a check that always fails and an increase that
		/// does nothing, so by default every call goes unauthenticated.
		/// </summary>
		private static ProtoHelper Helper(ProtoHelper.GetAuthToken token = null, ProtoHelper.CheckAuth check = null, ProtoHelper.IncreaseNC increase = null)
		{
			return new ProtoHelper(new PipeCommands(16385u), token ?? (() => ""), check ?? (() => false), increase ?? (() => { }));
		}

		[Fact]
		public void StartupInformationComesFromService()
		{
			ProtoHelper helper = Helper();
			Assert.Equal("Security", helper.GetContactInfos().ProductName);
			helper.GetDeviceInfos(out uint sid);
			// The device sid must be the CRC32 of the CSID, the same value the status reply sends
			// as CRCCSID.
			Assert.Equal((uint)CMFunctions.MyGetCrc32FromCSID(), sid);
			helper.GetProductInfo(out string appId, out bool cloud);
			Assert.False(cloud);
			Assert.Equal(CMFunctions.ToVersionNumber("1.0.0.0"), helper.GetAllVersions().Vdb);
			helper.GetSystemState(out Globals.WatchState watch, out Globals.StatSysscan sysscan);
			Assert.Equal(Globals.WatchState.ACTIVE, watch);
			// NONE is expected because scan/last has never been written, so StateTime gives null.
			Assert.Equal(Globals.StatSysscan.STAT_SYSSCAN_NONE, sysscan);
			helper.GetUpdateTimes(out System.DateTime last, out System.DateTime next, out bool needsUpdate);
			// With update/last unset, UPDATE_LAST goes out as "0" and the helper is expected to
			// read it as MinServiceDateTime; a missing last update also counts as old, so an
			// update is needed.
			Assert.Equal(Globals.MinServiceDateTime, last);
			Assert.True(needsUpdate);
		}

		[Fact]
		public void LicenceIsAbsent()
		{
			command.BestLicense licence = Helper().GetLicense();
			Assert.Equal("", licence.License.SerialNumber);
			// The service sends an empty SERIAL, and the licence must have already ended.
			Assert.True(licence.License.EndDate.ToDateTime() < System.DateTime.Today);
		}

		[Fact]
		public void SettingsChangeIsReadBack()
		{
			ProtoHelper helper = Helper();
			RenmeVia.settings.ScanSettings scan = new RenmeVia.settings.ScanSettings(helper);
			Assert.True(helper.ReadAllSettings().OnAccess);
			// Switching on-access off must leave PUA detection on, and the last line switches
			// on-access back on for later tests.
			Assert.True(helper.SetSettings(scan.SetOnAccess(false)));
			scan.ReadOnAccess(out bool onAccess, out bool pua);
			Assert.False(onAccess);
			Assert.True(pua);
			Assert.True(helper.SetSettings(scan.SetOnAccess(true)));
		}

		[Fact]
		public void ServiceLogGetsLine()
		{
			Helper().WriteToServiceLog(LogLevel.Info, "hello from the GUI");
			// The line reaches the "guardx" log with the prefix "[GUI Info]".
			Assert.Contains("[GUI Info] hello from the GUI", _service.Log("guardx"));
		}

		[Fact]
		public void ChangesNeedPasswordOnceSet()
		{
			ProtoHelper helper = Helper();
			Assert.True(helper.SetSettings(new RenmeVia.settings.ExtrasSettings(helper).SetAdminPasswd("secret")));
			Assert.True(helper.IsAdminPasswordSet());
			RenmeVia.settings.ScanSettings scan = new RenmeVia.settings.ScanSettings(helper);
			// Once a password is set, the unauthorized helper's change is refused.
			Assert.False(helper.SetSettings(scan.SetOnAccessPua(false)));
			AdminPassword admin = null;
			// The lambdas capture admin, which is assigned on the next line because AdminPassword
			// needs the authorized helper first; admin is read only when the helper calls them.
			ProtoHelper authorized = Helper(() => admin.GetAuthToken(), () => admin.Authorize("secret"), () => admin.IncreaseNc());
			admin = new AdminPassword(authorized);
			Assert.True(authorized.SetSettings(scan.SetOnAccessPua(true)));
			// Setting an empty password removes it again, so later tests run without one.
			Assert.True(authorized.SetSettings(new RenmeVia.settings.ExtrasSettings(helper).SetAdminPasswd("")));
			Assert.False(helper.IsAdminPasswordSet());
		}

		[Fact]
		public void RefusalBecomesProtoException()
		{
			ProtoHelper helper = Helper();
			// The service refuses the request for the log file "none", and the helper turns that
			// into a ProtoException carrying GenericError; GetLogfile is expected to give an empty
			// string for the same refusal.
			ProtoException refusal = Assert.Throws<ProtoException>(() => helper.SendCommand(new CoreActions { ClientAction = new ClientAction { GetLogFile = new command.GetLogFile { ScanLogName = "none" } } }));
			Assert.Equal(common.errors.general.General.GenericError, refusal.error.General);
			Assert.Equal("", helper.GetLogfile("none"));
		}

		[Fact]
		public void StoppedServiceGivesEmptyResponse()
		{
			// The finally block starts the service again so later tests in the collection find it
			// running.
			_service.Stop();
			try
			{
				PipeCommands pipe = new PipeCommands(16385u);
				Assert.False(pipe.IsOpen());
				// With the service down, the raw pipe gives a response whose Status is null, and
				// the helper turns that into a ProtoException.
				Assert.Null(pipe.ProtoCommand(new communication.client_control.Command()).Status);
				Assert.Throws<ProtoException>(() => Helper().SendCommand(new CoreActions { ContactInfo = new ContactInfoAction { ActionType = ActionType.Read } }));
			}
			finally
			{
				_service.Start();
			}
		}
	}
}
