/*
 * Tests the kernel's model API end to end through sessions: logon and release, metadata and units,
 * creating, editing, committing and rolling back entities, filtered and paged lists, PSL search
 * masks, clients and roles, passwords, functions and background session tasks. The helpers open a
 * session (by default as anna), create a Person, build a single-class filtered list and read the
 * NAME of each list entry. Because the store is shared, a test that changes data either rolls
 * back, deletes what it committed or restores a password before it ends. Most tests release their
 * sessions so that later session counts and lookups hold.
 */
using System;
using System.Linq;
using System.Threading;
using SolroFen.Model;
using SolroFen.Model.Color;
using SolroFen.Model.Filter;
using SolroFen.Model.Metadata;
using SolroFen.Model.Userdata;
using Xunit;

// The kernel stand-in holds one store for the whole process: the tests share it, so each works on
// entities of its own and leaves the seeded ones as they were.
[CollectionDefinition("kernel", DisableParallelization = true)]
public class KernelCollection { }

/// <summary>
/// Joining the "kernel" collection, whose definition disables parallelization, keeps these tests
/// from running at the same time as any other test class.
/// </summary>
[Collection("kernel")]
public class ModelTests
{
    /// <summary>
    /// The language and region given here become the session's login language, which this kernel
    /// names "Deutsch (Deutschland)".
    /// </summary>
    static Session Open(string sUser = "anna", string sPassword = "secret")
    {
        return Session.CreateSession(new Logon { Username = sUser, Password = sPassword, LanguageName = "de", RegionName = "Deutschland" });
    }

    /// <summary>
    /// Returns the new entity's handle. The entity exists only in this session until Commit is
    /// called.
    /// </summary>
    static int Person(Session s, string sName, int nAge)
    {
        NamedValueList values = new NamedValueList();
        values.Add("NAME", sName);
        values.Add("AGE", nAge);
        return EntityData.CreateEntity(s, "Person", values);
    }

    /// <summary>
    /// Builds one SimpleClassFilter over the class with the given conditions, which combine by
    /// their own FilterJoin. A null sort name means no sorting. Returns the handle of the resulting
    /// list.
    /// </summary>
    static int List(Session s, string sClass, string sSort, params FilterCondition[] conditions)
    {
        SimpleClassFilter filter = new SimpleClassFilter { Classname = sClass, FilterConditions = new FilterConditionList() };
        filter.FilterConditions.AddRange(conditions);
        SortingList sortings = new SortingList();
        if (sSort != null)
            sortings.Add(new Sorting { ComplexAttributeName = sSort });
        return EntityListData.SelectEntityListHandle(s, new FilterList { filter }, sortings);
    }

    /// <summary>
    /// Requests only the NAME attribute, so each returned row can be read by that name and cast to
    /// string, in list order.
    /// </summary>
    static string[] Names(Session s, int nList)
    {
        EntityListRequest request = new EntityListRequest();
        request.AddAttributeName("NAME");
        return EntityListData.GetEntityListData(s, nList, request).EntityDataArray.Select(e => (string)e.GetAttributeValue("NAME")).ToArray();
    }

    [Fact]
    public void LogonVersionsRuntimeInfoAndClose()
    {
        Session s = Open();
        // Looking up the id returns the very session object that was opened, not a copy.
        Assert.Same(s, Session.GetExistingSession(s.Id));
        Assert.Equal("Deutsch (Deutschland)", s.LoginLanguage.Name);
        Assert.Equal(5, Session.GetKernelVersion().Major);
        Assert.Equal(42, s.GetDatabaseVersion());
        // At least one, since other open sessions in the process may count as well.
        Assert.True(Session.GetRuntimeInfo().WebSessionCount >= 1);

        Session.ReleaseSession(s.Id);
        // After ReleaseSession the id no longer resolves, and the lookup throws instead of
        // returning null.
        Assert.Throws<SessionNotFoundException>(() => Session.GetExistingSession(s.Id));
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        OpenSessionException ex = Assert.Throws<OpenSessionException>(() => Open("anna", "wrong"));
        // The refusal carries a nonzero internal error code from the kernel.
        Assert.NotEqual(0, ex.InternalErrorCode);
    }

