using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using a;
using b;
using ATL;
using mibetix;
using std;
using WeltaRo.Replication;
using WeltaRo.Web.Replication;
using WeltaRo.Web.Replication.Client;
using tr1 = std.tr1;
using Native = WeltaRo.Replication.Web.Native;
using Wrapper = WeltaRo.Replication.Web.Wrapper;
using Server = WeltaRo.Web.Replication.Server;

internal partial class Module1
{
	[FixedAddressValueType]
	internal static bb li;
	[FixedAddressValueType]
	internal static bb lp;
	[FixedAddressValueType]
	internal static bb lr;
	[FixedAddressValueType]
	internal static int rz;
	[FixedAddressValueType]
	internal static Progress.State sc;
	[FixedAddressValueType]
	internal static bool se;
	[FixedAddressValueType]
	internal static Progress.State sh;
	[FixedAddressValueType]
	internal static int sj;
	[FixedAddressValueType]
	internal static Progress.State sm;
	[FixedAddressValueType]
	internal static Progress.State sp;
	[FixedAddressValueType]
	internal unsafe static void* te;
	[FixedAddressValueType]
	internal static int tf;
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "DecodePointer", ExactSpelling = false, PreserveSig = true, SetLastError = false)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", ExactSpelling = false, PreserveSig = true, SetLastError = false)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* _encoded_null();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "EncodePointer", ExactSpelling = false, PreserveSig = true, SetLastError = false)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "7", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aga(_Container_base0* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "20", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* agb(ae* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "22", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* @new(uint p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "23", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* LocalFree(void* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "24", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxQueryExceptionSize();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "25", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "26", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "28", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "30", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowOleException(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _com_issue_error(int p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "34", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "35", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void delete(void* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "36", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "38", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void agc(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern boost.system.error_category* agd();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern boost.system.error_category* age();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "44", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowMemoryException();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "45", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "46", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "66", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void agf(sbyte* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "89", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void agg(sbyte* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "101", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern exception* agh(exception* p0, exception* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "102", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern exception* agh(exception* p0, sbyte** p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void agi(exception* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "105", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern char* agj(ah* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "109", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int agk(ah* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "111", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ae* agb(ae* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "112", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void agl(ae* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "114", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ae* agm(ae* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "115", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* agm(ae* p0, char* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "116", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* agn(ae* p0, ah* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "119", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ah* ago(ah* p0, IAtlStringMgr* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "122", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void agp(ah* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "129", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int agq(char* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "131", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void agr(ah* p0, char* p1, int p2, char* p3, int p4);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "132", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* agb(ae* p0, IAtlStringMgr* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "133", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern IAtlStringMgr* ags(ae* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "157", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenSession_Session* agt();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "159", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_SysModel* agu(CSolroFenSession_Session* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "169", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SysFreeString(char* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "172", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "189", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_UIOperations* agv();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "215", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _purecall();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* agw(sbyte* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "234", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenReplication_Manager* agx();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "235", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void agy(CSolroFenReplication_Manager* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "238", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void agz(CSolroFenReplication_Manager* p0, CSolroFenReplication_Slave* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "241", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aha(CSolroFenReplication_Manager* p0, CSolroFen_PRLogEntry.Type p1, ae* p2);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "248", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ahb(CSolroFenReplication_Manager* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "249", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ahc(CSolroFenReplication_Manager* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "250", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ahd(CSolroFenReplication_Manager* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "293", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* ahe(CSolroFenReplication_Manager* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "294", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ahf(CSolroFenReplication_Manager* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "299", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ahg(CSolroFenReplication_Manager* p0, uint p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "301", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ahh(CSolroFenReplication_Manager* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "304", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ahi(CSolroFenReplication_Manager* p0, ae* p1, ae* p2);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "305", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_NotificationLock* ahj(CSolroFen_NotificationLock* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "308", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ahk(CSolroFen_NotificationLock* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "318", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern SolroFen_DatabaseType ahl(CSolroFen_SysModel* p0, SolroFen_DatabaseType p1, int p2);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "355", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern IAtlStringMgr* AfxGetStringManager();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenReplication_Destination* ahm(CSolroFenReplication_Destination* p0, Native.CSourceWrapper* p1, CSolroFenReplication_Slave* p2, CWnd* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ahn(CSolroFenReplication_Destination* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool aho(CSolroFenReplication_Destination* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ahp(CSolroFenReplication_Destination* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ahq(CSolroFenReplication_Destination* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ahr(CSolroFenReplication_Destination* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "397", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InterlockedDecrement(int* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "398", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ahs(CSolroFen_ReplicationSettings* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "399", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* aht(CSolroFen_ReplicationSettings* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "400", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ahu(CSolroFen_ReplicationSettings* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "402", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* ahv(CSolroFen_ReplicationSettings* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "403", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* ahw(CSolroFen_ReplicationSettings* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "407", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ahx(CSolroFen_ReplicationSettings* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "412", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ae* ahy(ae* p0, char* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "525", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenReplication_SlaveLocal* aia(CSolroFenReplication_SlaveLocal* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "526", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aib(CSolroFenReplication_SlaveLocal* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "534", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int aic(CSolroFenReplication_SlaveLocal* p0, int p1, uint p2, ae* p3, ae* p4);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "536", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_ReplicationSettings* aid(CSolroFenReplication_SlaveLocal* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenReplication_SlaveRemote* aie(CSolroFenReplication_SlaveRemote* p0, Wrapper.CMasterConnectionImpl* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aif(CSolroFenReplication_SlaveRemote* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "543", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern uint SysStringLen(char* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "544", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* SysAllocString(char* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "546", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFenSession_Command* aig(CSolroFenSession_Command* p0, CSolroFenSession_Command* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "547", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenSession_Command* aih(CSolroFenSession_Command* p0, CSolroFenSession_Command* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "548", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* aii(af* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "556", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ag* aij(ag* p0, sbyte* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "557", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aik(ag* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "558", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ail(ah* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "563", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* agb(ae* p0, sbyte* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "564", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int aim(ae* p0, char* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "566", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int ain(CSolroFen_Exception* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "567", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* aio(CSolroFen_Exception* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "568", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenSession_Command* aig(CSolroFenSession_Command* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "569", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aip(CSolroFenSession_Command* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "572", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aiq(CSolroFenSession_Command* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "574", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void air(CSolroFenSession_Command* p0, CSolroFenSession_Command* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "575", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ais(CException* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "576", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_DatabaseInfo* ait(CSolroFen_SysModel* p0, SolroFen_DatabaseType p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "578", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_PrivilegeManager* aiu(CSolroFen_SysModel* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aiv(CSolroFen_PrivilegeManager* p0, ae* p1, ae* p2, ae* p3);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "581", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void aiv(CSolroFen_PrivilegeManager* p0, ae* p1, ae* p2);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_AttributeDescriptor.Semantic aiw(CSolroFen_AttributeDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "616", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_DateTime* aix(CSolroFen_DateTime* p0, CSolroFen_DateTime* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "617", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void aiy(ah* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "776", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ae* agb(ae* p0, char* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "787", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* agn(ae* p0, char* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "814", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int aiz(ae* p0, char* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "815", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Exception* aja(CSolroFen_Exception* p0, int p1, ae* p2, CSolroFen_Base* p3, CSolroFen_Base* p4, CSolroFen_Base* p5, int p6);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "865", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ThrowOutOfRangeExeption();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "912", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_UnitBase* ajb(char* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "919", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_EntityDescriptor* ajc(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "943", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_AttributeDescriptor* ajd(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_AttributeDescriptor* aje(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "945", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_AttributeDescriptor* ajf(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "947", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_AttributeDescriptor* ajg(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "950", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_AttributeDescriptor* ajh(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "952", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_AttributeDescriptor* aji(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "953", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_AttributeDescriptor* ajj(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_AttributeDescriptor* ajk(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "954", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_AttributeDescriptor* ajl(CSolroFen_EntityDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "956", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_ComplexAttributeDescriptor* ajm(CSolroFen_EntityDescriptor* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SystemTimeToVariantTime(_SYSTEMTIME* p0, double* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "1001", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern SolroFen_DataType ajn(CSolroFen_AttributeDescriptor.Semantic p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1016", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_EntityDescriptor* ajo(CSolroFen_AttributeDescriptor* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1024", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* ajp(CSolroFenReplication_Manager* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1026", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_EntityId* ajq(CSolroFen_EntityId* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1028", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ajr(CSolroFen_EntityId* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ajs(CSolroFen_EntityId* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1030", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ajt(CSolroFen_NamedValueList* p0, fl* p1, fl* p2);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1031", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int aju(CSolroFen_SysModel* p0, ae* p1, ae* p2, int p3);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1037", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int ajv(CSolroFen_Variant* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1038", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Variant* ajw(CSolroFen_Variant* p0, CSolroFen_Variant* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1041", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Variant* ajw(CSolroFen_Variant* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1042", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ajx(CSolroFen_Variant* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1044", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Variant* ajy(CSolroFen_Variant* p0, CSolroFen_EntityId* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1048", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_Variant* ajy(CSolroFen_Variant* p0, CSolroFen_Variant* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1050", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CSolroFen_DateTime* ajz(CSolroFen_Variant* p0, CSolroFen_DateTime* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1051", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern char* aka(CSolroFen_Variant* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1056", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int akb(CSolroFen_Variant* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1104", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int akc(CSolroFen_Variant* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFenReplication_Destination* akd();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.CSourceWrapper* ake(CSolroFenReplication_Destination* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int VariantTimeToSystemTime(double p0, _SYSTEMTIME* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_AttributeDescriptor* akf(CSolroFen_ComplexAttributeDescriptor* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool akg(Native.CAttributeDescriptorClientWrapper* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tr1.ej* akh(tr1.ej* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tr1.fb* aki(Native.fe* p0, tr1.fb* p1, ae* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool akj(Native.fe* p0, ae* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tr1.fb* akk(Native.fe* p0, tr1.fb* p1, ae* p2);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* akl(Native.CExgEntityDescr* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_EntityDescriptor* akm(Native.CExgEntityDescr* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern fj* akn(Native.CExgEntityDescr* p0, fj* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Native.CExgDescr* ako(Native.CExgEntityDescr* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ae* akp(Native.CExgEntityDescr* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool akq(Native.CExgDescr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tr1.dr* akr(Native.di* p0, tr1.dr* p1, ae* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool aks(Native.di* p0, ae* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tr1.dr* akt(Native.di* p0, tr1.dr* p1, ae* p2);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, EntryPoint = "1712", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ae* aku(Native.CExgAttributeDescr* p0, ae* p1);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CSolroFen_AttributeDescriptor* akv(Native.CExgAttributeDescr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool akw(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tr1.fm* akx(tr1.fm* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tr1.fc* aky(tr1.fc* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "2944", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.StdCall, EntryPoint = "3310", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void Sleep(uint p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "3356", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void _cexit();

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "3372", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("/*metadata lib WeltaRo.Web.Replication.Native, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fc6be681e4e8ffb7, MVID=04051c63-0c5b-4ff3-80b3-6521fd98709d, LibID=ef9ef452-b541-343d-91b6-0be99a917f6b*/", CallingConvention = CallingConvention.Cdecl, EntryPoint = "3493", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void terminate();

	internal unsafe static void delete(void* pointer, void* place)
	{
	}

	internal static void tj(int hr)
	{
		if (hr == unchecked((int)2147942414u))
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal unsafe static void tl()
	{
		_atexit_m(&tm);
	}

	internal unsafe static void tr()
	{
		gw = agd();
	}

	internal unsafe static void ts()
	{
		ij = agd();
	}

	internal unsafe static void tt()
	{
		hm = age();
	}

	internal unsafe static void tu(sbyte* _Left, sbyte* _Right)
	{
		sbyte temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static _bstr_t* tv(_bstr_t* self, sbyte* str)
	{
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
		bool constructed = false;
		_bstr_t.Data_t* result;
		try
		{
			if (data != null)
			{
				*(int*)((byte*)data + 4u) = 0;
				*(int*)((byte*)data + 8u) = 1;
				*(int*)data = (int)agw(str);
				result = data;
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
				delete(data);
			}
		}
		*(int*)self = (int)result;
		if (result == null)
		{
			_com_issue_error(unchecked((int)2147942414u));
		}
		return self;
	}

	internal unsafe static _bstr_t* tv(_bstr_t* self, char* str)
	{
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
		bool constructed = false;
		_bstr_t.Data_t* result;
		try
		{
			if (data != null)
			{
				*(int*)((byte*)data + 4u) = 0;
				*(int*)((byte*)data + 8u) = 1;
				char* bstr = SysAllocString(str);
				*(int*)data = (int)bstr;
				if (bstr == null && str != null)
				{
					_com_issue_error(unchecked((int)2147942414u));
				}
				result = data;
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
				delete(data);
			}
		}
		*(int*)self = (int)result;
		if (result == null)
		{
			_com_issue_error(unchecked((int)2147942414u));
		}
		return self;
	}

	internal unsafe static void tw(_bstr_t* self)
	{
		uint data = (uint)(*(int*)self);
		if (data != 0)
		{
			ub((_bstr_t.Data_t*)data);
			*(int*)self = 0;
		}
	}

	internal unsafe static _bstr_t* tx(_bstr_t* self, _bstr_t* source)
	{
		_bstr_t.Data_t* copy;
		_bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12u);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = ua(memory, self, source);
			}
			else
			{
				copy = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory);
			}
		}
		if (copy == null)
		{
			_com_issue_error(unchecked((int)2147942414u));
		}
		uint old = (uint)(*(int*)self);
		if (old != 0)
		{
			ub((_bstr_t.Data_t*)old);
			*(int*)self = 0;
		}
		*(int*)self = (int)copy;
		return self;
	}

	internal unsafe static uint ub(_bstr_t.Data_t* data)
	{
		uint count = (uint)InterlockedDecrement((int*)((byte*)data + 8u));
		if (count == 0 && data != null)
		{
			uint bstr = (uint)(*(int*)data);
			if (bstr != 0)
			{
				SysFreeString((char*)bstr);
			}
			uint buffer = (uint)(*(int*)((byte*)data + 4u));
			if (buffer != 0)
			{
				agc((void*)buffer);
			}
			delete(data);
		}
		return count;
	}

	internal unsafe static void uc()
	{
		kn = agd();
	}

	internal unsafe static void ud()
	{
		ll = agd();
	}

	internal unsafe static void ue()
	{
		ld = age();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool uh(Wrapper.CConnectionImpl* self)
	{
		return false;
	}

	internal unsafe static IReplication ui(Wrapper.CConnectionImpl* self)
	{
		return vp((dl*)((byte*)self + 16u));
	}

	internal unsafe static string uj(Wrapper.CConnectionImpl* self)
	{
		return vl((dk*)((byte*)self + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool uk(Wrapper.CConnectionImpl* self)
	{
		return false;
	}

	internal unsafe static CallbackClient un(Wrapper.CSlaveConnectionImpl* self)
	{
		return vr((dm*)((byte*)self + 20u));
	}

	internal unsafe static void uo(Wrapper.CSlaveConnectionImpl* self)
	{
		CallbackClient client = vr((dm*)((byte*)self + 20u));
		vo((dl*)((byte*)self + 12u), client);
		IReplication serverProxy = vr((dm*)((byte*)self + 20u)).ServerProxy;
		vo((dl*)((byte*)self + 16u), serverProxy);
		string clientSessionId = vr((dm*)((byte*)self + 20u)).ClientSessionID;
		vk((dk*)((byte*)self + 4u), clientSessionId);
		string serverSessionId = vr((dm*)((byte*)self + 20u)).ServerSessionID;
		vk((dk*)((byte*)self + 8u), serverSessionId);
	}

	internal unsafe static IReplication up(Wrapper.CSlaveConnectionImpl* self)
	{
		return vp((dl*)((byte*)self + 12u));
	}

	internal unsafe static IReplication uq(Wrapper.CSlaveConnectionImpl* self)
	{
		return vp((dl*)((byte*)self + 16u));
	}

	internal unsafe static string ur(Wrapper.CSlaveConnectionImpl* self)
	{
		return vl((dk*)((byte*)self + 4u));
	}

	internal unsafe static string us(Wrapper.CSlaveConnectionImpl* self)
	{
		return vl((dk*)((byte*)self + 8u));
	}

	internal unsafe static void ux(Native.di* self)
	{
		vv((dp*)self);
	}

	internal unsafe static void vb(Wrapper.CMasterConnectionImpl* self)
	{
		string clientSessionId = vu((dn*)((byte*)self + 20u)).ClientSessionID;
		string serverSessionId = vu((dn*)((byte*)self + 20u)).ServerSessionID;
		IReplication clientProxy = vu((dn*)((byte*)self + 20u)).ClientProxy;
		IReplication service = vt((dn*)((byte*)self + 20u));
		vo((dl*)((byte*)self + 12u), service);
		vo((dl*)((byte*)self + 16u), clientProxy);
		vk((dk*)((byte*)self + 4u), serverSessionId);
		vk((dk*)((byte*)self + 8u), clientSessionId);
	}

	internal unsafe static IReplication vc(Wrapper.CMasterConnectionImpl* self)
	{
		return vp((dl*)((byte*)self + 16u));
	}

	internal unsafe static IReplication vd(Wrapper.CMasterConnectionImpl* self)
	{
		return vp((dl*)((byte*)self + 12u));
	}

	internal unsafe static string ve(Wrapper.CMasterConnectionImpl* self)
	{
		return vl((dk*)((byte*)self + 8u));
	}

	internal unsafe static string vf(Wrapper.CMasterConnectionImpl* self)
	{
		return vl((dk*)((byte*)self + 4u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool vg(Wrapper.CMasterConnectionImpl* self)
	{
		return true;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static dk* vi(dk* self)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void vj(dk* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static dk* vk(dk* self, string value)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = value;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static string vl(dk* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static dl* vm(dl* self)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void vn(dl* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static dl* vo(dl* self, IReplication value)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = value;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static IReplication vp(dl* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (IReplication)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void vq(dm* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal unsafe static CallbackClient vr(dm* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (CallbackClient)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void vs(dn* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal unsafe static Server.Service vt(dn* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (Server.Service)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Server.Service vu(dn* self)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		return (Server.Service)handle.Target;
	}

	internal unsafe static void vw(tr1.dr* self)
	{
		wb((tr1.eb*)self);
	}

	internal unsafe static void vy(dv* self)
	{
		agz((CSolroFenReplication_Manager*)(*(int*)self), null);
	}

	internal unsafe static void vz(dw* self)
	{
		agz((CSolroFenReplication_Manager*)(*(int*)self), null);
	}

	internal unsafe static void wa(dy* self)
	{
		delete((void*)(*(int*)((byte*)self + 4u)));
	}

	internal unsafe static void wd(ee* self, ef._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static ef._Node** wg(dp* self)
	{
		return (ef._Node**)((byte*)(*(int*)((byte*)self + 4u)) + 4);
	}

	internal unsafe static sbyte* wi(ef._Node* _Pnode)
	{
		return (sbyte*)(byte*)_Pnode + 24;
	}

	internal unsafe static sbyte* wj(ef._Node* _Pnode)
	{
		return (sbyte*)(byte*)_Pnode + 25;
	}

	internal unsafe static ef._Node** wk(ef._Node* _Pnode)
	{
		return (ef._Node**)_Pnode;
	}

	internal unsafe static ef._Node** wl(ef._Node* _Pnode)
	{
		return (ef._Node**)((byte*)_Pnode + 4);
	}

	internal unsafe static ef._Node** wm(ef._Node* _Pnode)
	{
		return (ef._Node**)((byte*)_Pnode + 8);
	}

	internal unsafe static em* wn(ef._Node* _Pnode)
	{
		return (em*)((byte*)_Pnode + 12);
	}

	internal unsafe static em* wv(em* _Val)
	{
		return _Val;
	}

	internal unsafe static void xa()
	{
		mk = agd();
	}

	internal unsafe static void xb()
	{
		mx = agd();
	}

	internal unsafe static void xc()
	{
		mo = age();
	}

	internal unsafe static CSolroFenSession_Command* xf(CSolroFenSession_Command_StartReplication* source)
	{
		CSolroFenSession_Command_StartReplication* memory = (CSolroFenSession_Command_StartReplication*)@new(24u);
		bool constructed = false;
		CSolroFenSession_Command_StartReplication* copy;
		try
		{
			if (memory != null)
			{
				copy = xd(memory, source);
			}
			else
			{
				copy = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory);
			}
		}
		return (CSolroFenSession_Command*)copy;
	}

	internal unsafe static CSolroFenSession_Command_StartReplication* xi(CSolroFenSession_Command_StartReplication* self, CSolroFenSession_Command_StartReplication* source)
	{
		aih((CSolroFenSession_Command*)self, (CSolroFenSession_Command*)source);
		Server.Service service = vt((dn*)((byte*)source + 16u));
		IntPtr pointer = new IntPtr(*(int*)((byte*)self + 16u));
		GCHandle handle = (GCHandle)pointer;
		handle.Target = service;
		return self;
	}

	internal unsafe static void xk(CSolroFenSession_Command_StartReplication.tParameters* parameters)
	{
		vs((dn*)parameters);
	}

	internal unsafe static Wrapper.CClientConnection* xl(Wrapper.CClientConnection* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static void xm(Wrapper.CClientConnection* self)
	{
		Wrapper.CSlaveConnectionImpl* impl = (Wrapper.CSlaveConnectionImpl*)(*(int*)self);
		if (impl != null)
		{
			um(impl);
			delete(impl);
		}
	}

	internal unsafe static void xo(Wrapper.CClientConnection* self)
	{
		uint impl = (uint)(*(int*)self);
		if (impl != 0)
		{
			un((Wrapper.CSlaveConnectionImpl*)impl).CloseConnection();
			um((Wrapper.CSlaveConnectionImpl*)impl);
			delete((void*)impl);
			*(int*)self = 0;
		}
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static dn* xt(dn* self)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static dn* xu(dn* self, Server.Service value)
	{
		IntPtr pointer = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = value;
		return self;
	}

	internal unsafe static void xv()
	{
		nt = agd();
	}

	internal unsafe static void xw()
	{
		ob = agd();
	}

	internal unsafe static void xx()
	{
		nw = age();
	}

	internal unsafe static void xy(CSolroFenSession_Command_StartReplication* self)
	{
	}

	internal unsafe static void yb(void* p)
	{
		delete(p);
	}

	internal unsafe static void* yc(uint nSize)
	{
		return @new(nSize);
	}

	internal unsafe static void yh()
	{
		pt = agd();
	}

	internal unsafe static void yi()
	{
		qz = agd();
	}

	internal unsafe static void yj()
	{
		qp = age();
	}

	internal unsafe static CSolroFen_EntityId* zf(Native.CEntityClientWrapper* self)
	{
		return (CSolroFen_EntityId*)((byte*)self + 4);
	}

	internal unsafe static uint zp(Native.CEntityListClientWrapper* self)
	{
		if (self != null && *(int*)self != -1)
		{
			return (uint)(*(int*)((byte*)self + 4 + 4) - *(int*)((byte*)self + 4) >> 3);
		}
		return 0u;
	}

	internal unsafe static ae* aac(Native.CAttributeDescriptorClientWrapper* self)
	{
		return (ae*)self;
	}

	internal unsafe static CSolroFen_AttributeDescriptor.Semantic aad(Native.CAttributeDescriptorClientWrapper* self)
	{
		return (CSolroFen_AttributeDescriptor.Semantic)(*(int*)((byte*)self + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aag(ae* str1, char* psz2)
	{
		return (byte)((aim(str1, psz2) == 0) ? 1 : 0) != 0;
	}

	internal unsafe static void aah(fd* self, ae* _Val)
	{
		uint last = (uint)(*(int*)((byte*)self + 4));
		bool inside = (uint)_Val < last && (uint)(*(int*)self) <= (uint)_Val;
		if (inside)
		{
			nint index = (nint)_Val - *(int*)self >> 2;
			if ((int)last == *(int*)((byte*)self + 8))
			{
				abd(self, 1u);
			}
			ae* source = (ae*)(index * 4 + *(int*)self);
			ae* dest = (ae*)(*(int*)((byte*)self + 4));
			bool constructed = false;
			try
			{
				if (dest != null)
				{
					agb(dest, source);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(dest, dest);
				}
			}
			*(int*)((byte*)self + 4) += 4;
		}
		else
		{
			if ((int)last == *(int*)((byte*)self + 8))
			{
				abd(self, 1u);
			}
			ae* dest = (ae*)(*(int*)((byte*)self + 4));
			bool constructed = false;
			try
			{
				if (dest != null)
				{
					agb(dest, _Val);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(dest, dest);
				}
			}
			*(int*)((byte*)self + 4) += 4;
		}
	}

	internal unsafe static void aai(fg* self, tr1.fh* _Val)
	{
		uint last = (uint)(*(int*)((byte*)self + 4));
		bool inside = (uint)_Val < last && (uint)(*(int*)self) <= (uint)_Val;
		if (inside)
		{
			nint index = (nint)_Val - *(int*)self >> 3;
			if ((int)last == *(int*)((byte*)self + 8))
			{
				abe(self, 1u);
			}
			tr1.fh* source = (tr1.fh*)(index * 8 + *(int*)self);
			tr1.fh* dest = (tr1.fh*)(*(int*)((byte*)self + 4));
			bool constructed = false;
			try
			{
				if (dest != null)
				{
					*(int*)dest = 0;
					*(int*)((byte*)dest + 4) = 0;
					adm((tr1.eb*)dest, (tr1.eb*)source);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(dest, dest);
				}
			}
			*(int*)((byte*)self + 4) += 8;
		}
		else
		{
			if ((int)last == *(int*)((byte*)self + 8))
			{
				abe(self, 1u);
			}
			tr1.fh* dest = (tr1.fh*)(*(int*)((byte*)self + 4));
			bool constructed = false;
			try
			{
				if (dest != null)
				{
					*(int*)dest = 0;
					*(int*)((byte*)dest + 4) = 0;
					adm((tr1.eb*)dest, (tr1.eb*)_Val);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(dest, dest);
				}
			}
			*(int*)((byte*)self + 4) += 8;
		}
	}

	internal unsafe static eg* aak(dq* self, eg* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static void aam(ds* self, tr1.ej* _Val)
	{
		uint last = (uint)(*(int*)((byte*)self + 4));
		bool inside = (uint)_Val < last && (uint)(*(int*)self) <= (uint)_Val;
		if (inside)
		{
			uint index = (uint)(int)((nint)_Val - *(int*)self >> 3);
			if ((int)last == *(int*)((byte*)self + 8))
			{
				abg(self, 1u);
			}
			acn((dx*)((byte*)self + 12), (tr1.ej*)(*(int*)((byte*)self + 4)), (tr1.ej*)((int)(index * 8u) + *(int*)self));
			*(int*)((byte*)self + 4) += 8;
		}
		else
		{
			if ((int)last == *(int*)((byte*)self + 8))
			{
				abg(self, 1u);
			}
			adr((tr1.ej*)(*(int*)((byte*)self + 4)), _Val);
			*(int*)((byte*)self + 4) += 8;
		}
	}

	[SpecialName]
	internal unsafe static tr1.fb* aap(tr1.fb* self, tr1.fb* _Other)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		tr1._Ref_count_base* refCount = (tr1._Ref_count_base*)(*(int*)((byte*)_Other + 4));
		Native.CAttributeDescriptorClientWrapper* pointer = (Native.CAttributeDescriptorClientWrapper*)(*(int*)_Other);
		if (refCount != null && yf(refCount))
		{
			adh((tr1.fs*)self, pointer, refCount);
		}
		return self;
	}

	internal unsafe static void aar(tr1.fb* self)
	{
		abj((tr1.fs*)self);
	}

	internal unsafe static Native.CAttributeDescriptorClientWrapper* aas(tr1.fb* self)
	{
		return (Native.CAttributeDescriptorClientWrapper*)(*(int*)self);
	}

	internal unsafe static void aat(tr1.ej* self)
	{
		abk((tr1.et*)self);
	}

	[SpecialName]
	internal unsafe static tr1.fc* aau(tr1.fc* self, tr1.fc* _Other)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		tr1._Ref_count_base* refCount = (tr1._Ref_count_base*)(*(int*)((byte*)_Other + 4));
		Native.CEntityListClientWrapper* pointer = (Native.CEntityListClientWrapper*)(*(int*)_Other);
		if (refCount != null && yf(refCount))
		{
			adj((tr1.ft*)self, pointer, refCount);
		}
		return self;
	}

	internal unsafe static tr1.fc* alo(tr1.fc* self, tr1.fc* _Right)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		if ((nint)self != (nint)_Right)
		{
			tr1._Ref_count_base* refCount = (tr1._Ref_count_base*)(*(int*)((byte*)self + 4));
			*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)_Right + 4) = (int)refCount;
			Native.CEntityListClientWrapper* pointer = (Native.CEntityListClientWrapper*)(*(int*)self);
			*(int*)self = *(int*)_Right;
			*(int*)_Right = (int)pointer;
		}
		return self;
	}

	internal unsafe static void aav(tr1.fc* self)
	{
		abl((tr1.ft*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abc(de* self, ae* _Left, ae* _Right)
	{
		return (byte)((aim(_Left, agj((ah*)_Right)) < 0) ? 1 : 0) != 0;
	}

	internal unsafe static ae* abf(ei._Node* _Pnode)
	{
		return (ae*)((byte*)_Pnode + 12);
	}

	internal unsafe static void abh(fq* self)
	{
		delete(*(void**)self);
	}

	internal unsafe static void abi(el* self)
	{
		delete(*(void**)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abm(dd* self, dd* _Right)
	{
		return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static ei._Node* abn(ep* self)
	{
		return (ei._Node*)(*(int*)self);
	}

	internal unsafe static void abt(eh* self, ei._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static void abv(dx* self, tr1.ej* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static void aby(es* self, ek._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static void abz(fv* self, ae* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static void aca(fy* self, tr1.fh* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static ei._Node** acb(dq* self)
	{
		return (ei._Node**)((byte*)(*(int*)((byte*)self + 4)) + 4);
	}

	internal unsafe static sbyte* acc(ei._Node* _Pnode)
	{
		return (sbyte*)(byte*)_Pnode + 40;
	}

	internal unsafe static sbyte* acd(ei._Node* _Pnode)
	{
		return (sbyte*)(byte*)_Pnode + 41;
	}

	internal unsafe static ei._Node** ace(ei._Node* _Pnode)
	{
		return (ei._Node**)_Pnode;
	}

	internal unsafe static ei._Node** acf(ei._Node* _Pnode)
	{
		return (ei._Node**)((byte*)_Pnode + 4);
	}

	internal unsafe static ei._Node** acg(ei._Node* _Pnode)
	{
		return (ei._Node**)((byte*)_Pnode + 8);
	}

	internal unsafe static dd* acj(dd* self)
	{
		ack((ep*)self);
		return self;
	}

	internal unsafe static void acl(fv* _Alval, ae* _Pdest, ae* _Src)
	{
		ae* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				agb(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Pdest);
			}
		}
	}

	internal unsafe static void acm(fy* _Alval, tr1.fh* _Pdest, tr1.fh* _Src)
	{
		tr1.fh* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)_Pdest = 0;
				*(int*)((byte*)_Pdest + 4) = 0;
				adm((tr1.eb*)_Pdest, (tr1.eb*)_Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Pdest);
			}
		}
	}

	internal unsafe static void acn(dx* _Alval, tr1.ej* _Pdest, tr1.ej* _Src)
	{
		tr1.ej* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)_Pdest = 0;
				*(int*)((byte*)_Pdest + 4) = 0;
				tr1._Ref_count_base* refCount = (tr1._Ref_count_base*)(*(int*)((byte*)_Src + 4));
				Native.CEntityClientWrapper* pointer = (Native.CEntityClientWrapper*)(*(int*)_Src);
				if (refCount != null && yf(refCount))
				{
					adi((tr1.et*)_Pdest, pointer, refCount);
				}
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Pdest);
			}
		}
	}

	internal unsafe static ae* acp(en* _Val)
	{
		return (ae*)_Val;
	}

	internal unsafe static ae* acq(fd* self, ae* _First, ae* _Last, ae* _Ptr)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		return adv(_First, _Last, _Ptr, (fv*)((byte*)self + 12), 0, tag);
	}

	internal unsafe static tr1.fh* acr(fg* self, tr1.fh* _First, tr1.fh* _Last, tr1.fh* _Ptr)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		return adw(_First, _Last, _Ptr, (fy*)((byte*)self + 12), 0, tag);
	}

	internal unsafe static tr1.ej* acs(ds* self, tr1.ej* _First, tr1.ej* _Last, tr1.ej* _Ptr)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		return adx(_First, _Last, _Ptr, (dx*)((byte*)self + 12), 0, tag);
	}

	internal unsafe static void act(er* _Alval, ae* _Pdest, ae* _Src)
	{
		void* place = (void*)_Pdest;
		ae* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				agb(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, place);
			}
		}
	}

	internal unsafe static void* acy(Native.CAttributeDescriptorClientWrapper* self, uint flags)
	{
		acz(self);
		if ((flags & 1u) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal unsafe static dd* adk(dd* self)
	{
		adl((ep*)self);
		return self;
	}

	internal unsafe static void adr(tr1.ej* _Ptr, tr1.ej* _Val)
	{
		void* place = (void*)_Ptr;
		tr1.ej* dest = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = 0;
				*(int*)((byte*)_Ptr + 4) = 0;
				tr1._Ref_count_base* refCount = (tr1._Ref_count_base*)(*(int*)((byte*)_Val + 4));
				Native.CEntityClientWrapper* pointer = (Native.CEntityClientWrapper*)(*(int*)_Val);
				if (refCount != null && yf(refCount))
				{
					adi((tr1.et*)_Ptr, pointer, refCount);
				}
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, place);
			}
		}
	}

	internal unsafe static void adz(dx* _Alval, tr1.ej* _Pdest, tr1.ej* _Src)
	{
		tr1.ej* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)_Pdest = 0;
				tr1._Ref_count_base** refSlot = (tr1._Ref_count_base**)((byte*)_Pdest + 4);
				*(int*)refSlot = 0;
				if ((nint)_Pdest != (nint)_Src)
				{
					tr1._Ref_count_base* refCount = (tr1._Ref_count_base*)(*(int*)refSlot);
					*(int*)refSlot = *(int*)((byte*)_Src + 4);
					*(int*)((byte*)_Src + 4) = (int)refCount;
					Native.CEntityClientWrapper* pointer = (Native.CEntityClientWrapper*)(*(int*)_Pdest);
					*(int*)_Pdest = *(int*)_Src;
					*(int*)_Src = (int)pointer;
				}
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Pdest);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aea()
	{
		int i;
		if (__native_dllmain_reason == 4294967295u)
		{
			i = 0;
		}
		else
		{
			i = 1;
		}
		if ((byte)i == 0)
		{
			return true;
		}
		int i2;
		if (__native_vcclrit_reason == 4294967295u)
		{
			i2 = 0;
		}
		else
		{
			i2 = 1;
		}
		if ((byte)i2 != 0)
		{
			return true;
		}
		int i3;
		if ((byte)((__native_dllmain_reason == 1) ? 1 : 0) == 0 && (byte)((__native_dllmain_reason == 0) ? 1 : 0) == 0)
		{
			i3 = 1;
		}
		else
		{
			i3 = 0;
		}
		return (byte)i3 != 0;
	}

	internal static void aeb(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void aec(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void aec(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void aed(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal unsafe static Guid aee(_GUID* guid)
	{
		Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *(byte*)((byte*)guid + 8), *(byte*)((byte*)guid + 9), *(byte*)((byte*)guid + 10), *(byte*)((byte*)guid + 11), *(byte*)((byte*)guid + 12), *(byte*)((byte*)guid + 13), *(byte*)((byte*)guid + 14), *(byte*)((byte*)guid + 15));
		return result;
	}

	[SecuritySafeCritical]
	internal unsafe static int aeh(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool aek()
	{
		int i;
		if (aei() && !sr || aej() && !st && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			i = 1;
		}
		else
		{
			i = 0;
		}
		return (byte)i != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ael()
	{
		return ss;
	}

	internal static void aen()
	{
		sj = 0;
	}

	internal static void aeo()
	{
		rz = 0;
	}

	internal static void aep()
	{
		se = false;
	}

	internal static void aeq()
	{
		sm = Progress.State.Uninitialized;
	}

	internal static void aer()
	{
		sh = Progress.State.Uninitialized;
	}

	internal static void aes()
	{
		sp = Progress.State.Uninitialized;
	}

	internal static void aet()
	{
		sc = Progress.State.Uninitialized;
	}

	[SecurityCritical]
	internal unsafe static void aev(LanguageSupport* self)
	{
		vk((dk*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		aem();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void aez(LanguageSupport* self)
	{
		vk((dk*)self, "The C++ module failed to load during registration for the unload events.\n");
		aed(afe);
	}

	[SecurityCritical]
	internal static void afb()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int afc(void* cookie)
	{
		_exit_callback();
		sr = false;
		if (sx)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			sx = false;
		}
		st = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void afe(object source, EventArgs arguments)
	{
		if (sj != 0 && Interlocked.Exchange(ref rz, 1) == 0)
		{
			bool last = Interlocked.Decrement(ref su) == 0;
			afb();
			if ((byte)(last ? 1u : 0u) != 0)
			{
				afd();
			}
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void aff(LanguageSupport* self, Exception innerException)
	{
		try
		{
			bool last = Interlocked.Decrement(ref su) == 0;
			afb();
			if (last)
			{
				afd();
			}
		}
		catch (Exception nestedException)
		{
			aeb(innerException, nestedException);
		}
		catch
		{
			aeb(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static LanguageSupport* afg(LanguageSupport* self)
	{
		vi((dk*)self);
		return self;
	}

	[SecurityCritical]
	internal unsafe static void afh(LanguageSupport* self)
	{
		vj((dk*)self);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void afi(LanguageSupport* self)
	{
		bool incremented = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			vk((dk*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref su);
				incremented = true;
			}
			afa(self);
		}
		catch (Exception ex)
		{
			if (incremented)
			{
				aff(self, ex);
			}
			aec(vl((dk*)self), ex);
		}
		catch
		{
			if (incremented)
			{
				aff(self, null);
			}
			aec(vl((dk*)self), null);
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType afk()
	{
		if (te != null)
		{
			IntPtr intPtr = new IntPtr(te);
			return (ValueType)(object)(GCHandle)intPtr;
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void afl(object value)
	{
		te = null;
		afm(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool afp()
	{
		int i;
		if (afn() == null)
		{
			i = 0;
		}
		else
		{
			i = 1;
		}
		return (byte)i != 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void afq()
	{
		if (!afp())
		{
			afl(new object());
			tf = 0;
		}
		tf++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void afr()
	{
		tf--;
		if (tf == 0)
		{
			afo();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void afs()
	{
		Monitor.Enter(afn());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void aft()
	{
		Monitor.Exit(afn());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool afu()
	{
		bool result = false;
		if (afp())
		{
			afs();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool afv()
	{
		bool result = false;
		if (afp())
		{
			aft();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool afw()
	{
		afq();
		return afp();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void afx()
	{
		afr();
	}

	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		bool expected = true;
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		if (afu() == expected)
		{
			try
			{
				try
				{
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					int usedBytes = (int)((byte*)end - (byte*)begin);
					if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
					{
						try
						{
							uint bytes = *__pexit_list_size * 4;
							uint growth = bytes < 2048u ? bytes : 2048u;
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(bytes + growth)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							uint size = *__pexit_list_size;
							uint added = 512u < size ? 512u : size;
							*__pexit_list_size = size + added;
						}
						catch (OutOfMemoryException)
						{
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + ((byte*)end - (byte*)begin));
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size += 4;
						}
					}
					*end = func;
					end++;
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				afv();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		bool expected = true;
		int result = 0;
		if (afw() == expected)
		{
			IntPtr memory = Marshal.AllocHGlobal(128);
			tc = (delegate*<void>*)EncodePointer(memory.ToPointer());
			td = tc;
			tb = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		bool expected = true;
		if (afw() == expected)
		{
			IntPtr memory = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(memory.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle afy()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> afz(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)afy().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}
}
