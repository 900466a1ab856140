/*
 * Describes one SOAP proxy method and calls it. The return type descriptor also holds the method's
 * parameters as its members, and Invoke builds a fresh proxy instance for every call.
 */
using System;
using System.Reflection;
using System.Web.Services.Protocols;

internal partial class CliSolroFen_WebMethodDescriptor : CliSolroFen_TypeInstanceDescriptor
{
	private MethodInfo m_methodInfo;
	private string m_sUrl;

	public CliSolroFen_CustomTypeDescriptor ReturnType
	{
		get
		{
			return MemberType;
		}
	}

	public string URL
	{
		get
		{
			return m_sUrl;
		}
		set
		{
			m_sUrl = value;
		}
	}

	public string ServiceName
	{
		get
		{
			return m_methodInfo.ReflectedType.Name;
		}
	}

	public void AddMember(string sName, CliSolroFen_CustomTypeDescriptor CustomType, bool bIsArray)
	{
		MemberType.AddMember(sName, CustomType, bIsArray, null);
	}

	public bool Invoke(object[] parameters, ref object result, ref string sError)
	{
		// The reflected proxy type needs a public parameterless constructor; the stored URL
		// replaces the proxy's own only when it is non-empty.
		object instance = Activator.CreateInstance(m_methodInfo.ReflectedType);
		SoapHttpClientProtocol protocol = (SoapHttpClientProtocol)instance;
		if (m_sUrl.Length > 0)
		{
			protocol.Url = m_sUrl;
		}
		try
		{
			result = m_methodInfo.Invoke(instance, parameters);
		}
		catch (Exception ex)
		{
			// Messages of the whole inner exception chain are joined with no separator, so a
			// failure wrapped in a TargetInvocationException still shows its cause.
			sError = ex.Message;
			Exception inner = ex.InnerException;
			while (inner != null)
			{
				sError = sError + inner.Message;
				inner = inner.InnerException;
			}
			return false;
		}
		finally
		{
			// Runs on success and failure alike, so each per-call proxy is released.
			protocol.Dispose();
		}
		return true;
	}
}
