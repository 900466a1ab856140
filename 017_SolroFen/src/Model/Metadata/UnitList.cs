/*
 * A serializable List of Unit whose constructors only forward an array, an initial capacity, or
 * nothing to List.
 */
using System;
using System.Collections.Generic;

namespace SolroFen.Model.Metadata
{
	[Serializable]
        public class UnitList : List<Unit>
	{
		public UnitList(Unit[] arr):base(arr)
		{ }
		
		public UnitList(int nSize):base(nSize)
		{ }

		public UnitList() : base()
		{ }

	}
}
