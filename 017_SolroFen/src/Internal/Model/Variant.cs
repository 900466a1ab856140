/*
 * Wraps a native variant pointer, m_pNative, in a managed object. Assignment methods push int,
 * object or variant values into it, and implicit conversions and Is... getters read it back.
 * Comparison methods delegate to native operators. Most members first copy m_pNative into a local
 * and return a fixed result when it is null, so a wrapper without a native value reads as 0, 0.0,
 * null or false rather than failing. Dispose(bool) sends true to DisposeNative and false to
 * FinalizeNative.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace SolroFen.Internal.Model
{
	public partial class Variant : NativeObject, IDisposable
	{
/// <summary>
/// Hands the given native pointer to the pointer constructor; Attribute.Init uses this to read a
/// variant that sits inside a native attribute record.
/// </summary>
public static unsafe Variant FromNative(CSolroFen_Variant* v) 
	{ 
		return new Variant(  v); 
	}
/// <summary>
/// Writes an int into the native value and returns this so assignments can chain; with no native
/// value nothing is written, but this is still returned.
/// </summary>
[SpecialName]
		public unsafe  Variant op_Assign(int iValue)
		{
			CSolroFen_Variant* native = m_pNative;
			if (native != null)
			{
				CSolroFen_Variant.op_Assign(native, iValue);
			}
			return this;
		}
/// <summary>
/// Stores any managed object through ManagedValue; passing the wrapper itself is skipped by
/// reference comparison, so a variant is never assigned to itself.
/// </summary>
[SpecialName]
		public  Variant op_Assign(object v)
		{
			if (v != this) 
			{
				ManagedValue = v;
			}
			return this;
		}
/// <summary>
/// Copies another wrapper's native value into this one through the native assignment;
/// self-assignment is skipped, and nothing happens when this wrapper has no native value.
/// </summary>
[SpecialName]
		public unsafe  Variant op_Assign(Variant v)
		{
			if (v != this)
			{
				CSolroFen_Variant* native = m_pNative;
				if (native != null)
				{
					CSolroFen_Variant.op_Assign(native, v.m_pNative);
				}
			}
			return this;
		}
/// <summary>
/// Overload for callers that hold a raw native pointer but no wrapper.
/// </summary>
[SpecialName]
		internal unsafe  Variant op_Assign(CSolroFen_Variant* v)
		{
			CSolroFen_Variant* native = m_pNative;
			if (native != null)
			{
				CSolroFen_Variant.op_Assign(native, v);
			}
			return this;
		}
		/// <summary>
		/// Returns the native int only when IsInt is nonzero; any other kind, or a missing native
		/// value, yields 0 rather than a converted number.
		/// </summary>
		public static unsafe implicit operator int(Variant v)
		{
			CSolroFen_Variant* native = v.m_pNative;
			if (native != null && CSolroFen_Variant.IsInt(native) != 0)
			{
				return CSolroFen_Variant.GetIntValue(v.m_pNative);
			}
			return 0;
		}
		/// <summary>
		/// Mirrors the int conversion with the float check: a value for which IsFloat is zero, even
		/// one for which IsInt holds, reads as 0.0.
		/// </summary>
		public static unsafe implicit operator double(Variant v)
		{
			CSolroFen_Variant* native = v.m_pNative;
			if (native != null && CSolroFen_Variant.IsFloat(native) != 0)
			{
				return CSolroFen_Variant.GetFloatValue(v.m_pNative);
			}
			return (double)(0.0);
		}
		/// <summary>
		/// Uses GetNativeNumberAsManagedDecimal only for values flagged as float; otherwise it
		/// returns a decimal built from 0.0, which equals 0m.
		/// </summary>
		public static unsafe implicit operator decimal(Variant v)
		{
			CSolroFen_Variant* native = v.m_pNative;
			if (native != null && CSolroFen_Variant.IsFloat(native) != 0)
			{
				return Variant.GetNativeNumberAsManagedDecimal(v.m_pNative);
			}
			decimal result = new decimal((double)(0.0));
			return result;
		}
		/// <summary>
		/// Returns null, not an empty array, unless the native value is a float array, so callers
		/// must check the result for null.
		/// </summary>
		public static unsafe implicit operator decimal[](Variant v)
		{
			CSolroFen_Variant* native = v.m_pNative;
			if (native != null && CSolroFen_Variant.IsFloatArray(native) != 0)
			{
				return Variant.GetNativeNumberArrayAsManagedDecimalArray(v.m_pNative);
			}
			return null;
		}
/// <summary>
/// With no native value this reports the operands as unequal, the opposite of op_Equality's false,
/// so the pair stays complementary in that case.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)][SpecialName]
		public unsafe  bool op_Inequality(Variant v)
		{
			bool resultbool;
			CSolroFen_Variant* native = m_pNative;
			if (native == null)
			{
				resultbool = true;
				return resultbool;
			}
			resultbool = CSolroFen_Variant.op_Inequality(native, v.m_pNative);
			return resultbool;
		}
[return: MarshalAs(UnmanagedType.U1)][SpecialName]
		public unsafe  bool op_Equality(Variant v)
		{
			bool resultbool;
			CSolroFen_Variant* native = m_pNative;
			if (native == null)
			{
				resultbool = false;
				return resultbool;
			}
			resultbool = CSolroFen_Variant.op_Equality(native, v.m_pNative);
			return resultbool;
		}
/// <summary>
/// This and the other ordering operators below return false when this wrapper has no native value,
/// so such a wrapper is neither less nor greater than anything.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)][SpecialName]
		public unsafe  bool op_LessThan(Variant v)
		{
			bool resultbool;
			CSolroFen_Variant* native = m_pNative;
			if (native == null)
			{
				resultbool = false;
				return resultbool;
			}
			resultbool = CSolroFen_Variant.op_LessThan(native, v.m_pNative);
			return resultbool;
		}
[return: MarshalAs(UnmanagedType.U1)][SpecialName]
		public unsafe  bool op_LessThanOrEqual(Variant v)
		{
			bool resultbool;
			CSolroFen_Variant* native = m_pNative;
			if (native == null)
			{
				resultbool = false;
				return resultbool;
			}
			resultbool = CSolroFen_Variant.op_LessThanOrEqual(native, v.m_pNative);
			return resultbool;
		}
[return: MarshalAs(UnmanagedType.U1)][SpecialName]
		public unsafe  bool op_GreaterThan(Variant v)
		{
			bool resultbool;
			CSolroFen_Variant* native = m_pNative;
			if (native == null)
			{
				resultbool = false;
				return resultbool;
			}
			resultbool = CSolroFen_Variant.op_GreaterThan(native, v.m_pNative);
			return resultbool;
		}
[return: MarshalAs(UnmanagedType.U1)][SpecialName]
		public unsafe  bool op_GreaterThanOrEqual(Variant v)
		{
			bool resultbool;
			CSolroFen_Variant* native = m_pNative;
			if (native == null)
			{
				resultbool = false;
				return resultbool;
			}
			resultbool = CSolroFen_Variant.op_GreaterThanOrEqual(native, v.m_pNative);
			return resultbool;
		}
/// <summary>
/// Named form of equality built on the native Equal, which returns an int where any nonzero value
/// counts as true; a missing native value gives false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
		public unsafe  bool Equal(Variant v)
		{
			bool result;
			CSolroFen_Variant* native = m_pNative;
			byte resultbool;
			if (native != null && CSolroFen_Variant.Equal(native, v.m_pNative) != 0)
			{
				resultbool = 1;
			}
			else
			{
				resultbool = 0;
			}
			result = resultbool != 0;
			return result;
		}
/// <summary>
/// Treats a missing native value as not equal, matching op_Inequality, while Less, LessEqual,
/// Greater and GreaterEqual below give false in that case.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
		public unsafe  bool NotEqual(Variant v)
		{
			bool result;
			CSolroFen_Variant* native = m_pNative;
			byte resultbool;
			if (native == null || CSolroFen_Variant.NotEqual(native, v.m_pNative) != 0)
			{
				resultbool = 1;
			}
			else
			{
				resultbool = 0;
			}
			result = resultbool != 0;
			return result;
		}
[return: MarshalAs(UnmanagedType.U1)]
		public unsafe  bool Less(Variant v)
		{
			bool result;
			CSolroFen_Variant* native = m_pNative;
			byte resultbool;
			if (native != null && CSolroFen_Variant.Less(native, v.m_pNative) != 0)
			{
				resultbool = 1;
			}
			else
			{
				resultbool = 0;
			}
			result = resultbool != 0;
			return result;
		}
[return: MarshalAs(UnmanagedType.U1)]
		public unsafe  bool LessEqual(Variant v)
		{
			bool result;
			CSolroFen_Variant* native = m_pNative;
			byte resultbool;
			if (native != null && CSolroFen_Variant.LessEqual(native, v.m_pNative) != 0)
			{
				resultbool = 1;
			}
			else
			{
				resultbool = 0;
			}
			result = resultbool != 0;
			return result;
		}
[return: MarshalAs(UnmanagedType.U1)]
		public unsafe  bool Greater(Variant v)
		{
			bool result;
			CSolroFen_Variant* native = m_pNative;
			byte resultbool;
			if (native != null && CSolroFen_Variant.Greater(native, v.m_pNative) != 0)
			{
				resultbool = 1;
			}
			else
			{
				resultbool = 0;
			}
			result = resultbool != 0;
			return result;
		}
[return: MarshalAs(UnmanagedType.U1)]
		public unsafe  bool GreaterEqual(Variant v)
		{
			bool result;
			CSolroFen_Variant* native = m_pNative;
			byte resultbool;
			if (native != null && CSolroFen_Variant.GreaterEqual(native, v.m_pNative) != 0)
			{
				resultbool = 1;
			}
			else
			{
				resultbool = 0;
			}
			result = resultbool != 0;
			return result;
		}
/// <summary>
/// Casts the native type code straight to PITDATATYPECLASS, so both enumerations must keep the same
/// numeric values; no check for a missing native value is made here.
/// </summary>
public unsafe  PITDATATYPECLASS PitDataType
		{
			get
			{
				return (PITDATATYPECLASS)CSolroFen_Variant.GetPitDataType(m_pNative);
			}
		}
/// <summary>
/// Converts through int into SolroFen_DataType, the reverse of PitDataType, relying on the same
/// matching numbers.
/// </summary>
public unsafe  void SetNullType(PITDATATYPECLASS type)
		{
			CSolroFen_Variant.SetNullType(m_pNative, (SolroFen_DataType)(int)type);
		}
/// <summary>
/// Same as SetNull(true): the native call takes 1 to mark the value null.
/// </summary>
public unsafe  void SetNull()
		{
			CSolroFen_Variant.SetNull(m_pNative, 1);
			return;
		}
/// <summary>
/// Maps the bool to 1 or 0 for the native flag, so SetNull(false) clears the null mark.
/// </summary>
public unsafe  void SetNull([MarshalAs(UnmanagedType.U1)] bool bNull)
		{
			CSolroFen_Variant.SetNull(m_pNative, bNull ? 1 : 0);
		}
public unsafe  void Round(int nDezimalDigits)
		{
			CSolroFen_Variant.Round(m_pNative, (int)nDezimalDigits);
		}
/// <summary>
/// Like every Is... getter below except IsNull, this hands m_pNative to the native check without
/// testing it, so it needs a wrapper that has a native value.
/// </summary>
public unsafe bool IsEmpty { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsEmpty(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
/// <summary>
/// Reports true when there is no native value at all, so such a wrapper counts as holding null;
/// otherwise the native null flag decides.
/// </summary>
public unsafe bool IsNull { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			CSolroFen_Variant* native = ((CSolroFen_Variant*)(m_pNative));
			if (native == null)
			{
				return true;
			}
			bool result;
			int intbool;
			if (CSolroFen_Variant.GetIsNull(native) != 0)
			{
				intbool = 1;
			}
			else
			{
				intbool = 0;
			}
			result = intbool != 0;
			return result;
		}
		}
public unsafe bool IsInt { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsInt(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsFloat { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsFloat(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsNumber { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsNumber(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsString { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsString(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsDate { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsDate(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsTime { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsTime(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsEntityId { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsEntityId(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsEntity { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsEntity(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsEntityList { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsEntityList(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsBlob { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsBlob(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsClob { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsClob(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsArray { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsArray(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsIntArray { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsIntArray(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsFloatArray { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsFloatArray(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsStringArray { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsStringArray(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsTimeArray { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsTimeArray(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsDateArray { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsDateArray(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsEntityIdArray { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsEntityIdArray(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
/// <summary>
/// Reads the native list-container check, whose function name differs from this property's name.
/// </summary>
public unsafe bool IsContainerType { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsListContainer(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
public unsafe bool IsUnknown { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			bool result;
			byte bresult;
			if (CSolroFen_Variant.IsUnknown(m_pNative) == 0)
			{
				bresult = 0;
			}
			else
			{
				bresult = 1;
			}
			result = bresult != 0;
			return result;
		}
		}
/// <summary>
/// Converts by kind: numbers go through Convert.ToBoolean on ManagedValue, strings compare
/// case-insensitively with "true", every other kind gives false. For example 0 gives false, 3.5
/// gives true, "TRUE" gives true, and the strings "yes" or "1" give false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
		public unsafe  bool AsBoolean()
		{
			bool result;
			if (CSolroFen_Variant.IsNumber(m_pNative) != 0)
			{
				try
				{
					// A ManagedValue that Convert.ToBoolean cannot handle throws, and the catch
					// turns that into false instead of letting it escape.
					result = Convert.ToBoolean(ManagedValue);
					return result;
				}
				catch (Exception)
				{
					result = false;
					return result;
				}
			}
			if (CSolroFen_Variant.IsString(m_pNative) != 0)
			{
				// The third argument ignores case, so "True" and "TRUE" both match the text from
				// ToString().
				result = string.Compare(ToString(), "true", true) == 0;
				return result;
			}
			return false;
		}
/// <summary>
/// Stores value's native pointer at iIndex; GetArraySize and ResizeArray read and change the length
/// of the same native array.
/// </summary>
public unsafe  void SetArrayValue(int iIndex, Variant value)
		{
			CSolroFen_Variant.SetArrayValue(m_pNative, (int)iIndex, value.m_pNative);
		}
public unsafe  int GetArraySize()
		{
			return CSolroFen_Variant.GetArraySize(m_pNative);
		}
public unsafe  void ResizeArray(int iNewSize)
		{
			CSolroFen_Variant.ResizeArray(m_pNative, (int)iNewSize);
		}
/// <summary>
/// Skipped entirely when either this wrapper or NullValue lacks a native value, so a null argument
/// is accepted without error.
/// </summary>
public unsafe  void TestForNullValue(Variant NullValue)
		{
			CSolroFen_Variant* native = m_pNative;
			if (native != null && NullValue != null)
			{
				CSolroFen_Variant.TestForNullValue(native, NullValue.m_pNative);
			}
		}
/// <summary>
/// Exposes the raw pointer, which may be null; code using it bypasses the null checks the other
/// members apply.
/// </summary>
public unsafe  CSolroFen_Variant* NativeValue { get
		{
			return m_pNative;
		}
		}
		/// <summary>
		/// true comes from the public Dispose and releases through DisposeNative; false selects
		/// FinalizeNative.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool o)
		{
			if (o)
			{
				DisposeNative();
				return;
			}
			else
			{
				FinalizeNative();
				return;
			}
		}
		/// <summary>
		/// Tells the garbage collector not to run a finalizer for this object once it has been
		/// released explicitly.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			return;
		}
	}
}
