/*
 * Returns the system culture as a Culture object from the metadata model.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetSystemCultureResponse : ResponseBase
	{
        [DataMember]
        public SolroFen.Model.Metadata.Culture Result;
	}
}
