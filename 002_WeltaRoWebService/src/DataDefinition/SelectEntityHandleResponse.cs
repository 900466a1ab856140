/*
 * Returns the integer handle of the selected entity in Result.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityHandleResponse : ResponseBase
	{
		[DataMember]
		public int Result;
	}
}
