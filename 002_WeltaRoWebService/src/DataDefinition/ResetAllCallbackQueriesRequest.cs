/*
 * Session request without extra fields, asking to reset all callback queries.
 */
using System.Runtime.Serialization;
using WeltaRo.Web.Service;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class ResetAllCallbackQueriesRequest : RequestSessionBase
	{
	}
}
