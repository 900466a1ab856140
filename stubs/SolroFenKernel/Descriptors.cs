/*
 * Stand-in for the native metadata objects of the object-model kernel (main.model.dll): entity,
 * attribute, complex attribute and unit descriptors, one native object per kernel class, attribute,
 * path and unit, living as long as the kernel, with the calls 017 and 022 make on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolroFen.Kernel;

public unsafe struct CSolroFen_EntityDescriptor
{
    internal int m_nClass;
    internal KClass K { get { return Kernel.Classes[m_nClass]; } }
    internal static CSolroFen_EntityDescriptor* Of(KClass c)
    {
        if (c == null) return null;
        lock (Kernel.Lock)
            if (c.Native == IntPtr.Zero) { CSolroFen_EntityDescriptor* p = NHeap.Keep<CSolroFen_EntityDescriptor>(); p->m_nClass = Kernel.Classes.IndexOf(c); c.Native = (IntPtr)p; }
        return (CSolroFen_EntityDescriptor*)c.Native;
    }

    public static CSolroFen_EntityDescriptor* Find(string sClassname) { return Of(Kernel.FindClass(sClassname)); }
    public static int GetCount() { return Kernel.Classes.Count; }
    public static CSolroFen_EntityDescriptor* GetAt(int i) { return Of(Kernel.Classes[i]); }

    public char* getName() { return NHeap.Chars(NHeap.Str(K.Name).m_nId); }
    public char* getPrintName() { return NHeap.Chars(NHeap.Str(K.Printname).m_nId); }
    public int isInstanceable() { return (K.Flags & 1) != 0 ? 1 : 0; }
    public int IsA(CSolroFen_EntityDescriptor* p) { return p != null && K.IsA(p->K) ? 1 : 0; }
    public int getAttributeCount() { return K.Attributes.Count(); }
    public CSolroFen_AttributeDescriptor* getAttributeDesc(int i) { return CSolroFen_AttributeDescriptor.Of(K.Attributes.ElementAt(i)); }
    public CSolroFen_AttributeDescriptor* getIdAttributeDesc() { return CSolroFen_AttributeDescriptor.Of(K.BySemantic(Kernel.SEM_ID)); }
    public CSolroFen_AttributeDescriptor* getClassAttributeDesc() { return CSolroFen_AttributeDescriptor.Of(K.BySemantic(Kernel.SEM_CLASSNAME)); }
    public int getDerivedCount() { KClass c = K; return Kernel.Classes.Count(x => x.Base == c); }
    public CSolroFen_EntityDescriptor* getDerivedDesc(int i) { KClass c = K; return Of(Kernel.Classes.Where(x => x.Base == c).ElementAt(i)); }
    public CSolroFen_ComplexAttributeDescriptor* getComplexAttributeDesc(string sPath) { return CSolroFen_ComplexAttributeDescriptor.Of(K, sPath); }

    /// <summary>The complex attribute one step further: the given path extended by an attribute of the class it ends in.</summary>
    public CSolroFen_ComplexAttributeDescriptor* getComplexAttributeDesc(CSolroFen_ComplexAttributeDescriptor* pPath, CSolroFen_AttributeDescriptor* pAttribute)
    {
        KAttribute a = pAttribute->K;
        if (pPath == null) return CSolroFen_ComplexAttributeDescriptor.Of(K, a.Name);
        if (string.IsNullOrEmpty(pPath->Last.Foreign)) return pPath;
        return CSolroFen_ComplexAttributeDescriptor.Of(pPath->Root, pPath->Name + "." + a.Name);
    }
}

public unsafe struct CSolroFen_AttributeDescriptor
{
    internal int m_nClass, m_nAttribute;
    internal KAttribute K { get { return Kernel.Classes[m_nClass].Own[m_nAttribute]; } }
    internal static CSolroFen_AttributeDescriptor* Of(KAttribute a)
    {
        if (a == null) return null;
        lock (Kernel.Lock)
            if (a.Native == IntPtr.Zero) { CSolroFen_AttributeDescriptor* p = NHeap.Keep<CSolroFen_AttributeDescriptor>(); p->m_nClass = Kernel.Classes.IndexOf(a.Owner); p->m_nAttribute = a.Owner.Own.IndexOf(a); a.Native = (IntPtr)p; }
        return (CSolroFen_AttributeDescriptor*)a.Native;
    }

    public uint getSemantic() { return (uint)K.Semantic; }
    public CSolroFen_EntityDescriptor* getEntityNumber() { return CSolroFen_EntityDescriptor.Of(K.Owner); }
    public CSolroFen_EntityDescriptor* getForeignEntityNumber() { return CSolroFen_EntityDescriptor.Of(Kernel.FindClass(K.Foreign)); }
    public char* getName() { return NHeap.Chars(NHeap.Str(K.Name).m_nId); }
    public char* getPrintName() { return NHeap.Chars(NHeap.Str(K.Printname).m_nId); }
    public char* getHelpText() { return NHeap.Chars(NHeap.Str(K.HelpText).m_nId); }
    public ushort getPrecision() { return (ushort)K.Precision; }
    public uint getLength() { return (uint)Math.Max(K.Length, 0); }
    public int isNeeded() { return (K.Flags & (int)Kernel.AttrFlag.Needed) != 0 ? 1 : 0; }
    public int isDeleted() { return 0; }
    public CSolroFen_UnitBase* getUnit() { return CSolroFen_UnitBase.Of(Kernel.FindUnit(K.Unit)); }
}

public unsafe struct CSolroFen_ComplexAttributeDescriptor
{
    internal int m_nPath;
    static readonly List<Tuple<KClass, string, List<KAttribute>>> s_Paths = new List<Tuple<KClass, string, List<KAttribute>>>();
    static readonly List<IntPtr> s_Natives = new List<IntPtr>();
    internal KClass Root { get { lock (s_Paths) return s_Paths[m_nPath].Item1; } }
    internal string Name { get { lock (s_Paths) return s_Paths[m_nPath].Item2; } }
    internal List<KAttribute> Path { get { lock (s_Paths) return s_Paths[m_nPath].Item3; } }
    internal KAttribute Last { get { return Path[Path.Count - 1]; } }

    internal static CSolroFen_ComplexAttributeDescriptor* Of(KClass c, string sPath)
    {
        List<KAttribute> path = CSolroFen_Session.Path(c, sPath);
        if (path == null) return null;
        lock (s_Paths)
        {
            int i = s_Paths.FindIndex(x => x.Item1 == c && string.Compare(x.Item2, sPath, true) == 0);
            if (i < 0)
            {
                CSolroFen_ComplexAttributeDescriptor* p = NHeap.Keep<CSolroFen_ComplexAttributeDescriptor>();
                p->m_nPath = i = s_Paths.Count;
                s_Paths.Add(Tuple.Create(c, string.Join(".", path.Select(a => a.Name)), path));
                s_Natives.Add((IntPtr)p);
            }
            return (CSolroFen_ComplexAttributeDescriptor*)s_Natives[i];
        }
    }

    public char* getName() { return NHeap.Chars(NHeap.Str(Name).m_nId); }
}

public unsafe struct CSolroFen_UnitBase
{
    public NativeStrings.NativeChar csName, csPrintname, csLabel, csBaseUnitName;
    internal static CSolroFen_UnitBase* Of(KUnit u)
    {
        if (u == null) return null;
        lock (Kernel.Lock)
            if (u.Native == IntPtr.Zero)
            {
                CSolroFen_UnitBase* p = NHeap.Keep<CSolroFen_UnitBase>();
                p->csName = NHeap.Str(u.Name); p->csPrintname = NHeap.Str(u.Printname); p->csLabel = NHeap.Str(u.Label); p->csBaseUnitName = NHeap.Str(u.BaseUnit);
                u.Native = (IntPtr)p;
            }
        return (CSolroFen_UnitBase*)u.Native;
    }

    /// <summary>Loads every unit of the kernel as a native unit; ClearAll forgets none, as units live as long as the kernel.</summary>
    public static void LoadAll() { foreach (KUnit u in Kernel.Units) Of(u); }
    public static void ClearAll() { }
    public static int GetCount() { return Kernel.Units.Count; }
    public static CSolroFen_UnitBase* GetAt(int i) { return Of(Kernel.Units[i]); }
    public static CSolroFen_UnitBase* Find(string sName) { return Of(Kernel.FindUnit(sName)); }
}

public static unsafe partial class NativeMethods
{
    public static char* GetStringBuffer(NativeStrings.NativeChar2* p) { return NHeap.Chars(p->m_nId); }
    public static char* SimpleString_GetString(CSimpleString* p) { return NHeap.Chars(p->m_csValue.m_nId); }

    public static CSolroFen_EntityDescriptor* ComplexAttributeDescriptor_GetEntityDesc(CSolroFen_ComplexAttributeDescriptor* p) { return CSolroFen_EntityDescriptor.Of(p->Root); }
    public static int ComplexAttributeDescriptor_IsSimpleAttribute(CSolroFen_ComplexAttributeDescriptor* p) { return p->Path.Count == 1 ? 1 : 0; }
    public static CSolroFen_AttributeDescriptor* ComplexAttributeDescriptor_GetSelAttributeDesc(CSolroFen_ComplexAttributeDescriptor* p) { return CSolroFen_AttributeDescriptor.Of(p->Last); }

    public static void SolroFen_VariantList_DeleteAll(CSolroFen_VariantList* p) { CSolroFen_VariantList.DeleteAll(p); }
    public static int SolroFen_VariantList_Find(CSolroFen_VariantList* p, CSolroFen_Variant* v) { return CSolroFen_VariantList.Find(p, v); }
    public static void SolroFen_VariantList_Add(CSolroFen_VariantList* p, CSolroFen_Variant* v) { CSolroFen_VariantList.Add(p, v); }
    public static int SolroFen_VariantList_Size(CSolroFen_VariantList* p) { return CSolroFen_VariantList.Size(p); }
    public static int SolroFen_VariantList_IsEmpty(CSolroFen_VariantList* p) { return CSolroFen_VariantList.IsEmpty(p); }
    public static ListHeader* SolroFen_VariantList_Get_List(CSolroFen_VariantList* p) { return CSolroFen_VariantList.GetList(p); }
}
