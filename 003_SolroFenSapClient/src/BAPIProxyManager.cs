using System.Collections;

namespace SolroFen.SapClient
{
	/// <summary>
	///		BAPI Manager
	/// </summary>
	partial class BApiProxyManager
	{
		/// <summary>
		///		The shared singleton instance, created on first use
		/// </summary>
		private static BApiProxyManager s_BApiProxyManager;

		/// <summary>
		///		Returns a shared member SAP DLL Manager instance
		/// </summary>
		public static BApiProxyManager Manager
		{
			get
			{
				if ( s_BApiProxyManager == null )
				{
					s_BApiProxyManager = new BApiProxyManager();
				}

				return s_BApiProxyManager;
			}
		}

		protected Hashtable m_AssemblyHashTable;
		protected Hashtable m_BApiClassHashTable;
		protected Hashtable m_RFCClassHashTable;

		static BApiProxyManager ()
		{
		}

		/// <summary>
		///		Constructor
		/// </summary>
		public BApiProxyManager ()
		{
			m_AssemblyHashTable = new Hashtable();
			m_BApiClassHashTable = new Hashtable();
			m_RFCClassHashTable = new Hashtable();
		}

		/// <summary>
		///		Returns a new SAP Business API BAPI proxy
		/// </summary>
		public IBApiProxy NewBApiProxy ( string strAssembly, string strClass )
		{
			return ( IBApiProxy ) NewProxy ( strAssembly, strClass, "SolroFen.SapClient.IBApiProxy", m_BApiClassHashTable );
		}

		/// <summary>
		///		Returns a new SAP Business API RFC proxy
		/// </summary>
		public IRfcProxy NewRfcProxy ( string strAssembly, string strClass )
		{
			return ( IRfcProxy ) NewProxy ( strAssembly, strClass, "SolroFen.SapClient.IRfcProxy", m_RFCClassHashTable );
		}
	}
}
