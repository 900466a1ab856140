/*
 * Binds managed code to native C++ libraries and the C runtime, and keeps the start, unload and
 * exit bookkeeping for a module that mixes managed and native code. Many members are
 * platform-invoke declarations. The managed helpers use them to build and free native objects,
 * copy a native variant list into an object array, and keep managed objects reachable from native
 * structs through GCHandles stored in those structs' first word. Start-up runs through
 * StartLanguageSupport, which counts itself in inside a constrained region and reports failures
 * using the stage message kept in a handle; ReleaseLanguageSupport and OnUnloadEvent count back
 * out. The init-lock pair AcquireInitLock and ReleaseInitLock brackets the exit-list setup done by
 * _initatexit_m and _initatexit_app_domain.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// OnUnloadEvent sets this to 1 with Interlocked.Exchange, and only the first caller that finds
	/// 0 does the exit work; ResetShutdownSignal sets it back to 0. FixedAddressValueType keeps
	/// this static at one address for the life of the domain, so a pointer to it stays valid.
	/// </summary>
	[FixedAddressValueType]
	internal static int shutdownSignaled;

	/// <summary>
	/// ResetInitProgress sets this back to State.Set; loadProgress, unloadProgress and exitProgress
	/// each have a matching Reset method that does the same.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State initProgress;

	[FixedAddressValueType]
	internal static bool hasInitialized;

	[FixedAddressValueType]
	internal static b.Progress.State loadProgress;

	/// <summary>
	/// Gate for OnUnloadEvent: while this is 0 the handler returns without touching
	/// shutdownSignaled or rl. ResetShutdownPending stores 0 here.
	/// </summary>
	[FixedAddressValueType]
	internal static int shutdownPending;

	[FixedAddressValueType]
	internal static b.Progress.State unloadProgress;

	[FixedAddressValueType]
	internal static b.Progress.State exitProgress;

	/// <summary>
	/// Slot capacity of the app-domain exit list. _initatexit_app_domain sets it to 32 for a
	/// 128-byte block, so each slot is 128 / 32 = 4 bytes.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Begin and end of the app-domain exit list, both stored as EncodePointer results. Right after
	/// _initatexit_app_domain they hold the same value, so the list starts with no entries between
	/// them.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value that GetManagedValue turns back into a handle; SetManagedValue sets it to
	/// null before passing the new value to wi.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* managedHandle;

	/// <summary>
	/// Nesting depth of the init lock. AcquireInitLock raises it and ReleaseInitLock lowers it,
	/// calling wk when it reaches 0. Two acquires followed by two releases go 1, 2, 1, 0, and only
	/// the second release calls wk.
	/// </summary>
	[FixedAddressValueType]
	internal static int initDepth;

	/// <summary>
	/// EncodePointer and DecodePointer form the Windows pointer-encoding pair. A value stored
	/// through EncodePointer, like the exit-list pointers below, has to pass through DecodePointer
	/// before it is used as an address.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* DecodePointer(void* Ptr);

	/// <summary>
	/// Returns a null pointer in the same encoded form that EncodePointer produces, so it can be
	/// compared directly with an encoded slot.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* _encoded_null();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* EncodePointer(void* Ptr);

	/// <summary>
	/// In the imports below, thiscall entries are C++ member functions whose first pointer
	/// parameter is the object they act on, while cdecl and stdcall entries are free functions.
	/// Where SetLastError is true, the marshaller saves the Win32 last-error value after each call.
	/// </summary>
	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1_Container_base0@std@@QAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyContainerBase(std._Container_base0* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CString@ATL@@QAE@ABV01@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* CreateStringFromPointer(ATL.NativeHandle* p0, ATL.NativeHandle* p1);

	/// <summary>
	/// Native allocator used by AllocateRaw and CreateAssembly. Memory obtained here goes back
	/// through delete, as DeleteRaw, CreateAssembly's failure path and DestroyAssembly do.
	/// </summary>
	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* Allocate(uint p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "LocalFree", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* LocalFree(void* p0);

	/// <summary>
	/// These C runtime entries support C++ exceptions crossing managed frames: registering and
	/// unregistering a thrown object, filtering, detecting a rethrow, and raising an exception
	/// together with its throw info.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxQueryExceptionSize", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxDetectRethrow", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_CxxThrowException", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxExceptionFilter", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??_V@YAXPAX@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeRaw(void* p0);

	/// <summary>
	/// These two have no DllImport library and are marked as unmanaged native methods. Each returns
	/// a boost.system error_category pointer, which the Init…Category methods cache in static
	/// fields.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern boost.system.error_category* GetCategoryError();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern boost.system.error_category* GetSystemCategory();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?assert_failed@@YAXPBD@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReportErrorText(sbyte* p0);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@ABV01@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* CopyException(std.exception* p0, std.exception* p1);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@ABQBD@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ConstructException(std.exception* p0, sbyte** p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1exception@std@@UAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyException(std.exception* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?xTrace@pit@@3VCTracerSEH@Tracer@1@A", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern pit.Tracer.CTracerSEH* TraceEnter(pit.Tracer.CTracerSEH* p0, pit.Tracer.CCategory* p1, pit.TraceTool.TraceLevel_t p2);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0ArgumentType@Function@FM@Pit@@QAE@ABW4DataType@3@W45321@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenFunction_ArgumentType* InitArgumentType(CSolroFenFunction_ArgumentType* p0, SolroFen_DataType p1, CSolroFenFunction_ArgumentType.Flag p2);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getType@ArgumentType@Function@FM@Pit@@QBE?AW4DataType@234@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern SolroFen_DataType GetArgumentDataType(CSolroFenFunction_ArgumentType* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getDataType@ArgumentType@Function@FM@Pit@@QBE?AW4DataType@234@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern SolroFen_DataType GetArgumentFlag(CSolroFenFunction_ArgumentType* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?free@ArgumentType@Function@FM@Pit@@QAEXXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyArgumentType(CSolroFenFunction_ArgumentType* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?reset@SafeVariant@FM@Pit@@QAEXXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroySafeVariant(CSolroFen_SafeVariant* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4ArgumentType@Function@FM@Pit@@QAEAAV0123@ABV0123@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenFunction_ArgumentType* AssignArgumentType(CSolroFenFunction_ArgumentType* p0, CSolroFenFunction_ArgumentType* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4CString@ATL@@QAEAAV01@PB_W@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* AssignStringVariant(pit.util.CStringVariant* p0, ATL.NativeHandle* p1);

	/// <summary>
	/// A native bool is one byte, so the return value is marshaled as U1 rather than with the
	/// default four-byte Win32 BOOL layout; the other bool imports and helpers here follow the same
	/// rule.
	/// </summary>
	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?isString@CStringVariant@util@pit@@QBE_NXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsStringEmpty(pit.util.CStringVariant* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CSolroFenSettings_Exception@settings@@QAE@HABVCString@ATL@@PAVBase@HSolroFenFileFm@pn@@11H@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern pit.@is.settings.CSolroFenSettings_Exception* InitSettingsException(pit.@is.settings.CSolroFenSettings_Exception* p0, int p1, ATL.NativeHandle* p2, CSolroFen_Base* p3, CSolroFen_Base* p4, CSolroFen_Base* p5, int p6);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0Descriptor@settings@is@pit@@QAE@ABV01234@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* GetDescriptorName(pit.@is.settings.CDescriptor* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getPath@Descriptor@settings@is@pit@@QBEABVCString@ATL@@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern pit.@is.settings.DescriptorFlags* GetDescriptorFlags(pit.@is.settings.CDescriptor* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getBuffer@CStringData@ATL@@QBEPA_WXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* GetStringBuffer(ATL.ag* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getLength@CStringData@ATL@@QBEHXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetStringLength(ATL.ag* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?isEmpty@CStringData@ATL@@QBE_NXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsStringValid(ATL.ag* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CString@ATL@@QAE@ABV01@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* CreateString(ATL.NativeHandle* p0, ATL.NativeHandle* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CString@ATL@@QAE@PB_W@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* CreateString(ATL.NativeHandle* p0, char* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CString@ATL@@QAE@PBD@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* CreateString(ATL.NativeHandle* p0, sbyte* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1CString@ATL@@QAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyString(ATL.NativeHandle* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4CString@ATL@@QAEABV01@ABV01@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* AssignString(ATL.NativeHandle* p0, ATL.NativeHandle* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4CString@ATL@@QAEABV01@PB_W@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* AssignString(ATL.NativeHandle* p0, char* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?CopyBeforeWrite@ATL@@QAEXXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* AssignStringView(ATL.NativeHandle* p0, ATL.ag* p1);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?Create@CStringData@ATL@@SAPAU12@PAU12@IIPAVIAtlStringMgr@1@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.ag* CreateStringData(ATL.ag* p0, ATL.IAtlStringMgr* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?free@CStringData@ATL@@QAEXXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyStringView(ATL.ag* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1CStringVariant@util@pit@@UAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyStringVariant(pit.util.CStringVariant* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??$AtlAssert@$00@ATL@@YAXPBD0HPBX@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CopyStringRange(ATL.ag* p0, char* p1, int p2, char* p3, int p4);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CString@ATL@@QAE@PBVIAtlStringMgr@1@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* CreateString(ATL.NativeHandle* p0, ATL.IAtlStringMgr* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?GetManager@CStringData@ATL@@QAEPAVIAtlStringMgr@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.IAtlStringMgr* GetStringManager(ATL.NativeHandle* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CSolroFen_Exception@@QAE@HABVCString@ATL@@PAVBase@HSolroFenFileFm@pn@@11H@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Exception* InitException(CSolroFen_Exception* p0, int p1, ATL.NativeHandle* p2, CSolroFen_Base* p3, CSolroFen_Base* p4, CSolroFen_Base* p5, int p6);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?getActiveSession@SessionMgr@SolroFenSession@@SAPAVSession@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenSession_Session* CreateSession();

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getFileSystem@Session@SolroFenSession@@QBEPBVFileSystem@FM@FmPit@@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_FileSystem* GetFileSystem(CSolroFenSession_Session* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseFunctionBase(CSolroFenAxiom_FunctionBase* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1VariantList@FM@Pit@@QAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyVariantList(CSolroFen_VariantList* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?push_back@VariantList@FM@Pit@@QAEPAVVariant@234@ABV5234@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Variant* AddVariant(CSolroFen_VariantList* p0, CSolroFen_Variant* p1);

	/// <summary>
	/// ConvertVariantListToObjects relies on these two calls: the count sets the size of the result
	/// array, and the returned head is walked through raw offsets.
	/// </summary>
	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?begin@VariantList@FM@Pit@@QBE?AV?$CPitSwLinkedListIterator@$$CBVVariant@FM@Pit@@V?$_List_const_iterator@V?$_List_val@U?$_List_simple_types@PBVVariant@FM@Pit@@@std@@@std@@@std@@@std@@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ea* GetVariantListHead(CSolroFen_VariantList* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?size@VariantList@FM@Pit@@QBEIXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetVariantCount(CSolroFen_VariantList* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?getActiveManager@CManager@settings@is@pit@@SAPAV123@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern pit.@is.settings.CManager* GetSettingsManager();

	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?getSessionData@CSettingsContainer@settings@is@pit@@SAPAU?$_Node_SessionData@Descriptor@settings@is@pit@@@234@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern pit.@is.settings.CSettingsContainer_SessionData* GetSessionData();

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0CStringVariant@util@pit@@QAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern pit.util.CStringVariant* CreateStringVariant(pit.util.CStringVariant* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?trace_impl@TracerBase@Tracer@pit@@MAEXW4TraceType_t@234@PBDH@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TraceWrite(pit.Tracer.CTracerBase* p0, pit.Tracer.TraceType_t p1, sbyte* p2, int p3);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?traceExit@TracerBase@Tracer@pit@@QAEXXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TraceRelease(pit.Tracer.CTracerBase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseFunction(CSolroFenAxiom_Function* p0);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1Variant@FM@Pit@@QAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyVariant(CSolroFen_Variant* p0);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4Variant@FM@Pit@@QAEAAV0123@ABV0123@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Variant* AssignVariant(CSolroFen_Variant* p0, CSolroFen_Variant* p1);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?promote@Variant@FM@Pit@@QAEXW4DataType@234@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetVariantInt(CSolroFen_Variant* p0, int p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AfxGetStringManager", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.IAtlStringMgr* AfxGetStringManager();

	[DllImport("classform.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?getAreaName@FileSystem@FM@Pit@@SA?AVCString@ATL@@W4Section@123@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* GetSection(ATL.NativeHandle* p0, CSolroFen_FileSystem.Section p1);

	[DllImport("classform.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getFile@FileSystem@FM@Pit@@QAE?AVCString@ATL@@W4Area@123@W4Section@123@PB_W1@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* OpenFileArea(CSolroFen_FileSystem* p0, ATL.NativeHandle* p1, CSolroFen_FileSystem.Area p2, CSolroFen_FileSystem.Section p3, char* p4, char* p5);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getFiles@FileSystem@FM@Pit@@QAE?AVCString@ATL@@W4Area@123@W4Section@123@PB_WW4AccessMode@123@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* OpenFileAreaRead(CSolroFen_FileSystem* p0, ATL.NativeHandle* p1, CSolroFen_FileSystem.Area p2, CSolroFen_FileSystem.Section p3, char* p4, CSolroFen_FileSystem.AccessMode p5);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getFolder@FileSystem@FM@Pit@@QAE?AVCString@ATL@@W4Area@123@W4Section@123@PB_WW4AccessMode@123@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* OpenFileAreaWrite(CSolroFen_FileSystem* p0, ATL.NativeHandle* p1, CSolroFen_FileSystem.Area p2, CSolroFen_FileSystem.Section p3, char* p4, CSolroFen_FileSystem.AccessMode p5);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?__AfxGetStringTraceExeName@@YAABVCString@ATL@@PA_W@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.NativeHandle* SetStringText(ATL.NativeHandle* p0, char* p1);

	[DllImport("main.model.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_set_new_mode", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FlushTrace();

	[DllImport("BOOST_REGEX-VC110-MT-GD-1_56.DLL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_wcsicmp", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CompareWideIgnoreCase(char* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Ends the process through the C runtime, with the given runtime error number.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Runs C runtime exit processing without ending the process. RunExitCleanup calls it only
	/// while ro is set.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("MSVCR100D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Placement form of delete. Its body is empty, so neither block is released or changed.
	/// </summary>
	internal unsafe static void delete(void* block, void* placement)
	{
	}

	/// <summary>
	/// InitErrorCategoryA to D, InitOuCategory, InitPhCategory, InitPsCategory and InitQfCategory
	/// each store GetCategoryError() in their own static field, and the System variants store
	/// GetSystemCategory() the same way. Calling one again simply stores the returned pointer
	/// again.
	/// </summary>
	internal unsafe static void InitErrorCategoryA()
	{
		fa = GetCategoryError();
	}

	internal unsafe static void InitErrorCategoryB()
	{
		ge = GetCategoryError();
	}

	internal unsafe static void InitSystemCategoryA()
	{
		fq = GetSystemCategory();
	}

	/// <summary>
	/// DeleteRaw and AllocateRaw are thin wrappers over the native pair. A block from AllocateRaw
	/// must be released through DeleteRaw so that allocation and release go through the same native
	/// heap.
	/// </summary>
	internal unsafe static void DeleteRaw(void* p)
	{
		delete(p);
	}

	internal unsafe static void* AllocateRaw(uint nSize)
	{
		return Allocate(nSize);
	}

	/// <summary>
	/// Accepts the pointer and does nothing with it.
	/// </summary>
	internal unsafe static void NoOpBoolStruct(std._Bool_struct* self)
	{
	}

	internal unsafe static void InitErrorCategoryC()
	{
		jf = GetCategoryError();
	}

	internal unsafe static void InitErrorCategoryD()
	{
		le = GetCategoryError();
	}

	internal unsafe static void InitSystemCategoryB()
	{
		kl = GetSystemCategory();
	}

	/// <summary>
	/// Reads the flags as a 32-bit int and tests bit 4 after the unsigned shift. For example, 0x10
	/// and 0x1F return true, while 0x0F and 0x20 return false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDescriptorFlagSet(pit.@is.settings.DescriptorFlags* flags)
	{
		return (*(int*)flags >>> 4 & 1) != 0;
	}

	/// <summary>
	/// Copies each element of a native variant list into a managed object array in list order. For
	/// every index it walks again from the list head, so element i costs i steps and the whole copy
	/// grows quadratically with the count: four elements take 0 + 1 + 2 + 3 = 6 steps. For an empty
	/// list the head is fetched but never read through, and a zero-length array is returned.
	/// </summary>
	internal unsafe static object[] ConvertVariantListToObjects(CSolroFen_VariantList* nativeVariantList)
	{
		int count = GetVariantCount(nativeVariantList);
		object[] values = new object[count];
		ea* head = GetVariantListHead(nativeVariantList);
		int index = 0;
		if (0 < count)
		{
			do
			{
				// steps counts down the next links still to follow for this index; index 0 skips
				// the walk and uses the first node as it is.
				int steps = index;
				__POSITION* position;
				// The int at offset 12 of the head bounds the indexes that may be walked, and a
				// negative index is also excluded; any index outside that range sets position to
				// null.
				if (index < *(int*)((nint)head + 12) && index >= 0)
				{
					// The pointer at offset 4 of the head is the first node, and the first field
					// of each node points to the next one. For index 2 the loop follows that link
					// twice: steps goes 2, 1, 0.
					aq.CNode* node = *(aq.CNode**)((nint)head + 4);
					if (index != 0)
					{
						do
						{
							steps--;
							node = *(aq.CNode**)node;
						}
						while (steps != 0);
					}
					position = (__POSITION*)node;
				}
				else
				{
					position = null;
				}
				// The element pointer is stored at offset 8 of the node reached. FromNative wraps
				// it, and ManagedValue is what goes into the array slot.
				SolroFen.Internal.Model.Variant variant = SolroFen.Internal.Model.Variant.FromNative(*(CSolroFen_Variant**)((nint)position + 8));
				values[index] = variant.ManagedValue;
				index++;
			}
			while (index < count);
		}
		return values;
	}

	/// <summary>
	/// Returns the AppDomainProxy held by the handle at offset 4 of self. When the byte at offset 8
	/// is nonzero, the remoting lease of that proxy is checked first. If the lease is missing, is
	/// not Active, or cannot be read because RemotingException is thrown, isActive stays false and
	/// sx runs on self before the handle is read. When the byte is 0, no lease check is made.
	/// </summary>
	internal unsafe static pit.@is.@managed.AppDomainProxy GetLiveAppDomainProxy(CSolroFenAxiom_AssemblyImpl* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			bool isActive = false;
			try
			{
				// GetLifetimeService returns the object's remoting lease. A null result leaves
				// isActive false, so it is handled the same as an inactive lease.
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetProxyTargetAlt((dq*)((nint)self + 4)).GetLifetimeService();
				if (lease != null)
				{
					isActive = lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Active;
				}
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}
			if (!isActive)
			{
				sx(self);
			}
		}
		// The handle is read only after sx has run, so if sx set a new target on it, the caller
		// receives that new target.
		return GetProxyTarget((dq*)((nint)self + 4));
	}

	/// <summary>
	/// Allocates 40 bytes from the native allocator, runs sq on them, and stores the result in the
	/// first field of self, which is returned. If sq throws, constructed stays false and the
	/// finally block releases the raw block, so a failed construction frees its memory while the
	/// exception still propagates. If Allocate returns null, sq is skipped and null is stored.
	/// </summary>
	internal unsafe static CSolroFenAxiom_Assembly* CreateAssembly(CSolroFenAxiom_Assembly* self)
	{
		CSolroFenAxiom_AssemblyImpl* impl = (CSolroFenAxiom_AssemblyImpl*)Allocate(40u);
		CSolroFenAxiom_AssemblyImpl* created;
		bool constructed = false;
		try
		{
			created = (impl != null) ? sq(impl) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(impl);
			}
		}
		*(CSolroFenAxiom_AssemblyImpl**)self = created;
		return self;
	}

	/// <summary>
	/// Counterpart of CreateAssembly: runs sr on the stored object and then releases its memory
	/// with delete. A null pointer, which is what a failed allocation leaves, is skipped entirely.
	/// The field in self keeps its old value.
	/// </summary>
	internal unsafe static void DestroyAssembly(CSolroFenAxiom_Assembly* self)
	{
		CSolroFenAxiom_AssemblyImpl* impl = *(CSolroFenAxiom_AssemblyImpl**)self;
		if (impl != null)
		{
			sr(impl);
			delete(impl);
		}
	}

	/// <summary>
	/// Reads the implementation pointer from self as a 32-bit value. When it is 0, the method
	/// returns false and leaves resultType and csError untouched; otherwise it forwards every
	/// argument to ss and returns ss's answer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryGetFunction(CSolroFenAxiom_Assembly* self, ATL.NativeHandle* csAssembly, ATL.NativeHandle* csFullClassName, ATL.NativeHandle* csFunction, std.cy* neededTypes, SolroFen_DataType* resultType, ATL.NativeHandle* csError)
	{
		uint impl = (uint)(*(int*)self);
		bool result;
		if (impl != 0)
		{
			result = ss(impl, csAssembly, csFullClassName, csFunction, neededTypes, resultType, csError);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same zero check as TryGetFunction: with no implementation object the result is false and
	/// csError is not written, otherwise su decides the result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryLoadAssembly(CSolroFenAxiom_Assembly* self, ATL.NativeHandle* csAssemblyName, ATL.NativeHandle* csError)
	{
		uint impl = (uint)(*(int*)self);
		bool result;
		if (impl != 0)
		{
			result = su(impl, csAssemblyName, csError);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// The handle helpers share one layout: the first word of self holds a normal GCHandle
	/// allocated with a null target. The Set methods replace that target, the Get methods read it
	/// back, and the Free methods release the handle. The word is read back as a 32-bit int, and
	/// that value is converted into the GCHandle.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static dp* AllocHandle(dp* self)
	{
		System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**)self = handle.ToPointer();
		return self;
	}

	/// <summary>
	/// After Free, the slot is set to 0 so the stored value no longer names the released handle.
	/// The Get and Set methods need a live handle and must not run on a zeroed slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(dp* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Replaces the target. Because a normal handle keeps its target reachable by the collector,
	/// the AppDomain stays alive until the target is replaced or the handle is freed.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static dp* SetHandleTarget(dp* self, System.AppDomain target)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		handle.Target = target;
		return self;
	}

	/// <summary>
	/// GetHandleAppDomain and GetHandleAppDomainAlt perform the same conversion and cast; the cast
	/// fails if the target is not an AppDomain.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static System.AppDomain GetHandleAppDomain(dp* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		return (System.AppDomain)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static System.AppDomain GetHandleAppDomainAlt(dp* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		return (System.AppDomain)handle.Target;
	}

	/// <summary>
	/// The same handle pattern, used for the handle that holds an AppDomainProxy.
	/// GetLiveAppDomainProxy reads this handle at offset 4 of the assembly implementation object.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static dq* AllocProxyHandle(dq* self)
	{
		System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**)self = handle.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeProxyHandle(dq* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static dq* SetProxyTarget(dq* self, pit.@is.@managed.AppDomainProxy target)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		handle.Target = target;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static pit.@is.@managed.AppDomainProxy GetProxyTarget(dq* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		return (pit.@is.@managed.AppDomainProxy)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static pit.@is.@managed.AppDomainProxy GetProxyTargetAlt(dq* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		return (pit.@is.@managed.AppDomainProxy)handle.Target;
	}

	/// <summary>
	/// Releases the argument block with delete. self and count are not read, so the whole block is
	/// released whatever count says.
	/// </summary>
	internal unsafe static void DeallocateArguments(std.dt* self, CSolroFenFunction_ArgumentType* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Forwards the three pointers to uj, together with the field at offset 12 of self and a
	/// default non-scalar iterator tag, and returns uj's result unchanged.
	/// </summary>
	internal unsafe static CSolroFenFunction_ArgumentType* FindArgument(std.cy* self, CSolroFenFunction_ArgumentType* _First, CSolroFenFunction_ArgumentType* _Last, CSolroFenFunction_ArgumentType* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return uj(_First, _Last, _Ptr, (std.dt*)((nint)self + 12), 0, tag);
	}

	/// <summary>
	/// Returns the address of the byte at offset 1 of self, typed as bool, so callers can read or
	/// set that flag in place.
	/// </summary>
	internal unsafe static bool* GetOptionalFlag(boost.dw* self)
	{
		return (bool*)((nint)self + 1);
	}

	/// <summary>
	/// Reads the first byte of self; any nonzero value counts as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasOptionalValue(boost.optional_detail.dy* self)
	{
		return *(byte*)self != 0;
	}

	internal unsafe static void InitOuCategory()
	{
		ou = GetCategoryError();
	}

	internal unsafe static void InitPhCategory()
	{
		ph = GetCategoryError();
	}

	internal unsafe static void InitPfSystemCategory()
	{
		pf = GetSystemCategory();
	}

	internal unsafe static void InitPsCategory()
	{
		ps = GetCategoryError();
	}

	internal unsafe static void InitQfCategory()
	{
		qf = GetCategoryError();
	}

	internal unsafe static void InitPvSystemCategory()
	{
		pv = GetSystemCategory();
	}

	/// <summary>
	/// Returns true when __native_dllmain_reason is uint.MaxValue or __native_vcclrit_reason is
	/// anything other than uint.MaxValue. Otherwise it returns true only when the dllmain reason is
	/// neither 0 nor 1. For example, with the vcclrit reason at uint.MaxValue, a dllmain reason of
	/// 1 gives false and a reason of 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeRuntimeActive()
	{
		if (__native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	/// <summary>
	/// The three Throw helpers always throw and never return. The nested form keeps both causes:
	/// innerException is the original load failure, and nestedException is the one raised while the
	/// start was being undone.
	/// </summary>
	internal static void ThrowNestedLoadFailure(System.Exception innerException, System.Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowLoadFailure(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void ThrowLoadFailureWithInner(string errorMessage, System.Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer; RegisterUnloadEvents passes OnUnloadEvent
	/// through here.
	/// </summary>
	internal static void RegisterUninitializer(System.EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Rebuilds a System.Guid from the 16-byte native GUID layout: a four-byte field at offset 0,
	/// two-byte fields at offsets 4 and 6, then the single bytes at offsets 8 through 15, in that
	/// order.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static System.Guid ToGuid(_GUID* guid)
	{
		System.Guid result = new System.Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *((byte*)((nint)guid + 8)), *((byte*)((nint)guid + 9)), *((byte*)((nint)guid + 10)), *((byte*)((nint)guid + 11)), *((byte*)((nint)guid + 12)), *((byte*)((nint)guid + 13)), *((byte*)((nint)guid + 14)), *((byte*)((nint)guid + 15)));
		return result;
	}

	/// <summary>
	/// Never reads cookie and always returns 0. The value passed to GC.KeepAlive is a newly boxed
	/// int, not the cookie.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when va() holds while ri is false, or when vb() holds while rk is false and the native
	/// startup state is uninitialized. Every other combination returns false.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsShutdownInProgress()
	{
		if ((va() && !ri) || (vb() && !rk && __native_startup_state == __enative_startup_state.uninitialized))
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized()
	{
		return rj;
	}

	/// <summary>
	/// Each Reset method restores one static field: shutdownPending and shutdownSignaled to 0,
	/// hasInitialized to false, and the four progress states to State.Set.
	/// </summary>
	internal static void ResetShutdownPending()
	{
		shutdownPending = 0;
	}

	internal static void ResetShutdownSignal()
	{
		shutdownSignaled = 0;
	}

	internal static void ResetInitialized()
	{
		hasInitialized = false;
	}

	internal static void ResetUnloadProgress()
	{
		unloadProgress = b.Progress.State.Set;
	}

	internal static void ResetLoadProgress()
	{
		loadProgress = b.Progress.State.Set;
	}

	internal static void ResetExitProgress()
	{
		exitProgress = b.Progress.State.Set;
	}

	internal static void ResetInitProgress()
	{
		initProgress = b.Progress.State.Set;
	}

	/// <summary>
	/// Stores the default-appdomain failure text in the message handle before ve runs. If ve throws
	/// and the catch reads GetGcHandleMessage, as the catch in StartLanguageSupport does, that text
	/// names this stage.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void FailAppDomainInit(b.LanguageSupport* self)
	{
		SetGcHandleMessage((ej*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ve();
	}

	/// <summary>
	/// Same stage pattern: the message is switched to the unload-registration text first, and then
	/// OnUnloadEvent is registered, so a failure during registration reports that stage.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void RegisterUnloadEvents(b.LanguageSupport* self)
	{
		SetGcHandleMessage((ej*)self, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializer(OnUnloadEvent);
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears ri. The C runtime exit, the reset of the startup state to
	/// uninitialized and the clearing of ro happen only while ro is set. rk is cleared either way,
	/// and the result is always 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int RunExitCleanup(void* cookie)
	{
		_exit_callback();
		ri = false;
		if (ro)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.uninitialized;
			ro = false;
		}
		rk = false;
		return 0;
	}

	/// <summary>
	/// Runs the exit work once per shutdown signal, and only while shutdownPending is nonzero.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void OnUnloadEvent(object source, System.EventArgs arguments)
	{
		// Exchange returns the old value, so only the first caller to see 0 goes on; later callers
		// find 1 and return until ResetShutdownSignal clears it.
		if (shutdownPending != 0 && System.Threading.Interlocked.Exchange(ref shutdownSignaled, 1) == 0)
		{
			// rl is raised in StartLanguageSupport and lowered here. The app exit callback runs on
			// every pass through, but only the call that brings rl to 0 also runs vv, and it does
			// so afterwards.
			bool isLast = System.Threading.Interlocked.Decrement(ref rl) == 0;
			RunAppExitCallback();
			if (isLast)
			{
				vv();
			}
		}
	}

	/// <summary>
	/// Undoes the increment of rl after a failed start, in the same order as OnUnloadEvent. Any
	/// exception raised here is rethrown wrapped together with innerException, so the original
	/// start failure is not lost. The bare catch covers throws that are not System.Exception and
	/// reports them with a null nested exception.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void ReleaseLanguageSupport(b.LanguageSupport* self, System.Exception innerException)
	{
		try
		{
			bool isLast = System.Threading.Interlocked.Decrement(ref rl) == 0;
			RunAppExitCallback();
			if (isLast)
			{
				vv();
			}
		}
		catch (System.Exception nestedException)
		{
			ThrowNestedLoadFailure(innerException, nestedException);
		}
		catch
		{
			ThrowNestedLoadFailure(innerException, null);
		}
	}

	/// <summary>
	/// Creates the message handle that StartLanguageSupport and the stage methods write into;
	/// DestroyLanguageSupport frees it, and it must not be used after that.
	/// </summary>
	[SecurityCritical]
	internal unsafe static b.LanguageSupport* CreateLanguageSupport(b.LanguageSupport* self)
	{
		AllocGcHandle((ej*)self);
		return self;
	}

	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(b.LanguageSupport* self)
	{
		FreeGcHandle((ej*)self);
	}

	/// <summary>
	/// Starts the module, keeping a stage message ready for any failure. On an exception it first
	/// undoes its increment of rl, if that happened, and then throws ModuleLoadException with the
	/// current stage text and the caught exception as its inner exception.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void StartLanguageSupport(b.LanguageSupport* self)
	{
		// Records whether the increment happened, so a failure before it does not lower rl.
		bool counted = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetGcHandleMessage((ej*)self, "The C++ module failed to load.\n");
			// The increment is placed in the finally of an empty try inside a constrained region.
			// A thread abort cannot break into a finally block, so the rl increment and counted =
			// true always happen together.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref rl);
				counted = true;
			}
			// vs does the rest of the start-up. The message stored just before this is what a
			// failure reports, unless a stage inside vs stores a later one.
			vs(self);
		}
		catch (System.Exception ex)
		{
			if (counted)
			{
				ReleaseLanguageSupport(self, ex);
			}
			ThrowLoadFailureWithInner(GetGcHandleMessage((ej*)self), ex);
		}
		catch
		{
			if (counted)
			{
				ReleaseLanguageSupport(self, null);
			}
			ThrowLoadFailureWithInner(GetGcHandleMessage((ej*)self), null);
		}
	}

	/// <summary>
	/// The message handle uses the same first-word GCHandle layout as the other handle helpers,
	/// with a string as its target.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ej* AllocGcHandle(ej* self)
	{
		System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**)self = handle.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(ej* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ej* SetGcHandleMessage(ej* self, string message)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		handle.Target = message;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static string GetGcHandleMessage(ej* self)
	{
		nint value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		return (string)handle.Target;
	}

	/// <summary>
	/// Builds a GCHandle from managedHandle and returns that handle struct boxed as a ValueType,
	/// not the handle's target; when managedHandle is null, it returns null.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static System.ValueType GetManagedValue()
	{
		if (managedHandle != null)
		{
			nint value = new System.IntPtr(managedHandle);
			return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// managedHandle is cleared before wi receives the new value, so GetManagedValue returns null
	/// until something stores a new value there.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetManagedValue(object value)
	{
		managedHandle = null;
		wi(value);
	}

	/// <summary>
	/// True exactly when wj() returns a non-null value.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasManagedValue()
	{
		if (wj() == null)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// On the first entry, when HasManagedValue is false, a new object is stored and initDepth is
	/// set to 0 before it is incremented. A fresh cycle therefore always starts at depth 1, and
	/// nested calls go 2, 3 and so on.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AcquireInitLock()
	{
		if (!HasManagedValue())
		{
			SetManagedValue(new object());
			initDepth = 0;
		}
		initDepth++;
	}

	/// <summary>
	/// Lowers the depth, and wk runs only at the moment the count reaches 0.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseInitLock()
	{
		initDepth--;
		if (initDepth == 0)
		{
			wk();
		}
	}

	/// <summary>
	/// Acquires the lock and then reports whether a managed value now exists. The depth has already
	/// been raised by the time this returns, even when the result is false.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryAcquireInitLock()
	{
		AcquireInitLock();
		return HasManagedValue();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseInitLockAlt()
	{
		ReleaseInitLock();
	}

	/// <summary>
	/// When the lock check passes, this method sets up the list held in rt, ru and rs in the same
	/// way as _initatexit_app_domain, and returns 1. Otherwise it returns 0 and leaves those three
	/// fields unchanged.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool acquired = true;
		int result = 0;
		if (TryAcquireInitLock() == acquired)
		{
			// AllocHGlobal throws OutOfMemoryException instead of returning zero, so a failed
			// allocation never reaches EncodePointer and never changes rt.
			System.IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			rt = (delegate*<void>*)EncodePointer(block.ToPointer());
			// ru starts with the same encoded value as rt.
			ru = rt;
			rs = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Returns 1 whether or not the lock check passes. Only the success path allocates 128 bytes
	/// and sets 32 slots of 4 bytes each, with begin equal to end.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool acquired = true;
		if (TryAcquireInitLock() == acquired)
		{
			System.IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Module handle of the module that defines b.ThisModule; ResolveMethodPointer resolves its
	/// tokens against this module.
	/// </summary>
	[DebuggerStepThrough]
	internal static System.ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the incoming pointer value as a metadata method token, truncated to int, resolves it
	/// within this module and returns the native entry point of the resolved method. A value that
	/// is not a method token of this module makes ResolveMethodHandle throw instead of returning a
	/// pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		System.IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
