/*
 * Response returning a SolroFen.Model.Version in Result, the same type GetKernelVersionResponse
 * uses, while the database version comes back as a plain Int32.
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
	public class GetInterfaceVersionResponse : ResponseBase
	{
            #region DataMembers Result

			[System.Runtime.Serialization.DataMemberAttribute()]
			public SolroFen.Model.Version Result;

		#endregion // DataMembers Result

	}

}
