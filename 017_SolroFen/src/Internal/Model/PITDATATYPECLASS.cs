/*
 * Names the integer codes of data type classes, listed out of numeric order; Void is -1 and
 * Unknown is 0.
 */
using System;

namespace SolroFen.Internal.Model
{
	public enum PITDATATYPECLASS
	{
		String = 3,
		Int32 = 1,
		Void = -1,
		EntityIdArray = 17,
		DateArray = 16,
		TimeArray = 15,
		StringArray = 14,
		FloatArray = 13,
		IntArray = 12,
		Blob = 10,
		Float80 = 2,
		Unknown = 0,
		Clob = 11,
		EntityList = 9,
		Entity = 8,
		EntityId = 7,
		Date = 6,
		dummy = 5,
		Time = 4,
	}
}
