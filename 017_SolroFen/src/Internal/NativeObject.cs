namespace SolroFen.Internal
{
	/// <summary>
	/// Base class of managed wrappers that may own their native variant: an owned one is deleted on dispose.
	/// </summary>
	public class NativeObject
	{
		protected unsafe CSolroFen_Variant* m_pNative;
		protected bool m_bOwnsNative;

		public unsafe CSolroFen_Variant* NativePtr
		{
			get { return m_pNative; }
		}

		protected unsafe void DisposeNative()
		{
			if (m_bOwnsNative && m_pNative != null)
				CSolroFen_Variant.Delete(m_pNative);
			m_pNative = null;
		}

		protected void FinalizeNative()
		{
			DisposeNative();
		}
	}
}
