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


    public interface ICallback : WeltaRo.Web.Replication.IReplication, SolroFen.Web.Service.IModel
    {
        [OperationContract]
        void OnEndServerReplication(Exception ex);
    }



}
