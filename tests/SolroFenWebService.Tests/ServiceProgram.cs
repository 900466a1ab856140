using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;

// Starts the web service program from its build folder with its own settings file and hands out WCF
// clients for the services that file names.
public sealed class ServiceProgram : IDisposable
{
    public static readonly string Folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_SolroFenWebService/bin/Debug/net48"));
    readonly XElement m_settings = XElement.Load(Path.Combine(Folder, "SolroFenWebService.xml"));
    readonly Process m_process;

    public ServiceProgram()
    {
        File.Delete(Path.Combine(Folder, "messages.log"));
        File.Delete(Path.Combine(Folder, "trace.log"));
        m_process = Process.Start(new ProcessStartInfo("mono", "SolroFenWebService.exe") { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true });
        for (int i = 0; i < m_settings.Elements("service").Count(); i++)
            Assert.Contains("listen on", m_process.StandardOutput.ReadLine());
    }

    public Uri Address(string sAddress)
    {
        XElement service = m_settings.Elements("service").First(s => (string)s.Attribute("address") == sAddress);
        return new Uri(string.Format("http://{0}:{1}/{2}", m_settings.Attribute("hostname").Value, service.Attribute("port").Value, sAddress));
    }

    public T Soap<T>(string sAddress)
    {
        return new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(Address(sAddress))).CreateChannel();
    }

    // Mono's WCF client writes no JSON request body, so the JSON calls are posted as the web service expects
    // them (parameters wrapped in one object) and read back with WCF's JSON serializer
    public T Json<T>(string sOperation, string sParameter = null, object value = null)
    {
        WebClient client = new WebClient();
        client.Headers[HttpRequestHeader.ContentType] = "application/json";
        string sBody = sParameter == null ? "{}" : "{\"" + sParameter + "\":" + Encoding.UTF8.GetString(Write(value)) + "}";
        byte[] answer = Encoding.UTF8.GetBytes(client.UploadString(Address("SolroFen/json") + "/" + sOperation, sBody));
        return answer.Length == 0 ? default(T) : (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(answer));
    }

    static byte[] Write(object value)
    {
        MemoryStream stream = new MemoryStream();
        new DataContractJsonSerializer(value.GetType()).WriteObject(stream, value);
        return stream.ToArray();
    }

    public string Log(string sFile)
    {
        return File.ReadAllText(Path.Combine(Folder, sFile));
    }

    public void Dispose()
    {
        m_process.Kill();
        m_process.WaitForExit();
    }
}

[CollectionDefinition("program")]
public class ProgramCollection : ICollectionFixture<ServiceProgram> { }
