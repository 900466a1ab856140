// The host's part of the replication client (the slave program): it logs on at its own kernel, opens the
// connection to the replication service, lets the server replicate into its session, lists the persons it
// then holds and closes the connection (it logs on at its own kernel as the same user unless another is given).
//   mono ReplicationClientExample.exe [url] [user] [password] [slave user] [slave password]
using System;
using System.Linq;
using SolroFen.Model;
using SolroFen.Model.Filter;
using SolroFen.Model.Userdata;
using WeltaRo.Web.Replication.Client;

static class Program
{
    static int Main(string[] args)
    {
        CallbackClient.OPENCONNECTIONDATA data = new CallbackClient.OPENCONNECTIONDATA
        {
            sUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:18400/Replication",
            sUsername = args.Length > 1 ? args[1] : "anna",
            sPassword = args.Length > 2 ? args[2] : "secret"
        };
        Session slave = Session.CreateSession(new Logon { Username = args.Length > 3 ? args[3] : data.sUsername, Password = args.Length > 4 ? args[4] : data.sPassword });
        CallbackClient client = new CallbackClient();
        try
        {
            client.OpenConnection(data);
            Console.WriteLine("Server session {0}, slave session {1}", client.ServerSessionID, client.ClientSessionID);
            client.InitCallback(60);
            Console.WriteLine("Replication ended");
            int list = EntityListData.SelectEntityListHandle(slave, new FilterList { new SimpleClassFilter { Classname = "Person", FilterConditions = new FilterConditionList() } }, new SortingList());
            foreach (EntityData person in EntityListData.GetEntityListData(slave, list, new EntityListRequest { ComplexAttributeNames = new StringList { "NAME", "AGE", "STATUS" } }).EntityDataArray)
                Console.WriteLine("  " + string.Join(" ", person.Attributes.Select(a => a.Value)));
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            return 1;
        }
        finally
        {
            client.CloseConnection();
        }
    }
}
