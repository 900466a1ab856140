/*
 * Returns the session's changed-entities information as a ChangedEntitiesInfoList.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Userdata;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetChangedEntitiesInfoResponse : ResponseBase
	{
		[DataMember]
		public ChangedEntitiesInfoList Result;
	}
}
