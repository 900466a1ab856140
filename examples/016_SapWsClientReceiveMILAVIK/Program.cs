// Does the native front end's part for 016: passes the settings, then the entities, attributes and relations of a
// host file to WebServiceWrapper and commits them to the loopback SAP stand-in, which prints what it received.
//   mono SapWsClientExample.exe <mode> <file>    lines: create <class> <id> | set <id> <class.attribute> [value] | connect <main id> <sub id>
using System;
using System.Configuration;
using System.IO;
using SapWebService;
using SapWsClient;

static class Program
{
    static int Main(string[] args)
    {
        string url = ConfigurationManager.AppSettings["WebServiceUrl"];
        string user = ConfigurationManager.AppSettings["WebServiceUser"];
        string password = ConfigurationManager.AppSettings["WebServicePassword"];
        using (var server = new SapWebServiceStandIn(url, user, password))
        {
            var wrapper = new WebServiceWrapper(int.Parse(args[0]));
            wrapper.SetAttribute("@SETTING", "WebServiceUrl", url);
            wrapper.SetAttribute("@SETTING", "WebServiceUser", user);
            wrapper.SetAttribute("@SETTING", "WebServicePassword", password);
            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] parts = line.Split(new[] { ' ' }, 4);
                if (parts[0] == "create")
                    wrapper.CreateEntity(parts[1], parts[2]);
                else if (parts[0] == "set")
                    wrapper.SetAttribute(parts[1], parts[2], parts.Length > 3 ? parts[3] : "");
                else if (parts[0] == "connect")
                    wrapper.ConnectEntities(parts[1], parts[2]);
            }
            bool ok = wrapper.Commit(out string ack, out string err);
            Console.WriteLine("Commit: " + ok + (ok ? "" : "\n" + err));
            foreach (var body in server.Received)
                Console.WriteLine("Received:\n" + body);
            return ok ? 0 : 1;
        }
    }
}
