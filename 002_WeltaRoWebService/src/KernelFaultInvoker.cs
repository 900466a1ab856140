/*
 * Wraps another WCF operation invoker and turns exceptions raised during a synchronous call into
 * typed SOAP faults, so clients receive a fault contract instead of a generic error. Allocation,
 * the asynchronous InvokeBegin/InvokeEnd pair and IsSynchronous pass straight through to the
 * wrapped invoker. Exceptions on the asynchronous path therefore reach the dispatcher unchanged.
 * Only the synchronous Invoke holds translation logic.
 */
using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SolroFen.Model;
using SolroFen.Web.Service;



namespace WeltaRo.Web.Service
{
    /// <summary>
    /// 异常转换调用器，将DataObjectKernel中的异常转换为服务异常的类
    /// </summary>
    class KernelFaultInvoker : IOperationInvoker
    {
        /// <summary>
        /// 内部调用器
        /// </summary> 
        private IOperationInvoker m_innerOperationInvoker;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="innerOperationInvoker">内部操作调用器实例</param>
        public KernelFaultInvoker(IOperationInvoker innerOperationInvoker)
        {
            m_innerOperationInvoker = innerOperationInvoker;
        }
        
        #region IOperationInvoker 成员

        /// <summary>
        /// 申请参数，该方法没有做任何修改
        /// </summary>
        public object[] AllocateInputs()
        {
            return m_innerOperationInvoker.AllocateInputs();
        }

        /// <summary>
        /// 异步调用，外层不做修改
        /// </summary>
        /// <param name="instance">上下文实例，由WCF框架建立，若为单对象模式，则需要用工厂生产对象</param>
        /// <param name="inputs">参数</param>
        /// <param name="callback">回调函数</param>
        /// <param name="state">客户端</param>
        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            return m_innerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
        }

        /// <summary>
        /// 异步调用结束
        /// </summary>
        /// <param name="instance">上下文实例，由WCF框架建立，若为单对象模式，则需要用工厂生产对象</param>
        /// <param name="outputs">输出参数，不可修改</param>
        /// <param name="result">异步调用上下文</param>
        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return m_innerOperationInvoker.InvokeEnd(instance, out outputs, result);
        }

        /// <summary>
        /// 同步调用，将底层数据服务的异常转换为服务异常
        /// </summary>
        /// <param name="instance">上下文实例，由WCF框架建立，若为单对象模式，则需要用工厂生产对象</param>
        /// <param name="inputs">输入参数</param>
        /// <param name="outputs">输出参数，不可修改</param>
        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            // Catch clauses are tried from top to bottom and the first matching type wins; any
            // exception type not listed propagates unchanged.
            try
            {
                return m_innerOperationInvoker.Invoke(instance, inputs, out outputs);
            }
            catch (CallbackQueryPendingException ex)
            {
                // The fault detail copies the query type, query object and message from the
                // exception, and the same message is also used as the fault reason.
                throw new FaultException<CallbackQueryPendingFault>(new CallbackQueryPendingFault(ex), ex.Message);
            }
            catch (NativeException ex)
            {
                // Other kernel exceptions become a general fault whose detail is built from the
                // exception, with the exception's message as the reason.
                throw new FaultException<NativeFault>(new NativeFault(ex), ex.Message);
            }
            catch (FaultException<SolroFen.Web.Service.CallbackQueryPendingFault> ex)
            {
                // A fault that already carries the SolroFen pending-query detail is caught and
                // thrown again as a new fault built from the caught one, keeping its message.
                throw new FaultException<CallbackQueryPendingFault>(new CallbackQueryPendingFault(ex), ex.Message);
            }
        }

        /// <summary>
        /// 执行同异步与内层保持同步
        /// </summary>
        public bool IsSynchronous
        {
            get { return m_innerOperationInvoker.IsSynchronous; }
        }

        #endregion
    }
}
