/*
 * Wraps a native variant list whose pointer is held by the NativeWrapper base, and forwards
 * delete, find, add, size and emptiness calls to native functions. Each member first copies the
 * pointer and returns a fallback when it is null instead of calling native code: -1 for Find, null
 * for Add and ManagedArray, 0 for Size and true for IsEmpty. ManagedArray turns the whole list
 * into an array of managed values by walking the native nodes itself.
 */
namespace SolroFen.Internal.Model
{
	public class VariantList : NativeWrapper
	{
		public unsafe VariantList(CSolroFen_VariantList* pNative) : base(pNative)
		{
		}

		public unsafe void DeleteAll()
		{
			CSolroFen_VariantList* pNative = m_pNative;
			if (pNative != null) {
				NativeMethods.SolroFen_VariantList_DeleteAll(pNative);
			}
		}

		public unsafe int Find(Variant value)
		{
			CSolroFen_VariantList* pNative = m_pNative;
			if (pNative == null) {
				return -1;
			}
			CSolroFen_Variant* pNativeValue = value.NativePtr;
			return NativeMethods.SolroFen_VariantList_Find(pNative, pNativeValue);
		}

		/// <summary>
		/// Returns the same Variant that was passed in, after its native pointer has been handed to
		/// the native list; a null result means this wrapper had no native list.
		/// </summary>
		public unsafe Variant Add(Variant value)
		{
			CSolroFen_VariantList* pNative = m_pNative;
			if (pNative == null) {
				return null;
			}
			NativeMethods.SolroFen_VariantList_Add(pNative, value.NativePtr);
			return value;
		}

		public unsafe int Size
		{
			get
			{
				CSolroFen_VariantList* pNative = m_pNative;
				if (pNative == null) {
					return 0;
				}
				return NativeMethods.SolroFen_VariantList_Size(pNative);
			}
		}

		public unsafe bool IsEmpty
		{
			get
			{
				CSolroFen_VariantList* pNative = m_pNative;
				if (pNative == null) {
					return true;
				}
				return (NativeMethods.SolroFen_VariantList_IsEmpty(pNative) != 0);
			}
		}

		public unsafe object[] ManagedArray
		{
			get
			{
				CSolroFen_VariantList* pNative = m_pNative;
				if (pNative == null) {
					return null;
				}
				// The element count comes from the native size call, while the int at byte offset
				// 12 of the list header is the bound the walk checks each index against.
				int nCount = NativeMethods.SolroFen_VariantList_Size(pNative);
				object[] managedArray = new object[nCount];

				ListHeader* pList = NativeMethods.SolroFen_VariantList_Get_List(m_pNative);
				int* pListSize = (int*)((byte*)pList + 12);

				// Each element is found by starting again at the node read from byte offset 4 of
				// the header and following links, so for 3 elements the loop follows 0, 1 and then
				// 2 links.
				for (int i = 0; i < nCount; ++i)
				{
					int nIdx = i;
					NativeList.CNode* pCurrent;
					if (nIdx < *pListSize && nIdx >= 0) {
						pCurrent = *(NativeList.CNode**)((byte*)pList + 4);
						while (nIdx != 0) {
							--nIdx;
							// The first field of each node is followed as the link to the next
							// node.
							pCurrent = *(NativeList.CNode**)pCurrent;
						}
					}
					else {
						pCurrent = null;
					}

					// Byte offset 8 of the node holds the pointer that is turned into a Variant
					// and then into its managed value.
					Variant v = Variant.FromNative(*(CSolroFen_Variant**)((byte*)pCurrent + 8));
					managedArray[i] = v.ManagedValue;
				}
				return managedArray;
			}
		}
	}
}
