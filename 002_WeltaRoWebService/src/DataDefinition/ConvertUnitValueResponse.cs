/*
 * Carries the converted decimal value back from a unit conversion request.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class ConvertUnitValueResponse: ResponseBase
	{
		[DataMember]
		public decimal Result;
	}
}
