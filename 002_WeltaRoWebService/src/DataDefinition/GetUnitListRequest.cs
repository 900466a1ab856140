/*
 * Session request for a unit list; its only parameter is the name of a convertible unit.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Metadata;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetUnitListRequest : RequestSessionBase
	{
        [DataMember]
        public string ConvertibleUnitName;
	}
}
