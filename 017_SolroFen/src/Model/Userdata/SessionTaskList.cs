/*
 * A serializable List of SessionTask whose constructors forward an array, an initial capacity, or
 * nothing to the List base class.
 */
using System;
using System.Collections.Generic;

namespace SolroFen.Model.Userdata
{
	[Serializable]
        public class SessionTaskList : List<SessionTask>
	{
		public SessionTaskList(SessionTask[] arr):base(arr)
		{ }

		public SessionTaskList(int nSize):base(nSize)
		{ }

		public SessionTaskList() : base()
		{ }

	}
}
