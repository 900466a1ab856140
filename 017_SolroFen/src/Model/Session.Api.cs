using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using SolroFen.Internal.Model;
using SolroFen.Model.Userdata;
using SolroFen.Model.Metadata;

namespace SolroFen.Model
{
	public partial class Session
	{
		private static readonly Dictionary<string, Session> s_Sessions = new Dictionary<string, Session>();
		private static int s_nLastSessionId;
		private string m_sId;

		internal Session()
		{
		}

		/// <summary>
		/// Logs on at the kernel with user and password and opens a new session.
		/// A refused logon throws OpenSessionException.
		/// </summary>
		public static unsafe Session CreateSession(Logon logon, int nFlags)
		{
			if (logon == null)
				throw new ArgumentNullException("logon");
			CSolroFen.SetErrorTranslator(NativeException.FromKernel);
			CSolroFen_Session* pNative = CSolroFen_Session.Logon(logon.m_sUsername, logon.m_sPassword, logon.m_sNewPassword,
				logon.m_nTimeoutMinutes, logon.m_bMetadataMode ? 1 : 0, nFlags);

			Session session = new Session();
			session.m_sId = new string(CSolroFen_Session.GetSessionId(pNative));
			if (!string.IsNullOrEmpty(logon.m_sLanguageName))
			{
				session.m_LoginLanguage = LoginLanguage.GetLoginLanguageList().Find(l => string.Compare(l.LanguageName, logon.m_sLanguageName, true) == 0
					&& string.Compare(l.RegionName, logon.m_sRegionName, true) == 0) ?? new LoginLanguage(logon.m_sLanguageName, logon.m_sRegionName, null, null);
			}
			lock (s_Sessions)
			{
				session.m_nSessionId = ++s_nLastSessionId;
				s_Sessions.Add(session.m_sId, session);
			}
			TraceVerboseEvent("Session " + session.m_sId + " opened for " + logon.m_sUsername);
			return session;
		}

		/// <summary>
		/// The open session with this id; throws SessionNotFoundException when there is none or it has timed out.
		/// </summary>
		public static unsafe Session GetExistingSession(string sSessionId)
		{
			Session session;
			lock (s_Sessions)
			{
				if (sSessionId == null || !s_Sessions.TryGetValue(sSessionId, out session))
					throw new SessionNotFoundException("Session " + sSessionId + " doesn't exist.");
			}
			try
			{
				CSolroFen_Session* pNative = session.NativeSession;
			}
			catch (SessionNotFoundException)
			{
				lock (s_Sessions)
					s_Sessions.Remove(sSessionId);
				throw;
			}
			return session;
		}

		/// <summary>
		/// The session the current thread worked with last, or null.
		/// </summary>
		public static unsafe Session GetCurrentSession()
		{
			CSolroFen_Session* pNative = CSolroFen_Session.GetCurrent();
			if (pNative == null)
				return null;
			Session session;
			lock (s_Sessions)
				s_Sessions.TryGetValue(new string(CSolroFen_Session.GetSessionId(pNative)), out session);
			return session;
		}

		/// <summary>
		/// Closes a session: the kernel drops its entities and lists, uncommitted changes are lost.
		/// </summary>
		public static void ReleaseSession(string sSessionId)
		{
			GetExistingSession(sSessionId).Dispose();
		}

		public static Version GetKernelVersion()
		{
			System.Version v = new System.Version(CSolroFen.GetKernelVersion());
			Version result = new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
			result.m_sVersionDescription = v.ToString();
			return result;
		}

		public static unsafe RuntimeInfo GetRuntimeInfo()
		{
			int* pValues = stackalloc int[11];
			CSolroFen.GetRuntimeInfo(pValues);
			RuntimeInfo info = new RuntimeInfo();
			info.m_bIsWow64 = Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess;
			info.m_nProcessorArchitecture = pValues[0];
			info.m_nWebSessionCount = pValues[1];
			info.m_nProcessMemoryMB = pValues[2];
			info.m_nTotalPhysicalMemoryMB = pValues[7];
			info.m_nAvailablePhysicalMemoryMB = pValues[8];
			info.m_nTotalVirtualMemoryMB = pValues[9];
			info.m_nAvailableVirtualMemoryMB = pValues[10];
			if (info.m_nTotalPhysicalMemoryMB > 0)
				info.m_nMemoryConsumptionPercent = 100 - info.m_nAvailablePhysicalMemoryMB * 100 / info.m_nTotalPhysicalMemoryMB;
			info.m_nFunctionCallsCurrent = (uint)pValues[4];
			info.m_nFunctionCallsMaximal = (uint)pValues[5];
			info.m_nFunctionCallsTotal = (uint)pValues[4];
			info.m_nFunctionCallsParallel = (uint)pValues[6];
			return info;
		}

		[DataMemberAttribute]
		public string Id
		{
			get
			{
				return m_sId;
			}
			private set
			{
				m_sId = value;
			}
		}

		/// <summary>
		/// The native session of the kernel; throws SessionNotFoundException when the kernel has closed it.
		/// </summary>
		internal unsafe CSolroFen_Session* NativeSession
		{
			get
			{
				return CSolroFen_Session.Find(m_sId);
			}
		}

		unsafe void DisposeNative()
		{
			lock (s_Sessions)
			{
				if (m_sId == null || !s_Sessions.Remove(m_sId))
					return;
			}
			CSolroFen_Session.Release(NativeSession);
			TraceVerboseEvent("Session " + m_sId + " closed");
		}

		public int GetDatabaseVersion()
		{
			return CSolroFen.GetDatabaseVersion();
		}

