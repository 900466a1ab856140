using System.Reflection;

// The (MethodInfo) constructor that CliSolroFen_WebProxyAnalyser.AddMethod calls.
// The method's name is the descriptor's name; its member type is a descriptor of its own for the return type, which
// AddMember fills with the method's parameters.
internal partial class CliSolroFen_WebMethodDescriptor
{
	public CliSolroFen_WebMethodDescriptor(MethodInfo methodInfo)
		: base(methodInfo.Name, new CliSolroFen_CustomTypeDescriptor(methodInfo.ReturnType), methodInfo.ReturnType.IsArray, methodInfo.ReturnParameter)
	{
		m_methodInfo = methodInfo;
		m_sUrl = "";
	}
}
