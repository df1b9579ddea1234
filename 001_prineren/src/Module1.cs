/*
 * Module1 gathers interop declarations and small helper routines for the guardx client code.
 * Native methods from Win32, the C runtime and the library are declared here, and the managed
 * bodies below call them directly. Several routines manage raw memory laid out at fixed offsets (a
 * buffer pointer, a count, a capacity and a grow step), growing it with realloc and releasing it
 * with free. Parameter helpers look up a name in a CParameterStore and then either parse the text
 * they find or write a stored default, and their result says which of the two happened. Other
 * routines keep free items of a chunked heap in a size-keyed balanced tree, convert between UTF-8,
 * UTF-16 and code points, clone command objects into fresh allocations, and track module load and
 * unload state in static fields guarded by interlocked counters and GCHandles.
 */
using guardxlib;
using guardxlib.comm;
using guardxlib.commands;
using guardxlib.commands.guardx;
using guardxlib.commands.internal_;
using guardxlib.commands.comm;
using guardxlib.commands.comm.host;
using guardxlib.commands.guardxservice;
using guardxlib.commands.kickoff;
using container;
using myheap;
using myhash;
using std;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// bte resets this field to its default value. FixedAddressValueType keeps the static field at
	/// one address for the lifetime of the application domain, and the same holds for the other
	/// fields marked this way below.
	/// </summary>
	[FixedAddressValueType]
	internal static f.Progress awk;

	/// <summary>
	/// btq uses this as a one-shot gate. Interlocked.Exchange sets it to 1 and returns the old
	/// value, so only the first caller sees 0 and runs the unload path. bta sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int awm;

	/// <summary>
	/// btf resets this field to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static f.Progress awn;

	/// <summary>
	/// btq does its unload work only while this is nonzero. bsz sets it to 0, and after that btq
	/// skips the work entirely.
	/// </summary>
	[FixedAddressValueType]
	internal static int aws;

	/// <summary>
	/// btd resets this field to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static f.Progress awt;

	/// <summary>
	/// btb sets this flag back to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool awv;

	/// <summary>
	/// btc resets this field to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static f.Progress aww;

	/// <summary>
	/// This is the end of the app-domain exit list, stored in encoded form. _initatexit_app_domain
	/// sets it to the same value as the begin pointer, which means the list starts empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds a raw GCHandle value, which btz turns back into a handle. A null value means btz
	/// returns null, and bua sets it to null before it calls bub.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* axj;

	/// <summary>
	/// A nesting count kept by bug and buh. bug starts it again from 0 when bue reports no object,
	/// and buh calls bud once the count falls back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int axk;

	/// <summary>
	/// The capacity of the app-domain exit list, counted in entries. It is set to 32 for the
	/// 128-byte block, which is 32 entries of 4 bytes each.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// The start of the app-domain exit list, kept in the form EncodePointer returns. It has to go
	/// through DecodePointer before it can be dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// The Kernel32 routine that reverses EncodePointer. Pointers stored by the atexit initializers
	/// below are only usable after they pass through it.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint="DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public extern static unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// The atexit initializers run the list pointers through this, so the stored fields never hold
	/// the plain address.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public extern static unsafe void* EncodePointer(void* _Ptr);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ulong bum(CMyStream* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bun(CMyStream* p0, void* p1, uint p2);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe void buo(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	internal extern static void _invalid_parameter_noinfo_noreturn();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bup(CMimeMail* p0, seq.wseq* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void buq(CMimeMail* p0, CMimePart* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bur(CMyStreamStaticBuffer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bus(CMimePartInfo* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CMimePartFile* but(CMimeMail* p0, CMimePartMulti* p1, CMyStream* p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void buu(CMimeMail* p0, sbyte* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// The C runtime strchr returns a pointer to the first occurrence of the character in the
	/// string, or null when the character does not appear.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	internal extern static unsafe sbyte* strchr(sbyte* p0, int p1);

	/// <summary>
	/// A C runtime comparison that ignores case and looks at no more than p2 characters. A result
	/// of zero means the strings are equal.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	internal extern static unsafe int _strnicmp(sbyte* p0, sbyte* p1, uint p2);

	/// <summary>
	/// The result is marshalled as a single byte, as are the other bool returns marked U1 here.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool IsMailHeaderLineEx(sbyte* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void buv(CMimeMail* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool buw(CMyStream* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe CGuardxStatusBaseCommand* bux(CGuardxStatusBaseCommand* p0, sbyte* p1, uint p2);

	/// <summary>
	/// bem calls this to read the base command from the input pipe. A false result makes bem return
	/// false before the list is read.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bvd(CGuardxPipeCommand* p0, GuardxPipe* p1);

	/// <summary>
	/// bem calls this with the stream that starts 28 bytes into the pipe and with the list that
	/// should receive the data.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bve(CMyStream* p0, ds* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint bvf(CMyStream* p0, ar* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bvg(CGuardxPipeCommand* p0, CBinaryParam* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int bvh(CMyStream* p0);

	/// <summary>
	/// The wide-character CreateFile from Win32. It takes the same flags as CreateFileA below, but
	/// the path is in UTF-16.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvi(CMyStreamHandle* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CMyStream* bvj(CMyStream* p0, MY_STREAM_FLAGS p1, uint p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe ulong bvk(CMyStream* p0, long p1, uint p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvl(CMyStream* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bvm(CMyStream* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bvn(CMyStreamBuf* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvo(CGuardxPipeCommand* p0, CBinaryParam* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe uint bvp(CMyStream* p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bvg(CGuardxPipeCommand* p0, CParam* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bvq(CSimpleGuardxComm* p0, CGuardxPipeCommand* p1, [MarshalAs(UnmanagedType.U1)] bool p2, CConnectionFailureHandler* p3);

	/// <summary>
	/// The Win32 call that returns the identifier of the calling process.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	internal extern static uint GetCurrentProcessId();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe CConnectionFailureHandler* bvr();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvs(CCommandDispatcher* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvt(CMyThreadSave* p0);

	/// <summary>
	/// Queries the state of a named pipe handle through Win32. Each output pointer may be null when
	/// that value is not needed.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe int GetNamedPipeHandleStateA(void* p0, uint* p1, uint* p2, uint* p3, uint* p4, sbyte* p5, uint p6);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe CSimpleGuardxComm* bvu(CSimpleGuardxComm* p0, uint p1, HWND__* p2, uint p3, sbyte* p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CMyThreadSave* bvv(CMyThreadSave* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CMyStreamOLWin* bvw(CMyStreamOLWin* p0, void* p1, void* p2, uint p3);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvx(CMyStreamOLWin* p0);

	/// <summary>
	/// Creates a Win32 event object. The first int chooses manual reset and the second one sets the
	/// initial signalled state.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CGuardxConnectionContext* bvy(CGuardxConnectionContext* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvz(GuardxPipe* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int InterlockedExchangeAdd(int* p0, int p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bwa(CParameterStore* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CMyLog* bwb(CMyLog* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bwc(CMyLog* p0);

	/// <summary>
	/// The C runtime realloc, used by bcc and bde. When it fails it returns null and leaves the old
	/// block untouched, and both callers rely on that to keep the array usable.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	internal extern static unsafe void* realloc(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bwd(CMyLog* p0, uint p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bwe(CGuardxConnection* p0, sbyte* p1, sbyte* p2, CONNECTION_INFO* p3);

	/// <summary>
	/// The C runtime malloc. ayk, bid and bmf check its result for null before they use the memory.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe void* malloc(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bwf(CMyHashTable* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bwg(CMyHashTable* p0, uint p1, [MarshalAs(UnmanagedType.U1)] bool p2, uint p3, uint p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bwh(CMyHashTable* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe _HASHENTRY* bwi(CMyHashTable* p0, sbyte* p1, void* p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bwj(CSettingsStore* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The C runtime memmove copies correctly even when the source and destination overlap. baa
	/// relies on this when it shifts a string toward its own start.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe void* memmove(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* bwk(uint p0);

	/// <summary>
	/// The C runtime free. The routines that clear arrays call it once and then set the stored
	/// pointer to zero.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe void free(void* p0);

	/// <summary>
	/// Win32 SendMessageA sends a message to a window and waits for it to be processed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CGuardxPipeCommand* bwl(CGuardxPipeCommand* p0, sbyte* p1, uint p2);

	/// <summary>
	/// The allocation routine used by the clone helpers and by ayu. Every caller shown here checks
	/// the result for null.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void* @new(uint p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe CGuardxPipeCommand* bwl(CGuardxPipeCommand* p0, CGuardxPipeCommand* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bwm(CGuardxPipeCommand* p0, GuardxPipe* p1);

	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe bool bwn(CGuardxPipeCommand* p0, GuardxPipe* p1);

	/// <summary>
	/// bjp passes its call on to this routine after it has recorded a value from the input pipe.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bwo(CGuardxPipeCommand* p0, GuardxPipe* p1, GuardxPipe* p2, CGuardxSessionContext* p3);

	/// <summary>
	/// bjq passes its call on to this routine after it has recorded a value from the input pipe.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bwp(CGuardxPipeCommand* p0, GuardxPipe* p1, GuardxPipe* p2, CGuardxSessionContext* p3);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bwq(CGuardxPipeCommand* p0);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* __std_type_info_name(__std_type_info_data* p0, __type_info_node* p1);

	/// <summary>
	/// The C runtime comparison that ignores case. It returns zero when the two strings are equal.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe int _stricmp(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bwr(CMyStream* p0, byte p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bws(void* p0, uint p1);

	/// <summary>
	/// Sized release. The clone helpers pass the same byte count they allocated, for example 560 in
	/// bdu.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void delete(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bvo(CGuardxPipeCommand* p0, CParam* p1);

	/// <summary>
	/// The single-argument bws, which bqa and bri call on the pointer stored in their object.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bws(void* p0);

	/// <summary>
	/// Win32 CloseHandle. bpz calls it once it has finished with the handle from CreateFileA.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe int CloseHandle(void* p0);

	/// <summary>
	/// Win32 CreateFileA, used by bpz. On failure it returns INVALID_HANDLE_VALUE, which is -1, and
	/// not null.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bwt(ar* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ar* bwu(ar* p0);

	/// <summary>
	/// The C runtime wide-string comparison that ignores case. bqg uses it to find duplicate
	/// entries in a list.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	internal extern static unsafe int _wcsicmp(char* p0, char* p1);

	/// <summary>
	/// The wide-character strchr. It returns a pointer to the first match, or null when there is
	/// none.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe char* wcschr(char* p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe int LookupAccountSidA(sbyte* p0, void* p1, sbyte* p2, uint* p3, sbyte* p4, uint* p5, _SID_NAME_USE* p6);

	/// <summary>
	/// Win32 conversion from the text form of a SID to a binary SID. The SID it returns has to be
	/// released with LocalFree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int ConvertStringSidToSidA(sbyte* p0, void** p1);

	/// <summary>
	/// Win32 LocalFree, which releases memory that the SID conversion calls allocate.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe void* LocalFree(void* p0);

	/// <summary>
	/// Win32 conversion from a binary SID to its text form. The string it returns has to be
	/// released with LocalFree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	internal extern static unsafe int ConvertSidToStringSidA(void* p0, sbyte** p1);

	/// <summary>
	/// Releases buffers returned by network API calls such as DsGetDcNameA.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	internal extern static unsafe uint NetApiBufferFree(void* p0);

	/// <summary>
	/// Win32 lookup of a domain controller. It allocates the info structure it returns, which has
	/// to be released with NetApiBufferFree.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe uint DsGetDcNameA(sbyte* p0, sbyte* p1, _GUID* p2, sbyte* p3, uint p4, _DOMAIN_CONTROLLER_INFOA** p5);

	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int LookupAccountNameA(sbyte* p0, sbyte* p1, void* p2, uint* p3, sbyte* p4, uint* p5, _SID_NAME_USE* p6);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe int bwv(sbyte* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int bww(sbyte* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe int bwx(sbyte* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Win32 GetDriveTypeA, which returns a code for the type of drive under the given root path.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	internal extern static unsafe uint GetDriveTypeA(sbyte* p0);

	/// <summary>
	/// Win32 ShellExecuteA. It returns a value greater than 32 when it succeeds.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe bool bwy(_OSVERSIONINFOEXW* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe HWND__* MyFindWindow(sbyte* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, uint p3, uint p4, HWND__* p5, sbyte* p6, HWND__* p7);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static uint GetCrc32FromCSID();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool ismailbox(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe sbyte* bwz(sbyte* p0, uint p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint ConvertVersionNumber(sbyte* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bxa(CMyFileLog* p0, ulong p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe CMyFileLog* bxg(CMyFileLog* p0, sbyte* p1, uint p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CGuardxConnectionContext* bvy(CGuardxConnectionContext* p0, CGuardxConnectionContext* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool bxh(CGuardxPipeCommand* p0, GuardxPipe* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bxi(CGuardxPipeCommandSession* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bxj(CMyTransferableLock* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bxk(GuardxPipe* p0, GuardxPipe* p1);

	/// <summary>
	/// Win32 conversion from UTF-16 to a multibyte code page. Passing 0 for the output size makes
	/// it return the size it needs.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe CWorkThread* bxl(CWorkThread* p0, uint p1, uint p2, WORKTHREAD_FLAGS p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void bxm(CWorkThread* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void bxn(CWorkThread* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	internal extern static unsafe void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// The C runtime terminate, which ends the process without returning.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	internal extern static void terminate();

	/// <summary>
	/// The _Init_thread routines below come from the C runtime support for thread-safe
	/// initialization of function-local statics.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static void _Init_thread_wait(uint p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _Init_thread_notify();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static void _Init_thread_unlock();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _Init_thread_lock();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static unsafe void* _getFiberPtrId();

	/// <summary>
	/// The C runtime cleanup that runs without ending the process. bto calls it only while awu is
	/// set.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void _cexit();

	/// <summary>
	/// Win32 Sleep. The argument is in milliseconds.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void Sleep(uint p0);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void abort();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal extern static void __security_init_cookie();

	/// <summary>
	/// Casts the prineren command pointer to the guardxlib type of the same name and passes it to
	/// boz. The cast only reinterprets the pointer and converts nothing.
	/// </summary>
	internal unsafe static void axw(prineren.CAutoUpdateMessageCommand2* self)
	{
		boz((guardxlib.commands.guardx.CAutoUpdateMessageCommand2*)self);
	}

	/// <summary>
	/// Resets the array at self and then prepares room for nStartCount elements of 4 bytes each.
	/// The layout used here is the buffer pointer at offset 0, the count at 4, the capacity at 8
	/// and the grow step at 12.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ayk(bj* self, uint nStartCount, uint _nGrowCount)
	{
		// bdj frees any previous buffer and zeroes the pointer, count and capacity, so
		// initializing a second time does not keep the old block.
		bdj(self);
		uint growCount;
		// A grow step of 0 or 1 is stored as 1, so bde always has at least one slot to add when it
		// grows.
		if (_nGrowCount <= 1U)
		{
			growCount = 1U;
		}
		else
		{
			growCount = _nGrowCount;
		}
		*(uint*)((byte*)self + 12) = growCount;
		*(uint*)((byte*)self + 8) = nStartCount;
		// When nStartCount is 0, nothing is allocated and the buffer pointer stays null from bdj,
		// yet the function still reports success.
		if (nStartCount != 0U)
		{
			// Each element takes 4 bytes, so an nStartCount of 10 asks malloc for 40 bytes.
			void* buffer = malloc(nStartCount << 2);
			*(void**)self = buffer;
			// When the allocation fails, the capacity and count are set to zero so the state
			// matches an empty array. The null pointer has already been stored at this point.
			if (buffer == null)
			{
				*(int*)((byte*)self + 8) = 0;
				*(int*)((byte*)self + 4) = 0;
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Writes the decimal digits of _UVal backwards, ending just before _RNext, and returns a
	/// pointer to the first digit. The caller must leave room for up to 10 digits, and no
	/// terminator is written. For example, 407 puts '7', '0' and '4' at _RNext-1, _RNext-2 and
	/// _RNext-3, and the function returns _RNext-3.
	/// </summary>
	internal unsafe static sbyte* ayq(sbyte* _RNext, uint _UVal)
	{
		uint value = _UVal;
		// Because the loop is a do-while, the value 0 still produces one digit, '0'.
		do
		{
			_RNext--;
			uint quotient = value / 10U;
			*_RNext = (sbyte)(value - quotient * 10U + 48U);
			value = quotient;
		}
		while (value != 0U);
		return _RNext;
	}

	internal unsafe static uint ays(cg* self)
	{
		// Returns 2147483647 (int.MaxValue) whatever self holds.
		return 2147483647U;
	}

	/// <summary>
	/// Allocates _Bytes plus 35 bytes and returns an address rounded up to a 32-byte boundary. The
	/// raw block address goes into the 4 bytes just before the returned pointer, so the block can
	/// be found again later.
	/// </summary>
	internal unsafe static void* ayu(uint _Bytes)
	{
		// The 35 extra bytes are 31 bytes of slack for alignment plus 4 bytes for the stored
		// pointer. If the sum wraps, which shows up as a size no larger than _Bytes, uint.MaxValue
		// is requested in place of the wrapped small size.
		uint size = _Bytes + 35U;
		if (size <= _Bytes)
		{
			size = uint.MaxValue;
		}
		void* block = @new(size);
		if (block != null)
		{
			// Adding 35 and clearing the low five bits gives the first 32-byte-aligned address
			// that lies at least 4 bytes past the block start. For example, a block at 0x1004
			// gives 0x1027 & ~31 = 0x1020, which leaves 28 bytes in front.
			void* aligned = (void*)((uint)block + 35U & 4294967264U);
			*(uint*)((byte*)aligned - 4) = (uint)block;
			return aligned;
		}
		// This is reached only when @new returned null. The runtime routine does not return, so
		// the null that follows is not meant to reach a caller.
		_invalid_parameter_noinfo_noreturn();
		return null;
	}

	internal unsafe static void ayy(cj._Bxty* self)
	{
	}

	internal unsafe static void ayz(cf* self)
	{
	}

	/// <summary>
	/// Returns where the characters of self start. If the 32-bit value at offset 20 is 16 or more,
	/// the first field holds a pointer to the data and that pointer is returned. Otherwise the data
	/// begins at self itself.
	/// </summary>
	internal unsafe static sbyte* azd(cg* self)
	{
		sbyte* result = (sbyte*)self;
		if (16U <= *(uint*)((byte*)self + 20))
		{
			result = *(sbyte**)self;
		}
		return result;
	}

	/// <summary>
	/// Trims, in place, every leading and trailing character of In that appears in the
	/// zero-terminated set noChars, and returns In. For example, " \tab\n" with the set " \t\n"
	/// becomes "ab". The leading run is removed by shifting the rest of the string down, and the
	/// trailing run by writing terminators over it.
	/// </summary>
	internal unsafe static sbyte* baa(sbyte* In, sbyte* noChars)
	{
		// start counts how many characters at the front of the string belong to the set.
		int start = 0;
		if (*In != 0)
		{
			sbyte firstNoChar = *noChars;
			do
			{
				// After the search, index points at the matching position in the set, or at the
				// set's terminator when the character is not in the set.
				int index = 0;
				// With an empty set, index stays 0, noChars[0] is the terminator, and trimming
				// stops at once.
				if (firstNoChar != 0)
				{
					sbyte current = In[start];
					sbyte candidate = firstNoChar;
					while (current != candidate)
					{
						index++;
						candidate = noChars[index];
						if (candidate == 0)
						{
							break;
						}
					}
				}
				// This character is not in the set, so the leading run ends here.
				if (noChars[index] == 0)
				{
					break;
				}
				start++;
			}
			while (In[start] != 0);
			// The shift happens only if something was trimmed. The remaining text and its
			// terminator, restLength + 1 bytes, move to the front, and memmove is needed because
			// the two regions overlap.
			if (start != 0)
			{
				sbyte* rest = In + start;
				sbyte* restEnd = rest;
				while (*restEnd != 0)
				{
					restEnd++;
				}
				int restLength = (int)(restEnd - rest);
				memmove((void*)In, (void*)rest, (uint)(restLength + 1));
			}
		}
		sbyte* end = In;
		while (*end != 0)
		{
			end++;
		}
		// last starts at the final character of the string. For an empty string it is -1, so the
		// trailing loop does not run.
		int last = (int)(end - In - 1);
		while (last >= 0)
		{
			int index = 0;
			sbyte firstNoChar = *noChars;
			if (firstNoChar != 0)
			{
				sbyte current = In[last];
				sbyte candidate = firstNoChar;
				while (current != candidate)
				{
					index++;
					candidate = noChars[index];
					if (candidate == 0)
					{
						break;
					}
				}
			}
			if (noChars[index] == 0)
			{
				break;
			}
			// Each trailing character that matches is cut off by writing a terminator over it, so
			// the string loses one character per pass.
			In[last] = 0;
			last--;
		}
		return In;
	}

	internal unsafe static void bac(cy* self)
	{
		// Casts self to fe* and forwards the call to blp. The cast reinterprets the pointer and
		// does nothing else.
		blp((fe*)self);
	}

	internal unsafe static void bae(av* self)
	{
		bad((cz*)self);
	}

	/// <summary>
	/// Fills a target from a named parameter. It reads the name from offset 8, the target from
	/// offset 12 and the default from offset 20. When bps returns null, the default goes to bgf and
	/// the result is false. Otherwise the text found goes to bhh and the result is true. The result
	/// tells whether the parameter was present, not whether storing it worked.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bbf(bf* self, CParameterStore* _params)
	{
		char* defaultValue = *(char**)((byte*)self + 20);
		bg* target = *(bg**)((byte*)self + 12);
		sbyte* name = *(sbyte**)((byte*)self + 8);
		sbyte* value = bps(_params, name);
		bool result;
		if (value == null)
		{
			bgf(target, defaultValue);
			result = false;
		}
		else
		{
			bhh(target, value);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Sets up the descriptor that bbf reads. It stores the name pointer at offset 8, hands the
	/// default to bgf at offset 20, and sets the byte at offset 4 to 1. Only the name pointer is
	/// kept, so the name has to outlive self.
	/// </summary>
	internal unsafe static bf* bbl(bf* self, sbyte* pName, char* defaultValue)
	{
		*(sbyte**)((byte*)self + 8) = pName;
		bgf((bg*)((byte*)self + 20), defaultValue);
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	/// <summary>
	/// Runs bbv on the LicenseRef that *pa points to and then releases its 40 bytes. Nothing
	/// happens when *pa is null. *pa itself is not cleared, so the caller must not use it again.
	/// </summary>
	internal unsafe static void bbw(LicenseRef** pa)
	{
		LicenseRef* license = *pa;
		if (license != null)
		{
			bbv(license);
			delete((void*)license, 40U);
		}
	}

	/// <summary>
	/// Calls bbw on each element below the count at offset 4, frees the buffer, and then zeroes the
	/// pointer, the count and the capacity at offset 8. When the buffer is null, only the count and
	/// capacity are zeroed.
	/// </summary>
	internal unsafe static void bbx(br* self)
	{
		if (*(int*)self != 0)
		{
			uint index = 0U;
			while (index < *(uint*)((byte*)self + 4))
			{
				// Each element is a LicenseRef pointer, and bbw receives the address of that
				// element.
				bbw(*(LicenseRef***)self + index);
				index += 1U;
			}
			free(*(void**)self);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	/// <summary>
	/// Copies the named parameter into dest through bob, or copies Default when bps returns null,
	/// and then returns the first field of dest. If pDefaultUsed is not null, it is set to true
	/// exactly when Default was used.
	/// </summary>
	internal unsafe static sbyte* bcb(CParameterStore* self, ar* dest, sbyte* pName, sbyte* Default, bool* pDefaultUsed)
	{
		sbyte* value = bps(self, pName);
		bool found;
		if (value == null)
		{
			bob(dest, Default);
			found = false;
		}
		else
		{
			bob(dest, value);
			found = true;
		}
		if (pDefaultUsed != null)
		{
			*pDefaultUsed = !found;
		}
		return *(sbyte**)dest;
	}

	/// <summary>
	/// Adds nGrow slots of 8 bytes to the array at self, which has the same offsets as in ayk. If
	/// nGrow is 0, the larger of a quarter of the count and the grow step is used. For example, a
	/// count of 40 with a step of 4 adds 10 slots, while a count of 8 with a step of 4 adds 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bcc(dj* self, uint nGrow)
	{
		if (nGrow == 0U)
		{
			uint quarter = *(uint*)((byte*)self + 4) >> 2;
			uint growCount = *(uint*)((byte*)self + 12);
			if (growCount <= quarter)
			{
				nGrow = quarter;
			}
			else
			{
				nGrow = growCount;
			}
		}
		// The new byte size is (capacity + nGrow) * 8, because the shift applies after the
		// addition. If realloc fails, the old block stays in place and the array is unchanged.
		CGetFilesytemCommand.FileRef* grown = (CGetFilesytemCommand.FileRef*)realloc(*(void**)self, *(uint*)((byte*)self + 8) + nGrow << 3);
		if (grown == null)
		{
			return false;
		}
		*(CGetFilesytemCommand.FileRef**)self = grown;
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + (int)nGrow;
		return true;
	}

	/// <summary>
	/// Calls bch on each FileRef below the count (the elements are 8 bytes apart), frees the
	/// buffer, and zeroes the pointer, count and capacity.
	/// </summary>
	internal unsafe static void bci(dj* self)
	{
		if (*(int*)self != 0)
		{
			uint index = 0U;
			while (index < *(uint*)((byte*)self + 4))
			{
				bch(*(CGetFilesytemCommand.FileRef**)self + index);
				index += 1U;
			}
			free(*(void**)self);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	/// <summary>
	/// Does the same work as bci, because it simply calls bci.
	/// </summary>
	internal unsafe static void bcj(dj* self)
	{
		bci(self);
	}

	/// <summary>
	/// Parses an unsigned decimal string, with an optional leading '+', into *dest. It returns
	/// false for a leading '-', an empty string or any character that is not a digit, and in those
	/// cases *dest is left untouched. For example, "+42" gives 42.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bcq(sbyte* text, uint* dest)
	{
		sbyte c = *text;
		if (c == 45)
		{
			return false;
		}
		if (c == 43)
		{
			text++;
			c = *text;
		}
		if (c < 48 || c > 57)
		{
			return false;
		}
		uint number = 0U;
		while (c != 0)
		{
			if (c < 48 || c > 57)
			{
				return false;
			}
			// Each step multiplies by 10, adds the character and subtracts 48 ('0'). For "42", the
			// first step gives 0*10+52-48 = 4 and the second gives 4*10+50-48 = 42.
			number = (uint)c + number * 10U - 48U;
			text++;
			c = *text;
		}
		*dest = number;
		return true;
	}

	/// <summary>
	/// Uses the same lookup pattern as bbf, but for a uint target. A missing parameter writes the
	/// default and returns false. Text that is present goes through bcq, and if it does not parse
	/// the result is false and the target is not written.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bcr(bh* self, CParameterStore* _params)
	{
		uint defaultValue = *(uint*)((byte*)self + 20);
		uint* target = *(uint**)((byte*)self + 12);
		sbyte* name = *(sbyte**)((byte*)self + 8);
		sbyte* value = bps(_params, name);
		bool result;
		if (value == null)
		{
			*target = defaultValue;
			result = false;
		}
		else
		{
			result = bcq(value, target);
		}
		return result;
	}

	internal unsafe static void bdb(bi* self)
	{
		// Clears the array that starts 8 bytes into self.
		bdj((bj*)((byte*)self + 8));
	}

	/// <summary>
	/// Grows the array of 4-byte elements the same way bcc grows its array of 8-byte ones. With
	/// nGrow 0, a count of 100 and a step of 8, it adds 25 slots, so a capacity of 100 becomes 125
	/// (500 bytes).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bde(bj* self, uint nGrow)
	{
		if (nGrow == 0U)
		{
			uint quarter = *(uint*)((byte*)self + 4) >> 2;
			uint growCount = *(uint*)((byte*)self + 12);
			if (growCount <= quarter)
			{
				nGrow = quarter;
			}
			else
			{
				nGrow = growCount;
			}
		}
		uint* grown = (uint*)realloc(*(void**)self, *(uint*)((byte*)self + 8) + nGrow << 2);
		if (grown == null)
		{
			return false;
		}
		*(uint**)self = grown;
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + (int)nGrow;
		return true;
	}

	/// <summary>
	/// Frees the buffer if there is one and zeroes the pointer, the count and the capacity. The
	/// grow step at offset 12 is kept, which lets ayk and bde use it after a clear.
	/// </summary>
	internal unsafe static void bdj(bj* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	/// <summary>
	/// Does the same work as bdj, because it simply calls bdj.
	/// </summary>
	internal unsafe static void bdk(bj* self)
	{
		bdj(self);
	}

	/// <summary>
	/// Makes a heap copy of self. It allocates 560 bytes and copy-constructs into them through bdt,
	/// passing fGenerateNewId along. If bdt throws, the finally block releases the 560 bytes before
	/// the exception moves on. If the allocation returns null, the result is null and bdt is not
	/// called.
	/// </summary>
	internal unsafe static CAddLicenseCommand2* bdu(CAddLicenseCommand2* self, [MarshalAs(UnmanagedType.U1)] bool fGenerateNewId)
	{
		CAddLicenseCommand2* copy = (CAddLicenseCommand2*)@new(560U);
		bool constructed = false;
		CAddLicenseCommand2* result;
		try
		{
			if (copy != null)
			{
				result = bdt(copy, self, fGenerateNewId);
			}
			else
			{
				result = null;
			}
			// This is set only after construction has returned, so the finally block can tell
			// whether the block still needs to be released.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)copy, 560U);
			}
		}
		return result;
	}

	/// <summary>
	/// Reads a config-file command from the pipe. First the list at offset 396 goes to bfh, then
	/// bvd reads the base command, and then bve fills the list from the stream that starts 28 bytes
	/// into the pipe. The result is true only if both reads succeed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bem(CGetConfigFileCommand* self, GuardxPipe* _in)
	{
		bfh(*(ds**)((byte*)self + 396));
		if (bvd((CGuardxPipeCommand*)self, _in))
		{
			ds* list = *(ds**)((byte*)self + 396);
			if (bve((CMyStream*)((byte*)_in + 28), list))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Builds a managed List&lt;string&gt; from a linked list of nodes. It starts at the node
	/// pointer at offset 80, uses each node's first field as the link to the next node, and
	/// converts the text stored 8 bytes into each node with bhi. A null head gives an empty list.
	/// </summary>
	internal unsafe static List<string> bep(ds* welvavelStringList)
	{
		List<string> list = new List<string>();
		NODE* node = *(NODE**)((byte*)welvavelStringList + 80);
		while (node != null)
		{
			list.Add(bhi((sbyte*)((byte*)node + 8)));
			node = *(NODE**)node;
		}
		return list;
	}

	/// <summary>
	/// Assigns s to d. Unless d and s are the same object, it runs bls on d and then bfg with d and
	/// s. It returns d. Without the same-object check, d would be emptied before it was copied from
	/// itself.
	/// </summary>
	internal unsafe static ds* bfh(ds* d, ds* s)
	{
		if (d != s)
		{
			bls((dy*)d);
			bfg(d, s);
		}
		return d;
	}

	/// <summary>
	/// The same clone pattern as bdu, with bfi as the constructor and a 548-byte block.
	/// </summary>
	internal unsafe static CStartScanCommand2* bfj(CStartScanCommand2* self, [MarshalAs(UnmanagedType.U1)] bool fGenerateNewId)
	{
		CStartScanCommand2* copy = (CStartScanCommand2*)@new(548U);
		bool constructed = false;
		CStartScanCommand2* result;
		try
		{
			if (copy != null)
			{
				result = bfi(copy, self, fGenerateNewId);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)copy, 548U);
			}
		}
		return result;
	}

	/// <summary>
	/// Passes the list pointer stored at offset 8 to the one-argument bfh.
	/// </summary>
	internal unsafe static void bfl(CStringListParam* self)
	{
		bfh(*(ds**)((byte*)self + 8));
	}

	/// <summary>
	/// The same lookup pattern as bcr, but for an EPERMISSION target. Present text is parsed as a
	/// signed integer by bpt, so negative values are accepted.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bgq(bk* self, CParameterStore* _params)
	{
		EPERMISSION defaultValue = (EPERMISSION)(*(int*)((byte*)self + 20));
		EPERMISSION* target = *(EPERMISSION**)((byte*)self + 12);
		sbyte* name = *(sbyte**)((byte*)self + 8);
		sbyte* value = bps(_params, name);
		bool result;
		if (value == null)
		{
			*(int*)target = (int)defaultValue;
			result = false;
		}
		else
		{
			result = bpt(value, (int*)target);
		}
		return result;
	}

	/// <summary>
	/// Decodes one UTF-8 sequence from s, where l bytes are available, stores the code point in *uc
	/// and returns the number of bytes used. It returns 0 at a zero byte or when the sequence needs
	/// more than l bytes. An invalid sequence sets *uc to 0 and uses up 1 byte, so the caller can
	/// step past it.
	/// </summary>
	internal unsafe static uint bhe(uint* uc, byte* s, uint l)
	{
		uint lead = *s;
		*uc = lead;
		if (lead == 0U)
		{
			return 0U;
		}
		if (lead < 128U)
		{
			return 1U;
		}
		// Bytes from 0x80 to 0xC1 are continuation bytes or overlong two-byte leads, so each one
		// is rejected as a single bad byte.
		if (lead < 194U)
		{
			*uc = 0U;
			return 1U;
		}
		if (lead < 224U)
		{
			if (l < 2U)
			{
				*uc = 0U;
				return 0U;
			}
			byte second = s[1];
			if ((second & 192) == 128)
			{
				*uc = (uint)((second & 63) | (int)(lead & 31U) << 6);
				return 2U;
			}
		}
		else if (lead < 240U)
		{
			if (l < 3U)
			{
				*uc = 0U;
				return 0U;
			}
			byte second = s[1];
			if ((second & 192) == 128)
			{
				byte third = s[2];
				if ((third & 192) == 128)
				{
					*uc = (uint)(((second & 63) + (int)(lead & 15U) * 64) * 64 + (third & 63));
					return 3U;
				}
			}
		}
		else if (lead <= 244U)
		{
			if (l < 4U)
			{
				*uc = 0U;
				return 0U;
			}
			byte second = s[1];
			if ((second & 192) == 128)
			{
				byte third = s[2];
				if ((third & 192) == 128)
				{
					byte fourth = s[3];
					if ((fourth & 192) == 128)
					{
						*uc = (uint)((((second & 63) + (int)(lead & 7U) * 64) * 64 + (third & 63)) * 64 + (fourth & 63));
						return 4U;
					}
				}
			}
		}
		*uc = 0U;
		return 1U;
	}

	/// <summary>
	/// Writes code point uc to d as UTF-16 and returns how many units it wrote. Values below
	/// 0x10000 take 1 unit, values up to 0x10FFFF take a surrogate pair of 2 units, and 0 or
	/// anything out of range returns 0.
	/// </summary>
	internal unsafe static uint bhf(uint uc, ushort* d)
	{
		if (uc == 0U)
		{
			return 0U;
		}
		if (uc < 65536U)
		{
			*d = (ushort)uc;
			return 1U;
		}
		if (uc <= 1114111U)
		{
			// For example, 0x1F600 - 0x10000 = 0xF600. The high unit is (0xF600 >> 10) | 0xD800 =
			// 0xD83D, and the low unit is (0xF600 & 0x3FF) | 0xDC00 = 0xDE00.
			uc -= 65536U;
			d[0] = (ushort)(uc >> 10 | 55296U);
			d[1] = (ushort)(uc & 1023U | 56320U);
			return 2U;
		}
		return 0U;
	}

	/// <summary>
	/// Follows the same rules as bcq: an optional '+', no '-', and digits only. "+7" gives 7, while
	/// "" and "7a" return false and leave *dest untouched.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bhl(sbyte* text, uint* dest)
	{
		sbyte c = *text;
		if (c == 45)
		{
			return false;
		}
		if (c == 43)
		{
			text++;
			c = *text;
		}
		if (c < 48 || c > 57)
		{
			return false;
		}
		uint number = 0U;
		while (c != 0)
		{
			if (c < 48 || c > 57)
			{
				return false;
			}
			number = (uint)c + number * 10U - 48U;
			text++;
			c = *text;
		}
		*dest = number;
		return true;
	}

	/// <summary>
	/// Sets up a descriptor with the name at offset 8, the uint default at offset 20 and the byte
	/// at offset 4 set to 1. These are the same offsets bcr reads its default and name from.
	/// </summary>
	internal unsafe static bn* bhq(bn* self, sbyte* pName, uint defaultValue)
	{
		*(sbyte**)((byte*)self + 8) = pName;
		*(uint*)((byte*)self + 20) = defaultValue;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	/// <summary>
	/// The same set-up as ayk, but it clears with biq. A grow step of 0 or 1 becomes 1, and a
	/// failed malloc leaves the count and capacity at zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bid(em* self, uint nStartCount, uint _nGrowCount)
	{
		biq(self);
		uint growCount;
		if (_nGrowCount <= 1U)
		{
			growCount = 1U;
		}
		else
		{
			growCount = _nGrowCount;
		}
		*(uint*)((byte*)self + 12) = growCount;
		*(uint*)((byte*)self + 8) = nStartCount;
		if (nStartCount != 0U)
		{
			void* buffer = malloc(nStartCount << 2);
			*(void**)self = buffer;
			if (buffer == null)
			{
				*(int*)((byte*)self + 8) = 0;
				*(int*)((byte*)self + 4) = 0;
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Frees the buffer if there is one and zeroes the pointer, count and capacity. The same body
	/// appears in bim, biq, bnv, brx, bry, brz and bsa for their own types.
	/// </summary>
	internal unsafe static void bik(ej* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bil(ej* self)
	{
		bik(self);
	}

	internal unsafe static void bim(ek* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bin(ek* self)
	{
		bim(self);
	}

	internal unsafe static void biq(em* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bir(em* self)
	{
		biq(self);
	}

	/// <summary>
	/// The same clone pattern as bdu, with bjj as the constructor and a 408-byte block.
	/// </summary>
	internal unsafe static CCleanBadlistCommand* bjk(CCleanBadlistCommand* self, [MarshalAs(UnmanagedType.U1)] bool fGenerateNewId)
	{
		CCleanBadlistCommand* copy = (CCleanBadlistCommand*)@new(408U);
		bool constructed = false;
		CCleanBadlistCommand* result;
		try
		{
			if (copy != null)
			{
				result = bjj(copy, self, fGenerateNewId);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)copy, 408U);
			}
		}
		return result;
	}

	/// <summary>
	/// Copies the 32-bit value at offset 16 of _in to offset 388 of self, and then passes all the
	/// arguments on to bwo unchanged.
	/// </summary>
	internal unsafe static void bjp(er* self, GuardxPipe* _in, GuardxPipe* _out, CGuardxSessionContext* context)
	{
		*(int*)((byte*)self + 388) = *(int*)((byte*)_in + 16);
		bwo((CGuardxPipeCommand*)self, _in, _out, context);
	}

	/// <summary>
	/// Copies the 32-bit value at offset 16 of _in to offset 388 of self, and then passes all the
	/// arguments on to bwp unchanged.
	/// </summary>
	internal unsafe static void bjq(er* self, GuardxPipe* _in, GuardxPipe* _out, CGuardxSessionContext* context)
	{
		*(int*)((byte*)self + 388) = *(int*)((byte*)_in + 16);
		bwp((CGuardxPipeCommand*)self, _in, _out, context);
	}

	/// <summary>
	/// The same clone pattern as bdu, with bjt as the constructor and a 412-byte block.
	/// </summary>
	internal unsafe static CCleanSystemCommand* bju(CCleanSystemCommand* self, [MarshalAs(UnmanagedType.U1)] bool fGenerateNewId)
	{
		CCleanSystemCommand* copy = (CCleanSystemCommand*)@new(412U);
		bool constructed = false;
		CCleanSystemCommand* result;
		try
		{
			if (copy != null)
			{
				result = bjt(copy, self, fGenerateNewId);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)copy, 412U);
			}
		}
		return result;
	}

	/// <summary>
	/// Sets up a descriptor with the name at offset 8, the bool default as the byte at offset 17
	/// and the byte at offset 4 set to 1.
	/// </summary>
	internal unsafe static bo* bjy(bo* self, sbyte* pName, [MarshalAs(UnmanagedType.U1)] bool defaultValue)
	{
		*(sbyte**)((byte*)self + 8) = pName;
		*(bool*)((byte*)self + 17) = defaultValue;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	/// <summary>
	/// Sets up a descriptor with the name at offset 8, the text default copied into offset 20
	/// through bob, and the byte at offset 4 set to 1.
	/// </summary>
	internal unsafe static bp* bkr(bp* self, sbyte* pName, sbyte* defaultValue)
	{
		*(sbyte**)((byte*)self + 8) = pName;
		bob((ar*)((byte*)self + 20), defaultValue);
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	/// <summary>
	/// The same lookup pattern as bgq, but for a CloudState target. A missing name stores the
	/// default and returns false, and present text goes through bpt.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bky(be* self, CParameterStore* _params)
	{
		CGetCloudStateCommand.CloudState defaultValue = (CGetCloudStateCommand.CloudState)(*(int*)((byte*)self + 20));
		CGetCloudStateCommand.CloudState* target = *(CGetCloudStateCommand.CloudState**)((byte*)self + 12);
		sbyte* name = *(sbyte**)((byte*)self + 8);
		sbyte* value = bps(_params, name);
		bool result;
		if (value == null)
		{
			*(int*)target = (int)defaultValue;
			result = false;
		}
		else
		{
			result = bpt(value, (int*)target);
		}
		return result;
	}

	internal unsafe static fd* bli(fd* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static void bll(fb* self)
	{
	}

	internal unsafe static void blm(fc* self)
	{
		bll((fb*)((byte*)self + 4));
	}

	internal unsafe static void bln(fd* self)
	{
	}

	/// <summary>
	/// Releases the memory at pHeap. self is not used.
	/// </summary>
	internal unsafe static void blo(fa* self, heap* pHeap)
	{
		free((void*)pHeap);
	}

	internal unsafe static void blq(ff* self)
	{
		blp((fe*)self);
	}

	internal unsafe static void blr(fg* self)
	{
		blp((fe*)self);
	}

	internal unsafe static void blt(ds* self)
	{
		bls((dy*)self);
	}

	/// <summary>
	/// Returns used*100 / (used + the count at offset 16), where used is the sum of the values at
	/// offsets 20, 28 and 36. For example, a used of 30 with 70 at offset 16 gives 3000/100 = 30.
	/// When used is 0 the result is 0, and the division is skipped.
	/// </summary>
	internal unsafe static uint blv(fe* self)
	{
		uint used = (uint)(*(int*)((byte*)self + 28 + 8) + *(int*)((byte*)self + 20) + *(int*)((byte*)self + 28));
		uint result;
		if (used != 0U)
		{
			result = used * 100U / (uint)(*(int*)((byte*)self + 16) + (int)used);
		}
		else
		{
			result = 0U;
		}
		return result;
	}

	/// <summary>
	/// Walks every chunk from the list head at self and joins each run of neighbouring free items
	/// into one item, then returns how many joins it made. Each item starts with a 4-byte header:
	/// the size is in the bits above the low two, bit 0 is set while the item is not free (bmp
	/// clears it), and bit 1 marks the last item in a chunk. The next item begins size + 4 bytes
	/// later.
	/// </summary>
	internal unsafe static uint blx(fe* self)
	{
		heap* chunk = *(heap**)self;
		uint mergedCount = 0U;
		while (chunk != null)
		{
			// Items begin 8 bytes into each chunk, after the size field and the next-chunk link
			// that bmf writes.
			fe.itemtree* item = (fe.itemtree*)((byte*)chunk + 8);
			chunk = *(heap**)((byte*)chunk + 4);
			for (;;)
			{
				uint header = *(uint*)item;
				// The last item in the chunk ends the scan of that chunk.
				if ((header >> 1 & 1U) != 0U)
				{
					break;
				}
				if ((header & 1U) != 0U)
				{
					item = (fe.itemtree*)((byte*)item + (header & 4294967292U) + 4);
					continue;
				}
				fe.itemtree* next = (fe.itemtree*)((byte*)item + (header & 4294967292U) + 4);
				if ((*(uint*)next & 1U) != 0U)
				{
					item = next;
					continue;
				}
				// Both items are removed from the tree with blw before their sizes change, because
				// the tree is keyed by size.
				blw(self, item);
				bool reachedEnd = false;
				do
				{
					blw(self, next);
					uint nextHeader = *(uint*)next;
					// The merged size includes the neighbour's header as well. For example, sizes
					// 16 and 24 give 16 + 24 + 4 = 44.
					uint mergedSize = (*(uint*)item & 4294967292U) + (nextHeader & 4294967292U) + 4U;
					*(uint*)item = mergedSize;
					// If the absorbed neighbour was the last item in the chunk, the merged item
					// takes over the last-item bit.
					if ((nextHeader >> 1 & 1U) != 0U)
					{
						*(uint*)item = mergedSize | 2U;
					}
					mergedCount += 1U;
					header = *(uint*)item;
					if ((header >> 1 & 1U) != 0U)
					{
						reachedEnd = true;
						break;
					}
					next = (fe.itemtree*)((byte*)item + (header & 4294967292U) + 4);
				}
				while ((*(uint*)next & 1U) == 0U);
				// The merged item goes back into the tree under its new size.
				bmo(self, item);
				if (reachedEnd)
				{
					break;
				}
				item = next;
			}
		}
		return mergedCount;
	}

	/// <summary>
	/// A best-fit search of the size tree. It returns the node whose size equals key, or else the
	/// smallest node larger than key, or null when there is none. Smaller sizes are in the left
	/// child at offset 12 and larger ones in the right child at offset 16. For example, with sizes
	/// 8, 24 and 40, a key of 20 returns the node for 24.
	/// </summary>
	internal unsafe static fe.itemtree* bly(fb* self, uint key)
	{
		fe.itemtree* node = *(fe.itemtree**)self;
		fe.itemtree* result = null;
		while (node != null)
		{
			uint size = *(uint*)node & 4294967292U;
			if (size > key)
			{
				result = node;
				node = *(fe.itemtree**)((byte*)node + 12);
			}
			else
			{
				if (size == key)
				{
					return node;
				}
				node = *(fe.itemtree**)((byte*)node + 16);
			}
		}
		return result;
	}

	/// <summary>
	/// Swaps the places of two nodes in the tree. If one is the parent of the other (offset 8), blz
	/// is called with the parent first, and otherwise bma is called. Then the balance values at
	/// offset 20 are exchanged so that each place in the tree keeps its balance.
	/// </summary>
	internal unsafe static void bmb(fb* tree, fe.itemtree* first, fe.itemtree* second)
	{
		if (*(fe.itemtree**)((byte*)first + 8) == second)
		{
			blz(tree, first, second);
		}
		else if (*(fe.itemtree**)((byte*)second + 8) == first)
		{
			blz(tree, second, first);
		}
		else
		{
			bma(tree, first, second);
		}
		int balance = *(int*)((byte*)first + 20);
		*(int*)((byte*)first + 20) = *(int*)((byte*)second + 20);
		*(int*)((byte*)second + 20) = balance;
	}

	/// <summary>
	/// Allocates len bytes plus an 8-byte prefix that holds len and the previous head, and pushes
	/// the new chunk onto the list at self. It adds len to the total at offset 4 and returns the
	/// area after the prefix. If malloc fails, it returns null and nothing is changed.
	/// </summary>
	internal unsafe static fe.itemtree* bmf(fa* self, uint len)
	{
		heap* chunk = (heap*)malloc(len + 8U);
		if (chunk == null)
		{
			return null;
		}
		*(uint*)chunk = len;
		*(heap**)((byte*)chunk + 4) = *(heap**)self;
		*(heap**)self = chunk;
		*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + (int)len;
		return (fe.itemtree*)((byte*)chunk + 8);
	}

	/// <summary>
	/// Gets a new chunk large enough for an item of len bytes plus its 4-byte header. The size is
	/// the larger of len + 4 and the current chunk size at offset 8, rounded up to a multiple of 4.
	/// The whole chunk becomes one item of size - 4 bytes, marked as last with bit 1.
	/// </summary>
	internal unsafe static fe.itemtree* bmg(fe* self, uint len)
	{
		uint needed = len + 4U;
		uint chunkSize = *(uint*)((byte*)self + 8);
		uint size;
		if (chunkSize <= needed)
		{
			size = needed;
		}
		else
		{
			size = chunkSize;
		}
		size = size + 3U & 4294967292U;
		fe.itemtree* item = bmf((fa*)self, size);
		if (item != null)
		{
			*(int*)item = (int)size - 4 | 2;
		}
		chunkSize = *(uint*)((byte*)self + 8);
		// The chunk size grows by about a quarter while it is below 4194304 bytes (4 MiB). For
		// example, 4096 becomes 4096 + (4099 >> 2) = 5120.
		if (chunkSize < 4194304U)
		{
			*(uint*)((byte*)self + 8) = (chunkSize + 3U >> 2) + chunkSize;
		}
		return item;
	}

	/// <summary>
	/// Rotates left around A. The right child of A (the pivot) takes A's place through the link
	/// slot that bmi returns, A becomes the pivot's left child, and the pivot's old left subtree
	/// becomes A's right subtree. Parent links at offset 8 are then repaired, and the new subtree
	/// root is returned.
	/// </summary>
	internal unsafe static fe.itemtree* bmh(fb* self, fe.itemtree* A)
	{
		fe.itemtree** link = bmi(self, A);
		fe.itemtree* parent = *(fe.itemtree**)((byte*)A + 8);
		fe.itemtree* pivot = *(fe.itemtree**)((byte*)A + 16);
		fe.itemtree* left = *(fe.itemtree**)((byte*)A + 12);
		fe.itemtree* pivotLeft = *(fe.itemtree**)((byte*)pivot + 12);
		fe.itemtree* pivotRight = *(fe.itemtree**)((byte*)pivot + 16);
		*link = pivot;
		*(fe.itemtree**)((byte*)pivot + 12) = A;
		*(fe.itemtree**)((byte*)pivot + 16) = pivotRight;
		*(fe.itemtree**)((byte*)A + 12) = left;
		*(fe.itemtree**)((byte*)A + 16) = pivotLeft;
		*(fe.itemtree**)((byte*)pivot + 8) = parent;
		*(fe.itemtree**)((byte*)A + 8) = pivot;
		if (pivotRight != null)
		{
			*(fe.itemtree**)((byte*)pivotRight + 8) = pivot;
		}
		if (left != null)
		{
			*(fe.itemtree**)((byte*)left + 8) = A;
		}
		if (pivotLeft != null)
		{
			*(fe.itemtree**)((byte*)pivotLeft + 8) = A;
		}
		int pivotBalance = *(int*)((byte*)pivot + 20);
		int positivePart;
		if (0 > pivotBalance)
		{
			positivePart = 0;
		}
		else
		{
			positivePart = pivotBalance;
		}
		*(int*)((byte*)A + 20) = *(int*)((byte*)A + 20) - 1 - positivePart;
		int balance = *(int*)((byte*)A + 20);
		int negativePart;
		if (0 >= balance)
		{
			negativePart = balance;
		}
		else
		{
			negativePart = 0;
		}
		*(int*)((byte*)pivot + 20) = *(int*)((byte*)pivot + 20) + (negativePart - 1);
		return pivot;
	}

	/// <summary>
	/// Rotates right around A, the mirror of bmh. The left child of A takes A's place, A becomes
	/// its right child, and the pivot's old right subtree becomes A's left subtree.
	/// </summary>
	internal unsafe static fe.itemtree* bmj(fb* self, fe.itemtree* A)
	{
		fe.itemtree** link = bmi(self, A);
		fe.itemtree* parent = *(fe.itemtree**)((byte*)A + 8);
		fe.itemtree* pivot = *(fe.itemtree**)((byte*)A + 12);
		fe.itemtree* pivotLeft = *(fe.itemtree**)((byte*)pivot + 12);
		fe.itemtree* pivotRight = *(fe.itemtree**)((byte*)pivot + 16);
		fe.itemtree* right = *(fe.itemtree**)((byte*)A + 16);
		*link = pivot;
		*(fe.itemtree**)((byte*)pivot + 12) = pivotLeft;
		*(fe.itemtree**)((byte*)pivot + 16) = A;
		*(fe.itemtree**)((byte*)A + 12) = pivotRight;
		*(fe.itemtree**)((byte*)A + 16) = right;
		*(fe.itemtree**)((byte*)pivot + 8) = parent;
		*(fe.itemtree**)((byte*)A + 8) = pivot;
		if (right != null)
		{
			*(fe.itemtree**)((byte*)right + 8) = A;
		}
		if (pivotLeft != null)
		{
			*(fe.itemtree**)((byte*)pivotLeft + 8) = pivot;
		}
		if (pivotRight != null)
		{
			*(fe.itemtree**)((byte*)pivotRight + 8) = A;
		}
		int pivotBalance = *(int*)((byte*)pivot + 20);
		int negativePart;
		if (0 >= pivotBalance)
		{
			negativePart = pivotBalance;
		}
		else
		{
			negativePart = 0;
		}
		*(int*)((byte*)A + 20) = *(int*)((byte*)A + 20) + 1 - negativePart;
		int balance = *(int*)((byte*)A + 20);
		int positivePart;
		if (0 <= balance)
		{
			positivePart = balance;
		}
		else
		{
			positivePart = 0;
		}
		*(int*)((byte*)pivot + 20) = *(int*)((byte*)pivot + 20) + (positivePart + 1);
		return pivot;
	}

	/// <summary>
	/// Inserts item p into the tree using its header size with the low two bits masked off. If a
	/// node of that size already exists, that node is returned and p is left out. Otherwise p is
	/// linked in as a leaf with no children and zero balance, bml is called with p and 1, the count
	/// at offset 4 goes up by one, and null is returned.
	/// </summary>
	internal unsafe static fe.itemtree* bmm(fb* self, fe.itemtree* p)
	{
		fe.itemtree* node = *(fe.itemtree**)self;
		fe.itemtree* parent = null;
		bool goLeft = false;
		if (node != null)
		{
			uint key = *(uint*)p & 4294967292U;
			do
			{
				parent = node;
				uint nodeKey = *(uint*)node & 4294967292U;
				if (key <= nodeKey)
				{
					// Two equal sizes are never stored, so the caller must handle the node that
					// comes back.
					if (key == nodeKey)
					{
						return node;
					}
					goLeft = true;
					node = *(fe.itemtree**)((byte*)node + 12);
				}
				else
				{
					goLeft = false;
					node = *(fe.itemtree**)((byte*)node + 16);
				}
			}
			while (node != null);
		}
		*(int*)((byte*)p + 12) = 0;
		*(int*)((byte*)p + 16) = 0;
		*(int*)((byte*)p + 20) = 0;
		*(fe.itemtree**)((byte*)p + 8) = parent;
		if (parent == null)
		{
			*(fe.itemtree**)self = p;
		}
		else if (goLeft)
		{
			*(fe.itemtree**)((byte*)parent + 12) = p;
		}
		else
		{
			*(fe.itemtree**)((byte*)parent + 16) = p;
		}
		bml(self, p, 1);
		*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
		return null;
	}

	/// <summary>
	/// Releases an item, given the address just after its header. When the byte at offset 76 is
	/// zero and p is not null, it clears bit 0 of the header, passes the item to bmo and decrements
	/// the count at offset 16. When that byte is nonzero, nothing is done.
	/// </summary>
	internal unsafe static void bmp(fe* self, void* p)
	{
		if (*((byte*)self + 76) == 0 && p != null)
		{
			fe.itemtree* item = (fe.itemtree*)((byte*)p - 4);
			*(int*)item = *(int*)item & -2;
			bmo(self, item);
			*(int*)((byte*)self + 16) = *(int*)((byte*)self + 16) + -1;
		}
	}

	internal unsafe static void bmt(fi* self)
	{
		bmx((fk*)self);
	}

	/// <summary>
	/// Calls bni on each 8-byte element below the count, frees the buffer, and zeroes the pointer,
	/// count and capacity.
	/// </summary>
	internal unsafe static void bnj(fr* self)
	{
		if (*(int*)self != 0)
		{
			uint index = 0U;
			while (index < *(uint*)((byte*)self + 4))
			{
				bni(*(byte**)self + index * 8U);
				index += 1U;
			}
			free(*(void**)self);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bns(fu* self)
	{
		bnr((dp*)self);
	}

	internal unsafe static void bnu(fw* self)
	{
		bnt((fv*)self);
	}

	internal unsafe static void bnv(dq* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bnw(dq* self)
	{
		bnv(self);
	}

	/// <summary>
	/// Decodes one UTF-16 code point from s, where l units are available, and returns the number of
	/// units used. It returns 0 at a zero unit or when a high surrogate has no second unit within
	/// l, and 2 for a valid pair. Otherwise it returns 1, with *uc set to 0 for a surrogate that
	/// has no partner.
	/// </summary>
	internal unsafe static uint boe(uint* uc, ushort* s, uint l)
	{
		uint first = *s;
		*uc = first;
		if (first == 0U)
		{
			return 0U;
		}
		if (first >= 55296U && first < 57344U)
		{
			if (first < 56320U)
			{
				if (l < 2U)
				{
					*uc = 0U;
					return 0U;
				}
				uint second = s[1];
				// The unsigned subtraction turns the range test 0xDC00 to 0xDFFF into a single
				// comparison.
				if (second - 56320U <= 1023U)
				{
					*uc = (uint)((((int)first & 1023) + 64) * 1024 + ((int)second & 1023));
					return 2U;
				}
			}
			*uc = 0U;
			return 1U;
		}
		return 1U;
	}

	/// <summary>
	/// Returns how many UTF-8 bytes bog writes for uc: 1 below 0x80, 2 below 0x800, 3 below 0x10000
	/// and 4 up to 0x10FFFF. It returns 0 for zero or for anything out of range.
	/// </summary>
	internal static uint bof(uint uc)
	{
		int length;
		if (uc == 0U)
		{
			length = 0;
		}
		else if (uc < 128U)
		{
			length = 1;
		}
		else if (uc < 2048U)
		{
			length = 2;
		}
		else if (uc < 65536U)
		{
			length = 3;
		}
		else if (uc > 1114111U)
		{
			length = 0;
		}
		else
		{
			length = 4;
		}
		return (uint)length;
	}

	/// <summary>
	/// Writes uc to d as UTF-8 and returns the number of bytes, which always matches what bof
	/// returns for the same value. For example, 0xE9 gives (0xE9 &gt;&gt; 6) | 0xC0 = 0xC3 followed
	/// by (0xE9 &amp; 63) | 0x80 = 0xA9.
	/// </summary>
	internal unsafe static uint bog(uint uc, byte* d)
	{
		if (uc == 0U)
		{
			return 0U;
		}
		if (uc < 128U)
		{
			*(sbyte*)d = (sbyte)uc;
			return 1U;
		}
		if (uc < 2048U)
		{
			*(sbyte*)d = (sbyte)((int)uc >> 6 | 192);
			*(sbyte*)(d + 1) = (sbyte)((int)uc & 63 | 128);
			return 2U;
		}
		if (uc < 65536U)
		{
			*(sbyte*)d = (sbyte)((int)uc >> 12 | 224);
			*(sbyte*)(d + 1) = (sbyte)((int)uc >> 6 & 63 | 128);
			*(sbyte*)(d + 2) = (sbyte)((int)uc & 63 | 128);
			return 3U;
		}
		if (uc <= 1114111U)
		{
			*(sbyte*)d = (sbyte)((int)uc >> 18 | 240);
			*(sbyte*)(d + 1) = (sbyte)((int)uc >> 12 & 63 | 128);
			*(sbyte*)(d + 2) = (sbyte)((int)uc >> 6 & 63 | 128);
			*(sbyte*)(d + 3) = (sbyte)((int)uc & 63 | 128);
			return 4U;
		}
		return 0U;
	}

	internal unsafe static StdReturnValue bok(CNopCommand* self, CGuardxSessionContext* context)
	{
		// Returns 100 whatever context holds.
		return (StdReturnValue)100;
	}

	/// <summary>
	/// Copies no more than l - 1 characters of s into d and always adds a terminator. For example,
	/// with l = 4, "hello" becomes "hel". If l is 0, it returns null and writes nothing.
	/// </summary>
	internal unsafe static sbyte* safe_strncpy(sbyte* d, sbyte* s, uint l)
	{
		if (l == 0U)
		{
			return null;
		}
		uint length = 0U;
		while (length < l - 1U && s[length] != 0)
		{
			length += 1U;
		}
		memmove((void*)d, (void*)s, length);
		d[length] = 0;
		return d;
	}

	/// <summary>
	/// The same clone pattern as bdu, with bpb as the constructor and a 460-byte block.
	/// </summary>
	internal unsafe static guardxlib.commands.guardx.CAutoUpdateMessageCommand2* bpc(guardxlib.commands.guardx.CAutoUpdateMessageCommand2* self, [MarshalAs(UnmanagedType.U1)] bool fGenerateNewId)
	{
		guardxlib.commands.guardx.CAutoUpdateMessageCommand2* copy = (guardxlib.commands.guardx.CAutoUpdateMessageCommand2*)@new(460U);
		bool constructed = false;
		guardxlib.commands.guardx.CAutoUpdateMessageCommand2* result;
		try
		{
			if (copy != null)
			{
				result = bpb(copy, self, fGenerateNewId);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)copy, 460U);
			}
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bph(CGuardxPipeEvent* self, GuardxPipe* _out)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bpi(CGuardxPipeEvent* self, GuardxPipe* _in)
	{
		return true;
	}

	/// <summary>
	/// The same clone pattern as bdu, with bpn as the constructor and a 412-byte block.
	/// </summary>
	internal unsafe static CStatusChangedCommand* bpo(CStatusChangedCommand* self, [MarshalAs(UnmanagedType.U1)] bool fGenerateNewId)
	{
		CStatusChangedCommand* copy = (CStatusChangedCommand*)@new(412U);
		bool constructed = false;
		CStatusChangedCommand* result;
		try
		{
			if (copy != null)
			{
				result = bpn(copy, self, fGenerateNewId);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)copy, 412U);
			}
		}
		return result;
	}

	internal unsafe static void bpp(CGuardxPipeEvent* self, CMyLog* Log)
	{
	}

	/// <summary>
	/// Parses a signed decimal string with an optional '+' or '-' into *dest. For example, "-17"
	/// gives -17. A sign on its own, an empty string or any character that is not a digit returns
	/// false and leaves *dest untouched.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bpt(sbyte* text, int* dest)
	{
		bool negative = false;
		sbyte sign = *text;
		if (sign == 45)
		{
			text++;
			negative = true;
		}
		else if (sign == 43)
		{
			text++;
		}
		sbyte c = *text;
		if (c < 48 || c > 57)
		{
			return false;
		}
		int number = 0;
		while (c != 0)
		{
			if (c < 48 || c > 57)
			{
				return false;
			}
			number = c + number * 10 - 48;
			text++;
			c = *text;
		}
		if (negative)
		{
			number = -number;
		}
		*dest = number;
		return true;
	}

	/// <summary>
	/// Opens lpszFile with GENERIC_READ, allowing shared read and write, and only if the file
	/// already exists (OPEN_EXISTING). It then passes the handle to the handle-based bpz and closes
	/// the handle afterwards. If the file cannot be opened, the result is 0.
	/// </summary>
	internal unsafe static uint bpz(ds* self, sbyte* lpszFile)
	{
		int count = 0;
		void* handle = CreateFileA(lpszFile, 2147483648U, 3U, null, 3U, 0U, null);
		if (handle != (void*)-1)
		{
			count = (int)bpz(self, handle);
			CloseHandle(handle);
		}
		return (uint)count;
	}

	internal unsafe static void bqa(ga* self)
	{
		bws(*(void**)self);
	}

	/// <summary>
	/// Cuts Path in place at its last separator. Scanning back from the end, a backslash always
	/// counts, but a slash counts only when the character before it is not a space or tab. With
	/// bAfter, the separator is kept. For example, "C:\dir\f.txt" becomes "C:\dir\" with bAfter and
	/// "C:\dir" without. Index 0 is never checked.
	/// </summary>
	internal unsafe static sbyte* bqb(sbyte* Path, [MarshalAs(UnmanagedType.U1)] bool bAfter)
	{
		sbyte* end = Path;
		while (*end != 0)
		{
			end++;
		}
		uint position = (uint)(end - Path);
		bool found = false;
		while (position != 0U)
		{
			sbyte c = Path[position];
			if (c == 92)
			{
				found = true;
				break;
			}
			if (c == 47)
			{
				sbyte previous = Path[position - 1U];
				if (previous != 32 && previous != 9)
				{
					found = true;
					break;
				}
			}
			position -= 1U;
		}
		if (found)
		{
			if (bAfter)
			{
				Path[position + 1U] = 0;
			}
			else
			{
				Path[position] = 0;
			}
		}
		return Path;
	}

	internal unsafe static void bqc(gd* self)
	{
		bqi((ge*)self);
	}

	internal unsafe static void bqe(gf* self)
	{
		blp((fe*)self);
	}

	/// <summary>
	/// Removes entries whose text matches an earlier entry when case is ignored, keeping the first
	/// one of each, and returns how many it removed. For each node, the later nodes' text at offset
	/// 8 is compared with _wcsicmp, and each match goes to bqj and then to bmp. For example, the
	/// list A, b, a, B becomes A, b and the result is 2.
	/// </summary>
	internal unsafe static uint bqg(gd* self)
	{
		NODE* node = *(NODE**)((byte*)self + 80);
		uint removed = 0U;
		while (node != null)
		{
			NODE* other = *(NODE**)node;
			if (other != null)
			{
				char* text = (char*)((byte*)node + 8);
				do
				{
					if (_wcsicmp(text, (char*)((byte*)other + 8)) == 0)
					{
						NODE* duplicate = other;
						// The next link is read before the duplicate is removed, so the scan can
						// carry on after that node has been released.
						other = *(NODE**)other;
						bqj((ge*)self, duplicate);
						bmp((fe*)self, (void*)duplicate);
						removed += 1U;
					}
					else
					{
						other = *(NODE**)other;
					}
				}
				while (other != null);
			}
			node = *(NODE**)node;
		}
		return removed;
	}

	/// <summary>
	/// Passes each chunk in the list at self to bsb, reading its next link at offset 4 before the
	/// chunk is released. Then it zeroes the head and the field at offset 4.
	/// </summary>
	internal unsafe static void bqr(gn* self)
	{
		heap* chunk = *(heap**)self;
		while (chunk != null)
		{
			heap* current = chunk;
			chunk = *(heap**)((byte*)chunk + 4);
			bsb((gw*)self, current);
		}
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
	}

	internal unsafe static void bri(msclr.interop.details.go* self)
	{
		bws(*(void**)self);
	}

	internal unsafe static void brr(gt* self)
	{
		bsa(self);
	}

	internal unsafe static void brs(gs* self)
	{
		brz(self);
	}

	internal unsafe static void brt(gv* self)
	{
		bry(self);
	}

	internal unsafe static void bru(gu* self)
	{
		brx(self);
	}

	internal unsafe static void brx(gu* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bry(gv* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void brz(gs* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bsa(gt* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			free(buffer);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void bsb(gw* self, heap* pHeap)
	{
		free((void*)pHeap);
	}

	/// <summary>
	/// Returns p to a free list. bse runs on the data 16 bytes into p, p is linked to the old head
	/// at offset 8, p becomes the new head, and the count at offset 16 drops by one.
	/// </summary>
	internal unsafe static void bsd(gn* self, gx* p)
	{
		bse((CContentInfo*)((byte*)p + 16));
		*(gx**)p = *(gx**)((byte*)self + 8);
		*(gx**)((byte*)self + 8) = p;
		*(int*)((byte*)self + 16) = *(int*)((byte*)self + 16) + -1;
	}

	internal unsafe static void bsf(gy* self)
	{
		brn((gr*)self);
	}

	/// <summary>
	/// Throws an exception that carries both the exception that caused the load failure and the one
	/// raised while cleaning up after it.
	/// </summary>
	internal static void bsn(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void bso(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void bso(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Registers handler so it runs when the module is uninitialized. btl uses this to register
	/// btq.
	/// </summary>
	internal static void bsp(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Builds a managed Guid from the 16-byte native layout: a 32-bit field, two 16-bit fields and
	/// then 8 single bytes, read in host byte order.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid bsq(_GUID* guid)
	{
		byte* raw = (byte*)guid;
		return new Guid(*(uint*)raw, *(ushort*)(raw + 4), *(ushort*)(raw + 6), raw[8], raw[9], raw[10], raw[11], raw[12], raw[13], raw[14], raw[15]);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Returns true once the DllMain reason recorded by the native side is greater than 1.
		return __scrt_native_dllmain_reason > 1U;
	}

	[SecuritySafeCritical]
	internal unsafe static int bst(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		// Always returns 0. The KeepAlive call does not change the result.
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsw()
	{
		// True when bsu holds and awq is false, or when bsv holds, awx is false and the native
		// startup state still has its default value.
		return bsu() && !awq || bsv() && !awx && __scrt_current_native_startup_state == default(__scrt_native_startup_state);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsx()
	{
		return awo;
	}

	internal static void bsz()
	{
		// After this reset, btq does nothing until aws is made nonzero again.
		aws = 0;
	}

	internal static void bta()
	{
		awm = 0;
	}

	internal static void btb()
	{
		awv = false;
	}

	internal static void btc()
	{
		aww = default(f.Progress);
	}

	internal static void btd()
	{
		awt = default(f.Progress);
	}

	internal static void bte()
	{
		awk = default(f.Progress);
	}

	internal static void btf()
	{
		awn = default(f.Progress);
	}

	[SecuritySafeCritical]
	internal unsafe static void bth(f.LanguageSupport* self)
	{
		// Sets the message kept at self to the default-appdomain step, so that a failure reported
		// later through btv names that step. Then it calls bsy.
		btw((he*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bsy();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void btl(f.LanguageSupport* self)
	{
		// Changes the failure message to the unload-registration step, and then registers btq
		// through bsp.
		btw((he*)self, "The C++ module failed to load during registration for the unload events.\n");
		bsp(new EventHandler(btq));
	}

	[SecurityCritical]
	internal static void btn()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears awq. If awu is set, it also calls _cexit, resets the native
	/// startup state and clears awu. Last of all it clears awx. The result is always 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int bto(void* cookie)
	{
		_exit_callback();
		awq = false;
		if (awu)
		{
			_cexit();
			__scrt_current_native_startup_state = default(__scrt_native_startup_state);
			awu = false;
		}
		awx = false;
		return 0;
	}

	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void btq(object A_0, EventArgs A_1)
	{
		// The work runs only while aws is nonzero, and only the first caller gets through, because
		// Exchange returns the earlier value of awm. It decrements awr and calls btn, and the
		// caller that takes awr down to 0 also calls btp.
		if (aws != 0 && Interlocked.Exchange(ref awm, 1) == 0)
		{
			bool lastUser = Interlocked.Decrement(ref awr) == 0;
			btn();
			if (lastUser)
			{
				btp();
			}
		}
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void btr(f.LanguageSupport* self, Exception innerException)
	{
		// Does the same cleanup as btq, but without its guards. If the cleanup throws, bsn wraps
		// that exception together with innerException, the one that caused the cleanup.
		try
		{
			bool lastUser = Interlocked.Decrement(ref awr) == 0;
			btn();
			if (lastUser)
			{
				btp();
			}
		}
		catch (Exception nestedException)
		{
			bsn(innerException, nestedException);
		}
		catch
		{
			bsn(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static f.LanguageSupport* bts(f.LanguageSupport* self)
	{
		// bty gives the object at self a GCHandle, which btw and btv use later, and which btt then
		// frees with btx.
		bty((he*)self);
		return self;
	}

	[SecurityCritical]
	internal unsafe static void btt(f.LanguageSupport* self)
	{
		btx((he*)self);
	}

	/// <summary>
	/// Initialization with rollback. It sets a general failure message, counts this user in awr and
	/// calls btm. If anything throws, the count is taken back through btr and bso throws a
	/// ModuleLoadException carrying the current message.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void btu(f.LanguageSupport* self)
	{
		bool success = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			btw((he*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment and the success flag are set inside a finally block of a
				// constrained region, so they happen together and an asynchronous exception cannot
				// separate them.
				Interlocked.Increment(ref awr);
				success = true;
			}
			btm(self);
		}
		catch (Exception exception)
		{
			// success is true only if the increment took place, so btr never takes back a count
			// that was not added.
			if (success)
			{
				btr(self, exception);
			}
			bso(btv((he*)self), exception);
		}
		catch
		{
			if (success)
			{
				btr(self, null);
			}
			bso(btv((he*)self), null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string btv(he* self)
	{
		// The first field holds a GCHandle stored as a 32-bit integer, and the handle's target is
		// read back as a string.
		GCHandle target = (GCHandle)new IntPtr(*(int*)self);
		return (string)target.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static he* btw(he* self, string t)
	{
		// Replaces the target of the handle stored at self with t. The handle has to exist
		// already, from bty.
		GCHandle target = (GCHandle)new IntPtr(*(int*)self);
		target.Target = t;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void btx(he* self)
	{
		// Frees the handle and zeroes the field, so btv and btw must not be called on self
		// afterwards.
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)self);
		gCHandle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static he* bty(he* self)
	{
		*(void**)self = ((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType btz()
	{
		// Turns axj back into a GCHandle and returns it boxed. When axj is null, the result is
		// null.
		if (axj != null)
		{
			return (ValueType)GCHandle.FromIntPtr(new IntPtr(axj));
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void bua(object value)
	{
		axj = null;
		bub(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	internal static bool bue()
	{
		return buc() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void bug()
	{
		// A counted acquire. When bue reports no object, bua stores a new object and the count
		// starts again from 0. Then the count goes up by one. Each call has to be paired with a
		// later buh.
		if (!bue())
		{
			bua(new object());
			axk = 0;
		}
		axk++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void buh()
	{
		// A counted release. When the count reaches 0, bud runs.
		axk--;
		if (axk == 0)
		{
			bud();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bui()
	{
		// Acquires through bug and then reports whether bue now sees an object.
		bug();
		return bue();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void buj()
	{
		buh();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		// After bui, allocates 128 bytes of unmanaged memory, which is 32 entries of 4 bytes. It
		// stores the encoded start in axh, copies the same encoded value to axl so the list starts
		// empty, and sets the capacity axi to 32. It returns 1 on this path and 0 if bui fails.
		int result = 0;
		if (bui())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			axh = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			axl = axh;
			axi = 32U;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		// Sets up the app-domain exit list the same way _initatexit_m sets up its list, but it
		// returns 1 even when bui fails and nothing is allocated.
		if (bui())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32U;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle buk()
	{
		// Returns the handle of the module that contains f.ThisModule.
		return typeof(f.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token, resolves that token in this module, and
	/// returns a pointer to the method's native code.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> bul(delegate*<void*> methodToken)
	{
		ModuleHandle module = buk();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
		IntPtr functionPointer = method.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
