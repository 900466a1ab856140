/*
 * Connects managed code to a native object model. It declares the unmanaged functions the managed
 * side calls: native constructors, destructors and copy or assign routines, string, variant,
 * setting and file-system helpers, and Win32, CRT and MFC calls. Small managed helpers read and
 * write native objects at fixed byte offsets. Module startup and shutdown are handled per
 * application domain: Initialize counts domains in aoq and keeps a failure message in a GCHandle
 * slot, and DomainUnload or Cleanup undo that count. A lazily created Monitor lock guards growable
 * exit-handler lists, whose begin and end pointers are stored encoded with EncodePointer.
 * _atexit_helper appends only once a lock reference has created the lock object, which
 * _initatexit_m and _initatexit_app_domain take before allocating their lists.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net.Security;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

internal partial class Module1
{
  /// <summary>
  /// FixedAddressValueType keeps each of these statics at one address for the lifetime of the
  /// domain, so a pointer taken to it stays valid. Uninitialized becomes 1 at the first
  /// DomainUnload that finds Initialized nonzero, and Interlocked.Exchange on it makes later unload
  /// events skip teardown; ResetUninitialized sets it back to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int Uninitialized;

  /// <summary>
  /// Progress marker for vtable setup; ResetInitializedVtables returns it to NotStarted.
  /// </summary>
  [FixedAddressValueType]
  internal static b.Progress.State InitializedVtables;

  /// <summary>
  /// Default-domain flag that ResetIsDefaultDomain clears to false.
  /// </summary>
  [FixedAddressValueType]
  internal static bool IsDefaultDomain;

  /// <summary>
  /// Per-domain progress marker; ResetInitializedPerAppDomain returns it to NotStarted.
  /// </summary>
  [FixedAddressValueType]
  internal static b.Progress.State InitializedPerAppDomain;

  /// <summary>
  /// DomainUnload does nothing while this is 0, so teardown runs only for a module that has marked
  /// itself initialized; ResetInitialized sets it to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int Initialized;

  /// <summary>
  /// Progress marker for native initialization, reset to NotStarted by ResetInitializedNative.
  /// </summary>
  [FixedAddressValueType]
  internal static b.Progress.State InitializedNative;

  /// <summary>
  /// Process-wide progress marker, reset to NotStarted by ResetInitializedPerProcess.
  /// </summary>
  [FixedAddressValueType]
  internal static b.Progress.State InitializedPerProcess;

  /// <summary>
  /// Capacity of the per-domain exit list counted in 4-byte entries, not bytes;
  /// _initatexit_app_domain starts it at 32 to match its 128-byte block, and _atexit_helper grows
  /// it in step with the block.
  /// </summary>
  [FixedAddressValueType]
  internal static uint __exit_list_size_app_domain;

  /// <summary>
  /// Start of the per-domain exit list, always stored in encoded form, so it must pass through
  /// DecodePointer before it is dereferenced or used in arithmetic.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;

  /// <summary>
  /// One past the last registered handler in the per-domain list, also encoded; begin equal to end
  /// means the list is empty, which is how _initatexit_app_domain leaves it.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitend_app_domain;

  /// <summary>
  /// Raw GCHandle value for the lock, or null; GetLockHandle turns it back into a GCHandle, and
  /// SetLockObject clears it before ayv is called with the new object.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void* lockHandle;

  /// <summary>
  /// Count of outstanding lock references. AddLockReference resets it to 0 when it creates a fresh
  /// lock object, and DecrementLockReference calls ayx when the count falls to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int lockReferenceCount;

  /// <summary>
  /// Win32 DecodePointer reverses EncodePointer; _atexit_helper uses it to recover the real begin
  /// and end addresses of an exit list before reading or growing it.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer"), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SecurityCritical, SuppressUnmanagedCodeSecurity]
  public unsafe static extern void* DecodePointer(void* Ptr);

  [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SecurityCritical]
  public unsafe static extern void* _encoded_null();

  /// <summary>
  /// Win32 EncodePointer; every pointer written to the exit-list begin and end fields goes through
  /// it, so those fields never hold a plain address.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer"), SuppressUnmanagedCodeSecurity, SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  public unsafe static extern void* EncodePointer(void* Ptr);

  /// <summary>
  /// ThisCall declarations take the native object as their first argument thisRef, which that
  /// convention passes as the implicit object pointer of the native member function.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe pit.Tracer.CTracerSEH* ConstructTracerSeh(pit.Tracer.CTracerSEH* thisRef, pit.Tracer.CCategory* category, pit.TraceTool.TraceLevel_t traceLevel);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe char* GetSimpleStringText(ATL.ak* thisRef);

  /// <summary>
  /// U1 marshalling reads the native bool return as a single byte, and any nonzero byte maps to
  /// true.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool IsSimpleStringEmpty(ATL.ak* thisRef);

  /// <summary>
  /// ConstructString has three overloads: empty, copy from another ATL.ag, and from a character
  /// pointer. ConstructElement and ConstructListElement use the copy form.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* ConstructString(ATL.ag* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* ConstructString(ATL.ag* thisRef, ATL.ag* source);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* ConstructString(ATL.ag* thisRef, char* psz);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyString(ATL.ag* thisRef);

  /// <summary>
  /// AssignString works on a string that already exists; the calendar and Excel setters below call
  /// it with addresses computed from fixed byte offsets inside the owning object.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* AssignString(ATL.ag* thisRef, ATL.ag* source);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* AssignString(ATL.ag* thisRef, char* psz);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ak* ConstructSimpleString(ATL.ak* thisRef, ATL.IAtlStringMgr* stringManager);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroySimpleString(ATL.ak* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* @new(uint cb);

  /// <summary>
  /// Win32 LocalFree returns null when it succeeds and returns the same handle when it fails.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* LocalFree(void* hMem);

  /// <summary>
  /// Declarations that carry only MethodImplOptions.Unmanaged and PreserveSig have no DllImport:
  /// their bodies are unmanaged code inside this module, and PreserveSig passes the native return
  /// value through unchanged.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variable* CopyVariable(CSolroFen_Variable* thisRef, CSolroFen_Variable* other);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyVariable(CSolroFen_Variable* thisRef);

  /// <summary>
  /// __CxxQueryExceptionSize, __CxxDetectRethrow, __CxxRegisterExceptionObject,
  /// __CxxUnregisterExceptionObject and __CxxExceptionFilter are helpers of the C++ runtime's
  /// exception handling.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern int __CxxQueryExceptionSize();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxDetectRethrow(void* pExcept);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* criticalSection);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_CachedIniFileImpl* ConstructCachedIniFileImpl(CSolroFen_CachedIniFileImpl* thisRef, char* fileName, uint flags, char* section);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GetCommandLineOption(CSolroFen_CommandLineInfoEx* thisRef, char* option, ATL.ag* value);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFenSession_Session* GetCurrentSession();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFenSession_Session* ConstructSession(CSolroFenSession_Session* thisRef, int bFire);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroySession(CSolroFenSession_Session* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_SysModel* GetSessionSysModel(CSolroFenSession_Session* thisRef);

  /// <summary>
  /// _CxxThrowException raises a native C++ exception from an exception object and its throw
  /// descriptor, and does not return normally.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

  /// <summary>
  /// AtlThrowImpl sends every HRESULT except its one special value here, passing the value through
  /// unchanged.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern void AfxThrowOleException(int sc);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyObjectUserGroup(CSolroFen_ObjectUserGroup* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern void _com_issue_error(int hr);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __CxxUnregisterExceptionObject(void* param0, int param1);

  /// <summary>
  /// Single-argument delete frees native memory; FreeObject, DeleteHeldPointer and DeallocateNode
  /// all go through it. The two-argument managed overload further down is a different method with
  /// an empty body.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* pointer);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroySessionManager(CSolroFenSession_Manager* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxExceptionFilter(void* ExceptionPointers, void* pType, int param2, void* param3);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DeleteArray(void* pointer);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_AttributeDescriptorBase* CopyAttributeDescriptorBase(CSolroFen_AttributeDescriptorBase* thisRef, CSolroFen_AttributeDescriptorBase* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyAttributeDescriptorBase(CSolroFen_AttributeDescriptorBase* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_AttributeDescriptorBase* AssignAttributeDescriptorBase(CSolroFen_AttributeDescriptorBase* thisRef, CSolroFen_AttributeDescriptorBase* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDesignModeInfo(CSolroFen_DesignModeInfo* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyStartupEventHandler(CSolroFen_StartupEventHandler* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_MultiExportModeSwitch* ConstructMultiExportModeSwitch(CSolroFen_MultiExportModeSwitch* thisRef, int localDisabled);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CPitXml_Object* ConstructXmlObject(CPitXml_Object* thisRef, CPitXml_Object* other);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CPitXml_Object* ConstructXmlObject(CPitXml_Object* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyXmlObject(CPitXml_Object* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CPitXml_Object* AssignXmlObject(CPitXml_Object* thisRef, CPitXml_Object* right);

  /// <summary>
  /// GetGenericCategory and GetSystemCategory supply the error-category pointers that the numbered
  /// InitGenericCategory, InitErrnoCategory and InitSystemCategory methods cache in static fields.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe boost.system.error_category* GetGenericCategory();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe boost.system.error_category* GetSystemCategory();

  /// <summary>
  /// WriteTrace takes an explicit length nLen for the byte text szLogText, while WriteTraceText
  /// takes a wide character pointer with no length.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void WriteTrace(pit.Tracer.CTracerBase* thisRef, pit.Tracer.TraceType_t traceType, sbyte* szLogText, int nLen);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyTracerBase(pit.Tracer.CTracerBase* thisRef);

  /// <summary>
  /// OLE Automation SystemTimeToVariantTime converts a _SYSTEMTIME into a double date value,
  /// returning nonzero on success and 0 on failure.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SystemTimeToVariantTime(_SYSTEMTIME* lpSystemTime, double* pvtime);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern void AfxThrowMemoryException();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroySingleUserSession(CSolroFenSession_SingleUserSession* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDesignModeBaseMetaDescriptor(CSolroFen_DesignModeBaseMetaDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_VariantArray* ConstructVariantArray(CSolroFen_VariantArray* thisRef, int dimSize);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyUser(CSolroFen_User* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_EntityId* CopyEntityId(CSolroFen_EntityId* thisRef, CSolroFen_EntityId* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyEntityId(CSolroFen_EntityId* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_EntityId* AssignEntityId(CSolroFen_EntityId* thisRef, CSolroFen_EntityId* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern void RunNativeHandler();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetSysModelText(CSolroFen_SysModel* thisRef, ATL.ag* s);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxRegisterExceptionObject(void* value, void* registration);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_MandantList* ConstructMandantList(CSolroFen_MandantList* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Localizer* ConstructLocalizer(CSolroFen_Localizer* thisRef, int lcidLocale, char* context);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_CachedIniFile* ConstructCachedIniFile(CSolroFen_CachedIniFile* thisRef, char* fileName, uint flags, char* section);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyCachedIniFile(CSolroFen_CachedIniFile* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_PrivilegeSet* CopyPrivilegeSet(CSolroFen_PrivilegeSet* thisRef, CSolroFen_PrivilegeSet* other);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyPrivilegeSet(CSolroFen_PrivilegeSet* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_PrivilegeSet* AssignPrivilegeSet(CSolroFen_PrivilegeSet* thisRef, CSolroFen_PrivilegeSet* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* ConstructVariant(CSolroFen_Variant* thisRef, CSolroFen_Variant* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyVariant(CSolroFen_Variant* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* AssignVariant(CSolroFen_Variant* thisRef, CSolroFen_Variant* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyObjectUser(CSolroFen_ObjectUser* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyAggregationAttributeDescriptor(CSolroFen_AggregationAttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ExportUnlimiter* ConstructExportUnlimiter(CSolroFen_ExportUnlimiter* thisRef, int enable);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyAggregationEntityDescriptor(CSolroFen_AggregationEntityDescriptor* thisRef);

  /// <summary>
  /// CRT _localtime64_s fills ptm from a 64-bit time value and returns 0 on success or an errno
  /// value on failure.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int _localtime64_s(tm* ptm, long* psrctime);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

  /// <summary>
  /// VariantTimeToSystemTime is the reverse of SystemTimeToVariantTime and also returns 0 when the
  /// conversion fails.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int VariantTimeToSystemTime(double vtime, _SYSTEMTIME* lpSystemTime);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ExceptionContextInfo* CopyExceptionContextInfo(CSolroFen_ExceptionContextInfo* thisRef, CSolroFen_ExceptionContextInfo* other);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExceptionContextInfo(CSolroFen_ExceptionContextInfo* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyVariablesList(CSolroFen_VariablesList* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDebugInfo(CSolroFen_DebugInfo* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* NewArray(uint cb);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyObjectPrivilege(CSolroFen_ObjectPrivilege* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_UserPolicy* ConstructUserPolicy(CSolroFen_UserPolicy* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyUserPolicy(CSolroFen_UserPolicy* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeAnsiBuffer(sbyte* p);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.exception* ConstructException(std.exception* thisRef, std.exception* right);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.exception* ConstructException(std.exception* thisRef, sbyte** message);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyException(std.exception* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.bad_cast* CopyBadCast(std.bad_cast* thisRef, std.bad_cast* right);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyBadCast(std.bad_cast* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroySessionDataHelperBase(CSolroFenSession_SessionDataHelperBase* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_SharedCachedIniFile* ConstructSharedCachedIniFile(CSolroFen_SharedCachedIniFile* thisRef, char* fileName, uint flags, char* section);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* TransformString(ATL.ag* result);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFenSession_Session* GetActiveSession();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_FileSystem* GetSessionFileSystem(CSolroFenSession_Session* session);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetFileSystemPath(CSolroFen_FileSystem* thisRef, ATL.ag* PathValue, CSolroFen_FileSystem.Area AreaToUse, CSolroFen_FileSystem.Section SectionToUse, char* SubSectionOne, CSolroFen_FileSystem.AccessMode Operation);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetFileSystemDirectory(CSolroFen_FileSystem* thisRef, ATL.ag* PathValue, CSolroFen_FileSystem.Area AreaToUse, CSolroFen_FileSystem.Section SectionToUse, char* SubSectionOne, CSolroFen_FileSystem.AccessMode Operation);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSyncObject* ConstructSyncObject(CSyncObject* thisRef, char* name);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroySyncObject(CSyncObject* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Exception* ConstructPitException(CSolroFen_Exception* thisRef, int ErrorState, ATL.ag* csParameter, CSolroFen_Base* MyObject, CSolroFen_Base* OperatedObjectOne, CSolroFen_Base* OperatedObjectTwo, int nLineNumber);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyPitException(CSolroFen_Exception* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFenSession_Command* ConstructCommand(CSolroFenSession_Command* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyCommand(CSolroFenSession_Command* thisRef);

  /// <summary>
  /// Win32 GetLastError. The SetLastError = true on these declarations keeps each native call's
  /// error value available to managed callers through Marshal.GetLastWin32Error.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern uint GetLastError();

  /// <summary>
  /// ConstructSingleLock takes bInitialLock as an int flag; DestroySingleLock below releases the
  /// same object by calling UnlockSingleLock.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSingleLock* ConstructSingleLock(CSingleLock* thisRef, CSyncObject* pObject, int bInitialLock);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int UnlockSingleLock(CSingleLock* thisRef);

  /// <summary>
  /// Win32 InitializeCriticalSectionAndSpinCount returns nonzero on success; a section set up this
  /// way is released with DeleteCriticalSection.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* criticalSection, uint dwSpinCount);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern void RunNativeCleanup();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void WriteTraceText(pit.Tracer.CTracerBase* thisRef, char* szLogText);

  /// <summary>
  /// CRT _time64 returns the current time as seconds in a 64-bit value, and also stores it through
  /// timer when timer is non-null.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long _time64(long* timer);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyLanguageDescriptor(CSolroFen_LanguageDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyCultureDescriptor(CSolroFen_CultureDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyMailRecipient(CSolroFen_MailRecipient* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDateTimeFormatDictionary(CSolroFen_DateTimeFormatDictionary* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ConvertMailText(CSolroFen_MailMessage* thisRef, std.eo* source, std.eo* buffer);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* EncodeMailBody(CSolroFen_MailMessage* thisRef, ATL.ag* sBodyText, CHARSET Charset);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* EncodeMailHtmlBody(CSolroFen_MailMessage* thisRef, ATL.ag* sBodyText, CHARSET Charset);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetMailText(CSolroFen_MailMessage* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* EncodeMailFileName(CSolroFen_MailMessage* thisRef, ATL.ag* FileName, CHARSET Charset);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyLanguageDictionary(CSolroFen_LanguageDictionary* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyCountryDescriptor(CSolroFen_CountryDescriptor* thisRef);

  /// <summary>
  /// RPC UuidCreate fills Uuid and returns a status code; FromGUID below turns such a _GUID into a
  /// managed Guid.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int UuidCreate(_GUID* Uuid);

  /// <summary>
  /// StringFromGUID2 writes the braced text form into lpsz, whose size cchMax is counted in
  /// characters. It returns the character count including the terminator, or 0 when the buffer is
  /// too small.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int StringFromGUID2(_GUID* rguid, char* lpsz, int cchMax);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyLocale(CSolroFen_Locale* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* ConcatString(ATL.ag* result, char* p);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_DateTime* ConstructDateTime(CSolroFen_DateTime* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* AppendString(ATL.ag* thisRef, ATL.ak* right);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* AppendString(ATL.ag* thisRef, char* psz);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* NormalizeString(ATL.ag* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetExceptionText(CSolroFen_Exception* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_UIOperations* GetUIOperations();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DeleteMfcException(CException* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetFileSystemSubPath(CSolroFen_FileSystem* thisRef, ATL.ag* PathValue, CSolroFen_FileSystem.Area FirstAreaToUse, CSolroFen_FileSystem.Section FirstSectionToUse, char* SubSectionOne, char* SubSectionTwo, CSolroFen_FileSystem.AccessMode Operation);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void CombineFileSystemPath(CSolroFen_FileSystem* thisRef, ATL.ag* PathValue, ATL.ag* FirstSectionValue, ATL.ag* SecondSectionValue, ATL.ag* ThirdSectionValue);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int StringToInt(ATL.ag* text);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetCategorySettings(CSolroFen_SettingCategoryDescriptor* thisRef, std.fj* result, std.fj* source);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetCategorySettingGroups(CSolroFen_SettingCategoryDescriptor* thisRef, std.fk* result, std.fk* source);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool IsCategoryVisible(CSolroFen_SettingCategoryDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool IsCategoryEditable(CSolroFen_SettingCategoryDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetCategoryName(CSolroFen_SettingCategoryDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool IsSettingVisible(CSolroFen_SettingDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetExcelCells(CSolroFen_ExcelCellList* thisRef, std.fp* result, std.fp* source);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDebuggerProgressReactor(CSolroFen_DebuggerProgressReactor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_PrivilegeBase* CopyPrivilegeBase(CSolroFen_PrivilegeBase* thisRef, CSolroFen_PrivilegeBase* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDesignModeComplexAttributeDescriptor(CSolroFen_DesignModeComplexAttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyBaseFilter(CSolroFen_BaseFilter* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_NamedStringArray* CopyNamedStringArray(CSolroFen_NamedStringArray* thisRef, CSolroFen_NamedStringArray* other);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyNamedStringArray(CSolroFen_NamedStringArray* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExchangeObject(CSolroFenExchange_Object* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDesignModeAttributeDescriptor(CSolroFen_DesignModeAttributeDescriptor* thisRef);

  /// <summary>
  /// AfxGetModuleState returns the MFC module state; AfxGetApp and ConstructWaitCursor both read
  /// the pointer stored 4 bytes into it.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ComplexAttributeDescriptor* GetComplexAttributeDescriptor(CSolroFenExchange_AttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetExchangeAttributeName(CSolroFenExchange_AttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GetExchangeAttributeLength(CSolroFenExchange_AttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetExchangeAttributeFormat(CSolroFenExchange_AttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GetExchangeAttributePosition(CSolroFenExchange_AttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ProgressReactor* CreateProgressReactor(int maxLevels);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ProgressReactor* ConstructProgressReactor(CSolroFen_ProgressReactor* thisRef, int maxLevels);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyProgressReactor(CSolroFen_ProgressReactor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFenExchange_ObjectDescriptor* CopyExchangeObjectDescriptor(CSolroFenExchange_ObjectDescriptor* thisRef, CSolroFenExchange_ObjectDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExchangeObjectDescriptor(CSolroFenExchange_ObjectDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFenExchange_ObjectDescriptor* AssignExchangeObjectDescriptor(CSolroFenExchange_ObjectDescriptor* thisRef, CSolroFenExchange_ObjectDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetExchangeObjectAttributeMap(CSolroFenExchange_ObjectDescriptor* thisRef, std.fv* result, std.fv* source);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetExchangeObjectAttributes(CSolroFenExchange_ObjectDescriptor* thisRef, std.fs* result);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetEntityDescriptorPath(CSolroFen_EntityDescriptor* thisRef, ATL.ag* PathValue);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_EntityDescriptor* ConstructEntityDescriptor(CSolroFen_EntityDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void TraceEntityDescriptor(CSolroFen_EntityDescriptor* thisRef, pit.Tracer.CElementStruct* element);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_EntityDescriptor* CopyEntityDescriptor(CSolroFen_EntityDescriptor* thisRef, CSolroFen_EntityDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyEntityDescriptor(CSolroFen_EntityDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_XMLDOMElement* CopyXmlDomElement(CSolroFen_XMLDOMElement* thisRef, CSolroFen_XMLDOMElement* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyXmlDomElement(CSolroFen_XMLDOMElement* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_XMLDOMElement* AssignXmlDomElement(CSolroFen_XMLDOMElement* thisRef, CSolroFen_XMLDOMElement* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_StringCompareMode* ConstructStringCompareMode(CSolroFen_StringCompareMode* thisRef, CSolroFen_StringCompareMode.StringCompareMode mode);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExchangeObjectList(CSolroFenExchange_ObjectList* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ExchangeManager* ConstructExchangeManager(CSolroFen_ExchangeManager* thisRef, CSolroFen_EntityDescriptor* pEntDesc);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExchangeManager(CSolroFen_ExchangeManager* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ReleaseReferenced(CSolroFen_Referenced* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* ConvertExchangeValue(CSolroFen_Variant* result, CSolroFen_Variant* value, CSolroFenExchange_AttributeDescriptor* pAttrDesc, int nLimitLength, CSolroFen_Entity* pEntityParent);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExcelFile(CSolroFen_ExcelFile* thisRef);

  /// <summary>
  /// Maps one enumeration value to another, with no object argument.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern CSolroFen_AttributeDescriptor.Semantic GetSemanticForDataType(SolroFen_DataType dataType);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_AttributeDescriptor* CopyAttributeDescriptor(CSolroFen_AttributeDescriptor* thisRef, CSolroFen_AttributeDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyAttributeDescriptor(CSolroFen_AttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_AttributeDescriptor* AssignAttributeDescriptor(CSolroFen_AttributeDescriptor* thisRef, CSolroFen_AttributeDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* FormatAttributeValue(CSolroFen_AttributeDescriptor* thisRef, ATL.ag* val);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_SqlStatement* CopySqlStatement(CSolroFen_SqlStatement* thisRef, CSolroFen_SqlStatement* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroySqlStatement(CSolroFen_SqlStatement* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_SqlStatement* AssignSqlStatement(CSolroFen_SqlStatement* thisRef, CSolroFen_SqlStatement* right);

  /// <summary>
  /// MFC AfxMessageBox shows a message box and returns the identifier of the button that closed it.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int AfxMessageBox(char* pszText, uint nType, uint nIDHelp);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Decimal* ConstructDecimal(CSolroFen_Decimal* thisRef, CSolroFen_Decimal* new_value);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDecimal(CSolroFen_Decimal* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* FormatDecimal(CSolroFen_Decimal* thisRef, ATL.ag* s, int nameService);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* ConstructVariant(CSolroFen_Variant* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* AssignVariant(CSolroFen_Variant* thisRef, ATL.ag* s);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int VariantToInt(CSolroFen_Variant* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Decimal* VariantToDecimal(CSolroFen_Variant* thisRef, CSolroFen_Decimal* result);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe char* VariantToText(CSolroFen_Variant* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe SolroFen_DataType GetVariantDataType(CSolroFen_Variant* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int IsVariantEmpty(CSolroFen_Variant* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int IsVariantNull(CSolroFen_Variant* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_PRLogEntry* CopyPrLogEntry(CSolroFen_PRLogEntry* thisRef, CSolroFen_PRLogEntry* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyPrLogEntry(CSolroFen_PRLogEntry* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyImportCache(CSolroFen_ImportCache* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_MetadataFlags* CopyMetadataFlags(CSolroFen_MetadataFlags* thisRef, CSolroFen_MetadataFlags* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyMetadataFlags(CSolroFen_MetadataFlags* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_MetadataFlags* AssignMetadataFlags(CSolroFen_MetadataFlags* thisRef, CSolroFen_MetadataFlags* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int FileSystemEntryExists(CSolroFen_FileSystem* thisRef, char* name);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ExchangeManagerText* ConstructExchangeManagerText(CSolroFen_ExchangeManagerText* thisRef, CSolroFen_EntityDescriptor* pEntDesc);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExchangeManagerText(CSolroFen_ExchangeManagerText* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDesignModeEntityDescriptor(CSolroFen_DesignModeEntityDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_EntityDescriptorBase* CopyEntityDescriptorBase(CSolroFen_EntityDescriptorBase* thisRef, CSolroFen_EntityDescriptorBase* other);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void InsertEntity(CSolroFen_EntityList* thisRef, CSolroFen_Entity* pEntity, CSolroFen_Entity* insert_after);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyEntityList(CSolroFen_EntityList* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetEntities(CSolroFen_EntityList* thisRef, fw* result, fw* source);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetEntityIds(CSolroFen_EntityList* thisRef, std.fs* result);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyXmlDomDocument(CSolroFen_XMLDOMDocument* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyComplexAttributeDescriptor(CSolroFen_ComplexAttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_AttributeDescriptor* GetBaseAttributeDescriptor(CSolroFen_ComplexAttributeDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ComplexAttributeDescriptor* CopyComplexAttributeDescriptor(CSolroFen_ComplexAttributeDescriptor* thisRef, CSolroFen_ComplexAttributeDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ComplexAttributeDescriptor* AssignComplexAttributeDescriptor(CSolroFen_ComplexAttributeDescriptor* thisRef, CSolroFen_ComplexAttributeDescriptor* right);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void BeginWaitCursor(CCmdTarget* thisRef);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void EndWaitCursor(CCmdTarget* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyTextFormatDescriptor(CSolroFenExchange_TextFormatDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFenExchange_TextFormatDescriptor* CopyTextFormatDescriptor(CSolroFenExchange_TextFormatDescriptor* thisRef, CSolroFenExchange_TextFormatDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_InfoTextDescriptor* CopyInfoTextDescriptor(CSolroFen_InfoTextDescriptor* thisRef, CSolroFen_InfoTextDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ImportCacheKeyDescriptor* CopyImportCacheKeyDescriptor(CSolroFen_ImportCacheKeyDescriptor* thisRef, CSolroFen_ImportCacheKeyDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyImportCacheKeyDescriptor(CSolroFen_ImportCacheKeyDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_ImportCacheKeyDescriptor* AssignImportCacheKeyDescriptor(CSolroFen_ImportCacheKeyDescriptor* thisRef, CSolroFen_ImportCacheKeyDescriptor* right);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyEntity(CSolroFen_Entity* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GetEntityState(CSolroFen_Entity* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GetEntityAttribute(CSolroFen_Entity* thisRef, CSolroFen_ComplexAttributeDescriptor* desc, CSolroFen_Variant* vValue, CSolroFen_GetAttributeFlags flags);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExchangeManagerExcel(CSolroFen_ExchangeManagerExcel* thisRef);

  /// <summary>
  /// NotificationToString is overloaded on two enum types, so the static type of the argument
  /// selects which native overload runs.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe char* NotificationToString(CSolroFen_Notification.Result result);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe char* NotificationToString(CSolroFen_Notification.Event notificationEvent);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyExchangeAttribute(CSolroFenExchange_Attribute* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_SettingService* GetSettingService();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* GetSettingValue(CSolroFen_SettingService* thisRef, CSolroFen_Variant* result, CSolroFen_SettingDescriptor* setting);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SetSettingValue(CSolroFen_SettingService* thisRef, CSolroFen_SettingDescriptor* setting, CSolroFen_Variant* v);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Decimal* ConstructDecimal(CSolroFen_Decimal* thisRef, double new_value);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double DecimalToDouble(CSolroFen_Decimal* thisRef, CSolroFen_Floating.e_RoundingMode roundingMode);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* ConstructVariant(CSolroFen_Variant* thisRef, ATL.ag* s);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* ConstructVariant(CSolroFen_Variant* thisRef, CSolroFen_Decimal* value);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Variant* ConstructVariant(CSolroFen_Variant* thisRef, int iVal);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* FormatVariant(CSolroFen_Variant* thisRef, ATL.ag* s);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetSettingName(CSolroFen_SettingDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetSettingCaption(CSolroFen_SettingDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.ag* GetSettingDescription(CSolroFen_SettingDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_Setting.DataType GetSettingDataType(CSolroFen_SettingDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_SettingGroup* GetSettingGroup(CSolroFen_SettingDescriptor* thisRef);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool IsSettingReadOnly(CSolroFen_SettingDescriptor* thisRef);

  /// <summary>
  /// ShowSettingsDialog passes the pointer returned here straight to the managed settings form.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CSolroFen_SettingCategoryDescriptor* GetRootSettingCategory();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* _getFiberPtrId();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern void _amsg_exit(int unnamed_param1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  internal static extern void __security_init_cookie();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern void Sleep(uint dwMilliseconds);

  /// <summary>
  /// CRT _cexit runs exit-time cleanup without ending the process; UninitializeDefaultDomain calls
  /// it only while aot is set.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern void _cexit();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

  /// <summary>
  /// Standard C++ terminate ends the program when exception handling cannot continue.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();

  /// <summary>
  /// Two-pointer overload with an empty body: the ConstructElement methods call it on their failure
  /// path, so a failed construction never frees the destination memory.
  /// </summary>
  internal static unsafe void delete(void* e, void* p)
  {
  }

  /// <summary>
  /// Turns an HRESULT into a thrown MFC exception, choosing between a memory exception and an OLE
  /// exception by comparing against one fixed value.
  /// </summary>
  internal static void AtlThrowImpl(int hr)
  {
    // Only this exact value goes to AfxThrowMemoryException. That call takes no code, so the
    // HRESULT itself is not passed on.
    if (hr == -2147024882)
    {
      AfxThrowMemoryException();
    }
    // Any other value, for example -2147467259, becomes the code of the OLE exception unchanged.
    AfxThrowOleException(hr);
  }

  /// <summary>
  /// Managed wrapper that frees p through the single-argument native delete.
  /// </summary>
  internal static unsafe void FreeObject(void* p)
  {
    delete(p);
  }

  /// <summary>
  /// Passes the address of apm to _atexit_m as an unmanaged delegate*&lt;void&gt; function pointer.
  /// </summary>
  internal static unsafe void RegisterExitHandler()
  {
    _atexit_m((delegate*<void>)(&apm));
  }

  /// <summary>
  /// The cast relies on the std.exception part of a runtime_error starting at the same address, so
  /// DestroyException runs on the object itself.
  /// </summary>
  internal static unsafe void DestroyRuntimeError(std.runtime_error* e)
  {
    DestroyException((std.exception*)e);
  }

  /// <summary>
  /// Same cast pattern as DestroyRuntimeError: the bad_weak_ptr is destroyed through its
  /// std.exception part at the same address.
  /// </summary>
  internal static unsafe void DestroyBadWeakPtr(std.tr1.bad_weak_ptr* e)
  {
    DestroyException((std.exception*)e);
  }

  /// <summary>
  /// Caches the generic category in id. Every numbered Init method in this family stores one
  /// category pointer in its own static field the same way.
  /// </summary>
  internal static unsafe void InitGenericCategory1()
  {
    id = GetGenericCategory();
  }

  /// <summary>
  /// The Errno variants also call GetGenericCategory; none of them asks for a separate category.
  /// </summary>
  internal static unsafe void InitErrnoCategory1()
  {
    nk = GetGenericCategory();
  }

  /// <summary>
  /// The System variants are the only ones that call GetSystemCategory.
  /// </summary>
  internal static unsafe void InitSystemCategory1()
  {
    ku = GetSystemCategory();
  }

  /// <summary>
  /// Clamps an int severity before it is cast to EVENTTYPE, then passes it to aqc. For example
  /// nType 20 becomes 16, nType -3 becomes 0, and nType 4 stays 4.
  /// </summary>
  internal static unsafe int ReportEvent(CSolroFen_ApplicationEventLog* e, ATL.ag* csText, int nType)
  {
    int eventType;
    // Values below 16 stay in the first branch, where only non-positive values are changed.
    if (nType < 16)
    {
      // Zero and negative values collapse to 0; 1 through 15 pass through unchanged.
      eventType = nType <= 0 ? 0 : nType;
    }
    else
    {
      // Anything 16 or above is capped at 16.
      eventType = 16;
    }
    // The clamped number is cast straight to the enum, so a middle value such as 3 is passed as
    // is.
    return aqc(e, csText, (CSolroFen_ApplicationEventLog.EVENTTYPE)eventType);
  }

  /// <summary>
  /// Shortcut that always reports at EVENTTYPE.Information.
  /// </summary>
  internal static unsafe int ReportEvent(CSolroFen_ApplicationEventLog* e, ATL.ag* csText)
  {
    return aqc(e, csText, CSolroFen_ApplicationEventLog.EVENTTYPE.Information);
  }

  internal static unsafe void InitGenericCategory2()
  {
    ss = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory2()
  {
    ta = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory2()
  {
    sv = GetSystemCategory();
  }

  /// <summary>
  /// Copying carries no state here: the method returns e without reading p.
  /// </summary>
  internal static unsafe CSolroFen_AssemblyLoader* CopyAssemblyLoader(CSolroFen_AssemblyLoader* e, CSolroFen_AssemblyLoader* p)
  {
    return e;
  }

  /// <summary>
  /// Frees the GCHandle whose raw value AllocateHandle stored in the first 4 bytes at e, then
  /// zeroes that slot. The slot must hold a live handle, because freeing a zeroed or already freed
  /// value throws.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeHandle(ef* e)
  {
    // Only 4 bytes are read, matching the slot AllocateHandle wrote. This layout therefore assumes
    // 4-byte pointers.
    IntPtr handlePointer = new IntPtr(*(int*)e);
    GCHandle handle = (GCHandle)handlePointer;
    // Free releases the handle in the runtime table, and zeroing the slot keeps a stale value from
    // being read later.
    handle.Free();
    *(int*)e = 0;
  }

  /// <summary>
  /// Reads the handle's Target as a string. A null target gives null, and a target of another type
  /// makes the cast throw InvalidCastException.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe string GetHandleString(ef* e)
  {
    IntPtr handlePointer = new IntPtr(*(int*)e);
    GCHandle handle = (GCHandle)handlePointer;
    return (string)handle.Target;
  }

  /// <summary>
  /// Same slot layout as the string helpers, but the target is an Assembly. GCHandle is a struct,
  /// yet setting Target writes through to the runtime handle, so the change persists after the
  /// local copy goes away.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe eg* SetHandleAssembly(eg* e, Assembly value)
  {
    IntPtr handlePointer = new IntPtr(*(int*)e);
    GCHandle handle = (GCHandle)handlePointer;
    handle.Target = value;
    return e;
  }

  /// <summary>
  /// Returns the Assembly set by SetHandleAssembly, or null if none was set; a non-Assembly target
  /// makes the cast throw.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe Assembly GetHandleAssembly(eg* e)
  {
    IntPtr handlePointer = new IntPtr(*(int*)e);
    GCHandle handle = (GCHandle)handlePointer;
    return (Assembly)handle.Target;
  }

  internal static unsafe void InitGenericCategory3()
  {
    tl = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory3()
  {
    uh = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory3()
  {
    tw = GetSystemCategory();
  }

  /// <summary>
  /// Destruction here consists only of unlocking: UnlockSingleLock is called and its result is
  /// discarded.
  /// </summary>
  internal static unsafe void DestroySingleLock(CSingleLock* e)
  {
    UnlockSingleLock(e);
  }

  internal static unsafe void InitGenericCategory4()
  {
    vv = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory4()
  {
    wb = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory4()
  {
    vy = GetSystemCategory();
  }

  /// <summary>
  /// The status object is destroyed as an ATL.ag string at the same address; GetFtpResponseStatus
  /// shows it is embedded at offset 24 of the FTP client.
  /// </summary>
  internal static unsafe void DestroyFtpResponseStatus(CSolroFen_FtpResponseStatus* e)
  {
    DestroyString((ATL.ag*)e);
  }

  /// <summary>
  /// Certificate callback that accepts the server only when SslPolicyErrors is None. A name
  /// mismatch, a chain error or a missing certificate each make it return false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
  {
    return policyErrors == SslPolicyErrors.None;
  }

  /// <summary>
  /// Writes the passive-mode flag as a full int at byte offset 16 of the client; GetFtpPassiveMode
  /// reads the same slot, so any int value comes back unchanged.
  /// </summary>
  internal static unsafe void SetFtpPassiveMode(CSolroFen_FtpClient* e, int bSet)
  {
    *(int*)((byte*)e + 16) = bSet;
  }

  /// <summary>
  /// Stores the SSL flag as a single byte at offset 20, normalising any nonzero bSet to 1;
  /// GetFtpUseSsl reads the byte back as a bool.
  /// </summary>
  internal static unsafe void SetFtpUseSsl(CSolroFen_FtpClient* e, int bSet)
  {
    byte value;
    // For example bSet 7 stores 1 and bSet 0 stores 0.
    if (bSet == 0)
    {
      value = 0;
    }
    else
    {
      value = 1;
    }
    *(byte*)((byte*)e + 20) = value;
  }

  /// <summary>
  /// The port is stored as a signed int at offset 4 and returned reinterpreted as uint, so a stored
  /// -1 would read back as 4294967295.
  /// </summary>
  internal static unsafe uint GetFtpPort(CSolroFen_FtpClient* e)
  {
    return (uint)(*(int*)((byte*)e + 4));
  }

  /// <summary>
  /// Returns the raw int at offset 16 exactly as SetFtpPassiveMode wrote it.
  /// </summary>
  internal static unsafe int GetFtpPassiveMode(CSolroFen_FtpClient* e)
  {
    return *(int*)((byte*)e + 16);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool GetFtpUseSsl(CSolroFen_FtpClient* e)
  {
    // Any nonzero byte at offset 20 reads as true.
    return *(byte*)((byte*)e + 20) != 0;
  }

  /// <summary>
  /// Returns the address of the status object embedded at offset 24 rather than a copy, so it is
  /// only valid as long as the client is.
  /// </summary>
  internal static unsafe CSolroFen_FtpResponseStatus* GetFtpResponseStatus(CSolroFen_FtpClient* e)
  {
    return (CSolroFen_FtpResponseStatus*)((byte*)e + 24);
  }

  internal static unsafe void InitGenericCategory5()
  {
    wo = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory5()
  {
    xo = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory5()
  {
    xa = GetSystemCategory();
  }

  /// <summary>
  /// The calendar setters assign into strings embedded in the CSolroFen_VCalendar object at 4-byte
  /// steps: summary at 48, location 52, description 56, category 60, organizer 64 and uid 68.
  /// </summary>
  internal static unsafe void SetCalendarSummary(CSolroFen_VCalendar* e, ATL.ag* val)
  {
    AssignString((ATL.ag*)((byte*)e + 48), val);
  }

  internal static unsafe void SetCalendarLocation(CSolroFen_VCalendar* e, ATL.ag* val)
  {
    AssignString((ATL.ag*)((byte*)e + 52), val);
  }

  internal static unsafe void SetCalendarDescription(CSolroFen_VCalendar* e, ATL.ag* val)
  {
    AssignString((ATL.ag*)((byte*)e + 56), val);
  }

  internal static unsafe void SetCalendarOrganizer(CSolroFen_VCalendar* e, ATL.ag* val)
  {
    AssignString((ATL.ag*)((byte*)e + 64), val);
  }

  /// <summary>
  /// Category sits at offset 60, between description and organizer, even though this setter follows
  /// the organizer one.
  /// </summary>
  internal static unsafe void SetCalendarCategory(CSolroFen_VCalendar* e, ATL.ag* val)
  {
    AssignString((ATL.ag*)((byte*)e + 60), val);
  }

  internal static unsafe void SetCalendarUid(CSolroFen_VCalendar* e, ATL.ag* val)
  {
    AssignString((ATL.ag*)((byte*)e + 68), val);
  }

  /// <summary>
  /// Compares only the first 4 bytes of each iterator, so any two iterators holding the same first
  /// word are treated as equal.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorsDiffer(std.en* e, std.en* _Right)
  {
    return *(int*)e != *(int*)_Right;
  }

  /// <summary>
  /// Frees the pointer held in the first word of e but leaves that word unchanged, so the holder
  /// must not be used to free it a second time.
  /// </summary>
  internal static unsafe void DeleteHeldPointer(std.eu* e)
  {
    delete(*(void**)e);
  }

  /// <summary>
  /// Frees the node through the single-argument delete.
  /// </summary>
  internal static unsafe void DeallocateNode(std.ew* e, std.ev._Node* _Ptr, uint __unnamed001)
  {
    delete((void*)_Ptr);
  }

  /// <summary>
  /// Copy-constructs a string into _Pdest. A null _Pdest skips construction but still counts as
  /// success. If ConstructString throws, constructed stays false and the finally block calls the
  /// empty two-argument delete before the exception moves on.
  /// </summary>
  internal static unsafe void ConstructElement(std.et* _Alval, ATL.ag* _Pdest, ATL.ag* _Src)
  {
    // Set only after construction finishes, so the finally block can tell a throw apart from a
    // normal exit.
    bool constructed = false;
    try
    {
      if (_Pdest != null)
      {
        ConstructString(_Pdest, _Src);
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
      {
        delete((void*)_Pdest, (void*)_Pdest);
      }
    }
  }

  internal static unsafe void InitGenericCategory6()
  {
    yp = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory6()
  {
    yv = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory6()
  {
    ys = GetSystemCategory();
  }

  /// <summary>
  /// Like CopyAssemblyLoader, returns e without reading p.
  /// </summary>
  internal static unsafe CSolroFen_WMI* CopyWmi(CSolroFen_WMI* e, CSolroFen_WMI* p)
  {
    return e;
  }

  /// <summary>
  /// Frees the list node through the single-argument delete.
  /// </summary>
  internal static unsafe void DeallocateNode(std.fc* e, std.fb._Node* _Ptr, uint __unnamed001)
  {
    delete((void*)_Ptr);
  }

  /// <summary>
  /// Same steps as ConstructElement for the same argument types: copy-construct when _Pdest is
  /// non-null, empty cleanup when that throws.
  /// </summary>
  internal static unsafe void ConstructListElement(std.et* _Alval, ATL.ag* _Pdest, ATL.ag* _Src)
  {
    bool constructed = false;
    try
    {
      if (_Pdest != null)
      {
        ConstructString(_Pdest, _Src);
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
      {
        delete((void*)_Pdest, (void*)_Pdest);
      }
    }
  }

  internal static unsafe void InitGenericCategory7()
  {
    zg = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory7()
  {
    zm = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory7()
  {
    zj = GetSystemCategory();
  }

  internal static unsafe void InitGenericCategory8()
  {
    aad = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory8()
  {
    aas = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory8()
  {
    aaj = GetSystemCategory();
  }

  /// <summary>
  /// Replaces the current thread's culture with the culture for lcidLocale. The true argument keeps
  /// user overrides of that culture, and an LCID that names no culture makes the CultureInfo
  /// constructor throw.
  /// </summary>
  internal static void SetCurrentCulture(uint lcidLocale)
  {
    Thread.CurrentThread.CurrentCulture = new CultureInfo((int)lcidLocale, true);
  }

  /// <summary>
  /// Returns the LCID of the current thread's culture as uint, the reverse of SetCurrentCulture.
  /// </summary>
  internal static uint GetCurrentCultureLcid()
  {
    return (uint)Thread.CurrentThread.CurrentCulture.LCID;
  }

  internal static unsafe void InitGenericCategory9()
  {
    abe = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory9()
  {
    abu = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory9()
  {
    abj = GetSystemCategory();
  }

  /// <summary>
  /// Same as the other DeleteHeldPointer overloads: frees the pointer held in the first word and
  /// leaves the word itself as it was.
  /// </summary>
  internal static unsafe void DeleteHeldPointer(std.fl* e)
  {
    delete(*(void**)e);
  }

  /// <summary>
  /// Reads the pointer at byte offset 4 of the module state returned by AfxGetModuleState and
  /// returns it as the CWinApp.
  /// </summary>
  internal static unsafe CWinApp* AfxGetApp()
  {
    return *(CWinApp**)((byte*)AfxGetModuleState() + 4);
  }

  /// <summary>
  /// Starts the wait cursor on the object at offset 4 of the module state, the same pointer
  /// AfxGetApp returns; nothing inside e is written.
  /// </summary>
  internal static unsafe CWaitCursor* ConstructWaitCursor(CWaitCursor* e)
  {
    BeginWaitCursor(*(CCmdTarget**)((byte*)AfxGetModuleState() + 4));
    return e;
  }

  internal static unsafe void InitGenericCategory10()
  {
    adc = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory10()
  {
    agu = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory10()
  {
    afd = GetSystemCategory();
  }

  /// <summary>
  /// Stores nFlags in the first int of e and returns e.
  /// </summary>
  internal static unsafe CSolroFen_GetAttributeFlags* ConstructGetAttributeFlags(CSolroFen_GetAttributeFlags* e, int nFlags)
  {
    *(int*)e = nFlags;
    return e;
  }

  /// <summary>
  /// Stores the CFile pointer in the first word of the object and overwrites any earlier pointer
  /// without freeing it.
  /// </summary>
  internal static unsafe void AttachExcelFile(CSolroFen_Excel2007FileMgd* e, CFile* pFile)
  {
    *(CFile**)e = pFile;
  }

  /// <summary>
  /// Hands back the stored CFile pointer and clears the slot, so a second detach returns null.
  /// </summary>
  internal static unsafe CFile* DetachExcelFile(CSolroFen_Excel2007FileMgd* e)
  {
    CFile* previous = *(CFile**)e;
    *(CFile**)e = null;
    return previous;
  }

  /// <summary>
  /// The file name, template and alternate template strings sit at offsets 4, 8 and 12, after the
  /// CFile pointer at offset 0.
  /// </summary>
  internal static unsafe void SetExcelFileName(CSolroFen_Excel2007FileMgd* e, char* lpszFileName)
  {
    AssignString((ATL.ag*)((byte*)e + 4), lpszFileName);
  }

  internal static unsafe void SetExcelTemplateFileName(CSolroFen_Excel2007FileMgd* e, char* lpszTemplateFileName)
  {
    AssignString((ATL.ag*)((byte*)e + 8), lpszTemplateFileName);
  }

  internal static unsafe void SetExcelAlternateTemplateFileName(CSolroFen_Excel2007FileMgd* e, char* lpszTemplateFileName)
  {
    AssignString((ATL.ag*)((byte*)e + 12), lpszTemplateFileName);
  }

  /// <summary>
  /// Zeroes the first word of the iterator and returns the same pointer.
  /// </summary>
  internal static unsafe std.fu* ResetIterator(std.fu* e)
  {
    *(int*)e = 0;
    return e;
  }

  /// <summary>
  /// Follows the pointer held in the iterator and returns the address 8 bytes into the block it
  /// points to, typed as a slot holding an attribute descriptor pointer.
  /// </summary>
  internal static unsafe CSolroFenExchange_AttributeDescriptor** GetIteratorTarget(std.fu* e)
  {
    return (CSolroFenExchange_AttributeDescriptor**)(*(byte**)e + 8);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorsDiffer(std.fv* e, std.fv* _Right)
  {
    return *(int*)e != *(int*)_Right;
  }

  /// <summary>
  /// A new index iterator has first word 0 and index -1. As a uint that index is 4294967295, which
  /// IndexIteratorsEqual treats like any other position past the end.
  /// </summary>
  internal static unsafe fw* ConstructIndexIterator(fw* e)
  {
    *(int*)e = 0;
    *(int*)((byte*)e + 4) = -1;
    return e;
  }

  /// <summary>
  /// Post-increment: p receives a copy of both words of e, then e's index goes up by 1, so p holds
  /// the old position. For example e at index 2 gives p at 2 and leaves e at 3; index -1 wraps to
  /// 0.
  /// </summary>
  internal static unsafe fw* PostIncrementIndexIterator(fw* e, fw* p, int t)
  {
    *(int*)p = *(int*)e;
    uint index = (uint)(*(int*)((byte*)e + 4));
    *(int*)((byte*)p + 4) = (int)index;
    *(int*)((byte*)e + 4) = (int)index + 1;
    return p;
  }

  /// <summary>
  /// Inequality is the negation of IndexIteratorsEqual; the casts rely on both types sharing the
  /// same two-word layout.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IndexIteratorsDiffer(fw* e, fw* _X)
  {
    return !IndexIteratorsEqual((gc*)e, (gc*)_X);
  }

  internal static unsafe void DeleteHeldPointer(std.gb* e)
  {
    delete(*(void**)e);
  }

  internal static unsafe void DeallocateNode(std.ge* e, std.gd._Node* _Ptr, uint __unnamed001)
  {
    delete((void*)_Ptr);
  }

  /// <summary>
  /// Two index iterators are equal when their positions match after clamping, and any position at
  /// or past the element count collapses to -1. The count is taken only from the vector that e
  /// points to.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IndexIteratorsEqual(gc* e, gc* _X)
  {
    uint count = 0U;
    std.ft* vector = *(std.ft**)e;
    // A null vector leaves count at 0, so every position counts as past the end and all such
    // iterators compare equal.
    if (vector != null)
    {
      // The count is (end - begin) / 4 with the subtraction done first: begin 0x1000 and end
      // 0x100C give 3 elements.
      count = (uint)(*(int*)((byte*)vector + 4) - *(int*)vector >> 2);
    }
    uint position = (uint)(*(int*)((byte*)e + 4));
    int left;
    // With count 3, positions 5 and -1 both become -1 and compare equal, while positions 1 and 2
    // stay different.
    if (position >= count)
    {
      left = -1;
    }
    else
    {
      left = (int)position;
    }
    uint otherPosition = (uint)(*(int*)((byte*)_X + 4));
    uint right;
    if (otherPosition >= count)
    {
      right = uint.MaxValue;
    }
    else
    {
      right = otherPosition;
    }
    // right uses uint.MaxValue, which casts to -1, so both sides share the same past-the-end
    // marker.
    return left == (int)right;
  }

  /// <summary>
  /// Converts a default bidirectional_iterator_tag to forward_iterator_tag and passes it with the
  /// three iterators to awl.
  /// </summary>
  internal static unsafe void InsertRange(std.fs* e, std.fo _Where, std.fo _First, std.fo _Last)
  {
    std.bidirectional_iterator_tag bidirectionalTag = default(std.bidirectional_iterator_tag);
    std.forward_iterator_tag forwardTag = bidirectionalTag;
    awl(e, _Where, _First, _Last, forwardTag);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorsDiffer(std.fo* e, std.fo* _Right)
  {
    return *(int*)e != *(int*)_Right;
  }

  /// <summary>
  /// Pointer-element version: copies one descriptor pointer into *_Pdest. The failure branch runs
  /// only if reading *_Src throws; a null _Pdest skips the copy and still counts as success.
  /// </summary>
  internal static unsafe void ConstructElement(std.fx* _Alval, CSolroFen_ComplexAttributeDescriptor** _Pdest, CSolroFen_ComplexAttributeDescriptor** _Src)
  {
    bool constructed = false;
    try
    {
      if (_Pdest != null)
      {
        *_Pdest = *_Src;
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
      {
        delete((void*)_Pdest, (void*)_Pdest);
      }
    }
  }

  internal static unsafe void InitGenericCategory11()
  {
    akm = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory11()
  {
    aks = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory11()
  {
    akp = GetSystemCategory();
  }

  internal static unsafe void InitGenericCategory12()
  {
    ald = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory12()
  {
    alj = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory12()
  {
    alg = GetSystemCategory();
  }

  internal static unsafe void InitGenericCategory13()
  {
    alu = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory13()
  {
    ama = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory13()
  {
    alx = GetSystemCategory();
  }

  internal static unsafe void InitGenericCategory14()
  {
    aml = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory14()
  {
    amr = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory14()
  {
    amo = GetSystemCategory();
  }

  internal static unsafe void InitGenericCategory15()
  {
    anc = GetGenericCategory();
  }

  internal static unsafe void InitErrnoCategory15()
  {
    anj = GetGenericCategory();
  }

  internal static unsafe void InitSystemCategory15()
  {
    ang = GetSystemCategory();
  }

  /// <summary>
  /// Opens the managed settings form modally for the root setting category. ShowDialog blocks until
  /// the form closes, and the dialog result is discarded.
  /// </summary>
  internal static unsafe void ShowSettingsDialog()
  {
    new Managed.SettingsForm(GetRootSettingCategory()).ShowDialog();
  }

  /// <summary>
  /// Answers from the two recorded reason values alone. With no DllMain reason recorded it returns
  /// true. With one recorded and a vcclrit reason also recorded it returns true. Otherwise it
  /// returns false only for DllMain reason 0 or 1, so reason 2 gives true.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsSafeForManagedCode()
  {
    int inDllMain;
    // uint.MaxValue in __native_dllmain_reason marks that no reason is recorded.
    if (__native_dllmain_reason == uint.MaxValue)
    {
      inDllMain = 0;
    }
    else
    {
      inDllMain = 1;
    }
    if ((byte)inDllMain == 0)
    {
      return true;
    }
    int inVcclrit;
    // The same uint.MaxValue marker applies to __native_vcclrit_reason.
    if (__native_vcclrit_reason == uint.MaxValue)
    {
      inVcclrit = 0;
    }
    else
    {
      inVcclrit = 1;
    }
    if ((byte)inVcclrit != 0)
    {
      return true;
    }
    int safe;
    // Reasons 0 and 1 are the only values that make the result false.
    if (__native_dllmain_reason != 1U && __native_dllmain_reason != 0U)
    {
      safe = 1;
    }
    else
    {
      safe = 0;
    }
    return (byte)safe != 0;
  }

  /// <summary>
  /// Always throws. innerException is the primary failure and nestedException the one raised during
  /// cleanup, which Cleanup passes as null when the thrown object is not an Exception.
  /// </summary>
  internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
  {
    throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
  }

  /// <summary>
  /// Always throws; Initialize passes the message currently held in the LanguageSupport handle.
  /// </summary>
  internal static void ThrowModuleLoadException(string errorMessage)
  {
    throw new b.ModuleLoadException(errorMessage);
  }

  internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
  {
    throw new b.ModuleLoadException(errorMessage, innerException);
  }

  /// <summary>
  /// Adds handler to the module uninitializer's list; InitializeUninitializer registers
  /// DomainUnload this way.
  /// </summary>
  internal static void RegisterModuleUninitializer(EventHandler handler)
  {
    b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
  }

  /// <summary>
  /// Builds a managed Guid field by field: a 32-bit value from bytes 0 to 3, two 16-bit values from
  /// bytes 4 to 7, then bytes 8 to 15 one at a time. The first three fields are read in the
  /// machine's byte order.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe Guid FromGUID(_GUID* guid)
  {
    return new Guid((uint)(*(int*)guid), *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
  }

  [SecuritySafeCritical]
  internal static unsafe int KeepAliveCallback(void* cookie)
  {
    GC.KeepAlive(int.MaxValue);
    return 0;
  }

  /// <summary>
  /// True when axp() holds and aon is false, or when axq() holds, aop is false and the native
  /// startup state is still __uninitialized. UninitializeDefaultDomain clears aon and aop, so after
  /// it runs those two flag checks pass again.
  /// </summary>
  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool NeedsInitialization()
  {
    int needed;
    if ((axp() && !aon) || (axq() && !aop && __native_startup_state == __enative_startup_state.__uninitialized))
    {
      needed = 1;
    }
    else
    {
      needed = 0;
    }
    return (byte)needed != 0;
  }

  /// <summary>
  /// Returns aoo directly.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool NeedsUninitialization()
  {
    return aoo;
  }

  /// <summary>
  /// The Reset methods each put one startup field back to 0, false or NotStarted; none of them
  /// touches aoq, the lock or the exit lists.
  /// </summary>
  internal static void ResetInitialized()
  {
    Initialized = 0;
  }

  internal static void ResetUninitialized()
  {
    Uninitialized = 0;
  }

  internal static void ResetIsDefaultDomain()
  {
    IsDefaultDomain = false;
  }

  internal static void ResetInitializedNative()
  {
    InitializedNative = b.Progress.State.NotStarted;
  }

  internal static void ResetInitializedPerAppDomain()
  {
    InitializedPerAppDomain = b.Progress.State.NotStarted;
  }

  internal static void ResetInitializedPerProcess()
  {
    InitializedPerProcess = b.Progress.State.NotStarted;
  }

  internal static void ResetInitializedVtables()
  {
    InitializedVtables = b.Progress.State.NotStarted;
  }

  /// <summary>
  /// Replaces the stored failure message first, so any failure report later built from the handle
  /// through GetHandleString names this stage; then axt runs.
  /// </summary>
  [SecurityCritical]
  internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* e)
  {
    SetHandleString((ef*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    axt();
  }

  /// <summary>
  /// Sets this stage's failure message, then registers DomainUnload as the unload handler.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe void InitializeUninitializer(b.LanguageSupport* e)
  {
    SetHandleString((ef*)e, "The C++ module failed to load during registration for the unload events.\n");
    RegisterModuleUninitializer(new EventHandler(DomainUnload));
  }

  /// <summary>
  /// Runs _app_exit_callback for the current domain; DomainUnload and Cleanup both call it before
  /// checking whether this was the last domain.
  /// </summary>
  [SecurityCritical]
  internal static void UninitializeAppDomain()
  {
    _app_exit_callback();
  }

  /// <summary>
  /// Default-domain teardown. It runs _exit_callback and clears aon. Only if aot is set does it run
  /// _cexit, reset the native startup state to __uninitialized and clear aot. aop is cleared in
  /// every case, and the result is always 0.
  /// </summary>
  [SecurityCritical]
  internal static unsafe int UninitializeDefaultDomain(void* cookie)
  {
    _exit_callback();
    aon = false;
    if (aot)
    {
      _cexit();
      __native_startup_state = __enative_startup_state.__uninitialized;
      aot = false;
    }
    aop = false;
    return 0;
  }

  /// <summary>
  /// Unload handler that tears down at most once per domain. Interlocked.Exchange returns the old
  /// Uninitialized, so only the first caller that sees 0 goes on. That caller decrements aoq, runs
  /// the per-domain callback, and calls ayk only if aoq reached 0. With two domains, the first
  /// unload leaves 1 and skips ayk; the second reaches 0 and calls it.
  /// </summary>
  [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), PrePrepareMethod]
  internal static void DomainUnload(object source, EventArgs arguments)
  {
    // Initialized is tested first, so an unload before initialization leaves Uninitialized at 0.
    if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
    {
      bool lastDomain = Interlocked.Decrement(ref aoq) == 0;
      UninitializeAppDomain();
      if (lastDomain)
      {
        ayk();
      }
    }
  }

  /// <summary>
  /// Undoes Initialize's increment of aoq after a failed load, with the same steps as DomainUnload
  /// but without the Initialized and Uninitialized checks. Any exception here is rethrown as a
  /// nested load exception that keeps innerException as the primary cause.
  /// </summary>
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SecurityCritical, DebuggerStepThrough]
  internal static unsafe void Cleanup(b.LanguageSupport* e, Exception innerException)
  {
    try
    {
      bool lastDomain = Interlocked.Decrement(ref aoq) == 0;
      UninitializeAppDomain();
      if (lastDomain)
      {
        ayk();
      }
    }
    catch (Exception nestedException)
    {
      ThrowNestedModuleLoadException(innerException, nestedException);
    }
    catch
    {
      // Objects thrown by native code that are not Exceptions land here and are reported with null
      // as the nested exception.
      ThrowNestedModuleLoadException(innerException, null);
    }
  }

  /// <summary>
  /// Allocates the GCHandle that holds the failure message; DestroyLanguageSupport frees it, and it
  /// must not be freed twice.
  /// </summary>
  [SecurityCritical]
  internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* e)
  {
    AllocateHandle((ef*)e);
    return e;
  }

  /// <summary>
  /// Frees the message handle allocated by ConstructLanguageSupport and zeroes its slot.
  /// </summary>
  [SecurityCritical]
  internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* e)
  {
    FreeHandle((ef*)e);
  }

  /// <summary>
  /// Load sequence: store a generic failure message, count this domain in aoq, then call ayh. On
  /// any exception, Cleanup undoes the count if it was taken, and a ModuleLoadException is thrown
  /// carrying whatever message the handle holds at that moment.
  /// </summary>
  [DebuggerStepThrough, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SecurityCritical]
  internal static unsafe void Initialize(b.LanguageSupport* e)
  {
    bool registered = false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try
    {
      SetHandleString((ef*)e, "The C++ module failed to load.\n");
      // An empty try with its work in finally forms a constrained region: the runtime does not
      // break into a finally block with a thread abort, so the aoq increment and registered always
      // change together.
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {}
      finally
      {
        Interlocked.Increment(ref aoq);
        registered = true;
      }
      ayh(e);
    }
    catch (Exception innerException)
    {
      // registered is false only if the failure came before the increment; Cleanup is then skipped
      // so aoq is not decremented for a domain that was never counted.
      if (registered)
      {
        Cleanup(e, innerException);
      }
      ThrowModuleLoadException(GetHandleString((ef*)e), innerException);
    }
    catch
    {
      if (registered)
      {
        Cleanup(e, null);
      }
      // Same path for thrown objects that are not Exceptions, with no inner exception attached.
      ThrowModuleLoadException(GetHandleString((ef*)e), (Exception)null);
    }
  }

  /// <summary>
  /// Allocates a normal GCHandle with no target and stores its raw value in the first word of e;
  /// SetHandleString and GetHandleString later set and read the target.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe ef* AllocateHandle(ef* e)
  {
    IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
    *(void**)e = handlePointer.ToPointer();
    return e;
  }

  /// <summary>
  /// Replaces the target of the existing handle without allocating, so AllocateHandle must have run
  /// on e first.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe ef* SetHandleString(ef* e, string str)
  {
    IntPtr handlePointer = new IntPtr(*(int*)e);
    GCHandle handle = (GCHandle)handlePointer;
    handle.Target = str;
    return e;
  }

  /// <summary>
  /// Returns the lock's GCHandle boxed as a ValueType, or null when lockHandle is null, so callers
  /// can tell an unset lock apart from a handle.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe ValueType GetLockHandle()
  {
    if (lockHandle != null)
    {
      IntPtr handlePointer = new IntPtr(lockHandle);
      return (ValueType)GCHandle.FromIntPtr(handlePointer);
    }
    return null;
  }

  /// <summary>
  /// Clears lockHandle before calling ayv with value, so GetLockHandle returns null until
  /// lockHandle is set again.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe void SetLockObject(object value)
  {
    lockHandle = null;
    ayv(value);
  }

  /// <summary>
  /// The lock counts as initialized whenever ayw() returns a non-null object.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsLockInitialized()
  {
    int initialized;
    if (ayw() == null)
    {
      initialized = 0;
    }
    else
    {
      initialized = 1;
    }
    return (byte)initialized != 0;
  }

  /// <summary>
  /// Creates the lock object on first use and resets the count to 0, so the first reference always
  /// leaves lockReferenceCount at 1. Three calls starting without a lock give counts 1, 2 and 3
  /// with one lock object.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static void AddLockReference()
  {
    if (!IsLockInitialized())
    {
      SetLockObject(new object());
      lockReferenceCount = 0;
    }
    lockReferenceCount++;
  }

  /// <summary>
  /// Each release undoes one AddLockReference, and the release that brings the count to exactly 0
  /// calls ayx().
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static void DecrementLockReference()
  {
    lockReferenceCount--;
    if (lockReferenceCount == 0)
    {
      ayx();
    }
  }

  /// <summary>
  /// Monitor.Enter on the object from ayw() throws ArgumentNullException when that object is null;
  /// TryEnterLock checks for this first.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static void EnterLock()
  {
    Monitor.Enter(ayw());
  }

  /// <summary>
  /// Monitor.Exit requires the calling thread to own the lock, otherwise it throws
  /// SynchronizationLockException.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static void ExitLock()
  {
    Monitor.Exit(ayw());
  }

  /// <summary>
  /// Enters only when the lock exists; a true result means a matching TryExitLock is owed.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryEnterLock()
  {
    bool result = false;
    if (IsLockInitialized())
    {
      EnterLock();
      result = true;
    }
    return result;
  }

  /// <summary>
  /// Exits only when the lock exists, so it pairs with a TryEnterLock that returned true.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryExitLock()
  {
    bool result = false;
    if (IsLockInitialized())
    {
      ExitLock();
      result = true;
    }
    return result;
  }

  /// <summary>
  /// Adds a reference, then reports whether a lock now exists; _initatexit_m and
  /// _initatexit_app_domain allocate their lists only when this is true.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool AcquireLockReference()
  {
    AddLockReference();
    return IsLockInitialized();
  }

  /// <summary>
  /// Releases one reference taken by AcquireLockReference.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static void ReleaseLockReference()
  {
    DecrementLockReference();
  }

  /// <summary>
  /// Appends func to an exit list described by three caller-owned slots: its capacity in 4-byte
  /// entries and its encoded begin and end pointers. Returns 0 on success, and -1 when func is
  /// null, when no lock exists, or when lack of memory stops the append.
  /// </summary>
  [SecurityCritical]
  internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
  {
    delegate*<void> registered = null;
    if (func == null)
    {
      return -1;
    }
    // All list changes happen while holding the module lock; if the lock object was never created,
    // nothing is added.
    if (TryEnterLock())
    {
      try
      {
        // Both stored pointers are encoded, so they are decoded before any arithmetic.
        delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
        delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
        int usedBytes = (int)((byte*)end - (byte*)begin);
        // The list grows when the entries used reach capacity: with capacity 32 and 128 bytes
        // used, 32 - 1 < 32 holds.
        if (*__pexit_list_size - 1U < (uint)usedBytes >> 2)
        {
          try
          {
            // The block doubles while small and gains at most 2048 bytes once large: 32 entries
            // (128 bytes) grow to 256 bytes, and 600 entries (2400 bytes) grow by 2048 to 4448
            // bytes.
            uint currentBytes = *__pexit_list_size * 4U;
            uint growBytes = (currentBytes < 2048U) ? currentBytes : 2048U;
            IntPtr newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + growBytes)));
            // end is rebuilt from its byte offset into the new block because ReAllocHGlobal may
            // move the block.
            end = (delegate*<void>*)((byte*)newBlock.ToPointer() + usedBytes);
            begin = (delegate*<void>*)newBlock.ToPointer();
            uint currentSize = *__pexit_list_size;
            // Capacity grows by the matching rule in entries, the smaller of size and 512, so 600
            // becomes 1112, which equals 4448 / 4.
            uint growSize = (512U < currentSize) ? 512U : currentSize;
            *__pexit_list_size = currentSize + growSize;
          }
          catch (OutOfMemoryException)
          {
            // Fallback when the larger request fails: grow by only 8 bytes, which is 2 entries. If
            // this also fails, the OutOfMemoryException reaches the outer catch and nothing is
            // added.
            IntPtr newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4U + 8U)));
            end = (delegate*<void>*)((byte*)newBlock.ToPointer() + ((byte*)end - (byte*)begin));
            begin = (delegate*<void>*)newBlock.ToPointer();
            *__pexit_list_size = *__pexit_list_size + 2U;
          }
        }
        *end = func;
        // The new entry is written at the old end and end moves past it; both pointers are then
        // encoded again and written back to the caller's slots.
        end++;
        // registered marks success. It stays null when an OutOfMemoryException was swallowed,
        // which turns the result into -1.
        registered = func;
        *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
        *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
      }
      catch (OutOfMemoryException)
      {
      }
      finally
      {
        // The lock is released in finally whether or not the append worked.
        TryExitLock();
      }
      if (registered != null)
      {
        return 0;
      }
    }
    return -1;
  }

  /// <summary>
  /// Sets up the list read through aoy, aoz and aox: a 128-byte block holds 32 four-byte entries,
  /// and begin and end both start at the encoded block address, so the list is empty. Returns 1 on
  /// success and 0 when no lock exists.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe int _initatexit_m()
  {
    int result = 0;
    if (AcquireLockReference())
    {
      IntPtr block = Marshal.AllocHGlobal(128);
      aoy = (delegate*<void>*)EncodePointer(block.ToPointer());
      aoz = aoy;
      aox = 32U;
      result = 1;
    }
    return result;
  }

  /// <summary>
  /// Same setup for the per-domain list fields, except that it returns 1 even when
  /// AcquireLockReference fails, leaving the fields as they were.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe int _initatexit_app_domain()
  {
    if (AcquireLockReference())
    {
      IntPtr block = Marshal.AllocHGlobal(128);
      __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
      __onexitend_app_domain = __onexitbegin_app_domain;
      __exit_list_size_app_domain = 32U;
    }
    return 1;
  }

  /// <summary>
  /// Handle of the module that defines b.ThisModule; ResolveMethodPointer resolves tokens against
  /// it.
  /// </summary>
  [DebuggerStepThrough]
  internal static ModuleHandle GetThisModuleHandle()
  {
    return typeof(b.ThisModule).Module.ModuleHandle;
  }

  /// <summary>
  /// Treats the numeric value of methodToken as a metadata method token, resolves it in this module
  /// and returns the native entry point from GetFunctionPointer. A token that names no method makes
  /// ResolveMethodHandle throw.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
  {
    ModuleHandle moduleHandle = GetThisModuleHandle();
    RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
    IntPtr functionPointer = methodHandle.GetFunctionPointer();
    return (delegate*<void*>)functionPointer.ToPointer();
  }
}
