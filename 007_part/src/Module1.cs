/*
 * Static helpers that let managed code reach into native C++ and MFC objects through raw byte
 * offsets, reading and writing every stored pointer and GCHandle as a 32-bit int. Many methods
 * work as a set around one GCHandle slot. An Allocate method stores a fresh handle with a null
 * target, Set and Get methods replace or read that target, and a Free method releases the handle
 * and zeroes the slot, so a slot must be allocated before it is used. Other groups do three jobs.
 * They work on standard-container pieces: a wide string with an inline buffer, and tree nodes
 * whose value at offset 12 holds a hint and a handle. They fill static error-category pointers.
 * They find Windows Forms controls either behind MFC control sites or by reflection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
	/// <summary>
	/// Placement-style delete overload with an empty body; the construct helpers below call it from
	/// their finally blocks, so a failed construction releases nothing here.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place)
	{
	}

	internal static void ThrowIfOleFailed(int hr)
	{
		// Every path ends in a throw: the one HRESULT tested here raises an MFC memory exception,
		// and any other value, zero included, falls through to AfxThrowOleException carrying hr.
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal unsafe static void RegisterExitHandler()
	{
		// Registers bae through _atexit_m so it runs at exit.
		_atexit_m(&bae);
	}

	internal unsafe static void ThrowBadWeakPtr(std.tr1.bad_weak_ptr* self)
	{
		// The bad_weak_ptr is handed to byn viewed as its std.exception base.
		byn((std.exception*)self);
	}

	internal unsafe static void InitializeMgCache()
	{
		// Stores the pointer SystemErrorCategory returns in mg; each Initialize*Cache method below
		// does the same for its own static field, some with GenericErrorCategory instead.
		mg = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeNxCache()
	{
		nx = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeNkCache()
	{
		nk = (void*)GenericErrorCategory();
	}

	internal unsafe static void ResetStringBuffer(std.az* self)
	{
		// Capacity sits at offset 20 and length at offset 16; a capacity of 8 or more means the
		// first word points to a heap buffer to free, while 7 or less means the characters are
		// inline in the first 16 bytes. Afterwards the string is empty inline: capacity 7, length
		// 0, first char zero.
		if (8u <= *(uint*)((byte*)self + 20))
		{
			delete((void*)*(int*)self);
		}
		*(int*)((byte*)self + 20) = 7;
		*(int*)((byte*)self + 16) = 0;
		*(short*)self = 0;
	}

	internal unsafe static void ResetSharedPointer(std.tr1.bo* self)
	{
		bas((std.tr1.bq*)self);
	}

	internal unsafe static void SwapBytes(sbyte* _Left, sbyte* _Right)
	{
		sbyte temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static void InitializePrCache()
	{
		pr = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeQsCache()
	{
		qs = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeQeCache()
	{
		qe = (void*)GenericErrorCategory();
	}

	internal unsafe static Control GetSiteControl(Microsoft.VisualC.MFC.CWinFormsControlSite* self)
	{
		// The control site keeps a GCHandle to its CWinFormsEventsHelper at offset 240; the
		// helper's m_pControl is the hosted Windows Forms control.
		ControlSiteWrapper* site = (ControlSiteWrapper*)((byte*)self + 240);
		Control control = GetEventsHelperHandleTarget(site).m_pControl;
		// A null helper target or a null control raises AfxThrowInvalidArgException, so callers
		// never receive null from this method.
		if (GetEventsHelperTarget(site) == null || control == null)
		{
			AfxThrowInvalidArgException();
		}
		return control;
	}

	internal unsafe static void FreeCreationInfoHandle(Microsoft.VisualC.MFC.CControlCreationInfoEx* self)
	{
		// Offset 4 holds the handle as a 32-bit int; it is freed and the slot set to zero.
		GCHandle handle = (GCHandle)(IntPtr)(*(int*)((byte*)self + 4));
		handle.Free();
		*(int*)((byte*)self + 4) = 0;
	}

	internal unsafe static void FreeHitLinkTable(c.t_NativeManagedHitLinkTable* self)
	{
		// The handle is the table's second word, 4 bytes in.
		FreeRtfHandle((fm*)((byte*)self + 4));
	}

	internal unsafe static void ReleaseManagedControl(CWinFormsControl_Managed* self)
	{
		// bza receives the object viewed as its CWnd base.
		bza((CWnd*)(void*)self);
	}

	internal unsafe static UserControl GetUserControlFromSite(CWinFormsControl_Managed* self)
	{
		// Offset 108 holds the control-site pointer; a null site returns null without throwing.
		Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)self + 108));
		UserControl result = null;
		if (controlSite != null)
		{
			ControlSiteWrapper* site = (ControlSiteWrapper*)((byte*)controlSite + 240);
			Control control = GetEventsHelperHandleTarget(site).m_pControl;
			if (GetEventsHelperTarget(site) == null || control == null)
			{
				AfxThrowInvalidArgException();
			}
			// The cast throws InvalidCastException if the hosted control is not a UserControl.
			result = (UserControl)control;
		}
		return result;
	}

	internal unsafe static void ReleaseDialogWrapper(CWinFormsDialog_Wrapper* self)
	{
		bzp((CDialog*)(void*)self);
	}

	internal unsafe static void ResizeManagedDialog(CWinFormsDialog_Managed* self, int nWidth, int nHeight)
	{
		// The dialog keeps a GCHandle to its UserControl at offset 264; with a null target the new
		// size is ignored.
		fj* ptr = (fj*)((byte*)self + 264);
		if (GetUserControlTarget(ptr) != null)
		{
			GetUserControlHandleTarget(ptr).Width = nWidth;
			GetUserControlHandleTarget(ptr).Height = nHeight;
		}
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static fj* AllocateGCHandle(fj* self)
	{
		// A normal handle with no target yet; SetGCHandleTarget fills it and FreeGCHandle releases
		// it, so this runs first on a fresh slot.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)value.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeGCHandle(fj* self)
	{
		// The slot's int is turned back into the handle, freed, then zeroed so the slot no longer
		// holds the released value.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static fj* SetGCHandleTarget(fj* self, UserControl t)
	{
		// Changing the target keeps the same handle value in the slot, so anything holding that
		// slot still sees the new control.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Target = t;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static UserControl GetUserControlTarget(fj* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		// GetUserControlTarget and GetUserControlHandleTarget read the slot identically;
		// ResizeManagedDialog uses the first as its null test and the second to set the size.
		return (UserControl)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static UserControl GetUserControlHandleTarget(fj* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (UserControl)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Microsoft.VisualC.MFC.CWinFormsEventsHelper GetEventsHelperTarget(ControlSiteWrapper* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Microsoft.VisualC.MFC.CWinFormsEventsHelper GetEventsHelperHandleTarget(ControlSiteWrapper* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRtfHandle(fm* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal unsafe static SolroFen.Frontend.Views.Events.UpdateEventArgs.UPDATE_TYPE GetUpdateTypeFromHandle(fm* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		// The target is a boxed enum unboxed here; a null or differently typed target throws at
		// the cast.
		return (SolroFen.Frontend.Views.Events.UpdateEventArgs.UPDATE_TYPE)handle.Target;
	}

	internal unsafe static std.fo* CopyIteratorNode(std.fn* self, std.fo* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqualHandles(std.fg* self, std.fg* _Right)
	{
		// Equality compares only the first word, the stored pointer.
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static void FreeHitLinkEntry(std.fp* self)
	{
		// An entry keeps its hint int at offset 0 and a hit-link table at 4, whose handle is at 4
		// inside the table, 8 bytes into the entry.
		c.t_NativeManagedHitLinkTable* ptr = (c.t_NativeManagedHitLinkTable*)((byte*)self + 4);
		FreeRtfHandle((fm*)((byte*)ptr + 4));
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static fm* AllocateRtfHandle(fm* self)
	{
		// Same pattern as AllocateGCHandle: a target-less handle that must later be released with
		// FreeRtfHandle.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)value.ToPointer();
		return self;
	}

	internal unsafe static void ReleaseFsBlock(std.fs* self)
	{
		// Frees the block whose pointer sits at offset 4.
		delete((void*)*(int*)((byte*)self + 4));
	}

	internal unsafe static CSolroFenFrontend_UpdateHint.Hint* GetNodeHintValue(std.ft._Node* _Pnode)
	{
		// A node's value begins at byte 12, after three 4-byte links at offsets 0, 4 and 8.
		return (CSolroFenFrontend_UpdateHint.Hint*)((byte*)_Pnode + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsHintLessThan(std.fh* self, CSolroFenFrontend_UpdateHint.Hint* _Left, CSolroFenFrontend_UpdateHint.Hint* _Right)
	{
		// Hints are ordered by their leading int: 3 against 5 gives true, 5 against 5 gives false.
		return *(int*)_Left < *(int*)_Right;
	}

	internal unsafe static std.ft._Node* GetNodeFromIterator(std.fu* self)
	{
		return (std.ft._Node*)(*(int*)self);
	}

	internal unsafe static std.fp* GetNodeValuePointer(std.ft._Node* _Pnode)
	{
		return (std.fp*)((byte*)_Pnode + 12);
	}

	internal unsafe static void FreeTreeNode(std.fv* self, std.ft._Node* _Ptr, uint count)
	{
		// count is ignored; exactly one node is deleted per call.
		delete((void*)_Ptr);
	}

	internal unsafe static std.ft._Node** GetHeadNodeLink(std.fn* self)
	{
		// Reads the container's node pointer at offset 4 and returns the address of the link 4
		// bytes into that node; GetRootLink does the same at 8.
		return (std.ft._Node**)(*(int*)((byte*)self + 4) + 4);
	}

	internal unsafe static sbyte* GetNodeIsNilFlag(std.ft._Node* _Pnode)
	{
		// The flag bytes at 24 and 25 follow the 12-byte value that starts at offset 12.
		return (sbyte*)((byte*)_Pnode + 24);
	}

	internal unsafe static sbyte* GetNodeColorFlag(std.ft._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 25);
	}

	internal unsafe static std.ft._Node** GetNodeParentLink(std.ft._Node* _Pnode)
	{
		return (std.ft._Node**)_Pnode;
	}

	internal unsafe static std.ft._Node** GetNodeLeftLink(std.ft._Node* _Pnode)
	{
		return (std.ft._Node**)((byte*)_Pnode + 4);
	}

	internal unsafe static std.ft._Node** GetNodeRightLink(std.ft._Node* _Pnode)
	{
		return (std.ft._Node**)((byte*)_Pnode + 8);
	}

	internal unsafe static void FreeTreeSubtree(std.fn* self, std.ft._Node* _Rootnode)
	{
		std.ft._Node* next = _Rootnode;
		// The loop runs while the byte at offset 25 of the current node is zero. For each node it
		// recurses down the link at offset 8 and steps to the link at offset 0. It then frees the
		// handle 20 bytes in (value at 12, table at 4, handle at 4) and deletes the node. A chain
		// of two nodes ending in one with that byte set frees two nodes and stops.
		while (*(sbyte*)((byte*)_Rootnode + 25) == 0)
		{
			FreeTreeSubtree(self, (std.ft._Node*)(*(int*)((byte*)next + 8)));
			// The next link is read before delete, since the node's memory is gone afterwards.
			next = (std.ft._Node*)(*(int*)next);
			FreeRtfHandle((fm*)((byte*)(c.t_NativeManagedHitLinkTable*)((byte*)(std.fp*)((byte*)_Rootnode + 12) + 4) + 4));
			delete((void*)_Rootnode);
			_Rootnode = next;
		}
	}

	internal unsafe static std.ft._Node** GetRootLink(std.fn* self)
	{
		return (std.ft._Node**)(*(int*)((byte*)self + 4) + 8);
	}

	internal unsafe static std.fg* ClearHandleIterator(std.fg* self)
	{
		// bdb runs on the same object viewed as std.fu, and the original pointer is returned for
		// chaining.
		bdb((std.fu*)self);
		return self;
	}

	internal unsafe static CSolroFenFrontend_UpdateHint.Hint* ToHintPointer(std.fp* _Val)
	{
		// The hint is the first field of an entry, so the entry pointer doubles as a hint pointer.
		return (CSolroFenFrontend_UpdateHint.Hint*)_Val;
	}

	internal unsafe static std.fp* IdentityPointer(std.fp* _Val)
	{
		return _Val;
	}

	internal unsafe static void FreeHitLinkDestination(std.fr* _Alval, std.fp* _Pdest)
	{
		// Only the destination's handle is released; the entry's memory stays with the caller.
		c.t_NativeManagedHitLinkTable* table = (c.t_NativeManagedHitLinkTable*)((byte*)_Pdest + 4);
		FreeRtfHandle((fm*)((byte*)table + 4));
	}

	internal unsafe static std.fg* ResetHandleIterator(std.fg* self)
	{
		bdj((std.fu*)self);
		return self;
	}

	internal unsafe static void ConstructHitLinkEntry(std.fr* _Alval, std.fp* _Pdest, std.fp* _Src)
	{
		std.fp* ptr = _Pdest;
		bool done = false;
		try
		{
			// A null destination skips construction but still counts as done, so nothing is
			// thrown.
			if (_Pdest != null)
			{
				InitializeHintEntry((std.fq*)_Pdest, (CSolroFenFrontend_UpdateHint.Hint*)_Src, (c.t_NativeManagedHitLinkTable*)((byte*)_Src + 4));
			}
			done = true;
		}
		finally
		{
			// If InitializeHintEntry throws, only the empty placement delete runs and the
			// exception continues outward.
			if (!done)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal unsafe static std.fq* InitializeHintEntry(std.fq* self, CSolroFenFrontend_UpdateHint.Hint* _Val1, c.t_NativeManagedHitLinkTable* _Val2)
	{
		*(int*)self = *(int*)_Val1;
		c.t_NativeManagedHitLinkTable* ptr = (c.t_NativeManagedHitLinkTable*)((byte*)self + 4);
		*(int*)ptr = *(int*)_Val2;
		// The handle is not shared: a new one is allocated for the same target, so source and copy
		// each own a handle, and each must be freed on its own by FreeHitLinkEntry,
		// FreeHitLinkDestination or FreeTreeSubtree.
		nint num = (nint)((byte*)ptr + 4);
		IntPtr value = new IntPtr(*(int*)((byte*)_Val2 + 4));
		IntPtr value2 = (IntPtr)GCHandle.Alloc(((GCHandle)value).Target);
		*(int*)num = (int)value2.ToPointer();
		return self;
	}

	internal unsafe static void FreeMemory(void* p)
	{
		delete(p);
	}

	internal unsafe static void* AllocateMemory(uint nSize)
	{
		// Memory from OperatorNew is released by FreeMemory through delete.
		return OperatorNew(nSize);
	}

	internal unsafe static void InitializeSeCache()
	{
		se = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeTaCache()
	{
		ta = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeSqCache()
	{
		sq = (void*)GenericErrorCategory();
	}

	internal unsafe static uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
	{
		// Forwards unchanged to FormatMessageW, so lpBuffer receives UTF-16 text and nSize counts
		// characters.
		return FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
	}

	internal unsafe static void InitializeUdCache()
	{
		ud = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeVoCache()
	{
		vo = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeVeCache()
	{
		ve = (void*)GenericErrorCategory();
	}

	internal unsafe static int GetViewbarDockState(CSolroFenFrontend_WinFormViewbar* self)
	{
		// The dock state is the int at offset 40.
		return *(int*)((byte*)self + 40);
	}

	internal unsafe static CSolroFenFrontend_DockingPane* DockViewbar(CSolroFenFrontend_WinFormViewbar* self, uint dwOptions, int DockingDirection)
	{
		// The viewbar is passed as its CSolroFenFrontend_ViewBar base, with options and direction
		// unchanged.
		return cac((CSolroFenFrontend_ViewBar*)(void*)self, dwOptions, DockingDirection);
	}

	internal unsafe static CWinApp* AfxGetApp()
	{
		// The application object pointer is the second word of the module state.
		return (CWinApp*)(*(int*)((byte*)AfxGetModuleState() + 4));
	}

	internal unsafe static CWaitCursor* BeginWaitCursor(CWaitCursor* self)
	{
		// Passes the current application to cfc and returns the caller's object unchanged.
		cfc((CWinApp*)(*(int*)((byte*)AfxGetModuleState() + 4)));
		return self;
	}

	internal unsafe static void ResetBoolStruct(std._Bool_struct* self)
	{
	}

	internal unsafe static void InitializeYyCache()
	{
		yy = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAdeCache()
	{
		ade = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAayCache()
	{
		aay = (void*)GenericErrorCategory();
	}

	internal unsafe static CSolroFen_PlancontrolInterface* SelectPlancontrolInterface(CSolroFen_PlancontrolInterface* self, CSolroFen_PlancontrolInterface* other)
	{
		// other is ignored; self always comes back.
		return self;
	}

	internal unsafe static void RegisterZuMessage()
	{
		// Stores in zu the id RegisterWindowMessageW returns for agy; the same string yields the
		// same id for every window in the session.
		zu = RegisterWindowMessageW(agy);
	}

	internal unsafe static void* DestroySqlStatement(CSolroFen_SqlStatement* self, uint p)
	{
		// ccl tears the statement down first; bit 0 of p then decides whether its memory is freed
		// too. The same pointer is returned either way.
		ccl(self);
		if ((p & 1) != 0)
		{
			delete((void*)self);
		}
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsStringEqual(ATL.ay* p, char* i)
	{
		// True only when can reports 0 for the pair.
		return can(p, i) == 0;
	}

	internal unsafe static void FreeHbBlock(std.hb* self)
	{
		delete((void*)*(int*)self);
	}

	internal unsafe static void FreeHcNode(std.hd* self, std.hc._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void AdvanceBidirectionalRange(std.bp* self, std.gq _Where, std.gq _First, std.gq _Last)
	{
		// A default forward_iterator_tag is passed so bgn's tag-based overload is chosen.
		bgn(self, _Where, _First, _Last, default(std.forward_iterator_tag));
	}

	internal unsafe static void ConstructAttributeDescriptor(std.NativeEmptyValue* _Alval, CSolroFen_ComplexAttributeDescriptor** _Pdest, CSolroFen_ComplexAttributeDescriptor** _Src)
	{
		CSolroFen_ComplexAttributeDescriptor** ptr = _Pdest;
		bool done = false;
		try
		{
			// Copies one descriptor pointer into a non-null slot; the finally only calls the empty
			// placement delete.
			if (_Pdest != null)
			{
				*(int*)_Pdest = *(int*)_Src;
			}
			done = true;
		}
		finally
		{
			if (!done)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal unsafe static void ResetSharedFilter(std.tr1.bo* self, CSolroFen_Filter* _Px, std.tr1._Ref_count_base* _Rx)
	{
		// bgl gets the object as std.tr1.bq with the filter and its ref-count block, then bgu
		// receives the same pair with 0.
		bgl((std.tr1.bq*)(void*)self, _Px, _Rx);
		bgu(_Px, _Rx, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualIterator(std.gq* self, std.gq* _Right)
	{
		// Two iterators differ when their stored first words differ.
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static void InitializeAhvCache()
	{
		ahv = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAjjCache()
	{
		ajj = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAijCache()
	{
		aij = (void*)GenericErrorCategory();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDescriptorFlagSet(pit.@is.settings.DescriptorFlags* self)
	{
		// Tests bit 4 (value 16): flags 19 give (19 >> 4) & 1 = 1, so true, while flags 15 give 0,
		// so false.
		bool flag = (((*(int*)self) >> 4) & 1) != 0;
		return flag;
	}

	internal unsafe static void RegisterAibMessage()
	{
		aib = RegisterWindowMessageW(akz);
	}

	internal unsafe static int GetRtfEditZero(CSolroFenControl_WinFormRtfEditCtrl* self)
	{
		// Returns 0 for every control; self is unused.
		return 0;
	}

	internal unsafe static void SetRtfReadOnly(CSolroFenControl_WinFormRtfEditCtrl* self, int bReadOnly)
	{
		// This pointer is 116 bytes into the object whose site GetManagedRtfEdit reads, so
		// subtracting 116 reaches it; any nonzero bReadOnly sets read-only.
		GetManagedRtfEdit((Microsoft.VisualC.MFC.iz*)((byte*)self - 116)).SetReadOnly(bReadOnly != 0);
	}

	internal unsafe static int IsEnterKeyMessage(CSolroFenControl_WinFormRtfEditCtrl* self, tagMSG* pMsg)
	{
		// Offsets 4 and 8 of the 32-bit MSG hold the message id and wParam; 256 is WM_KEYDOWN and
		// 13 is VK_RETURN, so only an Enter key-down returns 1.
		if (*(int*)((byte*)pMsg + 4) == 256 && *(int*)((byte*)pMsg + 8) == 13)
		{
			return 1;
		}
		return 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeIwHandle(iw* self)
	{
		// Like every Free*Handle method here, the handle is freed and the slot zeroed.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static iw* SetIwHandleTarget(iw* self, ValueType t)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		// The boxed value replaces the target in place, leaving the slot's handle value unchanged.
		handle.Target = t;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static ValueType GetIwValueType(iw* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		// Unboxing casts throw if the target holds another type.
		return (ValueType)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeIxHandle(ix* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal unsafe static ValueType GetIxValueType(ix* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (ValueType)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeIyHandle(iy* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal unsafe static Font GetIyFont(iy* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		// The target must be a Font or null; other types throw at the cast.
		return (Font)handle.Target;
	}

	internal unsafe static TXManaged.SolroFen_ManagedRtfEdit GetManagedRtfEdit(Microsoft.VisualC.MFC.iz* self)
	{
		// Same lookup as GetUserControlFromSite: site at 108, helper handle at 240 inside it. A
		// null site gives null, and a missing helper or control throws.
		Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)self + 108));
		TXManaged.SolroFen_ManagedRtfEdit result = null;
		if (controlSite != null)
		{
			ControlSiteWrapper* site = (ControlSiteWrapper*)((byte*)controlSite + 240);
			Control control = GetEventsHelperHandleTarget(site).m_pControl;
			if (GetEventsHelperTarget(site) == null || control == null)
			{
				AfxThrowInvalidArgException();
			}
			result = (TXManaged.SolroFen_ManagedRtfEdit)control;
		}
		return result;
	}

	internal unsafe static bool* GetBoolFlagPointer(boost.jd* self)
	{
		// Returns the address of the byte at offset 1.
		return (bool*)((byte*)self + 1);
	}

	internal unsafe static ATL.ay* GetAtlStringPointer(boost.jg* self)
	{
		// The ATL string lives at offset 4.
		return (ATL.ay*)((byte*)self + 4);
	}

	internal unsafe static void InitializeAlmCache()
	{
		alm = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAlzCache()
	{
		alz = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAlpCache()
	{
		alp = (void*)GenericErrorCategory();
	}

	internal unsafe static void InitializeAmuCache()
	{
		amu = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAozCache()
	{
		aoz = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAoaCache()
	{
		aoa = (void*)GenericErrorCategory();
	}

	internal unsafe static void SetWatermarkText(CSolroFen_TxManagedRtfDocument* self, ATL.ay* csWatermark)
	{
		// self is unused; the watermark is written through byr into the string at offset 4 of the
		// object ciz returns.
		byr((ATL.ay*)((byte*)ciz() + 4), csWatermark);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeTxHandle(jm* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static jm* SetTxHandleTarget(jm* self, TXManaged.SolroFen_TXManaged t)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		// Replaces the target in place so existing holders of the slot see the new object.
		handle.Target = t;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static TXManaged.SolroFen_TXManaged GetTxManagedTarget(jm* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (TXManaged.SolroFen_TXManaged)handle.Target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualJkIterator(std.jk* self, std.jk* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static std.az* MoveStringFrom(std.az* self, std.az* _Right)
	{
		// Moving a string onto itself would free its own buffer, so that case returns at once.
		if (self != _Right)
		{
			if (8u <= *(uint*)((byte*)self + 20))
			{
				delete((void*)*(int*)self);
			}
			*(int*)((byte*)self + 20) = 7;
			*(int*)((byte*)self + 16) = 0;
			*(short*)self = 0;
			// A source with capacity under 8 is inline, so length*2+2 bytes are copied, the
			// characters plus terminator: length 5 copies 12 bytes. A heap source hands its
			// pointer over and its own first word is cleared. Length and capacity then come
			// across, and the source is left empty inline.
			if (*(uint*)((byte*)_Right + 20) < 8u)
			{
				memmove(self, _Right, (uint)(*(int*)((byte*)_Right + 16) * 2 + 2));
			}
			else
			{
				*(int*)self = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((byte*)self + 16) = *(int*)((byte*)_Right + 16);
			*(int*)((byte*)self + 20) = *(int*)((byte*)_Right + 20);
			*(int*)((byte*)_Right + 20) = 7;
			*(int*)((byte*)_Right + 16) = 0;
			*(short*)_Right = 0;
		}
		return self;
	}

	internal unsafe static void FreeJpBlock(std.jp* self)
	{
		delete((void*)*(int*)self);
	}

	internal unsafe static void FreeJqNode(std.jr* self, std.jq._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPointerInString(std.az* self, char* _Ptr)
	{
		// A null pointer is never inside the string.
		if (_Ptr != null)
		{
			char* ptr = ((8u <= *(uint*)((byte*)self + 20)) ? (char*)(*(int*)self) : (char*)self);
			if (_Ptr >= ptr)
			{
				ptr = ((8u <= *(uint*)((byte*)self + 20)) ? (char*)(*(int*)self) : (char*)self);
				// The range runs from the data start up to, but not including, data plus length*2
				// bytes, so the terminator is outside: for length 3, a pointer at byte 4 counts
				// and one at byte 6 does not.
				if ((byte*)ptr + *(int*)((byte*)self + 16) * 2 > (byte*)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal unsafe static void ConstructRtfHyperlink(std.NativeOpaqueValue* _Alval, RtfHyperlink* _Pdest, RtfHyperlink* _Src)
	{
		RtfHyperlink* rtfHyperlink = _Pdest;
		bool done = false;
		try
		{
			if (_Pdest != null)
			{
				// bju builds the hyperlink at _Pdest from _Src; if it throws, the finally only
				// calls the empty placement delete.
				bju(_Pdest, _Src);
			}
			done = true;
		}
		finally
		{
			if (!done)
			{
				delete((void*)rtfHyperlink, (void*)_Pdest);
			}
		}
	}

	internal unsafe static void ResetHfContainer(std.hf* self)
	{
		// The inner part starts at offset 96; bkp runs on it before chy sees it as std.bc.
		std.hf* inner = (std.hf*)((byte*)self + 96);
		bkp(inner);
		chy((std.bc*)(void*)inner);
	}

	internal unsafe static void ResetHhContainer(std.hh* self)
	{
		// Bit 0 of the word at offset 64 gates the release branch: cib's result chooses cij or
		// cih, and the pointer cif returns is deleted.
		if ((*(int*)((byte*)self + 64) & 1) != 0)
		{
			if (cib((std.bb*)self) != null)
			{
				cij((std.bb*)self);
			}
			else
			{
				cih((std.bb*)self);
			}
			cif((std.bb*)self);
			delete((void*)cif((std.bb*)self));
		}
		// These two calls run whether or not the branch did. Then the int at 60 is zeroed and bit
		// 0 at 64 is cleared, so a second call skips the release branch.
		cii((std.bb*)self, 0, 0, 0);
		cik((std.bb*)self, 0, 0);
		*(int*)((byte*)self + 60) = 0;
		*(int*)((byte*)self + 64) = *(int*)((byte*)self + 64) & -2;
	}

	internal unsafe static void InitializeAqxCache()
	{
		aqx = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAuaCache()
	{
		aua = (void*)SystemErrorCategory();
	}

	internal unsafe static void InitializeAsnCache()
	{
		asn = (void*)GenericErrorCategory();
	}

	internal static Type FindGenericInterfaceArgument(Type tClass, Type tInterface)
	{
		// Returns the first type argument of the first implemented interface whose generic
		// definition equals tInterface. For a class implementing IList<int> and typeof(IList<>),
		// the result is int. Non-generic interfaces are skipped, and no match gives null.
		Type[] interfaces = tClass.GetInterfaces();
		for (int i = 0; i < interfaces.Length; i++)
		{
			Type type = interfaces[i];
			if (!type.IsGenericType || type.GetGenericTypeDefinition() != tInterface)
			{
				continue;
			}
			Type[] genericArguments = type.GetGenericArguments();
			if (genericArguments != null)
			{
				return genericArguments[0];
			}
		}
		return null;
	}

	internal static Type FindUserControlType(string sAssembly, string sUserControlClass)
	{
		// Assembly.Load throws when the assembly cannot be loaded, so a null result means only
		// that no type matched.
		Assembly assembly = Assembly.Load(sAssembly);
		Type result = null;
		Type[] exportedTypes = assembly.GetExportedTypes();
		for (int i = 0; i < exportedTypes.Length; i++)
		{
			Type type = exportedTypes[i];
			Type typeFromHandle = typeof(SolroFen.Frontend.Controls.IUserControl<>);
			Type[] interfaces = type.GetInterfaces();
			for (int j = 0; j < interfaces.Length; j++)
			{
				Type type2 = interfaces[j];
				Type type3 = type2;
				if (type2.IsGenericType)
				{
					type3 = type2.GetGenericTypeDefinition();
				}
				// A type matches when one of its interfaces has IUserControl<> as its open
				// definition and its full name equals sUserControlClass ignoring case; the first
				// such exported type is returned.
				if (type3 == typeFromHandle && string.Compare(type.FullName, sUserControlClass, true) == 0)
				{
					result = type;
					return result;
				}
			}
		}
		return result;
	}

	internal unsafe static void ExecuteControlCommand(CSolroFenControl_WinFormCtrl* self, uint nCmd)
	{
		// The base object sits 116 bytes in; nCmd is cast to int, so values above int.MaxValue
		// become negative.
		cgz((CSolroFenControl_Base*)((byte*)self + 116), (int)nCmd);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeFlHandle(TypeHolder* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeKlHandle(StringDelegateHolder* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal unsafe static StringDelegateProxyHost.delegate_proxy_type GetKlDelegateProxy(StringDelegateHolder* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		// GetKlDelegateProxy and GetKlDelegateProxyAlt read the same slot the same way, as do the
		// two Km getters.
		return (StringDelegateProxyHost.delegate_proxy_type)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static StringDelegateProxyHost.delegate_proxy_type GetKlDelegateProxyAlt(StringDelegateHolder* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (StringDelegateProxyHost.delegate_proxy_type)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeKmHandle(IntDelegateHolder* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal unsafe static IntDelegateProxyHost.delegate_proxy_type GetKmDelegateProxy(IntDelegateHolder* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (IntDelegateProxyHost.delegate_proxy_type)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static IntDelegateProxyHost.delegate_proxy_type GetKmDelegateProxyAlt(IntDelegateHolder* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		return (IntDelegateProxyHost.delegate_proxy_type)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeKnHandle(BoolDelegateHolder* self)
	{
		// Frees the bool delegate proxy's handle and zeroes its slot, like the string and int
		// holders above.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}
}
