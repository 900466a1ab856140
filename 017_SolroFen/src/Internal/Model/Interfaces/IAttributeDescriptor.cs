using System;

using SolroFen.Internal.Model;

using SolroFen.Internal.Model.Descriptor;

namespace SolroFen.Internal.Model.Interfaces
{
	public interface IAttributeDescriptor
	{
		/// <summary>
		/// AttributeDescriptor name. 
		/// </summary>
		string Name { get; }

		/// <summary>
		/// AttributeDescriptor printname.
		/// </summary>
		string PrintName { get; }

		/// <summary>
		/// AttributeDescriptor helptext.
		/// </summary>
		string HelpText { get; }

		/// <summary>
		/// AttributeDescriptor type.
		/// </summary>
		string Type { get; }

		/// <summary>
		/// AttributeDescriptor precision. 
		/// </summary>
		UInt16 Precision { get; }

		/// <summary>
		/// AttributeDescriptor measure. 
		/// </summary>
		UInt32 Length { get; }

		/// <summary>
		/// AttributeDescriptor needed state. 
		/// </summary>
		Boolean Needed { get; }

		/// <summary>
		/// AttributeDescriptor deleted state. 
		/// </summary>
		Boolean IsDeleted{ get; }

		/// <summary>
		/// Returns the EntityDescriptor. 
		/// </summary>
		IEntityDescriptor EntityDesc { get; }

		/// <summary>
		/// Returns the foreign EntityDescriptor if the class is link. 
		/// </summary>
		IEntityDescriptor ForeignEntityDesc { get; }

		/// <summary>
		/// Returns the unit object.
		/// </summary>
		UnitBase Unit { get; }
	}
}
