using System;

namespace SolroFen.Model.Metadata
{
	/// <summary>
	/// wrapper class for a unique attribute constraint
	/// </summary>
	public class UniqueAttributeConstraint
	{
		/// <summary>
		/// standard System.Object constructor
		/// </summary>
		public UniqueAttributeConstraint()
		{
		}
	}

}
