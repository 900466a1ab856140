// Does the native half's part for 005: analyses 016's proxy assembly and lists its SOAP methods and types, or invokes
// one method on the WebServiceUrl setting, where the loopback SAP stand-in (asking no credentials) answers.
//   mono WebProxyAnalyserExample.exe                                  lists
//   mono WebProxyAnalyserExample.exe <method> [member=value ...]      invokes, with one item built from the values
using System;
using System.Configuration;
using System.Linq;
using SapWebService;

static class Program
{
    /// <summary>
    /// AnalyseProxyFile returns 0 on failure and leaves its message in error, which ends the run
    /// with exit code 1.
    /// </summary>
    static int Main(string[] args)
    {
        var analyser = new CliSolroFen_WebProxyAnalyser("SapWsClientReceiveMILAVIK");
        string error = "";
        if (analyser.AnalyseProxyFile(ref error) == 0)
        {
            Console.WriteLine(error);
            return 1;
        }
        if (args.Length == 0)
        {
            foreach (CliSolroFen_WebMethodDescriptor method in analyser.WebMethods)
                Console.WriteLine(method.ServiceName + "." + method.Name + "(" + string.Join(", ", method.MemberType.Members.Select(p => p.Name + ": " + p.MemberType)) + ") : " + method.ReturnType);
            foreach (CliSolroFen_CustomTypeDescriptor type in analyser.CustomTypeDescriptors)
                Console.WriteLine(type + " { " + string.Join("; ", type.Members.Select(m => m.Name + ": " + m.MemberType + (m.IsArray && !m.MemberType.Type.IsArray ? "[]" : "")))
                    + string.Join(", ", type.Enums.Select(e => e.Name + " = " + e.Value)) + " }");
            return 0;
        }
        // The method named by the first argument gets its URL from the WebServiceUrl app setting.
        CliSolroFen_WebMethodDescriptor invoked = analyser.FindMethod(args[0]);
        invoked.URL = ConfigurationManager.AppSettings["WebServiceUrl"];
        // Every parameter is built from the same member=value arguments.
        object[] parameters = invoked.MemberType.Members.Select(p => Build(p.MemberType.Type, args.Skip(1).ToArray())).ToArray();
        object result = null;
        // A local server object is created on the method's URL for the call; after Invoke, the
        // bodies it received are printed and the exit code follows Invoke's result.
        using (var server = new SapWebServiceStandIn(invoked.URL, null, null))
        {
            bool ok = invoked.Invoke(parameters, ref result, ref error);
            Console.WriteLine("Invoke: " + ok + (ok ? " " + result : "\n" + error));
            foreach (var body in server.Received)
                Console.WriteLine("Received:\n" + body);
            return ok ? 0 : 1;
        }
    }

    /// <summary>
    /// The item type needs a parameterless constructor. Properties are set by name with the string
    /// after the first '=', so "a=b=c" sets a to "b=c"; names with no matching property are
    /// skipped. An array type gets a one-element array holding the item.
    /// </summary>
    static object Build(Type type, string[] values)
    {
        Type item = type.IsArray ? type.GetElementType() : type;
        object instance = Activator.CreateInstance(item);
        foreach (string[] pair in values.Select(v => v.Split(new[] { '=' }, 2)))
            item.GetProperty(pair[0])?.SetValue(instance, pair[1]);
        if (!type.IsArray)
            return instance;
        Array array = Array.CreateInstance(item, 1);
        array.SetValue(instance, 0);
        return array;
    }
}
