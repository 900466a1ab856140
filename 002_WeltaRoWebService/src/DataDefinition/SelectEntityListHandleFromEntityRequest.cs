/*
 * Session request that selects the list held in a named list attribute of an entity, with sortings
 * and a restriction class name.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Filter;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityListHandleFromEntityRequest : RequestSessionBase
	{
		[DataMember]
		public int EntityHandle;
		[DataMember]
		public string EntityListAttributeName;
		[DataMember]
		public SortingList Sortings;
		[DataMember]
		public string RestrictionClassname;
	}
}
