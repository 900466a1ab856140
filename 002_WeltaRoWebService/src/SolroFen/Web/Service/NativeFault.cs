/*
 * Declares the data contracts sent to clients as SOAP fault details; only fields marked DataMember
 * are serialized. NativeFault carries an error code and is the base of the password,
 * session-opening and pending-query faults, while GetSessionFault stands alone with only a session
 * ID.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using SolroFen.Model;
using SolroFen.Model.Callback;

namespace SolroFen.Web.Service
{
    [DataContract]
    public class GetSessionFault
    {
        /// <summary>
        /// 会话ID
        /// </summary>
        [DataMember]
        public string SessionID;
    }

    /// <summary>
    /// 普通服务错误类
    /// </summary>
    [DataContract]
    public class NativeFault
    {
        /// <summary>
        /// 内部错误代码，由于后台服务出现错误时，客户端并不需要关心这些错误的具体原因，而只是简单提示用户
        /// 错误的内容，并等待用户重试。因此，后台服务错误代码将直接传递给客户端，由客户端的“错误染色体”
        /// 根据该错误代码给出相关描述。
        /// </summary>
        [DataMember]
        public int InternalErrorCode;
    }

    /// <summary>
    /// 更改个人口令服务错误类
    /// </summary>
    [DataContract]
    public class ChangePasswordFault : NativeFault
    {
        /// <summary>
        /// 是否可以尝试
        /// </summary>
        [DataMember]
        public bool CanRetry;
    }
    /// <summary>
    /// 打开会话错误服务类
    /// </summary>
    [DataContract]
    public class OpenSessionFault : NativeFault
    {
    }

    [DataContract]
    public class CallbackQueryPendingFault : NativeFault
    {
        [DataMember]
        public int QueryTypeId;

        [DataMember]
        public string Message;

        /// <summary>
        /// The pending query object travels to the client inside the fault detail, so its type must
        /// also be serializable as a data contract.
        /// </summary>
        [DataMember]
        public ClientCallbackQuery QueryObject;

        /// <summary>
        /// Copies the exception's query type, query object and message; InternalErrorCode from the
        /// base is not assigned here, so it keeps the default 0.
        /// </summary>
        public CallbackQueryPendingFault(CallbackQueryPendingException ex)
        {
            this.QueryTypeId = ex.QueryTypeId;
            this.QueryObject = ex.QueryObject;
            this.Message = ex.Message; 
        }
    }
}
