/*
 * Session-bound request that carries a ClientCallbackQuery in the member named query. The
 * lowercase name is the serialized element name, unlike the capitalised members elsewhere.
 */
using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Model.Callback;

namespace WeltaRo.Web.Service.DataDefinition
{
	[System.Runtime.Serialization.DataContractAttribute()]
	public class SetCurrentClientCallbackQueryAnswerRequest : RequestSessionBase
	{
			[System.Runtime.Serialization.DataMemberAttribute()]
			public SolroFen.Model.Callback.ClientCallbackQuery query;

	
	}

}
