/*
 * Stand-in for the native types and calls of the object-model kernel (main.model.dll) that 017 and 022
 * make. Native records keep the 32-bit layout the managed wrappers read: a string is a 4-byte slot
 * (here the id of an interned, zero-terminated UTF-16 buffer), values are 24-byte variants (here a slot
 * in a value table). Descriptors live as long as the kernel; result records are handed out in blocks
 * that the caller frees with CSolroFen_Records.Free. All work is done by the kernel in Kernel.cs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using SolroFen.Kernel;

namespace NativeStrings
{
    public struct NativeChar
    {
        internal int m_nId;
        public static unsafe char* GetString(NativeChar* p) { return NHeap.Chars(p->m_nId); }
    }

    public struct NativeChar2
    {
        internal int m_nId;
        public static unsafe char* GetString(NativeChar2* p) { return NHeap.Chars(p->m_nId); }
    }
}

namespace SolroFen.Kernel
{
    using NativeStrings;

    internal static unsafe class NHeap
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly List<IntPtr> s_Buffers = new List<IntPtr> { IntPtr.Zero };
        static readonly Dictionary<int, object> s_Values = new Dictionary<int, object>();
        static readonly Dictionary<int, List<IntPtr>> s_Arenas = new Dictionary<int, List<IntPtr>>();
        static readonly Dictionary<int, List<int>> s_ArenaValues = new Dictionary<int, List<int>>();
        static int s_nNextValue = 1, s_nNextArena = 1;
        [ThreadStatic] static int t_nArena;

        public static NativeChar Str(string s)
        {
            lock (s_Ids)
            {
                int n;
                if (string.IsNullOrEmpty(s)) return new NativeChar();
                if (!s_Ids.TryGetValue(s, out n))
                {
                    n = s_Buffers.Count;
                    s_Buffers.Add(Marshal.StringToHGlobalUni(s));
                    s_Ids.Add(s, n);
                }
                return new NativeChar { m_nId = n };
            }
        }

        public static char* Chars(int nId) { lock (s_Ids) return (char*)s_Buffers[nId]; }
        public static string Managed(NativeChar c) { return c.m_nId == 0 ? "" : new string(Chars(c.m_nId)); }

        public static void* Alloc(int nSize)
        {
            IntPtr p = Marshal.AllocHGlobal(Math.Max(nSize, 1));
            for (int i = 0; i < nSize; i++) ((byte*)p)[i] = 0;
            if (t_nArena != 0) lock (s_Arenas) s_Arenas[t_nArena].Add(p);
            return (void*)p;
        }

        public static T* New<T>() where T : unmanaged { return (T*)Alloc(sizeof(T)); }

        /// <summary>Memory that lives as long as the kernel (descriptors, sessions), never part of a result block.</summary>
        public static T* Keep<T>() where T : unmanaged
        {
            int nOuter = t_nArena;
            t_nArena = 0;
            try { return New<T>(); } finally { t_nArena = nOuter; }
        }

        public static int NewValue(object o)
        {
            lock (s_Values)
            {
                int n = s_nNextValue++;
                s_Values[n] = o;
                if (t_nArena != 0) s_ArenaValues[t_nArena].Add(n);
                return n;
            }
        }

        public static object Value(int n) { lock (s_Values) { object o; s_Values.TryGetValue(n, out o); return o; } }
        public static void SetValue(int n, object o) { lock (s_Values) s_Values[n] = o; }
        public static void FreeValue(int n) { lock (s_Values) s_Values.Remove(n); }

        /// <summary>Builds a block of records, one per item; everything allocated meanwhile belongs to the block.</summary>
        public static CSolroFen_Records* Records<T, X>(IEnumerable<X> items, Fill<T, X> fill) where T : unmanaged
        {
            int nOuter = t_nArena;
            lock (s_Arenas) { t_nArena = s_nNextArena++; s_Arenas[t_nArena] = new List<IntPtr>(); s_ArenaValues[t_nArena] = new List<int>(); }
            try
            {
                List<X> list = items.ToList();
                CSolroFen_Records* r = New<CSolroFen_Records>();
                r->Count = list.Count;
                r->Size = sizeof(T);
                r->Arena = t_nArena;
                r->Data = (byte*)Alloc(sizeof(T) * list.Count);
                for (int i = 0; i < list.Count; i++) fill((T*)(r->Data + i * sizeof(T)), list[i]);
                return r;
            }
            finally { t_nArena = nOuter; }
        }

        public static void FreeArena(int nArena)
        {
            lock (s_Arenas)
            {
                foreach (IntPtr p in s_Arenas[nArena]) Marshal.FreeHGlobal(p);
                foreach (int n in s_ArenaValues[nArena]) FreeValue(n);
                s_Arenas.Remove(nArena);
                s_ArenaValues.Remove(nArena);
            }
        }

        /// <summary>Nested records inside a block: an array of T for the items.</summary>
        public static T* Array<T, X>(IList<X> items, Fill<T, X> fill) where T : unmanaged
        {
            T* p = (T*)Alloc(sizeof(T) * items.Count);
            for (int i = 0; i < items.Count; i++) fill(p + i, items[i]);
            return p;
        }
    }

    public unsafe delegate void Fill<T, X>(T* p, X item) where T : unmanaged;
}

/// <summary>A block of result records; the caller frees it.</summary>
public unsafe struct CSolroFen_Records
{
    public int Count, Size, Arena;
    public byte* Data;
    public byte* Item(int i) { return Data + i * Size; }
    public static void Free(CSolroFen_Records* p) { if (p != null) { int n = p->Arena; NHeap.FreeArena(n); } }
}

public struct CRect { public int left, top, right, bottom; }
public struct CSimpleString { internal NativeStrings.NativeChar m_csValue; }

public enum SolroFen_DataType { Unknown = 0, Int32 = 1, Float80 = 2, String = 3, Time = 4, Date = 6, EntityId = 7, Entity = 8, EntityList = 9, Blob = 10, Clob = 11, IntArray = 12, FloatArray = 13, StringArray = 14, TimeArray = 15, DateArray = 16, EntityIdArray = 17, Void = -1 }

namespace SolroFen.Internal.Native
{
    using NativeStrings;

    public struct UserRole { public NativeChar csName, csPrintname, csDescription; }
    public struct PslFilter { public NativeChar csDisplayName, csFilterName, csClassName; }
    public struct Country { public NativeChar csName, csThreeLetterISOCode, csTwoLetterISOCode; }
    public struct Language { public NativeChar csName, csThreeLetterISOCode, csTwoLetterISOCode; }
    public struct Culture { public NativeChar csDecimalPoint, csThousandsSep; public Language language; public Country country; }
    public struct Client { public NativeChar csName, csComment; public int nNumber; }
    public unsafe struct ClientGroup { public NativeChar csName, csPrintname; public int nClients, nClientGroups; public Client* pClients; public ClientGroup* pClientGroups; }
    public struct DisplayColor { public int nR, nG, nB, bActive; }
    public struct AttributeDisplayColor { public NativeChar csAttributeName; public DisplayColor clrText, clrBack; }
    public unsafe struct EntityDisplayColor { public int nEntityHandle; public DisplayColor clrText, clrBack; public int nAttributes; public AttributeDisplayColor* pAttributes; }

    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public struct Attribute
    {
        [FieldOffset(0)] public NativeChar csName;
        [FieldOffset(4)] public CSolroFen_Variant value;
        [FieldOffset(28)] public int nFlags;
        [FieldOffset(32)] public int bNoPrivilege;
    }

    public unsafe struct Entity { public NativeChar csClassname; public int nHandle, nFlags, bNoPrivilege, nAttributes; public Attribute* pAttributes; }
    public struct EntityDescriptor { public NativeChar m_csClassname, m_csPrintname, m_csPluralPrintname; public int m_nFlags; }

    public struct AttributeDescriptor
    {
        public NativeChar csName, csPrintname, csUnitname, csColumnname, csHelpText, csFkForeignEntityName, csFkForeignKeyAttributeName, csFkForeignKeyClassName, csFkBaseTypeClassName;
        public int nLength, nPrecision, nDataType, nDataSemantic, nFlags, bCanSelectDefaultValuesOnly;
    }

    public unsafe struct ComplexAttributeDescriptor { public int nAttributes; public AttributeDescriptor* pAttributes; }

    public struct FilterParameterDescriptor
    {
        public NativeChar csName, csHelptext, csPrompt, csDescription, csGroup;
        public int eDefaultValueType, nFlags;
        public NativeChar sSemantic;
        public AttributeDescriptor attrDescr;
        public CSolroFen_Variant defaultValue;
    }

    /// <summary>A filter handed to the kernel; its conditions are added with CSolroFen_Session.Filter_AddCondition.</summary>
    public struct Filter { public int nType, nActualEntityHandle, nConditions; public NativeChar csClassname, csServerFile; }

    public struct PslControlDescriptor { public CRect rcControl, rcLabel, rcGroupBox, rcButton; public NativeChar csLabel, csGroupBox, csButton, csName, csType, csHelpText, csParentName; public int bNeeded, eShowMode; }
    public unsafe struct PslControl { public NativeChar csName, csValue; public int bEnabled, nComboTexts; public NativeChar* pComboTexts; }
    public struct ChangedEntitiesInfo { public NativeChar csClassname, csPrintname, csPluralPrintname; public int nCreated, nChanged, nDeleted; }
    public struct SessionTask { public int nCustomTaskId; public NativeChar csFunctionname, csUsername, csSessionId; public double dStarttime; }
}

public struct CSolroFen_LoginLanguage { public NativeStrings.NativeChar csName, csLanguageName, csRegionName, csLanguageCode, csRegionCode; }

/// <summary>A kernel value: a slot in the value table with its data type and null flag.</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public unsafe struct CSolroFen_Variant
{
    internal int m_nSlot, m_nType, m_bNull;

    static object V(CSolroFen_Variant* p) { return p == null || p->m_bNull != 0 ? null : NHeap.Value(p->m_nSlot); }
    static int T(CSolroFen_Variant* p) { return p == null ? 0 : p->m_nType; }
    static int Cmp(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Kernel.Compare(V(a), V(b)); }

    public static CSolroFen_Variant* New() { CSolroFen_Variant* p = (CSolroFen_Variant*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(CSolroFen_Variant)); p->m_nSlot = NHeap.NewValue(null); p->m_nType = 0; p->m_bNull = 1; return p; }
    public static void Delete(CSolroFen_Variant* p) { NHeap.FreeValue(p->m_nSlot); System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)p); }

    /// <summary>Stores a value of the given data type (null keeps the type and sets the null flag).</summary>
    public static void Set(CSolroFen_Variant* p, SolroFen_DataType eType, object o)
    {
        if (p->m_nSlot == 0) p->m_nSlot = NHeap.NewValue(o); else NHeap.SetValue(p->m_nSlot, o);
        p->m_nType = (int)eType;
        p->m_bNull = o == null ? 1 : 0;
    }

    public static void op_Assign(CSolroFen_Variant* p, int n) { Set(p, SolroFen_DataType.Int32, n); }
    public static void op_Assign(CSolroFen_Variant* p, double d) { Set(p, SolroFen_DataType.Float80, d); }
    public static void op_Assign(CSolroFen_Variant* p, char* s) { Set(p, SolroFen_DataType.String, new string(s)); }
    public static void op_Assign(CSolroFen_Variant* p, CSolroFen_Variant* v)
    {
        object o = V(v);
        Set(p, (SolroFen_DataType)T(v), o is Array ? ((Array)o).Clone() : o);
        p->m_bNull = v->m_bNull;
    }
    public static void SetDateValue(CSolroFen_Variant* p, double dOleDate, int bTime) { Set(p, bTime != 0 ? SolroFen_DataType.Time : SolroFen_DataType.Date, DateTime.FromOADate(dOleDate)); }
    public static void SetHandleValue(CSolroFen_Variant* p, SolroFen_DataType eType, int nHandle) { Set(p, eType, nHandle); }
    public static void SetBlobValue(CSolroFen_Variant* p, byte* pData, int nSize) { byte[] b = new byte[nSize]; Marshal.Copy((IntPtr)pData, b, 0, nSize); Set(p, SolroFen_DataType.Blob, b); }

    public static int GetIntValue(CSolroFen_Variant* p) { return System.Convert.ToInt32(V(p) ?? 0, CultureInfo.InvariantCulture); }
    public static double GetFloatValue(CSolroFen_Variant* p) { return System.Convert.ToDouble(V(p) ?? 0.0, CultureInfo.InvariantCulture); }
    public static char* GetStringValue(CSolroFen_Variant* p) { return NHeap.Chars(NHeap.Str(System.Convert.ToString(V(p), CultureInfo.InvariantCulture)).m_nId); }
    public static double GetDateValue(CSolroFen_Variant* p) { return ((DateTime)V(p)).ToOADate(); }
    public static int GetBlobSize(CSolroFen_Variant* p) { return ((byte[])V(p)).Length; }
    public static void GetBlobValue(CSolroFen_Variant* p, byte* pData) { byte[] b = (byte[])V(p); Marshal.Copy(b, 0, (IntPtr)pData, b.Length); }

    public static int GetPitDataType(CSolroFen_Variant* p) { return T(p); }
    public static void SetNullType(CSolroFen_Variant* p, SolroFen_DataType eType) { Set(p, eType, null); }
    public static void SetNull(CSolroFen_Variant* p, int bNull) { if (bNull != 0) Set(p, (SolroFen_DataType)T(p), null); }
    public static void Round(CSolroFen_Variant* p, int nDigits) { if (IsFloat(p) != 0 && p->m_bNull == 0) Set(p, SolroFen_DataType.Float80, Math.Round(GetFloatValue(p), nDigits)); }
    public static void TestForNullValue(CSolroFen_Variant* p, CSolroFen_Variant* pNull) { if (p->m_bNull == 0 && Cmp(p, pNull) == 0) SetNull(p, 1); }

    public static int GetIsNull(CSolroFen_Variant* p) { return p->m_bNull != 0 ? 1 : 0; }
    public static int IsEmpty(CSolroFen_Variant* p) { return T(p) == 0 ? 1 : 0; }
    public static int IsUnknown(CSolroFen_Variant* p) { return T(p) == 0 ? 1 : 0; }
    static int Is(CSolroFen_Variant* p, params SolroFen_DataType[] types) { return types.Contains((SolroFen_DataType)T(p)) ? 1 : 0; }
    public static int IsInt(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Int32); }
    public static int IsFloat(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Float80); }
    public static int IsNumber(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Int32, SolroFen_DataType.Float80); }
    public static int IsString(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.String); }
    public static int IsDate(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Date); }
    public static int IsTime(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Time); }
    public static int IsEntityId(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.EntityId); }
    public static int IsEntity(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Entity); }
    public static int IsEntityList(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.EntityList); }
    public static int IsBlob(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Blob); }
    public static int IsClob(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.Clob); }
    public static int IsIntArray(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.IntArray); }
    public static int IsFloatArray(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.FloatArray); }
    public static int IsStringArray(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.StringArray); }
    public static int IsTimeArray(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.TimeArray); }
    public static int IsDateArray(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.DateArray); }
    public static int IsEntityIdArray(CSolroFen_Variant* p) { return Is(p, SolroFen_DataType.EntityIdArray); }
    public static int IsArray(CSolroFen_Variant* p) { return T(p) >= 12 && T(p) <= 17 ? 1 : 0; }
    public static int IsListContainer(CSolroFen_Variant* p) { return IsArray(p) | IsEntityList(p); }

    public static bool op_Equality(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) == 0; }
    public static bool op_Inequality(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) != 0; }
    public static bool op_LessThan(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) < 0; }
    public static bool op_LessThanOrEqual(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) <= 0; }
    public static bool op_GreaterThan(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) > 0; }
    public static bool op_GreaterThanOrEqual(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) >= 0; }
    public static int Equal(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) == 0 ? 1 : 0; }
    public static int NotEqual(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) != 0 ? 1 : 0; }
    public static int Less(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) < 0 ? 1 : 0; }
    public static int LessEqual(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) <= 0 ? 1 : 0; }
    public static int Greater(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) > 0 ? 1 : 0; }
    public static int GreaterEqual(CSolroFen_Variant* a, CSolroFen_Variant* b) { return Cmp(a, b) >= 0 ? 1 : 0; }

    /// <summary>Arrays hold their elements as variants of the element type.</summary>
    static SolroFen_DataType Element(CSolroFen_Variant* p)
    {
        switch ((SolroFen_DataType)T(p))
        {
            case SolroFen_DataType.IntArray: return SolroFen_DataType.Int32;
            case SolroFen_DataType.FloatArray: return SolroFen_DataType.Float80;
            case SolroFen_DataType.StringArray: return SolroFen_DataType.String;
            case SolroFen_DataType.TimeArray: return SolroFen_DataType.Time;
            case SolroFen_DataType.DateArray: return SolroFen_DataType.Date;
            default: return SolroFen_DataType.EntityId;
        }
    }

    public static int GetArraySize(CSolroFen_Variant* p) { object[] a = V(p) as object[]; return a == null ? 0 : a.Length; }
    public static void ResizeArray(CSolroFen_Variant* p, int nSize) { object[] a = (V(p) as object[]) ?? new object[0]; System.Array.Resize(ref a, nSize); Set(p, (SolroFen_DataType)T(p), a); }
    public static void SetArrayValue(CSolroFen_Variant* p, int i, CSolroFen_Variant* v) { ((object[])V(p))[i] = V(v); }
    public static void GetArrayValue(CSolroFen_Variant* p, int i, CSolroFen_Variant* v) { Set(v, Element(p), ((object[])V(p))[i]); }
}

public unsafe struct CSolroFen_VariantList
{
    internal int m_nSlot;
    static List<IntPtr> L(CSolroFen_VariantList* p) { return (List<IntPtr>)NHeap.Value(p->m_nSlot); }
    public static CSolroFen_VariantList* New() { CSolroFen_VariantList* p = NHeap.Keep<CSolroFen_VariantList>(); p->m_nSlot = NHeap.NewValue(new List<IntPtr>()); return p; }
    public static void DeleteAll(CSolroFen_VariantList* p) { L(p).Clear(); }
    public static int Find(CSolroFen_VariantList* p, CSolroFen_Variant* v) { return L(p).FindIndex(x => CSolroFen_Variant.Equal((CSolroFen_Variant*)x, v) != 0); }
    public static void Add(CSolroFen_VariantList* p, CSolroFen_Variant* v) { L(p).Add((IntPtr)v); }
    public static int Size(CSolroFen_VariantList* p) { return L(p).Count; }
    public static int IsEmpty(CSolroFen_VariantList* p) { return L(p).Count == 0 ? 1 : 0; }
    internal static object[] Values(CSolroFen_VariantList* p) { return L(p).Select(v => ((CSolroFen_Variant*)v)->m_bNull != 0 ? null : NHeap.Value(((CSolroFen_Variant*)v)->m_nSlot)).ToArray(); }

    /// <summary>The list as a linked node chain: head at offset 4, count at 12; a node holds next at 0 and the value at 8.</summary>
    public static ListHeader* GetList(CSolroFen_VariantList* p)
    {
        List<IntPtr> l = L(p);
        byte* head = (byte*)NHeap.Alloc(16);
        byte* prev = null;
        foreach (IntPtr v in l)
        {
            byte* node = (byte*)NHeap.Alloc(16);
            *(IntPtr*)(node + 8) = v;
            if (prev == null) *(IntPtr*)(head + 4) = (IntPtr)node; else *(IntPtr*)prev = (IntPtr)node;
            prev = node;
        }
        *(int*)(head + 12) = l.Count;
        return (ListHeader*)head;
    }
}

public struct ListHeader { }
public class NativeList { public struct CNode { } }

public class CSolroFenSession_Command_RefObject
{
    public enum FuncType { eAddRef = 0, eRelease = 1, eGetRefCount = 2 }
    public enum RefType { ET_Entity = 0, ET_EntityList = 1 }
}

public static unsafe class NativeModule
{
    public static unsafe char* GetString(NativeStrings.NativeChar2* p) { return NHeap.Chars(p->m_nId); }
    public static int GetWindowsAuthenticationMode() { return Kernel.WindowsAuthentication; }
    public static int GetDomainAuthenticationMode() { return Kernel.DomainAuthentication; }
}

public static class FM
{
    public static class SyvoVio
    {
        public static unsafe char* m_ptrToWChar(NativeStrings.NativeChar2* p) { return NHeap.Chars(p->m_nId); }
    }
}

public static unsafe class CSolroFen
{
    public static void ResetExecutionCounter() { Kernel.ExecutionCounter = 0; }
    public static string GetKernelVersion() { return Kernel.KernelVersion; }
    public static int GetDatabaseVersion() { return Kernel.DatabaseVersion; }
    public static string GetFileRoot() { return Kernel.FileRoot; }
    /// <summary>The file the kernel's data was read from: its database.</summary>
    public static string GetDatabaseFile() { return Kernel.DataFile; }

    /// <summary>Runtime figures of the kernel process: sessions, memory, function calls.</summary>
    public static void GetRuntimeInfo(int* pValues)
    {
        var proc = System.Diagnostics.Process.GetCurrentProcess();
        pValues[0] = Environment.Is64BitProcess ? 9 : 0;
        pValues[1] = Kernel.Sessions.Count;
        pValues[2] = (int)(proc.WorkingSet64 >> 20);
        pValues[3] = (int)(proc.VirtualMemorySize64 >> 20);
        pValues[4] = Kernel.ExecutionCounter;
        pValues[5] = Kernel.MaxExecutions;
        pValues[6] = Kernel.ParallelExecutions;
        Dictionary<string, long> mem = new Dictionary<string, long>();
        if (System.IO.File.Exists("/proc/meminfo"))
            foreach (string line in System.IO.File.ReadAllLines("/proc/meminfo"))
            {
                string[] parts = line.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length > 1) mem[parts[0]] = long.Parse(parts[1]) >> 10;
            }
        Func<string, int> mb = k => mem.ContainsKey(k) ? (int)mem[k] : 0;
        pValues[7] = mb("MemTotal");
        pValues[8] = mb("MemAvailable");
        pValues[9] = mb("MemTotal") + mb("SwapTotal");
        pValues[10] = mb("MemAvailable") + mb("SwapFree");
    }

    public static CSolroFen_Records* GetLoginLanguages(int bSystem)
    {
        return NHeap.Records<CSolroFen_LoginLanguage, string[]>(bSystem != 0 ? Kernel.SystemLanguages : Kernel.LoginLanguages, (p, l) =>
        { p->csName = NHeap.Str(l[0]); p->csLanguageName = NHeap.Str(l[1]); p->csRegionName = NHeap.Str(l[2]); p->csLanguageCode = NHeap.Str(l[3]); p->csRegionCode = NHeap.Str(l[4]); });
    }

    /// <summary>Registers how kernel errors become the caller's exceptions (code, message, query type, can retry).</summary>
    public static void SetErrorTranslator(Func<int, string, int, bool, Exception> translator) { Kernel.Translator = translator; }
}
