/*
 * Returns a long result from releasing an entity reference.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class ReleaseEntityRefResponse : ResponseBase
	{
		[DataMember]
		public long Result;
	}
}
