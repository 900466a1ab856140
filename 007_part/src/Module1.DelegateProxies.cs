using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using ATL;
using Microsoft.VisualC.MFC;
using msclr.delegate_map.@internal;
using SolroFen.Frontend.Controls;
using SolroFen.Model.Userdata;
using std;

internal partial class Module1
{
    [SecuritySafeCritical]
    internal static unsafe ProxyHostGamma.delegate_proxy_type GetBoolDelegateProxy(BoolDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostGamma.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostGamma.delegate_proxy_type GetBoolDelegateProxyCopy(BoolDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostGamma.delegate_proxy_type)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDoubleDelegateHandle(DoubleDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Free();
        *(int*)o = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostDelta.delegate_proxy_type GetDoubleDelegateProxy(DoubleDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostDelta.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostDelta.delegate_proxy_type GetDoubleDelegateProxyCopy(DoubleDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostDelta.delegate_proxy_type)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDateTimeDelegateHandle(DateTimeDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Free();
        *(int*)o = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostEpsilon.delegate_proxy_type GetDateTimeDelegateProxy(DateTimeDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostEpsilon.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostEpsilon.delegate_proxy_type GetDateTimeDelegateProxyCopy(DateTimeDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostEpsilon.delegate_proxy_type)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeEntityDelegateHandle(EntityDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Free();
        *(int*)o = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostZeta.delegate_proxy_type GetEntityDelegateProxy(EntityDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostZeta.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostZeta.delegate_proxy_type GetEntityDelegateProxyCopy(EntityDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostZeta.delegate_proxy_type)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeEntityListDelegateHandle(EntityListDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Free();
        *(int*)o = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostEta.delegate_proxy_type GetEntityListDelegateProxy(EntityListDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostEta.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ProxyHostEta.delegate_proxy_type GetEntityListDelegateProxyCopy(EntityListDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (ProxyHostEta.delegate_proxy_type)gCHandle.Target;
    }

    internal static unsafe void RefreshStringControls(ProxyHostAlpha* o)
    {
        GetStringControl(o).Refresh();
        IEnumerator enumerator = GetStringControl(o).Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                control.Invalidate();
                control.Refresh();
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }

    internal static unsafe void RefreshIntControls(ProxyHostBeta* o)
    {
        GetIntControl(o).Refresh();
        IEnumerator enumerator = GetIntControl(o).Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                control.Invalidate();
                control.Refresh();
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }

    internal static unsafe void RefreshBoolControls(ProxyHostGamma* o)
    {
        GetBoolControl(o).Refresh();
        IEnumerator enumerator = GetBoolControl(o).Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                control.Invalidate();
                control.Refresh();
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }

    internal static unsafe void RefreshDoubleControls(ProxyHostDelta* o)
    {
        GetDoubleControl(o).Refresh();
        IEnumerator enumerator = GetDoubleControl(o).Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                control.Invalidate();
                control.Refresh();
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }

    internal static unsafe void RefreshDateTimeControls(ProxyHostEpsilon* o)
    {
        GetDateTimeControl(o).Refresh();
        IEnumerator enumerator = GetDateTimeControl(o).Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                control.Invalidate();
                control.Refresh();
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }

    internal static unsafe void RefreshEntityControls(ProxyHostZeta* o)
    {
        GetEntityControl(o).Refresh();
        IEnumerator enumerator = GetEntityControl(o).Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                control.Invalidate();
                control.Refresh();
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }

    internal static unsafe void RefreshEntityListControls(ProxyHostEta* o)
    {
        GetEntityListControl(o).Refresh();
        IEnumerator enumerator = GetEntityListControl(o).Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                control.Invalidate();
                control.Refresh();
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }

    internal static unsafe void FreeNodeListHandle(NodeListHandle* o)
    {
        delete((void*)(*(int*)((nint)o + 4)));
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe StringDelegateHolder* CreateStringDelegateHandle(StringDelegateHolder* o)
    {
        *(int*)o = (int)(IntPtr)GCHandle.Alloc(null);
        return o;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe IntDelegateHolder* CreateIntDelegateHandle(IntDelegateHolder* o)
    {
        *(int*)o = (int)(IntPtr)GCHandle.Alloc(null);
        return o;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe BoolDelegateHolder* CreateBoolDelegateHandle(BoolDelegateHolder* o)
    {
        *(int*)o = (int)(IntPtr)GCHandle.Alloc(null);
        return o;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe DoubleDelegateHolder* CreateDoubleDelegateHandle(DoubleDelegateHolder* o)
    {
        *(int*)o = (int)(IntPtr)GCHandle.Alloc(null);
        return o;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe DateTimeDelegateHolder* CreateDateTimeDelegateHandle(DateTimeDelegateHolder* o)
    {
        *(int*)o = (int)(IntPtr)GCHandle.Alloc(null);
        return o;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe EntityDelegateHolder* CreateEntityDelegateHandle(EntityDelegateHolder* o)
    {
        *(int*)o = (int)(IntPtr)GCHandle.Alloc(null);
        return o;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe EntityListDelegateHolder* CreateEntityListDelegateHandle(EntityListDelegateHolder* o)
    {
        *(int*)o = (int)(IntPtr)GCHandle.Alloc(null);
        return o;
    }

    internal static unsafe void FreeTreeNode(TreeAllocator* o, TreeNodeTraits._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeTreeNodes(TreeMapHandle* o, TreeNodeTraits._Node* _Rootnode)
    {
        TreeNodeTraits._Node* ptr = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 17) == 0)
        {
            do
            {
                FreeTreeNodes(o, *(TreeNodeTraits._Node**)((nint)ptr + 8));
                ptr = *(TreeNodeTraits._Node**)ptr;
                delete(_Rootnode);
                _Rootnode = ptr;
            }
            while (*(sbyte*)((nint)ptr + 17) == 0);
        }
    }

    internal static unsafe TreeNodeTraits._Node** GetTreeRootLink(TreeMapHandle* o)
    {
        return (TreeNodeTraits._Node**)(*(int*)((nint)o + 4) + 4);
    }

    internal static unsafe sbyte* GetTreeNodeColorFlag(TreeNodeTraits._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 16);
    }

    internal static unsafe sbyte* GetTreeNodeIsNilFlag(TreeNodeTraits._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 17);
    }

    internal static unsafe TreeNodeTraits._Node** GetTreeNodeParentLink(TreeNodeTraits._Node* _Pnode)
    {
        return (TreeNodeTraits._Node**)_Pnode;
    }

    internal static unsafe TreeNodeTraits._Node** GetTreeNodeLeftLink(TreeNodeTraits._Node* _Pnode)
    {
        return (TreeNodeTraits._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe TreeNodeTraits._Node** GetTreeNodeRightLink(TreeNodeTraits._Node* _Pnode)
    {
        return (TreeNodeTraits._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe Control GetStringControl(ProxyHostAlpha* o)
    {
        Control result = null;
        CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((nint)o + 108);
        if (ptr != null)
        {
            CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)((nint)ptr + 240);
            Control managedObject = GetEventsHelperHandleTarget((ControlSiteWrapper*)ptr2).m_pControl;
            if (GetEventsHelperTarget((ControlSiteWrapper*)ptr2) == null || managedObject == null)
            {
                AfxThrowInvalidArgException();
            }
            result = managedObject;
        }
        return result;
    }

    internal static unsafe IUserControl<string> AsStringUserControl(ProxyHostAlpha* o)
    {
        return GetStringControl(o) as IUserControl<string>;
    }

    internal static unsafe IEditableUserControl<string> AsStringEditableControl(ProxyHostAlpha* o)
    {
        return GetStringControl(o) as IEditableUserControl<string>;
    }

    internal static unsafe Control GetIntControl(ProxyHostBeta* o)
    {
        Control result = null;
        CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((nint)o + 108);
        if (ptr != null)
        {
            CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)((nint)ptr + 240);
            Control managedObject = GetEventsHelperHandleTarget((ControlSiteWrapper*)ptr2).m_pControl;
            if (GetEventsHelperTarget((ControlSiteWrapper*)ptr2) == null || managedObject == null)
            {
                AfxThrowInvalidArgException();
            }
            result = managedObject;
        }
        return result;
    }

    internal static unsafe IUserControl<int> AsIntUserControl(ProxyHostBeta* o)
    {
        return GetIntControl(o) as IUserControl<int>;
    }

    internal static unsafe IEditableUserControl<int> AsIntEditableControl(ProxyHostBeta* o)
    {
        return GetIntControl(o) as IEditableUserControl<int>;
    }

    internal static unsafe Control GetBoolControl(ProxyHostGamma* o)
    {
        Control result = null;
        CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((nint)o + 108);
        if (ptr != null)
        {
            CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)((nint)ptr + 240);
            Control managedObject = GetEventsHelperHandleTarget((ControlSiteWrapper*)ptr2).m_pControl;
            if (GetEventsHelperTarget((ControlSiteWrapper*)ptr2) == null || managedObject == null)
            {
                AfxThrowInvalidArgException();
            }
            result = managedObject;
        }
        return result;
    }

    internal static unsafe IUserControl<bool> AsBoolUserControl(ProxyHostGamma* o)
    {
        return GetBoolControl(o) as IUserControl<bool>;
    }

    internal static unsafe IEditableUserControl<bool> AsBoolEditableControl(ProxyHostGamma* o)
    {
        return GetBoolControl(o) as IEditableUserControl<bool>;
    }

    internal static unsafe Control GetDoubleControl(ProxyHostDelta* o)
    {
        Control result = null;
        CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((nint)o + 108);
        if (ptr != null)
        {
            CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)((nint)ptr + 240);
            Control managedObject = GetEventsHelperHandleTarget((ControlSiteWrapper*)ptr2).m_pControl;
            if (GetEventsHelperTarget((ControlSiteWrapper*)ptr2) == null || managedObject == null)
            {
                AfxThrowInvalidArgException();
            }
            result = managedObject;
        }
        return result;
    }

    internal static unsafe IUserControl<double> AsDoubleUserControl(ProxyHostDelta* o)
    {
        return GetDoubleControl(o) as IUserControl<double>;
    }

    internal static unsafe IEditableUserControl<double> AsDoubleEditableControl(ProxyHostDelta* o)
    {
        return GetDoubleControl(o) as IEditableUserControl<double>;
    }

    internal static unsafe Control GetDateTimeControl(ProxyHostEpsilon* o)
    {
        Control result = null;
        CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((nint)o + 108);
        if (ptr != null)
        {
            CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)((nint)ptr + 240);
            Control managedObject = GetEventsHelperHandleTarget((ControlSiteWrapper*)ptr2).m_pControl;
            if (GetEventsHelperTarget((ControlSiteWrapper*)ptr2) == null || managedObject == null)
            {
                AfxThrowInvalidArgException();
            }
            result = managedObject;
        }
        return result;
    }

    internal static unsafe IUserControl<DateTime> AsDateTimeUserControl(ProxyHostEpsilon* o)
    {
        return GetDateTimeControl(o) as IUserControl<DateTime>;
    }

    internal static unsafe IEditableUserControl<DateTime> AsDateTimeEditableControl(ProxyHostEpsilon* o)
    {
        return GetDateTimeControl(o) as IEditableUserControl<DateTime>;
    }

    internal static unsafe Control GetEntityControl(ProxyHostZeta* o)
    {
        Control result = null;
        CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((nint)o + 108);
        if (ptr != null)
        {
            CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)((nint)ptr + 240);
            Control managedObject = GetEventsHelperHandleTarget((ControlSiteWrapper*)ptr2).m_pControl;
            if (GetEventsHelperTarget((ControlSiteWrapper*)ptr2) == null || managedObject == null)
            {
                AfxThrowInvalidArgException();
            }
            result = managedObject;
        }
        return result;
    }

    internal static unsafe IUserControl<EntityData> AsEntityUserControl(ProxyHostZeta* o)
    {
        return GetEntityControl(o) as IUserControl<EntityData>;
    }

    internal static unsafe IEditableUserControl<EntityData> AsEntityEditableControl(ProxyHostZeta* o)
    {
        return GetEntityControl(o) as IEditableUserControl<EntityData>;
    }

    internal static unsafe Control GetEntityListControl(ProxyHostEta* o)
    {
        Control result = null;
        CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((nint)o + 108);
        if (ptr != null)
        {
            CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)((nint)ptr + 240);
            Control managedObject = GetEventsHelperHandleTarget((ControlSiteWrapper*)ptr2).m_pControl;
            if (GetEventsHelperTarget((ControlSiteWrapper*)ptr2) == null || managedObject == null)
            {
                AfxThrowInvalidArgException();
            }
            result = managedObject;
        }
        return result;
    }

    internal static unsafe IUserControl<EntityListData> AsEntityListUserControl(ProxyHostEta* o)
    {
        return GetEntityListControl(o) as IUserControl<EntityListData>;
    }

    internal static unsafe IEditableUserControl<EntityListData> AsEntityListEditableControl(ProxyHostEta* o)
    {
        return GetEntityListControl(o) as IEditableUserControl<EntityListData>;
    }

    internal static unsafe ProxyHostAlpha.delegate_proxy_type GetOrCreateStringDelegateProxy(StringDelegateMap* o, ProxyHostAlpha* pNativeTarget)
    {
        StringDelegateMap* ptr = (StringDelegateMap*)((nint)o + 4);
        if (GetKlDelegateProxy((StringDelegateHolder*)ptr) == null)
        {
            SetStringDelegateTarget((StringDelegateHolder*)ptr, new ProxyHostAlpha.delegate_proxy_type(pNativeTarget));
        }
        return GetKlDelegateProxy((StringDelegateHolder*)ptr);
    }

    internal static unsafe ProxyHostBeta.delegate_proxy_type GetOrCreateIntDelegateProxy(IntDelegateMap* o, ProxyHostBeta* pNativeTarget)
    {
        IntDelegateMap* ptr = (IntDelegateMap*)((nint)o + 4);
        if (GetKmDelegateProxy((IntDelegateHolder*)ptr) == null)
        {
            SetIntDelegateTarget((IntDelegateHolder*)ptr, new ProxyHostBeta.delegate_proxy_type(pNativeTarget));
        }
        return GetKmDelegateProxy((IntDelegateHolder*)ptr);
    }

    internal static unsafe ProxyHostGamma.delegate_proxy_type GetOrCreateBoolDelegateProxy(BoolDelegateMap* o, ProxyHostGamma* pNativeTarget)
    {
        BoolDelegateMap* ptr = (BoolDelegateMap*)((nint)o + 4);
        if (GetBoolDelegateProxy((BoolDelegateHolder*)ptr) == null)
        {
            SetBoolDelegateTarget((BoolDelegateHolder*)ptr, new ProxyHostGamma.delegate_proxy_type(pNativeTarget));
        }
        return GetBoolDelegateProxy((BoolDelegateHolder*)ptr);
    }

    internal static unsafe ProxyHostDelta.delegate_proxy_type GetOrCreateDoubleDelegateProxy(DoubleDelegateMap* o, ProxyHostDelta* pNativeTarget)
    {
        DoubleDelegateMap* ptr = (DoubleDelegateMap*)((nint)o + 4);
        if (GetDoubleDelegateProxy((DoubleDelegateHolder*)ptr) == null)
        {
            SetDoubleDelegateTarget((DoubleDelegateHolder*)ptr, new ProxyHostDelta.delegate_proxy_type(pNativeTarget));
        }
        return GetDoubleDelegateProxy((DoubleDelegateHolder*)ptr);
    }

    internal static unsafe ProxyHostEpsilon.delegate_proxy_type GetOrCreateDateTimeDelegateProxy(DateTimeDelegateMap* o, ProxyHostEpsilon* pNativeTarget)
    {
        DateTimeDelegateMap* ptr = (DateTimeDelegateMap*)((nint)o + 4);
        if (GetDateTimeDelegateProxy((DateTimeDelegateHolder*)ptr) == null)
        {
            SetDateTimeDelegateTarget((DateTimeDelegateHolder*)ptr, new ProxyHostEpsilon.delegate_proxy_type(pNativeTarget));
        }
        return GetDateTimeDelegateProxy((DateTimeDelegateHolder*)ptr);
    }

    internal static unsafe ProxyHostZeta.delegate_proxy_type GetOrCreateEntityDelegateProxy(EntityDelegateMap* o, ProxyHostZeta* pNativeTarget)
    {
        EntityDelegateMap* ptr = (EntityDelegateMap*)((nint)o + 4);
        if (GetEntityDelegateProxy((EntityDelegateHolder*)ptr) == null)
        {
            SetEntityDelegateTarget((EntityDelegateHolder*)ptr, new ProxyHostZeta.delegate_proxy_type(pNativeTarget));
        }
        return GetEntityDelegateProxy((EntityDelegateHolder*)ptr);
    }

    internal static unsafe ProxyHostEta.delegate_proxy_type GetOrCreateEntityListDelegateProxy(EntityListDelegateMap* o, ProxyHostEta* pNativeTarget)
    {
        EntityListDelegateMap* ptr = (EntityListDelegateMap*)((nint)o + 4);
        if (GetEntityListDelegateProxy((EntityListDelegateHolder*)ptr) == null)
        {
            SetEntityListDelegateTarget((EntityListDelegateHolder*)ptr, new ProxyHostEta.delegate_proxy_type(pNativeTarget));
        }
        return GetEntityListDelegateProxy((EntityListDelegateHolder*)ptr);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe StringDelegateHolder* SetStringDelegateTarget(StringDelegateHolder* o, ProxyHostAlpha.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe IntDelegateHolder* SetIntDelegateTarget(IntDelegateHolder* o, ProxyHostBeta.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe BoolDelegateHolder* SetBoolDelegateTarget(BoolDelegateHolder* o, ProxyHostGamma.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DoubleDelegateHolder* SetDoubleDelegateTarget(DoubleDelegateHolder* o, ProxyHostDelta.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DateTimeDelegateHolder* SetDateTimeDelegateTarget(DateTimeDelegateHolder* o, ProxyHostEpsilon.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe EntityDelegateHolder* SetEntityDelegateTarget(EntityDelegateHolder* o, ProxyHostZeta.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe EntityListDelegateHolder* SetEntityListDelegateTarget(EntityListDelegateHolder* o, ProxyHostEta.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    internal static unsafe IEditableUserControl2<string> AsStringEditableControl2(ProxyHostAlpha* o)
    {
        return GetStringControl(o) as IEditableUserControl2<string>;
    }

    internal static unsafe IEditableUserControl2<int> AsIntEditableControl2(ProxyHostBeta* o)
    {
        return GetIntControl(o) as IEditableUserControl2<int>;
    }

    internal static unsafe IEditableUserControl2<bool> AsBoolEditableControl2(ProxyHostGamma* o)
    {
        return GetBoolControl(o) as IEditableUserControl2<bool>;
    }

    internal static unsafe IEditableUserControl2<double> AsDoubleEditableControl2(ProxyHostDelta* o)
    {
        return GetDoubleControl(o) as IEditableUserControl2<double>;
    }

    internal static unsafe IEditableUserControl2<DateTime> AsDateTimeEditableControl2(ProxyHostEpsilon* o)
    {
        return GetDateTimeControl(o) as IEditableUserControl2<DateTime>;
    }

    internal static unsafe IEditableUserControl2<EntityData> AsEntityEditableControl2(ProxyHostZeta* o)
    {
        return GetEntityControl(o) as IEditableUserControl2<EntityData>;
    }

    internal static unsafe IEditableUserControl2<EntityListData> AsEntityListEditableControl2(ProxyHostEta* o)
    {
        return GetEntityListControl(o) as IEditableUserControl2<EntityListData>;
    }

    [SecuritySafeCritical]
    internal static unsafe Type GetTypeFromHandle(TypeHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (Type)gCHandle.Target;
    }

    internal static unsafe _bstr_t* InitEmptyBstr(_bstr_t* o)
    {
        *(int*)o = 0;
        return o;
    }

    internal static unsafe char** GetBstrCharPointer(_bstr_t* o)
    {
        AssignBstrData(o, null);
        return (char**)(*(int*)o);
    }

    internal static unsafe void AssignBstrData(_bstr_t* o, char* s)
    {
        uint num = *(uint*)o;
        if (num != 0)
        {
            ReleaseBstrData((_bstr_t.Data_t*)num);
            *(int*)o = 0;
        }
        _bstr_t.Data_t* intPtr = (_bstr_t.Data_t*)OperatorNew(12u);
        _bstr_t.Data_t* ptr;
        bool flag = false;
        try
        {
            if (intPtr == null)
            {
                ptr = null;
                flag = true;
            }
            else
            {
                *(int*)((nint)intPtr + 4) = 0;
                *(int*)((nint)intPtr + 8) = 1;
                *(char**)intPtr = s;
                ptr = intPtr;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)intPtr);
            }
        }
        *(_bstr_t.Data_t**)o = ptr;
        if (ptr == null)
        {
            _com_issue_error(-2147024882);
        }
    }

    internal static unsafe uint ReleaseBstrData(_bstr_t.Data_t* o)
    {
        uint num = unchecked((uint)InterlockedDecrement((int*)((nint)o + 8)));
        if (num == 0 && o != null)
        {
            uint num2 = *(uint*)o;
            if (num2 != 0)
            {
                SysFreeString(num2);
            }
            uint num3 = *(uint*)((nint)o + 4);
            if (num3 != 0)
            {
                byh(num3);
            }
            delete((void*)o);
        }
        return num;
    }

    internal static unsafe void InitializeAxbValue()
    {
        axb = SystemErrorCategory();
    }

    internal static unsafe void InitializeAxrValue()
    {
        axr = SystemErrorCategory();
    }

    internal static unsafe void InitializeAxjValue()
    {
        axj = GenericErrorCategory();
    }

    internal static unsafe CSolroFen_ActiveXScheduleWrapperCtrl.CAppointmentInfo* CopyBarInfoToAppointment(CSolroFen_ActiveXScheduleWrapperCtrl.CAppointmentInfo* o, CSolroFen_ActiveXScheduleWrapperCtrl.BarInfo* pBarInfo)
    {
        *(int*)o = *(int*)pBarInfo;
        *(int*)((nint)o + 4) = *(int*)((nint)pBarInfo + 4);
        *(int*)((nint)o + 8) = *(int*)((nint)pBarInfo + 8);
        *(int*)((nint)o + 12) = *(int*)((nint)pBarInfo + 12);
        return o;
    }

    internal static unsafe void OnBarTooltipRequested(CSolroFen_ActiveXScheduleWrapperCtrl* o, short nType, CSolroFen_ActiveXScheduleWrapperCtrl.BarInfo* pBarInfo, TooltipString* csTips)
    {
    }

    internal static unsafe void NotifyResourceChanged(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFenScheduler_Resource* iResourceKey)
    {
    }

    internal static unsafe void NotifyResourceHeightChanged(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFenScheduler_Resource* iResourceKey, int iHeightOffset)
    {
    }

    internal static unsafe void NotifyResourceSelected(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFenScheduler_Resource* iResourceKey)
    {
    }

    internal static unsafe void NotifyResourceSelectionState(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFenScheduler_Resource* iResourceKey, int bSelected)
    {
    }

    internal static unsafe void OnKeyDown(CSolroFen_ActiveXScheduleWrapperCtrl* o, int KeyCode, int bShift)
    {
    }

    internal static unsafe void OnBarMouseDown(CSolroFen_ActiveXScheduleWrapperCtrl* o, short nxPoint, short nyPoint, int nButton, CSolroFenScheduler_Resource* iResourceKey, int nBar)
    {
    }

    internal static unsafe void OnAppointmentClick(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFen_ActiveXScheduleWrapperCtrl.CAppointmentInfo* apointmentInfo)
    {
    }

    internal static unsafe void OnAppointmentDoubleClick(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFen_ActiveXScheduleWrapperCtrl.CAppointmentInfo* apointmentInfo)
    {
    }

    internal static unsafe void OnAppointmentMoved(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFen_ActiveXScheduleWrapperCtrl.CAppointmentInfo* apointmentInfo, int bWasDropped, COleDateTime lTimeStart, COleDateTime lTimeEnd, CSolroFen_Entity** iBarKey)
    {
    }

    internal static unsafe int AllowAppointmentChange(CSolroFen_ActiveXScheduleWrapperCtrl* o, CSolroFen_ActiveXScheduleWrapperCtrl.CAppointmentInfo* apointmentInfo)
    {
        return 1;
    }
}
