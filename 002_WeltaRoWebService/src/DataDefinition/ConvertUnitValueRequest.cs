/*
 * Session request to convert a decimal value from one unit into another, with both units given by
 * name.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class ConvertUnitValueRequest : RequestSessionBase
	{
        [DataMember]
        public decimal SourceValue;
        [DataMember]
        public string SourceUnitName;
        [DataMember]
        public string TargetUnitName;
	}
}
