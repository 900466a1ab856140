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

using SolroFen.Internal.Dotnet.Controls;
using LogUtils;
using SolroFen.Internal.Frontend.Cad.Native.Descriptors;
using Logger = LogUtils.Logger;
using SolroFen.Internal.Frontend;
using cmAppCad = SolroFen.Internal.Frontend.Cad;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Internal.Frontend.Interfaces
{	
    public interface IDesignModeSheetDescriptor : ISheetDescriptor
	{
		/// <summary>
		/// Adds a property page.
		/// </summary>
		/// <param name="ppDesc">Descriptor of the property page to be added to the form.</param>
		void Add(IDesignModePropertyPageDescriptor ppDesc);

		void GetDesignModePropertyPages(ref List<IDesignModePropertyPageDescriptor> list);
		
        /// <summary>
		/// Removes a page from the form.
		/// </summary>
		/// <param name="pPageDescriptor">Descriptor of the page to be removed from the form.</param>
		void RemovePage(IDesignModePropertyPageDescriptor pPageDescriptor);
	}
}
