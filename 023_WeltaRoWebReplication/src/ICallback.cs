/*
 * Declares the handler type for the start-replication event and the callback contract that the
 * server calls when replication ends.
 */
using System;
using System.ServiceModel;
using WeltaRo.Web.Replication.Communication;

namespace WeltaRo.Web.Replication
{
    public delegate void DoStartReplicationEventHandler(object sender, System.EventArgs e);


    [ServiceContract] // Mono: builds a callback contract from inherited interfaces only when it is marked
    public interface ICallback : WeltaRo.Web.Replication.IReplication, SolroFen.Web.Service.IModel
    {
        [OperationContract(IsOneWay = true)] // Mono: two-way, the client closes before its answer is sent and the server waits for it
        void OnEndServerReplication(Exception ex);
    }



}
