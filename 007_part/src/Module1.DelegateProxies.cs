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
    internal static unsafe BoolDelegateProxyHost.delegate_proxy_type GetBoolDelegateProxy(BoolDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (BoolDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe BoolDelegateProxyHost.delegate_proxy_type GetBoolDelegateProxyCopy(BoolDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (BoolDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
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
    internal static unsafe DoubleDelegateProxyHost.delegate_proxy_type GetDoubleDelegateProxy(DoubleDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (DoubleDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe DoubleDelegateProxyHost.delegate_proxy_type GetDoubleDelegateProxyCopy(DoubleDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (DoubleDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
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
    internal static unsafe DateTimeDelegateProxyHost.delegate_proxy_type GetDateTimeDelegateProxy(DateTimeDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (DateTimeDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe DateTimeDelegateProxyHost.delegate_proxy_type GetDateTimeDelegateProxyCopy(DateTimeDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (DateTimeDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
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
    internal static unsafe EntityDelegateProxyHost.delegate_proxy_type GetEntityDelegateProxy(EntityDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (EntityDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe EntityDelegateProxyHost.delegate_proxy_type GetEntityDelegateProxyCopy(EntityDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (EntityDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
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
    internal static unsafe EntityListDelegateProxyHost.delegate_proxy_type GetEntityListDelegateProxy(EntityListDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (EntityListDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe EntityListDelegateProxyHost.delegate_proxy_type GetEntityListDelegateProxyCopy(EntityListDelegateHolder* o)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        return (EntityListDelegateProxyHost.delegate_proxy_type)gCHandle.Target;
    }

    internal static unsafe void RefreshStringControls(StringDelegateProxyHost* o)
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

    internal static unsafe void RefreshIntControls(IntDelegateProxyHost* o)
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

    internal static unsafe void RefreshBoolControls(BoolDelegateProxyHost* o)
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

    internal static unsafe void RefreshDoubleControls(DoubleDelegateProxyHost* o)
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

    internal static unsafe void RefreshDateTimeControls(DateTimeDelegateProxyHost* o)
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

    internal static unsafe void RefreshEntityControls(EntityDelegateProxyHost* o)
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

    internal static unsafe void RefreshEntityListControls(EntityListDelegateProxyHost* o)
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

    internal static unsafe Control GetStringControl(StringDelegateProxyHost* o)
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

    internal static unsafe IUserControl<string> AsStringUserControl(StringDelegateProxyHost* o)
    {
        return GetStringControl(o) as IUserControl<string>;
    }

    internal static unsafe IEditableUserControl<string> AsStringEditableControl(StringDelegateProxyHost* o)
    {
        return GetStringControl(o) as IEditableUserControl<string>;
    }

    internal static unsafe Control GetIntControl(IntDelegateProxyHost* o)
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

    internal static unsafe IUserControl<int> AsIntUserControl(IntDelegateProxyHost* o)
    {
        return GetIntControl(o) as IUserControl<int>;
    }

    internal static unsafe IEditableUserControl<int> AsIntEditableControl(IntDelegateProxyHost* o)
    {
        return GetIntControl(o) as IEditableUserControl<int>;
    }

    internal static unsafe Control GetBoolControl(BoolDelegateProxyHost* o)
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

    internal static unsafe IUserControl<bool> AsBoolUserControl(BoolDelegateProxyHost* o)
    {
        return GetBoolControl(o) as IUserControl<bool>;
    }

    internal static unsafe IEditableUserControl<bool> AsBoolEditableControl(BoolDelegateProxyHost* o)
    {
        return GetBoolControl(o) as IEditableUserControl<bool>;
    }

    internal static unsafe Control GetDoubleControl(DoubleDelegateProxyHost* o)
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

    internal static unsafe IUserControl<double> AsDoubleUserControl(DoubleDelegateProxyHost* o)
    {
        return GetDoubleControl(o) as IUserControl<double>;
    }

    internal static unsafe IEditableUserControl<double> AsDoubleEditableControl(DoubleDelegateProxyHost* o)
    {
        return GetDoubleControl(o) as IEditableUserControl<double>;
    }

    internal static unsafe Control GetDateTimeControl(DateTimeDelegateProxyHost* o)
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

    internal static unsafe IUserControl<DateTime> AsDateTimeUserControl(DateTimeDelegateProxyHost* o)
    {
        return GetDateTimeControl(o) as IUserControl<DateTime>;
    }

    internal static unsafe IEditableUserControl<DateTime> AsDateTimeEditableControl(DateTimeDelegateProxyHost* o)
    {
        return GetDateTimeControl(o) as IEditableUserControl<DateTime>;
    }

    internal static unsafe Control GetEntityControl(EntityDelegateProxyHost* o)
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

    internal static unsafe IUserControl<EntityData> AsEntityUserControl(EntityDelegateProxyHost* o)
    {
        return GetEntityControl(o) as IUserControl<EntityData>;
    }

    internal static unsafe IEditableUserControl<EntityData> AsEntityEditableControl(EntityDelegateProxyHost* o)
    {
        return GetEntityControl(o) as IEditableUserControl<EntityData>;
    }

    internal static unsafe Control GetEntityListControl(EntityListDelegateProxyHost* o)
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

    internal static unsafe IUserControl<EntityListData> AsEntityListUserControl(EntityListDelegateProxyHost* o)
    {
        return GetEntityListControl(o) as IUserControl<EntityListData>;
    }

    internal static unsafe IEditableUserControl<EntityListData> AsEntityListEditableControl(EntityListDelegateProxyHost* o)
    {
        return GetEntityListControl(o) as IEditableUserControl<EntityListData>;
    }

    internal static unsafe StringDelegateProxyHost.delegate_proxy_type GetOrCreateStringDelegateProxy(StringDelegateMap* o, StringDelegateProxyHost* pNativeTarget)
    {
        StringDelegateMap* ptr = (StringDelegateMap*)((nint)o + 4);
        if (GetKlDelegateProxy((StringDelegateHolder*)ptr) == null)
        {
            SetStringDelegateTarget((StringDelegateHolder*)ptr, new StringDelegateProxyHost.delegate_proxy_type(pNativeTarget));
        }
        return GetKlDelegateProxy((StringDelegateHolder*)ptr);
    }

    internal static unsafe IntDelegateProxyHost.delegate_proxy_type GetOrCreateIntDelegateProxy(IntDelegateMap* o, IntDelegateProxyHost* pNativeTarget)
    {
        IntDelegateMap* ptr = (IntDelegateMap*)((nint)o + 4);
        if (GetKmDelegateProxy((IntDelegateHolder*)ptr) == null)
        {
            SetIntDelegateTarget((IntDelegateHolder*)ptr, new IntDelegateProxyHost.delegate_proxy_type(pNativeTarget));
        }
        return GetKmDelegateProxy((IntDelegateHolder*)ptr);
    }

    internal static unsafe BoolDelegateProxyHost.delegate_proxy_type GetOrCreateBoolDelegateProxy(BoolDelegateMap* o, BoolDelegateProxyHost* pNativeTarget)
    {
        BoolDelegateMap* ptr = (BoolDelegateMap*)((nint)o + 4);
        if (GetBoolDelegateProxy((BoolDelegateHolder*)ptr) == null)
        {
            SetBoolDelegateTarget((BoolDelegateHolder*)ptr, new BoolDelegateProxyHost.delegate_proxy_type(pNativeTarget));
        }
        return GetBoolDelegateProxy((BoolDelegateHolder*)ptr);
    }

    internal static unsafe DoubleDelegateProxyHost.delegate_proxy_type GetOrCreateDoubleDelegateProxy(DoubleDelegateMap* o, DoubleDelegateProxyHost* pNativeTarget)
    {
        DoubleDelegateMap* ptr = (DoubleDelegateMap*)((nint)o + 4);
        if (GetDoubleDelegateProxy((DoubleDelegateHolder*)ptr) == null)
        {
            SetDoubleDelegateTarget((DoubleDelegateHolder*)ptr, new DoubleDelegateProxyHost.delegate_proxy_type(pNativeTarget));
        }
        return GetDoubleDelegateProxy((DoubleDelegateHolder*)ptr);
    }

    internal static unsafe DateTimeDelegateProxyHost.delegate_proxy_type GetOrCreateDateTimeDelegateProxy(DateTimeDelegateMap* o, DateTimeDelegateProxyHost* pNativeTarget)
    {
        DateTimeDelegateMap* ptr = (DateTimeDelegateMap*)((nint)o + 4);
        if (GetDateTimeDelegateProxy((DateTimeDelegateHolder*)ptr) == null)
        {
            SetDateTimeDelegateTarget((DateTimeDelegateHolder*)ptr, new DateTimeDelegateProxyHost.delegate_proxy_type(pNativeTarget));
        }
        return GetDateTimeDelegateProxy((DateTimeDelegateHolder*)ptr);
    }

    internal static unsafe EntityDelegateProxyHost.delegate_proxy_type GetOrCreateEntityDelegateProxy(EntityDelegateMap* o, EntityDelegateProxyHost* pNativeTarget)
    {
        EntityDelegateMap* ptr = (EntityDelegateMap*)((nint)o + 4);
        if (GetEntityDelegateProxy((EntityDelegateHolder*)ptr) == null)
        {
            SetEntityDelegateTarget((EntityDelegateHolder*)ptr, new EntityDelegateProxyHost.delegate_proxy_type(pNativeTarget));
        }
        return GetEntityDelegateProxy((EntityDelegateHolder*)ptr);
    }

    internal static unsafe EntityListDelegateProxyHost.delegate_proxy_type GetOrCreateEntityListDelegateProxy(EntityListDelegateMap* o, EntityListDelegateProxyHost* pNativeTarget)
    {
        EntityListDelegateMap* ptr = (EntityListDelegateMap*)((nint)o + 4);
        if (GetEntityListDelegateProxy((EntityListDelegateHolder*)ptr) == null)
        {
            SetEntityListDelegateTarget((EntityListDelegateHolder*)ptr, new EntityListDelegateProxyHost.delegate_proxy_type(pNativeTarget));
        }
        return GetEntityListDelegateProxy((EntityListDelegateHolder*)ptr);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe StringDelegateHolder* SetStringDelegateTarget(StringDelegateHolder* o, StringDelegateProxyHost.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe IntDelegateHolder* SetIntDelegateTarget(IntDelegateHolder* o, IntDelegateProxyHost.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe BoolDelegateHolder* SetBoolDelegateTarget(BoolDelegateHolder* o, BoolDelegateProxyHost.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DoubleDelegateHolder* SetDoubleDelegateTarget(DoubleDelegateHolder* o, DoubleDelegateProxyHost.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DateTimeDelegateHolder* SetDateTimeDelegateTarget(DateTimeDelegateHolder* o, DateTimeDelegateProxyHost.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe EntityDelegateHolder* SetEntityDelegateTarget(EntityDelegateHolder* o, EntityDelegateProxyHost.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe EntityListDelegateHolder* SetEntityListDelegateTarget(EntityListDelegateHolder* o, EntityListDelegateProxyHost.delegate_proxy_type t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)o);
        gCHandle.Target = t;
        return o;
    }

    internal static unsafe IEditableUserControl2<string> AsStringEditableControl2(StringDelegateProxyHost* o)
    {
        return GetStringControl(o) as IEditableUserControl2<string>;
    }

    internal static unsafe IEditableUserControl2<int> AsIntEditableControl2(IntDelegateProxyHost* o)
    {
        return GetIntControl(o) as IEditableUserControl2<int>;
    }

    internal static unsafe IEditableUserControl2<bool> AsBoolEditableControl2(BoolDelegateProxyHost* o)
    {
        return GetBoolControl(o) as IEditableUserControl2<bool>;
    }

    internal static unsafe IEditableUserControl2<double> AsDoubleEditableControl2(DoubleDelegateProxyHost* o)
    {
        return GetDoubleControl(o) as IEditableUserControl2<double>;
    }

    internal static unsafe IEditableUserControl2<DateTime> AsDateTimeEditableControl2(DateTimeDelegateProxyHost* o)
    {
        return GetDateTimeControl(o) as IEditableUserControl2<DateTime>;
    }

    internal static unsafe IEditableUserControl2<EntityData> AsEntityEditableControl2(EntityDelegateProxyHost* o)
    {
        return GetEntityControl(o) as IEditableUserControl2<EntityData>;
    }

    internal static unsafe IEditableUserControl2<EntityListData> AsEntityListEditableControl2(EntityListDelegateProxyHost* o)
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
