/*
 * Tests the replication client against the started program. Each test opens a CallbackClient,
 * which ties a local slave session to a new server session on the program's Replication endpoint.
 * The test then changes the master through ServerProxy, runs a replication with InitCallback and
 * reads the slave's Person entities back through the Slave helper. The tests check opening and
 * closing the connection, the copy of new data, repeated replications on one connection, and how a
 * failure on the slave is reported.
 */
using System;
using System.Linq;
using System.ServiceModel;
using SolroFen.Model;
using SolroFen.Model.Filter;
using SolroFen.Model.Userdata;
using WeltaRo.Web.Replication.Client;
using Xunit;

// Each job runs from CallbackClient against the started program. The client is the slave: the kernel of this
// process holds its session, which the replication writes to; the program's kernel is the master.
[Collection("program")]
public class ReplicationTests
{
    /// <summary>
    /// The shared program fixture of the "program" collection, which supplies the endpoint
    /// addresses.
    /// </summary>
    readonly ServiceProgram m_program;

    public ReplicationTests(ServiceProgram program)
    {
        m_program = program;
    }

    // The slave's session is the current one of the thread that opens the connection
    CallbackClient Open(string sPassword = "secret")
    {
        // The local logon always uses "secret", so with a wrong sPassword the local session is
        // still created and only OpenConnection fails against the server.
        Session.CreateSession(new Logon { Username = "anna", Password = "secret" });
        CallbackClient client = new CallbackClient();
        client.OpenConnection(new CallbackClient.OPENCONNECTIONDATA { sUrl = m_program.Address("Replication").ToString(), sUsername = "anna", sPassword = sPassword });
        return client;
    }

    /// <summary>
    /// Reads the arguments as name/value pairs, so ("NAME", "X", "AGE", 33) gives two entries; an
    /// odd count makes values[i + 1] index past the end.
    /// </summary>
    static NamedValueList Values(params object[] values)
    {
        NamedValueList list = new NamedValueList();
        for (int i = 0; i < values.Length; i += 2)
            list.Add((string)values[i], values[i + 1]);
        return list;
    }

    /// <summary>
    /// Finds the slave's Person entities whose NAME equals sName and returns their values flattened
    /// in attribute order, so one match read with "AGE", "STATUS" gives { age, status }, and no
    /// match gives an empty array.
    /// </summary>
    static object[] Slave(CallbackClient client, string sName, params string[] attributes)
    {
        SimpleClassFilter filter = new SimpleClassFilter { Classname = "Person", FilterConditions = new FilterConditionList() };
        filter.FilterConditions.Add(new FilterCondition { Name = "NAME", Value = sName, FilterOperator = FilterCondition.FILTEROPERATOR.Equal, FilterJoin = FilterCondition.FILTERJOIN.eAnd });
        // Queries the local session of the client's ClientSessionID, so the result shows the
        // slave's state and never the master's.
        Session session = Session.GetExistingSession(client.ClientSessionID);
        int list = EntityListData.SelectEntityListHandle(session, new FilterList { filter }, new SortingList());
        EntityListData data = EntityListData.GetEntityListData(session, list, new EntityListRequest { ComplexAttributeNames = new StringList(attributes) });
        return data.EntityDataArray.SelectMany(e => attributes.Select(a => e.GetAttributeValue(a))).ToArray();
    }

    [Fact]
    public void OpenConnectionOpensAServerSession()
    {
        CallbackClient client = Open();
        Assert.Equal(client.ServerSessionID, client.ServerProxy.GetSession(client.ServerSessionID).Id);
        // The server session is a separate session on the master, not the local one.
        Assert.NotEqual(client.ServerSessionID, client.ClientSessionID);
        Assert.Equal(42, client.ServerProxy.GetDatabaseVersion(client.ServerSessionID));
        client.CloseConnection();

        // OpenSessionId does not declare the OpenSessionFault it throws: Mono answers it as an internal error
        Assert.ThrowsAny<FaultException>(() => Open("wrong"));
    }

    [Fact]
    public void ReplicationCopiesTheMasterEntitiesToTheSlave()
    {
        CallbackClient client = Open();
        client.ServerProxy.CreateEntity(client.ServerSessionID, "Person", Values("NAME", "Replicated", "AGE", 33, "STATUS", "new"));
        client.ServerProxy.Commit(client.ServerSessionID);
        // A commit on the master alone does not reach the slave; only InitCallback copies it.
        Assert.Empty(Slave(client, "Replicated", "AGE"));

        Assert.True(client.InitCallback(30));
        Assert.Equal(new object[] { 33, "new" }, Slave(client, "Replicated", "AGE", "STATUS"));
        client.CloseConnection();
    }

    [Fact]
    public void CloseConnectionEndsTheServerSession()
    {
        CallbackClient client = Open();
        string sServerSessionID = client.ServerSessionID;
        client.CloseConnection();
        // CloseConnection drops ServerProxy, so a fresh SOAP proxy to the model service is needed
        // to check that the server session is gone.
        Assert.Null(client.ServerProxy);
        SolroFen.Web.Service.IModel model = m_program.Soap<SolroFen.Web.Service.IModel>("SolroFen");
        Assert.Throws<FaultException<SolroFen.Web.Service.GetSessionFault>>(() => model.GetSession(sServerSessionID));
    }

    // Rules of the replication the jobs rest on
    [Fact]
    public void ALaterReplicationCopiesOnlyWhatTheMasterStoredSince()
    {
        // A first replication and a new connection leave the slave holding the master's data, so
        // the next replication only has changes made after it to copy.
        CallbackClient client = Open();
        Assert.True(client.InitCallback(30));
        client.CloseConnection();
        client = Open();
        Session slave = Session.GetExistingSession(client.ClientSessionID);
        int adams = EntityData.SelectEntityHandle(slave, "Person", "4");
        // This change is made only on the slave; it still shows after the later replication, so
        // the replication did not copy Adams from the master again.
        new EntityData(adams).SetAttributeValues(slave, Values("AGE", 1));
        slave.Commit();
        int miller = client.ServerProxy.SelectEntityHandle(client.ServerSessionID, "Person", "3");
        client.ServerProxy.SetEntityAttributes(client.ServerSessionID, miller, Values("STATUS", "retired"));
        client.ServerProxy.Commit(client.ServerSessionID);

        Assert.True(client.InitCallback(30));
        Assert.Equal(new object[] { 1 }, Slave(client, "Adams", "AGE"));
        Assert.Equal(new object[] { "retired" }, Slave(client, "Miller", "STATUS"));

        // and again on the same connection
        client.ServerProxy.SetEntityAttributes(client.ServerSessionID, miller, Values("STATUS", "active"));
        client.ServerProxy.Commit(client.ServerSessionID);
        Assert.True(client.InitCallback(30));
        Assert.Equal(new object[] { "active" }, Slave(client, "Miller", "STATUS"));
        client.CloseConnection();
    }

    [Fact]
    public void AReplicationThatFailsOnTheSlaveEndsWithTheServersError()
    {
        CallbackClient client = Open();
        Session.ReleaseSession(client.ClientSessionID);
        // Releasing the slave session first makes the replication fail on the slave; the exception
        // carries the server's message, which names the missing session id.
        Exception error = Assert.ThrowsAny<Exception>(() => client.InitCallback(30));
        Assert.Contains("InstantiateSource failed on the slave", error.Message);
        Assert.Contains(client.ClientSessionID + " doesn't exist", error.Message);
        client.CloseConnection();
    }
}
