/*
 * Returns the selected entity's data as an EntityData object in Result.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Userdata;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityHandleAndGetDataResponse : ResponseBase
	{
		[DataMember]
		public EntityData Result;
	}
}
