/*
 * Derives from RequestBase, so it has no SessionID; GetSessionTaskListSnapshot takes no input from
 * the request.
 */
using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Model.Userdata;


namespace WeltaRo.Web.DataDefinition.SessionTask
{
	[System.Runtime.Serialization.DataContractAttribute()]
	public class GetSnapshotRequest : RequestBase
	{
	}

}
