/*
 * Extends IPropertyPageDescriptor with control membership operations and settable page data. Name
 * and Title are redeclared with new to add setters. TabPosition, SheetDesc and IsDeleted are first
 * declared here.
 */
using System.Collections.Generic;
using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;

using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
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
using System.Runtime.InteropServices;
using SolroFen.Internal.Dotnet.Controls;
using LogUtils;
using SolroFen.Internal.Frontend.Cad.Native.Descriptors;
using Logger = LogUtils.Logger;
using SolroFen.Internal.Frontend;

using solroFen = SolroFen;
using System.Windows.Forms;


namespace SolroFen.Internal.Frontend.Interfaces
{	public interface IDesignModePropertyPageDescriptor : IPropertyPageDescriptor
	{
		/// <summary>
		/// The list is passed by ref, so an implementation may fill the caller's list or replace it
		/// with another list.
		/// </summary>
		void GetDesignModeControls(ref System.Collections.Generic.List<IDesignModeControlDescriptor> list);
		void RemoveControl(IDesignModeControlDescriptor pControlDescriptor);
		void AddControl(IDesignModeControlDescriptor pControlDescriptor);
        /// <summary>
        /// The result is marshalled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
		bool IsControlAdded(IDesignModeControlDescriptor pControlDescriptor);
		#region Properties
		new string Name
		{
			get;
			set;
		}
		new string Title 
		{
			get;
			set;
		}
		/// <summary>
		/// TabPosition has no new modifier, because IPropertyPageDescriptor declares no
		/// TabPosition. CadDesignModePropertyPageDescriptor passes the set value on unscaled.
		/// </summary>
		int TabPosition
		{
			get;
			set;
		}
		ISheetDescriptor SheetDesc
		{
			get;
			set;
		}
		bool IsDeleted
		{
            [return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
        }
        #endregion
        }
}
