/*
 * Session request that selects an entity list by filters and sortings, with an EntityListRequest
 * describing which list data to return.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Filter;
using SolroFen.Model.Userdata;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityListHandleAndGetDataRequest : RequestSessionBase
	{
		[DataMember]
		public FilterList Filters;
		[DataMember]
		public SortingList Sortings;
        [DataMember]
        public EntityListRequest Request;
	}
}
