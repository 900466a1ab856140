/*
 * The parts of the service contract whose callbacks are the replication and the model: IService inherits them,
 * so the server calls back into the client (ICallback) with IReplication's and IModel's operations. Their own
 * operations stand in IReplication and IModel, which the server and the callback client share.
 */
using System.ServiceModel;

namespace WeltaRo.Web.Replication
{
    [ServiceContract(CallbackContract = typeof(IReplication))]
    public interface IServiceCallbackReplication
    {
    }

    [ServiceContract(CallbackContract = typeof(SolroFen.Web.Service.IModel))]
    public interface IServiceCallbackModel
    {
    }
}
