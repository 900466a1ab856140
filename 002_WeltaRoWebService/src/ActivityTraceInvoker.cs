/*
 * Wraps another WCF operation invoker and forwards every call to it, adding a tracing scope around
 * synchronous calls only. The dispatcher first calls AllocateInputs, then either Invoke or the
 * InvokeBegin/InvokeEnd pair depending on IsSynchronous. All of these go straight to the wrapped
 * invoker, so the wrapper changes no inputs, outputs or results. The method name given at
 * construction labels the scope opened for each synchronous call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using SolroFen.Internal;
using SolroFen.Model;
using System.Diagnostics;

namespace WeltaRo.Web.Service
{
    /// <summary>
    /// 运行时间记录调用器
    /// </summary>
    class ActivityTraceInvoker : IOperationInvoker
    {
        /// <summary>
        /// 内部调用器
        /// </summary>
        private IOperationInvoker m_innerOperationInvoker;

        /// <summary>
        /// 方法名
        /// </summary>
        private string m_sMethodName;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="innerOperationInvoker">内部调用器实例</param>
        /// <param name="sMethodName">方法名</param>
        public ActivityTraceInvoker(IOperationInvoker innerOperationInvoker, string sMethodName)
        {
            m_innerOperationInvoker = innerOperationInvoker;
            // The name is stored once and reused as the scope label for every synchronous call
            // through this instance.
            m_sMethodName = sMethodName;
        }

        #region IOperationInvoker 成员

        /// <summary>
        /// 申请参数，不作任何修改
        /// </summary>
        public object[] AllocateInputs()
        {
            return m_innerOperationInvoker.AllocateInputs();
        }

        /// <summary>
        /// 异步操作，不作任何修改
        /// </summary>
        /// <param name="instance">上下文实例，由WCF框架建立，若为单对象模式，则需要用工厂生产对象</param>
        /// <param name="inputs">输入参数</param>
        /// <param name="callback">回调函数</param>
        /// <param name="state">客户端</param>
        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            return m_innerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
        }

        /// <summary>
        /// 结束异步操作
        /// </summary>
        /// <param name="instance">上下文实例，由WCF框架建立，若为单对象模式，则需要用工厂生产对象</param>
        /// <param name="outputs">参数输出，不可修改</param>
        /// <param name="result">异步调用上下文</param>
        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return m_innerOperationInvoker.InvokeEnd(instance, out outputs, result);
        }

        /// <summary>
        /// 同步调用，设置调用日志跟踪器
        /// </summary>
        /// <param name="instance">上下文实例，由WCF框架建立，若为单对象模式，则需要用工厂生产对象</param>
        /// <param name="inputs">输入参数</param>
        /// <param name="outputs">参数输出，不可修改</param>
        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            // The using block disposes the scope whether the inner call returns or throws, so the
            // traced span always closes; the asynchronous pair above gets no such scope.
            using (new ActivityTracerScope(Trace.GetTraceSource(), m_sMethodName))
            {
                return m_innerOperationInvoker.Invoke(instance, inputs, out outputs);
            }
        }

        /// <summary>
        /// 判断调用是否为同步，自动获取内层调用状态
        /// </summary>
        public bool IsSynchronous
        {
            // Mirrors the inner invoker so the dispatcher takes the same synchronous or
            // asynchronous path it would take without this wrapper.
            get { return m_innerOperationInvoker.IsSynchronous; }
        }

        #endregion
    }
}
