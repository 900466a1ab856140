/*
 * Stand-in for the native session, entity and descriptor objects of the object-model kernel
 * (main.model.dll): the calls 017 makes on a session (logon, clients, roles, entities, lists, metadata,
 * colours, functions, filters), each passed on to the in-memory kernel in Kernel.cs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolroFen.Kernel;
using SolroFen.Internal.Native;
using NativeStrings;
using Attribute = SolroFen.Internal.Native.Attribute;

/// <summary>
/// Wraps each kernel session in one unmanaged struct per session id, kept in a locked dictionary
/// and holding only a slot whose value is that id, so most calls look the kernel session up again
/// through S, which also makes the passed session the thread's current one for GetCurrent. Results
/// go back as record arrays filled field by field through NHeap callbacks, and the entity and list
/// wrappers further down are cached per kernel object in the same way.
/// </summary>
public unsafe struct CSolroFen_Session
{
    internal int m_nSlot;
    [ThreadStatic] static CSolroFen_Session* t_pCurrent;
    static readonly Dictionary<string, IntPtr> s_Natives = new Dictionary<string, IntPtr>();

    /// <summary>The kernel session behind a native session; it becomes the current session of the thread.</summary>
    internal static KSession S(CSolroFen_Session* p)
    {
        KSession s = Kernel.Find((string)NHeap.Value(p->m_nSlot));
        t_pCurrent = p;
        return s;
    }

    static CSolroFen_Session* Native(KSession s)
    {
        lock (s_Natives)
        {
            IntPtr p;
            if (!s_Natives.TryGetValue(s.Id, out p))
            {
                CSolroFen_Session* n = (CSolroFen_Session*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(CSolroFen_Session));
                n->m_nSlot = NHeap.NewValue(s.Id);
                s_Natives[s.Id] = p = (IntPtr)n;
            }
            return (CSolroFen_Session*)p;
        }
    }

    static char* Chars(string s) { NativeChar c = NHeap.Str(s); return NHeap.Chars(c.m_nId); }

    public static CSolroFen_Session* Logon(string sUser, string sPassword, string sNewPassword, int nTimeout, int bMetadataMode, int nFlags)
    { return t_pCurrent = Native(Kernel.Logon(sUser, sPassword, sNewPassword, nTimeout, bMetadataMode != 0, nFlags)); }
    public static CSolroFen_Session* Find(string sSessionId) { return Native(Kernel.Find(sSessionId)); }
    public static CSolroFen_Session* GetCurrent() { return t_pCurrent; }
    public static char* GetSessionId(CSolroFen_Session* p) { return Chars((string)NHeap.Value(p->m_nSlot)); }
    public static void Release(CSolroFen_Session* p) { Kernel.Release(S(p)); if (t_pCurrent == p) t_pCurrent = null; }
    public static uint GetTimeout(CSolroFen_Session* p) { return (uint)S(p).TimeoutMinutes; }
    public static CSolroFen_Model* GetModel(CSolroFen_Session* p) { return (CSolroFen_Model*)p; }
    public static int IsMetadataModelMode(CSolroFen_Model* p) { return S((CSolroFen_Session*)p).MetadataMode ? 1 : 0; }
    public static char* GetLanguageName(CSolroFen_Session* p) { return Chars(S(p).User.Name); }

    public static void ChangePassword(CSolroFen_Session* p, string sNew, string sCurrent)
    {
        KSession s = S(p);
        if (sCurrent != null && sCurrent != s.User.Password)
            throw Kernel.Error(Kernel.ERR_PASSWORD, "The current password is wrong.", 0, true);
        Kernel.SetPassword(s.User, sNew);
    }

    public static void Commit(CSolroFen_Session* p) { Kernel.Commit(S(p)); }
    public static void Rollback(CSolroFen_Session* p) { Kernel.Rollback(S(p)); }
    public static int HasPrivilege(CSolroFen_Session* p, string sCategory, string sName, int nLevel) { return Kernel.HasPrivilege(S(p), sCategory, sName, nLevel) ? 1 : 0; }
    public static void SetCommitUserId(CSolroFen_Session* p, string sUserId) { S(p).CommitUserId = sUserId; }
    public static void SetAppId(CSolroFen_Session* p, string sAppId) { S(p).AppId = sAppId; }
    public static void ResetQueries(CSolroFen_Session* p) { S(p).Queries.Clear(); }
    public static void SetQueryAnswer(CSolroFen_Session* p, int nQueryTypeId, int nAnswer)
    {
        KSession s = S(p);
        if (!s.Queries.ContainsKey(nQueryTypeId)) throw Kernel.Error(Kernel.ERR_UNKNOWN, "No callback query of type " + nQueryTypeId + " is pending.");
        s.Queries[nQueryTypeId].Answer = nAnswer;
    }

    /// <summary>Drops every handle without uncommitted changes; returns 1 when some had changes and stay.</summary>
    public static int ClearHandles(CSolroFen_Session* p)
    {
        KSession s = S(p);
        var keep = s.Handles.Values.OfType<KEntity>().Where(e => e.Uncommitted).ToList();
        s.Handles.Clear();
        foreach (KEntity e in keep) s.Handles.Add(e.Handle, e);
        return keep.Count > 0 ? 1 : 0;
    }

    public static CSolroFen_Records* GetChangedEntities(CSolroFen_Session* p)
    {
        List<KClass> classes;
        List<int[]> counts = Kernel.Changes(S(p), out classes);
        return NHeap.Records<ChangedEntitiesInfo, int>(Enumerable.Range(0, classes.Count), (r, i) =>
        { r->csClassname = NHeap.Str(classes[i].Name); r->csPrintname = NHeap.Str(classes[i].Printname); r->csPluralPrintname = NHeap.Str(classes[i].Plural); r->nCreated = counts[i][0]; r->nChanged = counts[i][1]; r->nDeleted = counts[i][2]; });
    }

    #region Clients and roles
    static void Fill(Client* r, KClient c) { r->nNumber = c.Number; r->csName = NHeap.Str(c.Name); r->csComment = NHeap.Str(c.Comment); }

    /// <summary>0: active clients, 1: available clients, 2: available clients with write access, 3: the writeable client.</summary>
    public static CSolroFen_Records* GetClients(CSolroFen_Session* p, int nWhich)
    {
        KSession s = S(p);
        IEnumerable<int> numbers = nWhich == 0 ? s.ActiveClients : nWhich == 1 ? s.User.Clients : nWhich == 2 ? s.User.WriteClients : new List<int> { s.WriteClient };
        return NHeap.Records<Client, KClient>(numbers.Select(Kernel.FindClient).Where(c => c != null), Fill);
    }

    public static void SetActiveClients(CSolroFen_Session* p, int[] numbers)
    {
        KSession s = S(p);
        s.ActiveClients = numbers.Where(n => s.User.Clients.Contains(n)).Distinct().ToList();
        if (!s.ActiveClients.Contains(s.WriteClient))
            s.WriteClient = s.ActiveClients.FirstOrDefault(n => s.User.WriteClients.Contains(n));
    }

    public static void SetWriteClient(CSolroFen_Session* p, int nNumber)
    {
        KSession s = S(p);
        if (!s.User.WriteClients.Contains(nNumber) || !s.ActiveClients.Contains(nNumber))
            throw Kernel.Error(Kernel.ERR_UNKNOWN, "Client " + nNumber + " is not active or not writeable.");
        s.WriteClient = nNumber;
    }

    public static CSolroFen_Records* GetClientGroups(CSolroFen_Session* p, int bWriteAccessOnly)
    {
        KSession s = S(p);
        List<int> allowed = bWriteAccessOnly != 0 ? s.User.WriteClients : s.User.Clients;
        var groups = Kernel.Clients.Where(c => allowed.Contains(c.Number)).GroupBy(c => c.Group).ToList();
        return NHeap.Records<ClientGroup, IGrouping<string, KClient>>(groups, (r, g) =>
        { r->csName = NHeap.Str(g.Key); r->csPrintname = NHeap.Str(g.Key); r->nClients = g.Count(); r->pClients = NHeap.Array<Client, KClient>(g.ToList(), Fill); });
    }

    static void Fill(UserRole* r, KRole k) { r->csName = NHeap.Str(k.Name); r->csPrintname = NHeap.Str(k.Printname); r->csDescription = NHeap.Str(k.Description); }
    public static CSolroFen_Records* GetUserRoles(CSolroFen_Session* p) { KSession s = S(p); return NHeap.Records<UserRole, KRole>(Kernel.Roles.Where(r => s.User.Roles.Contains(r.Name)), Fill); }
    public static CSolroFen_Records* GetActiveUserRole(CSolroFen_Session* p) { KSession s = S(p); return NHeap.Records<UserRole, KRole>(Kernel.Roles.Where(r => r.Name == s.ActiveRole), Fill); }
    public static int SetActiveUserRole(CSolroFen_Session* p, string sRole)
    {
        KSession s = S(p);
        string r = s.User.Roles.FirstOrDefault(x => string.Compare(x, sRole, true) == 0);
        if (r == null) return 0;
        s.ActiveRole = r;
        return 1;
    }
    #endregion

    #region Entities
    public static int GetUserEntity(CSolroFen_Session* p) { KSession s = S(p); KEntity e = Kernel.ById(s, s.User.Id); return e == null ? 0 : e.Handle; }
    public static int CreateEntity(CSolroFen_Session* p, string sClassname) { return Kernel.Create(S(p), Kernel.FindClass(sClassname)).Handle; }
    public static int CloneEntity(CSolroFen_Session* p, int nHandle) { KSession s = S(p); return Kernel.Clone(s, Kernel.Entity(s, nHandle)).Handle; }

    public static int SelectEntity(CSolroFen_Session* p, string sClassname, string sEntityId)
    {
        KSession s = S(p);
        KClass c = Kernel.FindClass(sClassname);
        KEntity e = c == null ? null : Kernel.Visible(s, c).FirstOrDefault(x => x.Id.ToString() == sEntityId);
        return e == null ? 0 : e.Handle;
    }

    internal static void Fill(KSession s, Entity* r, KEntity e, IList<string> names)
    {
        r->csClassname = NHeap.Str(e.Class.Name);
        r->nHandle = e.Handle;
        r->nFlags = e.Flags;
        if (names == null) names = e.Class.Attributes.Where(a => a.DataType != (int)Kernel.DataType.EntityList).Select(a => a.Name).ToList();
        r->nAttributes = names.Count;
        r->pAttributes = NHeap.Array<Attribute, string>(names, (a, n) =>
        {
            a->csName = NHeap.Str(n);
            object v = Kernel.Get(s, e, n);
            KAttribute d = e.Class.Find(n.Split('|')[0].Split('.')[0]);
            if (d != null) a->nFlags = d.Flags & 7;
            Kernel.DataType t = d == null ? Kernel.DataType.String : (Kernel.DataType)d.DataType;
            if (n.Contains('.') && v != null && !(v is int && t == Kernel.DataType.Entity)) t = v is int ? Kernel.DataType.Integer : v is double ? Kernel.DataType.Float : v is DateTime ? Kernel.DataType.Date : Kernel.DataType.String;
            CSolroFen_Variant.Set(&a->value, (SolroFen_DataType)(int)t, v);
        });
    }

    public static CSolroFen_Records* GetEntityData(CSolroFen_Session* p, int nHandle, string[] names)
    {
        KSession s = S(p);
        KEntity e = Kernel.Entity(s, nHandle);
        return NHeap.Records<Entity, KEntity>(new[] { e }, (r, x) => Fill(s, r, x, names));
    }

    public static void SetAttribute(CSolroFen_Session* p, int nHandle, string sName, CSolroFen_Variant* v)
    {
        KSession s = S(p);
        object o = CSolroFen_Variant.GetIsNull(v) != 0 ? null : NHeap.Value(v->m_nSlot);
        Kernel.Set(s, Kernel.Entity(s, nHandle), sName, o);
    }

    public static void DeleteEntity(CSolroFen_Session* p, int nHandle) { KSession s = S(p); Kernel.Delete(s, Kernel.Entity(s, nHandle)); }
    public static void BeginEdit(CSolroFen_Session* p, int nHandle) { KSession s = S(p); KEntity e = Kernel.Entity(s, nHandle); if (e.Deleted) throw Kernel.Error(Kernel.ERR_UNKNOWN, "Entity is deleted."); e.Editing = true; }
    public static int SynchronizeEntity(CSolroFen_Session* p, int nHandle) { KSession s = S(p); KEntity e = Kernel.Entity(s, nHandle); Kernel.Synchronize(s, e); return e.Deleted ? 0 : 1; }

    public static int CanStore(CSolroFen_Session* p, int nHandle, char** pMessage, char** pAttribute)
    {
        KSession s = S(p);
        string sAttribute;
        string sMessage = Kernel.CanStore(Kernel.Entity(s, nHandle), out sAttribute);
        *pMessage = Chars(sMessage);
        *pAttribute = Chars(sAttribute);
        return sMessage.Length == 0 ? 1 : 0;
    }

    public static int CommandRefObject(CSolroFen_Session* p, int nHandle, CSolroFenSession_Command_RefObject.FuncType eFunc, CSolroFenSession_Command_RefObject.RefType eType)
    {
        KSession s = S(p);
        KRef r = eType == CSolroFenSession_Command_RefObject.RefType.ET_Entity ? (KRef)Kernel.Entity(s, nHandle) : Kernel.List(s, nHandle);
        if (eFunc == CSolroFenSession_Command_RefObject.FuncType.eAddRef) r.RefCount++;
        if (eFunc == CSolroFenSession_Command_RefObject.FuncType.eRelease && --r.RefCount <= 0)
        {
            s.Handles.Remove(nHandle);
            return 0;
        }
        return r.RefCount;
    }

    public static CSolroFen_Records* GetHandles(CSolroFen_Session* p, CSolroFenSession_Command_RefObject.RefType eType)
    {
        KSession s = S(p);
        return NHeap.Records<int, KRef>(s.Handles.Values.Where(r => eType == CSolroFenSession_Command_RefObject.RefType.ET_Entity ? r is KEntity : r is KList), (r, x) => *r = x.Handle);
    }

    public static CSolroFen_Entity* GetEntity(CSolroFen_Session* p, uint nHandle) { KSession s = S(p); KEntity e = s.Get<KEntity>((int)nHandle); return e == null ? null : CSolroFen_Entity.Of(p, e); }
    public static CSolroFen_EntityList* GetEntityList(CSolroFen_Session* p, uint nHandle) { KSession s = S(p); KList l = s.Get<KList>((int)nHandle); return l == null ? null : CSolroFen_EntityList.Of(p, l); }
    #endregion

    #region Lists
    static readonly Dictionary<int, List<object[]>> s_Conditions = new Dictionary<int, List<object[]>>();

    public static void Filter_Init(Filter* f, int nType, string sClassname, string sServerFile, int nActualEntityHandle)
    {
        f->nType = nType; f->csClassname = NHeap.Str(sClassname); f->csServerFile = NHeap.Str(sServerFile); f->nActualEntityHandle = nActualEntityHandle;
    }

    public static void Filter_AddCondition(Filter* f, string sName, int nOperator, int nJoin, int bIsNot, CSolroFen_Variant* v, CSolroFen_Variant* v2)
    {
        if (f->nConditions == 0) f->nConditions = NHeap.NewValue(new List<object[]>());
        ((List<object[]>)NHeap.Value(f->nConditions)).Add(new object[] { sName, nOperator, nJoin, bIsNot != 0, v == null ? null : NHeap.Value(v->m_nSlot), v2 == null ? null : NHeap.Value(v2->m_nSlot) });
    }

    static List<object[]> Conditions(Filter* f) { List<object[]> l = f->nConditions == 0 ? new List<object[]>() : (List<object[]>)NHeap.Value(f->nConditions); NHeap.FreeValue(f->nConditions); return l; }

    static IEnumerable<KEntity> Apply(KSession s, KClass c, List<object[]> conds)
    {
        List<KEntity> all = Kernel.Visible(s, c).ToList();
        HashSet<KEntity> sel = new HashSet<KEntity>(all);
        foreach (object[] cond in conds)
        {
            var hit = new HashSet<KEntity>(all.Where(e => Kernel.Test(s, e, (string)cond[0], (int)cond[1], cond[4], cond[5]) != (bool)cond[3]));
            switch ((int)cond[2])
            {
                case 0: sel = hit; break;
                case 2: sel.UnionWith(hit); break;
                default: sel.IntersectWith(hit); break;
            }
        }
        return all.Where(sel.Contains);
    }

    /// <summary>Selects a new list from class filters or server filters (their union), sorted by "name [DESC],...".</summary>
    public static int SelectEntityList(CSolroFen_Session* p, Filter* pFilters, int nFilters, string sSort)
    {
        KSession s = S(p);
        List<Func<IEnumerable<KEntity>>> parts = new List<Func<IEnumerable<KEntity>>>();
        KClass cls = null;
        for (int i = 0; i < nFilters; i++)
        {
            Filter* f = pFilters + i;
            List<object[]> conds = Conditions(f);
            KClass c;
            if (f->nType == 1)
            {
                KServerFilter sf = Kernel.ServerFilters.FirstOrDefault(x => x.Name == NHeap.Managed(f->csServerFile));
                if (sf == null) throw Kernel.Error(Kernel.ERR_UNKNOWN, "Server filter " + NHeap.Managed(f->csServerFile) + " not found.");
                c = Kernel.FindClass(sf.Class);
                conds = sf.Parameters.Select(prm => new { prm, v = conds.FirstOrDefault(x => (string)x[0] == prm.Name) })
                    .Where(x => x.v != null || x.prm.Default != null)
                    .Select(x => new object[] { x.prm.Attribute, x.prm.Operator, 1, false, x.v != null ? x.v[4] : Kernel.Parse(c.Find(x.prm.Attribute), x.prm.Default), x.v != null ? x.v[5] : null }).ToList();
            }
            else c = Kernel.FindClass(NHeap.Managed(f->csClassname));
            if (c == null) throw Kernel.Error(Kernel.ERR_UNKNOWN, "Class " + NHeap.Managed(f->csClassname) + " not found.");
            cls = cls == null || cls.IsA(c) ? c : cls;
            parts.Add(() => Apply(s, c, conds));
        }
        List<string[]> sort = string.IsNullOrEmpty(sSort) ? new List<string[]>() : sSort.Split(',').Select(x => x.Trim().Split(' ')).ToList();
        KList l = new KList { Class = cls };
        l.Select = () => Kernel.Sort(s, parts.SelectMany(x => x()).Distinct().ToList(), sort);
        l.Items = l.Select();
        return Kernel.Add(s, l);
    }

    /// <summary>A page of a list, read with the given attributes (all of them when none are named).</summary>
    public static CSolroFen_Records* GetEntityListData(CSolroFen_Session* p, int nHandle, int nStart, int nLimit, string[] names, string sRestrictionClassname, int* pFullSize)
    {
        KSession s = S(p);
        KList l = Kernel.List(s, nHandle);
        KClass rc = Kernel.FindClass(sRestrictionClassname);
        List<KEntity> items = l.Items.Where(e => !e.Deleted && (rc == null || e.Class.IsA(rc))).ToList();
        *pFullSize = items.Count;
        IEnumerable<KEntity> page = items.Skip(Math.Max(nStart, 0));
        if (nLimit > 0) page = page.Take(nLimit);
        return NHeap.Records<Entity, KEntity>(page, (r, e) => Fill(s, r, e, names));
    }

    public static int FindEntityIndex(CSolroFen_Session* p, int nEntityHandle, int nListHandle)
    {
        KSession s = S(p);
        return Kernel.List(s, nListHandle).Items.IndexOf(Kernel.Entity(s, nEntityHandle));
    }

    public static void SynchronizeList(CSolroFen_Session* p, int nListHandle)
    {
        KSession s = S(p);
        KList l = Kernel.List(s, nListHandle);
        foreach (KEntity e in l.Items.ToList()) Kernel.Synchronize(s, e);
        if (l.Select != null) l.Items = l.Select();
    }
    #endregion

    #region Colours, units, culture
    static void Color(DisplayColor* c, int[] rgb, bool bActive) { c->nR = rgb[0]; c->nG = rgb[1]; c->nB = rgb[2]; c->bActive = bActive ? 1 : 0; }

    /// <summary>Colours of entities from the colour rules: the first rule that matches an entity (or one of the named attributes) gives its colours.</summary>
    public static CSolroFen_Records* GetEntityDisplayColors(CSolroFen_Session* p, int[] handles, string[] names)
    {
        KSession s = S(p);
        int[] black = { 0, 0, 0 }, white = { 255, 255, 255 };
        Func<KEntity, KColorRule, string> path = (e, r) => string.IsNullOrEmpty(r.Attribute) ? e.Class.BySemantic(Kernel.SEM_ID).Name : r.Attribute;
        Func<KEntity, string, KColorRule> match = (e, a) => Kernel.Colors.FirstOrDefault(r => e.Class.IsA(Kernel.FindClass(r.Class)) && string.Compare(r.Attribute, a, true) == 0
            && Kernel.Test(s, e, path(e, r), r.Operator, Kernel.Parse(e.Class.Find(path(e, r)), r.Value), null));
        return NHeap.Records<EntityDisplayColor, int>(handles, (r, h) =>
        {
            KEntity e = Kernel.Entity(s, h);
            KColorRule er = match(e, "");
            r->nEntityHandle = h;
            Color(&r->clrText, er == null ? black : er.Text, er != null);
            Color(&r->clrBack, er == null ? white : er.Back, er != null);
            r->nAttributes = names.Length;
            r->pAttributes = NHeap.Array<AttributeDisplayColor, string>(names, (a, n) =>
            {
                KColorRule ar = match(e, n);
                a->csAttributeName = NHeap.Str(n);
                Color(&a->clrText, ar == null ? black : ar.Text, ar != null);
                Color(&a->clrBack, ar == null ? white : ar.Back, ar != null);
            });
        });
    }

    public static CSolroFen_Records* GetUnits(CSolroFen_Session* p, string sConvertibleUnit)
    {
        S(p);
        KUnit u = Kernel.FindUnit(sConvertibleUnit);
        return NHeap.Records<IntPtr, KUnit>(Kernel.Units.Where(x => string.IsNullOrEmpty(sConvertibleUnit) || (u != null && x.BaseUnit == u.BaseUnit)), (r, x) => *r = (IntPtr)CSolroFen_UnitBase.Of(x));
    }

    public static double ConvertUnit(CSolroFen_Session* p, double dValue, string sSource, string sTarget)
    {
        S(p);
        KUnit a = Kernel.FindUnit(sSource), b = Kernel.FindUnit(sTarget);
        if (a == null || b == null || a.BaseUnit != b.BaseUnit) throw Kernel.Error(Kernel.ERR_UNKNOWN, "Unit " + sSource + " cannot be converted to " + sTarget + ".");
        return dValue * a.Factor / b.Factor;
    }

    public static CSolroFen_Records* GetSystemCulture(CSolroFen_Session* p)
    {
        S(p);
        string[] c = Kernel.Culture;
        return NHeap.Records<Culture, string[]>(new[] { c }, (r, x) =>
        {
            r->csDecimalPoint = NHeap.Str(x[0]); r->csThousandsSep = NHeap.Str(x[1]);
            r->language.csName = NHeap.Str(x[2]); r->language.csThreeLetterISOCode = NHeap.Str(x[3]); r->language.csTwoLetterISOCode = NHeap.Str(x[4]);
            r->country.csName = NHeap.Str(x[5]); r->country.csThreeLetterISOCode = NHeap.Str(x[6]); r->country.csTwoLetterISOCode = NHeap.Str(x[7]);
        });
    }
    #endregion

    #region Metadata
    public static CSolroFen_Records* GetClassNames(CSolroFen_Session* p) { S(p); return NHeap.Records<NativeChar, KClass>(Kernel.Classes, (r, c) => *r = NHeap.Str(c.Name)); }

    internal static void Fill(AttributeDescriptor* r, KAttribute a)
    {
        r->csName = NHeap.Str(a.Name); r->csPrintname = NHeap.Str(a.Printname); r->csUnitname = NHeap.Str(a.Unit); r->csColumnname = NHeap.Str(a.Name); r->csHelpText = NHeap.Str(a.HelpText);
        r->csFkForeignEntityName = NHeap.Str(a.Foreign); r->csFkForeignKeyAttributeName = NHeap.Str(a.ForeignKey); r->csFkForeignKeyClassName = NHeap.Str(a.Foreign); r->csFkBaseTypeClassName = NHeap.Str(a.Owner.Name);
        r->nLength = a.Length; r->nPrecision = a.Precision; r->nDataType = a.DataType; r->nDataSemantic = a.Semantic; r->nFlags = a.Flags;
    }

    public static char* GetSearchableDisplayname(CSolroFen_Session* p, string sClassname) { S(p); KClass c = Kernel.FindClass(sClassname); return Chars(c == null ? "" : c.Displayname); }

    /// <summary>Entity descriptor record with its attributes and base class names.</summary>
    public static CSolroFen_Records* GetEntityDescriptor(CSolroFen_Session* p, string sClassname, CSolroFen_Records** pAttributes, CSolroFen_Records** pBaseClassnames)
    {
        S(p);
        KClass c = Kernel.FindClass(sClassname);
        KClass[] found = c == null ? new KClass[0] : new[] { c };
        List<string> bases = new List<string>();
        for (KClass b = c == null ? null : c.Base; b != null; b = b.Base) bases.Add(b.Name);
        *pAttributes = NHeap.Records<AttributeDescriptor, KAttribute>(c == null ? new KAttribute[0] : c.Attributes, Fill);
        *pBaseClassnames = NHeap.Records<NativeChar, string>(bases, (r, n) => *r = NHeap.Str(n));
        return NHeap.Records<EntityDescriptor, KClass>(found, (r, x) =>
        { r->m_csClassname = NHeap.Str(x.Name); r->m_csPrintname = NHeap.Str(x.Printname); r->m_csPluralPrintname = NHeap.Str(x.Plural); r->m_nFlags = x.Flags; });
    }

    public static CSolroFen_Records* GetAttributeDescriptor(CSolroFen_Session* p, string sClassname, string sAttributename)
    {
        S(p);
        KClass c = Kernel.FindClass(sClassname);
        KAttribute a = c == null ? null : c.Find(sAttributename);
        return NHeap.Records<AttributeDescriptor, KAttribute>(a == null ? new KAttribute[0] : new[] { a }, Fill);
    }

    /// <summary>The attributes along a dotted path, following entity references to their classes.</summary>
    internal static List<KAttribute> Path(KClass c, string sPath)
    {
        List<KAttribute> l = new List<KAttribute>();
        foreach (string n in sPath.Split('.'))
        {
            KAttribute a = c == null ? null : c.Find(n);
            if (a == null) return null;
            l.Add(a);
            c = Kernel.FindClass(a.Foreign);
        }
        return l;
    }

    public static CSolroFen_Records* GetComplexAttributeDescriptor(CSolroFen_Session* p, string sClassname, string sPath)
    {
        S(p);
        List<KAttribute> path = Path(Kernel.FindClass(sClassname), sPath);
        return NHeap.Records<ComplexAttributeDescriptor, List<KAttribute>>(path == null ? new List<KAttribute>[0] : new[] { path }, (r, x) =>
        { r->nAttributes = x.Count; r->pAttributes = NHeap.Array<AttributeDescriptor, KAttribute>(x, Fill); });
    }

    public static CSolroFen_Records* GetFilterParameterDescriptors(CSolroFen_Session* p, string sServerFile)
    {
        S(p);
        KServerFilter f = Kernel.ServerFilters.FirstOrDefault(x => x.Name == sServerFile);
        KClass c = f == null ? null : Kernel.FindClass(f.Class);
        return NHeap.Records<FilterParameterDescriptor, KFilterParameter>(f == null ? new KFilterParameter[0] : f.Parameters.ToArray(), (r, x) =>
        {
            KAttribute a = Path(c, x.Attribute).Last();
            r->csName = NHeap.Str(x.Name); r->csHelptext = NHeap.Str(x.HelpText); r->csPrompt = NHeap.Str(x.Prompt); r->csDescription = NHeap.Str(x.Prompt); r->csGroup = NHeap.Str(x.Group);
            r->eDefaultValueType = x.Default == null ? 0 : 3; r->nFlags = x.Flags; r->sSemantic = NHeap.Str(((Kernel.Semantic)a.Semantic).ToString());
            Fill(&r->attrDescr, a);
            CSolroFen_Variant.Set(&r->defaultValue, (SolroFen_DataType)a.DataType, x.Default == null ? null : Kernel.Parse(a, x.Default));
        });
    }
    #endregion

    #region PSL filters
    /// <summary>PSL filters of a context; 0 records when the context is unknown.</summary>
    public static CSolroFen_Records* GetPslFilters(CSolroFen_Session* p, string sContext)
    {
        S(p);
        return NHeap.Records<PslFilter, KPslFilter>(Kernel.PslFilters.Where(f => f.Context == sContext), (r, f) =>
        { r->csDisplayName = NHeap.Str(f.Displayname); r->csFilterName = NHeap.Str(f.Name); r->csClassName = NHeap.Str(f.Class); });
    }

    /// <summary>Makes a PSL filter the session's current one and describes its controls; null when it is unknown.</summary>
    public static CSolroFen_Records* GetPslControlDescriptors(CSolroFen_Session* p, string sFilter)
    {
        KSession s = S(p);
        KPslFilter f = Kernel.PslFilters.FirstOrDefault(x => x.Name == sFilter);
        if (f == null) return null;
        s.Psl = f;
        s.PslValues = f.Controls.ToDictionary(c => c.Name, c => c.Texts.FirstOrDefault() ?? "");
        return NHeap.Records<PslControlDescriptor, KPslControl>(f.Controls, (r, c) =>
        {
            r->rcControl = new CRect { left = c.Rect[0], top = c.Rect[1], right = c.Rect[2], bottom = c.Rect[3] };
            r->csLabel = NHeap.Str(c.Attribute); r->csName = NHeap.Str(c.Name); r->csType = NHeap.Str(c.Type); r->csHelpText = NHeap.Str(c.HelpText); r->csParentName = NHeap.Str(c.Parent);
            r->bNeeded = c.Needed ? 1 : 0; r->eShowMode = c.ShowMode;
        });
    }

    /// <summary>Sets a control of the current PSL filter (-1: unknown control, -2: text not among the combo texts), selects
    /// the entities that match all control values into a new list and returns its handle.</summary>
    public static int SetPslControl(CSolroFen_Session* p, string sControl, string sValue)
    {
        KSession s = S(p);
        KPslControl c = s.Psl == null ? null : s.Psl.Controls.FirstOrDefault(x => x.Name == sControl);
        if (c == null) return -1;
        if (c.Texts.Count > 0 && !c.Texts.Contains(sValue)) return -2;
        s.PslValues[c.Name] = sValue ?? "";
        KClass cls = Kernel.FindClass(s.Psl.Class);
        var conds = s.Psl.Controls.Where(x => s.PslValues[x.Name].Length > 0).Select(x => new object[] { x.Attribute, (int)Kernel.Op.Contains, 1, false, s.PslValues[x.Name], null }).ToList();
        List<KEntity> items = Apply(s, cls, conds).ToList();
        return Kernel.Add(s, new KList { Class = cls, Items = items, Select = () => Apply(s, cls, conds).ToList() });
    }

    /// <summary>Controls of the current PSL filter with their values; quick search shows those with the quick search mode only.</summary>
    public static CSolroFen_Records* GetPslControls(CSolroFen_Session* p, int nShowMode)
    {
        KSession s = S(p);
        if (s.Psl == null) return null;
        return NHeap.Records<PslControl, KPslControl>(s.Psl.Controls.Where(c => (c.ShowMode & nShowMode) != 0), (r, c) =>
        {
            r->csName = NHeap.Str(c.Name); r->csValue = NHeap.Str(s.PslValues[c.Name]);
            r->bEnabled = string.IsNullOrEmpty(c.Parent) || s.PslValues[c.Parent].Length > 0 ? 1 : 0;
            r->nComboTexts = c.Texts.Count; r->pComboTexts = NHeap.Array<NativeChar, string>(c.Texts, (t, x) => *t = NHeap.Str(x));
        });
    }
    #endregion

    #region Functions and tasks
    static object[] Args(CSolroFen_VariantList* pArgs) { return pArgs == null ? new object[0] : CSolroFen_VariantList.Values(pArgs); }

    public static void CallFunction(CSolroFen_Session* p, int nEntityHandle, string sName, CSolroFen_VariantList* pArgs, CSolroFen_Variant* pResult)
    {
        KSession s = S(p);
        object o = Kernel.Run(s, sName, nEntityHandle == 0 ? null : Kernel.Entity(s, nEntityHandle), Args(pArgs));
        if (pResult != null) CSolroFen_Variant.Set(pResult, o is int ? SolroFen_DataType.Int32 : SolroFen_DataType.String, o);
    }

    public static int IsSafeFunction(CSolroFen_Session* p, string sName) { S(p); KFunction f = Kernel.Functions.FirstOrDefault(x => string.Compare(x.Name, sName, true) == 0); return f != null && f.Safe ? 1 : 0; }

    /// <summary>Whether a function is shown and enabled for an entity: values 0..3 are show, enable, right click, const; then label and help text.</summary>
    public static int GetFunctionContext(CSolroFen_Session* p, int nEntityHandle, string sName, int bReadOnly, int* pFlags, char** pLabel, char** pHelpText)
    {
        KSession s = S(p);
        KFunction f = Kernel.Functions.FirstOrDefault(x => string.Compare(x.Name, sName, true) == 0);
        KEntity e = nEntityHandle == 0 ? null : Kernel.Entity(s, nEntityHandle);
        bool bShow = f != null && (string.IsNullOrEmpty(f.Class) || (e != null && e.Class.IsA(Kernel.FindClass(f.Class))));
        bool bConst = f != null && f.Kind != "set";
        pFlags[0] = bShow ? 1 : 0;
        pFlags[1] = bShow && (bConst || bReadOnly == 0) && (e == null || !e.Deleted) ? 1 : 0;
        pFlags[2] = bShow && e != null ? 1 : 0;
        pFlags[3] = bConst ? 1 : 0;
        *pLabel = Chars(f == null ? sName : f.Label);
        *pHelpText = Chars(f == null ? "" : f.HelpText);
        return f == null ? 0 : 1;
    }

    public static void SetTask(CSolroFen_Session* p, int nCustomTaskId) { S(p).TaskId = nCustomTaskId; }
    public static void Abort(CSolroFen_Session* p) { S(p).Aborted = true; }

    public static CSolroFen_Records* GetRunningTasks()
    {
        List<KSession> l;
        lock (Kernel.Lock) l = Kernel.Sessions.Values.Where(s => s.TaskId != 0 && s.Function != null).ToList();
        return NHeap.Records<SessionTask, KSession>(l, (r, s) =>
        { r->nCustomTaskId = s.TaskId; r->csFunctionname = NHeap.Str(s.Function); r->csUsername = NHeap.Str(s.User.Name); r->csSessionId = NHeap.Str(s.Id); r->dStarttime = s.Started.ToOADate(); });
    }
    #endregion
}

public struct CSolroFen_Model { }

public unsafe struct CSolroFen_Entity
{
    internal int m_nSession, m_nHandle;
    static readonly Dictionary<KEntity, IntPtr> s_Natives = new Dictionary<KEntity, IntPtr>();
    internal static CSolroFen_Entity* Of(CSolroFen_Session* p, KEntity e)
    {
        lock (s_Natives)
        {
            IntPtr n;
            if (!s_Natives.TryGetValue(e, out n)) { CSolroFen_Entity* x = NHeap.Keep<CSolroFen_Entity>(); x->m_nSession = p->m_nSlot; x->m_nHandle = e.Handle; s_Natives[e] = n = (IntPtr)x; }
            return (CSolroFen_Entity*)n;
        }
    }
    internal KEntity K { get { return Kernel.Find((string)NHeap.Value(m_nSession)).Get<KEntity>(m_nHandle); } }
    public int IsDeleted() { KEntity e = K; return e == null || e.Deleted ? 1 : 0; }
    public CSolroFen_EntityDescriptor* GetEntityClass() { return CSolroFen_EntityDescriptor.Of(K.Class); }
}

public unsafe struct CSolroFen_EntityList
{
    internal int m_nSession, m_nHandle;
    static readonly Dictionary<KList, IntPtr> s_Natives = new Dictionary<KList, IntPtr>();
    internal static CSolroFen_EntityList* Of(CSolroFen_Session* p, KList l)
    {
        lock (s_Natives)
        {
            IntPtr n;
            if (!s_Natives.TryGetValue(l, out n)) { CSolroFen_EntityList* x = NHeap.Keep<CSolroFen_EntityList>(); x->m_nSession = p->m_nSlot; x->m_nHandle = l.Handle; s_Natives[l] = n = (IntPtr)x; }
            return (CSolroFen_EntityList*)n;
        }
    }
    KList K { get { return Kernel.Find((string)NHeap.Value(m_nSession)).Get<KList>(m_nHandle); } }
    public CSolroFen_EntityDescriptor* GetEntityDirect() { return CSolroFen_EntityDescriptor.Of(K.Class); }
    public int Contains(CSolroFen_Entity* e) { return K.Items.Contains(e->K) ? 1 : 0; }
    public void Add(CSolroFen_Entity* e) { K.Items.Add(e->K); }
    public void Remove(CSolroFen_Entity* e) { K.Items.Remove(e->K); }
}
