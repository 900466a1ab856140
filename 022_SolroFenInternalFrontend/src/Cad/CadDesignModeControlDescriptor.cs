/*
 * Turns a read-only control descriptor into an editable one. Every getter defers to the
 * CadControlDescriptor base. Each setter shown passes this object's typed native pointer and the
 * new value to a Module1 function. The members are declared new virtual, so they hide the base
 * members. A setter can only be reached through a CadDesignModeControlDescriptor or
 * IDesignModeControlDescriptor reference; a call through a CadControlDescriptor reference gets the
 * base member instead. Disposal runs this class's empty OnDispose first and then the base cleanup,
 * even if the first step throws.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Frontend.Interfaces;
using Enumerators = SolroFen.Internal.Frontend.Enumerators;

using SolroFen.Internal.Dotnet.Controls;
using SolroFen.Internal.Dotnet.Controls.Dialogs;
using SolroFen.Internal.Dotnet.Controls.Models.Enumerators;
using SolroFen.Internal.Dotnet.Controls.Models.Descriptors;
using Dotnet = SolroFen.Internal.Dotnet;
using DotnetDescriptors = SolroFen.Internal.Dotnet.Descriptors;

using BootDescriptors = SolroFen.Internal.Frontend.Interfaces;
using LogUtils;

namespace SolroFen.Internal.Frontend.Cad
{
	public partial class CadDesignModeControlDescriptor : CadControlDescriptor, IDesignModeControlDescriptor
	{
        /// <summary>
        /// This field has the same name as the base class's m_pUnmanaged and hides it. Which field
        /// a caller reads depends on the static type it casts to, as the descriptor setters below
        /// show by casting to CadControlDescriptor. It holds the same address the constructor hands
        /// to the base.
        /// </summary>
        public unsafe CSolroFenCad_DesignModeControlDescriptor* m_pUnmanaged;
		/// <summary>
		/// The base constructor runs first and receives the pointer cast to
		/// CSolroFenCad_ControlDescriptor*. Only after it returns is the typed field below filled.
		/// </summary>
		public unsafe CadDesignModeControlDescriptor(CSolroFenCad_DesignModeControlDescriptor* pUnmanaged) : base((CSolroFenCad_ControlDescriptor*)pUnmanaged)
		{
			// seen becomes true only once the field assignment has completed. If it has not, the
			// finally block disposes the half-built object before the exception leaves the
			// constructor.
			bool seen = false;
            try
            {
                m_pUnmanaged = (CSolroFenCad_DesignModeControlDescriptor*)pUnmanaged;
                seen = true;
            }
            finally
            {
                if (seen == false)
                {
                    this.Dispose(true);
                }
            }

		}
        #region Public Properties
        public new virtual IControlDescriptor.Type Controltype
        {
            get
            {
                return base.Controltype;
            }
        }
        /// <summary>
        /// The getter reads through the base class. The setter converts the bool to 1 for true and
        /// 0 for false and passes it, with this object's native pointer, to Module1.alg. The U1
        /// attributes marshal the bool as a single byte.
        /// </summary>
        public unsafe new virtual bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
			get
			{
                return base.Visible;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
                Module1.alg((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, value?1:0);
			}
        }
        /// <summary>
        /// Same pattern as Visible, with the 1 or 0 value going to Module1.ale.
        /// </summary>
        public unsafe new virtual bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
			get
			{
                return base.ReadOnly;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
                Module1.ale((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, value ? 1 : 0);
			}
        }
        /// <summary>
        /// Same pattern as Visible, with the 1 or 0 value going to Module1.alf.
        /// </summary>
        public unsafe new virtual bool Needed
        {
            [return: MarshalAs(UnmanagedType.U1)]
			get
			{
                return base.Needed;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
                Module1.alf((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, value ? 1 : 0);
            }
        }

        #region Properties only for FM
        public new virtual string ControlName
        {
            get
            {
                return base.ControlName;
            }
        }
        public new virtual string DataField
        {
            get
            {
                return base.DataField;
            }
        }
        public new virtual string Label
        {
            get
            {
                return base.Label;
            }
        }
        public new virtual string HelpText
        {
            get
            {
                return base.HelpText;
            }
        }
        public new virtual ValueType Coordinates
        {
            get
            {
                return base.Coordinates;
            }
        }
        /// <summary>
        /// The setter scales the value before the native call: setting 3 passes 30 to Module1.alc.
        /// </summary>
        public unsafe new virtual int TabPosition
        {
            get
            {
                return base.TabPosition;
            }
            set
            {
                Module1.alc((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, value * 10);
            }
        }
        /// <summary>
        /// The setter casts the value to CadControlDescriptor. Any other IControlDescriptor
        /// implementation throws InvalidCastException, and null throws NullReferenceException when
        /// m_pUnmanaged is read. The base-typed pointer is recast to
        /// CSolroFenCad_DesignModeControlDescriptor* before it goes to Module1.alo.
        /// </summary>
        public unsafe new virtual IControlDescriptor BaseControlDesc
        {
            get
            {
                return base.BaseControlDesc;
            }
            set
            {
                Module1.alo((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, (CSolroFenCad_DesignModeControlDescriptor*)((CadControlDescriptor)value).m_pUnmanaged);
            }
        }
        /// <summary>
        /// Same casting rules as BaseControlDesc, with the pointer going to Module1.aln.
        /// </summary>
        public unsafe new virtual IControlDescriptor MainControlDesc
        {
            get
            {
                return base.MainControlDesc;
            }
            set
            {
                Module1.aln((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, (CSolroFenCad_DesignModeControlDescriptor*)((CadControlDescriptor)value).m_pUnmanaged);
            }
        }
        /// <summary>
        /// The value must be a CadEntityDescriptor, and its m_pUnmanaged goes to Module1.alk as is.
        /// Another implementation or null throws before the native call is made.
        /// </summary>
        public unsafe new virtual IEntityDescriptor EntityDesc
        {
            get
            {
                return base.EntityDesc;
            }
            set
            {
                Module1.alk((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, ((CadEntityDescriptor)value).m_pUnmanaged);
            }
        }
        /// <summary>
        /// Same rule with CadAttributeDescriptor, whose pointer goes to Module1.all.
        /// </summary>
        public unsafe new virtual IAttributeDescriptor AttributeDesc
        {
            get
            {
                return base.AttributeDesc;
            }
            set
            {
                Module1.all((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, ((CadAttributeDescriptor)value).m_pUnmanaged);
            }
        }
        /// <summary>
        /// Same rule with CadPropertyPageDescriptor and Module1.alm. A
        /// CadDesignModePropertyPageDescriptor is accepted here; it supplies its base-class field,
        /// which its constructor fills with the same address as its own typed field.
        /// </summary>
        public unsafe new virtual IPropertyPageDescriptor PropPageDesc
        {
            get
            {
                return base.PropPageDesc;
            }
            set
            {
                Module1.alm((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, ((CadPropertyPageDescriptor)value).m_pUnmanaged);
            }
        }
        /// <summary>
        /// The setter converts the value to NativeUnitBaseHandle and recasts its NativePtr to
        /// CSolroFen_UnitBase* for Module1.alp. A UnitBase that does not convert to that handle
        /// type fails before the native call.
        /// </summary>
        public unsafe new virtual UnitBase Unit
        {
            get
            {
                return base.Unit;
            }
            set
            {
                Module1.alp((CSolroFenCad_DesignModeControlDescriptor*)m_pUnmanaged, (CSolroFen_UnitBase*)((NativeUnitBaseHandle)value).NativePtr);
            }
        }
        public new virtual Point Location
        {
            get
            {
                return base.Location;
            }
        }
        public new virtual Size SizeProp
        {
            get
            {
                return base.SizeProp;
            }
        }
        public virtual bool IsDeleted
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
            }
        }
        public virtual IComplexAttributeDescriptor ComplexAttributeDesc
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion
        #endregion
        #region Destructor
        /// <summary>
        /// With p true, OnDispose runs, and the finally block makes base.Dispose(true) run even if
        /// OnDispose throws. With p false, only base.Dispose(false) runs and OnDispose is skipped.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool p)
        {
            if (p)
            {
                try
                {
                    OnDispose();

                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else{
                base.Dispose(false);
                return;
            }
        }
        private void OnDispose()
        {
        }


        #endregion

    }

}