		/// <summary>
		/// Sets a new password for the session's user at once; a password the kernel refuses throws
		/// ChangePasswordException. The flag of the callers is taken as given and changes nothing here.
		/// </summary>
		public unsafe void ChangePassword(string sNewPassword, bool bCommit)
		{
			CSolroFen_Session.ChangePassword(NativeSession, sNewPassword, null);
		}

		/// <summary>
		/// As ChangePassword, but only when sCurrentPassword is the user's current password.
		/// </summary>
		public unsafe void ChangePasswordSecurely(string sNewPassword, string sCurrentPassword, bool bCommit)
		{
			CSolroFen_Session.ChangePassword(NativeSession, sNewPassword, sCurrentPassword ?? "");
		}

		public unsafe EntityData GetCurrentUserEntityData(StringList AttributeNames)
		{
			int nHandle = CSolroFen_Session.GetUserEntity(NativeSession);
			if (nHandle == 0)
				return null;
			return EntityData.GetEntityData(this, nHandle, AttributeNames);
		}

		public unsafe void Commit()
		{
			CSolroFen_Session.Commit(NativeSession);
		}

		public unsafe void Rollback()
		{
			CSolroFen_Session.Rollback(NativeSession);
		}

		/// <summary>
		/// The user the next commits are attributed to (its created/modified-by attributes); the session's user when null.
		/// </summary>
		public unsafe void SetCommitUserId(string sCommitUserId)
		{
			CSolroFen_Session.SetCommitUserId(NativeSession, sCommitUserId);
		}

		public unsafe bool ClearHandles()
		{
			return CSolroFen_Session.ClearHandles(NativeSession) != 0;
		}

		public unsafe bool HasPrivilege(string sCategory, string sName, int nLevel)
		{
			return CSolroFen_Session.HasPrivilege(NativeSession, sCategory, sName, nLevel) != 0;
		}

		public unsafe void SetAppId(string sAppId)
		{
			CSolroFen_Session.SetAppId(NativeSession, sAppId);
		}

		public unsafe void ResetAllCallbackQueries()
		{
			CSolroFen_Session.ResetQueries(NativeSession);
		}

		/// <summary>
		/// Per class, how many entities this session created, changed and deleted since the last commit.
		/// </summary>
		public unsafe ChangedEntitiesInfoList GetChangedEntitiesInfo()
		{
			ChangedEntitiesInfoList list = new ChangedEntitiesInfoList();
			list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetChangedEntities(NativeSession), r =>
			{
				SolroFen.Internal.Native.ChangedEntitiesInfo* p = (SolroFen.Internal.Native.ChangedEntitiesInfo*)(void*)r;
				ChangedEntitiesInfo info = new ChangedEntitiesInfo();
				info.m_sClassname = PFM.ToString(&p->csClassname);
				info.m_sPrintname = PFM.ToString(&p->csPrintname);
				info.m_sPluralPrintname = PFM.ToString(&p->csPluralPrintname);
				info.m_nCreated = p->nCreated;
				info.m_nChanged = p->nChanged;
				info.m_nDeleted = p->nDeleted;
				return info;
			}));
			return list;
		}

		/// <summary>
		/// Runs a kernel function for an entity, with the context values as its arguments.
		/// </summary>
		public unsafe void CallFunction(CallFunctionInputData data)
		{
			CallKernelFunction(data.EntityHandle, data.Functionname, data.ContextValueList == null ? null : data.ContextValueList.ConvertAll(v => v.m_tValue));
		}

		public unsafe GetCallFunctionContextOutputData GetCallFunctionContext(GetCallFunctionContextInputData data)
		{
			int* pFlags = stackalloc int[4];
			char* pLabel;
			char* pHelpText;
			CSolroFen_Session.GetFunctionContext(NativeSession, data.EntityHandle, data.Functionname, data.ReadOnlyContext ? 1 : 0, pFlags, &pLabel, &pHelpText);
			GetCallFunctionContextOutputData result = new GetCallFunctionContextOutputData();
			result.ShowFunction = pFlags[0] != 0;
			result.EnableFunction = pFlags[1] != 0;
			result.RightClickEnable = pFlags[2] != 0;
			result.ConstFunction = pFlags[3] != 0;
			result.Label = new string(pLabel);
			result.HelpText = new string(pHelpText);
			return result;
		}

		/// <summary>
		/// Runs a function that the kernel marks as safe and returns its result.
		/// </summary>
		public unsafe object CallUserDefinedSafeFunction(string sFunctionname, ObjectList CallFunctionParameters)
		{
			if (CSolroFen_Session.IsSafeFunction(NativeSession, sFunctionname) == 0)
				throw new NativeException("Function " + sFunctionname + " is not a safe function.", 1007);
			return CallKernelFunction(0, sFunctionname, CallFunctionParameters);
		}

		internal unsafe object CallKernelFunction(int nEntityHandle, string sFunctionname, List<object> args)
		{
			List<Variant> values = new List<Variant>();
			VariantList argList = new VariantList(CSolroFen_VariantList.New());
			try
			{
				if (args != null)
				{
					foreach (object arg in args)
					{
						Variant v = new Variant(arg);
						values.Add(v);
						argList.Add(v);
					}
				}
				using (Variant result = new Variant())
				{
					CSolroFen_Session.CallFunction(NativeSession, nEntityHandle, sFunctionname, argList.NativePtr, result.NativePtr);
					return result.ManagedValue;
				}
			}
			finally
			{
				argList.DeleteAll();
				foreach (Variant v in values)
					v.Dispose();
			}
		}
	}
}
