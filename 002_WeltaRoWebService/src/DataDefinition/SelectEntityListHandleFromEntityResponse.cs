/*
 * Returns the integer handle of the entity list taken from the entity.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityListHandleFromEntityResponse : ResponseBase
	{
		[DataMember]
		public int Result;
	}
}
