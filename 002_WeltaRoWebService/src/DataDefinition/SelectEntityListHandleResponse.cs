/*
 * Returns the integer handle of the selected entity list in Result.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityListHandleResponse : ResponseBase
	{
		[DataMember]
		public int Result;
	}
}
