/*
 * Answer to a store check: a flag, plus a message and the name of the attribute that prevents
 * storing.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class CanStoreEntityResponse : ResponseBase
	{
		[DataMember]
		public bool Result;
		[DataMember]
		public string PreventionMessage;
		[DataMember]
		public string PreventionAttributeName;
	}
}
