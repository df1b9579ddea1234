using System;

namespace prineren {
		#region NopCommand - wedge commands

		/// <summary>
		/// Summary description for CMNopCommand.
		/// </summary>
		public partial class CMNopCommand : IDisposable 
		{
			#region Instanzvariable

			/// <summary>
			/// The ismx interface object.
			/// </summary>
			private System.ValueType m_ipIsmxComm;

			/// <summary>
			/// The c++ instance.
			/// </summary>
			unsafe private guardxlib.commands.CNopCommand * m_pNopCommand;

			#endregion

			#region Dispose

			/// <summary>
			/// Public half of the dispose pattern; the native command behind m_pNopCommand is
			/// released by Dispose(bool) in another part of this partial class. Every command class
			/// in this file repeats this two-step body, so a change to the order here applies to
			/// all of them.
			/// </summary>
			public void Dispose()
			{
				// By the usual pattern, true marks an explicit call, so Dispose(bool) may also
				// touch managed state such as m_ipIsmxComm; a finalizer path passes false and must
				// leave managed members alone.
				Dispose(true);
				// Runs only after Dispose(true) returns. If the release throws, this line is
				// skipped and any finalizer stays registered, so the native object still gets
				// another chance at release; once this line has run, no finalizer releases the
				// same pointer a second time.
				GC.SuppressFinalize(this);
			}

			#endregion
		}


		#endregion

		#region NopCommandGuardxComm - wedge commands

		/// <summary>
		/// Summary description for CMNopCommandGuardxComm.
		/// </summary>
		public partial class CMNopCommandGuardxComm : IDisposable
		{
			#region Instanzvariable

			/// <summary>
			/// The c++ instance.
			/// </summary>
			unsafe private guardxlib.commands.CNopCommand * m_NopCommand;

			#endregion

			#region Dispose

			/// <summary>
			/// Same order as CMNopCommand.Dispose; this wrapper keeps only the native pointer
			/// m_NopCommand and no interface value beside it.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion

		}


		#endregion 

		#region GetVirusList_guardx_Command - wedge commands

		/// <summary>
		/// Summary description for CMGetVirusList_guardx_Command.
		/// </summary>
		public partial class CMGetVirusList_guardx_Command : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The virus list command instance.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CGetVirusListCommand * m_pGetVirusListCommand;
			#endregion

			#region Dispose

