/*
 * Response returning a PslFilterList from SolroFen.Model.Filter in Result, the filter list that
 * sits beside the control lists returned by the PslControl replies.
 */
using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Model.Filter;

namespace WeltaRo.Web.Service.DataDefinition
{
	[System.Runtime.Serialization.DataContractAttribute()]
	public class GetListOfPslFiltersResponse : ResponseBase
	{
            #region DataMembers Result

			[System.Runtime.Serialization.DataMemberAttribute()]
			public SolroFen.Model.Filter.PslFilterList Result;

		#endregion // DataMembers Result

	}

}
