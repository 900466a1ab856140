/*
 * Holds one native variant-list pointer for subclasses such as VariantList. Each accessor returns
 * that same raw pointer, and the setter only replaces it without freeing or copying anything.
 */
namespace SolroFen.Internal
{
	public class NativeWrapper
	{
		protected unsafe CSolroFen_VariantList* m_pNative;

		public unsafe NativeWrapper(CSolroFen_VariantList* pNative) { m_pNative = pNative; }

		public unsafe CSolroFen_VariantList* NativePtr
		{
			get
			{
				return m_pNative;
			}
			set
			{
				m_pNative = value;
			}
		}

		public unsafe CSolroFen_VariantList* NativeConstPtr
		{
			get
			{
				return m_pNative;
			}
		}

		public unsafe CSolroFen_VariantList* GetNativePtr()
		{
			return m_pNative;
		}

		public unsafe bool IsNullptr
		{
			get
			{
				return (m_pNative == null);
			}
		}
	}
}
