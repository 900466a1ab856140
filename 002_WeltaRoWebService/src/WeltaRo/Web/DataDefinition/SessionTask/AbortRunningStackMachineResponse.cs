/*
 * Response with no members; SessionTask.AbortRunningStackMachine returns a fresh instance once the
 * abort call returns without throwing.
 */
using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Model;
using WeltaRo.Web.DataDefinition.SessionTask;

namespace WeltaRo.Web.DataDefinition.SessionTask
{
	[System.Runtime.Serialization.DataContractAttribute()]
	public class AbortRunningStackMachineResponse : ResponseBase
	{
	}

}
