using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace WeltaRo.Web.Service
{
    /// <summary>
    /// Operation behavior of Model's methods: kernel exceptions become faults (KernelFaultInvoker) and
    /// every call runs in its own trace activity (ActivityTraceInvoker).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class KernelFaultBehaviorAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            string sMethodName = operationDescription.DeclaringContract.ContractType.FullName + "." + operationDescription.Name;
            IOperationInvoker invoker = dispatchOperation.Invoker;
            bool bMono = Type.GetType("Mono.Runtime") != null;
            if (bMono)
                invoker = new MonoInvoker(invoker, true);
            invoker = new ActivityTraceInvoker(new KernelFaultInvoker(invoker), sMethodName);
            dispatchOperation.Invoker = bMono ? new MonoInvoker(invoker, false) : invoker;
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        /// <summary>
        /// Mono's own invoker throws an operation's exception wrapped in a TargetInvocationException, and only
        /// such a one becomes the declared fault: unwraps it for the kernel invokers and wraps what they throw.
        /// </summary>
        class MonoInvoker : IOperationInvoker
        {
            private IOperationInvoker m_innerOperationInvoker;
            private bool m_bUnwrap;

            public MonoInvoker(IOperationInvoker innerOperationInvoker, bool bUnwrap)
            {
                m_innerOperationInvoker = innerOperationInvoker;
                m_bUnwrap = bUnwrap;
            }

            public object[] AllocateInputs()
            {
                return m_innerOperationInvoker.AllocateInputs();
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                return m_innerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                return m_innerOperationInvoker.InvokeEnd(instance, out outputs, result);
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                try
                {
                    return m_innerOperationInvoker.Invoke(instance, inputs, out outputs);
                }
                catch (TargetInvocationException ex) when (m_bUnwrap && ex.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
                catch (Exception ex) when (!m_bUnwrap && !(ex is TargetInvocationException))
                {
                    throw new TargetInvocationException(ex);
                }
            }

            public bool IsSynchronous
            {
                get { return m_innerOperationInvoker.IsSynchronous; }
            }
        }
    }
}
