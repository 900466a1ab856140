/*
 * Implements ISessionTask by passing each call straight to the static
 * SolroFen.Model.Userdata.SessionTask methods. Every method creates a fresh response, makes one
 * static call and returns that response, and the class keeps no state of its own.
 * ExecuteSessionTask forwards the request fields unchanged and returns an empty reply.
 * GetSessionTaskListSnapshot copies the snapshot into Result, and AbortRunningStackMachine
 * forwards the SessionID.
 */
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel;

using WeltaRo.Web.DataDefinition.SessionTask;
using SolroFen.Model;
using WeltaRo.Web.DataDefinition;
using SolroFen.Model.Userdata;

namespace WeltaRo.Web.Service
{
    public class SessionTask : ISessionTask
    {
        #region ISessionTask - region needs access by master project!

		public WeltaRo.Web.DataDefinition.SessionTask.ExecuteResponse ExecuteSessionTask(WeltaRo.Web.DataDefinition.SessionTask.ExecuteRequest request)
		{
            WeltaRo.Web.DataDefinition.SessionTask.ExecuteResponse response;
			response = new WeltaRo.Web.DataDefinition.SessionTask.ExecuteResponse();

			// The call runs with the request's own credentials and timeout, since ExecuteRequest
			// has no SessionID. There is no try block, so an exception thrown here leaves the
			// method before a response is returned.
			SolroFen.Model.Userdata.SessionTask.Execute( request.nCustomTaskId, request.sFunctionname, request.sUsername, request.sPassword, request.oParameters, request.nSessionTimeout );

			return response;
		}

		public WeltaRo.Web.DataDefinition.SessionTask.GetSnapshotResponse GetSessionTaskListSnapshot(WeltaRo.Web.DataDefinition.SessionTask.GetSnapshotRequest request)
		{
            WeltaRo.Web.DataDefinition.SessionTask.GetSnapshotResponse response;
			response = new WeltaRo.Web.DataDefinition.SessionTask.GetSnapshotResponse();

			response.Result = SolroFen.Model.Userdata.SessionTask.GetSnapshot();

			return response;
		}

		public WeltaRo.Web.DataDefinition.SessionTask.AbortRunningStackMachineResponse AbortRunningStackMachine(WeltaRo.Web.DataDefinition.SessionTask.AbortRunningStackMachineRequest request)
		{
            WeltaRo.Web.DataDefinition.SessionTask.AbortRunningStackMachineResponse response;
			response = new WeltaRo.Web.DataDefinition.SessionTask.AbortRunningStackMachineResponse();

			SolroFen.Model.Userdata.SessionTask.AbortRunningStackMachine(request.SessionID);

			return response;
		}



        #endregion // ISessionTask - region needs access by master project!
    }
}
