/*
 * Exercises the prineren client library: ReturnValueTests checks that a return message compares
 * equal to its value under the library's several success names, and PipeSessionTests opens pipe
 * sessions to the running service to check connecting, status, specification, logging and the
 * observer. Tests that stop the service restart it in finally and status tests set configuration
 * back, so the shared fixture is left running for the other tests in the collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using prineren;
using Xunit;

namespace Security.Tests
{
	public class ReturnValueTests
	{
		[Fact]
		public void ResultComparesAsItsValueUnderEverySuccessName()
		{
			CMReturnMessage ok = new CMReturnMessage(CMStdReturnValue.RV_OK, "");
			// RV_OK, ERROR_SUCCESS, e_CMSTDRET_SUCCESS and code 100 are asserted to be one value,
			// so == holds across these names.
			Assert.True(ok == CMStdReturnValue.ERROR_SUCCESS);
			Assert.Equal(CMStdReturnValue.e_CMSTDRET_SUCCESS, ok.Value);
			Assert.Equal((CMStdReturnValue)CMStdReturnCode.CMStdReturnCode100, ok.Value);
			// A pipe error must not compare equal to any success name.
			Assert.False(new CMReturnMessage(CMStdReturnValue.RV_PIPEIO_ERROR, "") == CMStdReturnValue.CM_SUCCESS);
		}
	}

	[Collection("service")]
	public class PipeSessionTests
	{
		private readonly ServiceFixture _service;

		public PipeSessionTests(ServiceFixture service)
		{
			_service = service;
		}

		[Fact]
		public void ConnectsAndStoppedServiceGivesPipeError()
		{
			Assert.True(new CAlreRiaClientComm(16385).NopCommand() == CMStdReturnValue.e_CMSTDRET_SUCCESS);
			_service.Stop();
			try
			{
				Stopwatch watch = Stopwatch.StartNew();
				Assert.Equal(CMStdReturnValue.e_CMSTDRET_NO_CONNECTION_SERVICE, new CAlreRiaClientComm(16385).NopCommand().Value);
				// With the service stopped, the client must report no connection within 15 seconds
				// rather than wait on the pipe.
				Assert.True(watch.ElapsedMilliseconds < 15000);
			}
			finally
			{
				// Restarts in finally so later tests find the service running even after a failed
				// assert.
				_service.Start();
			}
		}

		[Fact]
		public void StatusFollowsConfiguration()
		{
			CAlreRiaClientComm client = new CAlreRiaClientComm(16385, ".");
			CAlreRiaInfo info = new CAlreRiaInfo();
			Assert.Equal(CMStdReturnValue.RV_OK, client.GetGuardxStatusCommand(ref info).Value);
			Assert.True(info.SystemProt);
			// ChecksumSecId must equal what CMFunctions.MyGetCrc32FromCSID computes on the client
			// side.
			Assert.Equal((uint)CMFunctions.MyGetCrc32FromCSID(), info.ChecksumSecId);
			Assert.Equal("", info.Serial);
			SetConfig("global/livescanstatus=no");
			client.GetGuardxStatusCommand(ref info);
			// Turning livescan off must clear both SystemProt and WatchState; the next line turns
			// it back on.
			Assert.False(info.SystemProt);
			Assert.Equal(0u, info.WatchState);
			SetConfig("global/livescanstatus=yes");
		}

		[Fact]
		public void SpecificationGivesProductNameAndType()
		{
			string name = "", type = "", none = "";
			bool cloud = true;
			// none fills every field the test ignores, so it ends holding whatever the last of
			// them received.
			CMReturnMessage result = new CAlreRiaClientComm(16387, ".").GetSpecificationValueCommand(ref name, ref type, ref none, ref none, ref none, ref none, ref none, ref none, ref none, ref none, ref none, ref none, ref none, ref cloud);
			Assert.Equal(CMStdReturnValue.RV_OK, result.Value);
			Assert.Equal("Security", name);
			Assert.Equal("VU", type);
			Assert.False(cloud);
		}

		[Fact]
		public void LogLandsInServiceLog()
		{
			CAlreRiaClientComm client = new CAlreRiaClientComm(16387, ".");
			client.Log((uint)CMLogType._LOG_INFO, "[OUTLOOK] hello log");
			// A Nop round trip follows the log call before the guardx log is read.
			client.NopCommand();
			Assert.Contains("[3840] [OUTLOOK] hello log", _service.Log("guardx"));
		}

		[Fact]
		public void ObserverGetsEventAndSeesServiceStop()
		{
			CAlreRiaClientComm watcher = new CAlreRiaClientComm(16385);
			List<int> events = new List<int>();
			watcher.ServiceEvent += (id, text) => events.Add(id);
			Assert.True(watcher.StartObserverSession());
			// Writing the configuration is expected to raise event id 0, polled for up to about
			// five seconds.
			SetConfig("global/mailscanstatus=yes");
			for (int i = 0; i < 50 && events.Count == 0; i++)
			{
				Thread.Sleep(100);
			}
			Assert.Contains(0, events);
			_service.Stop();
			try
			{
				// Polls up to about five seconds for the observer to notice the stopped service.
				for (int i = 0; i < 50 && watcher.IsWatcherConnected(); i++)
				{
					Thread.Sleep(100);
				}
				Assert.False(watcher.IsWatcherConnected());
			}
			finally
			{
				_service.Start();
			}
		}

		/// <summary>
		/// Changes one line of the service's configuration through GET_CONFIGFILE/SET_CONFIGFILE.
		/// </summary>
		private static void SetConfig(string line)
		{
			ConfigClient client = new ConfigClient();
			List<string> config = client.Get();
			string path = line.Substring(0, line.IndexOf('='));
			// path excludes the equals sign and path plus equals matches the whole key, e.g.
			// global/livescanstatus=no removes global/livescanstatus=yes but not a longer key
			// starting with the same text.
			config.RemoveAll(l => l.StartsWith(path + "=", StringComparison.OrdinalIgnoreCase));
			config.Add(line);
			Assert.Equal(CMStdReturnValue.RV_OK, client.Set(config).Value);
		}

		private class ConfigClient : CAlreRiaClientComm
		{
			public ConfigClient()
				: base(16385)
			{
			}

			public List<string> Get()
			{
				List<string> lines = new List<string>();
				Request("GET_CONFIGFILE", null, lines);
				return lines;
			}

			/// <summary>
			/// Sends the full list back, replacing the service's configuration.
			/// </summary>
			public CMReturnMessage Set(List<string> lines) => Request("SET_CONFIGFILE", lines, null);
		}
	}
}
