/*
 * Data contract record of a session task: a custom task id, function name, user name, start time
 * and session id. Every member is optional when deserialized and can be freely set.
 */
using System;
using System.Runtime.Serialization;

namespace SolroFen.Model.Userdata
{
	[DataContract]
	public partial class SessionTask
	{
		/// <summary>
		/// Stays 0 when the key is absent.
		/// </summary>
		[DataMember(Name = "CustomTaskId", IsRequired=false)]
		internal int m_nCustomTaskId;
		[DataMember(Name = "Functionname", IsRequired=false)]
		internal string m_sFunctionname;
		[DataMember(Name = "Username", IsRequired=false)]
		internal string m_sUsername;
		/// <summary>
		/// DateTime is a value type, so a missing Starttime deserializes as DateTime.MinValue
		/// rather than null.
		/// </summary>
		[DataMember(Name = "Starttime", IsRequired=false)]
		internal DateTime m_dtStarttime;
		[DataMember(Name = "SessionId", IsRequired=false)]
		internal string m_sSessionId;

		public int CustomTaskId
		{
			get { return m_nCustomTaskId; }
			set { m_nCustomTaskId = value; }
		}
		
		public string Functionname
		{
			get { return m_sFunctionname; }
			set { m_sFunctionname = value; }
		}

		public string Username
		{
			get { return m_sUsername; }
			set { m_sUsername = value; }
		}

		public DateTime Starttime
		{
			get { return m_dtStarttime; }
			set { m_dtStarttime = value; }
		}

		public string SessionId
		{
			get { return m_sSessionId; }
			set { m_sSessionId = value; }
		}
	}
}
