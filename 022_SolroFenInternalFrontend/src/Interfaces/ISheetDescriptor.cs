/*
 * Read-only view of a form sheet: its entity, width and height, page size and property pages.
 */
using System.Collections.Generic;
using SolroFen.Internal.Frontend.Cad.Native.Enumerators;

using SolroFen.Internal.Model.Interfaces;

using cmAppCad = SolroFen.Internal.Frontend.Cad;

namespace SolroFen.Internal.Frontend.Interfaces
{
    public interface ISheetDescriptor
    {
        IEntityDescriptor EntityDesc { get; }
        int Width { get; }
        int Height { get; }
        List<IPropertyPageDescriptor> PropertyPages { get; }
        System.Drawing.Size PageSize { get; }
    }
}
