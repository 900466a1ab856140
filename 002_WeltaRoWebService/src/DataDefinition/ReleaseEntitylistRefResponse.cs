/*
 * Returns a long result from releasing an entity list reference.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class ReleaseEntitylistRefResponse : ResponseBase
	{
		[DataMember]
		public long Result;
	}
}
