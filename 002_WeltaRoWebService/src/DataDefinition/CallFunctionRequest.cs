/*
 * Session request that calls a named function on the entity behind a handle, with context values
 * and read-only and right-click flags; GetData turns it into the internal input data.
 */
using System.Runtime.Serialization;
using SolroFen.Model;
using static SolroFen.Model.Session;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class CallFunctionRequest : RequestSessionBase
	{
		[DataMember]
		public int EntityHandle;
		[DataMember]
		public string Functionname;
        [DataMember]
        public NamedValueList ContextValueList;
        [DataMember]
        public bool ReadOnlyContext;
        [DataMember]
        public bool RightClickContext;

        /// <summary>
        /// Only the five fields declared in this class are copied into the new
        /// CallFunctionInputData.
        /// </summary>
        internal CallFunctionInputData GetData()
        {
            CallFunctionInputData data = new CallFunctionInputData();
            data.EntityHandle = this.EntityHandle;
            data.Functionname = this.Functionname;
            data.ContextValueList = this.ContextValueList;
            data.ReadOnlyContext = this.ReadOnlyContext;
            data.RightClickContext = this.RightClickContext;
            return data;
        }
	}
}
