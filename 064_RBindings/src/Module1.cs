/*
 * Gathers the static helpers that let managed code drive native code: extern declarations for
 * Windows, COM, MFC, ATL, C runtime and application functions; thin wrappers that treat an 8-byte
 * slot as a COM interface pointer; allocator and string helpers that compute overflow-checked byte
 * counts; ATL-style checked arithmetic and HRESULT conversion; and the machinery that loads and
 * unloads the module. The interface wrappers share one rule: a Get call on an empty slot raises a
 * COM error through _com_issue_error, while Has and Peek calls read the slot without raising.
 * Module lifetime runs through a GCHandle slot holding the current failure message, a reference
 * count that LoadModule raises and OnProcessExit or HandleUnloadFailure lowers, and a
 * depth-counted lock object built by AcquireLock and dropped by ReleaseLock. The static fields
 * hold that shared state, including the encoded bounds of the per-domain exit list that
 * _initatexit_app_domain sets up.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Encoded end pointer of the per-domain exit list. _initatexit_app_domain sets it equal to the
    /// begin pointer, so a newly built list is empty. Like the begin pointer, it holds the output
    /// of EncodePointer, so it must go through DecodePointer before it is dereferenced.
    /// </summary>
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw value of a GCHandle. GetManagedValue rebuilds a handle from it when it is non-null.
    /// SetManagedValue sets it to null before storing a new value through StoreManagedValue.
    /// </summary>
    internal static unsafe void* managedHandle;
    /// <summary>
    /// Nesting count for AcquireLock and ReleaseLock. Each acquire adds one and each release
    /// subtracts one, and the lock object is cleared when the count returns to zero. AcquireLock
    /// resets it to zero whenever it has to create a new lock object.
    /// </summary>
    internal static int initDepth;
    /// <summary>
    /// Capacity of the per-domain exit list, counted in entries. _initatexit_app_domain sets it to
    /// 32, which is its 256-byte block divided by 8 bytes per function pointer.
    /// </summary>
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Encoded start of the per-domain exit list. It points at the 256-byte block from
    /// Marshal.AllocHGlobal after that address has passed through EncodePointer.
    /// </summary>
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Stays zero until OnProcessExit swaps in 1 with Interlocked.Exchange. Only the call that sees
    /// the old value 0 runs the exit steps, so repeated exit notifications do nothing.
    /// ResetShutdownState sets it back to 0.
    /// </summary>
    internal static int shutdownStarted;
    /// <summary>
    /// This field and the other b.Progress fields below are set back to (b.Progress)0 by the
    /// matching ResetProgress method. No other writes to them appear here.
    /// </summary>
    internal static b.Progress progressLoad;
    internal static b.Progress progressShutdown;
    /// <summary>
    /// OnProcessExit does nothing while this count is zero. ResetInitState sets it to zero.
    /// </summary>
    internal static int handlerCount;
    /// <summary>
    /// ResetUnloadFlag sets this back to false. No other reads or writes of it appear here.
    /// </summary>
    internal static bool isUnloading;
    internal static b.Progress progressInit;
    internal static b.Progress progressRegister;

    /// <summary>
    /// Windows pointer-encoding pair. _initatexit_m and _initatexit_app_domain store only encoded
    /// list pointers, so any reader must pass them through DecodePointer first. The
    /// ReliabilityContract marks both calls as usable inside constrained execution regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Receives the raw block address from Marshal.AllocHGlobal. The exit-list fields store its
    /// result, not the raw address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Each extern below is bound with MethodImplOptions.Unmanaged and cdecl. The parameters p0, p1
    /// and so on follow the native order, and pointer-typed ones take raw native addresses, so
    /// callers in this class pass struct pointers cast from the slots they manage.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int OleRun(IUnknown* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

    /// <summary>
    /// Takes an HRESULT together with an interface and an interface ID to attach to the raised COM
    /// error.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _com_issue_errorex(int p0, IUnknown* p1, _GUID* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe int AfxMessageBox(char* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe CFrameWnd* GetParentFrame(MView* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeHandle8* StringConstruct(NativeHandle8* p0, NativeHandle8* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe RState* RStateGet(RState* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void RStateRelease(RState* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void ReportSbyte(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ZeroMemoryBlock(void* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalAlloc(uint p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong wcslen(char* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint FormatMessageW(uint p0, void* p1, uint p2, uint p3, char* p4, uint p5, sbyte** p6);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void* LocalFree(void* p0);

    /// <summary>
    /// Used by VariantAssign and ComVariantCopy and returns an HRESULT. VariantAssign passes that
    /// result to ThrowIfFailed, while ComVariantCopy returns it to its own caller unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    /// <summary>
    /// VariantAssign calls this on the target before VariantCopy, so the copy does not treat
    /// leftover bytes as an existing value to clear.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);

    /// <summary>
    /// The raw allocation call behind AllocateBytes, AllocateSized and AllocateBlock.
    /// AllocateChecked reaches it through AllocateBytes for requests of 1 to 4095 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateMemory(ulong p0);

    /// <summary>
    /// Backs CyCopyStorage, HxCopyStorage, CopyBytes, CopyWchars and wmemcpy. Those callers compute
    /// the byte count: 32 for whole string objects, or count times 2 for wide characters.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memcpy(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Sized delete. DataDelete passes 24 and CdDeleteScalar passes 40 as the object size.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* p0, ulong p1);

    /// <summary>
    /// Raises a COM error for the given HRESULT. Every Get wrapper below calls it with -2147467261
    /// when its slot is empty, ThrowIfFailed calls it for any negative result, and
    /// CreateApplication calls it for every failure except -2147467262.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern void _com_issue_error(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe RpeDataServer.DataNodeDescription* DataNodeCombine(RpeDataServer.DataNodeDescription* p0, RpeDataServer.DataNodeDescription* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe RpeDataServer.DataNodeDescription* DataNodeClone(RpeDataServer.DataNodeDescription* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DataNodeRelease(RpeDataServer.DataNodeDescription* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe RpeDataServer.DataNodeDescription* DataNodeAssign(RpeDataServer.DataNodeDescription* p0, RpeDataServer.DataNodeDescription* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseStringData(NativeHandle8* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern short GetKeyState(int p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMemory(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void SysFreeString(char* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe char* SysAllocString(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe _Cvtvec* LocaleCvtVec(std._Locinfo* p0, _Cvtvec* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe sbyte* LocaleDecimalPoint(std._Locinfo* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* LocaleThousandsSep(std._Locinfo* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe ushort* LocaleCurrencySymbol(std._Locinfo* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe ushort* LocaleNameWide(std._Locinfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void SetToolVisible(R3_DToolMngr* p0, short p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bool IsToolEnabled(R3_DToolMngr* p0, int p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetToolState(R3_DToolMngr* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetToolChecked(R3_DToolMngr* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetToolEnabled(R3_DToolMngr* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetToolActive(R3_DToolMngr* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void SetToolContourType(R3_DToolMngr* p0, int p1, ContourType p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SetToolPinned(R3_DToolMngr* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe CWinThread* AfxGetThread();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long SendMessageW(WindowHandle* p0, uint p1, ulong p2, long p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeHandle8* StringConstruct(NativeHandle8* p0, char* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ThrowNullPointer();

    /// <summary>
    /// Zero-fills count times size bytes. WideStringDuplicate asks for length + 1 elements of 2
    /// bytes each.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* calloc(ulong p0, ulong p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe ulong strlen(sbyte* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _Mbrtowc(char* p0, sbyte* p1, ulong p2, _Mbstatet* p3, _Cvtvec* p4);

    /// <summary>
    /// Returns the length of a BSTR in characters. DataLength applies it to the first field of a
    /// _bstr_t data block.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe uint SysStringLen(char* p0);

    /// <summary>
    /// SysStringByteLen and SysAllocStringByteLen let ComBstrCopy duplicate a BSTR by its byte
    /// length, so odd byte counts and embedded zero characters are copied as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe uint SysStringByteLen(char* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe T_Structure* GetStrUtlStructure(T_StrUtl* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void UBaseEventRelease(UBaseEvent* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe IRobotRibbonControl* OneRibbonControlWrapper();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe short GetTypeCtrlValue(TypeControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetViewValue(MView* p0, short p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe double SetViewValue(MView* p0, short p1, double p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern double AUX_NormVal(double p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe double GetLoadExtremum(T_LoaResExtrem* p0, short p1, short p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe short GetStrUtlValue(T_StrUtl* p0, short p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe T_LoaResExtrem* GetSelectionServer(T_SeleServ* p0, short p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SetDatJobValue(T_DatJob* p0, short p1, short p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short GetDatJobValue(T_DatJob* p0, short p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetTypeCtrlValue(TypeControl* p0, short p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short GetRViewValue(RView* p0, short p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SetRViewValue(RView* p0, short p1, short p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetRViewPair(RView* p0, short p1, short p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe short GetRViewFlag(RView* p0, short p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe short GetDatJobFlag(T_DatJob* p0, short p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe UBaseEvent* UBaseEventDispatch(UBaseEvent* p0, int p1, void* p2, long p3, UBaseEvent.Context* p4, int p5);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double fabs(double p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe Node3* Node3Clone(Node3* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe NativeHandle8* StringAssign(NativeHandle8* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe NativeHandle8* StringAssign(NativeHandle8* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe ATL.IAtlStringMgr* StringAssignMgr(NativeHandle8* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe NativeHandle8* StringConstruct(NativeHandle8* p0, ATL.IAtlStringMgr* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void QfReplace(ATL.WideString* p0, char* p1, int p2, char* p3, int p4);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short GridGetCell(R3GridService* p0, short p1, short p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe short GridGetSize(R3GridService* p0, short p1, short p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short GridGetOffset(R3GridService* p0, short p1, short p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe T_Structure* GLOBAL_GetStr();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* MsgGetText(R_MSG* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe T_LTDCalcParams* GetLtdCalcParams(T_Structure* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MsgRelease(R_MSG* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe R_MSG* MsgSet(R_MSG* p0, char* p1, ushort p2, char* p3, short p4);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeHandle8* R3_OutPoint(NativeHandle8* p0, Node3* p1, int p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe NativeHandle8* StatusInfoSet(SB_StatusInfo* p0, NativeHandle8* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe SB_StatusInfo* GetStatusInfo(MView* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe UNITDIC_UNITSNAMES* UNITDIC_UnitsNames();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UnitNameLookup(char* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe NativeHandle8* StringAppend(NativeHandle8* p0, char* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int QfLength(ATL.WideString* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeHandle8* StringAppend(NativeHandle8* p0, NativeHandle8* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeHandle8* StringConstruct(NativeHandle8* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* QfGetText(ATL.WideString* p0);

    /// <summary>
    /// CriticalSectionLock calls this with two zero arguments and treats a zero result as failure.
    /// In that case it converts GetLastError into an HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TryEnterCriticalSection(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* ComModuleInit(ATL.CAtlComModule* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void ComModuleTerm(ATL.CAtlComModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ComModuleRegister(ATL.CAtlComModule* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memset(void* p0, int p1, ulong p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void* GetProcessHeap();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void free(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int UnregisterClassW(char* p0, HINSTANCE__* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int HeapDestroy(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* HeapAlloc(void* p0, uint p1, ulong p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void AfxThrowMemoryException();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int p0);

    /// <summary>
    /// CriticalSectionLock reads this right after the failed call, before any other call can
    /// overwrite the thread's last-error value.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint GetLastError();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe ulong HeapSize(void* p0, uint p1, void* p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int HeapFree(void* p0, uint p1, void* p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SetBindingAccess(IBindingAccess* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeHandle8* StringConstruct(NativeHandle8* p0, sbyte* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetToolFlag(R3_DToolMngr* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe void SetToolMode(R3_DToolMngr* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe CWnd* GetWndParent(CWnd* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe PMComponent* PMComponentSetName(PMComponent* p0, NativeHandle8* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe XDocument* GetXDocument(XDocMngr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CView* GetFrameView(CFrameWnd* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void** __current_exception_context();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void terminate();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* _getFiberPtrId();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern void _cexit();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_wait_v2();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_lock();

    /// <summary>
    /// Treats any negative HRESULT as failure and raises it through _com_issue_error. Zero and
    /// positive values return quietly: -1 raises, while 0 and 1 both return.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr < 0)
            _com_issue_error(hr);
    }

    /// <summary>
    /// Makes e share a2's data block. The 8-byte data pointer is copied, then BstrRelease adds a
    /// reference for the new owner when the pointer is non-null. Whatever e held before is
    /// overwritten without being released here; BstrCopyAssign differs by freeing first and by
    /// skipping self-assignment.
    /// </summary>
    [SpecialName]
    internal static unsafe _bstr_t* BstrAssign(_bstr_t* e, _bstr_t* a2)
    {
        *(long*)e = *(long*)a2;
        BstrRelease(e);
        return e;
    }

    /// <summary>
    /// Despite its name, this adds a reference. When the slot's data pointer is non-null it calls
    /// DataAddRef on that block, and an empty slot is left alone. BstrAssign and BstrCopyAssign
    /// call it right after copying a pointer into a second slot; BstrFree is the call that drops a
    /// reference.
    /// </summary>
    internal static unsafe void BstrRelease(_bstr_t* e)
    {
        if (*(long*)e != 0L)
            DataAddRef((_bstr_t.Data_t*)*(long*)e);
    }

    /// <summary>
    /// Initializes the target and then deep-copies the source with VariantCopy. A negative result
    /// becomes a COM error through ThrowIfFailed, so on failure this method does not return e.
    /// </summary>
    [SpecialName]
    internal static unsafe _variant_t* VariantAssign(_variant_t* e, _variant_t* varSrc)
    {
        VariantInit((tagVARIANT*)e);
        ThrowIfFailed(VariantCopy((tagVARIANT*)e, (tagVARIANT*)varSrc));
        return e;
    }

    /// <summary>
    /// Maps an HRESULT in the window -2147220992 through -2147155969 to its offset from the start
    /// of the window, and any other value to 0. For example, -2147220975 (start + 17) gives 17, the
    /// last value -2147155969 gives 65023, and -1 gives 0. The window spans 65024 values, so the
    /// offset always fits a ushort.
    /// </summary>
    internal static ushort HResultToCode(int hr)
    {
        int v1;

        if (hr >= -2147220992 && hr <= -2147155969)
            v1 = (ushort)(hr - -2147220992);
        else
            v1 = 0;
        ushort v = (ushort)v1;

        return v;
    }

    /// <summary>
    /// The exception destroy helpers chain through plain pointer casts. IosFailureDestroy goes to
    /// SystemErrorDestroy, then SystemErrorBaseDestroy, RuntimeErrorDestroy and finally
    /// ExceptionDestroy. RangeErrorDestroy, BadCastDestroy, BadWeakPtrDestroy, BadAllocDestroy and
    /// the others reach ExceptionDestroy in fewer steps. The casts rely on each object beginning
    /// with the layout of its base exception.
    /// </summary>
    internal static unsafe void RuntimeErrorDestroy(std.runtime_error* e)
    {
        ExceptionDestroy((std.exception*)e);
    }

    internal static unsafe void RangeErrorDestroy(std.range_error* e)
    {
        RuntimeErrorDestroy((std.runtime_error*)e);
    }

    internal static unsafe void SystemErrorBaseDestroy(std._System_error* e)
    {
        RuntimeErrorDestroy((std.runtime_error*)e);
    }

    internal static unsafe void SystemErrorDestroy(std.system_error* e)
    {
        SystemErrorBaseDestroy((std._System_error*)e);
    }

    internal static unsafe void BadCastDestroy(std.bad_cast* e)
    {
        ExceptionDestroy((std.exception*)e);
    }

    internal static unsafe void BadWeakPtrDestroy(std.bad_weak_ptr* e)
    {
        ExceptionDestroy((std.exception*)e);
    }

    internal static unsafe void IosFailureDestroy(std.ios_base.failure* e)
    {
        SystemErrorDestroy((std.system_error*)e);
    }

    /// <summary>
    /// Copies a DragGuide by copying its leading unsigned-int vector through AssignHn and
    /// UintVectorCopy. No other part of the object is touched by the copy.
    /// </summary>
    [SpecialName]
    internal static unsafe DragGuide* AssignDg(DragGuide* e, DragGuide* _X)
    {
        AssignHn((std.UintVectorHolder*)e, (std.UintVectorHolder*)_X);
        return e;
    }

    /// <summary>
    /// Destroys the integer map held by the owner. GgDestroy erases the map's nodes starting from
    /// its head through EraseMapNodes.
    /// </summary>
    internal static unsafe void FeDestroy(std.IntMapOwner* e)
    {
        GgDestroy((std.IntMap*)e);
    }

    /// <summary>
    /// Each Get wrapper reads the slot's first 8 bytes as the interface pointer. A non-null pointer
    /// is returned without changing its reference count. A null pointer raises a COM error with
    /// -2147467261 through _com_issue_error, so callers never receive a null interface from these
    /// methods. The same shape repeats for every interface slot type below.
    /// </summary>
    internal static unsafe RobotOM.IRobotTable* GetRobotTable(RobotTablePtr* e)
    {
        RobotOM.IRobotTable* v = default;

        // A zero slot means no interface is attached.
        if (*(long*)e != 0L)
            v = (RobotOM.IRobotTable*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    /// <summary>
    /// Release wrappers pass the whole slot to the type's ReleaseRef helper. They do not read or
    /// clear the slot themselves.
    /// </summary>
    internal static unsafe void ReleaseRobotTable(RobotTablePtr* e)
    {
        RobotTableReleaseRef(e);
    }

    /// <summary>
    /// Set wrappers overwrite the slot with pInterface and call AddRef only when fAddRef is true.
    /// Pass true when the caller keeps its own reference, and false when an existing reference
    /// moves into the slot. The previous pointer is overwritten without a release, so any reference
    /// it carried must be dealt with before this call.
    /// </summary>
    internal static unsafe RobotTablePtr* SetRobotTable(RobotTablePtr* e, RobotOM.IRobotTable* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            RobotTableAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotStoreyMngr* GetStoreyManager(StoreyMngrPtr* e)
    {
        RobotOM.IRobotStoreyMngr* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotStoreyMngr*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseStoreyManager(StoreyMngrPtr* e)
    {
        StoreyManagerReleaseRef(e);
    }

    internal static unsafe StoreyMngrPtr* SetStoreyManager(StoreyMngrPtr* e, RobotOM.IRobotStoreyMngr* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            StoreyManagerAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotResultServer* GetResultServer(ResultServerPtr* e)
    {
        RobotOM.IRobotResultServer* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotResultServer*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseResultServer(ResultServerPtr* e)
    {
        ResultServerReleaseRef(e);
    }

    internal static unsafe ResultServerPtr* SetResultServer(ResultServerPtr* e, RobotOM.IRobotResultServer* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            ResultServerAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotStructure* GetStructure(StructurePtr* e)
    {
        RobotOM.IRobotStructure* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotStructure*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseStructure(StructurePtr* e)
    {
        StructureReleaseRef(e);
    }

    internal static unsafe StructurePtr* SetStructure(StructurePtr* e, RobotOM.IRobotStructure* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            StructureAddRef(e);
        return e;
    }

    /// <summary>
    /// Has wrappers only test the slot for non-zero and never raise. They are the way to check for
    /// an empty slot before calling the matching Get wrapper.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasViewMngr(ViewMngrPtr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotViewMngr* GetViewMngr(ViewMngrPtr* e)
    {
        RobotOM.IRobotViewMngr* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotViewMngr*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseViewMngr(ViewMngrPtr* e)
    {
        ViewMngrReleaseRef(e);
    }

    internal static unsafe ViewMngrPtr* SetViewMngr(ViewMngrPtr* e, RobotOM.IRobotViewMngr* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            ViewMngrAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotWindow* GetWindow(WindowPtr* e)
    {
        RobotOM.IRobotWindow* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotWindow*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseWindow(WindowPtr* e)
    {
        WindowReleaseRef(e);
    }

    internal static unsafe WindowPtr* SetWindow(WindowPtr* e, RobotOM.IRobotWindow* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            WindowAddRef(e);
        return e;
    }

    /// <summary>
    /// Clears the slot, then raises a COM error if the argument is non-zero, so only a literal zero
    /// is accepted as the null being assigned. The slot is already zero by the time the error is
    /// raised, and its old pointer is not released.
    /// </summary>
    internal static unsafe WindowPtr* SetWindowNull(WindowPtr* e, int @null)
    {
        *(long*)e = 0L;
        if (@null != 0)
            _com_issue_error(-2147467261);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasView(View2Ptr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotView2* GetView(View2Ptr* e)
    {
        RobotOM.IRobotView2* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotView2*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseView(View2Ptr* e)
    {
        ViewReleaseRef(e);
    }

    internal static unsafe View2Ptr* SetView(View2Ptr* e, RobotOM.IRobotView2* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            ViewAddRef(e);
        return e;
    }

    /// <summary>
    /// Transfers ownership. The destination takes the pointer and the source slot is zeroed, with
    /// no AddRef or Release, so the reference count is unchanged and only one slot still holds the
    /// pointer.
    /// </summary>
    internal static unsafe View2Ptr* MoveView(View2Ptr* e, View2Ptr* cp)
    {
        *(long*)e = *(long*)cp;
        *(long*)cp = 0L;
        return e;
    }

    /// <summary>
    /// Shares the pointer: it is copied and ViewAddRef is called, so each slot owns one reference.
    /// MoveView differs by emptying the source instead.
    /// </summary>
    [SpecialName]
    internal static unsafe View2Ptr* CopyView(View2Ptr* e, View2Ptr* cp)
    {
        *(long*)e = *(long*)cp;
        ViewAddRef(e);
        return e;
    }

    internal static unsafe View2Ptr* SetViewNull(View2Ptr* e, int @null)
    {
        *(long*)e = 0L;
        if (@null != 0)
            _com_issue_error(-2147467261);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasProject(ProjectPtr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotProject* GetProject(ProjectPtr* e)
    {
        RobotOM.IRobotProject* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotProject*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseProject(ProjectPtr* e)
    {
        ProjectReleaseRef(e);
    }

    internal static unsafe ProjectPtr* SetProject(ProjectPtr* e, RobotOM.IRobotProject* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            ProjectAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotApplication* GetApplication(ApplicationPtr* e)
    {
        RobotOM.IRobotApplication* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotApplication*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    /// <summary>
    /// Returns the raw pointer without a null check, so unlike GetApplication it can return null
    /// without raising.
    /// </summary>
    internal static unsafe RobotOM.IRobotApplication* PeekApplication(ApplicationPtr* e)
    {
        RobotOM.IRobotApplication* v = (RobotOM.IRobotApplication*)*(long*)e;

        return v;
    }

    internal static unsafe void ReleaseApplication(ApplicationPtr* e)
    {
        ApplicationReleaseRef(e);
    }

    /// <summary>
    /// Zeroes the slot first so it never carries leftover bytes. It then asks
    /// CreateApplicationInstance to create an instance of clsid with the given outer object and
    /// context flags.
    /// </summary>
    internal static unsafe ApplicationPtr* CreateApplication(ApplicationPtr* e, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(long*)e = 0L;
        int hr = CreateApplicationInstance(e, clsid, pOuter, dwClsContext);
        // Every failure except -2147467262 raises a COM error. For that one code, and for any
        // non-negative result, e is returned as the creation call left it, which may still be the
        // zero written above.
        if (hr < 0 && hr != -2147467262)
            _com_issue_error(hr);
        ApplicationPtr* v = e;

        return v;
    }

    /// <summary>
    /// Unlike the other Set wrappers, this has no fAddRef flag. The pointer is stored and
    /// ApplicationAddRef is always called.
    /// </summary>
    internal static unsafe ApplicationPtr* SetApplication(ApplicationPtr* e, RobotOM.IRobotApplication* pInterface)
    {
        *(long*)e = (long)pInterface;
        ApplicationAddRef(e);
        return e;
    }

    /// <summary>
    /// Zeroes the slot and ignores A_0. Nothing is raised and no reference is released.
    /// </summary>
    internal static unsafe ApplicationPtr* SetApplicationNull(ApplicationPtr* e, void* A_0)
    {
        *(long*)e = 0L;
        return e;
    }

    /// <summary>
    /// Tears down the integer map by erasing nodes from the head that GgHead returns. GgEnd
    /// reinterprets the same map address as its node allocator, which EraseMapNodes receives along
    /// with the head.
    /// </summary>
    internal static unsafe void GgDestroy(std.IntMap* e)
    {
        std.IntMapHead* v = GgHead(e);
        EraseMapNodes(v, GgEnd(e));
    }

    internal static unsafe void HnDestroy(std.UintVectorHolder* e)
    {
        IxDestroy((std.UintVector*)e);
    }

    [SpecialName]
    internal static unsafe std.UintVectorHolder* AssignHn(std.UintVectorHolder* e, std.UintVectorHolder* _Right)
    {
        UintVectorCopy((std.UintVector*)e, (std.UintVector*)_Right);
        return e;
    }

    /// <summary>
    /// The head and the map share one address. GgHead and GgEnd only reinterpret it as two
    /// different views.
    /// </summary>
    internal static unsafe std.IntMapHead* GgHead(std.IntMap* e)
    {
        std.IntMapHead* v = IpIdentity((std.IntMapHead*)e);
        return v;
    }

    internal static unsafe std.IntMapNodeAllocator* GgEnd(std.IntMap* e)
    {
        std.IntMapNodeAllocator* v = JeToIq((std.IntMapAllocPair*)e);
        return v;
    }

    internal static unsafe void IxDestroy(std.UintVector* e)
    {
        IwDestroy((std.UintVectorStorage*)e);
    }

    /// <summary>
    /// Allocator assignment helpers such as this one, AssignJg, JgAssign, AssignRt and JyAssign
    /// return e unchanged and ignore the source, so nothing is copied.
    /// </summary>
    internal static unsafe std.CharAllocator* AllocatorAssign(std.CharAllocator* e, std.CharAllocator* _Al)
    {
        std.CharAllocator* v = e;
        return v;
    }

    /// <summary>
    /// Returns whatever NullGuidValue supplies. GetNullGuidBar and GetNullGuidCase do the same with
    /// their own value sources.
    /// </summary>
    internal static unsafe _GUID* GetNullGuid()
    {
        _GUID* v = NullGuidValue();
        return v;
    }

    /// <summary>
    /// Reads the reference's first 8 bytes as a pointer to the map value.
    /// </summary>
    internal static unsafe std.IntMapValue* CcGetPointer(std.IntMapValueRef* e)
    {
        std.IntMapValue* v = (std.IntMapValue*)*(long*)e;
        return v;
    }

    internal static unsafe std.IntMapNodeAllocator* JeToIq(std.IntMapAllocPair* e)
    {
        std.IntMapNodeAllocator* v = (std.IntMapNodeAllocator*)e;
        return v;
    }

    internal static unsafe std.UintAllocator* IwGetNode(std.UintVectorStorage* e)
    {
        std.UintAllocator* v = JjGetNode((std.UintVectorPair*)e);
        return v;
    }

    internal static unsafe std.UintAllocator* IwGetNodeRef(std.UintVectorStorage* e)
    {
        std.UintAllocator* v = JjGetNodeRef((std.UintVectorPair*)e);
        return v;
    }

    internal static unsafe void IwDestroy(std.UintVectorStorage* e)
    {
        UintVectorTidy(e);
    }

    internal static unsafe std.UintAllocator* JjGetNode(std.UintVectorPair* e)
    {
        std.UintAllocator* v = (std.UintAllocator*)e;
        return v;
    }

    internal static unsafe std.UintAllocator* JjGetNodeRef(std.UintVectorPair* e)
    {
        std.UintAllocator* v = (std.UintAllocator*)e;
        return v;
    }

    internal static unsafe std.UintAllocator* JgAssign(std.UintAllocator* e, std.UintAllocator* _Al)
    {
        std.UintAllocator* v = e;
        return v;
    }

    /// <summary>
    /// 4611686018427387903 is 2^62 - 1. That is the largest element count whose size at 4 bytes per
    /// unsigned int still fits in 64 bits, and JgByteCount enforces the same bound.
    /// </summary>
    internal static unsafe ulong JgMaxSize(std.UintAllocator* A_0)
    {
        ulong v = 4611686018427387903ul;
        return v;
    }

    [SpecialName]
    internal static unsafe std.UintAllocator* AssignJg(std.UintAllocator* e, std.UintAllocator* A_0)
    {
        return e;
    }

    /// <summary>
    /// Frees _Count unsigned ints by converting the count to bytes, so 10 elements release 40
    /// bytes. The pointer is passed on unchanged.
    /// </summary>
    internal static unsafe void JgDeallocate(std.UintAllocator* e, uint* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 4ul);
    }

    internal static unsafe std.IntMapHead* IpIdentity(std.IntMapHead* _Val)
    {
        std.IntMapHead* v = _Val;
        return v;
    }

    /// <summary>
    /// Builds the map's compare-and-allocator pair. The comparer argument goes through IrIdentity
    /// and its result is discarded, because IntLess carries nothing the pair copies. The
    /// allocator-and-head part at the same address is built by JeConstruct.
    /// </summary>
    internal static unsafe std.IntMapComparePair* JvConstruct(std.IntMapComparePair* e, std._One_then_variadic_args_t __unnamed000, std.IntLess* _Val1, std._Zero_then_variadic_args_t* h)
    {
        IrIdentity(_Val1);
        JeConstruct((std.IntMapAllocPair*)e, *ZeroTagIdentity(h));
        return e;
    }

    internal static unsafe void NoOpRange(uint* _First, uint* _Last, std.UintAllocator* _Al)
    {
    }

    /// <summary>
    /// Only the vector's data pointers are initialized. The allocator argument passes through
    /// JgIdentity and is dropped.
    /// </summary>
    internal static unsafe std.UintVectorPair* JjConstruct(std.UintVectorPair* e, std._One_then_variadic_args_t __unnamed000, std.UintAllocator* _Val1)
    {
        JgIdentity(_Val1);
        UintVectorDataInit((std.UintVectorData*)e);
        return e;
    }

    /// <summary>
    /// Cleanup guard. While its first field still points at a vector storage, that storage is
    /// tidied through UintVectorTidy. A zero field means there is nothing to undo.
    /// </summary>
    internal static unsafe void JzRelease(std.UintVectorGuard* e)
    {
        if (*(long*)e != 0L)
        {
            UintVectorTidy((std.UintVectorStorage*)*(long*)e);
        }
    }

    /// <summary>
    /// Allocates _Count map nodes of 72 bytes each. JwByteCount throws for counts whose byte size
    /// would pass 64 bits, and AllocateChecked returns null for a zero count.
    /// </summary>
    internal static unsafe std.IntMapNode* IqAllocate(std.IntMapNodeAllocator* e, ulong _Count)
    {
        std.IntMapNode* v = (std.IntMapNode*)AllocateChecked(JwByteCount(_Count));
        return v;
    }

    /// <summary>
    /// Checks _Newcapacity against UintVectorMaxSize before anything else. A request above that
    /// limit goes to ThrowUintVectorTooLong; otherwise UintVectorReallocate grows the capacity to
    /// exactly _Newcapacity.
    /// </summary>
    internal static unsafe void IwReserve(std.UintVectorStorage* e, ulong _Newcapacity)
    {
        if (_Newcapacity > UintVectorMaxSize(e))
            ThrowUintVectorTooLong();
        UintVectorReallocate(e, _Newcapacity);
    }

    /// <summary>
    /// Initializes the map head stored at the same address as the node allocator. The allocator
    /// part needs no setup beyond IqIdentity.
    /// </summary>
    internal static unsafe std.IntMapAllocPair* JeConstruct(std.IntMapAllocPair* e, std._Zero_then_variadic_args_t A_0)
    {
        IqIdentity((std.IntMapNodeAllocator*)e);
        MapHeadInit((std.IntMapHead*)e);
        return e;
    }

    /// <summary>
    /// The many Identity helpers return their argument unchanged. Constructor and allocation paths
    /// such as JvConstruct, JjConstruct and the PtrConstruct helpers call them and either use the
    /// result directly or discard it.
    /// </summary>
    internal static unsafe ENATURES* EnaturesIdentity(ENATURES* _Arg)
    {
        ENATURES* v = _Arg;
        return v;
    }

    internal static unsafe Natures.NatureBlock* BsIdentity(Natures.NatureBlock* _Arg)
    {
        Natures.NatureBlock* v = _Arg;
        return v;
    }

    internal static unsafe std.IntLess* IrIdentity(std.IntLess* _Arg)
    {
        std.IntLess* v = _Arg;
        return v;
    }

    internal static unsafe std._Zero_then_variadic_args_t* ZeroTagIdentity(std._Zero_then_variadic_args_t* _Arg)
    {
        std._Zero_then_variadic_args_t* v = _Arg;
        return v;
    }

    internal static unsafe uint* JgAllocateCount(std.UintAllocator* _Al, ulong* _Count)
    {
        uint* v = JgAllocateBytes(_Al, (ulong)(*(long*)_Count));
        return v;
    }

    internal static unsafe uint** UintPtrIdentity(uint** _Arg)
    {
        uint** v = _Arg;
        return v;
    }

    internal static unsafe uint* UintPtrDeref(uint** _It)
    {
        uint* v = (uint*)*(long*)_It;
        return v;
    }

    /// <summary>
    /// Placement-constructs a node pointer. PlacementNewSized returns _Obj unchanged, and the
    /// 8-byte value read from a2 is written there; nothing is allocated.
    /// </summary>
    internal static unsafe void JwPtrConstruct(std.IntMapNode** _Obj, std.IntMapNode** a2)
    {
        *(long*)PlacementNewSized(8ul, (void*)JwPtrIdentity(_Obj)) = *(long*)JwPtrIdentity2(a2);
    }

    internal static unsafe uint* UintPtrValue(uint** _Val)
    {
        uint* v = (uint*)*(long*)_Val;
        return v;
    }

    internal static unsafe std.UintAllocator* JgIdentity(std.UintAllocator* _Arg)
    {
        std.UintAllocator* v = _Arg;
        return v;
    }

    internal static unsafe uint** UintPtrIdentity2(uint** _Arg)
    {
        uint** v = _Arg;
        return v;
    }

    /// <summary>
    /// Converts a map-node count to bytes at 72 bytes per node. 256204778801521550 is the largest
    /// count for which count * 72 fits in 64 bits, so anything above it goes to ThrowArrayTooLong
    /// before the multiply. For example, 3 nodes give 216 bytes.
    /// </summary>
    internal static ulong JwByteCount(ulong _Count)
    {
        ulong v1;

        if (_Count > 256204778801521550ul)
            ThrowArrayTooLong();
        v1 = _Count * 72ul;
        return v1;
    }

    internal static unsafe int* CdToInt(std.IntMapValue* val)
    {
        int* v = (int*)val;
        return v;
    }

    /// <summary>
    /// Frees nodes using the same 72-byte size as IqAllocate, so a block of 3 nodes frees 216
    /// bytes.
    /// </summary>
    internal static unsafe void IqDeallocate(std.IntMapNodeAllocator* _Al, std.IntMapNode* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 72ul);
    }

    internal static unsafe std.IntMapNodeAllocator* IqIdentity(std.IntMapNodeAllocator* e)
    {
        return e;
    }

    internal static unsafe uint* JgAllocateBytes(std.UintAllocator* e, ulong _Count)
    {
        uint* v = (uint*)AllocateChecked(JgByteCount(_Count));
        return v;
    }

    internal static unsafe void KyClear(std.IntMapNodeHolder* e)
    {
        NodeHolderRelease((std.IntMapNodeHolderBase*)e);
    }

    internal static unsafe std.IntMapNodeAllocator* GgToIq(std.IntMap* e)
    {
        std.IntMapNodeAllocator* v = JeToIqRef((std.IntMapAllocPair*)e);
        return v;
    }

    internal static unsafe ulong IqMaxSize(std.IntMapNodeAllocator* A_0)
    {
        ulong v = 256204778801521550ul;
        return v;
    }

    internal static unsafe void IqDeallocateNodes(std.IntMapNodeAllocator* e, std.IntMapNode* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 72ul);
    }

    internal static unsafe std.IntMapNodeAllocator* JeToIqRef(std.IntMapAllocPair* e)
    {
        std.IntMapNodeAllocator* v = (std.IntMapNodeAllocator*)e;
        return v;
    }

    /// <summary>
    /// Stores the new node pointer in _Val and returns the old one, with no reference counting and
    /// no freeing. The caller owns the returned node.
    /// </summary>
    internal static unsafe std.IntMapNode* JwExchange(std.IntMapNode** _Val, std.IntMapNode** _New_val)
    {
        std.IntMapNode* v1;
        std.IntMapNode* v2 = (std.IntMapNode*)*(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        v1 = v2;
        return v1;
    }

    internal static unsafe void JwNoOp(std.IntMapNode** _Obj)
    {
    }

    internal static unsafe std.IntMapValue* CdIdentity(std.IntMapValue* _Arg)
    {
        std.IntMapValue* v = _Arg;
        return v;
    }

    internal static unsafe uint* UintIdentity(uint* _Ptr)
    {
        uint* v = _Ptr;
        return v;
    }

    internal static unsafe std.IntMapNode** JwPtrIdentity(std.IntMapNode** _Val)
    {
        std.IntMapNode** v = _Val;
        return v;
    }

    internal static unsafe std.IntMapNode** JwPtrIdentity2(std.IntMapNode** _Arg)
    {
        std.IntMapNode** v = _Arg;
        return v;
    }

    internal static unsafe std.IntMapValue* CdIdentity2(std.IntMapValue* _Val)
    {
        std.IntMapValue* v = _Val;
        return v;
    }

    /// <summary>
    /// Destroys the map value in place through CdDeleteScalar with flags 0. That runs
    /// MapValueDestroy but leaves the 40-byte storage for its owner to free.
    /// </summary>
    internal static unsafe void IqDeallocateCd(std.IntMapNodeAllocator* _Al, std.IntMapValue* _Ptr)
    {
        CdDeleteScalar(_Ptr, 0u);
    }

    internal static unsafe std.IntMapNode* JwExchangeVoid(std.IntMapNode** _Val, void** _New_val)
    {
        std.IntMapNode* v1;
        std.IntMapNode* v2 = (std.IntMapNode*)*(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        v1 = v2;
        return v1;
    }

    /// <summary>
    /// Runs MapValueDestroy on the value, then frees its 40 bytes only when bit 0 of A_0 is set.
    /// Flags 1 or 3 destroy and free; flags 0 or 2 destroy only. The pointer is returned either
    /// way, so after a freeing call it must not be used.
    /// </summary>
    internal static unsafe void* CdDeleteScalar(std.IntMapValue* e, uint A_0)
    {
        MapValueDestroy(e);
        if ((A_0 & 1u) != 0u)
            delete((void*)e, 40ul);
        return e;
    }

    /// <summary>
    /// A map iterator is just its node pointer. The list argument goes to IteratorBaseInit, which
    /// ignores it, so no container tracking takes place.
    /// </summary>
    internal static unsafe std.IntMapIterator* LaInit(std.IntMapIterator* e, std.IntMapNode* _Pnode, std.IntMapHead* _Plist)
    {
        *(long*)e = (long)_Pnode;
        IteratorBaseInit((std._Iterator_base0*)e, (void*)_Plist);
        return e;
    }

    /// <summary>
    /// Strict less-than on the two ints. Equal keys give false in both directions, which is how the
    /// map treats them as the same key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IrLess(std.IntLess* e, int* _Left, int* _Right)
    {
        int v;

        if (*_Left < *_Right)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe std.IntMapHead* GgToIp(std.IntMap* e)
    {
        std.IntMapHead* v = IpIdentity2((std.IntMapHead*)e);
        return v;
    }

    internal static unsafe std.IntLess* GgToIr(std.IntMap* e)
    {
        std.IntLess* v = JvToIr((std.IntMapComparePair*)e);
        return v;
    }

    internal static unsafe std.IntLess* JvToIr(std.IntMapComparePair* e)
    {
        std.IntLess* v = (std.IntLess*)e;
        return v;
    }

    internal static unsafe int* CdToIntPtr(std.IntMapValue* val)
    {
        int* v = (int*)val;
        return v;
    }

    /// <summary>
    /// Copy-constructs a 40-byte map value at _Ptr from e through MapValueCopy. PlacementNewSized
    /// only returns _Ptr, so the storage must already exist.
    /// </summary>
    internal static unsafe void IqConstructCd(std.IntMapNodeAllocator* _Al, std.IntMapValue* _Ptr, std.IntMapValue* e)
    {
        MapValueCopy((std.IntMapValue*)PlacementNewSized(40ul, (void*)_Ptr), CdIdentity(e));
    }

    internal static unsafe void JwCopyConstruct(std.IntMapNode** _Obj, std.IntMapNode** a2)
    {
        *(long*)PlacementNewSized(8ul, (void*)JwPtrIdentity(_Obj)) = *(long*)JwPtrIdentity3(a2);
    }

    internal static unsafe uint* UintIdentity2(uint* _Arg)
    {
        uint* v = _Arg;
        return v;
    }

    /// <summary>
    /// Writes the 4-byte value from e into the slot at _Ptr without allocating.
    /// </summary>
    internal static unsafe void JgConstructUint(std.UintAllocator* _Al, uint* _Ptr, uint* e)
    {
        *(int*)PlacementNewSized(4ul, (void*)_Ptr) = *(int*)UintIdentity2(e);
    }

    internal static unsafe std.IntMapHead* IpIdentity2(std.IntMapHead* _Val)
    {
        std.IntMapHead* v = _Val;
        return v;
    }

    internal static unsafe std.IntMapNode** JwPtrIdentity3(std.IntMapNode** _Arg)
    {
        std.IntMapNode** v = _Arg;
        return v;
    }

    /// <summary>
    /// Converts an unsigned-int count to bytes at 4 bytes each. Counts above 2^62 - 1 go to
    /// ThrowArrayTooLong first, so the multiply cannot wrap. For example, 1000 elements give 4000
    /// bytes.
    /// </summary>
    internal static ulong JgByteCount(ulong _Count)
    {
        ulong v1;

        if (_Count > 4611686018427387903ul)
            ThrowArrayTooLong();
        v1 = _Count * 4ul;
        return v1;
    }

    internal static unsafe void IteratorBaseInit(std._Iterator_base0* e, void* A_0)
    {
    }

    internal static ulong LengthIdentity(ulong _Len)
    {
        ulong v = _Len;
        return v;
    }

    internal static unsafe std.CharAllocator* AllocatorIdentity(std.CharAllocator* e)
    {
        return e;
    }

    /// <summary>
    /// Initializes only the string data. The allocator part at the same address goes through
    /// AllocatorIdentity and needs nothing more.
    /// </summary>
    internal static unsafe std.CharStringPair* QpConstruct(std.CharStringPair* e, std._Zero_then_variadic_args_t A_0)
    {
        AllocatorIdentity((std.CharAllocator*)e);
        CharStringDataInit((std.CharStringData*)e);
        return e;
    }

    internal static unsafe std._Fake_proxy_ptr_impl* FakeProxyInit(std._Fake_proxy_ptr_impl* e, std._Fake_allocator* A_0, std._Container_base0* A_1)
    {
        return e;
    }

    /// <summary>
    /// A one-byte element needs no overflow bound, so the char allocator reports ulong.MaxValue.
    /// </summary>
    internal static unsafe ulong AllocatorMaxSize(std.CharAllocator* A_0)
    {
        ulong v = ulong.MaxValue;
        return v;
    }

    internal static unsafe std.CharAllocator* QpToAllocator(std.CharStringPair* e)
    {
        std.CharAllocator* v = (std.CharAllocator*)e;
        return v;
    }

    internal static unsafe std.CharAllocator* CyToAllocator(NativeStorage32* e)
    {
        std.CharAllocator* v = QpToAllocator((std.CharStringPair*)e);
        return v;
    }

    /// <summary>
    /// Returns a pointer to the larger of the two values, compared as unsigned. On a tie it returns
    /// _Left, so 5 and 5 give _Left.
    /// </summary>
    internal static unsafe ulong* MaxUlongPtr(ulong* _Left, ulong* _Right)
    {
        ulong* v;

        if ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right))
            v = _Right;
        else
            v = _Left;
        ulong* v1 = v;

        return v1;
    }

    /// <summary>
    /// Returns a pointer to the smaller value. _Right is chosen only when it is strictly smaller,
    /// so a tie also returns _Left.
    /// </summary>
    internal static unsafe ulong* MinUlongPtr(ulong* _Left, ulong* _Right)
    {
        ulong* v;

        if ((ulong)(*(long*)_Right) < (ulong)(*(long*)_Left))
            v = _Right;
        else
            v = _Left;
        ulong* v1 = v;

        return v1;
    }

    internal static long MaxLong()
    {
        long v = long.MaxValue;
        return v;
    }

    internal static unsafe void BadArrayNewLengthDestroy(std.bad_array_new_length* e)
    {
        BadAllocDestroy((std.bad_alloc*)e);
    }

    internal static unsafe void BadAllocDestroy(std.bad_alloc* e)
    {
        ExceptionDestroy((std.exception*)e);
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        void* v = AllocateMemory(_Bytes);
        return v;
    }

    /// <summary>
    /// Routes a byte request by size. Requests of 4096 bytes or more go to AllocateAligned, 1 to
    /// 4095 bytes go to AllocateBytes, and 0 returns null without calling any allocator. The
    /// callers' ByteCount helpers have already rejected counts whose byte size would overflow.
    /// </summary>
    internal static unsafe void* AllocateChecked(ulong _Bytes)
    {
        void* v;

        if (_Bytes >= 4096ul)
            v = AllocateAligned(_Bytes);
        else if (_Bytes != 0ul)
            v = AllocateBytes(_Bytes);
        else
            v = null;
        return v;
    }

    internal static ulong CountIdentity(ulong _Count)
    {
        ulong v;

        v = _Count;
        return v;
    }

    internal static unsafe sbyte* AllocateSbyteCount(std.CharAllocator* e, ulong _Count)
    {
        sbyte* v = (sbyte*)AllocateChecked(CountIdentity(_Count));
        return v;
    }

    internal static unsafe sbyte* AllocateSbyteCountRef(std.CharAllocator* _Al, ulong* _Count)
    {
        sbyte* v = AllocateSbyteCount(_Al, (ulong)(*(long*)_Count));
        return v;
    }

    /// <summary>
    /// Allocates capacity + 1 chars by raising the caller's capacity variable for the call and
    /// lowering it afterwards, so on return *_Capacity holds its original value.
    /// AllocatorDeallocatePlusOne frees with the same extra element, so both sides agree on the
    /// block size. A capacity of 15 gives a 16-byte block.
    /// </summary>
    internal static unsafe sbyte* AllocateSbyteCapacity(std.CharAllocator* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity = *(long*)_Capacity + 1;
        sbyte* v;
        sbyte* v1 = AllocateSbyteCountRef(_Al, _Capacity);
        *(long*)_Capacity = *(long*)_Capacity - 1;
        v = v1;
        return v;
    }

    internal static unsafe sbyte** SbytePtrIdentity(sbyte** _Arg)
    {
        sbyte** v = _Arg;
        return v;
    }

    /// <summary>
    /// Writes the 8-byte char pointer from a2 into the slot at _Obj.
    /// </summary>
    internal static unsafe void SbytePtrConstruct(sbyte** _Obj, sbyte** a2)
    {
        *(long*)PlacementNewSized(8ul, (void*)SbytePtrIdentity2(_Obj)) = *(long*)SbytePtrIdentity(a2);
    }

    internal static unsafe void FakeProxyNoOp(std._Fake_proxy_ptr_impl* e)
    {
    }

    /// <summary>
    /// The PlacementNew overloads, one per UnitN tag type, return _Where unchanged and ignore the
    /// size and the tag. The matching three-argument delete overloads do nothing.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit1.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    internal static unsafe std.CharAllocator* AllocatorIdentity2(std.CharAllocator* _Arg)
    {
        std.CharAllocator* v = _Arg;
        return v;
    }

    internal static unsafe std.CharStringPair* QpConstructOne(std.CharStringPair* e, std._One_then_variadic_args_t __unnamed000, std.CharAllocator* _Val1)
    {
        AllocatorIdentity2(_Val1);
        CharStringDataInit((std.CharStringData*)e);
        return e;
    }

    internal static unsafe std.CharAllocator* AllocatorIdentity3(std.CharAllocator* _Arg)
    {
        std.CharAllocator* v = _Arg;
        return v;
    }

    internal static unsafe void ContainerBaseNoOp(std._Container_base0* e, std._Fake_allocator* A_0)
    {
    }

    internal static unsafe std.CharStringData* JmIdentity(std.CharStringData* _Val)
    {
        std.CharStringData* v = _Val;
        return v;
    }

    internal static unsafe std.CharStringData* JmIdentity2(std.CharStringData* _Val)
    {
        std.CharStringData* v = _Val;
        return v;
    }

    /// <summary>
    /// Copies all 32 bytes of the string object bitwise, whether they hold inline characters or a
    /// heap pointer. On its own this leaves two objects with identical bytes, which is why CyMove
    /// resets the source immediately afterwards.
    /// </summary>
    internal static unsafe void CyCopyStorage(NativeStorage32* e, NativeStorage32* _Right)
    {
        void* v3;
        void* v4 = (void*)JmIdentity((std.CharStringData*)e);
        v3 = (void*)JmIdentity2((std.CharStringData*)_Right);
        memcpy(v4, v3, 32ul);
    }

    /// <summary>
    /// Returns _Where and ignores _Size. Every Construct and Copy helper writes through the
    /// returned address, so the storage must already be allocated.
    /// </summary>
    internal static unsafe void* PlacementNewSized(ulong _Size, void* _Where)
    {
        void* v = _Where;
        return v;
    }

    internal static unsafe sbyte** SbytePtrIdentity2(sbyte** _Val)
    {
        sbyte** v = _Val;
        return v;
    }

    internal static unsafe sbyte** SbytePtrIdentity3(sbyte** _Arg)
    {
        sbyte** v = _Arg;
        return v;
    }

    internal static unsafe void SbytePtrCopy(sbyte** _Obj, sbyte** a2)
    {
        *(long*)PlacementNewSized(8ul, (void*)SbytePtrIdentity2(_Obj)) = *(long*)SbytePtrIdentity3(a2);
    }

    internal static unsafe void ContainerBaseCopy(std._Container_base0* e, std._Container_base0* A_0)
    {
    }

    internal static unsafe void CyAssign(NativeStorage32* e, NativeStorage32* _Right)
    {
        ContainerBaseCopy((std._Container_base0*)e, (std._Container_base0*)_Right);
    }

    /// <summary>
    /// Copies _Count bytes and returns the destination. The ranges must not overlap, since memcpy
    /// is used rather than memmove.
    /// </summary>
    internal static unsafe sbyte* CopyBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        memcpy((void*)_First1, (void*)_First2, _Count);
        sbyte* v = _First1;
        return v;
    }

    internal static unsafe void CyMove(NativeStorage32* e, NativeStorage32* _Right)
    {
        CyCopyStorage(e, _Right);
        // Reset through NativeStorage32Reset so the moved-from object no longer carries the bytes
        // just copied to e.
        NativeStorage32Reset(_Right);
    }

    internal static unsafe void BxtyNoOp(std.CharStringData._Bxty* e)
    {
    }

    internal static unsafe void JmReleaseBxty(std.CharStringData* e)
    {
        BxtyNoOp((std.CharStringData._Bxty*)e);
    }

    /// <summary>
    /// Releasing the char string pair ends in BxtyNoOp, so nothing is freed on this path.
    /// </summary>
    internal static unsafe void QpRelease(std.CharStringPair* e)
    {
        JmReleaseBxty((std.CharStringData*)e);
    }

    internal static unsafe void ContainerBaseNoOp2(std._Container_base0* e)
    {
    }

    internal static unsafe std.CharAllocator* QpToAllocatorRef(std.CharStringPair* e)
    {
        std.CharAllocator* v = (std.CharAllocator*)e;
        return v;
    }

    internal static unsafe std.CharAllocator* CyToAllocatorRef(NativeStorage32* e)
    {
        std.CharAllocator* v = QpToAllocatorRef((std.CharStringPair*)e);
        return v;
    }

    internal static unsafe void SbytePtrNoOp(sbyte** _Obj)
    {
    }

    internal static unsafe void JmNoOp(std.CharStringData* e)
    {
    }

    /// <summary>
    /// Char elements are one byte each, so _Count goes to DeallocateBytes unchanged.
    /// </summary>
    internal static unsafe void AllocatorDeallocate(std.CharAllocator* e, sbyte* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count);
    }

    /// <summary>
    /// Adds back the extra element that AllocateSbyteCapacity allocated, so a capacity of 15 frees
    /// 16 bytes.
    /// </summary>
    internal static unsafe void AllocatorDeallocatePlusOne(std.CharAllocator* _Al, sbyte* _Old_ptr, ulong _Capacity)
    {
        AllocatorDeallocate(_Al, _Old_ptr, _Capacity + 1);
    }

    internal static unsafe void CharAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte* SbyteIdentity(sbyte* _Ptr)
    {
        sbyte* v = _Ptr;
        return v;
    }

    /// <summary>
    /// Returns where the characters live. By default that is the object's own address, where the
    /// characters sit inline. When CharStringIsLarge reports a heap buffer, the object's first 8
    /// bytes are read as that buffer's address instead.
    /// </summary>
    internal static unsafe sbyte* JmGetPointer(std.CharStringData* e)
    {
        sbyte* v = (sbyte*)e;
        if (CharStringIsLarge(e))
            v = SbyteIdentity((sbyte*)*(long*)e);
        sbyte* v1 = v;

        return v1;
    }

    /// <summary>
    /// Forwards all seven arguments to FormatMessageW unchanged and returns its result.
    /// </summary>
    internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
    {
        uint v = FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);

        return v;
    }

    internal static unsafe std.ModLineAllocator* RfHead(std.ModLineVector* e)
    {
        std.ModLineAllocator* v = SfToRt((std.ModLinePair*)e);
        return v;
    }

    internal static unsafe std.ModLineAllocator* RtAllocatorAssign(std.ModLineAllocator* e, std.ModLineAllocator* _Al)
    {
        std.ModLineAllocator* v = e;
        return v;
    }

    internal static unsafe std.Node3Allocator* ReHead(std.Node3Vector* e)
    {
        std.Node3Allocator* v = SiToRv((std.Node3Pair*)e);
        return v;
    }

    internal static unsafe std.Node3Allocator* RvAllocatorAssign(std.Node3Allocator* e, std.Node3Allocator* _Al)
    {
        std.Node3Allocator* v = e;
        return v;
    }

    [SpecialName]
    internal static unsafe std.ModLineAllocator* AssignRt(std.ModLineAllocator* e, std.ModLineAllocator* A_0)
    {
        return e;
    }

    [SpecialName]
    internal static unsafe std.Node3Allocator* AssignRv(std.Node3Allocator* e, std.Node3Allocator* A_0)
    {
        return e;
    }

    internal static unsafe std.ModLineAllocator* SfToRt(std.ModLinePair* e)
    {
        std.ModLineAllocator* v = (std.ModLineAllocator*)e;
        return v;
    }

    internal static unsafe std.ModLineAllocator* RfToRt(std.ModLineVector* e)
    {
        std.ModLineAllocator* v = SfToRtRef((std.ModLinePair*)e);
        return v;
    }

    /// <summary>
    /// Frees ModLine storage at 48 bytes per element, matching ModLineByteCount, so 4 lines free
    /// 192 bytes.
    /// </summary>
    internal static unsafe void ModLineDeallocate(std.ModLineAllocator* e, ModLine* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 48ul);
    }

    internal static unsafe std.Node3Allocator* SiToRv(std.Node3Pair* e)
    {
        std.Node3Allocator* v = (std.Node3Allocator*)e;
        return v;
    }

    internal static unsafe std.Node3Allocator* ReToRv(std.Node3Vector* e)
    {
        std.Node3Allocator* v = SiToRvRef((std.Node3Pair*)e);
        return v;
    }

    /// <summary>
    /// Frees Node3 storage at 24 bytes per element, matching Node3ByteCount, so 4 nodes free 96
    /// bytes.
    /// </summary>
    internal static unsafe void Node3Deallocate(std.Node3Allocator* e, Node3* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 24ul);
    }

    internal static unsafe std.ModLineAllocator* SfToRtRef(std.ModLinePair* e)
    {
        std.ModLineAllocator* v = (std.ModLineAllocator*)e;
        return v;
    }

    internal static unsafe std.Node3Allocator* SiToRvRef(std.Node3Pair* e)
    {
        std.Node3Allocator* v = (std.Node3Allocator*)e;
        return v;
    }

    internal static unsafe std.ModLinePair* SfConstruct(std.ModLinePair* e, std._One_then_variadic_args_t __unnamed000, std.ModLineAllocator* _Val1)
    {
        RtIdentity(_Val1);
        ModLineDataInit((std.ModLineData*)e);
        return e;
    }

    internal static unsafe std.Node3Pair* SiConstruct(std.Node3Pair* e, std._One_then_variadic_args_t __unnamed000, std.Node3Allocator* _Val1)
    {
        RvIdentity(_Val1);
        Node3DataInit((std.Node3Data*)e);
        return e;
    }

    internal static unsafe void ModLineNoOp(ModLine* _First, ModLine* _Last, std.ModLineAllocator* _Al)
    {
    }

    internal static unsafe void Node3NoOp(Node3* _First, Node3* _Last, std.Node3Allocator* _Al)
    {
    }

    /// <summary>
    /// 768614336404564650 is the largest count for which count * 24 stays within 64 bits, and
    /// RvMaxSize reports the same bound. For example, 10 nodes give 240 bytes.
    /// </summary>
    internal static ulong Node3ByteCount(ulong _Count)
    {
        ulong v1;

        if (_Count > 768614336404564650ul)
            ThrowArrayTooLong();
        v1 = _Count * 24ul;
        return v1;
    }

    /// <summary>
    /// Same guard pattern as JzRelease: a non-zero first field names a ModLine vector to tidy.
    /// TaRelease does the same for Node3 vectors.
    /// </summary>
    internal static unsafe void SyRelease(std.ModLineGuard* e)
    {
        if (*(long*)e != 0L)
        {
            ModLineVectorTidy((std.ModLineVector*)*(long*)e);
        }
    }

    internal static unsafe void TaRelease(std.Node3Guard* e)
    {
        if (*(long*)e != 0L)
        {
            Node3VectorTidy((std.Node3Vector*)*(long*)e);
        }
    }

    /// <summary>
    /// The limit check against ModLineVectorMaxSize runs before any reallocation, so an oversized
    /// request throws while the vector is still unchanged. ReReserve follows the same order for
    /// Node3 vectors.
    /// </summary>
    internal static unsafe void RfReserve(std.ModLineVector* e, ulong _Newcapacity)
    {
        if (_Newcapacity > ModLineVectorMaxSize(e))
            ThrowModLineVectorTooLong();
        ModLineVectorReallocate(e, _Newcapacity);
    }

    internal static unsafe void ReReserve(std.Node3Vector* e, ulong _Newcapacity)
    {
        if (_Newcapacity > Node3VectorMaxSize(e))
            ThrowNode3VectorTooLong();
        Node3VectorReallocate(e, _Newcapacity);
    }

    /// <summary>
    /// 384307168202282325 is the 48-byte element bound that ModLineByteCount also checks.
    /// </summary>
    internal static unsafe ulong RtMaxSize(std.ModLineAllocator* A_0)
    {
        ulong v = 384307168202282325ul;
        return v;
    }

    internal static unsafe ulong RvMaxSize(std.Node3Allocator* A_0)
    {
        ulong v = 768614336404564650ul;
        return v;
    }

    internal static unsafe std.ModLineAllocator* RtIdentity(std.ModLineAllocator* _Arg)
    {
        std.ModLineAllocator* v = _Arg;
        return v;
    }

    internal static unsafe ModLine** ModLinePtrIdentity(ModLine** _Arg)
    {
        ModLine** v = _Arg;
        return v;
    }

    internal static unsafe ModLine* ModLinePtrDeref(ModLine** _It)
    {
        ModLine* v = (ModLine*)*(long*)_It;
        return v;
    }

    internal static unsafe ModLine* ModLinePtrValue(ModLine** _Val)
    {
        ModLine* v = (ModLine*)*(long*)_Val;
        return v;
    }

    internal static unsafe std.Node3Allocator* RvIdentity(std.Node3Allocator* _Arg)
    {
        std.Node3Allocator* v = _Arg;
        return v;
    }

    internal static unsafe Node3** Node3PtrIdentity(Node3** _Arg)
    {
        Node3** v = _Arg;
        return v;
    }

    internal static unsafe Node3* Node3PtrDeref(Node3** _It)
    {
        Node3* v = (Node3*)*(long*)_It;
        return v;
    }

    internal static unsafe Node3* Node3PtrValue(Node3** _Val)
    {
        Node3* v = (Node3*)*(long*)_Val;
        return v;
    }

    internal static unsafe ModLine* ModLineAllocateCount(std.ModLineAllocator* _Al, ulong* _Count)
    {
        ModLine* v = ModLineAllocate(_Al, (ulong)(*(long*)_Count));
        return v;
    }

    internal static unsafe Node3* Node3AllocateCount(std.Node3Allocator* _Al, ulong* _Count)
    {
        Node3* v = Node3Allocate(_Al, (ulong)(*(long*)_Count));
        return v;
    }

    internal static unsafe ModLine* ModLineAllocate(std.ModLineAllocator* e, ulong _Count)
    {
        ModLine* v = (ModLine*)AllocateChecked(ModLineByteCount(_Count));
        return v;
    }

    internal static unsafe Node3* Node3Allocate(std.Node3Allocator* e, ulong _Count)
    {
        Node3* v = (Node3*)AllocateChecked(Node3ByteCount(_Count));
        return v;
    }

    internal static unsafe ModLine** ModLinePtrIdentity2(ModLine** _Arg)
    {
        ModLine** v = _Arg;
        return v;
    }

    internal static unsafe ModLine* ModLineIdentity(ModLine* _Ptr)
    {
        ModLine* v = _Ptr;
        return v;
    }

    internal static unsafe Node3** Node3PtrIdentity2(Node3** _Arg)
    {
        Node3** v = _Arg;
        return v;
    }

    internal static unsafe Node3* Node3Identity(Node3* _Ptr)
    {
        Node3* v = _Ptr;
        return v;
    }

    /// <summary>
    /// Checks the count against the 48-byte overflow bound before multiplying, so 2 lines give 96
    /// bytes.
    /// </summary>
    internal static ulong ModLineByteCount(ulong _Count)
    {
        if (_Count > 384307168202282325ul)
            ThrowArrayTooLong();
        ulong v = _Count * 48ul;
        return v;
    }

    internal static unsafe ModLine* ModLineIdentity2(ModLine* _Arg)
    {
        ModLine* v = _Arg;
        return v;
    }

    internal static unsafe Node3* Node3Identity2(Node3* _Arg)
    {
        Node3* v = _Arg;
        return v;
    }

    internal static unsafe void delete(void* A_0, void* A_1, Unit2.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit2.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    /// <summary>
    /// Destroying a _bstr_t is the same as BstrFree: drop its reference and zero the slot.
    /// </summary>
    internal static unsafe void BstrDestroy(_bstr_t* e)
    {
        BstrFree(e);
    }

    /// <summary>
    /// Returns the wide-character pointer stored in the first field of the shared data block, or
    /// null for an empty _bstr_t. DataGetChars only reinterprets the block's address, so the actual
    /// 8-byte read happens here.
    /// </summary>
    internal static unsafe char* BstrGetBuffer(_bstr_t* e)
    {
        long v;
        if (*(long*)e != 0L)
            v = *(long*)DataGetChars((_bstr_t.Data_t*)*(long*)e);
        else
            v = 0L;
        char* v1 = (char*)v;

        return v1;
    }

    /// <summary>
    /// Releases the shared data block and then zeroes the slot. A second call, or a later
    /// BstrLength or BstrGetBuffer, therefore sees an empty string rather than the released block.
    /// </summary>
    internal static unsafe void BstrFree(_bstr_t* e)
    {
        if (*(long*)e != 0L)
        {
            DataRelease((_bstr_t.Data_t*)*(long*)e);
            *(long*)e = 0L;
        }
    }

    internal static unsafe char** DataGetChars(_bstr_t.Data_t* e)
    {
        char** v = (char**)e;
        return v;
    }

    internal static unsafe void* AllocateSized(ulong sz)
    {
        void* v = AllocateMemory(sz);
        return v;
    }

    internal static unsafe void DataDestroy(_bstr_t.Data_t* e)
    {
        DataFreeString(e);
    }

    /// <summary>
    /// Runs DataDestroy, then frees the 24-byte block only when bit 0 of A_0 is set. This is the
    /// same flag rule as CdDeleteScalar.
    /// </summary>
    internal static unsafe void* DataDelete(_bstr_t.Data_t* e, uint A_0)
    {
        DataDestroy(e);
        if ((A_0 & 1u) != 0u)
            delete((void*)e, 24ul);
        return e;
    }

    internal static unsafe void UkDestroy(NativeSlot8* e)
    {
        DispatchReleaseRef(e);
    }

    /// <summary>
    /// Same store-and-optional-AddRef rule as the other Set wrappers, here for the IDispatch slot
    /// that UkDestroy later releases.
    /// </summary>
    internal static unsafe NativeSlot8* SetDispatch(NativeSlot8* e, IDispatch* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            DispatchAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotBar* GetRobotBar(RobotBarPtr* e)
    {
        RobotOM.IRobotBar* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotBar*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseRobotBar(RobotBarPtr* e)
    {
        RobotBarReleaseRef(e);
    }

    internal static unsafe RobotOM.IRobotBarServer* GetRobotBarServer(BarServerPtr* e)
    {
        RobotOM.IRobotBarServer* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotBarServer*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseRobotBarServer(BarServerPtr* e)
    {
        BarServerReleaseRef(e);
    }

    internal static unsafe BarServerPtr* SetRobotBarServer(BarServerPtr* e, RobotOM.IRobotBarServer* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            BarServerAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotCollection* GetRobotCollection(CollectionPtr* e)
    {
        RobotOM.IRobotCollection* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotCollection*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseRobotCollection(CollectionPtr* e)
    {
        CollectionReleaseRef(e);
    }

    internal static unsafe CollectionPtr* SetRobotCollection(CollectionPtr* e, RobotOM.IRobotCollection* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            CollectionAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotSelectionFactory* GetSelectionFactory(SelectionFactoryPtr* e)
    {
        RobotOM.IRobotSelectionFactory* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotSelectionFactory*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseSelectionFactory(SelectionFactoryPtr* e)
    {
        SelectionFactoryReleaseRef(e);
    }

    internal static unsafe SelectionFactoryPtr* SetSelectionFactory(SelectionFactoryPtr* e, RobotOM.IRobotSelectionFactory* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            SelectionFactoryAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotSelection* GetRobotSelection(SelectionPtr* e)
    {
        RobotOM.IRobotSelection* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotSelection*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe RobotOM.IRobotSelection* PeekRobotSelection(SelectionPtr* e)
    {
        RobotOM.IRobotSelection* v = (RobotOM.IRobotSelection*)*(long*)e;
        return v;
    }

    internal static unsafe void ReleaseRobotSelection(SelectionPtr* e)
    {
        SelectionReleaseRef(e);
    }

    internal static unsafe SelectionPtr* SetRobotSelection(SelectionPtr* e, RobotOM.IRobotSelection* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            SelectionAddRef(e);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasLoadRecord(LoadRecordPtr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotLoadRecord* GetLoadRecord(LoadRecordPtr* e)
    {
        RobotOM.IRobotLoadRecord* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotLoadRecord*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseLoadRecord(LoadRecordPtr* e)
    {
        LoadRecordReleaseRef(e);
    }

    internal static unsafe LoadRecordPtr* SetLoadRecord(LoadRecordPtr* e, RobotOM.IRobotLoadRecord* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            LoadRecordAddRef(e);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasLoadRecordMngr(LoadRecordMngrPtr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotLoadRecordMngr* GetLoadRecordMngr(LoadRecordMngrPtr* e)
    {
        RobotOM.IRobotLoadRecordMngr* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotLoadRecordMngr*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseLoadRecordMngr(LoadRecordMngrPtr* e)
    {
        LoadRecordMngrReleaseRef(e);
    }

    internal static unsafe LoadRecordMngrPtr* SetLoadRecordMngr(LoadRecordMngrPtr* e, RobotOM.IRobotLoadRecordMngr* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            LoadRecordMngrAddRef(e);
        return e;
    }

    internal static unsafe void ReleaseCase(NativeCursor8* e)
    {
        CaseReleaseRef(e);
    }

    internal static unsafe NativeCursor8* SetCase(NativeCursor8* e, RobotOM.IRobotCase* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            CaseAddRef(e);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSimpleCase(SimpleCasePtr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotSimpleCase* GetSimpleCase(SimpleCasePtr* e)
    {
        RobotOM.IRobotSimpleCase* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotSimpleCase*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseSimpleCase(SimpleCasePtr* e)
    {
        SimpleCaseReleaseRef(e);
    }

    internal static unsafe SimpleCasePtr* SetSimpleCase(SimpleCasePtr* e, RobotOM.IRobotSimpleCase* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            SimpleCaseAddRef(e);
        return e;
    }

    [SpecialName]
    internal static unsafe SimpleCasePtr* CopySimpleCase(SimpleCasePtr* e, SimpleCasePtr* cp)
    {
        *(long*)e = *(long*)cp;
        SimpleCaseAddRef(e);
        return e;
    }

    internal static unsafe SimpleCasePtr* SetSimpleCaseNull(SimpleCasePtr* e, int @null)
    {
        *(long*)e = 0L;
        if (@null != 0)
            _com_issue_error(-2147467261);
        return e;
    }

    internal static unsafe RobotOM.IRobotCaseServer* GetCaseServer(CaseServerPtr* e)
    {
        RobotOM.IRobotCaseServer* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotCaseServer*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseCaseServer(CaseServerPtr* e)
    {
        CaseServerReleaseRef(e);
    }

    internal static unsafe CaseServerPtr* SetCaseServer(CaseServerPtr* e, RobotOM.IRobotCaseServer* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            CaseServerAddRef(e);
        return e;
    }

    /// <summary>
    /// Transfers ownership of the IDispatch slot. The source is zeroed and no reference count
    /// changes.
    /// </summary>
    internal static unsafe NativeSlot8* MoveUk(NativeSlot8* e, NativeSlot8* cp)
    {
        *(long*)e = *(long*)cp;
        *(long*)cp = 0L;
        return e;
    }

    [SpecialName]
    internal static unsafe NativeSlot8* CopyUk(NativeSlot8* e, NativeSlot8* cp)
    {
        *(long*)e = *(long*)cp;
        DispatchAddRef(e);
        return e;
    }

    internal static unsafe NativeCursor8* MoveCase(NativeCursor8* e, NativeCursor8* cp)
    {
        *(long*)e = *(long*)cp;
        *(long*)cp = 0L;
        return e;
    }

    [SpecialName]
    internal static unsafe NativeCursor8* CopyCase(NativeCursor8* e, NativeCursor8* cp)
    {
        *(long*)e = *(long*)cp;
        CaseAddRef(e);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDispatch(NativeSlot8* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe IDispatch* GetDispatch(NativeSlot8* e)
    {
        IDispatch* v = default;

        if (*(long*)e != 0L)
            v = (IDispatch*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    /// <summary>
    /// Releases whatever the slot held first, then stores pInterface without AddRef, so the slot
    /// takes over a reference the caller already owns. Use InitRobotBar instead when the caller
    /// keeps its own reference.
    /// </summary>
    internal static unsafe void AttachRobotBar(RobotBarPtr* e, RobotOM.IRobotBar* pInterface)
    {
        RobotBarReleaseRef(e);
        *(long*)e = (long)pInterface;
    }

    /// <summary>
    /// Stores the pointer and always adds a reference. The slot's previous contents are not
    /// released, so this suits a slot that holds nothing yet.
    /// </summary>
    internal static unsafe RobotBarPtr* InitRobotBar(RobotBarPtr* e, RobotOM.IRobotBar* pInterface)
    {
        *(long*)e = (long)pInterface;
        RobotBarAddRef(e);
        return e;
    }

    internal static unsafe _GUID* GetNullGuidBar()
    {
        _GUID* v = NullGuidBarValue();
        return v;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCase(NativeCursor8* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotCase* GetCase(NativeCursor8* e)
    {
        RobotOM.IRobotCase* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotCase*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void AttachSimpleCase(SimpleCasePtr* e, RobotOM.IRobotSimpleCase* pInterface)
    {
        SimpleCaseReleaseRef(e);
        *(long*)e = (long)pInterface;
    }

    internal static unsafe SimpleCasePtr* InitSimpleCase(SimpleCasePtr* e, RobotOM.IRobotSimpleCase* pInterface)
    {
        *(long*)e = (long)pInterface;
        SimpleCaseAddRef(e);
        return e;
    }

    internal static unsafe _GUID* GetNullGuidCase()
    {
        _GUID* v = NullGuidCaseValue();
        return v;
    }

    internal static unsafe void delete(void* A_0, void* A_1, Unit3.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit3.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    /// <summary>
    /// Zeroes the slot without releasing anything, leaving an empty _bstr_t. Any data it referred
    /// to is not touched here.
    /// </summary>
    internal static unsafe _bstr_t* BstrClear(_bstr_t* e)
    {
        *(long*)e = 0L;
        return e;
    }

    internal static unsafe _bstr_t* BstrCopyAssign(_bstr_t* e, _bstr_t* s)
    {
        // Self-assignment is skipped, because freeing e first would drop the shared reference
        // before it could be taken back.
        if ((nint)e != (nint)s) {
            // Drops e's current block before taking the one from s, so the old data loses exactly
            // one reference.
            BstrFree(e);
            *(long*)e = *(long*)s;
            // BstrRelease adds a reference here, so e and s each hold one on the shared block.
            BstrRelease(e);
        }
        _bstr_t* v1 = e;

        return v1;
    }

    /// <summary>
    /// Returns the character length of the string, or 0 for an empty _bstr_t. DataLength also
    /// returns 0 when the block's character pointer is null.
    /// </summary>
    internal static unsafe uint BstrLength(_bstr_t* e)
    {
        uint v;

        if (*(long*)e != 0L)
            v = DataLength((_bstr_t.Data_t*)*(long*)e);
        else
            v = 0u;
        uint v1 = v;

        return v1;
    }

    internal static unsafe uint DataLength(_bstr_t.Data_t* e)
    {
        uint v;

        if (*(long*)e != 0L)
            v = SysStringLen((char*)*(long*)e);
        else
            v = 0u;
        uint v1 = v;

        return v1;
    }

    /// <summary>
    /// Duplicates a zero-terminated wide string on the heap with calloc. For L"abc", wcslen gives
    /// 3, so 4 elements of 2 bytes (8 bytes) are allocated and all 4, including the terminator, are
    /// copied. A null allocation goes to ThrowNullPointer before any copy. The result comes from
    /// calloc, so it is released with free.
    /// </summary>
    internal static unsafe char* WideStringDuplicate(char* _Ptr)
    {
        char* v;
        ulong v1 = wcslen(_Ptr) + 1;
        v = (char*)calloc(v1, 2ul);
        if (v == null)
            ThrowNullPointer();
        wmemcpy(v, _Ptr, v1);
        char* v2 = v;

        return v2;
    }

    /// <summary>
    /// A DBProName is handled as a native string handle, so releasing it releases the string data.
    /// </summary>
    internal static unsafe void DbProNameRelease(DBProName* e)
    {
        ReleaseStringData((NativeHandle8*)e);
    }

    /// <summary>
    /// Copy-constructs the string handle over e from A_0 through StringConstruct. e's earlier
    /// string data is not released first.
    /// </summary>
    [SpecialName]
    internal static unsafe DBProName* DbProNameAssign(DBProName* e, DBProName* A_0)
    {
        StringConstruct((NativeHandle8*)e, (NativeHandle8*)A_0);
        return e;
    }

    internal static unsafe RobotOM.IRobotStorey* GetStorey(StoreyPtr* e)
    {
        RobotOM.IRobotStorey* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotStorey*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseStorey(StoreyPtr* e)
    {
        StoreyReleaseRef(e);
    }

    internal static unsafe StoreyPtr* SetStorey(StoreyPtr* e, RobotOM.IRobotStorey* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            StoreyAddRef(e);
        return e;
    }

    /// <summary>
    /// Returns the raw pointer with no null check, so the result may be null; GetStoreyManager is
    /// the checking form.
    /// </summary>
    internal static unsafe RobotOM.IRobotStoreyMngr* PeekStoreyManager(StoreyMngrPtr* e)
    {
        RobotOM.IRobotStoreyMngr* v = (RobotOM.IRobotStoreyMngr*)*(long*)e;
        return v;
    }

    internal static unsafe std.WcharAllocator* JyAllocatorAssign(std.WcharAllocator* e, std.WcharAllocator* _Al)
    {
        std.WcharAllocator* v = e;
        return v;
    }

    /// <summary>
    /// Wide-character version of JmGetPointer: the inline buffer by default, or the heap pointer
    /// read from the first 8 bytes when WcharStringIsLarge says so.
    /// </summary>
    internal static unsafe char* JlGetBuffer(std.WcharStringData* e)
    {
        char* v = (char*)e;
        if (WcharStringIsLarge(e))
            v = WcharIdentity((char*)*(long*)e);
        char* v1 = v;

        return v1;
    }

    /// <summary>
    /// Wide characters are 2 bytes, so the element bound is (2^64 - 1) / 2 rounded down, which
    /// equals long.MaxValue. JyByteCount enforces the same bound.
    /// </summary>
    internal static unsafe ulong JyMaxSize(std.WcharAllocator* A_0)
    {
        ulong v = 9223372036854775807ul;
        return v;
    }

    internal static unsafe std.WcharAllocator* NxToJy(std.WcharStringPair* e)
    {
        std.WcharAllocator* v = (std.WcharAllocator*)e;
        return v;
    }

    internal static unsafe std.WcharAllocator* HxToJy(NativeCell32* e)
    {
        std.WcharAllocator* v = NxToJy((std.WcharStringPair*)e);
        return v;
    }

    /// <summary>
    /// Multiplies the count by 2 after the overflow check, so 100 characters give 200 bytes.
    /// </summary>
    internal static ulong JyByteCount(ulong _Count)
    {
        if (_Count > 9223372036854775807ul)
            ThrowArrayTooLong();
        ulong v = _Count * 2ul;
        return v;
    }

    internal static unsafe char* AllocateWchars(std.WcharAllocator* e, ulong _Count)
    {
        char* v = (char*)AllocateChecked(JyByteCount(_Count));
        return v;
    }

    internal static unsafe char* AllocateWcharsRef(std.WcharAllocator* _Al, ulong* _Count)
    {
        char* v = AllocateWchars(_Al, (ulong)(*(long*)_Count));
        return v;
    }

    /// <summary>
    /// Same temporary capacity + 1 step as AllocateSbyteCapacity, for wide characters. A capacity
    /// of 7 allocates 8 chars (16 bytes), and *_Capacity is 7 again on return.
    /// DeallocateWcharsPlusOne frees with the matching extra element.
    /// </summary>
    internal static unsafe char* AllocateWcharsCapacity(std.WcharAllocator* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity = *(long*)_Capacity + 1;
        char* v;
        char* v1 = AllocateWcharsRef(_Al, _Capacity);
        *(long*)_Capacity = *(long*)_Capacity - 1;
        v = v1;
        return v;
    }

    internal static unsafe char** WcharPtrIdentity(char** _Arg)
    {
        char** v = _Arg;
        return v;
    }

    internal static unsafe void WcharPtrConstruct(char** _Obj, char** a2)
    {
        *(long*)PlacementNewSized(8ul, (void*)WcharPtrIdentity2(_Obj)) = *(long*)WcharPtrIdentity(a2);
    }

    internal static unsafe std.WcharAllocator* JyIdentity(std.WcharAllocator* _Arg)
    {
        std.WcharAllocator* v = _Arg;
        return v;
    }

    internal static unsafe std.WcharStringPair* NxConstruct(std.WcharStringPair* e, std._One_then_variadic_args_t __unnamed000, std.WcharAllocator* _Val1)
    {
        JyIdentity(_Val1);
        WcharStringDataInit((std.WcharStringData*)e);
        return e;
    }

    internal static unsafe std.WcharAllocator* JyIdentity2(std.WcharAllocator* _Arg)
    {
        std.WcharAllocator* v = _Arg;
        return v;
    }

    internal static unsafe std.WcharStringData* JlIdentity(std.WcharStringData* _Val)
    {
        std.WcharStringData* v = _Val;
        return v;
    }

    internal static unsafe std.WcharStringData* JlIdentity2(std.WcharStringData* _Val)
    {
        std.WcharStringData* v = _Val;
        return v;
    }

    /// <summary>
    /// Wide-string version of CyCopyStorage: the whole 32-byte object is copied bitwise.
    /// </summary>
    internal static unsafe void HxCopyStorage(NativeCell32* e, NativeCell32* _Right)
    {
        void* v3;
        void* v4 = (void*)JlIdentity((std.WcharStringData*)e);
        v3 = (void*)JlIdentity2((std.WcharStringData*)_Right);
        memcpy(v4, v3, 32ul);
    }

    internal static unsafe char** WcharPtrIdentity2(char** _Val)
    {
        char** v = _Val;
        return v;
    }

    internal static unsafe char** WcharPtrIdentity3(char** _Arg)
    {
        char** v = _Arg;
        return v;
    }

    internal static unsafe void WcharPtrCopy(char** _Obj, char** a2)
    {
        *(long*)PlacementNewSized(8ul, (void*)WcharPtrIdentity2(_Obj)) = *(long*)WcharPtrIdentity3(a2);
    }

    internal static unsafe void HxContainerCopy(NativeCell32* e, NativeCell32* _Right)
    {
        ContainerBaseCopy((std._Container_base0*)e, (std._Container_base0*)_Right);
    }

    internal static unsafe char* CopyWchars(char* _First1, char* _First2, ulong _Count)
    {
        memcpy((void*)_First1, (void*)_First2, _Count * 2ul);
        char* v = _First1;
        return v;
    }

    /// <summary>
    /// Moves the 32-byte wide string object bitwise, then resets the source through
    /// NativeCell32Reset so the moved-from object does not keep the same bytes.
    /// </summary>
    internal static unsafe void HxMove(NativeCell32* e, NativeCell32* _Right)
    {
        HxCopyStorage(e, _Right);
        NativeCell32Reset(_Right);
    }

    internal static unsafe char* WcharIdentity(char* _Ptr)
    {
        char* v = _Ptr;
        return v;
    }

    internal static unsafe void delete(void* A_0, void* A_1, Unit4.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe long SendMessage(WindowHandle* hWnd, uint Msg, ulong wParam, long lParam)
    {
        long v = SendMessageW(hWnd, Msg, wParam, lParam);
        return v;
    }

    internal static unsafe long CWndSendMessage(CWnd* e, uint message, ulong wParam, long lParam)
    {
        long v = CWndSendMessageCore(e, message, wParam, lParam);
        return v;
    }

    internal static unsafe void BxtyNoOp2(std.WcharStringData._Bxty* e)
    {
    }

    internal static unsafe void JlReleaseBxty(std.WcharStringData* e)
    {
        BxtyNoOp2((std.WcharStringData._Bxty*)e);
    }

    internal static unsafe void NxRelease(std.WcharStringPair* e)
    {
        JlReleaseBxty((std.WcharStringData*)e);
    }

    internal static unsafe std.WcharAllocator* NxToJyRef(std.WcharStringPair* e)
    {
        std.WcharAllocator* v = (std.WcharAllocator*)e;
        return v;
    }

    internal static unsafe std.WcharAllocator* HxToJyRef(NativeCell32* e)
    {
        std.WcharAllocator* v = NxToJyRef((std.WcharStringPair*)e);
        return v;
    }

    internal static unsafe void WcharPtrNoOp(char** _Obj)
    {
    }

    internal static unsafe void JlNoOp(std.WcharStringData* e)
    {
    }

    internal static unsafe void DeallocateWchars(std.WcharAllocator* e, char* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 2ul);
    }

    internal static unsafe void DeallocateWcharsPlusOne(std.WcharAllocator* _Al, char* _Old_ptr, ulong _Capacity)
    {
        DeallocateWchars(_Al, _Old_ptr, _Capacity + 1);
    }

    /// <summary>
    /// Copies one 2-byte character.
    /// </summary>
    internal static unsafe void WcharAssign(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Copies _N wide characters as _N * 2 bytes and returns the destination that memcpy returns.
    /// </summary>
    internal static unsafe char* wmemcpy(char* _S1, char* _S2, ulong _N)
    {
        char* v = (char*)memcpy((void*)_S1, (void*)_S2, _N * 2ul);
        return v;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit4.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    /// <summary>
    /// FreeBlock and AllocateBlock pair up for raw blocks. AllocateBlock goes straight to
    /// AllocateMemory without the size routing of AllocateChecked, and FreeBlock releases through
    /// the unsized delete.
    /// </summary>
    internal static unsafe void FreeBlock(void* p)
    {
        delete(p);
    }

    internal static unsafe void* AllocateBlock(ulong nSize)
    {
        void* v = AllocateMemory(nSize);
        return v;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCutParams(PanelCutParamsPtr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotViewPanelCutParams* GetCutParams(PanelCutParamsPtr* e)
    {
        RobotOM.IRobotViewPanelCutParams* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotViewPanelCutParams*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseCutParams(PanelCutParamsPtr* e)
    {
        PanelCutParamsReleaseRef(e);
    }

    internal static unsafe PanelCutParamsPtr* SetCutParams(PanelCutParamsPtr* e, RobotOM.IRobotViewPanelCutParams* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            PanelCutParamsAddRef(e);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFeMapParams(FeMapParamsPtr* e)
    {
        int v;

        if (*(long*)e != 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    internal static unsafe RobotOM.IRobotViewFeMapParams* GetFeMapParams(FeMapParamsPtr* e)
    {
        RobotOM.IRobotViewFeMapParams* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotViewFeMapParams*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseFeMapParams(FeMapParamsPtr* e)
    {
        FeMapParamsReleaseRef(e);
    }

    internal static unsafe FeMapParamsPtr* SetFeMapParams(FeMapParamsPtr* e, RobotOM.IRobotViewFeMapParams* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            FeMapParamsAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotViewDiagramParams* GetDiagramParams(DiagramParamsPtr* e)
    {
        RobotOM.IRobotViewDiagramParams* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotViewDiagramParams*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseDiagramParams(DiagramParamsPtr* e)
    {
        DiagramParamsReleaseRef(e);
    }

    internal static unsafe DiagramParamsPtr* SetDiagramParams(DiagramParamsPtr* e, RobotOM.IRobotViewDiagramParams* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            DiagramParamsAddRef(e);
        return e;
    }

    internal static unsafe RobotOM.IRobotViewBarMapParams* GetBarMapParams(BarMapParamsPtr* e)
    {
        RobotOM.IRobotViewBarMapParams* v = default;

        if (*(long*)e != 0L)
            v = (RobotOM.IRobotViewBarMapParams*)*(long*)e;
        else
            _com_issue_error(-2147467261);
        return v;
    }

    internal static unsafe void ReleaseBarMapParams(BarMapParamsPtr* e)
    {
        BarMapParamsReleaseRef(e);
    }

    internal static unsafe BarMapParamsPtr* SetBarMapParams(BarMapParamsPtr* e, RobotOM.IRobotViewBarMapParams* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
    {
        *(long*)e = (long)pInterface;
        if (fAddRef)
            BarMapParamsAddRef(e);
        return e;
    }

    internal static unsafe void delete(void* A_0, void* A_1, Unit5.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit5.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    /// <summary>
    /// Destroys the closed-contour pointer vector by tidying it. AciDestroy does the same for solid
    /// contours.
    /// </summary>
    internal static unsafe void AchDestroy(std.ClosedContourVector* e)
    {
        ClosedContourVectorTidy(e);
    }

    internal static unsafe void AciDestroy(std.SolidContourVector* e)
    {
        SolidContourVectorTidy(e);
    }

    internal static unsafe std.ClosedContourAllocator* AchToAck(std.ClosedContourVector* e)
    {
        std.ClosedContourAllocator* v = AcnToAck((std.ClosedContourPair*)e);
        return v;
    }

    /// <summary>
    /// Each contour element is a pointer of 8 bytes, so 5 elements free 40 bytes. The contours
    /// those pointers refer to are not freed by this call.
    /// </summary>
    internal static unsafe void ClosedContourDeallocate(std.ClosedContourAllocator* e, ProClosedContour** _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 8ul);
    }

    internal static unsafe std.SolidContourAllocator* AciToAcl(std.SolidContourVector* e)
    {
        std.SolidContourAllocator* v = AcoToAcl((std.SolidContourPair*)e);
        return v;
    }

    internal static unsafe void SolidContourDeallocate(std.SolidContourAllocator* e, ProSolidContour** _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 8ul);
    }

    internal static unsafe std.ClosedContourAllocator* AcnToAck(std.ClosedContourPair* e)
    {
        std.ClosedContourAllocator* v = (std.ClosedContourAllocator*)e;
        return v;
    }

    internal static unsafe std.SolidContourAllocator* AcoToAcl(std.SolidContourPair* e)
    {
        std.SolidContourAllocator* v = (std.SolidContourAllocator*)e;
        return v;
    }

    /// <summary>
    /// Only the contour data pointers are initialized. The allocator part needs nothing beyond
    /// AckIdentity, and AcoConstruct mirrors this for solid contours.
    /// </summary>
    internal static unsafe std.ClosedContourPair* AcnConstruct(std.ClosedContourPair* e, std._Zero_then_variadic_args_t A_0)
    {
        AckIdentity((std.ClosedContourAllocator*)e);
        ClosedContourDataInit((std.ClosedContourData*)e);
        return e;
    }

    internal static unsafe std.SolidContourPair* AcoConstruct(std.SolidContourPair* e, std._Zero_then_variadic_args_t A_0)
    {
        AclIdentity((std.SolidContourAllocator*)e);
        SolidContourDataInit((std.SolidContourData*)e);
        return e;
    }

    internal static unsafe void ClosedContourNoOp(ProClosedContour** _First, ProClosedContour** _Last, std.ClosedContourAllocator* _Al)
    {
    }

    internal static unsafe void SolidContourNoOp(ProSolidContour** _First, ProSolidContour** _Last, std.SolidContourAllocator* _Al)
    {
    }

    internal static unsafe std.ClosedContourAllocator* AckIdentity(std.ClosedContourAllocator* e)
    {
        return e;
    }

    internal static unsafe std.SolidContourAllocator* AclIdentity(std.SolidContourAllocator* e)
    {
        return e;
    }

    internal static unsafe void delete(void* A_0, void* A_1, Unit6.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit6.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit7.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    /// <summary>
    /// Turns a Windows error code into a failure HRESULT. Values that read as zero or negative as a
    /// signed int come back unchanged. Any other code keeps its low 16 bits and gains the facility
    /// bits 0x70000 and the failure bit 0x80000000. For x = 534 the result is 0x80070216, which is
    /// -2147024362 as an int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint v;

        if ((int)x <= 0)
            v = x;
        else
            v = (x & 0xFFFFu) | 0x70000u | 0x80000000;
        int v1 = (int)v;

        return v1;
    }

    /// <summary>
    /// Multiplies in 64 bits so overflow can be detected after the fact. 70000 * 70000 = 4900000000
    /// exceeds 0xFFFFFFFF, so the call returns HRESULT_FROM_WIN32(534) and leaves *piResult
    /// untouched. 60000 * 70000 = 4200000000 fits, is stored, and the call returns 0.
    /// </summary>
    internal static unsafe int MultiplyUintChecked(uint* piResult, uint iLeft, uint iRight)
    {
        int v;
        ulong lResult = (ulong)iLeft * (ulong)iRight;

        if (lResult > 0xFFFFFFFF)
            v = HRESULT_FROM_WIN32(534);
        else
        {
            *piResult = (uint)lResult;
            v = 0;
        }
        return v;
    }

    /// <summary>
    /// Turns an HRESULT into an MFC exception. Exactly -2147024882 becomes a memory exception, and
    /// every other value, including non-negative ones, becomes an OLE exception carrying hr.
    /// ComBstrAssign calls it only after detecting a failed copy.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882) {
            AfxThrowMemoryException();
        }
        else {
            AfxThrowOleException(hr);
        }
    }

    /// <summary>
    /// Only zeroes the 40 bytes of the wrapper. No system initialization happens here.
    /// </summary>
    internal static unsafe ATL.CComCriticalSection* CriticalSectionInit(ATL.CComCriticalSection* e)
    {
        memset((void*)e, 0, 40ul);
        return e;
    }

    internal static unsafe void CriticalSectionNoOp(ATL.CComCriticalSection* e)
    {
    }

    /// <summary>
    /// Returns 0 on success. When the call returns 0, the thread's last error is converted to an
    /// HRESULT, so callers can test the result for failure with a sign check.
    /// </summary>
    internal static unsafe int CriticalSectionLock(ATL.CComCriticalSection* e)
    {
        int v = 0;

        if (TryEnterCriticalSection((_RTL_CRITICAL_SECTION*)e, 0u, 0u) == 0)
            v = HRESULT_FROM_WIN32(GetLastError());
        int v1 = v;

        return v1;
    }

    /// <summary>
    /// Deletes the critical section and always reports 0.
    /// </summary>
    internal static unsafe int CriticalSectionDelete(ATL.CComCriticalSection* e)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)e);
        int v = 0;

        return v;
    }

    /// <summary>
    /// Assigns by passing the source's raw 8-byte pointer to InterfacePtrAssign.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.InterfacePtr* AcyAssign(ATL.InterfacePtr* e, ATL.InterfacePtr* lp)
    {
        InterfacePtrAssign((ATL.InterfacePtrBase*)e, *(long*)lp);
        return e;
    }

    /// <summary>
    /// Passes the source's raw IUnknown pointer to AdaAttach, which assigns it through
    /// UnknownPtrAssign.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.UnknownQIPtr* AczAssign(ATL.UnknownQIPtr* e, ATL.UnknownQIPtr* lp)
    {
        AdaAttach((ATL.UnknownPtr*)e, (IUnknown*)*(long*)lp);
        return e;
    }

    internal static unsafe void AdaRelease(ATL.UnknownPtr* e)
    {
        UnknownPtrRelease((ATL.UnknownPtrBase*)e);
    }

    /// <summary>
    /// Copy-assigns a CComBSTR by duplicating the source string into a new BSTR. e's previous
    /// string is overwritten here, not freed.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComBSTR* ComBstrAssign(ATL.CComBSTR* e, ATL.CComBSTR* src)
    {
        *(long*)e = (long)ComBstrCopy(src);
        // A null copy of a non-null source means the allocation failed, and that raises through
        // ThrowHResult with -2147024882, which becomes a memory exception. A null source gives a
        // null copy and is not an error.
        if (!ComBstrIsNull(src) && ComBstrIsNull(e))
            ThrowHResult(-2147024882);
        ATL.CComBSTR* v = e;

        return v;
    }

    /// <summary>
    /// A null BSTR copies to null. Otherwise the source's byte length is read and that many bytes
    /// are reallocated with SysAllocStringByteLen, so a 5-character string of 10 bytes yields a new
    /// 10-byte BSTR.
    /// </summary>
    internal static unsafe char* ComBstrCopy(ATL.CComBSTR* e)
    {
        char* v;

        if (ComBstrIsNull(e))
            v = null;
        else if (*(long*)e != 0L)
        {
            uint v1 = SysStringByteLen((char*)*(long*)e);
            v = SysAllocStringByteLen((sbyte*)*(long*)e, v1);
        }
        else
            v = SysAllocStringByteLen(null, 0u);
        return v;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComBstrIsNull(ATL.CComBSTR* e)
    {
        int v;

        if (*(long*)e == 0L)
            v = 1;
        else
            v = 0;
        bool v1 = v != 0;

        return v1;
    }

    /// <summary>
    /// Sets the first 16 bits, the variant type field, to zero before copying, so
    /// ComVariantInternalCopy sees an empty destination rather than stale bytes.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComVariant* ComVariantAssign(ATL.CComVariant* e, ATL.CComVariant* varSrc)
    {
        *(short*)e = 0;
        ComVariantInternalCopy(e, (tagVARIANT*)varSrc);
        return e;
    }

    internal static unsafe int ComVariantCopy(ATL.CComVariant* e, tagVARIANT* pSrc)
    {
        int v = VariantCopy((tagVARIANT*)e, pSrc);
        return v;
    }

    /// <summary>
    /// Stores the string manager pointer in the first 8 bytes of the nil string data.
    /// </summary>
    internal static unsafe void NilStringDataInit(ATL.CNilStringData* e, ATL.IAtlStringMgr* pMgr)
    {
        *(long*)e = (long)pMgr;
    }

    /// <summary>
    /// Copies the span's single 64-bit value.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* FileTimeSpanAssign(ATL.CFileTimeSpan* e, ATL.CFileTimeSpan* span)
    {
        *(long*)e = *(long*)span;
        return e;
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        int v = 0;

        return v;
    }

    /// <summary>
    /// Copies nothing and returns e.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* DumpContextAssign(CDumpContext* e, CDumpContext* dcSrc)
    {
        return e;
    }

    /// <summary>
    /// Moves a handle. e is zeroed, then receives h's value through HandleDetach, which also zeroes
    /// h, so exactly one wrapper holds the handle afterwards. e's previous handle is overwritten
    /// without being closed here.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* HandleAssign(ATL.CHandle* e, ATL.CHandle* h)
    {
        *(long*)e = 0L;
        HandleSet(e, HandleDetach(h));
        return e;
    }

    internal static unsafe void HandleSet(ATL.CHandle* e, void* h)
    {
        *(long*)e = (long)h;
    }

    /// <summary>
    /// Returns the handle and zeroes the wrapper, so the caller ends up with the only copy.
    /// </summary>
    internal static unsafe void* HandleDetach(ATL.CHandle* e)
    {
        void* v;
        void* v1 = (void*)*(long*)e;
        *(long*)e = 0L;
        v = v1;
        return v;
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ReleaseClassFactoriesIdentity(ATL.CAtlReleaseManagedClassFactories* e)
    {
        return e;
    }

    internal static unsafe ATL.IAtlStringMgr* StringMgrAsInterface(ATL.CAtlStringMgr* e)
    {
        ATL.IAtlStringMgr* v = (ATL.IAtlStringMgr*)e;
        return v;
    }

    /// <summary>
    /// Runs StringMgrInit each time an initializer object is constructed, then returns the object.
    /// StringMgrStaticPointer only reinterprets the object's address.
    /// </summary>
    internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* StringMgrStaticInit(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* e)
    {
        StringMgrInit();
        return e;
    }

    internal static unsafe void* StringMgrStaticPointer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* e)
    {
        void* v = (void*)e;
        return v;
    }

    /// <summary>
    /// Delegates to AfrAssign on the base part, which shares the reference.
    /// </summary>
    [SpecialName]
    internal static unsafe SharedRef* AelAssign(SharedRef* e, SharedRef* cp)
    {
        AfrAssign((SharedRefBase*)e, (SharedRefBase*)cp);
        return e;
    }

    internal static unsafe void ExceptionPtrDestroy(std.exception_ptr* e)
    {
        __ExceptionPtrDestroy((void*)e);
    }

    internal static unsafe void BadVariantAccessDestroy(std.bad_variant_access* e)
    {
        ExceptionDestroy((std.exception*)e);
    }

    /// <summary>
    /// Copies only the first 8-byte field and returns e.
    /// </summary>
    internal static unsafe std._Iterator_base12* IteratorBase12Assign(std._Iterator_base12* e, std._Iterator_base12* _Right)
    {
        *(long*)e = *(long*)_Right;
        std._Iterator_base12* v = e;

        return v;
    }

    [SpecialName]
    internal static unsafe std.EmptyPolicy* AfdAssign(std.EmptyPolicy* e, std.EmptyPolicy* A_0)
    {
        return e;
    }

    /// <summary>
    /// Shares a reference: the 8-byte pointer is copied, then SharedRefAddRef counts the new owner.
    /// The target's previous reference is not dropped here; AfrRelease is the matching decrement.
    /// </summary>
    [SpecialName]
    internal static unsafe SharedRefBase* AfrAssign(SharedRefBase* e, SharedRefBase* cp)
    {
        *(long*)e = *(long*)cp;
        SharedRefAddRef(e);
        return e;
    }

    internal static unsafe ATL.UnknownPtr* AdaAttach(ATL.UnknownPtr* e, IUnknown* lp)
    {
        UnknownPtrAssign((ATL.UnknownPtrBase*)e, lp);
        return e;
    }

    /// <summary>
    /// Checks for room before adding. If ulong.MaxValue - tLeft is less than tRight, the sum would
    /// wrap, so HRESULT_FROM_WIN32(534) is returned and *ptResult is left as it was. For tLeft =
    /// ulong.MaxValue - 1 and tRight = 2 the room is 1, so the call fails.
    /// </summary>
    internal static unsafe int AddUlongChecked(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        int v;

        if (ulong.MaxValue - tLeft < tRight)
            v = HRESULT_FROM_WIN32(534u);
        else
        {
            *ptResult = tLeft + tRight;
            v = 0;
        }
        return v;
    }

    /// <summary>
    /// The TraceCategoryNN init helpers return e unchanged and ignore the category name. Nothing is
    /// registered or stored.
    /// </summary>
    internal static unsafe ATL.TraceCategory01* CategoryAhhInit(ATL.TraceCategory01* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory02* CategoryAhjInit(ATL.TraceCategory02* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory03* CategoryAhlInit(ATL.TraceCategory03* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory04* CategoryAhnInit(ATL.TraceCategory04* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory05* CategoryAhpInit(ATL.TraceCategory05* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory06* CategoryAhrInit(ATL.TraceCategory06* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory07* CategoryAhtInit(ATL.TraceCategory07* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory08* CategoryAhvInit(ATL.TraceCategory08* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory09* CategoryAhxInit(ATL.TraceCategory09* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory10* CategoryAhzInit(ATL.TraceCategory10* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory11* CategoryAibInit(ATL.TraceCategory11* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory12* CategoryAidInit(ATL.TraceCategory12* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory13* CategoryAifInit(ATL.TraceCategory13* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory14* CategoryAihInit(ATL.TraceCategory14* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory15* CategoryAijInit(ATL.TraceCategory15* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory16* CategoryAilInit(ATL.TraceCategory16* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory17* CategoryAinInit(ATL.TraceCategory17* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory18* CategoryAipInit(ATL.TraceCategory18* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory19* CategoryAirInit(ATL.TraceCategory19* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory20* CategoryAitInit(ATL.TraceCategory20* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory21* CategoryAivInit(ATL.TraceCategory21* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory22* CategoryAixInit(ATL.TraceCategory22* e, char* pszCategoryName)
    {
        return e;
    }

    internal static unsafe ATL.TraceCategory23* CategoryAizInit(ATL.TraceCategory23* e, char* pszCategoryName)
    {
        return e;
    }

    /// <summary>
    /// A zero left operand yields 0 without dividing, which also keeps the bound check from
    /// dividing by zero. Otherwise ulong.MaxValue / tLeft is the largest right operand that fits.
    /// For tLeft = 2^32 that bound is 2^32 - 1, so tRight = 2^32 fails with HRESULT_FROM_WIN32(534)
    /// and the result is left untouched.
    /// </summary>
    internal static unsafe int MultiplyUlongChecked(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        int v;

        if (tLeft != 0ul)
        {
            if (ulong.MaxValue / tLeft < tRight)
                v = HRESULT_FROM_WIN32(534u);
            else
            {
                *ptResult = tLeft * tRight;
                v = 0;
            }
        }
        else
        {
            *ptResult = 0L;
            v = 0;
        }
        return v;
    }

    /// <summary>
    /// Same room-before-adding test as AddUlongChecked, using int.MaxValue. tLeft = 2147483000
    /// leaves 647 of room, so tRight = 1000 fails while tRight = 600 gives 2147483600.
    /// </summary>
    internal static unsafe int AddIntChecked(int* ptResult, int tLeft, int tRight)
    {
        int v;

        if (int.MaxValue - tLeft < tRight)
            v = HRESULT_FROM_WIN32(534u);
        else
        {
            *ptResult = tLeft + tRight;
            v = 0;
        }
        return v;
    }

    internal static unsafe void AgoRelease(ATL.ComObjectBase* e)
    {
        ComObjectDestroy(e);
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work.
    /// Addition binds tighter than &amp;, so this computes (n + nAlign - 1) &amp; ~(nAlign - 1).
    /// For n = 13 and nAlign = 8 that is 20 &amp; ~7 = 16, and n = 16 stays 16.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        int v = n + ((int)nAlign - 1) & ~((int)nAlign - 1);
        return v;
    }

    /// <summary>
    /// Same test using uint.MaxValue. On success the sum is written through an int cast, which
    /// keeps the same 32 bits.
    /// </summary>
    internal static unsafe int AddUintChecked(uint* ptResult, uint tLeft, uint tRight)
    {
        int v;

        if (uint.MaxValue - tLeft < tRight)
            v = HRESULT_FROM_WIN32(534u);
        else
        {
            *(int*)ptResult = (int)(tLeft + tRight);
            v = 0;
        }
        return v;
    }

    /// <summary>
    /// Drops one reference through SharedRefDecrement; it is the counterpart of the AddRef in
    /// AfrAssign.
    /// </summary>
    internal static unsafe void AfrRelease(SharedRefBase* e)
    {
        SharedRefDecrement(e);
    }

    [SpecialName]
    internal static unsafe std.WcharAllocator* JyAssign(std.WcharAllocator* e, std.WcharAllocator* A_0)
    {
        return e;
    }

    [SpecialName]
    internal static unsafe std.CharAllocator* AllocatorAssign2(std.CharAllocator* e, std.CharAllocator* A_0)
    {
        return e;
    }

    /// <summary>
    /// Reacts only to a change of the property named CurrentTheme. It raises change notifications
    /// again for the results-state image and the status bar image set, and ignores any other
    /// property name.
    /// </summary>
    internal static void OnThemePropertyChanged(Object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "CurrentTheme")
        {
            RBindings.StatusBarBindings.StatusBar.NotifyPropertyChanged("ResultsStateImage");
            BelnelioRibbon.UIBindingManager.ImageSources.NotifyPropertyChanged("StatusBarImages");
        }
    }

    /// <summary>
    /// Turns a ribbon property change into change notifications on the bound objects. A
    /// results-state change raises both its image and text properties, and values not listed here
    /// are ignored.
    /// </summary>
    internal static unsafe void OnRibbonPropertyChanged(RBindings.BindingAccess* e, ERibbonProperty prop)
    {
        switch (prop)
        {
        case ERibbonProperty.EE_RP_PRECISION:
            RBindings.StatusBarBindings.StatusBar.NotifyPropertyChanged("Coordinates");
            break;
        case ERibbonProperty.EE_RP_RESULTSSTATE:
            RBindings.StatusBarBindings.StatusBar.NotifyPropertyChanged("ResultsStateImage");
            RBindings.StatusBarBindings.StatusBar.NotifyPropertyChanged("ResultsStateText");
            break;
        case ERibbonProperty.EE_RP_UNITS:
            RBindings.StatusBarBindings.StatusBar.NotifyPropertyChanged("Units");
            break;
        case ERibbonProperty.EE_RP_IMAGES:
            BelnelioRibbon.UIBindingManager.ImageSources.NotifyPropertyChanged("StatusBarImages");
            break;
        case ERibbonProperty.EE_RP_SNAP:
            RBindings.StatusBarBindings.StatusBar.NotifyPropertyChanged("Snap");
            break;
        // A result-type change raises no notification. Instead it resets the results tab's current
        // result type to None.
        case ERibbonProperty.EE_RP_RESULTTYPE:
            RBindings.UIBinding.ResultsTab.CurrentResultType = RBindings.ResultType.None;
            break;
        }
    }

    /// <summary>
    /// Ignores e and calls RBindings.COMConnector.Kill.
    /// </summary>
    internal static unsafe void KillCOMConnector(RBindings.BindingAccess* e)
    {
        RBindings.COMConnector.Kill();
    }

    internal static unsafe void delete(void* A_0, void* A_1, Unit8.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit8.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    internal static unsafe void delete(void* A_0, void* A_1, Unit9.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, Unit9.__clr_placement_new_t __unnamed002)
    {
        void* v = _Where;
        return v;
    }

    /// <summary>
    /// Widens count from int to ulong and forwards to the overload that takes a ulong count, which
    /// does the per-element work. __ehvec_dtor below forwards the same way.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_ctor(void* ptr, ulong size, int count, delegate*<void*, void> constructor, delegate*<void*, void> destructor)
    {
        __ehvec_ctor(ptr, size, (ulong)count, constructor, destructor);
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns the GCHandle rebuilt from managedHandle, boxed as a value type, or null when
    /// managedHandle is null. The result is the handle itself, not the object it refers to.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetManagedValue()
    {
        if (managedHandle != null)
        {
            System.IntPtr ptr = new System.IntPtr(managedHandle);
            return (ValueType)GCHandle.FromIntPtr(ptr);
        }

        return null;
    }

    /// <summary>
    /// managedHandle is cleared before the value is passed to StoreManagedValue.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetManagedValue(Object value)
    {
        managedHandle = null;
        StoreManagedValue(value);
    }

    /// <summary>
    /// Asks LoadManagedValue rather than reading managedHandle directly.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasManagedValue()
    {
        return LoadManagedValue() != null;
    }

    /// <summary>
    /// Reentrant acquire by depth counting. The first caller creates a new object as the lock value
    /// and resets initDepth to 0, and every caller then adds one. Two nested acquires give depth 2,
    /// and ReleaseLock must run twice before the value is cleared.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AcquireLock()
    {
        if (!HasManagedValue())
        {
            SetManagedValue(new object());
            initDepth = 0;
        }

        initDepth += 1;
    }

    /// <summary>
    /// Subtracts one from initDepth and clears the lock value when it reaches exactly zero. An
    /// extra, unmatched call leaves the depth at -1, and the value is not cleared on that call.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        initDepth -= 1;

        if (initDepth == 0)
            ClearManagedValue();
    }

    /// <summary>
    /// Locks on the current lock value with Monitor.Enter, so that value must exist;
    /// TryEnterMonitor checks this first. Each enter needs a matching ExitMonitor on the same
    /// thread.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterMonitor()
    {
        Monitor.Enter(LoadManagedValue());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitMonitor()
    {
        Monitor.Exit(LoadManagedValue());
    }

    /// <summary>
    /// Enters the monitor only when a lock value exists. A false result means nothing was locked,
    /// and the caller must not call ExitMonitor.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterMonitor()
    {
        bool result = false;

        if (HasManagedValue())
        {
            EnterMonitor();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Exits only when a lock value exists, and returns false without touching any monitor
    /// otherwise.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitMonitor()
    {
        bool result = false;

        if (HasManagedValue())
        {
            ExitMonitor();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Takes one level of the depth lock and reports whether the lock value exists afterwards.
    /// EndInitLock gives that level back.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BeginInitLock()
    {
        AcquireLock();

        return HasManagedValue();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EndInitLock()
    {
        ReleaseLock();
    }

    /// <summary>
    /// Sets up the module's exit list when BeginInitLock reports true. It allocates a 256-byte
    /// unmanaged block, stored only in encoded form, with begin and end equal so the list starts
    /// empty, and a capacity of 32, which is 256 bytes over 8-byte entries. Returns 1 when the list
    /// was set up and 0 otherwise.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool num = true;
        int result = 0;

        if (BeginInitLock() == num)
        {
            var ptr = Marshal.AllocHGlobal(256);
            // Only the encoded pointer is kept, so code that walks or appends to the list must
            // decode it with DecodePointer first.
            exitListBegin = (delegate*<void>*)EncodePointer(ptr.ToPointer());
            exitListEnd = exitListBegin;
            exitListCapacity = 32ul;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Per-domain version of the same setup, filling the __onexit..._app_domain fields. Unlike
    /// _initatexit_m, it returns 1 whether or not BeginInitLock succeeded.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool val = true;

        if (BeginInitLock() == val)
        {
            var ptr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(ptr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32UL;
        }

        return 1;
    }

    /// <summary>
    /// Throws with both the exception that stopped the load and the one raised while cleaning up
    /// after it, so neither is lost. Either argument may be null when the matching throw was not an
    /// Exception.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException(
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Throws b.ModuleLoadException with only a message. ThrowModuleLoadFailureWithInner below adds
    /// the inner exception and is the form LoadModule uses.
    /// </summary>
    internal static void ThrowModuleLoadFailure(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadFailureWithInner(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Passes handler to AddHandler on b.ModuleUninitializer._ModuleUninitializer.
    /// FailRegisterUnload uses it to register OnProcessExit.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false while __scrt_native_dllmain_reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        switch (__scrt_native_dllmain_reason)
        {
        case 0:
        case 1:
        return false;
        }

        return true;
    }

    /// <summary>
    /// Ignores the cookie, calls GC.KeepAlive on a boxed int.MaxValue, and returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so the test is one of two cases: the app domain is
    /// initialized with no domain exit pending, or the process is initialized with no process exit
    /// pending and native startup state 0. The first case alone is enough, whatever the process
    /// flags are.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunExitCallbacks()
    {
        int result = IsAppDomainInitialized() && !appDomainExitPending || IsProcessInitialized() && !processExitPending && __scrt_current_native_startup_state == 0 ? 1 : 0;

        return (byte)result != 0;
    }

    /// <summary>
    /// Reports the shutdownComplete flag as it stands.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsShutdownComplete()
    {
        return shutdownComplete;
    }

    /// <summary>
    /// Setting handlerCount to 0 makes OnProcessExit do nothing until the count is raised again.
    /// </summary>
    internal static void ResetInitState()
    {
        handlerCount = 0;
    }

    internal static void ResetShutdownState()
    {
        shutdownStarted = 0;
    }

    internal static void ResetUnloadFlag()
    {
        isUnloading = false;
    }

    /// <summary>
    /// Each ResetProgress method sets one b.Progress field back to (b.Progress)0.
    /// </summary>
    internal static void ResetProgressInit()
    {
        progressInit = (b.Progress)0;
    }

    internal static void ResetProgressLoad()
    {
        progressLoad = (b.Progress)0;
    }

    internal static void ResetProgressRegister()
    {
        progressRegister = (b.Progress)0;
    }

    internal static void ResetProgressShutdown()
    {
        progressShutdown = (b.Progress)0;
    }

    /// <summary>
    /// Records the default-appdomain failure message before calling InitializeDefaultAppDomain. An
    /// exception from that call then reaches LoadModule's handler with this message already in the
    /// handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void FailInitAppDomain(b.LanguageSupport* handle)
    {
        SetHandleMessage((HandleSlot*)handle, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    /// <summary>
    /// Same pattern for registration: the message is set first, then OnProcessExit is registered
    /// through RegisterUninitializer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FailRegisterUnload(b.LanguageSupport* handle)
    {
        SetHandleMessage((HandleSlot*)handle, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnProcessExit));
    }

    /// <summary>
    /// Runs _app_exit_callback. OnProcessExit and HandleUnloadFailure call it on every path, before
    /// any process-level shutdown.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback and clears the pending flags that ShouldRunExitCallbacks reads. The
    /// cookie is not used, and the result is always 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int RunExitCallback(void* cookie)
    {
        _exit_callback();
        appDomainExitPending = false;

        // _cexit and the state reset run only if native startup completed. nativeStartupDone is
        // then cleared, so a second call does not run _cexit again.
        if (nativeStartupDone)
        {
            _cexit();
            __scrt_current_native_startup_state = (__scrt_native_startup_state)0;
            nativeStartupDone = false;
        }

        processExitPending = false;
        return 0;
    }

    /// <summary>
    /// Exit handler that acts only when handlerCount is non-zero, and only once.
    /// Interlocked.Exchange returns the old value of shutdownStarted, so the first caller sees 0
    /// and every later caller sees 1.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void OnProcessExit(object value, EventArgs args)
    {
        if (handlerCount != 0 && Interlocked.Exchange(ref shutdownStarted, 1) == 0)
        {
            // Each load raised moduleReferenceCount by one, and the caller that brings it to zero
            // also runs process shutdown. With two loads, the first exit leaves the count at 1 and
            // runs only the app exit callback.
            bool isLastReference = Interlocked.Decrement(ref moduleReferenceCount) == 0;
            RunAppExitCallback();

            if (isLastReference)
                RunProcessShutdown();
        }
    }

    /// <summary>
    /// Undoes LoadModule's reference after a failed load, using the same steps as OnProcessExit but
    /// without the handlerCount and shutdownStarted checks. Any exception thrown while doing so is
    /// rethrown together with the original load failure, so the original is not replaced.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void HandleUnloadFailure(b.LanguageSupport* handle, Exception innerException)
    {
        try
        {
            bool isLastReference = Interlocked.Decrement(ref moduleReferenceCount) == 0;

            RunAppExitCallback();

            if (isLastReference)
                RunProcessShutdown();
        }
        catch (Exception exception)
        {
            ThrowNestedLoadFailure(innerException, exception);
        }
        catch
        {
            // A throw that is not an Exception has no object to report, so null stands in for it.
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the GCHandle behind the handle's message slot. It must run before SetHandleMessage
    /// or GetHandleMessage, and ReleaseHandle frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* CreateHandle(b.LanguageSupport* handle)
    {
        AllocHandle((HandleSlot*)handle);
        return handle;
    }

    [SecurityCritical]
    internal static unsafe void ReleaseHandle(b.LanguageSupport* handle)
    {
        FreeHandle((HandleSlot*)handle);
    }

    /// <summary>
    /// Load sequence: set the generic failure message, count this load, then call InitializeModule.
    /// On any failure the count is undone through HandleUnloadFailure, but only if it was actually
    /// taken, and a module load exception carrying the handle's current message is thrown.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void LoadModule(b.LanguageSupport* handle)
    {
        var hasIncrementedReferenceCount = false;

        try
        {
            // Set before anything can fail, so even an early failure reports a message. Later
            // stage helpers such as FailInitAppDomain overwrite it with a more specific one.
            SetHandleMessage((HandleSlot*)handle, "The C++ module failed to load.\n");

            // The increment and the flag sit in a finally block, which a thread abort cannot
            // interrupt, so the count is never raised without the flag recording it.
            try { }
            finally
            {
                Interlocked.Increment(ref moduleReferenceCount);
                hasIncrementedReferenceCount = true;
            }

            InitializeModule(handle);
        }
        catch (Exception exception)
        {
            // Without this check, a failure before the increment would decrement a count this load
            // never raised.
            if (hasIncrementedReferenceCount)
                HandleUnloadFailure(handle, exception);

            ThrowModuleLoadFailureWithInner(GetHandleMessage((HandleSlot*)handle), exception);
        }
        catch
        {
            if (hasIncrementedReferenceCount)
                HandleUnloadFailure(handle, null);

            ThrowModuleLoadFailureWithInner(GetHandleMessage((HandleSlot*)handle), null);
        }
    }

    /// <summary>
    /// The slot's first 8 bytes are the GCHandle's IntPtr, and the handle's Target is read back as
    /// the message string.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetHandleMessage(HandleSlot* _this)
    {
        System.IntPtr state = new System.IntPtr(*(long*)_this);
        GCHandle handle = (GCHandle)state;
        return (string)handle.Target;
    }

    /// <summary>
    /// Replaces the handle's Target, so only the latest message is kept while the handle itself
    /// stays the same.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe HandleSlot* SetHandleMessage(HandleSlot* _this, string error)
    {
        System.IntPtr state = new System.IntPtr(*(long*)_this);
        GCHandle handle = (GCHandle)state;
        handle.Target = error;
        return _this;
    }

    /// <summary>
    /// Frees the GCHandle and zeroes the slot, so a later read finds no handle rather than a freed
    /// one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(HandleSlot* _this)
    {
        System.IntPtr state = new System.IntPtr(*(long*)_this);
        GCHandle handle = (GCHandle)state;

        handle.Free();
        *(long*)_this = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its IntPtr in the slot's first 8
    /// bytes. The target stays null until SetHandleMessage sets it.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe HandleSlot* AllocHandle(HandleSlot* _this)
    {
        System.IntPtr state = (System.IntPtr)GCHandle.Alloc(null);
        *(long*)_this = (long)state.ToPointer();
        return _this;
    }

    /// <summary>
    /// Returns the ModuleHandle of the module that defines b.ThisModule, which ResolveMethodPointer
    /// uses to resolve method tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the value of the incoming pointer as a metadata method token of this module. Its low
    /// 32 bits go to ResolveMethodHandle, and the method's native entry point from
    /// GetFunctionPointer is returned as a callable pointer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        var h = GetThisModuleHandle();
        var methodHandle = h.ResolveMethodHandle((int)(nint)methodToken);
        var pointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
