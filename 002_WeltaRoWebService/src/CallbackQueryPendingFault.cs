/*
 * Serializable fault detail that carries a pending client callback query and its message, built
 * either from a local exception or from a received fault.
 */
using System.Runtime.Serialization;
using SolroFen.Model;
using SolroFen.Model.Callback;

namespace WeltaRo.Web.Service
{
	[DataContract]
	public class CallbackQueryPendingFault
	{
	    [DataMember]
	    public string Message;
        [DataMember]
        public ClientCallbackQuery QueryObject;
	    
        public CallbackQueryPendingFault(CallbackQueryPendingException ex)
        {
            QueryObject = ex.QueryObject;
            Message = ex.Message;
        }

        /// <summary>
        /// QueryObject comes from the fault's Detail, but Message comes from the fault exception
        /// itself.
        /// </summary>
        public CallbackQueryPendingFault(System.ServiceModel.FaultException<SolroFen.Web.Service.CallbackQueryPendingFault> ex)
        {
            QueryObject = ex.Detail.QueryObject;
            Message = ex.Message;
        }
	}
}
