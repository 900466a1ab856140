/*
 * Request for the system languages; it derives from RequestBase, so it needs no session.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetSystemLanguageListRequest : RequestBase
	{
	}
}