    [Fact]
    public void Metadata()
    {
        Session s = Open();
        Assert.Contains("Employee", EntityDescriptor.GetAllClassNames(s));

        EntityDescriptor employee = EntityDescriptor.GetEntityDescriptor(s, "Employee");
        // The base classes are listed from the nearest upward, ending at the root class "Base".
        Assert.Equal(new[] { "Person", "Base" }, employee.BaseClassnames);
        Assert.Equal("Base", employee.Rootname);
        Assert.True(employee.GetFlag(EntityDescriptor.FLAGVALUE.Instanceable));
        Assert.False(employee.GetFlag(EntityDescriptor.FLAGVALUE.MandantSpecific));
        Assert.Equal("ID", employee.AttributeDescriptors[0].Name);
        Assert.Contains(employee.AttributeDescriptors, a => a.Name == "SALARY");
        // An unknown class name gives null rather than an exception, and so does an unknown
        // segment in a complex attribute path.
        Assert.Null(EntityDescriptor.GetEntityDescriptor(s, "Nothing"));
        Assert.Equal("NAME", EntityDescriptor.GetEntityDescriptor(s, "Person").FindSearchableDisplaynameItem(s));

        AttributeDescriptor name = AttributeDescriptor.GetAttributeDescriptor(s, "Person", "NAME");
        Assert.True(name.GetFlag(AttributeDescriptor.FLAGVALUE.Needed));
        Assert.Equal(40, name.Length);
        ComplexAttributeDescriptor city = ComplexAttributeDescriptor.GetComplexAttributeDescriptor(s, "Person", "COMPANY.CITY");
        // A dotted path resolves to one attribute descriptor per segment, in path order.
        Assert.Equal(new[] { "COMPANY", "CITY" }, city.AttributeDescriptorList.Select(a => a.Name));
        Assert.Null(ComplexAttributeDescriptor.GetComplexAttributeDescriptor(s, "Person", "COMPANY.NOTHING"));

        // The unit list for "cm" holds the units of its dimension. Converting 181.5 cm to mm
        // multiplies by 10 and gives 1815, while converting to a unit of another dimension throws.
        Assert.Equal(new[] { "mm", "cm", "m" }, Unit.GetUnitList(s, "cm").Select(u => u.Name));
        Assert.Equal(1815m, Unit.ConvertTo(s, 181.5m, "cm", "mm"));
        Assert.Throws<NativeException>(() => Unit.ConvertTo(s, 1m, "cm", "kg"));

        Culture culture = Culture.GetSystemCulture(s);
        Assert.Equal(",", culture.DecimalPoint);
        Assert.Equal("DE", culture.Country.TwoLetterISOCode);
        Assert.Equal(2, LoginLanguage.GetLoginLanguageList().Count);
        Assert.Equal("DEU", LoginLanguage.GetSystemLanguageList()[0].LanguageCode);

        // Persons 3 and 4 come back in the order of the handles. The first has an active text
        // colour with red 255 on AGE, and the second's AGE colour is inactive.
        int miller = EntityData.SelectEntityHandle(s, "Person", "3"), adams = EntityData.SelectEntityHandle(s, "Person", "4");
        EntityDisplayColorList colors = EntityDisplayColor.GetEntityDisplayColors(s, new IntList { miller, adams }, new StringList { "AGE" });
        Assert.True(colors[0].TextColor.Active);
        Assert.Equal(255, colors[0].AttributeDisplayColors[0].TextColor.RValue);
        Assert.False(colors[1].AttributeDisplayColors[0].TextColor.Active);
        Session.ReleaseSession(s.Id);
    }

