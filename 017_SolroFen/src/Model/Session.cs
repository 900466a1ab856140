/*
 * Holds process-wide settings and tracing for sessions. The static constructor creates a
 * TraceSource that starts switched off and two host lists. The internal registration methods add
 * WCF service hosts to those lists, and GetCurrentHost finds the host of the running WCF
 * operation. Properties marked for data contract serialization read their values from the native
 * session, and nested types carry the inputs and outputs of call-function requests.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Runtime.Serialization;

using SolroFen.Model.Userdata;
using SolroFen.Model.Metadata;
namespace SolroFen.Model
{
	[DataContract]
	public partial class Session : IDisposable
	{
		/// <summary>
		/// Hosts registered through EnableUnsafeAuthenticationPerDomainAccount; a plain static list
		/// with no locking, so registering a host twice stores it twice.
		/// </summary>
		private static List<ServiceHostBase> s_UnsafeAuthenticationPerDomainAccountList;
		private static List<ServiceHostBase> s_DisableLicenceRequestList;
		private int m_nSessionId;
		private LoginLanguage m_LoginLanguage;
		
		private static TraceSource s_TraceSource;
		
		/// <summary>
		/// Values are explicit, with UNKNOWN as 0, which is what an unset ContextType field holds.
		/// </summary>
		public enum CALLFUNCTION_CONTEXT_TYPE
		{
			CMDLINE = 6,
			FAVORITES = 5,
			CALLFUNCTION = 4,
			BUTTON = 3,
			PAGEBUTTON = 2,
			TOOLBAR = 1,
			UNKNOWN = 0
		}

		public class GetCallFunctionContextInputData
		{
			public int EntityHandle;
			public string Functionname;
			public Session.CALLFUNCTION_CONTEXT_TYPE ContextType;
			public NamedValueList ContextValueList;
			public bool ReadOnlyContext;

		}

		public class GetCallFunctionContextOutputData
		{
			public bool ShowFunction;
			public bool EnableFunction;
			public bool RightClickEnable;
			public bool ConstFunction;
			public string Label;
			public string HelpText;

		}

		public class CallFunctionInputData
		{
			public int EntityHandle;
			public string Functionname;
			public NamedValueList ContextValueList;
			public bool ReadOnlyContext;
			public bool RightClickContext;

		}
		
		static Session()
		{
			// SourceLevels.Off makes every trace helper below emit nothing until the switch level
			// is raised, for example through configuration.
			s_TraceSource = new TraceSource("SolroFen.Model.Session", SourceLevels.Off);
			s_UnsafeAuthenticationPerDomainAccountList = new List<ServiceHostBase>();
			s_DisableLicenceRequestList = new List<ServiceHostBase>();
		}

		public static Version GetInterfaceVersion()
		{
			Version result = new Version(1, 1, 0, 0);
			return result;
		}
		
		public static string GetBinaryVersion()
		{
			return "RELEASE";
		}

		public static Session CreateSession(Logon logon)
		{
			return Session.CreateSession(logon, 0);
		}
		
		public static void ResetExecutionCounter()
		{
			CSolroFen.ResetExecutionCounter();
		}

		public static TraceSource TraceSource
		{
			get
			{
				return s_TraceSource;
			}
		}
		
		internal static void EnableUnsafeAuthenticationPerDomainAccount(ServiceHostBase host)
		{
			s_UnsafeAuthenticationPerDomainAccountList.Add(host);
		}
		
		internal static void DisableLicenceRequest(ServiceHostBase host)
		{
			s_DisableLicenceRequestList.Add(host);
		}
		
		/// <summary>
		/// Returns null outside a WCF operation, because OperationContext.Current is null there.
		/// </summary>
		static ServiceHostBase GetCurrentHost()
		{
			OperationContext operationContext = OperationContext.Current;
			if (operationContext != null)
			{
				return operationContext.Host;
			}
			return null;
		}
		void FinalizeNative()
		{
		}
		
		/// <summary>
		/// The empty private setter only gives the data contract serializer something to call;
		/// deserialized values are discarded and the getter always asks the native session.
		/// </summary>
		[DataMemberAttribute]
		public unsafe int TimeoutMinutes 
		{
			get
			{
				return (int)CSolroFen_Session.GetTimeout(NativeSession);
			}
			private set
			{
			}
		}
		
		/// <summary>
		/// Same empty-setter pattern; the getter asks the session's native model whether it runs in
		/// metadata mode and turns the int result into a bool.
		/// </summary>
		[DataMemberAttribute]
		public unsafe bool IsInMetadataMode { [return: MarshalAs(UnmanagedType.U1)] 
			get
			{
				byte resultbool;
				if (CSolroFen_Session.IsMetadataModelMode(CSolroFen_Session.GetModel(NativeSession)) == 0)
				{
					resultbool = 0;
				}
				else
				{
					resultbool = 1;
				}
				return resultbool != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
			}
		}
		
		[DataMemberAttribute]
		public LoginLanguage LoginLanguage 
		{
			get
			{
				return m_LoginLanguage;
			}
			private set
			{
				m_LoginLanguage = value;
			}
		}
		
		private int InternalSessionId 
		{
			get
			{
				return m_nSessionId;
			}
		}
		
		/// <summary>
		/// These helpers skip tracing if no trace source exists and always use event id 0.
		/// </summary>
		public static void TraceVerboseEvent(string sTraceMessage)
		{
			if (s_TraceSource != null)
			{
				s_TraceSource.TraceEvent(TraceEventType.Verbose, 0, sTraceMessage);
			}
		}
		
		public static void TraceErrorEvent(string sTraceMessage)
		{
			if (s_TraceSource != null)
			{
				s_TraceSource.TraceEvent(TraceEventType.Error, 0, sTraceMessage);
			}
		}
		
		public static void TraceEvent(TraceEventType traceEventType, string sTraceMessage)
		{
			if (s_TraceSource != null)
			{
				s_TraceSource.TraceEvent(traceEventType, 0, sTraceMessage);
			}
		}
		/// <summary>
		/// Dispose(false) only reaches FinalizeNative, which does nothing in this class.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool o)
		{
			if (o)
			{
				DisposeNative();
				return;
			}
			else
			{
				FinalizeNative();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
