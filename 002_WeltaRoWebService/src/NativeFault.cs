/*
 * Fault details that carry an internal error code, copied from a NativeException or zero by
 * default; ChangePasswordFault adds a retry flag, while OpenSessionFault adds nothing.
 */
using System.Runtime.Serialization;
using SolroFen.Model;

namespace WeltaRo.Web.Service
{
	[DataContract]
	public class NativeFault
	{
		[DataMember]
		public int InternalErrorCode;
		
		public NativeFault()
		{
			this.InternalErrorCode = 0;
		}
		
		public NativeFault(NativeException ex)
		{
			this.InternalErrorCode = ex.InternalErrorCode;
		}
	}
	
	[DataContract]
	public class ChangePasswordFault : NativeFault
	{
		[DataMember]
		public bool CanRetry;
	}

	[DataContract]
	public class OpenSessionFault : NativeFault
	{
	}
}
