/*
 * Request for the login languages; it derives from RequestBase rather than RequestSessionBase, so
 * it needs no session.
 */
using System.Runtime.Serialization;
using WeltaRo.Web.Service.DataDefinition;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetLoginLanguageListRequest : RequestBase
	{
	}
}
