/*
 * Binds managed code to native routines and supplies pointer-level helpers that work on native
 * objects through fixed byte offsets. The extern declarations reach Win32 and C runtime exports
 * through DllImport, and reach the remaining native routines through MethodImplOptions.Unmanaged.
 * Many helpers share one growable-array header, with the grow step, capacity, count and data
 * pointer at offsets 0, 4, 8 and 12. InitArray sets up that header in raw memory, ResetArray and
 * ClearArray tear down live arrays, GrowArray enlarges storage, and per-type wrappers fix the
 * element size, which must be the same at creation and at access. Other helpers cover terminated
 * strings and code-page conversion, singly linked string lists, scalar-delete routines keyed on
 * bit 0 of a flag, and pipe commands whose embedded data sits at offsets 560 and 800.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

internal partial class Module1
{
    // Methods
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.db* CopyStdString(std.db* p0, std.db* p1);
    /// <summary>
    /// Externs marked MethodImplOptions.Unmanaged carry no DllImport, so P/Invoke does not resolve
    /// them against a named DLL. Every argument is a raw pointer or a blittable value, so nothing
    /// is marshalled or copied, and the caller keeps ownership of each struct it passes for the
    /// length of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStdString(std.db* p0);
    /// <summary>
    /// GetLogicErrorMessage and GetRuntimeErrorMessage call this with the std.db found 12 bytes
    /// into the exception object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetStdStringChars(std.db* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeValueB* CopyNativeValueB(std.NativeValueB* p0, std.NativeValueB* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* uc_to_utf8(sbyte* p0, char* p1);
    /// <summary>
    /// CreateLicenseRef takes its 32-byte blocks from here. It gives them back through FreeMemory,
    /// both when construction throws and later in DestroyLicenseRef.
    /// </summary>
    [DllImport("ntdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateMemory(uint size);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern uint GetCurrentProcessId();
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetThreadName(sbyte* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe GuardxPipe* ConstructPipe(GuardxPipe* p0, void* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyPipe(GuardxPipe* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ResetPipe(GuardxPipe* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CopyPipe(GuardxPipe* p0, GuardxPipe* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GetPipeHandle(GuardxPipe* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsPipeValid(GuardxPipe* p0);
    /// <summary>
    /// RunPipeCommand and its variants copy this value into offset 560 of the command before the
    /// base pipe routine runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GetPipeSessionData(GuardxPipe* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CMyStreamBuf* ConstructStreamBuf(CMyStreamBuf* p0, uint p1, uint p2, uint p3, uint p4, uint p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStreamBuf(CMyStreamBuf* p0);
    /// <summary>
    /// FreeMemory is the release path for the scalar-delete helpers and for the auto-pointer
    /// holders. Array storage obtained from malloc or realloc goes back through free instead, so
    /// keep each block with its own release routine.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void FreeMemory(void* p0);
    /// <summary>
    /// Wrapped by SendMessage. lParam is declared as a 32-bit int here, so only 32-bit values pass
    /// through it.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SendMessageA(WindowHandle* hWnd, uint Msg, uint wParam, int lParam);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetConnectionName(guardxlib.CGuardxConnectionContext* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetConnectionId(guardxlib.CGuardxConnectionContext* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetConnectionPipeName(guardxlib.CGuardxConnectionContext* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.CMyLog* ConstructLog(guardxlib.CMyLog* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.CSessionEvent* ConstructSessionEvent(guardxlib.CSessionEvent* p0, int p1, guardxlib.CSessionEvent.TYPE p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.CGuardxConnection* ConstructConnection(guardxlib.CGuardxConnection* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WaitConnection(guardxlib.CGuardxConnection* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StopConnection(guardxlib.CGuardxConnection* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyParameterStore(guardxlib.CParameterStore* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetIntParameter(guardxlib.CParameterStore* p0, sbyte* _Str, int* defaultValue, int* pDefaultUsed);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int OpenNamedPipeConnection(guardxlib.CNamedPipeConnection* p0, sbyte* pName, sbyte* pPipeName, guardxlib.CONNECTION_INFO* pInfo);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.CGuardxSession* ConstructSession(guardxlib.CGuardxSession* p0, int p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StopSession(guardxlib.CGuardxSession* p0, int fStopConnection);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroySession(guardxlib.CGuardxSession* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsSessionActive(guardxlib.CGuardxSession* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CCommandSet* ConstructCommandSet(guardxlib.commands.CCommandSet* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyCommandSet(guardxlib.commands.CCommandSet* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AddCommand(guardxlib.commands.CCommandSet* p0, guardxlib.commands.internal_.CGuardxPipeCommand* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ExecuteCommandSet(guardxlib.commands.CCommandSet* p0, GuardxPipe* p1, guardxlib.CGuardxSessionContext* p2, sbyte* p3, int p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.internal_.CGuardxPipeCommand* CopyPipeCommand(guardxlib.commands.internal_.CGuardxPipeCommand* a, guardxlib.commands.internal_.CGuardxPipeCommand* b, int c);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.internal_.CGuardxPipeCommand* ConstructPipeCommand(guardxlib.commands.internal_.CGuardxPipeCommand* a, sbyte* b, uint c);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AddCommandParam(guardxlib.commands.internal_.CGuardxPipeCommand* p0, guardxlib.commands.CParam* param_1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AddStatusMessage(guardxlib.commands.internal_.CGuardxPipeCommand* p0, guardxlib.commands.StdReturnValue param_1, guardxlib.i18n.StringId param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.StdReturnValue ExecutePipeCommand(guardxlib.commands.internal_.CGuardxPipeCommand* p0, guardxlib.CGuardxSessionContext* context);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void RunBaseSessionCommand(guardxlib.commands.internal_.CGuardxPipeCommand* p0, guardxlib.CGuardxSession* s);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void RunBasePipeCommand(guardxlib.commands.internal_.CGuardxPipeCommand* p0, GuardxPipe* @in, GuardxPipe* @out, guardxlib.CGuardxSessionContext* context);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void RunBasePipeCommandAlt(guardxlib.commands.internal_.CGuardxPipeCommand* p0, GuardxPipe* @in, GuardxPipe* @out, guardxlib.CGuardxSessionContext* context);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.ismx.admin.CMyDbTriggerEvent* CopyDbTriggerEvent(guardxlib.commands.ismx.admin.CMyDbTriggerEvent* p0, guardxlib.commands.ismx.admin.CMyDbTriggerEvent* p1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.comm.CSimpleGuardxComm* ConstructSimpleComm(guardxlib.commands.comm.CSimpleGuardxComm* p0, uint dwMsg, WindowHandle* hWnd, uint switchID, bc* pcDataDir);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetCommWindow(guardxlib.commands.comm.CSimpleGuardxComm* p0, WindowHandle* hWnd);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CAutoUpdateMessageCommand2* CopyAutoUpdateCommand(guardxlib.commands.guardx.CAutoUpdateMessageCommand2* p0, guardxlib.commands.guardx.CAutoUpdateMessageCommand2* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetSetting(guardxlib.CSettingsStore* p0, sbyte* pKey, int value);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetSetting(guardxlib.CSettingsStore* p0, sbyte* pKey, sbyte* value);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetIntSetting(guardxlib.CSettingsStore* p0, sbyte* pKey, int defaultVal);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void RemoveSetting(guardxlib.CSettingsStore* p0, sbyte* pKey);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SaveSettings(guardxlib.CSettingsStore* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.CInitializable* ConstructInitializable(guardxlib.CInitializable* p0, int param_1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetInitialized(guardxlib.CInitializable* p0, int param_1);
    /// <summary>
    /// GetWideSizeFromUtf8 calls this with a null output buffer to size the result, and
    /// ConvertUtf8ToWide calls it to convert. Both lengths are ints, which is why the callers
    /// reject counts above INT_MAX.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseNativeBlock(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint drarenia_ReadString2(CMyStream* src, CMyStream* dest, sbyte* _buffer, uint size);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CWorkThread* ConstructWorkThread(CWorkThread* p0, uint param_1, uint param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyWorkThread(CWorkThread* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StartWorkThread(CWorkThread* p0);
    /// <summary>
    /// The handles that SignalHostEvents sets are event handles, so an event must exist before its
    /// slot at offset 8 or 12 is signalled.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int param_1, int param_2, sbyte* param_3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReplaceLastByte(CMyStream* param_0, byte param_1);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint my_wctomb(sbyte* p0, char* p1, uint len);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyHashTable(CMyHashTable* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CMyThreadSave* ConstructThreadSave(CMyThreadSave* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyThreadSave(CMyThreadSave* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CMyStream* ConstructStream(CMyStream* p0, uint p1, uint p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStream(CMyStream* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsStreamOpen(CMyStream* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint WriteNamedValue(CMyStream* p0, sbyte* pName, sbyte* pData);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong SeekStream(CMyStream* p0, long lDistanceToMove, uint dwMoveMethod);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong GetStreamLength(CMyStream* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ResetStaticBuffer(CMyStreamStaticBuffer* p0);
    /// <summary>
    /// FindCharacter forwards here. The result is the first byte equal to _Ch, or null; a _Ch of 0
    /// finds the terminator.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strchr(sbyte* _Str, int _Ch);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsBadReadPtr(void* lp, uint ucb);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetEvent(void* hEvent);
    /// <summary>
    /// The array helpers allocate with this malloc, resize with realloc from the same crtdll.dll
    /// and release with its free. Array data must stay with these three routines, not the msvcrt
    /// ones.
    /// </summary>
    [DllImport("crtdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint size);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint uc_to_utf8size(char* src);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetNamedPipeHandleStateA(void* p0, uint* p1, uint* p2, uint* p3, uint* p4, sbyte* p5, uint p6);
    [DllImport("crtdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);
    [DllImport("crtdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateBlock(uint size);
    /// <summary>
    /// safe_strncpy and CopyStringBounded copy through memmove, so overlapping source and
    /// destination regions still produce the source bytes.
    /// </summary>
    [DllImport("crtdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* _Dst, void* _Src, uint _Size);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CMyStreamWindow2* ConstructStreamWindow(CMyStreamWindow2* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStreamWindow(CMyStreamWindow2* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AttachStreamWindow(CMyStreamWindow2* p0, CMyStream* file, ulong offset, ulong len);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong GetStreamWindowLength(CMyStreamWindow2* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint ReadStreamWindow(CMyStreamWindow2* p0, ulong startFile, sbyte** buffer, uint len, sbyte** startBuffer);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteStreamWindowByte(CMyStreamWindow2* p0, ulong position, byte b);
    /// <summary>
    /// ThisCall passes the first pointer argument as the C++ this pointer. Here p0 is the exception
    /// being copied into or destroyed, and _Right is the copy source.
    /// </summary>
    [DllImport("library3.mixed.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* CopyException(std.exception* p0, std.exception* _Right);
    [DllImport("library3.mixed.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyException(std.exception* p0);
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _stricmp(sbyte* _Str1, sbyte* _Str2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint utf8_to_ucsize(sbyte* src);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* utf8_to_uc(char* dest, sbyte* src);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CMyStreamHandle* ConstructStreamHandle(CMyStreamHandle* p0, void* hFile, uint dwFlags);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStreamHandle(CMyStreamHandle* p0);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileA(sbyte* pFilename, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* pSA, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.i18n.CL10NStrings* CreateL10NStrings(dm* _FileName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LoadL10NStrings(guardxlib.i18n.CL10NStrings* p0, dm* filename);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsL10NLoaded(guardxlib.i18n.CL10NStrings* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int HasL10NErrors(guardxlib.i18n.CL10NStrings* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LoadL10NFile(guardxlib.i18n.CL10NStrings* p0, dm* _FileName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReloadL10NFile(guardxlib.i18n.CL10NStrings* p0, dm* _Filename);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.i18n.L10NError GetL10NError(guardxlib.i18n.CL10NStrings* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe rd* GetL10NSections(guardxlib.i18n.CL10NStrings* p0, rd* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe dm* GetL10NString(guardxlib.i18n.CL10NStrings* p0, dm* section, uint code);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe dm* GetL10NFileName(guardxlib.i18n.CL10NStrings* p0, dm* _AppFileName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe LangSup.LanguageManager* ConstructLanguageManager(LangSup.LanguageManager* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DisposeLanguageManager(LangSup.LanguageManager* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetLanguageVersion(LangSup.LanguageManager* p0, sbyte* pCSID, sbyte* pVersion);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetLanguageLog(LangSup.LanguageManager* p0, guardxlib.CMyLog* pLog);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe bc* GetLanguagePath(LangSup.LanguageManager* p0, bc* _Path);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetLanguage(LangSup.LanguageManager* p0, bc* pstrLang);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LoadLanguages(LangSup.LanguageManager* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GetLanguageList(LangSup.LanguageManager* p0, rs* param_1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* GetLanguageString(LangSup.LanguageManager* p0, LangSup.StringId id);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void UnloadLanguages(LangSup.LanguageManager* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe dm* GetLanguageFile(LangSup.LanguageManager* p0, dm* _Buffer, bc* _FileName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ismailbox(sbyte* path);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint ConvertVersionNumber(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe WindowHandle* MyFindWindow(sbyte* pClass, sbyte* pTitle, int times, uint delay, uint tout, WindowHandle* pdeskWindow, sbyte* buffer, WindowHandle* pLastWindow);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GlobalUnlock(void* hMem);
    [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseStgMedium(tagSTGMEDIUM* p0);
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe WindowHandle* GetForegroundWindow();
    [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CoInitialize(void* p0);
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint RegisterClipboardFormatA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint GetCrc32FromCSID();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetSystemDrive(sbyte* pDrive, uint dwBufSize);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetDriveTypeA(sbyte* lpRootPathName);
    [DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* ShellExecuteA(WindowHandle* hwnd, sbyte* lpOperation, sbyte* lpFile, sbyte* lpParameters, sbyte* lpDirectory, int nShowCmd);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetVersionsInfoStrings(sbyte* p0, sbyte* p1, sbyte* p2);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GlobalLock(void* hMem);
    [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int NativeHelperA(sbyte* p0, sbyte* p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int NativeHelperB(sbyte* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int NativeHelperC(sbyte* p0, sbyte* p1, sbyte* p2);
    /// <summary>
    /// MarshalAs U2 passes the character as a 16-bit unsigned value. AddTrimmedToken uses this
    /// lookup to test whether a character belongs to trimchars, and FindWideChar exposes it
    /// directly.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcschr(char* p0, [MarshalAs(UnmanagedType.U2)] char p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.CMyFileLog* ConstructFileLog(guardxlib.CMyFileLog* p0, sbyte* pfName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetFileLogMaxSize(guardxlib.CMyFileLog* p0, ulong dwMaxSize);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.comm.CConnectionFailureHandler* GetConnectionFailureHandler();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CReturnMessage* GetReturnMessage(guardxlib.commands.internal_.CGuardxPipeCommand* p0);
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ScreenToClient(WindowHandle* p0, tagPOINT* p1);
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetWindowRect(WindowHandle* p0, tagRECT* p1);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* p0);
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe WindowHandle* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, WindowHandle* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetWindowPos(WindowHandle* p0, WindowHandle* p1, int p2, int p3, int p4, int p5, uint p6);
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ShowWindow(WindowHandle* p0, int p1);
    [DllImport("crtdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* realloc(void* p, uint size);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetIntParameter(guardxlib.CParameterStore* p0, sbyte* pKey, int value);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetParameterNames(guardxlib.CParameterStore* p0, StringListHeader* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetUIntParameter(guardxlib.CParameterStore* p0, sbyte* _Str, uint* defaultValue, int* pDefaultUsed);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteKeyValue(CMyStream* p0, sbyte* pKey, sbyte* pValue);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteSectionKeyValue(CMyStream* p0, sbyte* _Str, sbyte* pKey, sbyte* pValue);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AddResultParam(guardxlib.commands.internal_.CGuardxPipeCommand* p0, guardxlib.commands.CParam* param_1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteEndMarker(CMyStream* p0);
    /// <summary>
    /// ParseIntegerOrDefault uses this for unsigned parsing (fSigned not 1) and _atoi64 below for
    /// signed parsing. Both results are truncated to 32 bits there.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong _strtoui64(sbyte* _String, sbyte** _EndPtr, int _Radix);
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern unsafe long _atoi64(sbyte* _String);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe wu* GetLicenseList(guardxlib.commands.guardxservice.CLicenseListCommand* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AddVirusAction(guardxlib.commands.guardx.CVirusListActionCommand* p0, uint dwLocalId, guardxlib.commands.guardx.VirusListAction dwType);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe long GetInt64Parameter(guardxlib.CParameterStore* p0, sbyte* _Str, long* defaultValue, int* pDefaultUsed);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong GetUInt64Parameter(guardxlib.CParameterStore* p0, sbyte* _Str, ulong* defaultValue, int* pDefaultUsed);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CBinaryParam* ConstructBinaryParam(guardxlib.commands.CBinaryParam* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CStringListParam* ConstructStringListParam(guardxlib.commands.CStringListParam* p0, int p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CStringListParam* ConstructStringListParam(guardxlib.commands.CStringListParam* p0, StringListHeader* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CStringListParam* ConstructStringListParamAlt(guardxlib.commands.CStringListParam* p0, sbyte* p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CStringListParam* ConstructStringListParamAlt(guardxlib.commands.CStringListParam* p0, int p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardxservice.CGetProcessExclusionsInformation* ConstructProcessExclusionsInfo(guardxlib.commands.guardxservice.CGetProcessExclusionsInformation* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CStringParam* ConstructStringParam(guardxlib.commands.CStringParam* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetStringParamValue(guardxlib.commands.CStringParam* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CStringParam* ConstructStringParam(guardxlib.commands.CStringParam* p0, sbyte* _StringSrc, sbyte* _Str);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.CStringParam* ConstructStringParam(guardxlib.commands.CStringParam* p0, sbyte* _Str);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AddResultParam(guardxlib.commands.internal_.CGuardxPipeCommand* p0, guardxlib.commands.CBinaryParam* param_1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SendCommand(guardxlib.commands.internal_.CGuardxPipeCommand* p0, GuardxPipe* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReceiveCommand(guardxlib.commands.internal_.CGuardxPipeCommand* p0, GuardxPipe* @out);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetCommandParamCount(guardxlib.commands.CCommandParams* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int HasCommand(guardxlib.commands.CCommandParams* p0, sbyte* pCommand);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteCommandParam(guardxlib.commands.CCommandParams* p0, CMyStream* @out, sbyte* _ParamName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteParameterName(CMyStream* p0, sbyte* pParameterName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteEndMarker(CMyStream* p0, sbyte* _Str);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CCleanBadlistCommand* CopyCleanBadlistCommand(guardxlib.commands.guardx.CCleanBadlistCommand* p0, guardxlib.commands.guardx.CCleanBadlistCommand* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CAddLicenseCommand2* CopyAddLicenseCommand2(guardxlib.commands.guardx.CAddLicenseCommand2* p0, guardxlib.commands.guardx.CAddLicenseCommand2* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CGuardxStatusBaseCommand* ConstructStatusBaseCommand(guardxlib.commands.guardx.CGuardxStatusBaseCommand* p0, sbyte* pInitialComment, uint dwDispTime);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CCleanSystemCommand* CopyCleanSystemCommand(guardxlib.commands.guardx.CCleanSystemCommand* p0, guardxlib.commands.guardx.CCleanSystemCommand* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CStartScanCommand2* CopyStartScanCommand2(guardxlib.commands.guardx.CStartScanCommand2* p0, guardxlib.commands.guardx.CStartScanCommand2* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CAddLicenseCommand* CopyAddLicenseCommand(guardxlib.commands.guardx.CAddLicenseCommand* p0, guardxlib.commands.guardx.CAddLicenseCommand* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe guardxlib.commands.guardx.CStartScanCommand* CopyStartScanCommand(guardxlib.commands.guardx.CStartScanCommand* p0, guardxlib.commands.guardx.CStartScanCommand* param_1, int param_2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetStringSetting(guardxlib.CSettingsStore* p0, sbyte* pKey, sbyte* pDefaultVal);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CloseStreamFile(CMyStream* file);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint OpenStreamFile(CMyStream* file, bc* filename);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong CopyStreamFrom(CMyStream* file, CMyStream* src, ulong offset);
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint dwMilliseconds);

    /// <summary>
    /// Every array helper reads the same 32-bit header words: offset 0 holds the grow step, 4 the
    /// allocated capacity in elements, 8 the number of elements in use, and 12 the pointer to
    /// element storage. This returns the in-use count at offset 8, not the capacity.
    /// </summary>
    private static unsafe uint GetArrayCount(void* array)
    {
        return *(uint*)((byte*)array + 8);
    }

    /// <summary>
    /// Computes the address of element nIndex as data + nIndex * elementSize, with no bounds check
    /// against the count at offset 8. For example, index 3 of an array of 8-byte elements is data +
    /// 24. The caller must pass the element size the array was built with.
    /// </summary>
    private static unsafe void* GetArrayItem(void* array, uint nIndex, uint elementSize)
    {
        return *(byte**)((byte*)array + 12) + nIndex * elementSize;
    }

    /// <summary>
    /// Frees the element storage, then zeroes count and capacity. The grow step is kept but raised
    /// to 1 if it was 0, so a later GrowArray with nGrow 0 still adds at least one slot. Elements
    /// are not destroyed here; arrays whose elements own resources must tear them down first, as
    /// ResetWfWithCounts does.
    /// </summary>
    private static unsafe void ClearArray(void* array)
    {
        uint growCount = *(uint*)array;
        void* data = *(void**)((byte*)array + 12);
        // The data pointer is set to null right after free, so a second clear, or a reset that
        // follows, does not pass the same block to free again.
        if (data != null)
        {
            free(data);
            *(void**)((byte*)array + 12) = null;
        }
        *(uint*)((byte*)array + 8) = 0;
        *(uint*)array = growCount > 1u ? growCount : 1u;
        *(uint*)((byte*)array + 4) = 0;
    }

    /// <summary>
    /// Does the same teardown as ClearArray, but takes the new grow step and capacity from the
    /// caller and preallocates nStartCount * elementSize bytes. The in-use count is still 0, so the
    /// new slots hold uninitialised bytes. Example: ResetElWithCounts(p, 10, 0) leaves grow step 1,
    /// capacity 10, count 0 and a 120-byte block from malloc.
    /// </summary>
    private static unsafe void ResetArray(void* array, uint nStartCount, uint nGrowCount, uint elementSize)
    {
        void* data = *(void**)((byte*)array + 12);
        if (data != null)
        {
            free(data);
            *(void**)((byte*)array + 12) = null;
        }
        *(uint*)((byte*)array + 8) = 0;
        *(uint*)array = nGrowCount > 1u ? nGrowCount : 1u;
        *(uint*)((byte*)array + 4) = nStartCount;
        // With nStartCount 0 the data pointer stays null and the capacity is 0, the same state
        // ClearArray leaves apart from the grow step.
        if (nStartCount != 0u)
        {
            *(void**)((byte*)array + 12) = malloc(nStartCount * elementSize);
        }
    }

    /// <summary>
    /// Sets up a header in raw memory. Unlike ResetArray it never reads or frees the old data
    /// pointer, so it is only for memory that does not yet hold an array; on a live array the
    /// previous buffer would be overwritten without going back to free.
    /// </summary>
    private static unsafe void InitArray(void* array, uint nStartCount, uint nGrowCount, uint elementSize)
    {
        *(void**)((byte*)array + 12) = null;
        *(uint*)((byte*)array + 8) = 0;
        *(uint*)array = nGrowCount > 1u ? nGrowCount : 1u;
        *(uint*)((byte*)array + 4) = nStartCount;
        if (nStartCount != 0u)
        {
            *(void**)((byte*)array + 12) = malloc(nStartCount * elementSize);
        }
    }

    /// <summary>
    /// Adds nGrow slots of capacity, or the stored grow step when nGrow is 0, and reallocs the
    /// storage to capacity * elementSize bytes, keeping the existing element bytes. The in-use
    /// count is not touched here. Example: capacity 4, grow step 4, nGrow 0 and elementSize 8 give
    /// capacity 8 and a 64-byte block.
    /// </summary>
    private static unsafe void GrowArray(void* array, uint nGrow, uint elementSize)
    {
        if (nGrow == 0u)
        {
            nGrow = *(uint*)array;
        }
        *(uint*)((byte*)array + 4) += nGrow;
        // The capacity is read again after the addition so that the realloc size uses the new
        // value. A null old pointer makes realloc act like malloc, which covers growing an array
        // that has no storage yet.
        uint allocated = *(uint*)((byte*)array + 4);
        *(void**)((byte*)array + 12) = realloc(*(void**)((byte*)array + 12), allocated * elementSize);
    }

    /// <summary>
    /// Placement form of allocation: it ignores size and returns the caller's address, so
    /// construction happens in memory the caller already owns. PlacementDelete is its matching
    /// no-op, and CopyHostSafe calls it when a copy throws.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void PlacementDelete(void* p0, void* p1)
    {
    }

    /// <summary>
    /// Copies at most n - 1 bytes, stopping early at the source terminator, and then writes a
    /// terminator, so dest needs room for n bytes. An n of 0 writes nothing and returns null.
    /// Example: src "abcdef" with n 4 copies "abc" and stores 0 at dest[3].
    /// </summary>
    internal static unsafe sbyte* safe_strncpy(sbyte* dest, sbyte* src, uint n)
    {
        if (n == 0u)
        {
            return null;
        }
        uint length = 0u;
        // limit is n - 1 so that the last byte of dest stays free for the terminator. n was
        // checked against 0 above, so this subtraction cannot wrap to uint.MaxValue.
        uint limit = n - 1u;
        while (length < limit && src[length] != 0)
        {
            length++;
        }
        memmove(dest, src, length);
        dest[length] = 0;
        return dest;
    }

    internal static unsafe void SeekStreamPointer(CMyStream* p0, int lDistanceToMove, int* lpDistanceToMoveHigh, uint dwMoveMethod)
    {
    }

    /// <summary>
    /// Runs ResetStaticBuffer first and then stores the new values: pData at offset 16, nFileSize
    /// at 24 and nBufSize at 20. It also zeroes the word at 28 and sets the word at 32 to 1.
    /// Because the reset comes first, the stored pointer and sizes are what the object holds
    /// afterwards.
    /// </summary>
    internal static unsafe void AttachStaticBuffer(CMyStreamStaticBuffer* p0, void* pData, uint nFileSize, uint nBufSize)
    {
        ResetStaticBuffer(p0);
        *(void**)((byte*)p0 + 16) = pData;
        *(uint*)((byte*)p0 + 24) = nFileSize;
        *(uint*)((byte*)p0 + 20) = nBufSize;
        *(uint*)((byte*)p0 + 28) = 0;
        *(int*)((byte*)p0 + 32) = 1;
    }

    /// <summary>
    /// Copies the word at offset 28 over the word at offset 24 that AttachStaticBuffer filled with
    /// nFileSize, and returns 1 in every case. Right after an attach, offset 28 is 0, so a truncate
    /// at that point leaves a size of 0.
    /// </summary>
    internal static unsafe int TruncateStaticBuffer(CMyStreamStaticBuffer* p0)
    {
        *(uint*)((byte*)p0 + 24) = *(uint*)((byte*)p0 + 28);
        return 1;
    }

    /// <summary>
    /// Tests only the data pointer that AttachStaticBuffer stored at offset 16; the sizes play no
    /// part. A buffer attached with nFileSize 0 still returns 1, and one attached with a null pData
    /// returns 0.
    /// </summary>
    internal static unsafe int HasStaticBufferData(CMyStreamStaticBuffer* p0)
    {
        return *(void**)((byte*)p0 + 16) != null ? 1 : 0;
    }

    /// <summary>
    /// Hands cjq zero and the first header word of p0. This is the same argument shape ResetWf
    /// passes to ResetWfWithCounts, where that first word is the grow step. ClearDp, ClearIw and
    /// the Rs, Rv, Wu, Wz and Yb resets follow the same pattern with their own helpers.
    /// </summary>
    internal static unsafe void ClearCq(cq* p0)
    {
        cjq((dp*)p0, 0u, *(uint*)p0);
    }

    internal static unsafe void LogDummyMessage(guardxlib.CMyDummyLog* p0, uint dwType, sbyte* pStr, sbyte* args)
    {
    }

    internal static unsafe void ReadParamFromStore(guardxlib.commands.CParam* p0, guardxlib.CParameterStore* @params)
    {
    }

    internal static unsafe int WriteParamToStream(guardxlib.commands.CParam* p0, CMyStream* @out)
    {
        return 0;
    }

    /// <summary>
    /// Closes the handle stored at *h and ignores both p0 and CloseHandle's result. *h keeps its
    /// value, so a caller that holds on to it must not close the same handle again. CloseEjHandle
    /// and CloseInitSessionHandle behave the same way.
    /// </summary>
    internal static unsafe void ClosePipeHandle(CGuardxNamedPipe* p0, void** h)
    {
        CloseHandle(*h);
    }

    internal static unsafe int WriteEventToPipe(guardxlib.commands.CGuardxPipeEvent* p0, GuardxPipe* @out)
    {
        return 1;
    }

    internal static unsafe int ReadEventFromPipe(guardxlib.commands.CGuardxPipeEvent* p0, GuardxPipe* @in)
    {
        return 1;
    }

    internal static unsafe void LogPipeEvent(guardxlib.commands.CGuardxPipeEvent* p0, guardxlib.CMyLog* Log)
    {
    }

    /// <summary>
    /// Returns param0 without reading param1, so no state is carried over by this copy.
    /// </summary>
    internal static unsafe std._Container_base_aux* CopyContainerBase(std._Container_base_aux* param0, std._Container_base_aux* param1)
    {
        return param0;
    }

    internal static unsafe void DestroyCx(cx* p0)
    {
        ciu((ff*)p0);
    }

    internal static unsafe void DestroyCy(cy* p0)
    {
        civ((fg*)p0);
    }

    internal static unsafe void DestroyCz(cz* p0)
    {
        ciw((fh*)p0);
    }

    /// <summary>
    /// The impl and admin trigger types are treated as starting at the same address: the pointer is
    /// reinterpreted, not offset, before ccv runs. The RunStatusChanged, RunAutoUpdate,
    /// RunCleanBadlist, RunStartScan and RunAddLicense helpers rely on the same rule.
    /// </summary>
    internal static unsafe void RunDbTriggerEvent(guardxlib.commands.ismx.admin.impl.CMyDbTriggerEvent* p0)
    {
        ccv((guardxlib.commands.ismx.admin.CMyDbTriggerEvent*)p0);
    }

    /// <summary>
    /// Reads the message from the std.db that starts 12 bytes into the exception.
    /// GetRuntimeErrorMessage uses the same offset, so both exception layouts must keep their
    /// string at that position.
    /// </summary>
    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* p0)
    {
        return GetStdStringChars((std.db*)((byte*)p0 + 12));
    }

    internal static unsafe sbyte* GetRuntimeErrorMessage(std.runtime_error* p0)
    {
        return GetStdStringChars((std.db*)((byte*)p0 + 12));
    }

    /// <summary>
    /// Asks MultiByteToWideChar for the UTF-16 length, using a null output buffer, and returns that
    /// length plus one for the terminator. Code page 3 is CP_THREAD_ACP, so the bytes are decoded
    /// in the calling thread's ANSI code page. Example: _count 5 for "hello" yields 5, and the
    /// method returns 6.
    /// </summary>
    internal static unsafe uint GetWideSizeFromUtf8(sbyte* _str, uint _count)
    {
        // The count is cast to int for the API, so any value above INT_MAX is rejected here rather
        // than becoming a negative length.
        if (_count > 2147483647u)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        uint size = (uint)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
        // A zero result is treated as a failure only when there was input. For a _count of 0 the
        // method returns 1, which is room for just the terminator.
        if (size == 0u && _count != 0u)
        {
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        return size + 1u;
    }

    /// <summary>
    /// Converts into a caller buffer of _size UTF-16 units and writes the terminator itself. A size
    /// taken from GetWideSizeFromUtf8 for the same bytes fits, because it is the character count
    /// plus one. Example: _size 6 for "hello" writes 5 units and a 0 at _dest[5], while _size 5
    /// throws.
    /// </summary>
    internal static unsafe void ConvertUtf8ToWide(char* _dest, uint _size, sbyte* _src, uint _count)
    {
        if (_size > 2147483647u || _count > 2147483647u)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        uint written = (uint)MultiByteToWideChar(3u, 0u, _src, (int)_count, _dest, (int)_size);
        // If written reached _size, the terminator would land past the buffer, so the method
        // throws. A written value of 0 is accepted only when _size is 1, the empty-string case,
        // which then stores just the terminator.
        if (written >= _size || (written == 0u && _size != 1u))
        {
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        _dest[written] = '\0';
    }

    /// <summary>
    /// Builds a string from the bytes before the first 0 through cdx, then round-trips it through
    /// Encoding.UTF8. The round trip leaves well-formed text unchanged but replaces any lone
    /// surrogate with U+FFFD. A null pointer gives null, not an empty string.
    /// </summary>
    internal static unsafe string PtrToUtf8String(sbyte* s)
    {
        if (s == null)
        {
            return null;
        }
        string value = cdx(s, GetUtf8Length(s));
        char[] chars = value.ToCharArray();
        return Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(chars));
    }

    /// <summary>
    /// Ignores both arguments and returns StdReturnValue 100 without touching the session context.
    /// </summary>
    internal static unsafe guardxlib.commands.StdReturnValue ExecuteNopCommand(guardxlib.commands.CNopCommand* p0, guardxlib.CGuardxSessionContext* context)
    {
        return (guardxlib.commands.StdReturnValue)100;
    }

    internal static unsafe void RunStatusChangedCommand(guardxlib.commands.kickoff.impl.CStatusChangedCommand* p0)
    {
        ceu((guardxlib.commands.kickoff.CStatusChangedCommand*)p0);
    }

    internal static unsafe void RunAutoUpdateCommand(guardxlib.commands.guardx.impl.CAutoUpdateMessageCommand2* p0)
    {
        cfc((guardxlib.commands.guardx.CAutoUpdateMessageCommand2*)p0);
    }

    /// <summary>
    /// The prineren command type is reinterpreted as the kickoff command type with no pointer
    /// adjustment, so both must begin at the same address for ceu to read the right fields.
    /// </summary>
    internal static unsafe void RunStatusChangedCommandAlt(prineren.CStatusChangedCommand* p0)
    {
        ceu((guardxlib.commands.kickoff.CStatusChangedCommand*)p0);
    }

    internal static unsafe void RunAutoUpdateCommandAlt(prineren.CAutoUpdateMessageCommand2* p0)
    {
        cfc((guardxlib.commands.guardx.CAutoUpdateMessageCommand2*)p0);
    }

    /// <summary>
    /// The first pointer-sized field of a bc holds its character pointer. GetBcPointerAlt,
    /// GetBcPointerAgain and CopyAssignBc read the same field.
    /// </summary>
    internal static unsafe sbyte* GetBcPointer(bc* p0)
    {
        return *(sbyte**)p0;
    }

    internal static unsafe bc* AssignBcFromWide(bc* p0, char* src)
    {
        cjn(p0, src);
        return p0;
    }

    internal static unsafe sbyte* GetBcPointerAlt(bc* p0)
    {
        return *(sbyte**)p0;
    }

    /// <summary>
    /// StringListHeader layout, shared by the list helpers: offset 0 holds the element count, 4 the
    /// head node and 8 the tail node. Each node keeps its next-node pointer at offset 0, and its
    /// payload starts at offset 8.
    /// </summary>
    internal static unsafe NODE* GetDnHead(StringListHeader* p0)
    {
        return *(NODE**)((byte*)p0 + 4);
    }

    /// <summary>
    /// Sets up an empty header (count 0, head and tail null) before handing both lists to dyx, so
    /// dyx starts from a valid empty list instead of raw memory.
    /// </summary>
    internal static unsafe StringListHeader* CopyListConstruct(StringListHeader* p0, StringListHeader* List)
    {
        *(uint*)p0 = 0;
        *(void**)((byte*)p0 + 8) = null;
        *(void**)((byte*)p0 + 4) = null;
        dyx(p0, List);
        return p0;
    }

    internal static unsafe void ClearDp(dp* p0)
    {
        cjq(p0, 0u, *(uint*)p0);
    }

    internal static unsafe void ResetDq(dq* p0)
    {
        ClearArray(p0);
    }

    /// <summary>
    /// Stores the pName pointer at offset 8 and the default at offset 24, then marks the
    /// CInitializable sub-object at offset 4 as initialised with 1. The Wc, Ed and Yg initialisers
    /// have the same shape, with their defaults at 24, 32 and 21. The name is stored as a pointer
    /// and not copied, so the string must outlive the object.
    /// </summary>
    internal static unsafe guardxlib.commands.dx* InitDxWithDefault(guardxlib.commands.dx* p0, sbyte* pName, int defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *(int*)((byte*)p0 + 24) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe int* GetDxValue(guardxlib.commands.dx* p0)
    {
        return *(int**)((byte*)p0 + 4);
    }

    internal static unsafe int* GetDxValueAlt(guardxlib.commands.dx* p0)
    {
        return *(int**)((byte*)p0 + 4);
    }

    internal static unsafe void ResetEg(eg* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void CloseEjHandle(guardxlib.ej* p0, void** h)
    {
        CloseHandle(*h);
    }

    internal static unsafe void ResetEl(el* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void DestroyFf(ff* p0)
    {
        ciu(p0);
    }

    internal static unsafe void DestroyFg(fg* p0)
    {
        civ(p0);
    }

    internal static unsafe void DestroyFh(fh* p0)
    {
        ciw(p0);
    }

    /// <summary>
    /// The gm and gn holders are a single pointer at offset 0. Init stores it, Get reads it, Delete
    /// passes it to FreeMemory without nulling the field, and ReleaseAutoPtr clears the field as it
    /// hands the pointer back.
    /// </summary>
    internal static unsafe std.gm* InitWideAutoPtr(std.gm* p0, char* _Ptr)
    {
        *(char**)p0 = _Ptr;
        return p0;
    }

    internal static unsafe void DeleteWideAutoPtr(std.gm* p0)
    {
        FreeMemory(*(void**)p0);
    }

    internal static unsafe char* GetWideAutoPtr(std.gm* p0)
    {
        return *(char**)p0;
    }

    internal static unsafe std.gn* InitAutoPtr(std.gn* p0, sbyte* _Ptr)
    {
        *(sbyte**)p0 = _Ptr;
        return p0;
    }

    internal static unsafe void DeleteAutoPtr(std.gn* p0)
    {
        FreeMemory(*(void**)p0);
    }

    internal static unsafe sbyte* GetAutoPtr(std.gn* p0)
    {
        return *(sbyte**)p0;
    }

    /// <summary>
    /// Returns the held pointer and nulls the field, so after a release the caller owns the buffer
    /// and the holder no longer refers to it.
    /// </summary>
    internal static unsafe sbyte* ReleaseAutoPtr(std.gn* p0)
    {
        sbyte* pointer = *(sbyte**)p0;
        *(sbyte**)p0 = null;
        return pointer;
    }

    internal static unsafe void CloseInitSessionHandle(guardxlib.InitSession* p0, void** h)
    {
        CloseHandle(*h);
    }

    /// <summary>
    /// The InitSession lies 8 bytes into its CGuardxSession, so p0 is moved back 8 bytes to the
    /// session's start before DestroySession runs.
    /// </summary>
    internal static unsafe void DestroyInitSession(guardxlib.InitSession* p0)
    {
        DestroySession((guardxlib.CGuardxSession*)((byte*)p0 - 8));
    }

    internal static unsafe void StopInitSession(guardxlib.InitSession* p0, int fStopConnection)
    {
        StopSession((guardxlib.CGuardxSession*)p0, fStopConnection);
    }

    /// <summary>
    /// Counts bytes up to the first 0, like strlen. A multi-byte character counts once per byte,
    /// and the pointer must be non-null and terminated. Example: "abc" gives 3, and an empty string
    /// gives 0.
    /// </summary>
    internal static unsafe uint GetUtf8Length(sbyte* a)
    {
        sbyte* end = a;
        while (*end != 0)
        {
            end++;
        }
        return (uint)(end - a);
    }

    internal static unsafe uint GetUtf8SizeFromWide(char* src)
    {
        return uc_to_utf8size(src);
    }

    internal static unsafe sbyte* ConvertWideToUtf8Ptr(sbyte* dest, char* src)
    {
        return uc_to_utf8(dest, src);
    }

    /// <summary>
    /// Rounds the request up by setting the low four bits and adding one, which gives a multiple of
    /// 16 that is 1 to 16 bytes larger than len. Examples: len 20 gives 32, len 16 gives 32, len 0
    /// gives 16, so the block always has room for a terminator while len stays below 0xFFFFFFF0. p0
    /// is not used.
    /// </summary>
    internal static unsafe sbyte* AllocateBuffer(bc* p0, uint len)
    {
        return (sbyte*)AllocateBlock((len | 15u) + 1u);
    }

    internal static unsafe void AppendList(StringListHeader* p0, StringListHeader* pList)
    {
        dyx(p0, pList);
    }

    internal static unsafe void ClearDpAlt(dp* p0)
    {
        cjq(p0, 0u, *(uint*)p0);
    }

    internal static unsafe void ResetDqAlt(dq* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe guardxlib.commands.dx* InitDxWithDefaultAlt(guardxlib.commands.dx* p0, sbyte* pName, int defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *(int*)((byte*)p0 + 24) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe void ResetGv(gv* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetGw(gw* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetEgAlt(eg* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetElAlt(el* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetGz(gz* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetHa(ha* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetHb(hb* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetHc(hc* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetGvAlt(gv* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetGwAlt(gw* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetGzAlt(gz* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetHaAlt(ha* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetHbAlt(hb* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe void ResetHcAlt(hc* p0)
    {
        ClearArray(p0);
    }

    /// <summary>
    /// Same algorithm as safe_strncpy: it copies at most n - 1 bytes, writes a terminator whenever
    /// n is above 0, and returns null for n 0.
    /// </summary>
    internal static unsafe sbyte* CopyStringBounded(sbyte* dest, sbyte* src, uint n)
    {
        if (n == 0u)
        {
            return null;
        }
        uint length = 0u;
        uint limit = n - 1u;
        while (length < limit && src[length] != 0)
        {
            length++;
        }
        memmove(dest, src, length);
        dest[length] = 0;
        return dest;
    }

    /// <summary>
    /// The Dq, Gv, Gw, Eg, Gz, Ha, Hb and Hc resets use 4-byte elements, El uses 12, and We and Fe
    /// use 8. The size passed here must match the size later used with GetArrayItem on the same
    /// array.
    /// </summary>
    internal static unsafe void ResetDqWithCounts(dq* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    internal static unsafe void ResetGvWithCounts(gv* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    internal static unsafe void ResetGwWithCounts(gw* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    internal static unsafe void ResetEgWithCounts(eg* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    internal static unsafe void ResetElWithCounts(el* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 12u);
    }

    internal static unsafe void RunSessionCommand(guardxlib.commands.em* p0, guardxlib.CGuardxSession* s)
    {
        RunBaseSessionCommand((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, s);
    }

    /// <summary>
    /// Stores the input pipe's session data at offset 560 of the command before the base run, so
    /// the value is in place while RunBasePipeCommand executes. The Alt and En variants differ only
    /// in which base routine they call or which command type they accept.
    /// </summary>
    internal static unsafe void RunPipeCommand(guardxlib.commands.em* p0, GuardxPipe* @in, GuardxPipe* @out, guardxlib.CGuardxSessionContext* context)
    {
        *(void**)((byte*)p0 + 560) = GetPipeSessionData(@in);
        RunBasePipeCommand((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, @in, @out, context);
    }

    internal static unsafe void RunPipeCommandAlt(guardxlib.commands.em* p0, GuardxPipe* @in, GuardxPipe* @out, guardxlib.CGuardxSessionContext* context)
    {
        *(void**)((byte*)p0 + 560) = GetPipeSessionData(@in);
        RunBasePipeCommandAlt((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, @in, @out, context);
    }

    internal static unsafe void RunPipeCommandEn(guardxlib.commands.en* p0, GuardxPipe* @in, GuardxPipe* @out, guardxlib.CGuardxSessionContext* context)
    {
        *(void**)((byte*)p0 + 560) = GetPipeSessionData(@in);
        RunBasePipeCommand((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, @in, @out, context);
    }

    internal static unsafe void RunPipeCommandEnAlt(guardxlib.commands.en* p0, GuardxPipe* @in, GuardxPipe* @out, guardxlib.CGuardxSessionContext* context)
    {
        *(void**)((byte*)p0 + 560) = GetPipeSessionData(@in);
        RunBasePipeCommandAlt((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, @in, @out, context);
    }

    internal static unsafe void ResetGzWithCounts(gz* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    internal static unsafe void ResetHaWithCounts(ha* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    internal static unsafe void ResetHbWithCounts(hb* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    internal static unsafe void ResetHcWithCounts(hc* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 4u);
    }

    /// <summary>
    /// Unlike PtrToUtf8String, this returns cdx's result directly, without the UTF-8 round trip, so
    /// lone surrogates come through unchanged.
    /// </summary>
    internal static unsafe string Utf8PtrToString(sbyte* _from_object)
    {
        if (_from_object == null)
        {
            return null;
        }
        return cdx(_from_object, GetUtf8Length(_from_object));
    }

    internal static unsafe void DestroyIq(guardxlib.commands.comm.host.iq* p0)
    {
        clm((guardxlib.commands.comm.host.ju*)p0);
    }

    internal static unsafe void DestroyIu(guardxlib.commands.comm.host.iu* p0)
    {
        clq((guardxlib.commands.comm.host.ke*)p0);
    }

    /// <summary>
    /// strcpy-style copy that includes the terminator: the do-while stores each byte before testing
    /// it, so the 0 is written last. There is no length limit, so param0 must be able to hold the
    /// whole source. CopyWideString does the same for UTF-16.
    /// </summary>
    internal static unsafe sbyte* CopyStringTerminated(sbyte* param0, sbyte* param1)
    {
        sbyte* target = param0;
        sbyte* src = param1;
        sbyte ch;
        do
        {
            ch = *src;
            *target = ch;
            src++;
            target++;
        }
        while (ch != 0);
        return param0;
    }

    internal static unsafe uint ConvertWideToUtf8(sbyte* p0, char* p1, uint len)
    {
        return my_wctomb(p0, p1, len);
    }

    /// <summary>
    /// cms receives zero and the first header word of the array, the same header word that
    /// CopyIwContents passes from the source array alongside its count.
    /// </summary>
    internal static unsafe void ClearIw(iw* a)
    {
        cms(a, 0u, *(uint*)a);
    }

    internal static unsafe void DestroySetting(guardxlib.Setting* pa)
    {
        cly(pa);
    }

    internal static unsafe void DestroyUInt(uint* param0)
    {
    }

    /// <summary>
    /// These destroyers for pointer elements do nothing. Clearing an array of such slots therefore
    /// leaves the objects they point to alive.
    /// </summary>
    internal static unsafe void DestroyJf(guardxlib.jf** param0)
    {
    }

    internal static unsafe void DestroyEa(guardxlib.ea** param0)
    {
    }

    internal static unsafe void DestroyParamPtr(guardxlib.commands.CParam** param0)
    {
    }

    internal static unsafe void DestroyReturnMessage(guardxlib.commands.CReturnMessage* param0)
    {
    }

    internal static unsafe void DestroyHt(guardxlib.ht** param0)
    {
    }

    internal static unsafe void DestroyEs(guardxlib.es** param0)
    {
    }

    internal static unsafe void DestroyFa(guardxlib.fa** param0)
    {
    }

    internal static unsafe void DestroyEt(guardxlib.et** param0)
    {
    }

    /// <summary>
    /// Frees the block that the int pointer refers to. The pointer variable itself keeps its value,
    /// so it must not be freed again through that variable. The trigger type and action deleters
    /// below work the same way.
    /// </summary>
    internal static unsafe void DeleteIntPtr(int** param0)
    {
        FreeMemory(*(void**)param0);
    }

    internal static unsafe void DeleteTriggerType(guardxlib.commands.ismx.admin.CMyDbTriggerEvent.TYPE** param0)
    {
        FreeMemory(*(void**)param0);
    }

    internal static unsafe void DeleteTriggerAction(guardxlib.commands.ismx.admin.CMyDbTriggerEvent.ACTION** param0)
    {
        FreeMemory(*(void**)param0);
    }

    /// <summary>
    /// Scalar-delete shape, shared by DestroyLanguageManager, DestroyLanguageDef, DeleteVirusEntry,
    /// DeleteFileRef and DeleteLicenseRef. The contents are destroyed first, then bit 0 of the flag
    /// decides whether the block is freed. Flag 1 destroys and frees; flag 0 only destroys and
    /// leaves the memory to its owner. p0 is returned either way, but after flag 1 it no longer
    /// points to live memory.
    /// </summary>
    internal static unsafe void* DestroySettingScalar(guardxlib.Setting* p0, uint p1)
    {
        cly(p0);
        // Only bit 0 is tested, so flag 3 frees just as 1 does and flag 2 does not free.
        if ((p1 & 1u) != 0u)
        {
            FreeMemory(p0);
        }
        return p0;
    }

    internal static unsafe uint GetGzCount(gz* p0)
    {
        return GetArrayCount(p0);
    }

    /// <summary>
    /// Each slot is treated as 4 bytes, the element size InitGzWithCounts uses when creating the
    /// array. The result is the address of the slot, not the pointer stored in it.
    /// </summary>
    internal static unsafe guardxlib.ht** GetGzAt(gz* p0, uint nIndex)
    {
        return (guardxlib.ht**)GetArrayItem(p0, nIndex, 4u);
    }

    internal static unsafe uint GetHaCount(ha* p0)
    {
        return GetArrayCount(p0);
    }

    internal static unsafe guardxlib.es** GetHaAt(ha* p0, uint nIndex)
    {
        return (guardxlib.es**)GetArrayItem(p0, nIndex, 4u);
    }

    internal static unsafe uint GetHbCount(hb* p0)
    {
        return GetArrayCount(p0);
    }

    internal static unsafe guardxlib.fa** GetHbAt(hb* p0, uint nIndex)
    {
        return (guardxlib.fa**)GetArrayItem(p0, nIndex, 4u);
    }

    internal static unsafe uint GetHcCount(hc* p0)
    {
        return GetArrayCount(p0);
    }

    internal static unsafe guardxlib.et** GetHcAt(hc* p0, uint nIndex)
    {
        return (guardxlib.et**)GetArrayItem(p0, nIndex, 4u);
    }

    internal static unsafe void ClearIwAlt(iw* p0)
    {
        cms(p0, 0u, *(uint*)p0);
    }

    internal static unsafe gz* InitGzWithCounts(gz* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 4u);
        return p0;
    }

    internal static unsafe ha* InitHaWithCounts(ha* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 4u);
        return p0;
    }

    internal static unsafe hb* InitHbWithCounts(hb* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 4u);
        return p0;
    }

    internal static unsafe hc* InitHcWithCounts(hc* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 4u);
        return p0;
    }

    /// <summary>
    /// strnlen-style: stops at the first 0 or after n bytes, whichever comes first. "hello" with n
    /// 3 gives 3 and reads no further; n 0 gives 0 without reading.
    /// </summary>
    internal static unsafe uint GetBoundedLength(sbyte* src, uint n)
    {
        uint length = 0U;
        while (length < n && src[length] != 0)
        {
            length++;
        }
        return length;
    }

    /// <summary>
    /// Sets the event handles stored at offsets 8 and 12, in that order, and ignores SetEvent's
    /// results. SignalHostEventsAlt does the same for the ih type.
    /// </summary>
    internal static unsafe void SignalHostEvents(guardxlib.commands.comm.host.hw* p0)
    {
        SetEvent(*(void**)((byte*)p0 + 8));
        SetEvent(*(void**)((byte*)p0 + 12));
    }

    internal static unsafe void SignalHostEventsAlt(guardxlib.commands.comm.host.ih* p0)
    {
        SetEvent(*(void**)((byte*)p0 + 8));
        SetEvent(*(void**)((byte*)p0 + 12));
    }

    /// <summary>
    /// Nulls the data pointer at offset 12 before copying, so CopyIwContents starts from a header
    /// with no buffer rather than whatever the raw memory held. The ig is copied as an iw.
    /// </summary>
    internal static unsafe ig* CopyConstructIg(ig* param0, ig* param1)
    {
        *(void**)((byte*)param0 + 12) = null;
        CopyIwContents((iw*)param0, (iw*)param1);
        return param0;
    }

    /// <summary>
    /// Copy-constructs one HOST in place through cmv when param0 is not null; a null param0 is
    /// skipped without error. If cmv throws, completed stays false and the finally calls
    /// PlacementDelete, which frees nothing, and the exception then propagates to the caller.
    /// </summary>
    internal static unsafe void CopyHostSafe(guardxlib.comm.HOST* param0, guardxlib.comm.HOST* param1)
    {
        bool completed = false;
        try
        {
            if (param0 != null)
            {
                cmv(param0, param1);
            }
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                PlacementDelete(param0, param0);
            }
        }
    }

    /// <summary>
    /// Same as CopyConstructIg. Nulling offset 12 first is what lets CopyIwContents run on freshly
    /// allocated memory.
    /// </summary>
    internal static unsafe iw* CopyConstructIw(iw* a, iw* other)
    {
        *(void**)((byte*)a + 12) = null;
        CopyIwContents(a, other);
        return a;
    }

    /// <summary>
    /// Sizes a's storage through cms from the source's count at offset 8 and its first header word,
    /// sets a's count to match, then copies each 16-byte HOST entry in order with CopyHostSafe.
    /// Example: a count of 3 copies the entries at byte offsets 0, 16 and 32 of the two data
    /// blocks.
    /// </summary>
    internal static unsafe iw* CopyIwContents(iw* a, iw* other)
    {
        cms(a, *(uint*)((byte*)other + 8), *(uint*)other);
        uint count = *(uint*)((byte*)other + 8);
        *(uint*)((byte*)a + 8) = count;
        int offset = 0;
        for (uint index = 0U; index < *(uint*)((byte*)a + 8); index++)
        {
            CopyHostSafe((guardxlib.comm.HOST*)(*(byte**)((byte*)a + 12) + offset), (guardxlib.comm.HOST*)(*(byte**)((byte*)other + 12) + offset));
            offset += 0x10;
        }
        return a;
    }

    /// <summary>
    /// Copies the two pointer-sized fields at offsets 0 and 4 and returns the destination. This is
    /// a plain member-wise copy with no transfer of ownership.
    /// </summary>
    internal static unsafe guardxlib.eq.CIterator* CopyIterator(guardxlib.eq.CIterator* param0, guardxlib.eq.CIterator* param1)
    {
        *(void**)param0 = *(void**)param1;
        *(void**)((byte*)param0 + 4) = *(void**)((byte*)param1 + 4);
        return param0;
    }

    /// <summary>
    /// Counts UTF-16 units, not code points, up to the first 0, so a surrogate pair counts as 2.
    /// </summary>
    internal static unsafe uint GetWideLength(char* a)
    {
        char* end = a;
        while (*end != 0)
        {
            end++;
        }
        return (uint)(end - a);
    }

    internal static unsafe char* CopyWideString(char* a, char* b)
    {
        char* target = a;
        char* src = b;
        char ch;
        do
        {
            ch = *src;
            *target = ch;
            src++;
            target++;
        }
        while (ch != 0);
        return a;
    }

    internal static unsafe uint GetWideSizeFromUtf8Ptr(sbyte* src)
    {
        return utf8_to_ucsize(src);
    }

    internal static unsafe char* ConvertUtf8ToWidePtr(char* dest, sbyte* src)
    {
        return utf8_to_uc(dest, src);
    }

    /// <summary>
    /// Forwards to TrimTrailingSlash, so it changes Path in place instead of only locating the
    /// separator.
    /// </summary>
    internal static unsafe sbyte* MyFindSlash(sbyte* Path, int bAfter)
    {
        return TrimTrailingSlash(Path, bAfter);
    }

    internal static unsafe char* GetDmPointer(dm* p0)
    {
        return *(char**)p0;
    }

    internal static unsafe char* GetDmPointerAlt(dm* p0)
    {
        return *(char**)p0;
    }

    /// <summary>
    /// Reads the character pointer from the source's first field and assigns through cjn, so cjn
    /// reads directly from the source's own buffer.
    /// </summary>
    internal static unsafe bc* CopyAssignBc(bc* param0, bc* stringSrc)
    {
        cjn(param0, *(sbyte**)stringSrc);
        return param0;
    }

    internal static unsafe uint GetDnCount(StringListHeader* p0)
    {
        return *(uint*)p0;
    }

    internal static unsafe NODE* GetDnTail(StringListHeader* p0)
    {
        return *(NODE**)((byte*)p0 + 8);
    }

    /// <summary>
    /// Leaves the header as an empty list: count 0, head and tail null. GetDnNodeAt returns null
    /// for every index until nodes are added.
    /// </summary>
    internal static unsafe StringListHeader* ConstructList(StringListHeader* p0)
    {
        *(uint*)p0 = 0;
        *(void**)((byte*)p0 + 8) = null;
        *(void**)((byte*)p0 + 4) = null;
        return p0;
    }

    /// <summary>
    /// The payload starts 8 bytes into the node, after the fields that begin with the next pointer.
    /// The string is stored inline in the node, not through a separate pointer.
    /// </summary>
    internal static unsafe sbyte* GetDnNodeData(StringListHeader* p0, NODE* p)
    {
        return (sbyte*)((byte*)p + 8);
    }

    /// <summary>
    /// Rounds the character count up the same way AllocateBuffer does, to a multiple of 16 above
    /// len, and doubles it for 2-byte units. If the count exceeds INT_MAX, the size is capped at
    /// uint.MaxValue instead of overflowing. Example: len 20 gives 32 characters and a 64-byte
    /// request.
    /// </summary>
    internal static unsafe char* AllocateWideBuffer(dm* p0, uint len)
    {
        uint count = (len | 15u) + 1u;
        uint size = count <= 2147483647u ? count << 1 : uint.MaxValue;
        return (char*)AllocateBlock(size);
    }

    /// <summary>
    /// Scans back from the terminator position for the last separator and cuts the string there, in
    /// place. A backslash always counts; a forward slash counts only when the byte before it is not
    /// a space or tab. bAfter 1 keeps the separator and cuts after it, and any other value cuts at
    /// it. Example: "C:\dir\file" (length 11) finds the backslash at index 6, giving "C:\dir\" with
    /// bAfter 1 and "C:\dir" otherwise.
    /// </summary>
    internal static unsafe sbyte* TrimTrailingSlash(sbyte* Path, int bAfter)
    {
        uint index = GetUtf8Length(Path);
        // The loop stops before index 0, so a separator in the first byte is never found, and a
        // path with no later separator comes back unchanged. The first byte checked is the
        // terminator, which is never a separator.
        while (index != 0u)
        {
            sbyte ch = Path[index];
            bool found = ch == '\\';
            if (ch == '/')
            {
                // index is at least 1 inside the loop, so index - 1 stays within the string.
                sbyte previous = Path[index - 1u];
                found = previous != ' ' && previous != '\t';
            }
            if (found)
            {
                if (bAfter == 1)
                {
                    Path[index + 1u] = 0;
                }
                else
                {
                    Path[index] = 0;
                }
                break;
            }
            index--;
        }
        return Path;
    }

    /// <summary>
    /// Returns null for an index at or past the count at offset 0. Otherwise it walks next links
    /// from the head, so index 2 follows two links. The cost grows with the index, so visiting
    /// every node by index is quadratic, while walking next pointers from GetDnHead is linear.
    /// </summary>
    internal static unsafe NODE* GetDnNodeAt(StringListHeader* p0, uint nIndex)
    {
        if (nIndex >= *(uint*)p0)
        {
            return null;
        }
        NODE* node = *(NODE**)((byte*)p0 + 4);
        for (uint remaining = nIndex; remaining > 0u; remaining--)
        {
            node = *(NODE**)node;
        }
        return node;
    }

    /// <summary>
    /// AssignDm and CopyAssignDm both go through cpk. CopyAssignDm first takes the character
    /// pointer from the source's first field, so cpk reads directly from the source's buffer.
    /// </summary>
    internal static unsafe dm* AssignDm(dm* p0, char* src)
    {
        cpk(p0, src);
        return p0;
    }

    internal static unsafe uint GetRdCount(rd* p0)
    {
        return *(uint*)p0;
    }

    internal static unsafe NODE* GetRdHead(rd* p0)
    {
        return *(NODE**)((byte*)p0 + 4);
    }

    internal static unsafe char* GetRdNodeData(rd* p0, NODE* p)
    {
        return (char*)((byte*)p + 8);
    }

    /// <summary>
    /// Dereferences the holder first, so _from_object itself must be non-null; only a null held
    /// pointer maps to a null string. new string(char*) reads up to the first 0 unit.
    /// </summary>
    internal static unsafe string ReadStringFromPtr(char** _from_object)
    {
        char* value = *_from_object;
        if (value == null)
        {
            return null;
        }
        return new string(value);
    }

    internal static unsafe void ResetRs(rs* p0)
    {
        cqr((rv*)p0, 0u, *(uint*)p0);
    }

    internal static unsafe void* DestroyLanguageManager(LangSup.LanguageManager* p0, uint param1)
    {
        DisposeLanguageManager(p0);
        if ((param1 & 1u) != 0u)
        {
            FreeMemory(p0);
        }
        return p0;
    }

    internal static unsafe dm* CopyAssignDm(dm* p0, dm* stringSrc)
    {
        cpk(p0, *(char**)stringSrc);
        return p0;
    }

    /// <summary>
    /// Nulls the data pointer at offset 12 before cqr runs, as the other array constructors here
    /// do, so cqr starts from a null data pointer instead of raw memory.
    /// </summary>
    internal static unsafe rs* InitRsWithCounts(rs* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        cqr((rv*)p0, nStartCount, nGrowCount);
        return p0;
    }

    internal static unsafe void ResetRv(rv* p0)
    {
        cqr(p0, 0u, *(uint*)p0);
    }

    internal static unsafe uint GetRvCount(rv* p0)
    {
        return GetArrayCount(p0);
    }

    /// <summary>
    /// LanguageDef slots are 8 bytes; the address is computed with the shared header rule, with no
    /// bounds check.
    /// </summary>
    internal static unsafe LangSup.LanguageDef* GetLanguageDefAt(rv* p0, uint nIndex)
    {
        return (LangSup.LanguageDef*)GetArrayItem(p0, nIndex, 8u);
    }

    internal static unsafe void ResetRvAgain(rv* p0)
    {
        cqr(p0, 0u, *(uint*)p0);
    }

    internal static unsafe rv* InitRvWithCounts(rv* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        cqr(p0, nStartCount, nGrowCount);
        return p0;
    }

    internal static unsafe string WidePtrToString(char* _from_object)
    {
        if (_from_object == null)
        {
            return null;
        }
        return new string(_from_object);
    }

    internal static unsafe void ReleaseLanguageDef(LangSup.LanguageDef* pa)
    {
        cqu(pa);
    }

    internal static unsafe void* DestroyLanguageDef(LangSup.LanguageDef* p0, uint param1)
    {
        cqu(p0);
        if ((param1 & 1u) != 0u)
        {
            FreeMemory(p0);
        }
        return p0;
    }

    internal static unsafe char* FindWideChar(char* a, [MarshalAs(UnmanagedType.U2)] char c)
    {
        return wcschr(a, c);
    }

    /// <summary>
    /// Discards my_wctomb's return value and returns dest, so callers of this method do not get the
    /// converted length; ConvertWideToUtf8 returns it.
    /// </summary>
    internal static unsafe sbyte* UniToAnsi(sbyte* dest, char* src, uint len)
    {
        my_wctomb(dest, src, len);
        return dest;
    }

    internal static unsafe bc* AssignBcFromUtf8(bc* param0, sbyte* src)
    {
        cjn(param0, src);
        return param0;
    }

    /// <summary>
    /// Same empty state as ConstructList: count 0, head and tail null. GetRdCount and GetRdHead
    /// read the rd header with the same offsets the StringListHeader helpers use.
    /// </summary>
    internal static unsafe rd* InitRd(rd* p0)
    {
        *(uint*)p0 = 0;
        *(void**)((byte*)p0 + 8) = null;
        *(void**)((byte*)p0 + 4) = null;
        return p0;
    }

    /// <summary>
    /// Takes an inclusive range from start to end, strips trim characters from both ends, and
    /// appends what remains through crf with length end - start + 1. A range that trims to nothing
    /// leaves start one past end, giving length 0, and is appended only when ignoreempty is 0.
    /// Example: " ab " with trimchars " " appends "ab" with length 2.
    /// </summary>
    private static unsafe void AddTrimmedToken(rd* list, char* start, char* end, char* trimchars, int ignoreempty)
    {
        // A null trimchars skips trimming altogether, so the range is appended exactly as given.
        if (trimchars != null)
        {
            while (start <= end && wcschr(trimchars, *start) != null)
            {
                start++;
            }
            while (start <= end && wcschr(trimchars, *end) != null)
            {
                end--;
            }
        }
        if (start <= end || ignoreempty == 0)
        {
            crf(list, start, (uint)(end - start + 1));
        }
    }

    /// <summary>
    /// Splits buffer into tokens appended to p0 and returns how many were added, measured as the
    /// list count after minus the count before. Any character in delimiters ends an unquoted token.
    /// A double quote at the start of a token begins quoted text that runs to the next quote and
    /// may contain delimiters. Example: a,"b,c",d with delimiters "," yields a, b,c and d and
    /// returns 3.
    /// </summary>
    internal static unsafe uint SplitDelimitedString(rd* p0, char* buffer, char* delimiters, char* trimchars, int ignoreempty)
    {
        uint startCount = *(uint*)p0;
        uint quoteState = 0u;
        bool inToken = false;
        char* tokenStart = null;
        char* current = buffer;
        for (; *current != 0; current++)
        {
            char ch = *current;
            // quoteState 1 means a quote was just seen and the token starts at this character; 2
            // means inside quoted text. Delimiters are not checked in either state.
            if (quoteState != 0u)
            {
                if (quoteState == 1u)
                {
                    tokenStart = current;
                    quoteState = 2u;
                }
                // An empty pair "" reaches this point with tokenStart on the closing quote.
                // AddTrimmedToken then receives end before start and adds an empty token only when
                // ignoreempty is 0.
                if (ch == '"')
                {
                    if (tokenStart != null)
                    {
                        AddTrimmedToken(p0, tokenStart, current - 1, trimchars, ignoreempty);
                        tokenStart = null;
                    }
                    inToken = false;
                    quoteState = 0u;
                }
                continue;
            }
            bool isDelimiter = false;
            for (char* delimiter = delimiters; *delimiter != 0; delimiter++)
            {
                if (ch == *delimiter)
                {
                    isDelimiter = true;
                }
            }
            // A delimiter outside a token does nothing, so runs such as "a,,b" never produce empty
            // tokens; ignoreempty only matters for empty quotes or tokens trimmed to nothing.
            if (isDelimiter)
            {
                if (inToken)
                {
                    if (tokenStart != null)
                    {
                        AddTrimmedToken(p0, tokenStart, current - 1, trimchars, ignoreempty);
                        tokenStart = null;
                    }
                    inToken = false;
                }
                continue;
            }
            // A quote starts quoted text only at the beginning of a token; inside an unquoted
            // token it is ordinary text.
            if (!inToken)
            {
                if (ch == '"')
                {
                    quoteState = 1u;
                }
                else
                {
                    tokenStart = current;
                    inToken = true;
                }
            }
        }
        // Flushes the last token, including an unclosed quoted one that runs to the end of the
        // buffer. A quote as the final character leaves tokenStart null, so nothing is added for
        // it.
        if (tokenStart != null)
        {
            AddTrimmedToken(p0, tokenStart, current - 1, trimchars, ignoreempty);
        }
        return *(uint*)p0 - startCount;
    }

    /// <summary>
    /// strchr returns a pointer to the first byte equal to c, or null if there is none; a c of 0
    /// finds the terminator.
    /// </summary>
    internal static unsafe sbyte* FindCharacter(sbyte* a, int c)
    {
        return strchr(a, c);
    }

    internal static unsafe int SendMessage(WindowHandle* hWnd, uint Msg, uint wParam, int lParam)
    {
        return SendMessageA(hWnd, Msg, wParam, lParam);
    }

    internal static unsafe void ReadListParamFromStore(guardxlib.commands.CListParam* p0, guardxlib.CParameterStore* @params)
    {
    }

    internal static unsafe int WriteListParamToStream(guardxlib.commands.CListParam* p0, CMyStream* @out)
    {
        return 1;
    }

    /// <summary>
    /// Lays out the entry as two 32-bit words: the local id at offset 0 and the status at 4.
    /// </summary>
    internal static unsafe guardxlib.commands.guardx.KnownVirusEntry* InitKnownVirusEntry(guardxlib.commands.guardx.KnownVirusEntry* p0, uint aLocalId, uint aStatus)
    {
        *(uint*)p0 = aLocalId;
        *(uint*)((byte*)p0 + 4) = aStatus;
        return p0;
    }

    internal static unsafe void ResetVy(vy* p0)
    {
        ClearArray(p0);
    }

    /// <summary>
    /// vv is handled as a wf. Passing 0 and the first header word, which is the grow step, empties
    /// the array and destroys its entries while keeping the grow step.
    /// </summary>
    internal static unsafe void ResetVv(vv* p0)
    {
        ResetWfWithCounts((wf*)p0, 0u, *(uint*)p0);
    }

    internal static unsafe sbyte* GetBcPointerAgain(bc* p0)
    {
        return *(sbyte**)p0;
    }

    internal static unsafe uint GetDqCount(dq* p0)
    {
        return GetArrayCount(p0);
    }

    internal static unsafe uint* GetDqAt(dq* p0, uint nIndex)
    {
        return (uint*)GetArrayItem(p0, nIndex, 4u);
    }

    internal static unsafe guardxlib.commands.wc* InitWcWithDefault(guardxlib.commands.wc* p0, sbyte* pName, uint defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *(uint*)((byte*)p0 + 24) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe uint* GetWcValue(guardxlib.commands.wc* p0)
    {
        return *(uint**)((byte*)p0 + 4);
    }

    internal static unsafe uint* GetWcValueAlt(guardxlib.commands.wc* p0)
    {
        return *(uint**)((byte*)p0 + 4);
    }

    internal static unsafe vy* InitVyWithCounts(vy* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 8u);
        return p0;
    }

    internal static unsafe void ResetWe(we* p0)
    {
        ClearArray(p0);
    }

    /// <summary>
    /// The data pointer must be nulled first. ResetWfWithCounts reads it to decide whether to
    /// destroy entries and free storage, and raw memory at that offset would otherwise be treated
    /// as a live buffer.
    /// </summary>
    internal static unsafe vv* InitVvWithCounts(vv* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        ResetWfWithCounts((wf*)p0, nStartCount, nGrowCount);
        return p0;
    }

    internal static unsafe void ResetWf(wf* p0)
    {
        ResetWfWithCounts(p0, 0u, *(uint*)p0);
    }

    internal static unsafe uint GetWfCount(wf* p0)
    {
        return GetArrayCount(p0);
    }

    internal static unsafe guardxlib.commands.guardx.VirusEntry* GetVirusEntryAt(wf* p0, uint nIndex)
    {
        // VirusEntry slots are 48 bytes, the same step ResetWfWithCounts uses to visit entries;
        // index 2 is at data + 96.
        return (guardxlib.commands.guardx.VirusEntry*)GetArrayItem(p0, nIndex, 48u);
    }

    /// <summary>
    /// Zeroes the word at offset 20, stores fUseListContainer at offset 8 and marks the sub-object
    /// at offset 4 as initialised.
    /// </summary>
    internal static unsafe guardxlib.commands.wh* InitWhWithContainer(guardxlib.commands.wh* p0, int fUseListContainer)
    {
        *(uint*)((byte*)p0 + 20) = 0;
        *(int*)((byte*)p0 + 8) = fUseListContainer;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe void ResetWhList(guardxlib.commands.wh* p0)
    {
        ClearArray(*(dq**)((byte*)p0 + 28));
    }

    internal static unsafe dq* GetWhListAlt(guardxlib.commands.wh* p0)
    {
        return *(dq**)((byte*)p0 + 16);
    }

    internal static unsafe dq* GetWhList(guardxlib.commands.wh* p0)
    {
        return *(dq**)((byte*)p0 + 16);
    }

    internal static unsafe guardxlib.commands.wc* InitWcWithDefaultAlt(guardxlib.commands.wc* p0, sbyte* pName, uint defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *(uint*)((byte*)p0 + 24) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe void ResetWeAlt(we* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe we* InitWeWithCounts(we* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 8u);
        return p0;
    }

    internal static unsafe void ResetWfAlt(wf* p0)
    {
        ResetWfWithCounts(p0, 0u, *(uint*)p0);
    }

    internal static unsafe wf* InitWfWithCounts(wf* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        ResetWfWithCounts(p0, nStartCount, nGrowCount);
        return p0;
    }

    internal static unsafe guardxlib.commands.wh* InitWhWithContainerAlt(guardxlib.commands.wh* p0, int fUseListContainer)
    {
        *(uint*)((byte*)p0 + 20) = 0;
        *(int*)((byte*)p0 + 8) = fUseListContainer;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe dq* InitDqWithCounts(dq* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 4u);
        return p0;
    }

    internal static unsafe void ResetWeWithCounts(we* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 8u);
    }

    /// <summary>
    /// Unlike the plain array resets, this destroys each VirusEntry through ctd before ResetArray
    /// frees the storage, so whatever the entries own is released first. Entries are visited from
    /// index 0 up to the in-use count at offset 8, in 48-byte steps; capacity beyond the count is
    /// not touched.
    /// </summary>
    internal static unsafe void ResetWfWithCounts(wf* p0, uint nStartCount, uint nGrowCount)
    {
        byte* data = *(byte**)((byte*)p0 + 12);
        if (data != null)
        {
            // The count is read again on every pass, so it must not change while entries are being
            // destroyed.
            for (uint index = 0u; index < GetArrayCount(p0); index++)
            {
                ctd((guardxlib.commands.guardx.VirusEntry*)(*(byte**)((byte*)p0 + 12) + index * 48u));
            }
        }
        ResetArray(p0, nStartCount, nGrowCount, 48u);
    }

    /// <summary>
    /// Returns *defaultValue for a null or empty string, or for any non-digit after an optional
    /// leading sign, and sets *pDefaultUsed to 1 when that pointer is given. Otherwise it parses
    /// the string and leaves the flag at 0. A leading '+' is always allowed; '-' is allowed only
    /// when fSigned is not 0. Examples: "42" gives 42, "4x" gives the default, and "-3" with
    /// fSigned 0 gives the default.
    /// </summary>
    internal static unsafe int ParseIntegerOrDefault(sbyte* pStr, int* defaultValue, int fSigned, int* pDefaultUsed)
    {
        // The flag is set early so it has a value on every path; the null branch below sets the
        // same 1 again.
        if (pDefaultUsed != null)
        {
            *pDefaultUsed = pStr == null ? 1 : 0;
        }
        if (pStr == null)
        {
            if (pDefaultUsed != null)
            {
                *pDefaultUsed = 1;
            }
            // defaultValue is read only on the default paths, so it must be non-null whenever the
            // input can be null, empty or malformed.
            return *defaultValue;
        }
        uint length = GetUtf8Length(pStr);
        if (length == 0u)
        {
            if (pDefaultUsed != null)
            {
                *pDefaultUsed = 1;
            }
            return *defaultValue;
        }
        sbyte first = *pStr;
        // A lone sign passes this check: the digit loop runs zero times, so "+" parses as 0 and
        // *pDefaultUsed stays 0.
        uint index = (first == '+' || (fSigned != 0 && first == '-')) ? 1u : 0u;
        for (; index < length; index++)
        {
            sbyte ch = pStr[index];
            if (ch < '0' || ch > '9')
            {
                if (pDefaultUsed != null)
                {
                    *pDefaultUsed = 1;
                }
                return *defaultValue;
            }
        }
        // fSigned 1 parses with _atoi64; any other value parses with _strtoui64 in base 10. Both
        // results are cut to their low 32 bits with no range check, so "4294967297" parsed
        // unsigned returns 1.
        if (fSigned == 1)
        {
            return (int)_atoi64(pStr);
        }
        return (int)_strtoui64(pStr, null, 10);
    }

    internal static unsafe void CopyUInt(uint* pa, uint* arg)
    {
        *pa = *arg;
    }

    internal static unsafe void DestroyKnownVirusEntry(guardxlib.commands.guardx.KnownVirusEntry* pa)
    {
    }

    /// <summary>
    /// Destroys the entry in place without freeing its memory; DeleteVirusEntry adds the free when
    /// bit 0 of its flag is set.
    /// </summary>
    internal static unsafe void DestroyVirusEntry(guardxlib.commands.guardx.VirusEntry* pa)
    {
        ctd(pa);
    }

    internal static unsafe void* DeleteVirusEntry(guardxlib.commands.guardx.VirusEntry* p0, uint param1)
    {
        ctd(p0);
        if ((param1 & 1u) != 0u)
        {
            FreeMemory(p0);
        }
        return p0;
    }

    internal static unsafe void GrowDq(dq* p0, uint nGrow)
    {
        GrowArray(p0, nGrow, 4u);
    }

    internal static unsafe void GrowWe(we* p0, uint nGrow)
    {
        GrowArray(p0, nGrow, 8u);
    }

    internal static unsafe void ResetWu(wu* p0)
    {
        cwj((wz*)p0, 0u, *(uint*)p0);
    }

    internal static unsafe wu* InitWuWithCounts(wu* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        cwj((wz*)p0, nStartCount, nGrowCount);
        return p0;
    }

    /// <summary>
    /// Nulls the data pointer, then copies through cwk. wu is handled as a wz, the same as in
    /// InitWuWithCounts and ResetWu.
    /// </summary>
    internal static unsafe wu* CopyConstructWu(wu* p0, wu* other)
    {
        *(void**)((byte*)p0 + 12) = null;
        cwk((wz*)p0, (wz*)other);
        return p0;
    }

    internal static unsafe void ResetWz(wz* p0)
    {
        cwj(p0, 0u, *(uint*)p0);
    }

    internal static unsafe uint GetWzCount(wz* p0)
    {
        return GetArrayCount(p0);
    }

    internal static unsafe void ResetWzAlt(wz* p0)
    {
        cwj(p0, 0u, *(uint*)p0);
    }

    internal static unsafe wz* InitWzWithCounts(wz* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        cwj(p0, nStartCount, nGrowCount);
        return p0;
    }

    internal static unsafe wz* CopyConstructWz(wz* p0, wz* other)
    {
        *(void**)((byte*)p0 + 12) = null;
        cwk(p0, other);
        return p0;
    }

    /// <summary>
    /// Allocates 32 bytes with AllocateMemory and constructs a LicenseRef in them from source
    /// through cwb. If cwb throws, the finally frees the block and the exception propagates with
    /// *pa unchanged. If allocation returns null, *pa is set to null and nothing is constructed.
    /// </summary>
    internal static unsafe void CreateLicenseRef(guardxlib.commands.guardxservice.LicenseRef** pa, guardxlib.commands.guardxservice.LicenseRef* source)
    {
        guardxlib.commands.guardxservice.LicenseRef* memory = (guardxlib.commands.guardxservice.LicenseRef*)AllocateMemory(32u);
        guardxlib.commands.guardxservice.LicenseRef* created = null;
        bool completed = false;
        try
        {
            if (memory != null)
            {
                created = cwb(memory, source);
            }
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                FreeMemory(memory);
            }
        }
        *pa = created;
    }

    /// <summary>
    /// Destroys and frees the LicenseRef when it is not null, but leaves *pa pointing at the freed
    /// block, so a caller that reuses pa must clear it.
    /// </summary>
    internal static unsafe void DestroyLicenseRef(guardxlib.commands.guardxservice.LicenseRef** pa)
    {
        guardxlib.commands.guardxservice.LicenseRef* licenseRef = *pa;
        if (licenseRef != null)
        {
            cwc(licenseRef);
            FreeMemory(licenseRef);
        }
    }

    internal static unsafe void* DeleteLicenseRef(guardxlib.commands.guardxservice.LicenseRef* p0, uint param1)
    {
        cwc(p0);
        if ((param1 & 1u) != 0u)
        {
            FreeMemory(p0);
        }
        return p0;
    }

    /// <summary>
    /// Stores the local id and the enum value as 32-bit words at offsets 0 and 4. This layout fills
    /// exactly the 8-byte element size the Fe array helpers use.
    /// </summary>
    internal static unsafe guardxlib.commands.guardx.CVirusListActionCommand.Action* InitVirusListAction(guardxlib.commands.guardx.CVirusListActionCommand.Action* p0, uint dwLocalId, guardxlib.commands.guardx.VirusListAction dwType)
    {
        *(uint*)p0 = dwLocalId;
        *(int*)((byte*)p0 + 4) = (int)dwType;
        return p0;
    }

    internal static unsafe void ResetCw(cw* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe cw* InitCwWithCounts(cw* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 8u);
        return p0;
    }

    internal static unsafe void ResetFe(fe* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe uint GetFeCount(fe* p0)
    {
        return GetArrayCount(p0);
    }

    /// <summary>
    /// Action slots are 8 bytes, matching the two fields InitVirusListAction writes, so index 1 is
    /// at data + 8.
    /// </summary>
    internal static unsafe guardxlib.commands.guardx.CVirusListActionCommand.Action* GetFeActionAt(fe* p0, uint nIndex)
    {
        return (guardxlib.commands.guardx.CVirusListActionCommand.Action*)GetArrayItem(p0, nIndex, 8u);
    }

    internal static unsafe void ResetFeAlt(fe* p0)
    {
        ClearArray(p0);
    }

    internal static unsafe fe* InitFeWithCounts(fe* p0, uint nStartCount, uint nGrowCount)
    {
        InitArray(p0, nStartCount, nGrowCount, 8u);
        return p0;
    }

    internal static unsafe void ResetFeWithCounts(fe* p0, uint nStartCount, uint nGrowCount)
    {
        ResetArray(p0, nStartCount, nGrowCount, 8u);
    }

    internal static unsafe void DestroyVirusAction(guardxlib.commands.guardx.CVirusListActionCommand.Action* pa)
    {
    }

    /// <summary>
    /// Grows an Fe array of 8-byte actions; with nGrow 0 it uses the stored grow step, which
    /// ClearArray and ResetArray keep at 1 or more.
    /// </summary>
    internal static unsafe void GrowFe(fe* p0, uint nGrow)
    {
        GrowArray(p0, nGrow, 8u);
    }

    /// <summary>
    /// Registers two pairs of return value and message on the command, in this order: 430 with
    /// string 1354, then 600 with string 1359.
    /// </summary>
    internal static unsafe void AddCleanSystemStatusMessages(guardxlib.commands.guardx.CCleanSystemCommand* p0)
    {
        AddStatusMessage((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, (guardxlib.commands.StdReturnValue)430, (guardxlib.i18n.StringId)1354);
        AddStatusMessage((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, (guardxlib.commands.StdReturnValue)600, (guardxlib.i18n.StringId)1359);
    }

    internal static unsafe void RunCleanBadlistCommand(guardxlib.commands.guardx.impl.CCleanBadlistCommand* p0)
    {
        cyu((guardxlib.commands.guardx.CCleanBadlistCommand*)p0);
    }

    internal static unsafe void RunStartScanCommand(guardxlib.commands.guardx.impl.CStartScanCommand2* p0)
    {
        dab((guardxlib.commands.guardx.CStartScanCommand2*)p0);
    }

    /// <summary>
    /// The CBinaryParam is embedded in the command at offset 560 and is registered as a result
    /// parameter, so it lives exactly as long as the command.
    /// </summary>
    internal static unsafe void BindDataConfFileParam(guardxlib.commands.guardxservice.CGetDataConfFileCommand* p0)
    {
        AddResultParam((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, (guardxlib.commands.CBinaryParam*)((byte*)p0 + 560));
    }

    /// <summary>
    /// Registers the embedded binary parameter at offset 560, then two status messages, both for
    /// return value 110, with strings 1309 and 1302 in that order.
    /// </summary>
    internal static unsafe void BindSupportFileParams(guardxlib.commands.guardxservice.CGetSupportfileCommand* p0)
    {
        AddResultParam((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, (guardxlib.commands.CBinaryParam*)((byte*)p0 + 560));
        AddStatusMessage((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, (guardxlib.commands.StdReturnValue)110, (guardxlib.i18n.StringId)1309);
        AddStatusMessage((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, (guardxlib.commands.StdReturnValue)110, (guardxlib.i18n.StringId)1302);
    }

    internal static unsafe void RunAddLicenseCommand(guardxlib.commands.guardx.impl.CAddLicenseCommand2* p0)
    {
        dcg((guardxlib.commands.guardx.CAddLicenseCommand2*)p0);
    }

    internal static unsafe void ResetYb(yb* p0)
    {
        dgd((yi*)p0, 0u, *(uint*)p0);
    }

    /// <summary>
    /// Nulls the data pointer before dfz copies from other, so the copy starts from an empty header
    /// instead of raw memory.
    /// </summary>
    internal static unsafe dq* CopyConstructDq(dq* p0, dq* other)
    {
        *(void**)((byte*)p0 + 12) = null;
        dfz(p0, other);
        return p0;
    }

    internal static unsafe guardxlib.commands.ed* InitEdWithDefault(guardxlib.commands.ed* p0, sbyte* pName, ulong defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *(ulong*)((byte*)p0 + 32) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe ulong* GetEdValue(guardxlib.commands.ed* p0)
    {
        return *(ulong**)((byte*)p0 + 4);
    }

    internal static unsafe ulong* GetEdValueAlt(guardxlib.commands.ed* p0)
    {
        return *(ulong**)((byte*)p0 + 4);
    }

    internal static unsafe guardxlib.commands.yg* InitYgWithDefault(guardxlib.commands.yg* p0, sbyte* pName, byte defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *((byte*)p0 + 21) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe byte* GetYgValue(guardxlib.commands.yg* p0)
    {
        return *(byte**)((byte*)p0 + 4);
    }

    internal static unsafe byte* GetYgValueAlt(guardxlib.commands.yg* p0)
    {
        return *(byte**)((byte*)p0 + 4);
    }

    /// <summary>
    /// yb is passed on as a yi. The data pointer is nulled first, as in InitFileRefListAlt, so dgd
    /// starts from a header with no storage.
    /// </summary>
    internal static unsafe yb* InitFileRefList(yb* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        dgd((yi*)p0, nStartCount, nGrowCount);
        return p0;
    }

    internal static unsafe void ResetFileRefList(yi* p0)
    {
        dgd(p0, 0u, *(uint*)p0);
    }

    internal static unsafe void ResetFileRefListAlt(yi* p0)
    {
        dgd(p0, 0u, *(uint*)p0);
    }

    internal static unsafe uint GetFileRefCount(yi* p0)
    {
        return GetArrayCount(p0);
    }

    internal static unsafe guardxlib.commands.guardxservice.CGetFilesytemCommand.FileRef* GetFileRefAt(yi* p0, uint nIndex)
    {
        // FileRef slots are 8 bytes; the address is computed with no bounds check against
        // GetFileRefCount.
        return (guardxlib.commands.guardxservice.CGetFilesytemCommand.FileRef*)GetArrayItem(p0, nIndex, 8u);
    }

    internal static unsafe guardxlib.commands.ed* InitEdWithDefaultAlt(guardxlib.commands.ed* p0, sbyte* pName, ulong defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *(ulong*)((byte*)p0 + 32) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe guardxlib.commands.yg* InitYgWithDefaultAlt(guardxlib.commands.yg* p0, sbyte* pName, byte defaultValue)
    {
        *(sbyte**)((byte*)p0 + 8) = pName;
        *((byte*)p0 + 21) = defaultValue;
        SetInitialized((guardxlib.CInitializable*)((byte*)p0 + 4), 1);
        return p0;
    }

    internal static unsafe yi* InitFileRefListAlt(yi* p0, uint nStartCount, uint nGrowCount)
    {
        *(void**)((byte*)p0 + 12) = null;
        dgd(p0, nStartCount, nGrowCount);
        return p0;
    }

    /// <summary>
    /// Reads the command name pointer at offset 800 and the parameter set at offset 560. It returns
    /// 1 only when that name is present and ReceiveCommand then succeeds on the input pipe. The
    /// &amp;&amp; stops at a missing command, so nothing is read from the pipe in that case.
    /// </summary>
    internal static unsafe int ShouldRunPipeCommand(guardxlib.commands.ye* p0, GuardxPipe* @in)
    {
        sbyte* command = *(sbyte**)((byte*)p0 + 800);
        if (HasCommand((guardxlib.commands.CCommandParams*)((byte*)p0 + 560), command) != 0 && ReceiveCommand((guardxlib.commands.internal_.CGuardxPipeCommand*)p0, @in) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe void ReleaseFileRef(guardxlib.commands.guardxservice.CGetFilesytemCommand.FileRef* pa)
    {
        dgh(pa);
    }

    internal static unsafe void* DeleteFileRef(guardxlib.commands.guardxservice.CGetFilesytemCommand.FileRef* p0, uint param1)
    {
        dgh(p0);
        if ((param1 & 1u) != 0u)
        {
            FreeMemory(p0);
        }
        return p0;
    }

    /// <summary>
    /// Returns param0 and ignores param1; nothing is copied between them.
    /// </summary>
    internal static unsafe std.NativeValueA* ReturnFirst(std.NativeValueA* param0, std.NativeValueA* param1)
    {
        return param0;
    }
}
