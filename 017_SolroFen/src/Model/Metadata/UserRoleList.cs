/*
 * A serializable List of UserRole whose three constructors just forward an array, an initial
 * capacity, or nothing to List.
 */
using System;
using System.Collections.Generic;

namespace SolroFen.Model.Metadata
{
	[Serializable]
        public class UserRoleList : List<UserRole>
	{
		public UserRoleList(UserRole[] arr) : base(arr)
		{ }

		public UserRoleList(int nSize) : base(nSize)
		{ }

		public UserRoleList() : base()
		{ }

	}
}
