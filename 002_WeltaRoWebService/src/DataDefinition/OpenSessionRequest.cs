/*
 * Request that needs no session and carries the logon data used to open one.
 */
using System.Runtime.Serialization;
using SolroFen.Model;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class OpenSessionRequest : RequestBase
	{
		[DataMember]
		public Logon LogonData;
	}
}
