using System;

namespace SolroFen.Model.Userdata
{
	public partial class SessionTask
	{
		/// <summary>
		/// Runs a kernel function in a session of its own for the given user and closes the session afterwards.
		/// While it runs, it is part of the snapshot of session tasks.
		/// </summary>
		public static unsafe void Execute(int nCustomTaskId, string sFunctionname, string sUsername, string sPassword, ObjectList oParameters, int nSessionTimeout)
		{
			Logon logon = new Logon();
			logon.Username = sUsername;
			logon.Password = sPassword;
			logon.TimeoutMinutes = nSessionTimeout;
			Session session = Session.CreateSession(logon);
			try
			{
				CSolroFen_Session.SetTask(session.NativeSession, nCustomTaskId);
				session.CallKernelFunction(0, sFunctionname, oParameters);
			}
			finally
			{
				Session.ReleaseSession(session.Id);
			}
		}

		/// <summary>
		/// The session tasks running now.
		/// </summary>
		public static unsafe SessionTaskList GetSnapshot()
		{
			SessionTaskList list = new SessionTaskList();
			list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetRunningTasks(), r =>
			{
				SolroFen.Internal.Native.SessionTask* p = (SolroFen.Internal.Native.SessionTask*)(void*)r;
				SessionTask task = new SessionTask();
				task.m_nCustomTaskId = p->nCustomTaskId;
				task.m_sFunctionname = PFM.ToString(&p->csFunctionname);
				task.m_sUsername = PFM.ToString(&p->csUsername);
				task.m_sSessionId = PFM.ToString(&p->csSessionId);
				task.m_dtStarttime = DateTime.FromOADate(p->dStarttime);
				return task;
			}));
			return list;
		}

		/// <summary>
		/// Aborts the function (stack machine) running in the session.
		/// </summary>
		public static unsafe void AbortRunningStackMachine(string sSessionId)
		{
			CSolroFen_Session.Abort(CSolroFen_Session.Find(sSessionId));
		}
	}
}
