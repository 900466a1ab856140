/*
 * Response that returns the function's value as System.Object, so Result has no fixed type. The
 * KnownType list declares the five array types the serializer may meet there. They are the same
 * five as in the request, in a different order, and the order of KnownType attributes does not
 * matter.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Model;

namespace WeltaRo.Web.Service.DataDefinition
{
	[System.Runtime.Serialization.DataContractAttribute()]
		[System.Runtime.Serialization.KnownType(typeof(System.DateTime[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.Boolean[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.Int32[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.Double[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.String[]))]
	public class CallUserDefinedSafeFunctionResponse : ResponseBase
	{
            #region DataMembers Result

			[System.Runtime.Serialization.DataMemberAttribute()]
			public System.Object Result;


		#endregion // DataMembers Result

	}

}
