// Stand-in for the native guardxlib that was linked into prineren_w32.dll. The native layer is
// gone: these are the empty native types and the helpers the kept prineren files call. Memory
// helpers work on the process heap; the session and log helpers do nothing, because prineren's
// managed session (CMClientComm.Session.cs) talks to the service instead.
using System;
using System.Runtime.InteropServices;
using container;
using guardxlib;
using guardxlib.commands;
using guardxlib.commands.comm;
using guardxlib.commands.internal_;
using guardxlib.commands.guardxservice;
using myheap;

internal static unsafe class NativeModule
{
	public static void* @new(uint size) => (void*)Marshal.AllocHGlobal((int)size);

	public static void delete(void* ptr, uint size) => FreeMemory(ptr);

	public static void* AllocateMemory(uint size) => @new(size);

	public static void FreeMemory(void* ptr)
	{
		if (ptr != null)
		{
			Marshal.FreeHGlobal((IntPtr)ptr);
		}
	}

	public static void HeapFree(CMyHeap* heap, void* ptr) => FreeMemory(ptr);

	public static string ToManagedString(sbyte* str) => str == null ? "" : Marshal.PtrToStringAnsi((IntPtr)str);

	/// <summary>
	/// CRC-32 of this machine's id (/etc/machine-id, else the machine name).
	/// </summary>
	public static uint GetCrc32FromCSID()
	{
		string id = System.IO.File.Exists("/etc/machine-id") ? System.IO.File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
		uint crc = 0xFFFFFFFFu;
		foreach (byte b in System.Text.Encoding.ASCII.GetBytes(id))
		{
			crc ^= b;
			for (int i = 0; i < 8; i++)
			{
				crc = (crc >> 1) ^ (0xEDB88320u & (uint)-(int)(crc & 1));
			}
		}
		return ~crc;
	}

	public static int GeneratePassword(sbyte* buffer, uint length) => 0;

	public static CEventCommandSetGuardx* ConstructEventCommandSetGuardx(CEventCommandSetGuardx* ptr, HWND__* hwnd) => ptr;

	public static int DefaultSendParameter() => 0;

	public static bool SimpleGuardxCommSend(CSimpleGuardxComm* comm, CGuardxPipeCommand* cmd, bool wait, int parameter) => false;

	public static void Log(CMyLog* log, uint type, sbyte* text)
	{
	}

	public static void SetMaxFileSize(CMyFileLog* log, ulong size)
	{
	}

	public static void AssignGuardxStatus(GuardxStatus* dest, GuardxStatus* src) => *dest = *src;

	public static void ClearGuardxStatus(GuardxStatus* status) => *status = default;

	public static void AssignLicenseRef(LicenseRef* dest, LicenseRef* src) => *dest = *src;

	public static void ClearLicenseRef(LicenseRef* license) => *license = default;

	public static void ClearStringList(CMyStringList* list)
	{
	}

	public static void RemoveNode(CMyList* list, NODE* node)
	{
	}

	public static void DestroyList(CMyList* list)
	{
	}
}

public struct HWND__ { }

public struct NODE { }

namespace container
{
	public struct CMyList { }

	public struct CMyStringList { }
}

namespace myheap
{
	public struct CMyHeap { }
}

namespace guardxlib
{
	public struct CGuardxSession { }

	public struct CGuardxPipeEventSession { }

	public struct CMyThreadSave { }

	public struct CONNECTION_INFO { }

	public struct CMyLog { }

	public struct CMyFileLog { }

	public enum CONTYPE { }
}

namespace guardxlib.commands
{
	public struct CCommandSet { }

	public struct CGuardxPipeCommand { }
}

namespace guardxlib.commands.comm
{
	public struct CSimpleGuardxComm { }
}

namespace guardxlib.commands.internal_
{
	public struct CEventCommandSetGuardx { }
}
