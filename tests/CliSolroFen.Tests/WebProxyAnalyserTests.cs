using System.Configuration;
using System.Linq;
using SapWebService;
using SapWsClient.ReceiveUserGroup;
using Xunit;

// The calls the native half of the helper makes: analyse 016's proxy assembly by name, look a method up, invoke it on a URL.
public class WebProxyAnalyserTests
{
    /// <summary>
    /// Read from the test assembly's config under WebServiceUrl. It is null if the key is absent,
    /// which would leave the invoke test without a URL.
    /// </summary>
    static readonly string Url = ConfigurationManager.AppSettings["WebServiceUrl"];

    static CliSolroFen_WebProxyAnalyser Analysed()
    {
        var analyser = new CliSolroFen_WebProxyAnalyser("SapWsClientReceiveMILAVIK");
        string error = null;
        // The returned count is expected to equal the five web methods checked by name in the
        // first test.
        Assert.Equal(5, analyser.AnalyseProxyFile(ref error));
        return analyser;
    }

    [Fact]
    public void ListsSoapMethodsWithParameterAndReturnTypes()
    {
        CliSolroFen_WebProxyAnalyser analyser = Analysed();
        Assert.Equal(new[] { "Callstarteworks", "NotifyOfChange", "receiveBlaOrd03", "receiveCondA02", "receiveUserGroup" },
            analyser.WebMethods.Select(m => m.Name).OrderBy(n => n, System.StringComparer.Ordinal));

        // The upper-case name is expected to match receiveCondA02. Passing "starteworks" as the
        // second argument is expected to give null, so that argument must match the method's own
        // service.
        CliSolroFen_WebMethodDescriptor method = analyser.FindMethod("RECEIVECONDA02", "MILAVIKService");
        Assert.Equal(typeof(void), method.ReturnType.Type);
        CliSolroFen_TypeInstanceDescriptor parameter = method.MemberType.Members.Single();
        Assert.Equal("COND_A02", parameter.Name);
        Assert.True(parameter.IsArray);
        Assert.Null(analyser.FindMethod("receiveCondA02", "starteworks"));

        CliSolroFen_CustomTypeDescriptor idoc = analyser.CustomTypeDescriptors.Single(t => t.Type.Name == "COND_A02IDOC");
        Assert.Equal(new[] { "EDI_DC40", "E1KOMG", "BEGIN" }, idoc.Members.Select(m => m.Name));
        CliSolroFen_CustomTypeDescriptor begin = idoc.Members.Last().MemberType;
        Assert.True(analyser.IsCustomType(begin));
        // The enum names "1" and "2" differ from their values 0 and 1, so both the names and the
        // values are checked.
        Assert.Equal(new[] { "1", "2" }, begin.Enums.Select(e => e.Name));
        Assert.Equal(new object[] { 0, 1 }, begin.Enums.Select(e => e.Value));

        CliSolroFen_CustomTypeDescriptor data = analyser.FindMethod("Callstarteworks").MemberType.Members.Single().MemberType;
        CliSolroFen_TypeInstanceDescriptor positions = data.Members.Single(m => m.Name == "positiondata");
        Assert.True(positions.IsArray);
        // The Specified flag is expected among the position members but marked IsXmlIgnore.
        Assert.Contains(positions.MemberType.Members, m => m.Name == "deliverydateSpecified" && m.IsXmlIgnore);
    }

    [Fact]
    public void UnknownProxyAssemblyGivesNoMethodsAndTheError()
    {
        var analyser = new CliSolroFen_WebProxyAnalyser("NoSuchProxyAssembly");
        string error = "";
        // An unknown assembly gives a count of zero, and the error is expected to name the
        // assembly.
        Assert.Equal(0, analyser.AnalyseProxyFile(ref error));
        Assert.Contains("NoSuchProxyAssembly", error);
    }

    [Fact]
    public void InvokeCallsTheMethodOnTheGivenUrl()
    {
        CliSolroFen_WebMethodDescriptor method = Analysed().FindMethod("receiveUserGroup");
        method.URL = Url;
        object result = null;
        string error = null;
        using (var server = new SapWebServiceStandIn(Url, null, null))
        {
            var group = new RECUSRGRPUSGRP { UNAME = "MEIER" };
            Assert.True(method.Invoke(new object[] { new[] { group } }, ref result, ref error), error);
            Assert.Equal("MEIER", (string)server.Received.Single().Element("USGRP").Element("UNAME"));

            // The same result and error variables are reused. A group without UNAME must make
            // Invoke return false with an error naming the group and the missing field.
            Assert.False(method.Invoke(new object[] { new[] { new RECUSRGRPUSGRP() } }, ref result, ref error));
            Assert.Contains("USGRP 1: UNAME missing", error);
        }
    }
}
