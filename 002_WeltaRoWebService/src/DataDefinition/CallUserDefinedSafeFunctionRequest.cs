/*
 * Request to call the function named in Functionname with the argument list in
 * CallFunctionParameters, inside the session given by the inherited SessionID. The KnownType
 * attributes declare arrays of Int32, Boolean, DateTime, String and Double to the data contract
 * serializer, so an object-typed value in this message can be one of those arrays.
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
		[System.Runtime.Serialization.KnownType(typeof(System.Int32[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.Boolean[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.DateTime[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.String[]))]
		[System.Runtime.Serialization.KnownType(typeof(System.Double[]))]
	public class CallUserDefinedSafeFunctionRequest : RequestSessionBase
	{
			[System.Runtime.Serialization.DataMemberAttribute()]
			public System.String Functionname;

			/// <summary>
			/// To send a new array type as an argument, add it to the KnownType list above.
			/// </summary>
			[System.Runtime.Serialization.DataMemberAttribute()]
			public SolroFen.Model.ObjectList CallFunctionParameters;

	}

}
