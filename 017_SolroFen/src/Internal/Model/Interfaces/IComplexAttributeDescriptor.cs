using System;

using SolroFen.Internal.Model.Descriptor;

namespace SolroFen.Internal.Model.Interfaces
{
	public interface IComplexAttributeDescriptor {
		/// <summary>
		/// Returns the name of the descriptor.
		/// </summary>
		string ToString();

		/// <summary>
		/// property for the name
		/// </summary>
		string Name { get; }
		/// <summary>
		/// property for the entity descriptor
		/// </summary>
		IEntityDescriptor EntityDesc { get; }

		/// <summary>
		/// property for the simple attribute flag
		/// </summary>
		Boolean IsSimpleAttribute { get; }
	
		/// <summary>
		/// property for the attribute semantic
		/// </summary>
		string Type { get; }
	
		/// <summary>
		/// property for the unit
		/// </summary>
		UnitBase Unit { get; }

		/// <summary>
		/// property for the attribute descriptor
		/// </summary>
		IAttributeDescriptor SelAttributeDesc { get; }

		/// <summary>
		/// property for the attribute printname
		/// </summary>
		string PrintName { get; }
	}
}
