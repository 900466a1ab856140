/*
 * Stand-in for the native object-model kernel (main.model.dll), which is not part of this repository.
 * A plain kernel over memory: classes with attributes and units, users with passwords, roles and
 * privileges, clients, login languages, colour rules, server filters, PSL filters, functions and
 * front-end sheets are read from kernel.xml beside this assembly (or the file named by the
 * SOLROFEN_KERNEL_DATA environment variable). Entities are stored per class; every session works on
 * its own copies (handles) and commits them to the store or rolls them back. Lists are selected with
 * filters and sorted. The native types in Native.cs hand this data to 017 and 022.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

namespace SolroFen.Kernel
{
    internal class KUnit { public string Name, Printname, Label, BaseUnit; public double Factor = 1; public IntPtr Native; }

    internal class KAttribute
    {
        public string Name, Printname, HelpText, Unit, Foreign, ForeignKey, Default;
        public int Semantic, DataType, Length, Precision, Flags;
        public KClass Owner;
        public IntPtr Native;
    }

    internal class KClass
    {
        public string Name, Printname, Plural, BaseName, Displayname;
        public int Flags;
        public KClass Base;
        public List<KAttribute> Own = new List<KAttribute>();
        public IntPtr Native;
        public IEnumerable<KAttribute> Attributes { get { return (Base == null ? Enumerable.Empty<KAttribute>() : Base.Attributes).Concat(Own); } }
        public KAttribute Find(string sName) { return Attributes.FirstOrDefault(a => string.Compare(a.Name, sName, true) == 0); }
        public KAttribute BySemantic(int nSemantic) { return Attributes.FirstOrDefault(a => a.Semantic == nSemantic); }
        public bool IsA(KClass c) { for (KClass k = this; k != null; k = k.Base) if (k == c) return true; return false; }
    }

    internal class KClient { public int Number; public string Name, Comment, Group; }
    internal class KRole { public string Name, Printname, Description; public Dictionary<string, int> Privileges = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase); }
    internal class KUser { public string Name, Password; public List<string> Roles = new List<string>(); public List<int> Clients = new List<int>(), WriteClients = new List<int>(); public int Id; }
    internal class KColorRule { public string Class, Attribute, Value; public int Operator; public int[] Text, Back; }
    internal class KFunction { public string Name, Class, Label, HelpText, Kind, Attribute, Value; public bool Safe; public int Wait; }
    internal class KFilterParameter { public string Name, Prompt, HelpText, Group, Attribute, Default; public int Operator, Flags; }
    internal class KServerFilter { public string Name, Class; public List<KFilterParameter> Parameters = new List<KFilterParameter>(); }
    internal class KPslFilter { public string Name, Displayname, Class, Context; public List<KPslControl> Controls = new List<KPslControl>(); }
    internal class KPslControl { public string Name, Attribute, Type, HelpText, Parent, Value; public int ShowMode = 3; public bool Needed; public int[] Rect; public List<string> Texts = new List<string>(); }

    internal class KRecord
    {
        public KClass Class;
        public int Id, Client;
        public Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }

    internal class KRef { public int Handle; public int RefCount = 1; }

    internal class KEntity : KRef
    {
        public KClass Class;
        public KRecord Stored;
        public int Id, Client;
        public Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public bool Created, Changed, Deleted, Editing;
        public int Flags { get { return (Deleted ? 4 : 0) | (Changed || Created ? 8 : 0) | 2; } }
        /// <summary>Whether a commit has work to do for it: created, changed, or a stored one deleted.</summary>
        public bool Uncommitted { get { return Created || Changed || (Deleted && Stored != null); } }
    }

    internal class KList : KRef
    {
        public KClass Class;
        public List<KEntity> Items = new List<KEntity>();
        public Func<List<KEntity>> Select;
    }

    internal class KQuery { public int TypeId; public string Text; public int Answer = -1; }

    internal class KSession
    {
        public string Id;
        public KUser User;
        public int Flags, TimeoutMinutes, WriteClient;
        public bool MetadataMode, Aborted;
        public string ActiveRole, AppId, Function, CommitUserId;
        public DateTime LastAccess = DateTime.Now, Started = DateTime.Now;
        public List<int> ActiveClients = new List<int>();
        public Dictionary<int, KRef> Handles = new Dictionary<int, KRef>();
        public Dictionary<int, KQuery> Queries = new Dictionary<int, KQuery>();
        public int NextHandle = 1;
        public IntPtr Native;
        public int TaskId;
        public KPslFilter Psl;
        public Dictionary<string, string> PslValues = new Dictionary<string, string>();
        public T Get<T>(int nHandle) where T : KRef { KRef r; Handles.TryGetValue(nHandle, out r); return r as T; }
        public KEntity Open(KRecord rec)
        {
            KEntity e = Handles.Values.OfType<KEntity>().FirstOrDefault(x => x.Stored == rec);
            if (e != null) return e;
            e = new KEntity { Handle = NextHandle++, Class = rec.Class, Stored = rec, Id = rec.Id, Client = rec.Client };
            foreach (var kv in rec.Values) e.Values[kv.Key] = kv.Value;
            Handles.Add(e.Handle, e);
            return e;
        }
    }

    /// <summary>Errors of the kernel with the code and message the managed side turns into its exceptions.</summary>
    public class KernelException : Exception
    {
        public int Code, QueryTypeId;
        public bool CanRetry;
        public KernelException(int nCode, string sMessage) : base(sMessage) { Code = nCode; }
    }

    internal static class Kernel
    {
        public const int SEM_CREATEDBY = 22, SEM_CREATEDAT = 23, SEM_MODIFIEDBY = 24, SEM_MODIFIEDAT = 25;
        public const int SEM_ID = 18, SEM_CLASSNAME = 21, SEM_ENTITY = 14, SEM_ENTITYLIST = 15;
        public const int ERR_LOGON = 1001, ERR_PASSWORD = 1002, ERR_SESSION = 1003, ERR_QUERY = 1004, ERR_STORE = 1005, ERR_ABORTED = 1006, ERR_UNKNOWN = 1007;

        public static readonly object Lock = new object();
        public static Func<int, string, int, bool, Exception> Translator;

        public static Exception Error(int nCode, string sMessage, int nQueryTypeId = 0, bool bCanRetry = false)
        {
            if (Translator != null) return Translator(nCode, sMessage, nQueryTypeId, bCanRetry);
            return new KernelException(nCode, sMessage) { QueryTypeId = nQueryTypeId, CanRetry = bCanRetry };
        }
        public static string KernelVersion = "1.0.0.0", FileRoot, DataFile;
        public static int WindowsAuthentication, DomainAuthentication;
        public static int DatabaseVersion, PasswordMinLength, ExecutionCounter, MaxExecutions, ParallelExecutions;
        public static List<KUnit> Units = new List<KUnit>();
        public static List<KClass> Classes = new List<KClass>();
        public static List<KClient> Clients = new List<KClient>();
        public static List<KRole> Roles = new List<KRole>();
        public static List<KUser> Users = new List<KUser>();
        public static List<string[]> LoginLanguages = new List<string[]>(), SystemLanguages = new List<string[]>();
        public static string[] Culture = new string[8];
        public static List<KColorRule> Colors = new List<KColorRule>();
        public static List<KFunction> Functions = new List<KFunction>();
        public static List<KServerFilter> ServerFilters = new List<KServerFilter>();
        public static List<KPslFilter> PslFilters = new List<KPslFilter>();
        public static List<KRecord> Store = new List<KRecord>();
        public static Dictionary<string, KSession> Sessions = new Dictionary<string, KSession>();
        public static XmlElement Frontend;
        public static int NextId = 1;

        static Kernel()
        {
            string sFile = Environment.GetEnvironmentVariable("SOLROFEN_KERNEL_DATA");
            if (string.IsNullOrEmpty(sFile))
                sFile = Path.Combine(Path.GetDirectoryName(typeof(Kernel).Assembly.Location), "kernel.xml");
            Load(sFile);
        }

        static string A(XmlElement e, string n, string d = "") { return e.HasAttribute(n) ? e.GetAttribute(n) : d; }
        static int I(XmlElement e, string n, int d = 0) { return e.HasAttribute(n) ? int.Parse(e.GetAttribute(n), CultureInfo.InvariantCulture) : d; }
        static int[] Ints(string s) { return s.Length == 0 ? new int[0] : s.Split(',').Select(x => int.Parse(x.Trim())).ToArray(); }
        static List<string> Strs(string s) { return s.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList(); }

        static int Enum(Type t, string s)
        {
            int n = 0;
            foreach (string part in Strs(s.Replace('|', ',')))
                n |= int.TryParse(part, out int v) ? v : (int)System.Enum.Parse(t, part, true);
            return n;
        }

        /// <summary>Reads the seed data: metadata, users, clients and the stored entities.</summary>
        public static void Load(string sFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(sFile);
            XmlElement root = doc.DocumentElement;
            KernelVersion = A(root, "kernelversion", KernelVersion);
            DatabaseVersion = I(root, "databaseversion");
            PasswordMinLength = I(root, "passwordminlength");
            MaxExecutions = I(root, "maxexecutions");
            WindowsAuthentication = I(root, "windowsauthentication");
            DomainAuthentication = I(root, "domainauthentication");
            DataFile = sFile;
            FileRoot = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sFile)), A(root, "fileroot", "files"));
            foreach (XmlElement e in root.SelectNodes("unit"))
                Units.Add(new KUnit { Name = A(e, "name"), Printname = A(e, "printname"), Label = A(e, "label"), BaseUnit = A(e, "base", A(e, "name")), Factor = double.Parse(A(e, "factor", "1"), CultureInfo.InvariantCulture) });
            foreach (XmlElement e in root.SelectNodes("class"))
            {
                KClass c = new KClass { Name = A(e, "name"), Printname = A(e, "printname"), Plural = A(e, "plural"), BaseName = A(e, "base"), Flags = I(e, "flags", 1), Displayname = A(e, "displayname") };
                foreach (XmlElement a in e.SelectNodes("attribute"))
                    c.Own.Add(new KAttribute { Owner = c, Name = A(a, "name"), Printname = A(a, "printname", A(a, "name")), HelpText = A(a, "helptext"), Unit = A(a, "unit"), Foreign = A(a, "foreign"), ForeignKey = A(a, "foreignkey"), Default = A(a, "default", null),
                        Semantic = Enum(typeof(Semantic), A(a, "semantic", "String")), DataType = Enum(typeof(DataType), A(a, "type", "String")), Length = I(a, "length", -1), Precision = I(a, "precision"), Flags = Enum(typeof(AttrFlag), A(a, "flags", "Visible")) });
                Classes.Add(c);
            }
            foreach (KClass c in Classes) c.Base = FindClass(c.BaseName);
            foreach (XmlElement e in root.SelectNodes("client"))
                Clients.Add(new KClient { Number = I(e, "number"), Name = A(e, "name"), Comment = A(e, "comment"), Group = A(e, "group") });
            foreach (XmlElement e in root.SelectNodes("role"))
            {
                KRole r = new KRole { Name = A(e, "name"), Printname = A(e, "printname"), Description = A(e, "description") };
                foreach (XmlElement p in e.SelectNodes("privilege")) r.Privileges[A(p, "category") + "/" + A(p, "name")] = I(p, "level");
                Roles.Add(r);
            }
            foreach (XmlElement e in root.SelectNodes("user"))
                Users.Add(new KUser { Name = A(e, "name"), Password = A(e, "password"), Roles = Strs(A(e, "roles")), Clients = Ints(A(e, "clients")).ToList(), WriteClients = Ints(A(e, "writeclients", A(e, "clients"))).ToList(), Id = I(e, "entity") });
            foreach (XmlElement e in root.SelectNodes("loginlanguage"))
                LoginLanguages.Add(new[] { A(e, "name"), A(e, "language"), A(e, "region"), A(e, "languagecode"), A(e, "regioncode") });
            foreach (XmlElement e in root.SelectNodes("systemlanguage"))
                SystemLanguages.Add(new[] { A(e, "name"), A(e, "language"), A(e, "region"), A(e, "languagecode"), A(e, "regioncode") });
            XmlElement cu = (XmlElement)root.SelectSingleNode("culture");
            if (cu != null)
                Culture = new[] { A(cu, "decimal"), A(cu, "thousands"), A(cu, "language"), A(cu, "language3"), A(cu, "language2"), A(cu, "country"), A(cu, "country3"), A(cu, "country2") };
            foreach (XmlElement e in root.SelectNodes("color"))
                Colors.Add(new KColorRule { Class = A(e, "class"), Attribute = A(e, "attribute"), Operator = Enum(typeof(Op), A(e, "operator", "Equal")), Value = A(e, "value"), Text = Ints(A(e, "text", "0,0,0")), Back = Ints(A(e, "back", "255,255,255")) });
            foreach (XmlElement e in root.SelectNodes("function"))
                Functions.Add(new KFunction { Name = A(e, "name"), Class = A(e, "class"), Label = A(e, "label", A(e, "name")), HelpText = A(e, "helptext"), Kind = A(e, "kind"), Attribute = A(e, "attribute"), Value = A(e, "value"), Safe = I(e, "safe") != 0, Wait = I(e, "wait") });
            foreach (XmlElement e in root.SelectNodes("serverfilter"))
            {
                KServerFilter f = new KServerFilter { Name = A(e, "name"), Class = A(e, "class") };
                foreach (XmlElement p in e.SelectNodes("parameter"))
                    f.Parameters.Add(new KFilterParameter { Name = A(p, "name"), Prompt = A(p, "prompt"), HelpText = A(p, "helptext"), Group = A(p, "group"), Attribute = A(p, "attribute"), Default = A(p, "default", null), Operator = Enum(typeof(Op), A(p, "operator", "Equal")), Flags = I(p, "flags", 4) });
                ServerFilters.Add(f);
            }
            foreach (XmlElement e in root.SelectNodes("pslfilter"))
            {
                KPslFilter f = new KPslFilter { Name = A(e, "name"), Displayname = A(e, "displayname"), Class = A(e, "class"), Context = A(e, "context") };
                foreach (XmlElement p in e.SelectNodes("control"))
                {
                    KPslControl c = new KPslControl { Name = A(p, "name"), Attribute = A(p, "attribute"), Type = A(p, "type", "Edit"), HelpText = A(p, "helptext"), Parent = A(p, "parent"), ShowMode = I(p, "showmode", 3), Needed = I(p, "needed") != 0, Rect = Ints(A(p, "rect", "0,0,0,0")) };
                    foreach (XmlElement t in p.SelectNodes("text")) c.Texts.Add(t.InnerText);
                    f.Controls.Add(c);
                }
                PslFilters.Add(f);
            }
            foreach (XmlElement e in root.SelectNodes("entity"))
            {
                KRecord r = new KRecord { Class = FindClass(A(e, "class")), Id = I(e, "id"), Client = I(e, "client") };
                foreach (XmlElement v in e.SelectNodes("value"))
                    r.Values[A(v, "name")] = Parse(r.Class.Find(A(v, "name")), v.InnerText);
                SetId(r.Class, r.Values, r.Id);
                NextId = Math.Max(NextId, r.Id + 1);
                Store.Add(r);
            }
            Frontend = (XmlElement)root.SelectSingleNode("frontend");
        }

        public static object Parse(KAttribute a, string s)
        {
            if (a == null) return s;
            switch ((DataType)a.DataType)
            {
                case DataType.Integer: case DataType.EntityId: case DataType.Entity: return int.Parse(s, CultureInfo.InvariantCulture);
                case DataType.Float: return double.Parse(s, CultureInfo.InvariantCulture);
                case DataType.Date: case DataType.Time: return DateTime.Parse(s, CultureInfo.InvariantCulture);
                default: return s;
            }
        }

        static void SetId(KClass c, Dictionary<string, object> values, int nId)
        {
            KAttribute id = c.BySemantic(SEM_ID);
            if (id != null) values[id.Name] = nId;
            KAttribute cls = c.BySemantic(SEM_CLASSNAME);
            if (cls != null) values[cls.Name] = c.Name;
        }

        public static KClass FindClass(string sName) { return Classes.FirstOrDefault(c => string.Compare(c.Name, sName, true) == 0); }
        public static KUnit FindUnit(string sName) { return Units.FirstOrDefault(u => string.Compare(u.Name, sName, true) == 0); }
        public static KClient FindClient(int n) { return Clients.FirstOrDefault(c => c.Number == n); }

        #region Sessions
        public static KSession Logon(string sUser, string sPassword, string sNewPassword, int nTimeout, bool bMetadata, int nFlags)
        {
            lock (Lock)
            {
                KUser u = Users.FirstOrDefault(x => string.Compare(x.Name, sUser, true) == 0);
                if (u == null || u.Password != (sPassword ?? ""))
                    throw Error(ERR_LOGON, "Logon failed: unknown user or wrong password.");
                if (!string.IsNullOrEmpty(sNewPassword))
                    SetPassword(u, sNewPassword);
                KSession s = new KSession { Id = Guid.NewGuid().ToString("N"), User = u, TimeoutMinutes = nTimeout, MetadataMode = bMetadata, Flags = nFlags };
                s.ActiveClients.AddRange(u.Clients);
                s.WriteClient = u.WriteClients.FirstOrDefault();
                s.ActiveRole = u.Roles.FirstOrDefault();
                Sessions.Add(s.Id, s);
                return s;
            }
        }

        public static KSession Find(string sId)
        {
            lock (Lock)
            {
                KSession s;
                if (sId == null || !Sessions.TryGetValue(sId, out s))
                    throw Error(ERR_SESSION, "Session " + sId + " not found.");
                if (s.TimeoutMinutes > 0 && (DateTime.Now - s.LastAccess).TotalMinutes > s.TimeoutMinutes)
                {
                    Sessions.Remove(sId);
                    throw Error(ERR_SESSION, "Session " + sId + " has timed out.");
                }
                s.LastAccess = DateTime.Now;
                return s;
            }
        }

        public static void Release(KSession s) { lock (Lock) Sessions.Remove(s.Id); }

        public static void SetPassword(KUser u, string sNew)
        {
            if (sNew == null || sNew.Length < PasswordMinLength)
                throw Error(ERR_PASSWORD, "The new password must have at least " + PasswordMinLength + " characters.", 0, true);
            u.Password = sNew;
        }

        public static bool HasPrivilege(KSession s, string sCategory, string sName, int nLevel)
        {
            foreach (KRole r in Roles.Where(x => s.ActiveRole != null ? x.Name == s.ActiveRole : s.User.Roles.Contains(x.Name)))
                if (r.Privileges.TryGetValue(sCategory + "/" + sName, out int n) && n >= nLevel) return true;
            return false;
        }
        #endregion

        #region Entities
        public static int Add(KSession s, KRef r) { r.Handle = s.NextHandle++; s.Handles.Add(r.Handle, r); return r.Handle; }

        public static KEntity Entity(KSession s, int nHandle)
        {
            KEntity e = s.Get<KEntity>(nHandle);
            if (e == null) throw Error(ERR_UNKNOWN, "Entity handle " + nHandle + " not found.");
            return e;
        }

        public static KList List(KSession s, int nHandle)
        {
            KList l = s.Get<KList>(nHandle);
            if (l == null) throw Error(ERR_UNKNOWN, "Entitylist handle " + nHandle + " not found.");
            return l;
        }

        public static KEntity Create(KSession s, KClass c)
        {
            if (c == null || (c.Flags & 1) == 0) throw Error(ERR_UNKNOWN, "Class is unknown or not instanceable.");
            KEntity e = new KEntity { Class = c, Created = true, Editing = true, Client = s.WriteClient };
            lock (Lock) e.Id = NextId++;
            foreach (KAttribute a in c.Attributes.Where(x => x.Default != null)) e.Values[a.Name] = Parse(a, a.Default);
            SetId(c, e.Values, e.Id);
            Add(s, e);
            return e;
        }

        public static KEntity Clone(KSession s, KEntity src)
        {
            KEntity e = Create(s, src.Class);
            foreach (KAttribute a in src.Class.Attributes.Where(x => x.Semantic != SEM_ID && x.DataType != (int)DataType.EntityList))
                if (src.Values.ContainsKey(a.Name)) e.Values[a.Name] = src.Values[a.Name];
            return e;
        }

        /// <summary>Value of a (dotted) complex attribute; entity references come back as handles, entity lists as new list handles.</summary>
        public static object Get(KSession s, KEntity e, string sPath)
        {
            string[] parts = sPath.Split('|');
            string[] names = parts[0].Split('.');
            for (int i = 0; i < names.Length; i++)
            {
                KAttribute a = e.Class.Find(names[i]);
                if (a == null) throw Error(ERR_UNKNOWN, "Attribute " + names[i] + " not found in class " + e.Class.Name + ".");
                if (a.DataType == (int)DataType.EntityList)
                    return Add(s, BackList(s, e, a, parts));
                object v;
                e.Values.TryGetValue(a.Name, out v);
                if (a.DataType != (int)DataType.Entity) return i == names.Length - 1 ? v : null;
                KEntity r = v == null ? null : ById(s, (int)v);
                if (r == null) return null;
                if (i == names.Length - 1) return r.Handle;
                e = r;
            }
            return null;
        }

        static KList BackList(KSession s, KEntity owner, KAttribute a, string[] parts)
        {
            KClass c = FindClass(a.Foreign);
            List<string[]> sort = new List<string[]>();
            foreach (string p in parts.Skip(1))
            {
                if (p.StartsWith("sort=")) sort.AddRange(p.Substring(5).Split(',').Select(x => x.Trim().Split(' ')));
                if (p.StartsWith("class=")) c = FindClass(p.Substring(6));
            }
            KList l = new KList { Class = c };
            l.Select = () => Sort(s, Visible(s, c).Where(x => x.Values.TryGetValue(a.ForeignKey, out object v) && Equals(v, owner.Id)).ToList(), sort);
            l.Items = l.Select();
            return l;
        }

        public static KEntity ById(KSession s, int nId)
        {
            KEntity e = s.Handles.Values.OfType<KEntity>().FirstOrDefault(x => x.Id == nId && !x.Deleted);
            if (e != null) return e;
            KRecord r;
            lock (Lock) r = Store.FirstOrDefault(x => x.Id == nId);
            return r == null ? null : s.Open(r);
        }

        public static void Set(KSession s, KEntity e, string sName, object value)
        {
            if (e.Deleted) throw Error(ERR_UNKNOWN, "Entity is deleted.");
            KAttribute a = e.Class.Find(sName);
            if (a == null) throw Error(ERR_UNKNOWN, "Attribute " + sName + " not found in class " + e.Class.Name + ".");
            if ((a.Flags & (int)AttrFlag.ReadOnly) != 0 || a.Semantic == SEM_ID) throw Error(ERR_UNKNOWN, "Attribute " + a.Name + " is read-only.");
            if (a.DataType == (int)DataType.Entity && value != null)
                value = Entity(s, System.Convert.ToInt32(value)).Id;
            else if (value != null && a.DataType == (int)DataType.Integer) value = System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
            else if (value != null && a.DataType == (int)DataType.Float) value = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            else if (value != null && a.DataType == (int)DataType.String) value = System.Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is string && a.Length > 0 && ((string)value).Length > a.Length)
                throw Error(ERR_UNKNOWN, "Value of " + a.Name + " is longer than " + a.Length + " characters.");
            e.Values[a.Name] = value;
            e.Changed = true;
        }

        /// <summary>Checks that an entity may be stored: every needed attribute has a value.</summary>
        public static string CanStore(KEntity e, out string sAttribute)
        {
            sAttribute = "";
            foreach (KAttribute a in e.Class.Attributes.Where(x => (x.Flags & (int)AttrFlag.Needed) != 0))
            {
                object v;
                if (!e.Values.TryGetValue(a.Name, out v) || v == null || (v is string && ((string)v).Length == 0))
                {
                    sAttribute = a.Name;
                    return "The attribute " + a.Printname + " needs a value.";
                }
            }
            return "";
        }

        public static int References(KSession s, KEntity e)
        {
            int n = 0;
            foreach (KRecord r in Store)
                foreach (KAttribute a in r.Class.Attributes.Where(x => x.DataType == (int)DataType.Entity))
                    if (r.Id != e.Id && r.Values.TryGetValue(a.Name, out object v) && Equals(v, e.Id)) n++;
            return n;
        }

        /// <summary>Marks an entity deleted; a stored entity that others refer to needs the client's answer to a callback query first.</summary>
        public static void Delete(KSession s, KEntity e)
        {
            if (!e.Created && References(s, e) > 0)
            {
                KQuery q;
                if (!s.Queries.TryGetValue(1, out q) || q.Answer < 0)
                {
                    s.Queries[1] = new KQuery { TypeId = 1, Text = "The entity is referenced by other entities. Delete it anyway?" };
                    throw Error(ERR_QUERY, s.Queries[1].Text, 1);
                }
                s.Queries.Remove(1);
                if (q.Answer == 0) return;
            }
            e.Deleted = true;
        }

        public static void Synchronize(KSession s, KEntity e)
        {
            e.Values.Clear();
            e.Changed = e.Editing = false;
            if (e.Stored == null) return;
            e.Deleted = !Store.Contains(e.Stored);
            foreach (var kv in e.Stored.Values) e.Values[kv.Key] = kv.Value;
        }

        public static void Commit(KSession s)
        {
            lock (Lock)
            {
                foreach (KEntity e in s.Handles.Values.OfType<KEntity>().Where(x => (x.Created || x.Changed) && !x.Deleted))
                {
                    string msg = CanStore(e, out string sAttr);
                    if (msg.Length > 0) throw Error(ERR_STORE, msg);
                }
                foreach (KEntity e in s.Handles.Values.OfType<KEntity>().ToList())
                {
                    if (e.Deleted)
                    {
                        if (e.Stored != null) Store.Remove(e.Stored);
                        e.Stored = null;
                        e.Created = false;
                        continue;
                    }
                    if (!e.Created && !e.Changed) continue;
                    Stamp(e, e.Created ? SEM_CREATEDBY : 0, s.CommitUserId ?? s.User.Name);
                    Stamp(e, e.Created ? SEM_CREATEDAT : 0, DateTime.Now);
                    Stamp(e, SEM_MODIFIEDBY, s.CommitUserId ?? s.User.Name);
                    Stamp(e, SEM_MODIFIEDAT, DateTime.Now);
                    if (e.Stored == null) { e.Stored = new KRecord { Class = e.Class, Id = e.Id, Client = e.Client }; Store.Add(e.Stored); }
                    e.Stored.Values.Clear();
                    foreach (var kv in e.Values) e.Stored.Values[kv.Key] = kv.Value;
                    e.Created = e.Changed = e.Editing = false;
                }
            }
        }

        /// <summary>Who stored an entity and when: the attributes with the created/modified semantics get the commit's user and time.</summary>
        static void Stamp(KEntity e, int nSemantic, object value)
        {
            KAttribute a = e.Class.BySemantic(nSemantic);
            if (a != null) e.Values[a.Name] = value;
        }

        public static void Rollback(KSession s)
        {
            foreach (KEntity e in s.Handles.Values.OfType<KEntity>().ToList())
            {
                if (e.Created) { e.Created = false; e.Deleted = true; e.Values.Clear(); continue; }
                if (e.Changed || e.Deleted || e.Editing) { e.Deleted = false; Synchronize(s, e); }
            }
        }

        /// <summary>Per class: how many entities this session created, changed and deleted and has not committed.</summary>
        public static List<int[]> Changes(KSession s, out List<KClass> classes)
        {
            var groups = s.Handles.Values.OfType<KEntity>().Where(e => e.Uncommitted).GroupBy(e => e.Class).ToList();
            classes = groups.Select(g => g.Key).ToList();
            return groups.Select(g => new[] { g.Count(e => e.Created && !e.Deleted), g.Count(e => e.Changed && !e.Created && !e.Deleted), g.Count(e => e.Deleted && e.Stored != null) }).ToList();
        }
        #endregion

        #region Lists
        /// <summary>The entities of a class (and its derived classes) that the session sees: stored ones of the active clients plus its own new ones.</summary>
        public static IEnumerable<KEntity> Visible(KSession s, KClass c)
        {
            List<KRecord> recs;
            lock (Lock) recs = Store.Where(r => r.Class.IsA(c) && (r.Client == 0 || s.ActiveClients.Contains(r.Client))).ToList();
            List<KEntity> res = recs.Select(r => s.Open(r)).ToList();
            res.AddRange(s.Handles.Values.OfType<KEntity>().Where(e => e.Created && e.Class.IsA(c)));
            return res.Where(e => !e.Deleted);
        }

        public static object Value(KSession s, KEntity e, string sPath)
        {
            string[] names = sPath.Split('.');
            for (int i = 0; i < names.Length - 1; i++)
            {
                object r;
                if (!e.Values.TryGetValue(names[i], out r) || r == null) return null;
                e = ById(s, (int)r);
                if (e == null) return null;
            }
            object v;
            e.Values.TryGetValue(names[names.Length - 1], out v);
            return v;
        }

        public static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is string || b is string) return string.Compare(System.Convert.ToString(a, CultureInfo.InvariantCulture), System.Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.CurrentCultureIgnoreCase);
            if (a is DateTime || b is DateTime) return System.Convert.ToDateTime(a).CompareTo(System.Convert.ToDateTime(b));
            return System.Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(System.Convert.ToDouble(b, CultureInfo.InvariantCulture));
        }

        static bool Like(string s, string pattern)
        {
            string rx = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("%", ".*").Replace("\\?", ".").Replace("_", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(s ?? "", rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>One filter condition on one entity.</summary>
        public static bool Test(KSession s, KEntity e, string sPath, int nOp, object value, object value2)
        {
            object v = Value(s, e, sPath);
            string sv = System.Convert.ToString(v, CultureInfo.InvariantCulture) ?? "", sw = System.Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            switch ((Op)nOp)
            {
                case Op.IsNull: return v == null || (v is string && sv.Length == 0);
                case Op.Equal: return Compare(v, value) == 0;
                case Op.Greater: return v != null && Compare(v, value) > 0;
                case Op.GreaterEqual: return v != null && Compare(v, value) >= 0;
                case Op.Less: return v != null && Compare(v, value) < 0;
                case Op.LessEqual: return v != null && Compare(v, value) <= 0;
                case Op.Interval: return v != null && Compare(v, value) >= 0 && Compare(v, value2) <= 0;
                case Op.Like: return Like(sv, sw);
                case Op.BeginsWith: return sv.StartsWith(sw, StringComparison.CurrentCultureIgnoreCase);
                case Op.EndsWith: return sv.EndsWith(sw, StringComparison.CurrentCultureIgnoreCase);
                case Op.Contains: return sv.IndexOf(sw, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case Op.ContainedIn: return value is Array && ((Array)value).Cast<object>().Any(x => Compare(v, x) == 0);
                case Op.EntityReference: return v != null && Equals(v, Entity(s, System.Convert.ToInt32(value)).Id);
                default: throw Error(ERR_UNKNOWN, "Filter operator " + (Op)nOp + " is not supported.");
            }
        }

        public static List<KEntity> Sort(KSession s, List<KEntity> items, List<string[]> sortings)
        {
            if (sortings.Count == 0) return items;
            IOrderedEnumerable<KEntity> o = null;
            foreach (string[] srt in sortings)
            {
                string sPath = srt[0];
                bool bDesc = srt.Length > 1 && string.Compare(srt[srt.Length - 1], "DESC", true) == 0;
                Comparer<object> cmp = Comparer<object>.Create(Compare);
                if (o == null) o = bDesc ? items.OrderByDescending(e => Value(s, e, sPath), cmp) : items.OrderBy(e => Value(s, e, sPath), cmp);
                else o = bDesc ? o.ThenByDescending(e => Value(s, e, sPath), cmp) : o.ThenBy(e => Value(s, e, sPath), cmp);
            }
            return o.ToList();
        }
        #endregion

        #region Functions
        /// <summary>Runs a kernel function: "set" assigns a value to an attribute of the context entity, "count" counts the
        /// entities of a class, "wait" runs for the given milliseconds until it is aborted.</summary>
        public static object Run(KSession s, string sName, KEntity context, object[] args)
        {
            KFunction f = Functions.FirstOrDefault(x => string.Compare(x.Name, sName, true) == 0);
            if (f == null) throw Error(ERR_UNKNOWN, "Function " + sName + " not found.");
            Interlocked.Increment(ref ExecutionCounter);
            if (MaxExecutions > 0 && ExecutionCounter > MaxExecutions)
                throw Error(ERR_UNKNOWN, "The number of function calls is exhausted.");
            Interlocked.Increment(ref ParallelExecutions);
            s.Function = f.Name;
            s.Aborted = false;
            try
            {
                switch (f.Kind)
                {
                    case "set":
                        if (context == null) throw Error(ERR_UNKNOWN, "Function " + f.Name + " needs an entity.");
                        Set(s, context, f.Attribute, args != null && args.Length > 0 ? args[0] : Parse(context.Class.Find(f.Attribute), f.Value));
                        return null;
                    case "count":
                        return Visible(s, FindClass(f.Class)).Count();
                    case "wait":
                        for (DateTime end = DateTime.Now.AddMilliseconds(f.Wait); DateTime.Now < end; Thread.Sleep(10))
                            if (s.Aborted) throw Error(ERR_ABORTED, "Function " + f.Name + " was aborted.");
                        return f.Wait;
                    default:
                        throw Error(ERR_UNKNOWN, "Function " + f.Name + " has no kind.");
                }
            }
            finally { s.Function = null; Interlocked.Decrement(ref ParallelExecutions); }
        }
        #endregion

        public enum DataType { Unknown = 0, Integer = 1, Float = 2, String = 3, Time = 4, Date = 6, EntityId = 7, Entity = 8, EntityList = 9, Blob = 10, Clob = 11, Void = -1 }
        public enum Semantic { Unknown = 0, Void = 1, String = 2, Integer = 3, Float = 4, DateTime = 5, Date = 7, Entity = 14, EntityList = 15, Unit = 16, Id = 18, Classname = 21, CreatedByUser = 22, CreatedAtTime = 23, LastModifiedByUser = 24, LastModifiedAtTime = 25, DisplayName = 36, Boolean = 38, DisplayColor = 43 }
        [Flags] public enum AttrFlag { ReadOnly = 1, Visible = 2, Needed = 4, Virtual = 8, Temporary = 16, Sortable = 32, Filterable = 64, NullAllowed = 0x80, HasReadPrivilege = 0x100, HasWritePrivilege = 0x200 }
        public enum Op { IsNull = 0, Equal = 1, Greater = 2, GreaterEqual = 3, Less = 4, LessEqual = 5, Interval = 6, Like = 7, EntityReference = 8, BeginsWith = 11, EndsWith = 12, Contains = 13, ContainedIn = 14 }
    }
}
