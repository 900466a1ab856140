/*
 * Stand-in for the native descriptors of the MFC front end (form sheets, property pages and controls,
 * in their plain, design-mode and CAD flavours) that 022 wraps, and for the unnamed native functions
 * (Module1.al*, am*, an*) its CAD descriptors call. The forms come from the <frontend> part of
 * kernel.xml: each sheet belongs to a kernel class, its pages hold controls bound to attributes.
 * Every native descriptor is a handle on one front-end object; design-mode setters change it.
 * Also the namespaces of the front end's other managed assemblies that 022 and the form designer
 * (018) name in using directives without using any of their members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolroFen.Kernel;

namespace SolroFen.Kernel
{
    internal class KFront
    {
        public string Kind;
        public Dictionary<string, object> Props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public List<KFront> Children = new List<KFront>();
        public KFront Parent, Base, Main;
        public KClass Class;
        public KAttribute Attribute;
        public KUnit Unit;
        public IntPtr Native;

        public int Int(string k) { object o; return Props.TryGetValue(k, out o) ? Convert.ToInt32(o) : 0; }
        public string Str(string k) { object o; return Props.TryGetValue(k, out o) ? Convert.ToString(o) : ""; }
        public KClass EntityClass { get { return Class ?? (Parent == null ? null : Parent.EntityClass); } }
    }

    /// <summary>Control types of the front end, by the names seed data uses.</summary>
    internal enum ControlType { Edit = 5, UnitEdit = 6, MultiLineEdit = 9, CheckBox = 12, ComboBox = 14, Reference = 21, StaticText = 42, GroupBox = 43, NumberEdit = 53 }

    internal static unsafe class Front
    {
        public static readonly List<KFront> Objects = new List<KFront>();
        public static List<KFront> Sheets = new List<KFront>();
        public static int DesignMode;

        static Front()
        {
            XmlElement root = Kernel.Frontend;
            if (root == null) return;
            DesignMode = root.GetAttribute("designmode") == "1" ? 1 : 0;
            foreach (XmlElement s in root.SelectNodes("sheet"))
            {
                KFront sheet = Load(s, null);
                sheet.Class = Kernel.FindClass(s.GetAttribute("class"));
                foreach (XmlElement p in s.SelectNodes("page"))
                {
                    KFront page = Load(p, sheet);
                    foreach (XmlElement c in p.SelectNodes("control"))
                    {
                        KFront control = Load(c, page);
                        control.Attribute = sheet.Class.Find(c.GetAttribute("attribute"));
                        control.Unit = Kernel.FindUnit(c.GetAttribute("unit"));
                    }
                }
                Sheets.Add(sheet);
            }
            foreach (KFront c in Objects.Where(o => o.Props.ContainsKey("main")))
                c.Main = Objects.FirstOrDefault(o => o.Kind == "control" && o.Str("name") == c.Str("main"));
            foreach (KFront c in Objects.Where(o => o.Props.ContainsKey("base")))
                c.Base = Objects.FirstOrDefault(o => o.Kind == "control" && o.Str("name") == c.Str("base"));
        }

        static KFront Load(XmlElement e, KFront parent)
        {
            KFront f = new KFront { Kind = e.Name, Parent = parent };
            foreach (XmlAttribute a in e.Attributes)
                f.Props[a.Name] = int.TryParse(a.Value, out int n) ? (object)n : a.Value;
        if (f.Kind == "control" && !(f.Props.ContainsKey("type") && f.Props["type"] is int))
            f.Props["type"] = e.HasAttribute("type") ? (int)Enum.Parse(typeof(ControlType), e.GetAttribute("type"), true) : 5;
            f.Props["visible"] = e.HasAttribute("visible") ? f.Props["visible"] : 1;
            if (parent != null) parent.Children.Add(f);
            Ptr(f);
            return f;
        }

        public static KFront Get(void* p) { return p == null ? null : Objects[*(int*)p]; }

        public static int* Ptr(KFront f)
        {
            if (f == null) return null;
            lock (Objects)
            {
                if (f.Native == IntPtr.Zero)
                {
                    int* p = (int*)NHeap.Keep<CSolroFenFrontend_ControlDescriptor>();
                    *p = Objects.Count;
                    Objects.Add(f);
                    f.Native = (IntPtr)p;
                }
                return (int*)f.Native;
            }
        }

        /// <summary>The kernel's own descriptors stand for the CAD entity and attribute descriptors.</summary>
        public static CSolroFenCad_EntityDescriptor* Cad(KClass c) { return (CSolroFenCad_EntityDescriptor*)CSolroFen_EntityDescriptor.Of(c); }
        public static CSolroFenCad_AttributeDescriptor* Cad(KAttribute a) { return (CSolroFenCad_AttributeDescriptor*)CSolroFen_AttributeDescriptor.Of(a); }
        public static KClass Class(void* p) { return p == null ? null : ((CSolroFen_EntityDescriptor*)p)->K; }
        public static KAttribute Attribute(void* p) { return p == null ? null : ((CSolroFen_AttributeDescriptor*)p)->K; }

        public static void Set(void* p, string k, object v) { KFront f = Get(p); f.Props[k] = v; f.Props["modified"] = 1; }
        public static void Move(KFront f, KFront parent)
        {
            if (f.Parent != null) f.Parent.Children.Remove(f);
            f.Parent = parent;
            if (parent != null && !parent.Children.Contains(f)) parent.Children.Add(f);
        }

        public static IntPtr[] Children(void* p) { return Get(p).Children.Where(c => c.Int("deleted") == 0).Select(c => (IntPtr)Ptr(c)).ToArray(); }
        public static char* Chars(string s) { return NHeap.Chars(NHeap.Str(s).m_nId); }
    }
}

public struct CSolroFenFrontend_SheetDescriptor { internal int m_nId; }
public struct CSolroFenFrontend_DesignModeSheetDescriptor { internal int m_nId; }
public struct CSolroFenFrontend_PropertyPageDescriptor { internal int m_nId; }
public struct CSolroFenFrontend_DesignModePropertyPageDescriptor { internal int m_nId; }
public struct CSolroFenFrontend_ControlDescriptor { internal int m_nId; }
public struct CSolroFenFrontend_DesignModeControlDescriptor { internal int m_nId; }
public struct CSolroFenCad_SheetDescriptor { internal int m_nId; }
public struct CSolroFenCad_DesignModeSheetDescriptor { internal int m_nId; }
public struct CSolroFenCad_PropertyPageDescriptor { internal int m_nId; }
public struct CSolroFenCad_DesignModePropertyPageDescriptor { internal int m_nId; }
public struct CSolroFenCad_ControlDescriptor { internal int m_nId; }
public struct CSolroFenCad_DesignModeControlDescriptor { internal int m_nId; }
public struct CSolroFenCad_EntityDescriptor { internal int m_nClass; }
public struct CSolroFenCad_AttributeDescriptor { internal int m_nClass, m_nAttribute; }

public static unsafe partial class NativeMethods
{
    public static void* Frontend_GetApplication() { return null; }
    public static void* Application_GetFrontend(void* pApplication) { return null; }
    public static int Frontend_IsDesignMode(void* pFrontend) { return Front.DesignMode; }
    public static void Frontend_SetDesignMode(int bDesignMode) { Front.DesignMode = bDesignMode; }

    /// <summary>The sheets (forms) of the front end and the sheet of a class.</summary>
    public static IntPtr[] Frontend_GetSheets() { return Front.Sheets.Select(s => (IntPtr)Front.Ptr(s)).ToArray(); }

    /// <summary>Generic access to a front-end object: its properties, its pages or controls, its sheet, page or class.</summary>
    public static int Front_GetInt(void* p, string sKey) { return Front.Get(p).Int(sKey); }
    public static char* Front_GetString(void* p, string sKey) { return Front.Chars(Front.Get(p).Str(sKey)); }
    public static void Front_Set(void* p, string sKey, object value) { Front.Set(p, sKey, value); }
    public static IntPtr[] Front_GetChildren(void* p) { return Front.Children(p); }
    public static void* Front_GetParent(void* p) { return Front.Ptr(Front.Get(p).Parent); }
    public static void Front_SetParent(void* p, void* pParent) { Front.Move(Front.Get(p), Front.Get(pParent)); }
    public static CSolroFen_EntityDescriptor* Front_GetEntityDesc(void* p) { return CSolroFen_EntityDescriptor.Of(Front.Get(p).EntityClass); }
    public static CSolroFen_AttributeDescriptor* Front_GetAttributeDesc(void* p) { return CSolroFen_AttributeDescriptor.Of(Front.Get(p).Attribute); }
    public static void Front_SetAttributeDesc(void* p, CSolroFen_AttributeDescriptor* a) { Front.Get(p).Attribute = Front.Attribute(a); Front.Set(p, "attribute", a == null ? "" : a->K.Name); }
    public static void Front_GetRect(void* p, CRect* rc)
    {
        string sRect = Front.Get(p).Str("rect");
        string[] r = (sRect.Length == 0 ? "0,0,0,0" : sRect).Split(',');
        rc->left = int.Parse(r[0]); rc->top = int.Parse(r[1]); rc->right = int.Parse(r[2]); rc->bottom = int.Parse(r[3]);
    }
    public static void Front_SetRect(void* p, int nLeft, int nTop, int nRight, int nBottom) { Front.Set(p, "rect", nLeft + "," + nTop + "," + nRight + "," + nBottom); }
    public static CSolroFen_UnitBase* Front_GetUnit(void* p) { return CSolroFen_UnitBase.Of(Front.Get(p).Unit); }
    public static void Front_SetUnit(void* p, CSolroFen_UnitBase* u) { Front.Get(p).Unit = u == null ? null : Kernel.FindUnit(NHeap.Managed(u->csName)); Front.Set(p, "unit", u == null ? "" : NHeap.Managed(u->csName)); }
    public static void* Front_CreateControl(void* pPage, int nType, string sName) { KFront c = new KFront { Kind = "control" }; c.Props["name"] = sName; c.Props["type"] = nType; c.Props["visible"] = 1; Front.Move(c, Front.Get(pPage)); return Front.Ptr(c); }
    public static void* Front_CreatePage(void* pSheet, string sName) { KFront c = new KFront { Kind = "page" }; c.Props["name"] = sName; c.Props["title"] = sName; Front.Move(c, Front.Get(pSheet)); return Front.Ptr(c); }

    public static uint Sheet_GetSize(CSolroFenFrontend_SheetDescriptor* p) { return (uint)Front.Children(p).Length; }
    public static int Sheet_GetWidth(CSolroFenFrontend_SheetDescriptor* p) { return Front.Get(p).Int("width"); }
    public static int Sheet_GetHeight(CSolroFenFrontend_SheetDescriptor* p) { return Front.Get(p).Int("height"); }

    public static int PropertyPage_IsDirectControl(CSolroFenFrontend_PropertyPageDescriptor* p, CSolroFenFrontend_ControlDescriptor* c) { return Front.Get(c).Parent == Front.Get(p) ? 1 : 0; }
    public static CSolroFenFrontend_SheetDescriptor* PropertyPage_GetSheetDesc(CSolroFenFrontend_PropertyPageDescriptor* p) { return (CSolroFenFrontend_SheetDescriptor*)Front.Ptr(Front.Get(p).Parent); }
    public static NativeStrings.NativeChar* PropertyPage_GetTitle(CSolroFenFrontend_PropertyPageDescriptor* p) { NativeStrings.NativeChar* t = NHeap.Keep<NativeStrings.NativeChar>(); *t = NHeap.Str(Front.Get(p).Str("title")); return t; }
    public static int PropertyPage_HasVisibleControl(CSolroFenFrontend_PropertyPageDescriptor* p) { return Front.Get(p).Children.Any(c => c.Int("visible") != 0 && c.Int("deleted") == 0) ? 1 : 0; }
    public static uint PropertyPage_GetSize(CSolroFenFrontend_PropertyPageDescriptor* p) { return (uint)Front.Children(p).Length; }
    public static CSolroFenFrontend_PropertyPageDescriptor* PropertyPage_GetParent(CSolroFenFrontend_PropertyPageDescriptor* p) { return (CSolroFenFrontend_PropertyPageDescriptor*)Front.Ptr(Front.Get(p).Main); }

    public static int Control_GetType(CSolroFenFrontend_ControlDescriptor* p) { return Front.Get(p).Int("type"); }
    public static int Control_IsUnitLabel(CSolroFenFrontend_ControlDescriptor* p) { return Front.Get(p).Int("unitlabel"); }
    public static bool Control_IsVisible(CSolroFenFrontend_ControlDescriptor* p) { return Front.Get(p).Int("visible") != 0; }
    public static bool Control_IsReadOnly(CSolroFenFrontend_ControlDescriptor* p) { return Front.Get(p).Int("readonly") != 0; }
    public static bool Control_IsDataControl(CSolroFenFrontend_ControlDescriptor* p) { return Front.Get(p).Attribute != null; }
    public static bool Control_IsNeeded(CSolroFenFrontend_ControlDescriptor* p) { return Front.Get(p).Int("needed") != 0; }
    public static int Control_GetTabPosition(CSolroFenFrontend_ControlDescriptor* p) { return Front.Get(p).Int("tab"); }
    public static CSolroFenFrontend_ControlDescriptor* Control_GetBaseControlDesc(CSolroFenFrontend_ControlDescriptor* p) { return (CSolroFenFrontend_ControlDescriptor*)Front.Ptr(Front.Get(p).Base); }
    public static CSolroFenFrontend_ControlDescriptor* Control_GetMainControlDesc(CSolroFenFrontend_ControlDescriptor* p) { return (CSolroFenFrontend_ControlDescriptor*)Front.Ptr(Front.Get(p).Main); }
    public static CSolroFenFrontend_PropertyPageDescriptor* Control_GetPropPageDesc(CSolroFenFrontend_ControlDescriptor* p) { return (CSolroFenFrontend_PropertyPageDescriptor*)Front.Ptr(Front.Get(p).Parent); }
    public static void Control_SetMainControlDesc(CSolroFenFrontend_ControlDescriptor* p, CSolroFenFrontend_ControlDescriptor* m) { Front.Get(p).Main = Front.Get(m); }
    public static void Control_SetBaseControlDesc(CSolroFenFrontend_ControlDescriptor* p, CSolroFenFrontend_ControlDescriptor* b) { Front.Get(p).Base = Front.Get(b); }
    public static void Control_SetPropPageDesc(CSolroFenFrontend_ControlDescriptor* p, CSolroFenFrontend_PropertyPageDescriptor* page) { Front.Move(Front.Get(p), Front.Get(page)); }

    public static int CadAttribute_GetSemantic(CSolroFenCad_AttributeDescriptor* p) { return (int)((CSolroFen_AttributeDescriptor*)p)->getSemantic(); }
    public static int CadAttribute_GetStorage(CSolroFenCad_AttributeDescriptor* p) { return 2; }
    public static ushort CadAttribute_GetPrecision(CSolroFenCad_AttributeDescriptor* p) { return ((CSolroFen_AttributeDescriptor*)p)->getPrecision(); }
    public static uint CadAttribute_GetLength(CSolroFenCad_AttributeDescriptor* p) { return ((CSolroFen_AttributeDescriptor*)p)->getLength(); }
    public static int CadAttribute_IsNeeded(CSolroFenCad_AttributeDescriptor* p) { return ((CSolroFen_AttributeDescriptor*)p)->isNeeded(); }
    public static CSolroFenCad_EntityDescriptor* CadAttribute_GetEntityDesc(CSolroFenCad_AttributeDescriptor* p) { return Front.Cad(Front.Attribute(p).Owner); }
    public static CSolroFenCad_EntityDescriptor* CadAttribute_GetForeignEntityDesc(CSolroFenCad_AttributeDescriptor* p) { return Front.Cad(Kernel.FindClass(Front.Attribute(p).Foreign)); }
    public static int CadEntity_GetLayerColor(CSolroFenCad_EntityDescriptor* p) { return 7; }
    public static CSolroFenCad_AttributeDescriptor* CadEntity_GetIdAttributeDesc(CSolroFenCad_EntityDescriptor* p) { return Front.Cad(Front.Class(p).BySemantic(Kernel.SEM_ID)); }
    public static CSolroFenCad_AttributeDescriptor* CadEntity_GetClassAttributeDesc(CSolroFenCad_EntityDescriptor* p) { return Front.Cad(Front.Class(p).BySemantic(Kernel.SEM_CLASSNAME)); }
    public static int CadEntity_IsInstanceable(CSolroFenCad_EntityDescriptor* p) { return ((CSolroFen_EntityDescriptor*)p)->isInstanceable(); }
    public static int CadEntity_IsSelfIncluding(CSolroFenCad_EntityDescriptor* p) { KClass c = Front.Class(p); return c.Attributes.Any(a => a.Foreign == c.Name) ? 1 : 0; }

    public static int CadControl_GetType(CSolroFenCad_ControlDescriptor* p) { return Front.Get(p).Int("type"); }
    public static int CadControl_IsUnitLabel(CSolroFenCad_ControlDescriptor* p) { return Front.Get(p).Int("unitlabel"); }
    public static int CadControl_IsVisible(CSolroFenCad_ControlDescriptor* p) { return Front.Get(p).Int("visible"); }
    public static int CadControl_IsReadOnly(CSolroFenCad_ControlDescriptor* p) { return Front.Get(p).Int("readonly"); }
    public static int CadControl_IsDataControl(CSolroFenCad_ControlDescriptor* p) { return Front.Get(p).Attribute != null ? 1 : 0; }
    public static int CadControl_IsNeeded(CSolroFenCad_ControlDescriptor* p) { return Front.Get(p).Int("needed"); }
    public static int CadControl_GetTabPosition(CSolroFenCad_ControlDescriptor* p) { return Front.Get(p).Int("tab"); }
    public static CSolroFenCad_ControlDescriptor* CadControl_GetBaseControlDesc(CSolroFenCad_ControlDescriptor* p) { return (CSolroFenCad_ControlDescriptor*)Front.Ptr(Front.Get(p).Base); }
    public static CSolroFenCad_ControlDescriptor* CadControl_GetMainControlDesc(CSolroFenCad_ControlDescriptor* p) { return (CSolroFenCad_ControlDescriptor*)Front.Ptr(Front.Get(p).Main); }
    public static CSolroFenCad_EntityDescriptor* CadControl_GetEntityDesc(CSolroFenCad_ControlDescriptor* p) { return Front.Cad(Front.Get(p).EntityClass); }
    public static CSolroFenCad_AttributeDescriptor* CadControl_GetAttributeDesc(CSolroFenCad_ControlDescriptor* p) { return Front.Cad(Front.Get(p).Attribute); }
    public static CSolroFenCad_PropertyPageDescriptor* CadControl_GetPropPageDesc(CSolroFenCad_ControlDescriptor* p) { return (CSolroFenCad_PropertyPageDescriptor*)Front.Ptr(Front.Get(p).Parent); }
}

/// <summary>The unnamed native functions of the CAD front end that 022's CAD descriptors call.</summary>
public static unsafe class Module1
{
    public static void alg(CSolroFenCad_DesignModeControlDescriptor* p, int b) { Front.Set(p, "visible", b); }
    public static void ale(CSolroFenCad_DesignModeControlDescriptor* p, int b) { Front.Set(p, "readonly", b); }
    public static void alf(CSolroFenCad_DesignModeControlDescriptor* p, int b) { Front.Set(p, "needed", b); }
    public static void alc(CSolroFenCad_DesignModeControlDescriptor* p, int n) { Front.Set(p, "tab", n); }
    public static void alo(CSolroFenCad_DesignModeControlDescriptor* p, CSolroFenCad_DesignModeControlDescriptor* b) { Front.Get(p).Base = Front.Get(b); }
    public static void aln(CSolroFenCad_DesignModeControlDescriptor* p, CSolroFenCad_DesignModeControlDescriptor* m) { Front.Get(p).Main = Front.Get(m); }
    public static void alk(CSolroFenCad_DesignModeControlDescriptor* p, CSolroFenCad_EntityDescriptor* e) { Front.Get(p).Class = Front.Class(e); }
    public static void all(CSolroFenCad_DesignModeControlDescriptor* p, CSolroFenCad_AttributeDescriptor* a) { NativeMethods.Front_SetAttributeDesc(p, (CSolroFen_AttributeDescriptor*)a); }
    public static void alm(CSolroFenCad_DesignModeControlDescriptor* p, CSolroFenCad_PropertyPageDescriptor* page) { Front.Move(Front.Get(p), Front.Get(page)); }
    public static void alp(CSolroFenCad_DesignModeControlDescriptor* p, CSolroFen_UnitBase* u) { NativeMethods.Front_SetUnit(p, u); }
    public static void alu(CSolroFenCad_DesignModePropertyPageDescriptor* p, CSolroFenCad_DesignModeControlDescriptor* c) { Front.Set(c, "deleted", 1); }
    public static void alv(CSolroFenCad_DesignModePropertyPageDescriptor* p, CSolroFenCad_DesignModeControlDescriptor* c) { Front.Set(c, "deleted", 0); Front.Move(Front.Get(c), Front.Get(p)); }
    public static int ama(CSolroFenCad_DesignModePropertyPageDescriptor* p, CSolroFenCad_DesignModeControlDescriptor* c) { KFront f = Front.Get(c); return f.Parent == Front.Get(p) && f.Int("deleted") == 0 ? 1 : 0; }

    /// <summary>Adds an edit control for an attribute below the page's last control; 0 when one exists already.</summary>
    public static int amb(CSolroFenCad_DesignModePropertyPageDescriptor* p, CSolroFenCad_AttributeDescriptor* a)
    {
        KFront page = Front.Get(p);
        KAttribute att = Front.Attribute(a);
        if (page.Children.Any(c => c.Attribute == att && c.Int("deleted") == 0)) return 0;
        void* c = NativeMethods.Front_CreateControl(p, 5, att.Name);
        NativeMethods.Front_SetAttributeDesc(c, (CSolroFen_AttributeDescriptor*)a);
        int nTop = page.Children.Where(x => x.Props.ContainsKey("rect")).Select(x => int.Parse(x.Str("rect").Split(',')[3])).DefaultIfEmpty(0).Max() + 10;
        Front.Set(c, "rect", "10," + nTop + ",200," + (nTop + 20));
        Front.Set(c, "label", att.Printname);
        return 1;
    }

    public static void amd(CSolroFenCad_SheetDescriptor* s, CSolroFenCad_PropertyPageDescriptor* p) { Front.Set(p, "deleted", 0); Front.Move(Front.Get(p), Front.Get(s)); }
    public static void amf(CSolroFenCad_DesignModeSheetDescriptor* s, CSolroFenCad_DesignModePropertyPageDescriptor* p) { Front.Set(p, "deleted", 1); }
    public static void aly(CSolroFenCad_DesignModePropertyPageDescriptor* p, int n) { Front.Set(p, "tab", n); }
    public static void alw(CSolroFenCad_DesignModePropertyPageDescriptor* p, CSolroFenCad_SheetDescriptor* s) { Front.Move(Front.Get(p), Front.Get(s)); }
    public static void alz(CSolroFenCad_DesignModePropertyPageDescriptor* p, CSolroFenCad_PropertyPageDescriptor* parent) { Front.Get(p).Main = Front.Get(parent); }
    public static CSolroFenCad_SheetDescriptor* amz(CSolroFenCad_PropertyPageDescriptor* p) { return (CSolroFenCad_SheetDescriptor*)Front.Ptr(Front.Get(p).Parent); }
    public static CSolroFenCad_PropertyPageDescriptor* ana(CSolroFenCad_PropertyPageDescriptor* p) { return (CSolroFenCad_PropertyPageDescriptor*)Front.Ptr(Front.Get(p).Main); }
    public static CSolroFenCad_EntityDescriptor* anb(CSolroFenCad_PropertyPageDescriptor* p) { return Front.Cad(Front.Get(p).EntityClass); }
    public static int anf(CSolroFenCad_PropertyPageDescriptor* p) { return NativeMethods.PropertyPage_HasVisibleControl((CSolroFenFrontend_PropertyPageDescriptor*)p); }
    public static uint ani(CSolroFenCad_PropertyPageDescriptor* p) { return (uint)Front.Children(p).Length; }
    public static int anj(CSolroFenCad_PropertyPageDescriptor* p) { return Front.Get(p).Int("tab"); }
    public static void anl() { CSolroFen_UnitBase.LoadAll(); }
    public static CSolroFenCad_EntityDescriptor* anm(CSolroFenCad_SheetDescriptor* p) { return Front.Cad(Front.Get(p).EntityClass); }
    public static int anp(CSolroFenCad_SheetDescriptor* p) { return Front.Get(p).Int("width"); }
    public static int anq(CSolroFenCad_SheetDescriptor* p) { return Front.Get(p).Int("height"); }
}

// Namespaces of the front end's other managed assemblies, named in 022's using directives only.
namespace ClassLib { internal class NamespaceOnly { } }
namespace LogUtils { public class Logger { } }
namespace ATL { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Frontend.Enumerators { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Frontend.Cad.Native.Enumerators { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Frontend.Cad.Native.Descriptors { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Dotnet { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Dotnet.Descriptors { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Dotnet.Controls { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Dotnet.Controls.Dialogs { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Dotnet.Controls.Models.Enumerators { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Dotnet.Controls.Models.Descriptors { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Dotnet.Model.Descriptors { internal class NamespaceOnly { } }
namespace SolroFen.Internal.Common { internal class NamespaceOnly { } }
namespace SolroFen.Internal.CodeGeneration { internal class NamespaceOnly { } }
namespace SolroFen.Helper { internal class NamespaceOnly { } }
namespace SolroFen.Frontend.Interfaces { internal class NamespaceOnly { } }
namespace SolroFen.Designer.Core.Services { internal class NamespaceOnly { } }
namespace SolroFen.Designer.IF.Types { internal class NamespaceOnly { } }
namespace SolroFen.Designer.Library.Controls { internal class NamespaceOnly { } }
namespace CLI.Common { internal class NamespaceOnly { } }
namespace CLI.Core { internal class NamespaceOnly { } }
namespace CLI.Model.Descriptor { internal class NamespaceOnly { } }
namespace CLI.Frontend.Interface { internal class NamespaceOnly { } }
namespace Conflict { internal class NamespaceOnly { } }