    [Fact]
    public void EntitiesAreCreatedEditedAndCommitted()
    {
        Session s = Open();
        int h = Person(s, "Entity-Test", 50);
        EntityData data = EntityData.GetEntityData(s, h, new StringList { "NAME", "AGE", "STATUS" });
        // STATUS was not given but reads "active", and the new entity stays Dirty until it is
        // committed.
        Assert.Equal(new object[] { "Entity-Test", 50, "active" }, data.Attributes.Select(a => a.Value));
        Assert.True(data.GetFlag(EntityData.FLAGVALUE.Dirty));

        // EntityData(h) only wraps the handle, so a fresh wrapper for each call reaches the same
        // entity.
        new EntityData(h).SetAttributeValue(s, "AGE", 51);
        Assert.Equal(51, new EntityData(h).GetAttributeValue(s, "AGE"));
        int copy = EntityData.CloneEntity(s, h);
        Assert.Equal("Entity-Test", new EntityData(copy).GetAttributeValue(s, "NAME"));
        // Deleting the uncommitted clone only flags it as Deleted. The changed-entities info then
        // holds one entry, counting one created Person.
        new EntityData(copy).Delete(s);
        Assert.True(EntityData.GetEntityData(s, copy, null).GetFlag(EntityData.FLAGVALUE.Deleted));
        Assert.Equal(1, s.GetChangedEntitiesInfo().Single().Created);

        // The commit user id is written into MODIFIED_BY of the stored entity, as the second
        // session reads back below.
        s.SetCommitUserId("auditor");
        s.Commit();
        Assert.Empty(s.GetChangedEntitiesInfo());
        Session other = Open();
        // A second session sees the committed Person only after Commit. It finds the entity by its
        // ID converted to string.
        int stored = EntityData.SelectEntityHandle(other, "Person", (string)Convert.ToString(data.GetAttributeValue(s, "ID")));
        Assert.Equal(new object[] { 51, "auditor" }, EntityData.GetEntityData(other, stored, new StringList { "AGE", "MODIFIED_BY" }).Attributes.Select(a => a.Value));

        // BeginEdit marks the point to return to, so Rollback drops the 99 and AGE reads 51 again.
        new EntityData(h).BeginEdit(s);
        new EntityData(h).SetAttributeValue(s, "AGE", 99);
        s.Rollback();
        Assert.Equal(51, new EntityData(h).GetAttributeValue(s, "AGE"));

        // AddRef returning 2 means the handle held one reference from creation; Release brings it
        // back to 1.
        Assert.Equal(2, new EntityData(h).AddRef(s));
        Assert.Equal(1, new EntityData(h).Release(s));
        Assert.Equal(1, new EntityData(h).GetRefCount(s));
        Assert.Contains(h, RefObject.GetHandles<EntityData>(s));
        Session.ReleaseSession(s.Id);
        Session.ReleaseSession(other.Id);
    }

    [Fact]
    public void StoringNeedsTheNeededAttributes()
    {
        Session s = Open();
        // Creating with null values leaves NAME empty. CanStore reports false and names the
        // missing attribute through the ref parameter, and Commit then throws.
        int h = EntityData.CreateEntity(s, "Person", null);
        string sMessage = null, sAttribute = null;
        Assert.False(new EntityData(h).CanStore(s, ref sMessage, ref sAttribute));
        Assert.Equal("NAME", sAttribute);
        Assert.Throws<NativeException>(() => s.Commit());
        new EntityData(h).SetAttributeValue(s, "NAME", "Needed-Test");
        Assert.True(new EntityData(h).CanStore(s, ref sMessage, ref sAttribute));
        // NAME has a length of 40, so 41 characters are refused. ID cannot be set at all.
        Assert.Throws<NativeException>(() => new EntityData(h).SetAttributeValue(s, "NAME", new string('x', 41)));
        Assert.Throws<NativeException>(() => new EntityData(h).SetAttributeValue(s, "ID", 7));
        // Rollback discards the unfinished Person, so the shared store is left as it was.
        s.Rollback();
        Session.ReleaseSession(s.Id);
    }

