/*
 * Exercises a started service program through three kinds of client: a SOAP proxy for the older
 * model, JSON calls through the program helper, and a SOAP proxy for the request/response model,
 * plus the session-task endpoints. The class joins the "program" xunit collection, so all its
 * tests get one shared ServiceProgram through the constructor, and the proxies are built from it.
 * The kernel behind every endpoint is one store, so each test opens its own sessions, works on
 * entities it creates or on fixture data, and then restores what it changed. Faults are checked as
 * typed FaultException details over SOAP and as HTTP errors over JSON.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using SolroFen.Model;
using SolroFen.Model.Callback;
using SolroFen.Model.Filter;
using SolroFen.Model.Userdata;
using SolroFen.Web.Service;
using WeltaRo.Web.DataDefinition.SessionTask;
using WeltaRo.Web.Service;
using WeltaRo.Web.Service.DataDefinition;
using Xunit;
using IModel = SolroFen.Web.Service.IModel;
using WeltaRoModel = WeltaRo.Web.Service.IModel;

// Each job runs against the started program: the older model over SOAP (and JSON), the request/response
// model and the session tasks over SOAP. The kernel behind them is one store: tests use entities of their own.
[Collection("program")]
public class ServiceTests
{
    /// <summary>
    /// The shared program: it builds SOAP proxies by endpoint name, makes JSON calls and reads its
    /// log files.
    /// </summary>
    readonly ServiceProgram m_program;
    readonly IModel m_soap;
    readonly WeltaRoModel m_weltaRo;

    /// <summary>
    /// xunit creates a new instance for each test, so both proxies are built again for every test
    /// from the one fixture.
    /// </summary>
    public ServiceTests(ServiceProgram program)
    {
        m_program = program;
        m_soap = program.Soap<IModel>("SolroFen");
        m_weltaRo = program.Soap<WeltaRoModel>("WeltaRo");
    }

    /// <summary>
    /// Defaults to the fixture's valid credentials; tests pass other values to make the logon fail
    /// or to log on as another user.
    /// </summary>
    static Logon Logon(string sUser = "anna", string sPassword = "secret")
    {
        return new Logon { Username = sUser, Password = sPassword };
    }

    /// <summary>
    /// Arguments come in name/value pairs, so Values("NAME", "X", "AGE", 50) adds NAME = "X" and
    /// AGE = 50. With an odd count, values[i + 1] is out of range on the last pair and throws.
    /// </summary>
    static NamedValueList Values(params object[] values)
    {
        NamedValueList list = new NamedValueList();
        for (int i = 0; i < values.Length; i += 2)
            list.Add((string)values[i], values[i + 1]);
        return list;
    }

    [Fact]
    public void SessionsOpenGetAndClose()
    {
        // GetKernelVersion and GetInterfaceVersion need no session, so they are checked before any
        // logon, over SOAP and JSON alike.
        Assert.Equal(5, m_soap.GetKernelVersion().Major);
        Assert.Equal(5, m_program.Json<SolroFen.Model.Version>("GetKernelVersion").Major);
        Assert.NotNull(m_weltaRo.GetInterfaceVersion(new GetInterfaceVersionRequest()).Result);

        Session session = m_soap.OpenSession(Logon());
        Assert.Equal(42, m_soap.GetDatabaseVersion(session.Id));
        // The session opened over SOAP is found again over JSON and through the other SOAP model,
        // so the endpoints share one session table.
        Assert.Equal(session.Id, m_program.Json<Session>("GetSession", "SessionID", session.Id).Id);
        Assert.Equal(42, m_weltaRo.GetDatabaseVersion(new GetDatabaseVersionRequest { SessionID = session.Id }).Result);
        // The session is closed over JSON and then asked for over SOAP: the GetSessionFault detail
        // carries the closed id.
        m_program.Json<object>("CloseSession", "SessionID", session.Id);
        Assert.Equal(session.Id, Assert.Throws<FaultException<SolroFen.Web.Service.GetSessionFault>>(() => m_soap.GetSession(session.Id)).Detail.SessionID);

        // A wrong password gives a nonzero InternalErrorCode in the older model's fault detail;
        // for the request/response model only the fault type is checked.
        Assert.NotEqual(0, Assert.Throws<FaultException<SolroFen.Web.Service.OpenSessionFault>>(() => m_soap.OpenSession(Logon("anna", "wrong"))).Detail.InternalErrorCode);
        Assert.Throws<FaultException<SolroFen.Web.Service.OpenSessionFault>>(() => m_weltaRo.OpenSession(new OpenSessionRequest { LogonData = Logon("anna", "wrong") }));
        // over JSON the fault is an HTTP error with its text, and the program goes on serving
        System.Net.WebException error = Assert.Throws<System.Net.WebException>(() => m_program.Json<Session>("OpenSession", "LogonData", Logon("anna", "wrong")));
        // The JSON helper surfaces the fault as a WebException whose response has status 500 and
        // holds the kernel's error text.
        Assert.Equal(System.Net.HttpStatusCode.InternalServerError, ((System.Net.HttpWebResponse)error.Response).StatusCode);
        Assert.Contains("wrong password", new StreamReader(error.Response.GetResponseStream()).ReadToEnd());
        // A further call after the failed JSON logon shows that the program still answers.
        Assert.Equal(5, m_soap.GetKernelVersion().Major);
    }

    [Fact]
    public void EntitiesAreCreatedEditedAndCommitted()
    {
        // Request/response calls wrap each return value in Result; here it is the new session's
        // id.
        string s = m_weltaRo.OpenSession(new OpenSessionRequest { LogonData = Logon() }).Result.Id;
        // The returned handle is used with both proxies within the same session.
        int h = m_weltaRo.CreateEntity(new CreateEntityRequest { SessionID = s, Classname = "Person", NamedValues = Values("NAME", "Service-Test", "AGE", 50) }).Result;
        m_weltaRo.SetEntityAttributes(new SetEntityAttributesRequest { SessionID = s, EntityHandle = h, NamedValues = Values("AGE", 51) });
        EntityData data = m_soap.GetEntityData(s, h, new StringList { "NAME", "AGE" });
        // GetEntityData returns the attributes in the order they were asked for, so the values are
        // compared by position: NAME, then AGE after its change from 50 to 51.
        Assert.Equal(new object[] { "Service-Test", 51 }, data.Attributes.Select(a => a.Value));

        // The clone can be stored and is then deleted before the commit, so the change info holds
        // a single entry with a Created count of 1.
        int copy = m_weltaRo.CloneEntity(new CloneEntityRequest { SessionID = s, EntityHandle = h }).Result;
        Assert.True(m_weltaRo.CanStoreEntity(new CanStoreEntityRequest { SessionID = s, EntityHandle = copy }).Result);
        m_weltaRo.DeleteEntity(new DeleteEntityRequest { SessionID = s, EntityHandle = copy });
        Assert.Equal(1, m_weltaRo.GetChangedEntitiesInfo(new GetChangedEntitiesInfoRequest { SessionID = s }).Result.Single().Created);
        // The commit clears the pending changes, and its CommitUserId is read back later as
        // MODIFIED_BY.
        m_weltaRo.Commit(new CommitRequest { SessionID = s, CommitUserId = "auditor" });
        Assert.Empty(m_weltaRo.GetChangedEntitiesInfo(new GetChangedEntitiesInfoRequest { SessionID = s }).Result);

        // An edit is begun on the committed entity, changed through the other proxy and rolled
        // back, so AGE stays 51 and MODIFIED_BY keeps the id from the commit.
        m_weltaRo.BeginEditEntity(new BeginEditEntityRequest { SessionID = s, EntityHandle = h });
        m_soap.SetEntityAttributes(s, h, Values("AGE", 99));
        m_weltaRo.Rollback(new RollbackRequest { SessionID = s });
        Assert.Equal(new object[] { 51, "auditor" }, m_soap.GetEntityData(s, h, new StringList { "AGE", "MODIFIED_BY" }).Attributes.Select(a => a.Value));

        // The reference count goes from 1 to 2 with AddEntityRef and back to 1 with
        // ReleaseEntityRef, and the older model reports the same count.
        Assert.Equal(2, m_weltaRo.AddEntityRef(new AddEntityRefRequest { SessionID = s, EntityHandle = h }).Result);
        Assert.Equal(1, m_weltaRo.ReleaseEntityRef(new ReleaseEntityRefRequest { SessionID = s, EntityHandle = h }).Result);
        Assert.Equal(1, m_soap.GetEntityRefCount(s, h));
        // The entity is deleted and committed so that the shared store no longer holds it.
        m_soap.DeleteEntity(s, h);
        m_soap.Commit(s);
        m_soap.CloseSession(s);
    }

    [Fact]
    public void EntityListsAreSelectedAndSynchronized()
    {
        string s = m_soap.OpenSession(Logon()).Id;
        // The one condition filters on a path through the COMPANY reference; with the fixture data
        // and sorting by NAME, the list holds Adams and Miller.
        SimpleClassFilter filter = new SimpleClassFilter { Classname = "Person", FilterConditions = new FilterConditionList() };
        filter.FilterConditions.Add(new FilterCondition { Name = "COMPANY.NAME", Value = "Acme", FilterOperator = FilterCondition.FILTEROPERATOR.Equal, FilterJoin = FilterCondition.FILTERJOIN.eAnd });
        int list = m_soap.SelectEntityListHandle(s, new FilterList { filter }, new SortingList { new Sorting { ComplexAttributeName = "NAME" } });
        EntityListRequest request = new EntityListRequest();
        request.AddAttributeName("NAME");
        // The lambda reads the list again on each call, so it shows the list's state after the
        // synchronisation below.
        Func<string[]> names = () => m_soap.GetEntityListData(s, list, request).EntityDataArray.Select(e => (string)e.GetAttributeValue("NAME")).ToArray();
        Assert.Equal(new[] { "Adams", "Miller" }, names());
        // The Person with key "3" sits at index 1 of the sorted list, after Adams.
        Assert.Equal(1, m_soap.FindEntityIndex(s, m_soap.SelectEntityHandle(s, "Person", "3"), list));

        // A second session creates and commits a person of company "1". The first session's list
        // gains that person through SynchronizeEntitiesInListWithDb, and the person sorts last by
        // name.
        string other = m_soap.OpenSession(Logon()).Id;
        int h = m_soap.CreateEntity(other, "Person", Values("NAME", "Sync-Test", "COMPANY", m_soap.SelectEntityHandle(other, "Company", "1")));
        m_soap.Commit(other);
        Assert.True(m_weltaRo.SynchronizeEntitiesInListWithDb(new SynchronizeEntitiesInListWithDbRequest { SessionID = s, EntityListHandle = list }).Result);
        Assert.Equal(new[] { "Adams", "Miller", "Sync-Test" }, names());
        // The person is deleted and committed again so that the fixture list keeps its two
        // members.
        m_soap.DeleteEntity(other, h);
        m_soap.Commit(other);
        m_soap.CloseSession(other);
        m_soap.CloseSession(s);
    }

    [Fact]
    public void MetadataAndPslSearchMasks()
    {
        string s = m_soap.OpenSession(Logon()).Id;
        Assert.Contains("Employee", m_soap.GetAllClassNames(s));
        // The descriptor lists Employee's base class names in this order: Person, then Base.
        Assert.Equal(new[] { "Person", "Base" }, m_soap.GetEntityDescriptor(s, "Employee").BaseClassnames);
        Assert.Equal(40, m_soap.GetAttributeDescriptor(s, "Person", "NAME").Length);
        // A dotted attribute name gives one descriptor for each step of the path: COMPANY, then
        // CITY.
        Assert.Equal(new[] { "COMPANY", "CITY" }, m_soap.GetComplexAttributeDescriptor(s, "Person", "COMPANY.CITY").AttributeDescriptorList.Select(a => a.Name));
        int miller = m_soap.SelectEntityHandle(s, "Person", "3");
        // Colours come for each entity and each attribute asked for, so [0] and [0] are Miller's
        // AGE colour; its red part is 255.
        Assert.Equal(255, m_soap.GetEntityDisplayColors(s, new IntList { miller }, new StringList { "AGE" })[0].AttributeDisplayColors[0].TextColor.RValue);
        Assert.Equal(new[] { "mm", "cm", "m" }, m_weltaRo.GetUnitList(new GetUnitListRequest { SessionID = s, ConvertibleUnitName = "cm" }).Result.Select(u => u.Name));
        // 181.5 cm is 1815 mm, a factor of ten between the two units of the list above.
        Assert.Equal(1815m, m_weltaRo.ConvertUnitValue(new ConvertUnitValueRequest { SessionID = s, SourceValue = 181.5m, SourceUnitName = "cm", TargetUnitName = "mm" }).Result);
        // The system culture uses a comma as its decimal point.
        Assert.Equal(",", m_soap.GetSystemCulture(s).DecimalPoint);
        // The language list needs no session and holds two languages.
        Assert.Equal(2, m_weltaRo.GetLoginLanguageList(new GetLoginLanguageListRequest()).Result.Count);

        // The PSL search for "Persons" has one filter, PersonSearch, with the controls NAME and
        // STATUS. Searching NAME for "ill" gives a list with exactly one entity.
        Assert.Equal("PersonSearch", m_soap.GetListOfPslFilters(s, "Persons").PslFilters.Single().FilterName);
        Assert.Equal(new[] { "NAME", "STATUS" }, m_soap.GetListOfPslControlDescriptors(s, "PersonSearch").PslControlDescriptors.Select(d => d.Name));
        int found = m_soap.GetListOfPslControlsByControl(s, "NAME", "ill").EntitylistHandle;
        Assert.Equal(1, m_soap.GetEntityListData(s, found, new EntityListRequest()).FullSize);
        m_soap.CloseSession(s);
    }

    [Fact]
    public void ClientsRolesPrivilegesAndPasswords()
    {
        string s = m_soap.OpenSession(Logon()).Id;
        // Clients 1 and 2 are available. Asking to activate 2 and 9 activates only 2, so 9 is
        // dropped, and 2 becomes the writable client.
        Assert.Equal(new[] { 1, 2 }, m_soap.GetAvailableClients(s, true).Select(c => c.Number));
        Assert.Equal(new[] { 2 }, m_soap.SetActiveClients(s, new IntList { 2, 9 }).Select(c => c.Number));
        Assert.Equal(2, m_soap.GetCurrentWriteableClient(s).Number);
        Assert.Equal(new[] { "ADMIN", "USER" }, m_weltaRo.GetUserRoles(new GetUserRolesRequest { SessionID = s }).Result.Select(r => r.Name));
        // The Promote privilege depends on the active role: it is granted under the session's
        // first role and refused once USER is active.
        Assert.True(m_soap.HasPrivilege(s, "Function", "Promote", 1));
        Assert.True(m_weltaRo.SetActiveUserRole(new SetActiveUserRoleRequest { SessionID = s, UserRoleName = "USER" }).Result);
        Assert.False(m_soap.HasPrivilege(s, "Function", "Promote", 1));
        m_soap.CloseSession(s);

        string ben = m_soap.OpenSession(Logon("ben", "bpass")).Id;
        // A wrong current password gives a ChangePasswordFault whose CanRetry is true.
        Assert.True(Assert.Throws<FaultException<SolroFen.Web.Service.ChangePasswordFault>>(() => m_soap.ChangePasswordSecurely(ben, "newpass", "nope")).Detail.CanRetry);
        m_weltaRo.ChangePasswordSecurely(new ChangePasswordSecurelyRequest { SessionID = ben, NewPassword = "newpass", CurrentPassword = "bpass" });
        m_soap.CloseSession(ben);
        // Logging on with the new password proves the change; ChangePassword then sets the
        // fixture's password back so that later logons still work.
        ben = m_soap.OpenSession(Logon("ben", "newpass")).Id;
        m_soap.ChangePassword(ben, "bpass");
        m_soap.CloseSession(ben);
    }

    [Fact]
    public void FunctionsCallbackQueriesAndRuntimeInfo()
    {
        string s = m_soap.OpenSession(Logon()).Id;
        // The counter is reset first, so FunctionCallsTotal reflects only calls made after this
        // point.
        m_weltaRo.ResetExecutionCounter(new ResetExecutionCounterRequest());
        // The function's result comes back as an object and is cast; after the uncommitted create
        // below, it counts one person more.
        int nPersons = (int)m_soap.CallUserDefinedSafeFunction(s, "CountPersons", new ObjectList());
        int h = m_soap.CreateEntity(s, "Person", Values("NAME", "Function-Test"));
        // In a read-only context Promote is shown but not enabled; CallFunction still runs it, and
        // it sets STATUS to "promoted".
        GetCallFunctionContextResponse context = m_weltaRo.GetCallFunctionContext(new GetCallFunctionContextRequest { SessionID = s, EntityHandle = h, Functionname = "Promote", ReadOnlyContext = true });
        Assert.True(context.ShowFunction);
        Assert.False(context.EnableFunction);
        m_weltaRo.CallFunction(new CallFunctionRequest { SessionID = s, EntityHandle = h, Functionname = "Promote" });
        Assert.Equal("promoted", m_soap.GetEntityData(s, h, new StringList { "STATUS" }).Attributes[0].Value);
        Assert.Equal(nPersons + 1, m_soap.CallUserDefinedSafeFunction(s, "CountPersons", new ObjectList()));
        Assert.Equal(3u, m_weltaRo.GetRuntimeInfo(new GetRuntimeInfoRequest()).Result.FunctionCallsTotal);

        int acme = m_soap.SelectEntityHandle(s, "Company", "1");
        // The first delete of company "1" stops with CallbackQueryPendingFault, which carries the
        // query. Once eYes is set as the answer, the repeated delete goes through and the entity
        // is flagged Deleted.
        ClientCallbackQuery query = Assert.Throws<FaultException<WeltaRo.Web.Service.CallbackQueryPendingFault>>(() => m_weltaRo.DeleteEntity(new DeleteEntityRequest { SessionID = s, EntityHandle = acme })).Detail.QueryObject;
        query.Answer = ClientCallbackQuery.ANSWER.eYes;
        m_weltaRo.SetCurrentClientCallbackQueryAnswer(new SetCurrentClientCallbackQueryAnswerRequest { SessionID = s, query = query });
        m_weltaRo.DeleteEntity(new DeleteEntityRequest { SessionID = s, EntityHandle = acme });
        Assert.True(m_soap.GetEntityData(s, acme, null).GetFlag(EntityData.FLAGVALUE.Deleted));
        // The rollback undoes the delete and the created person, so the store is left as it was.
        m_soap.Rollback(s);
        m_soap.CloseSession(s);
    }

    [Fact]
    public void SessionTasksRunAndAreAborted()
    {
        // ExecuteSessionTask blocks until the task ends, so it runs on a thread of its own and
        // keeps its exception for the test thread. The monitor is a separate endpoint.
        ISessionTask tasks = m_program.Soap<ISessionTask>("SessionTaskMonitor");
        Exception error = null;
        Thread run = new Thread(() =>
        {
            try { m_program.Soap<ISessionTask>("SessionTask").ExecuteSessionTask(new ExecuteRequest { nCustomTaskId = 17, sFunctionname = "LongRun", sUsername = "anna", sPassword = "secret", oParameters = new ObjectList() }); }
            catch (Exception ex) { error = ex; }
        });
        run.Start();
        SolroFen.Model.Userdata.SessionTask task = null;
        // Polls the snapshot for the task with custom id 17, up to 100 times every 50 ms (about 5
        // s); if the task never appears, task stays null and the next line throws.
        for (int i = 0; i < 100 && task == null; i++, Thread.Sleep(50))
            task = tasks.GetSessionTaskListSnapshot(new GetSnapshotRequest()).Result.FirstOrDefault(t => t.CustomTaskId == 17);
        Assert.Equal("LongRun", task.Functionname);
        // Aborting by the task's session id ends the blocked call with a FaultException within 4
        // s, and the task list is then empty.
        tasks.AbortRunningStackMachine(new AbortRunningStackMachineRequest { SessionID = task.SessionId });
        Assert.True(run.Join(4000));
        Assert.IsAssignableFrom<FaultException>(error);
        Assert.Empty(tasks.GetSessionTaskListSnapshot(new GetSnapshotRequest()).Result);
    }

    [Fact]
    public void KernelErrorsBecomeFaultsAndCallsAreTracedAndLogged()
    {
        string s = m_soap.OpenSession(Logon()).Id;
        // Converting cm to kg fails in the kernel and reaches the client as a NativeFault with a
        // nonzero error code.
        FaultException<WeltaRo.Web.Service.NativeFault> fault = Assert.Throws<FaultException<WeltaRo.Web.Service.NativeFault>>(() =>
            m_weltaRo.ConvertUnitValue(new ConvertUnitValueRequest { SessionID = s, SourceValue = 1m, SourceUnitName = "cm", TargetUnitName = "kg" }));
        Assert.NotEqual(0, fault.Detail.InternalErrorCode);
        m_soap.CloseSession(s);

        // The wait gives the program time to write its logs. The trace log then holds Start and
        // Stop entries for the operation, and the message log holds the request body and the
        // fault's action name.
        Thread.Sleep(500);
        Assert.Contains("Start: 0 : WeltaRo.Web.Service.IModel.ConvertUnitValue", m_program.Log("trace.log"));
        Assert.Contains("Stop: 0 : WeltaRo.Web.Service.IModel.ConvertUnitValue", m_program.Log("trace.log"));
        string sMessages = m_program.Log("messages.log");
        Assert.Contains("TargetUnitName>kg</", sMessages);
        Assert.Contains("IModel/ConvertUnitValueNativeFaultFault", sMessages);
    }
}
