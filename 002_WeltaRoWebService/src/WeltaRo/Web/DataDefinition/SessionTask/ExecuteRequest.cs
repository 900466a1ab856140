/*
 * Derives from RequestBase, so it carries no SessionID and instead holds credentials in sUsername
 * and sPassword, a task id, a function name, arguments and a timeout.
 * SessionTask.ExecuteSessionTask passes all six members unchanged, in this declared order, to
 * SolroFen.Model.Userdata.SessionTask.Execute.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Model;

namespace WeltaRo.Web.DataDefinition.SessionTask
{
	[System.Runtime.Serialization.DataContractAttribute()]
	public class ExecuteRequest : RequestBase
	{
			[System.Runtime.Serialization.DataMemberAttribute()]
			public Int32 nCustomTaskId;

			[System.Runtime.Serialization.DataMemberAttribute()]
			public System.String sFunctionname;

			[System.Runtime.Serialization.DataMemberAttribute()]
			public System.String sUsername;

			[System.Runtime.Serialization.DataMemberAttribute()]
			public System.String sPassword;

			[System.Runtime.Serialization.DataMemberAttribute()]
			public SolroFen.Model.ObjectList oParameters;

			[System.Runtime.Serialization.DataMemberAttribute()]
			public System.Int32 nSessionTimeout;


	}

}
