/*
 * Declares assembly metadata and a small set of types: fixed-size value types whose static helpers
 * take raw pointers and forward them to Module1, a disposable class using the standard two-level
 * Dispose pattern, and a remoting proxy that lives across application domains. None of these types
 * hold managed state.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[assembly: CompilationRelaxations(8)]
[assembly: RuntimeCompatibility(WrapNonExceptionThrows = true)]
[assembly: ComVisible(false)]
[assembly: Guid("5ccf4659-52f8-48b2-941b-f499cf6a7bac")]
[assembly: AssemblyTitle("Axioms Data Types Table generator")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("classform")]
[assembly: AssemblyCopyright("Copyright ©  2012")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyFileVersion("20.0.0.0")]

namespace std.tr1 {
    /// <summary>
    /// Sequential layout with Size = 24 makes this a 24-byte block for pointers and copies, though
    /// no managed fields are declared.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [UnsafeValueType]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct NativeBuffer {
        [SpecialName]
        public unsafe static void CopyFrom(NativeBuffer* destination, NativeBuffer* source) {
            // Both pointers are reinterpreted as NativeRecord*; the cast changes only the pointer
            // type, not the memory it addresses.
            Module1.tw((NativeRecord*)destination, (NativeRecord*)source);
        }
    }
}

namespace ATL {
    /// <summary>
    /// Size = 4 gives this handle a fixed 4-byte footprint.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct NativeHandle {
        [SpecialName]
        public unsafe static void Assign(NativeHandle* destination, NativeHandle* source) {
            Module1.CreateStringFromPointer(destination, source);
        }

        [SpecialName]
        public unsafe static void Release(NativeHandle* handle) {
            Module1.DestroyString(handle);
        }
    }
}

public class CSolroFenAxiom_DataTypeTable : IDisposable {
    public CSolroFenAxiom_DataTypeTable() {
    }

    private void ReleaseResources() {
    }

    /// <summary>
    /// disposing is true on the call from the public Dispose, so ReleaseResources runs on explicit
    /// disposal but not on a finalizer path.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.ReleaseResources();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        // Tells the GC not to finalize this object; it matters only for a subclass that adds a
        // finalizer.
        GC.SuppressFinalize(this);
    }
}

namespace pit.@is.@managed {
    internal class AppDomainProxy : MarshalByRefObject {
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CanLoadAssembly(ATL.NativeHandle* csAssemblyName, ATL.NativeHandle* csError) {
            // Returns true exactly when the helper's result is non-null.
            return Module1.sp(csAssemblyName, csError) != null;
        }

        /// <summary>
        /// A null lease never expires, so the proxy is not disconnected by the remoting lifetime
        /// service.
        /// </summary>
        public override Object InitializeLifetimeService() {
            return null;
        }
    }
}

namespace SolroFen.Internal.Classform
{
    public class ExportFctClass
    {
        public ExportFctClass()
        {
        }
    }
}