    [Fact]
    public void DeletingAReferencedEntityAsksTheClient()
    {
        Session s = Open();
        int acme = EntityData.SelectEntityHandle(s, "Company", "1");
        // Company 1 is still referenced, so Delete stops with a pending query that the client has
        // to answer.
        CallbackQueryPendingException ex = Assert.Throws<CallbackQueryPendingException>(() => new EntityData(acme).Delete(s));
        SolroFen.Model.Callback.ClientCallbackQuery query = ex.QueryObject;
        query.Answer = SolroFen.Model.Callback.ClientCallbackQuery.ANSWER.eNo;
        SolroFen.Model.Callback.ClientCallbackQuery.SetCurrentQueryAnswer(s, query);
        // Repeating Delete after answering eNo finishes without deleting. A further Delete raises
        // the query again.
        new EntityData(acme).Delete(s);
        Assert.False(EntityData.GetEntityData(s, acme, null).GetFlag(EntityData.FLAGVALUE.Deleted));

        Assert.Throws<CallbackQueryPendingException>(() => new EntityData(acme).Delete(s));
        query.Answer = SolroFen.Model.Callback.ClientCallbackQuery.ANSWER.eYes;
        SolroFen.Model.Callback.ClientCallbackQuery.SetCurrentQueryAnswer(s, query);
        // Once eYes is answered, the repeated Delete flags the company as deleted; the Rollback
        // below undoes it.
        new EntityData(acme).Delete(s);
        Assert.True(EntityData.GetEntityData(s, acme, null).GetFlag(EntityData.FLAGVALUE.Deleted));
        s.Rollback();
        Assert.False(EntityData.GetEntityData(s, acme, null).GetFlag(EntityData.FLAGVALUE.Deleted));
        Session.ReleaseSession(s.Id);
    }

    [Fact]
    public void ListsAreFilteredSortedPagedAndSynchronized()
    {
        Session s = Open();
        // Both conditions are joined with And: AGE of at least 30 and a company name matching
        // "Ac*". Sorting by NAME then gives Adams before Miller.
        FilterCondition older = new FilterCondition { Name = "AGE", Value = 30, FilterOperator = FilterCondition.FILTEROPERATOR.GreaterEqual, FilterJoin = FilterCondition.FILTERJOIN.eAnd };
        FilterCondition acme = new FilterCondition { Name = "COMPANY.NAME", Value = "Ac*", FilterOperator = FilterCondition.FILTEROPERATOR.Like, FilterJoin = FilterCondition.FILTERJOIN.eAnd };
        int list = List(s, "Person", "NAME", older, acme);
        Assert.Equal(new[] { "Adams", "Miller" }, Names(s, list));
        int miller = EntityData.SelectEntityHandle(s, "Person", "3");
        // FindEntityIndex gives Miller's position in the list, 1, as the second entry.
        Assert.Equal(1, EntityListData.FindEntityIndex(s, miller, list));

        // IsNot turns Contains around, so persons whose NAME contains "Test" (the ones the tests
        // create) are left out. The list is sorted by AGE.
        int all = List(s, "Person", "AGE", new FilterCondition { Name = "NAME", Value = "Test", FilterOperator = FilterCondition.FILTEROPERATOR.Contains, FilterJoin = FilterCondition.FILTERJOIN.eAnd, IsNot = true });
        EntityListRequest page = new EntityListRequest { StartIndex = 1, LimitSize = 2 };
        page.AddAttributeName("NAME");
        EntityListData part = EntityListData.GetEntityListData(s, all, page);
        // FullSize counts the whole list (4) while the page returns only its LimitSize of 2
        // entries from StartIndex on.
        Assert.Equal(4, part.FullSize);
        Assert.Equal(new[] { "Adams", "Schmidt" }, part.EntityDataArray.Select(e => e.GetAttributeValue("NAME")));

        ServerFileFilter server = new ServerFileFilter { ServerFile = "PersonsByCompanyCity", FilterParameterValues = new NamedValueExList() };
        Assert.Equal(new[] { "CITY", "MINAGE" }, FilterParameterDescriptor.GetFilterParameterDescriptors(s, "PersonsByCompanyCity").Select(p => p.Name));
        // A server-file filter selects by its stored query, here with no parameter values, sorted
        // by AGE descending.
        int berlin = EntityListData.SelectEntityListHandle(s, new FilterList { server }, new SortingList { new Sorting { ComplexAttributeName = "AGE", SortingDirection = Sorting.SORTINGDIRECTION.eDescending } });
        Assert.Equal(new[] { "Miller", "Adams" }, Names(s, berlin));

        int company = EntityData.SelectEntityHandle(s, "Company", "1");
        // A list can also be opened from a reference attribute of an entity, here the EMPLOYEES of
        // company 1, sorted by NAME.
        int employees = EntityData.SelectEntityListHandleFromEntity(s, company, "EMPLOYEES", new SortingList { new Sorting { ComplexAttributeName = "NAME" } });
        Assert.Equal(new[] { "Adams", "Miller" }, Names(s, employees));

        Session other = Open();
        int h = Person(other, "Sync-Test", 70);
        new EntityData(h).SetAttributeValue(other, "COMPANY", EntityData.SelectEntityHandle(other, "Company", "1"));
        other.Commit();
        // The list in session s keeps its old content after another session commits a matching
        // Person. SynchronizeEntitiesInListWithDb returns true and brings Sync-Test in.
        Assert.Equal(2, Names(s, list).Length);
        Assert.True(new EntityListData(list).SynchronizeEntitiesInListWithDb(s));
        Assert.Equal(new[] { "Adams", "Miller", "Sync-Test" }, Names(s, list));
        // The Sync-Test person is deleted and committed so the shared store is left as before.
        new EntityData(h).Delete(other);
        other.Commit();
        Session.ReleaseSession(s.Id);
        Session.ReleaseSession(other.Id);
    }

