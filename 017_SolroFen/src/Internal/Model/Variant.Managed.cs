/*
 * Converts kernel values between native variants and managed objects. The getter of ManagedValue
 * switches on the native data type. The setter checks the managed value's runtime type in a fixed
 * order and assigns the matching native value. Arrays go one element at a time through a temporary
 * owned Variant, which the getter reads back and the setter converts. Whether the native variant
 * is deleted depends on m_bOwnsNative, which the constructor sets.
 */
using System;
using System.Collections.Generic;

namespace SolroFen.Internal.Model
{
	/// <summary>
	/// Managed side of a kernel value: wraps a native variant (owned when created here) and converts
	/// between native data types and managed values.
	/// </summary>
	public partial class Variant
	{
		/// <summary>
		/// Allocates a new native variant and marks it owned, so disposing this wrapper deletes it.
		/// </summary>
		public unsafe Variant()
		{
			m_pNative = CSolroFen_Variant.New();
			m_bOwnsNative = true;
		}

		public Variant(object value) : this()
		{
			ManagedValue = value;
		}

		/// <summary>
		/// Wraps an existing native variant without owning it, so disposing this wrapper leaves the
		/// native object alive.
		/// </summary>
		internal unsafe Variant(CSolroFen_Variant* pNative)
		{
			m_pNative = pNative;
			m_bOwnsNative = false;
		}

		public static unsafe decimal GetNativeNumberAsManagedDecimal(CSolroFen_Variant* pNative)
		{
			return new decimal(CSolroFen_Variant.GetFloatValue(pNative));
		}

		public static unsafe decimal[] GetNativeNumberArrayAsManagedDecimalArray(CSolroFen_Variant* pNative)
		{
			int nSize = CSolroFen_Variant.GetArraySize(pNative);
			decimal[] result = new decimal[nSize];
			// A single owned element variant receives each array item in turn and is disposed
			// after the loop.
			using (Variant element = new Variant())
			{
				for (int i = 0; i < nSize; i++)
				{
					CSolroFen_Variant.GetArrayValue(pNative, i, element.m_pNative);
					result[i] = GetNativeNumberAsManagedDecimal(element.m_pNative);
				}
			}
			return result;
		}

		/// <summary>
		/// The value as a managed object: int, double, string, DateTime, byte[], arrays of these, or null.
		/// Entity ids, entities and entity lists come as their int handles.
		/// </summary>
		public unsafe object ManagedValue
		{
			get
			{
				// The null check comes first, so a null native value returns null whatever its
				// data type.
				if (IsNull)
					return null;
				switch (PitDataType)
				{
					case PITDATATYPECLASS.Int32:
					case PITDATATYPECLASS.EntityId:
					case PITDATATYPECLASS.Entity:
					case PITDATATYPECLASS.EntityList:
						// Entity ids, entities and entity lists all come back as their integer
						// handle.
						return CSolroFen_Variant.GetIntValue(m_pNative);
					case PITDATATYPECLASS.Float80:
						return CSolroFen_Variant.GetFloatValue(m_pNative);
					case PITDATATYPECLASS.String:
					case PITDATATYPECLASS.Clob:
						return new string(CSolroFen_Variant.GetStringValue(m_pNative));
					case PITDATATYPECLASS.Date:
					case PITDATATYPECLASS.Time:
						// The native date is an OLE Automation date, so 1.5 becomes 1899-12-31
						// 12:00.
						return DateTime.FromOADate(CSolroFen_Variant.GetDateValue(m_pNative));
					case PITDATATYPECLASS.Blob:
						// The buffer is sized to the blob and pinned, so the native copy writes
						// straight into it.
						byte[] data = new byte[CSolroFen_Variant.GetBlobSize(m_pNative)];
						fixed (byte* pData = data)
							CSolroFen_Variant.GetBlobValue(m_pNative, pData);
						return data;
					case PITDATATYPECLASS.IntArray:
					case PITDATATYPECLASS.EntityIdArray:
						// Each element is read through ManagedValue and cast to T, so an element
						// of another type throws InvalidCastException.
						return GetArray<int>();
					case PITDATATYPECLASS.FloatArray:
						return GetArray<double>();
					case PITDATATYPECLASS.StringArray:
						return GetArray<string>();
					case PITDATATYPECLASS.DateArray:
					case PITDATATYPECLASS.TimeArray:
						return GetArray<DateTime>();
					default:
						return null;
				}
			}
			set
			{
				if (value == null)
				{
					SetNull();
				}
				else if (value is bool)
				{
					// A bool is stored as the integer 1 or 0.
					CSolroFen_Variant.op_Assign(m_pNative, (bool)value ? 1 : 0);
				}
				else if (value is int || value is short || value is byte || value is long || value is uint)
				{
					// Convert.ToInt32 throws OverflowException for a long or uint outside the int
					// range, such as the uint 3000000000.
					CSolroFen_Variant.op_Assign(m_pNative, Convert.ToInt32(value));
				}
				else if (value is double || value is float || value is decimal)
				{
					// A decimal goes through double, so digits beyond double precision are lost.
					CSolroFen_Variant.op_Assign(m_pNative, Convert.ToDouble(value));
				}
				else if (value is DateTime)
				{
					CSolroFen_Variant.SetDateValue(m_pNative, ((DateTime)value).ToOADate(), 0);
				}
				else if (value is byte[])
				{
					// This check comes before the general Array case, so byte arrays become blobs
					// instead of element arrays.
					byte[] data = (byte[])value;
					fixed (byte* pData = data)
						CSolroFen_Variant.SetBlobValue(m_pNative, pData, data.Length);
				}
				else if (value is Array)
				{
					SetArray((Array)value);
				}
				else
				{
					// Strings and any other objects are stored as the text that ToString returns.
					fixed (char* pText = value.ToString())
						CSolroFen_Variant.op_Assign(m_pNative, pText);
				}
			}
		}

		private unsafe T[] GetArray<T>()
		{
			int nSize = CSolroFen_Variant.GetArraySize(m_pNative);
			T[] result = new T[nSize];
			using (Variant element = new Variant())
			{
				for (int i = 0; i < nSize; i++)
				{
					CSolroFen_Variant.GetArrayValue(m_pNative, i, element.m_pNative);
					result[i] = (T)element.ManagedValue;
				}
			}
			return result;
		}

		private unsafe void SetArray(Array value)
		{
			Type t = value.GetType().GetElementType();
			// An int[] selects IntArray. A double[], decimal[] or float[] selects FloatArray, and
			// DateTime[] selects DateArray. Any other element type, such as short[] or object[],
			// selects StringArray.
			SolroFen_DataType eType = t == typeof(int) ? SolroFen_DataType.IntArray
				: t == typeof(double) || t == typeof(decimal) || t == typeof(float) ? SolroFen_DataType.FloatArray
				: t == typeof(DateTime) ? SolroFen_DataType.DateArray : SolroFen_DataType.StringArray;
			// The array type is set before resizing, so the resize applies to an array of that
			// type.
			CSolroFen_Variant.SetNullType(m_pNative, eType);
			CSolroFen_Variant.ResizeArray(m_pNative, value.Length);
			for (int i = 0; i < value.Length; i++)
			{
				// Each element is converted through a temporary owned Variant, which is disposed
				// after its value is copied in.
				using (Variant element = new Variant(value.GetValue(i)))
					CSolroFen_Variant.SetArrayValue(m_pNative, i, element.m_pNative);
			}
		}

		public override string ToString()
		{
			object value = ManagedValue;
			// The invariant culture makes 1.5 format as "1.5" in every locale, and a null value
			// gives an empty string.
			return value == null ? "" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
