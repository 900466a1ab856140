/*
 * Session request asking how a named function on the entity behind a handle appears for a given
 * context type; GetData maps its fields onto a GetCallFunctionContextInputData for the internal
 * call.
 */
using System.Runtime.Serialization;
using SolroFen.Model;
using static SolroFen.Model.Session;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetCallFunctionContextRequest : RequestSessionBase
	{
		[DataMember]
		public int EntityHandle;
		[DataMember]
		public string Functionname;
        [DataMember]
        public CALLFUNCTION_CONTEXT_TYPE ContextType;
		[DataMember]
		public NamedValueList ContextValueList;
        [DataMember]
        public bool ReadOnlyContext;

        /// <summary>
        /// Copies the same fields as CallFunctionRequest.GetData, except that ContextType takes the
        /// place of the right-click flag.
        /// </summary>
        internal GetCallFunctionContextInputData GetData()
        {
            GetCallFunctionContextInputData data = new GetCallFunctionContextInputData();
            data.EntityHandle = this.EntityHandle;
            data.Functionname = this.Functionname;
            data.ContextValueList = this.ContextValueList;
            data.ReadOnlyContext = this.ReadOnlyContext;
            data.ContextType = this.ContextType;
            return data;
        }
	}
}
