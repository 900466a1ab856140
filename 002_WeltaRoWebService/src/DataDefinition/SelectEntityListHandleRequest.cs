/*
 * Session request that selects an entity list by filters and sortings; unlike the get-data
 * variant, it returns only a handle.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Filter;
using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Model;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityListHandleRequest : RequestSessionBase
	{
		[DataMember]
		public FilterList Filters;
		[DataMember]
		public SortingList Sortings;
	}
}
