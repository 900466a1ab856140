using System.Collections.Generic;

using SolroFen.Internal.Model.Descriptor;

namespace SolroFen.Internal.Model.Interfaces
{
	public interface IEntityDescriptor
	{
		/// <summary>
		/// Returns the Entity name. 
		/// </summary>
		string Name { get; }
		
		/// <summary>
		/// Returns the Entity printname. 
		/// </summary>
		string PrintName { get; }

		/// <summary>
		/// Returns the list of IAttributeDescriptors. 
		/// </summary>
		List<IAttributeDescriptor> AttributeDescriptors { get; }

		/// <summary>
		/// Returns the list of IEntityDescriptors. 
		/// </summary>
		List<IEntityDescriptor> DerivedEntityDescriptors { get; }

		/// <summary>
		/// Returns the IComplexAttributeDescriptor for a given path.
		/// </summary>
		/// <param name="sName"> The attribut name </param>
		IComplexAttributeDescriptor GetComplexAttributeDesc(string sName);

		/// <summary>
		/// Returns a complete IComplexAttributeDescriptor for an incomplete IComplexAttributeDescriptor.
		/// This IComplexAttributeDescriptor is only helpful if the last AttributeDescriptor is a ForeignEntityDescriptor.
		/// In the case where the last AttributeDescriptor is not a ForeignEntityDescriptor 
		/// this function returns exactly the IComplexAttributeDescriptor passed as an parameter(Standard Case).
		/// <param name="compAttDesc"> The incomplete IComplexAttributeDescriptor </param>
		/// <param name="attDesc"> Is needed to calculate for for the completed complex attribute descriptor </param>
		IComplexAttributeDescriptor GetComplexAttributeDesc(IComplexAttributeDescriptor compAttDesc, IAttributeDescriptor attDesc);
	}
}