    [Fact]
    public void PslSearchMaskSelectsByItsControls()
    {
        Session s = Open();
        // Lookups report problems through their Error field instead of throwing: an unknown
        // context, bad text for STATUS, and AGE, which is not a control of the mask.
        Assert.Equal(PslFilterList.ERRORTYPE.eUNKNOWNCONTEXT, PslFilterList.GetListOfPslFilters(s, "Nothing").Error);
        Assert.Equal("PersonSearch", PslFilterList.GetListOfPslFilters(s, "Persons").PslFilters.Single().FilterName);
        PslControlDescriptorList descriptors = PslControlDescriptorList.GetListOfPslControlDescriptors(s, "PersonSearch");
        Assert.Equal(new[] { "NAME", "STATUS" }, descriptors.PslControlDescriptors.Select(d => d.Name));
        Assert.Equal(200, descriptors.PslControlDescriptors[0].ControlRect.Right);

        Assert.Equal(PslControlList.ERRORTYPE.eBADTEXT, PslControlList.GetListOfPslControlsByControl(s, "STATUS", "unknown").Error);
        Assert.Equal(PslControlList.ERRORTYPE.eUNKNOWNCONTROL, PslControlList.GetListOfPslControlsByControl(s, "AGE", "1").Error);
        // The text "ill" selects Miller, and the result carries a list handle that Names can read.
        PslControlList result = PslControlList.GetListOfPslControlsByControl(s, "NAME", "ill");
        Assert.Equal(new[] { "Miller" }, Names(s, result.EntitylistHandle));
        Assert.Equal(new[] { "NAME" }, PslControlList.GetListOfPslControlsBySearchMode(s, true).PslControls.Select(c => c.Name));
        Session.ReleaseSession(s.Id);
    }

