/*
 * Request that carries a Boolean WriteAccessOnly next to the inherited SessionID; when the element
 * is missing, the flag is false.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

using WeltaRo.Web.Service.DataDefinition;

namespace WeltaRo.Web.Service.DataDefinition
{
	[System.Runtime.Serialization.DataContractAttribute()]
	public class GetAvailableClientsRequest : RequestSessionBase
	{
			[System.Runtime.Serialization.DataMemberAttribute()]
			public System.Boolean WriteAccessOnly;
	}

}
