/*
 * Response whose Result is an Int64, the same type that AddEntityRefResponse uses for its Result.
 * A missing element deserializes as 0.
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
	public class GetEntityRefCountResponse : ResponseBase
	{
            #region DataMembers Result

			[System.Runtime.Serialization.DataMemberAttribute()]
			public Int64 Result;

		#endregion // DataMembers Result

	}

}