			/// <summary>
			/// Same order as CMNopCommand.Dispose; only m_pGetVirusListCommand is held here.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion

		}


		#endregion

		#region GetLicenseList - wedge commands

		/// <summary>
		/// Summary description for CMLicenseList.
		/// </summary>
		public partial class CMLicenseList : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The license list command instance.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CLicenseListCommand * m_pGetLicenseListCommand;
			#endregion

			#region Dispose

			/// <summary>
			/// Same order as CMNopCommand.Dispose; only m_pGetLicenseListCommand is held here.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion

		}


		#endregion

		#region VirusList_guardx_ActionCommand - wedge commands

		/// <summary>
		/// Summary description for CMVirusList_guardx_ActionCommand.
		/// </summary>
		public partial class CMVirusList_guardx_ActionCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The virus action command instance.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CVirusListActionCommand * m_pVirusListActionCommand;
			#endregion

			#region convert struct
			/// <summary>
			/// Copies the managed CMAction into the native Action that b points to and returns b
			/// itself, so the call can sit inline where a native pointer is expected. Nothing is
			/// allocated here: b must already point to a writable Action, and the caller owns that
			/// storage and its lifetime.
			/// </summary>
			unsafe guardxlib.commands.guardx.CVirusListActionCommand.Action * ConvertStruct_CMAction(guardxlib.commands.guardx.CVirusListActionCommand.Action * b, CMAction a )
			{
				// The explicit cast runs unchecked by default, so if LocalId is wider than int, a
				// value outside the int range wraps instead of throwing.
				b->m_wLocalID		= (int) a.LocalId;
				// A C# enum cast never checks membership; a Type value with no matching
				// EVirusAction member passes through as its bare number.
				b->m_action			= (guardxlib.commands.guardx.CVirusListActionCommand.EVirusAction) a.Type;
				// Only the two fields above are written; every other field of *b keeps whatever it
				// held before the call.
				return b;
			}
			#endregion
			#region Dispose

			/// <summary>
			/// Same order as CMNopCommand.Dispose; only m_pVirusListActionCommand is held here.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}


		#endregion 

		#region GetCountFilesCommand - wedge commands

		/// <summary>
		/// Summary description for CMCountFilesCommand.
		/// </summary>
		public partial class CMCountFilesCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The CountFilesCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CCountFilesCommand * m_pCountFilesCommand;
			#endregion

			#region Dispose

			/// <summary>
			/// From this class on, each wrapper also keeps an m_ipGuardxComm value beside its
			/// native pointer; Dispose keeps the same order as CMNopCommand.Dispose.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}


		#endregion 

		#region DeleteScanCommand - wedge commands

		/// <summary>
		/// Summary description for CMDeleteScanCommand.
		/// </summary>
		public partial class CMDeleteScanCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The DeleteScanCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CDeleteScanCommand * m_pDeleteScanCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region StopScanCommand - wedge commands

		/// <summary>
		/// Summary description for CMStopScanCommand.
		/// </summary>
		public partial class CMStopScanCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The StopScanCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CStopScanCommand * m_pStopScanCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region CheckForBinaryInstallCommand - wedge commands

		/// <summary>
		/// Summary description for CMCheckForBinaryInstallCommand.
		/// </summary>
		public partial class CMCheckForBinaryInstallCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The CheckForBinaryInstallCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CCheckForBinaryInstallCommand * m_pCheckForBinaryInstallCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region InstallBinaryCommand - wedge commands

		/// <summary>
		/// Summary description for CMInstallBinaryCommand.
		/// </summary>
		public partial class CMInstallBinaryCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The InstallBinaryCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CInstallBinaryCommand * m_pInstallBinaryCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region CleanSystemCommand - wedge commands

		/// <summary>
		/// Summary description for CMCleanSystemCommand.
		/// </summary>
		public partial class CMCleanSystemCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The CleanSystemCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CCleanSystemCommand * m_pCleanSystemCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region CMCleanBadlisCommand - wedge Command

		/// <summary>
		/// Summary description for CMCleanBadlisCommand.
		/// </summary>
		public partial class CMCleanBadlistCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The CleanBadlistCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CCleanBadlistCommand * m_pCleanBadlistCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 
		 
		#region LicenseDeleteAllFirstCommand - wedge commands

		/// <summary>
		/// Summary description for CMLicenseDeleteAllFirstCommand.
		/// </summary>
		public partial class CMLicenseDeleteAllFirstCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The LicenseDeleteAllFirstCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CLicenseDeleteAllFirstCommand * m_pLicenseDeleteAllFirstCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 
		
		#region LicenseCleanCommand - wedge commands

		/// <summary>
		/// Summary description for CMLicenseCleanCommand.
		/// </summary>
		public partial class CMLicenseCleanCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The LicenseCleanCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CLicenseCleanCommand * m_pLicenseCleanCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 
				
		#region PauseScanCommand - wedge commands

		/// <summary>
		/// Summary description for CMPauseScanCommand.
		/// </summary>
		public partial class CMPauseScanCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The PauseScanCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CPauseScanCommand * m_pPauseScanCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region CMGetSerialCommand - wedge Command

		/// <summary>
		/// Summary description for CMGetSerialCommand.
		/// </summary>
		public partial class CMGetSerialCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetSerialCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetSerialCommand * m_pGetSerialCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region LicenseDeleteCommand - wedge commands

		/// <summary>
		/// Summary description for CMLicenseDeleteCommand.
		/// </summary>
		public partial class CMLicenseDeleteCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The LicenseDeleteCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CLicenseDeleteCommand * m_pLicenseDeleteCommand;
			#endregion

			#region Dispose

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion 

		#region SystemMetricsCommand - wedge commands

		/// <summary>
		/// Summary description for CMSystemMetricsCommand.
		/// </summary>
		public partial class CMSystemMetricsCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The SystemMetricsCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CSystemMetricsCommand * m_pSystemMetricsCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region GetApptypeCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetApptypeCommand.
		/// </summary>
		public partial class CMGetApptypeCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetApptypeCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetApptypeCommand * m_pGetApptypeCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region StartScanCommand2 - wedge Command

		/// <summary>
		/// Summary description for CMStartScanCommand2.
		/// </summary>
		public partial class CMStartScanCommand2 : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The StartScanCommand2 object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CStartScanCommand2 * m_pStartScanCommand2;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region GetScaninfo - wedge Command

		/// <summary>
		/// Summary description for CMGetScaninfoCommand.
		/// </summary>
		public partial class CMGetScaninfoCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetScaninfoCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetScaninfoCommand * m_pGetScaninfoCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region GetDORLERIALicenseInfoCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetDORLERIALicenseInfoCommand.
		/// </summary>
		public partial class CMGetDORLERIALicenseInfoCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetDORLERIALicenseInfoCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetDORLERIALicenseInfoCommand * m_pGetDORLERIALicenseInfoCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region CMGetScandurationCommand

		/// <summary>
		/// Summary description for CMGetScandurationCommand.
		/// </summary>
		public partial class CMGetScandurationCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetScandurationCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetScandurationCommand * m_pGetScandurationCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion

		#region GetScandataCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetScandataCommand.
		/// </summary>
		public partial class CMGetScandataCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetScandataCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetScandataCommand * m_pGetScandataCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion
		
		#region GetGuardxStatusCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetGuardxStatusCommand.
		/// </summary>
		public partial class CMGetGuardxStatusCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetGuardxStatusCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CGetGuardxStatusCommand * m_pGetGuardxStatusCommand;
			#endregion

			#region GetGuardxStatusCommandMethods
			/// <summary>
			/// Get Mainpath
			/// </summary>
			/// <returns>Mainpath</returns>
			unsafe public String MainPath()
			{
				// The native command is read through a raw byte offset instead of a field name, so
				// 2108 must match the CGetGuardxStatusCommand layout of the native library this is
				// built against. Any change to that class shifts every offset used in this region.
				// The byte* cast makes the sum count bytes: adding 2108 to the typed pointer would
				// instead move 2108 whole command objects forward. Call only while
				// m_pGetGuardxStatusCommand points to a live native command, that is, before
				// Dispose.
				return Module1.PtrToUtf8String(Module1.GetStringParamChars((guardxlib.commands.CStringParam*)((byte*)m_pGetGuardxStatusCommand + 2108)));
			}

			/// <summary>
			/// Get ISMX Host
			/// </summary>
			/// <returns>ISMXHost</returns>
			unsafe public String ISMXHost()
			{
				// Same layout rule, at 1860 bytes. The value is read again on every call, so it
				// shows whatever the native command holds at that moment.
				return Module1.PtrToUtf8String(Module1.GetStringParamChars((guardxlib.commands.CStringParam*)((byte*)m_pGetGuardxStatusCommand + 1860)));
			}

			/// <summary>
			/// Get LicenseSerial
			/// </summary>
			/// <returns>LicenseSerial</returns>
			unsafe public String LicenseSerial()
			{
				// Same layout rule, at 1692 bytes. This is the lowest of the four offsets read
				// here.
				return Module1.PtrToUtf8String(Module1.GetStringParamChars((guardxlib.commands.CStringParam*)((byte*)m_pGetGuardxStatusCommand + 1692)));
			}

			/// <summary>
			/// Get LicenseOwner
			/// </summary>
			/// <returns>LicenseOwner</returns>
			unsafe public String LicenseOwner()
			{
				// Same layout rule, at 1720 bytes, which is 28 bytes past the offset LicenseSerial
				// reads. If the native layout changes, check both offsets together.
				return Module1.PtrToUtf8String(Module1.GetStringParamChars((guardxlib.commands.CStringParam*)((byte*)m_pGetGuardxStatusCommand + 1720)));
			}

			#endregion
			
			#region Dispose
			/// <summary>
			/// After this call the four getters above must not be used, because they read through
			/// the native pointer that this wrapper releases.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region GetDataConfFileCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetDataConfFileCommand.
		/// </summary>
		public partial class CMGetDataConfFileCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetDataConfFileCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetDataConfFileCommand * m_pGetDataConfFileCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region CMGetSupportfileCommand

		/// <summary>
		/// Summary description for CMGetSupportfileCommand.
		/// </summary>
		public partial class CMGetSupportfileCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetSupportfileCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetSupportfileCommand * m_pGetSupportfileCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region GetBadMailFile__Command - wedge commands

		/// <summary>
		/// Summary description for CMGetBadMailFileCommand.
		/// </summary>
		public partial class CMGetBadMailFileCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetBadMailFileCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetBadMailFileCommand * m_pGetBadMailFileCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region MGetBadFileCommand - wedge commands
		/// <summary>
		/// Summary description for CMGetBadFileCommand.
		/// </summary>
		public partial class CMGetBadFileCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetBadFileCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CGetBadFileCommand * m_pGetBadFileCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region AddLicenseCommand2 - wedge Command

		/// <summary>
		/// Summary description for CMAddLicenseCommand2.
		/// </summary>
		public partial class CMAddLicenseCommand2 : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The AddLicenseCommand2 object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CAddLicenseCommand2 * m_pAddLicenseCommand2;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region StartUpdateCommand - wedge commands

		/// <summary>
		/// Summary description for CMStartUpdateCommand.
		/// </summary>
		public partial class CMStartUpdateCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The StartUpdateCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CStartUpdateCommand * m_pStartUpdateCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region GetRASNamesCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetRASNamesCommand.
		/// </summary>
		public partial class CMGetRASNamesCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetRASNamesCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetRASNamesCommand * m_pGetRASNamesCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region GetFilesytemCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetFilesytemCommand.
		/// </summary>
		public partial class CMGetFilesytemCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetFilesytemCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetFilesytemCommand * m_pGetFilesytemCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region GetSpecificationsCommand - wedge commands

		/// <summary>
		/// Summary description for CMGetSpecificationsCommand.
		/// </summary>
		public partial class CMGetSpecificationsCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetSpecificationsCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetSpecificationsCommand * m_pGetSpecificationsCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region GetConfigFile - wedge commands

		/// <summary>
		/// Summary description for CMGetConfigFileCommand.
		/// </summary>
		public partial class CMGetConfigFileCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetConfigFileCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CGetConfigFileCommand * m_pGetConfigFileCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 

		#region GetDefaultConfigCommand - wedge Command

		/// <summary>
		/// Summary description for CMGetDefaultConfigCommand.
		/// </summary>
		public partial class CMGetDefaultConfigCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetDefaultConfigCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetDefaultConfigCommand * m_pGetDefaultConfigCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region CMGetProcessesCommand - wedge Command

		/// <summary>
		/// Summary description for CMGetProcessesCommand.
		/// </summary>
		public partial class CMGetProcessesCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetProcessesCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetProcessesCommand * m_pGetProcessesCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region SetConfigFileCommand2 - wedge commands

		/// <summary>
		/// Summary description for CMSetConfigFileCommand2.
		/// </summary>
		public partial class CMSetConfigFileCommand2 : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The SetConfigFileCommand2 object.
			/// </summary>
			unsafe private guardxlib.commands.guardx.CSetConfigFileCommand2 * m_pSetConfigFileCommand2;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region GetUpdateLogCommand - Wedge Command

		/// <summary>
		/// Summary description for CMGetUpdateLogCommand.
		/// </summary>
		public partial class CMGetUpdateLogCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetUpdateLogCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetUpdateLogCommand * m_pGetUpdateLogCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region GetCleanSystemLogCommand - Wedge Command

		/// <summary>
		/// Summary description for CMGetCleanSystemLogCommand.
		/// </summary>
		public partial class CMGetCleanSystemLogCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetCleanSystemLogCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetCleanSystemLogCommand * m_pGetCleanSystemLogCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion

		#region CMGetLogfileCommand

		/// <summary>
		/// Summary description for CMGetLogfileCommand.
		/// </summary>
		public partial class CMGetLogfileCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetLogfileCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetLogfileCommand * m_pGetLogfileCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion
		
		#region GetSharepointInfoCommad - wedge commands

		/// <summary>
		/// Summary description for CMGetSharepointInfoCommand.
		/// </summary>
		public partial class CMGetSharepointInfoCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetSharepointInfoCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetSharepointInfoCommand * m_pGetSharepointInfoCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion

		#region CMChangeLanguageCommand - wedge commands

		/// <summary>
		/// Summary description for CMChangeLanguageCommand.
		/// </summary>
		public partial class CMChangeLanguageCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The ChangeLanguageCommand object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CChangeLanguageCommand * m_pChangeLanguageCommand;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
	
		#region GetProcessExclutionInformation - wedge commands

		/// <summary>
		/// Summary description for CMGetProcessExclusionsInformation.
		/// </summary>
		public partial class CMGetProcessExclusionsInformation : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The GetProcessExclusionsInformation object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CGetProcessExclusionsInformation * m_pGetProcessExclusionsInformation;
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
		
		#region MRegisterSharepointCommand 

		/// <summary>
		/// Summary description for CMRegisterSharepointCommand.
		/// </summary>
		public partial class CMRegisterSharepointCommand : IDisposable
		{
			#region Instanzvariable
			/// <summary>
			/// The guardx interface object.
			/// </summary>
			private System.ValueType m_ipGuardxComm;

			/// <summary>
			/// The RegisterSharepoint object.
			/// </summary>
			unsafe private guardxlib.commands.guardxservice.CRegisterSharepointCommand * m_pRegisterSharepointCommand;

			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}

		#endregion 
    	
}
