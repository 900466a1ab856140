using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// Starts the web service program from its build folder with its own settings file; the URLs of the replication
// service and of the older model's SOAP service come from that file.
public sealed class ServiceProgram : IDisposable
{
    static readonly string Folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_SolroFenWebService/bin/Debug/net48"));
    readonly Process m_process;
    readonly XElement m_settings;

    public ServiceProgram()
    {
        XElement settings = m_settings = XElement.Load(Path.Combine(Folder, "SolroFenWebService.xml"));
        m_process = Process.Start(new ProcessStartInfo("mono", "SolroFenWebService.exe") { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true });
        for (int i = 0; i < settings.Elements("service").Count(); i++)
            Assert.Contains("listen on", m_process.StandardOutput.ReadLine());
    }

    public string Url(string sAddress)
    {
        XElement service = m_settings.Elements("service").First(s => (string)s.Attribute("address") == sAddress);
        return string.Format("http://{0}:{1}/{2}", m_settings.Attribute("hostname").Value, service.Attribute("port").Value, sAddress);
    }

    public void Dispose()
    {
        m_process.Kill();
        m_process.WaitForExit();
    }
}

[CollectionDefinition("program")]
public class ProgramCollection : ICollectionFixture<ServiceProgram> { }
