/*
 * Returns the selected entity list's data as an EntityListData object in Result.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Userdata;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityListHandleAndGetDataResponse : ResponseBase
	{
		[DataMember]
		public EntityListData Result;
	}
}
