/*
 * Extends IControlDescriptor for editing. Most members are redeclared with new to add a setter to
 * the inherited getter, and DataField, ComplexAttributeDesc, IsDeleted and IsModified are added.
 * Through an IControlDescriptor reference, only the getters are visible.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;

using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;

using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Cad.Native.Enumerators;

using ClassLib;
using Enumerators = SolroFen.Internal.Frontend.Enumerators;

using Cad = SolroFen.Internal.Frontend.Cad;
using Cad_Enums = SolroFen.Internal.Frontend.Cad.Native.Enumerators;
using Cad_Descriptors = SolroFen.Internal.Frontend.Cad.Native.Descriptors;
using BootDescriptors = SolroFen.Internal.Frontend.Interfaces;
using BootInterfaces = SolroFen.Internal.Frontend.Interfaces;

using Dotnet = SolroFen.Internal.Dotnet;
using DotnetDescriptors = SolroFen.Internal.Dotnet.Descriptors;
using LogUtils;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Internal.Frontend.Interfaces
{	public interface IDesignModeControlDescriptor : IControlDescriptor
	{

        #region Properties
        /// <summary>
        /// A single property can satisfy both this declaration and the getter-only base
        /// declaration, as CadDesignModeControlDescriptor's properties do.
        /// </summary>
        new Type Controltype { get; set; }
        new bool Visible { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        new bool ReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        new bool Needed { [return: MarshalAs(UnmanagedType.U1)] get;[param: MarshalAs(UnmanagedType.U1)] set; }
        #region Properties only for FM
        new String ControlName { get; set; }
        String DataField { get; set; }
        new String Label { get; set; }
        new String HelpText { get; set; }
        new Int32 TabPosition { get; set; }

        /// <summary>
        /// CadDesignModeControlDescriptor's setters for these accept only Cad wrapper instances,
        /// because they cast the value to reach its native pointer.
        /// </summary>
        new IControlDescriptor BaseControlDesc { get; set; }
        new IControlDescriptor MainControlDesc { get; set; }
        new IAttributeDescriptor AttributeDesc { get; set; }
        IComplexAttributeDescriptor ComplexAttributeDesc { get; set; }
        new IPropertyPageDescriptor PropPageDesc { get; set; }
        new UnitBase Unit { get; set; }
        new Point Location { get; set; }
        new Size SizeProp { get; set; }
        bool IsDeleted { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// IsModified has only a getter, unlike the other design-mode additions.
        /// </summary>
        bool IsModified { [return: MarshalAs(UnmanagedType.U1)] get; }
        #endregion
        #endregion
    }
}