    [Fact]
    public void ClientsRolesPrivilegesAndPasswords()
    {
        Session s = Open();
        // Passing true gives available clients 1 and 2, while clients 1, 2 and 3 are active.
        // Client 1 is the writeable one to begin with.
        Assert.Equal(new[] { 1, 2 }, Client.GetAvailableClients(s, true).Select(c => c.Number));
        Assert.Equal(new[] { 1, 2, 3 }, Client.GetActiveClients(s).Select(c => c.Number));
        Assert.Equal(new[] { "Europe", "America" }, ClientGroup.GetAllClientGroups(s, false).Select(g => g.Name));
        Assert.Equal(1, Client.GetCurrentWriteableClient(s).Number);

        // Of 2 and 9 only client 2 is kept. It becomes the writeable client and limits the Person
        // list to Schmidt, and client 3, no longer active, cannot be made writeable.
        Assert.Equal(new[] { 2 }, Client.SetActiveClients(s, new IntList { 2, 9 }).Select(c => c.Number));
        Assert.Equal(2, Client.GetCurrentWriteableClient(s).Number);
        Assert.Equal(new[] { "Schmidt" }, Names(s, List(s, "Person", "NAME")));
        Assert.Throws<NativeException>(() => Client.SetCurrentWriteableClient(s, 3));

        Assert.Equal(new[] { "ADMIN", "USER" }, UserRole.GetUserRoles(s).Select(r => r.Name));
        Assert.Equal("ADMIN", UserRole.GetActiveUserRole(s).Name);
        Assert.True(s.HasPrivilege("Function", "Promote", 1));
        // "user" is accepted for the role listed as "USER". Under that role the Promote privilege
        // is gone, and an unknown role returns false without throwing.
        Assert.True(UserRole.SetActiveUserRole(s, "user"));
        Assert.False(s.HasPrivilege("Function", "Promote", 1));
        Assert.False(s.HasPrivilege("Entity", "Person", 2));
        Assert.False(UserRole.SetActiveUserRole(s, "GUEST"));
        Session.ReleaseSession(s.Id);

        Session ben = Open("ben", "bpass");
        // A wrong old password throws with CanRetry set. Setting "abc" directly is refused as
        // well.
        ChangePasswordException wrong = Assert.Throws<ChangePasswordException>(() => ben.ChangePasswordSecurely("newpass", "nope", true));
        Assert.True(wrong.CanRetry);
        Assert.Throws<ChangePasswordException>(() => ben.ChangePassword("abc", true));
        ben.ChangePasswordSecurely("newpass", "bpass", true);
        Session.ReleaseSession(ben.Id);
        // After the change the old password no longer opens a session. The last steps set it back
        // to bpass so later runs can log on as ben.
        Assert.Throws<OpenSessionException>(() => Open("ben", "bpass"));
        ben = Open("ben", "newpass");
        ben.ChangePassword("bpass", true);
        Session.ReleaseSession(ben.Id);
    }

    [Fact]
    public void FunctionsAndSessionTasks()
    {
        Session s = Open();
        int h = Person(s, "Function-Test", 20);
        // In a read-only context Promote is shown with its label but is not enabled.
        Session.GetCallFunctionContextOutputData context = s.GetCallFunctionContext(new Session.GetCallFunctionContextInputData { EntityHandle = h, Functionname = "Promote", ReadOnlyContext = true });
        Assert.True(context.ShowFunction);
        Assert.False(context.EnableFunction);
        Assert.Equal("Promote", context.Label);

        s.CallFunction(new Session.CallFunctionInputData { EntityHandle = h, Functionname = "Promote" });
        Assert.Equal("promoted", new EntityData(h).GetAttributeValue(s, "STATUS"));
        // CountPersons is callable as a user-defined safe function and returns 5. Promote is not
        // callable that way and throws.
        Assert.Equal(5, s.CallUserDefinedSafeFunction("CountPersons", new ObjectList()));
        Assert.Throws<NativeException>(() => s.CallUserDefinedSafeFunction("Promote", new ObjectList()));
        // Rollback undoes the promotion so the Person created here is not stored.
        s.Rollback();
        Session.ReleaseSession(s.Id);

        Exception taskError = null;
        // SessionTask.Execute blocks for the whole task, so it runs on its own thread and any
        // exception is kept for the assertions below.
        Thread task = new Thread(() =>
        {
            try { SessionTask.Execute(17, "LongRun", "anna", "secret", new ObjectList(), 0); }
            catch (Exception ex) { taskError = ex; }
        });
        task.Start();
        SessionTask running = null;
        // Polls the task snapshot up to 200 times, 10 ms apart (about two seconds), until the task
        // with custom id 17 shows up.
        for (int i = 0; i < 200 && running == null; i++, Thread.Sleep(10))
            running = SessionTask.GetSnapshot().FirstOrDefault(t => t.CustomTaskId == 17);
        Assert.Equal("LongRun", running.Functionname);
        Assert.Equal("anna", running.Username);
        // Aborting the stack machine ends Execute with a NativeException. The task leaves the
        // snapshot and its session is released.
        SessionTask.AbortRunningStackMachine(running.SessionId);
        Assert.True(task.Join(3000));
        Assert.IsType<NativeException>(taskError);
        Assert.Empty(SessionTask.GetSnapshot());
        Assert.Throws<SessionNotFoundException>(() => Session.GetExistingSession(running.SessionId));
    }
}
