/*
 * Returns the requested units as a UnitList in Result.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Metadata;

namespace WeltaRo.Web.Service.DataDefinition
{
    [DataContract]
    public class GetUnitListResponse : ResponseBase
    {
        [DataMember]
        public UnitList Result;
    }
}
