/*
 * Returns the system languages, using the same LoginLanguageList type as the login language
 * response.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Metadata;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetSystemLanguageListResponse : ResponseBase
	{
		[DataMember]
		public LoginLanguageList Result;
	}
}
