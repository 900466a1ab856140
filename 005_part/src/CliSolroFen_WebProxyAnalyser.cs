/*
 * Loads a proxy assembly by name and collects a CliSolroFen_WebMethodDescriptor for every SOAP
 * document method on its SoapHttpClientProtocol subclasses. Each method's return and parameter
 * types go to one shared CliSolroFen_TypeAnalyser. Callers run AnalyseProxyFile first, then look
 * up methods with FindMethod or read WebMethods and CustomTypeDescriptors. Results build up across
 * runs, so Clear empties both the method list and the type list before a fresh analysis.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

internal class CliSolroFen_WebProxyAnalyser
{
	private string							m_sProxyFile;
	private System.Collections.Generic.List<CliSolroFen_WebMethodDescriptor>		m_methods;
	private CliSolroFen_TypeAnalyser				m_typeAnalyser;

	public CliSolroFen_WebProxyAnalyser(string sProxyFile)
	{
		m_methods = new System.Collections.Generic.List<CliSolroFen_WebMethodDescriptor>();
		m_typeAnalyser = new CliSolroFen_TypeAnalyser();
		m_sProxyFile = sProxyFile;
	}

	public string ProxyFile
	{
		get
		{
			return m_sProxyFile;
		}
	}

	public System.Collections.Generic.List<CliSolroFen_CustomTypeDescriptor> CustomTypeDescriptors
	{
		get
		{
			System.Collections.Generic.List<CliSolroFen_CustomTypeDescriptor> types = new System.Collections.Generic.List<CliSolroFen_CustomTypeDescriptor>();
			m_typeAnalyser.GetCustomTypes(types);
			return types;
		}
	}

	public System.Collections.Generic.List<CliSolroFen_WebMethodDescriptor> WebMethods
	{
		get
		{
			return m_methods;
		}
	}

	public int AnalyseProxyFile(ref string sError)
	{
		try
		{
			// The stored string goes to Assembly.Load, so it is resolved as an assembly name
			// rather than opened as a file path.
			System.Type[] exportedTypes = System.Reflection.Assembly.Load(m_sProxyFile).GetExportedTypes();
			for (int iType = 0; iType < exportedTypes.Length; ++iType)
			{
				System.Type t = exportedTypes[iType];
				if (!t.IsSubclassOf(typeof(SoapHttpClientProtocol)))
				{
					continue;
				}
				// Analyse methods of the soap client tyoe
				System.Reflection.MethodInfo[] methods = t.GetMethods();
				for (int iMethod = 0; iMethod < methods.Length; ++iMethod)
				{
					System.Reflection.MethodInfo mi = methods[iMethod];
					object[] attrs = mi.GetCustomAttributes(typeof(System.Web.Services.Protocols.SoapDocumentMethodAttribute), true);
					// Only methods marked with SoapDocumentMethodAttribute become web methods.
					if (attrs.Length == 0)
					{
						continue;
					}
					AddMethod(mi);
				}
			}
		}
		catch (System.Reflection.ReflectionTypeLoadException ex)
		{
			// Each loader error message is followed by a blank line, and the full exception text
			// comes last.
			sError = "";
			System.Exception[] loaderErrors = ex.LoaderExceptions;
			for (int iError = 0; iError < loaderErrors.Length; ++iError)
			{
				System.Exception e = loaderErrors[iError];
				string sMsg = sError + e.Message;
				sError = sMsg;
				sError = sMsg + "\r\n\r\n";
			}
			sError = sError + ex.ToString();
			// Zero is returned on any failure. On success, sError is left as it was and the count
			// covers every method collected so far.
			return 0;
		}
		catch (Exception ex)
		{
			sError = ex.ToString();
			return 0;
		}
		return m_methods.Count;
	}

	public CliSolroFen_WebMethodDescriptor FindMethod(string sMethodName, string sServiceName)
	{
		foreach (CliSolroFen_WebMethodDescriptor desc in m_methods)
		{
			// Names are compared ignoring case, and a null service name matches any service. The
			// first match in order of addition wins, e.g. the first of two overloads.
			if (string.Compare(desc.Name, sMethodName, true) == 0)
			{
				if (sServiceName == null || string.Compare(desc.ServiceName, sServiceName, true) == 0)
				{
					return desc;
				}
			}
		}
		return null;
	}

	public CliSolroFen_WebMethodDescriptor FindMethod(string sMethodName)
	{
		return FindMethod(sMethodName, null);
	}

	public void Clear()
	{
		m_methods.Clear();
		m_typeAnalyser.Clear();
	}

	public bool IsCustomType(CliSolroFen_CustomTypeDescriptor CustomType)
	{
		// Only registered types count; simple non-enum types are never registered, so they give
		// false.
		return m_typeAnalyser.FindType(CustomType.Type) == null ? false : true;
	}

	protected CliSolroFen_WebMethodDescriptor AddMethod(System.Reflection.MethodInfo methodInfo)
	{
		CliSolroFen_WebMethodDescriptor td = new CliSolroFen_WebMethodDescriptor(methodInfo);
		m_methods.Add(td);
		// The return parameter is analysed too, so types that appear only as results are still
		// registered.
		m_typeAnalyser.AnalyseParamInfo(methodInfo.ReturnParameter);
		System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
		for (int iParam = 0; iParam < parameters.Length; ++iParam)
		{
			System.Reflection.ParameterInfo paramInfo = parameters[iParam];
			m_typeAnalyser.AnalyseParamInfo(paramInfo);
			CliSolroFen_CustomTypeDescriptor ctd = m_typeAnalyser.FindType(paramInfo.ParameterType);
			if (ctd == null)
			{
				// Simple parameter types get a descriptor of their own that is never registered.
				ctd = new CliSolroFen_CustomTypeDescriptor(paramInfo.ParameterType);
			}
			object[] attrs = paramInfo.GetCustomAttributes(typeof(XmlElementAttribute), true);
			bool bNullable = false;
			if (attrs.Length > 0)
			{
				XmlElementAttribute elementAttributes = attrs[0] as XmlElementAttribute;
				bNullable = elementAttributes.IsNullable;
			}
			attrs = paramInfo.GetCustomAttributes(typeof(XmlIgnoreAttribute), true);
			td.AddMember(paramInfo.Name, ctd, paramInfo.ParameterType.IsArray);
		}
		return td;
	}
}
