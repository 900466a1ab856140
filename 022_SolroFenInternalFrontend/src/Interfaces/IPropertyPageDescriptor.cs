/*
 * Read-only view of one property page: its controls, entity, entity id, name, title and parent
 * page. CadPropertyPageDescriptor implements IsDirectControl to return true for every control.
 */
using System;
using System.Collections.Generic;
using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;

using SolroFen.Internal.Frontend.Cad.Native.Enumerators;

using ClassLib;
using Enumerators = SolroFen.Internal.Frontend.Enumerators;

using Cad = SolroFen.Internal.Frontend.Cad;
using Cad_Enums = SolroFen.Internal.Frontend.Cad.Native.Enumerators;
using Cad_Descriptors = SolroFen.Internal.Frontend.Cad.Native.Descriptors;
using BootDescriptors = SolroFen.Internal.Frontend.Interfaces;

using Dotnet = SolroFen.Internal.Dotnet;
using DotnetDescriptors = SolroFen.Internal.Dotnet.Descriptors;

using LogUtils;
using System.Runtime.InteropServices;

namespace SolroFen.Internal.Frontend.Interfaces
{
    public interface IPropertyPageDescriptor
    {
        /// <summary>
        /// The result is marshalled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDirectControl(IControlDescriptor control);
        List<IControlDescriptor> Controls { get; }
        IEntityDescriptor EntityDesc { get; }

        string EntityId { get; }
        String Name { get; }
        String Title { get; }
        IPropertyPageDescriptor Parent { get; }       
    }
}
