/*
 * Wraps native CAD attribute, entity and control descriptors in managed classes that implement the
 * model and frontend descriptor interfaces. Each wrapper stores the raw native pointer given to
 * its constructor. Every property answers by calling a NativeMethods function with that pointer,
 * so nothing is cached and each read reflects the native object at that moment. Navigation
 * properties build a new wrapper around whatever pointer the native side returns, so two reads
 * give two distinct managed objects for the same native descriptor. Native boolean results arrive
 * as integers and become bool by comparing them with zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolroFen.Internal.Frontend.Interfaces;
using ATL;
using CADModel = SolroFen.Internal.Frontend.Cad;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SolroFen.Internal.Frontend.Cad
{
    [Serializable]
    public partial class CadAttributeDescriptor : 
        SolroFen.Internal.Model.Interfaces.IAttributeDescriptor, IDisposable
    { 
#region private
        /// <summary>
        /// Native descriptor that every getter reads from. The constructor sets it and nothing here
        /// changes it afterwards.
        /// </summary>
        public unsafe CSolroFenCad_AttributeDescriptor* m_pUnmanaged;
#endregion
        /// <summary>
        /// Stores the pointer as given, with no null check. Disposing the wrapper later does not
        /// free the native object.
        /// </summary>
        public unsafe CadAttributeDescriptor(CSolroFenCad_AttributeDescriptor* pCadAttributeDescriptor) { m_pUnmanaged = pCadAttributeDescriptor; }

        public override string ToString() { return Name; }
      
        /// <summary>
        /// Values are cast straight from the integer CadAttribute_GetSemantic returns, so the
        /// numbers must match the native side, not the declaration order. An integer with no member
        /// here still casts and gives an unnamed Semantic value.
        /// </summary>
        public enum Semantic {
            eUnknown = 0
            , eInteger = 3
            , eFloat = 4
            , eString = 2
            , eVoid = 1
            , eDate = 6
            , eTime = 5
            , eEntity = 7
            , eDbEntity = 8
            , eUnit = 9
            , eId = 10
            , eClassname = 11
            , eType = 12
            , eInfoText = 13
            , eBoolean = 14
            , ePoly = 15
        };

        public enum Storage
        {
            /// <summary>
            /// -1 stands apart from the three storage kinds, which are numbered from 0 and cast
            /// directly from CadAttribute_GetStorage.
            /// </summary>
            eUnknownStorage = -1
            , eEED = 0
            , eEEDString = 1
            , eAttribute = 2
        };

        public unsafe Semantic SemanticProp {
            // These attributes sit on the getter and label the value for display. The cast relies
            // on the native return using the same numbering as Semantic.
            [CategoryAttribute("pit")]
            [DescriptionAttribute("Die Semantik des AttributeDescriptors")]  
            [DisplayName("Semantik")]
            get {
            unsafe { return (Semantic)NativeMethods.CadAttribute_GetSemantic(m_pUnmanaged); }} }
        public unsafe Storage StorageProp {
            [DisplayName("Speicherung")]
            [DescriptionAttribute("Das Attribut wird Abgespeichert als")]
            [CategoryAttribute("pit")]
            get {
            return (Storage) NativeMethods.CadAttribute_GetStorage(m_pUnmanaged); } }
        public virtual unsafe ushort Precision {
            get { return NativeMethods.CadAttribute_GetPrecision(m_pUnmanaged); } }
        public virtual unsafe uint Length {
            get { return NativeMethods.CadAttribute_GetLength(m_pUnmanaged); } }
        public virtual unsafe bool Needed {
            [return: MarshalAs(UnmanagedType.U1)] get {
              // The native call returns an integer flag, and any nonzero value counts as true.
              return NativeMethods.CadAttribute_IsNeeded(m_pUnmanaged) != 0; } }
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IEntityDescriptor
            EntityDesc { get { return new CadEntityDescriptor (NativeMethods.CadAttribute_GetEntityDesc(m_pUnmanaged)); } }
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IEntityDescriptor
            ForeignEntityDesc { get { return new CadEntityDescriptor (NativeMethods.CadAttribute_GetForeignEntityDesc(m_pUnmanaged)); } }


        /// <summary>
        /// Releases nothing: the wrapper only holds the pointer, so disposing it leaves the native
        /// descriptor alone.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool p) { 
        }
        /// <summary>
        /// Dispose pattern: runs the overridable Dispose(bool) with true, then tells the garbage
        /// collector that no finalizer work remains.
        /// </summary>
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

    }


    [Serializable]
    public partial class CadEntityDescriptor : 
        SolroFen.Internal.Model.Interfaces.IEntityDescriptor,IDisposable
    {
        private static readonly List<SolroFen.Internal.Model.Interfaces.IEntityDescriptor> m_Pool = new List<SolroFen.Internal.Model.Interfaces.IEntityDescriptor>();

        /// <summary>
        /// Native entity descriptor passed in by the constructor and read by every property below.
        /// </summary>
        public unsafe CSolroFenCad_EntityDescriptor* m_pUnmanaged;
        public unsafe CadEntityDescriptor(CSolroFenCad_EntityDescriptor* pCadEntityDescriptor) { m_pUnmanaged = pCadEntityDescriptor; }

        public override string ToString() { return Name; }
        /// <summary>
        /// Both overloads return null for any arguments, so a CAD entity never supplies a complex
        /// attribute descriptor through them.
        /// </summary>
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IComplexAttributeDescriptor
            GetComplexAttributeDesc(string csName) { return null; }
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IComplexAttributeDescriptor
            GetComplexAttributeDesc(SolroFen.Internal.Model.Interfaces.IComplexAttributeDescriptor compAttDesc, SolroFen.Internal.Model.Interfaces.IAttributeDescriptor attDesc) { return null; }


        public virtual unsafe int LayerColor { get { return NativeMethods.CadEntity_GetLayerColor(m_pUnmanaged); } }
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IAttributeDescriptor
           IdAttributeDesc { get { return new CadAttributeDescriptor(NativeMethods.CadEntity_GetIdAttributeDesc(m_pUnmanaged)); } }
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IAttributeDescriptor
           ClassAttributeDesc { get { return new CadAttributeDescriptor(NativeMethods.CadEntity_GetClassAttributeDesc(m_pUnmanaged)); } }
        public virtual unsafe bool Instanceable {
            [return: MarshalAs(UnmanagedType.U1)] get {
                return NativeMethods.CadEntity_IsInstanceable(m_pUnmanaged) != 0; } }
        public virtual unsafe bool SelfIncluding {
            [return: MarshalAs(UnmanagedType.U1)] get {
                return NativeMethods.CadEntity_IsSelfIncluding(m_pUnmanaged) != 0; } }


        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool p) { 
        }
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }


    [Serializable]
    public partial class CadControlDescriptor : SolroFen.Internal.Frontend.Interfaces.IControlDescriptor, IDisposable
    {
        /// <summary>
        /// Native control descriptor that every getter passes to NativeMethods.
        /// </summary>
        public unsafe CSolroFenCad_ControlDescriptor* m_pUnmanaged;

        #region private members
        private string m_csControlName;
        #endregion
        public unsafe CadControlDescriptor(CSolroFenCad_ControlDescriptor* pCadControlDescriptor) { m_pUnmanaged = pCadControlDescriptor; }

        public override string ToString() { return Label; }
        public CadControlDescriptor op_Assign(CadControlDescriptor other)
        {
            return this; 
        }
        /// <summary>
        /// Hands out the stored pointer untyped, so callers can pass it on without knowing the CAD
        /// descriptor type.
        /// </summary>
        public virtual unsafe void* GetUnmanagedPtrX() { return (void*)m_pUnmanaged; }
        public virtual unsafe IControlDescriptor.Type Controltype {
            get { return (IControlDescriptor.Type)NativeMethods.CadControl_GetType(m_pUnmanaged); } }
        public virtual unsafe bool UnitLabel {
            [return: MarshalAs(UnmanagedType.U1)] get {
                return NativeMethods.CadControl_IsUnitLabel(m_pUnmanaged) != 0; } }
        public virtual unsafe bool Visible {
            [return: MarshalAs(UnmanagedType.U1)] get {
                return NativeMethods.CadControl_IsVisible(m_pUnmanaged) != 0; } }
        public virtual unsafe bool ReadOnly {
            [return: MarshalAs(UnmanagedType.U1)] get {
                return NativeMethods.CadControl_IsReadOnly(m_pUnmanaged) != 0; } }
        public virtual unsafe bool DataControl {
            [return: MarshalAs(UnmanagedType.U1)] get {
                return NativeMethods.CadControl_IsDataControl(m_pUnmanaged) != 0; } }
        public virtual unsafe bool Needed {
            [return: MarshalAs(UnmanagedType.U1)] get {
                return NativeMethods.CadControl_IsNeeded(m_pUnmanaged) != 0; } }
        /// <summary>
        /// The native tab position is scaled by ten. Integer division truncates, so a native 35
        /// gives 3 and 40 gives 4.
        /// </summary>
        public virtual unsafe int TabPosition { get { return NativeMethods.CadControl_GetTabPosition(m_pUnmanaged) / 10; } }
        public unsafe virtual IControlDescriptor BaseControlDesc
        {
            get {
                unsafe
                {
                    // Each navigation getter asks the native side twice: once to test for null and
                    // once for the pointer it wraps. Null therefore maps to null, and otherwise
                    // every read creates a new wrapper.
                    if (NativeMethods.CadControl_GetBaseControlDesc(m_pUnmanaged) == null) return null;
                    // The native base descriptor pointer is reinterpreted as a design-mode control
                    // descriptor before it is wrapped.
                    return new CADModel.CadDesignModeControlDescriptor((CSolroFenCad_DesignModeControlDescriptor*)NativeMethods.CadControl_GetBaseControlDesc(m_pUnmanaged));
                }
            }
        }
        public unsafe virtual IControlDescriptor MainControlDesc {
            get {
                unsafe {
                    if (NativeMethods.CadControl_GetMainControlDesc(m_pUnmanaged) == null) return null;
                    return new CADModel.CadDesignModeControlDescriptor((CSolroFenCad_DesignModeControlDescriptor*)NativeMethods.CadControl_GetMainControlDesc(m_pUnmanaged));
                }
            }
        }
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IEntityDescriptor     EntityDesc {
            get {
                unsafe {
                    if (NativeMethods.CadControl_GetEntityDesc(m_pUnmanaged) == null) return null;
                    return new CADModel.CadEntityDescriptor(NativeMethods.CadControl_GetEntityDesc(m_pUnmanaged));
                }
            }
        }
        public virtual unsafe SolroFen.Internal.Model.Interfaces.IAttributeDescriptor   AttributeDesc {
            get {
                unsafe {
                    if (NativeMethods.CadControl_GetAttributeDesc(m_pUnmanaged) == null) return null;
                    return new CADModel.CadAttributeDescriptor(NativeMethods.CadControl_GetAttributeDesc(m_pUnmanaged));
                }
            }
        }
        public virtual unsafe IPropertyPageDescriptor       PropPageDesc { 
            get {
                unsafe {
                    if (NativeMethods.CadControl_GetPropPageDesc(m_pUnmanaged) == null) return null;
                    // The native page pointer is reinterpreted as the design-mode page type, so a
                    // non-null result is always a CadDesignModePropertyPageDescriptor.
                    return new CADModel.CadDesignModePropertyPageDescriptor((CSolroFenCad_DesignModePropertyPageDescriptor*)NativeMethods.CadControl_GetPropPageDesc(m_pUnmanaged));
                }
            }
        }
        public virtual Point Location
        {
            get
            {
                Point ptLocation = new Point();
                // Coordinates is a boxed value, and unboxing it as Rect throws
                // InvalidCastException if it holds any other type. With Left 10 and Top 20 the
                // result is Point(10, 20); Right and Bottom are ignored.
                ptLocation.X = ((Rect)Coordinates).Left;
                ptLocation.Y = ((Rect)Coordinates).Top;
                return ptLocation;
            }
        }


        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool p)
        {
        }
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

    }
}
