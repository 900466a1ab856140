namespace SolroFen.SapClient
{
	/// <summary>
	///		Interface to a SAP Business API (BAPI) proxy, loaded by BApiProxyManager.NewBApiProxy;
	///		no caller in this project uses members of it
	/// </summary>
	public interface IBApiProxy
	{
	}
}
