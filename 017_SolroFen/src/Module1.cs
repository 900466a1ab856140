/*
 * Helpers for a module that mixes managed and native code. Most of the code works on raw vector
 * buffers. Each buffer holds three 32-bit pointers (first element, one past the last element, end
 * of capacity) with an allocator at offset 12, and the helpers append, copy, count, destroy and
 * free elements of fixed byte sizes there. Other helpers free or read GC handles stored as 32-bit
 * integers, and a long run of InitSlot methods fills the static slot fields. The rest supports
 * module load and unload: deciding whether to skip initialization, throwing load exceptions, and
 * registering exit and uninitializer callbacks. Every append grows the buffer when last equals end
 * before it constructs at last, and it moves last forward only after construction succeeds.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using b;
using SolroFen;
using SolroFen.Internal.Native;
using SolroFen.Model.Userdata;
using pit.Tracer;

internal partial class Module1
{
    /// <summary>
    /// Two-argument delete with an empty body; the failure paths of the append and construct
    /// helpers below call it, so those paths release nothing.
    /// </summary>
    internal static unsafe void delete(void* o, void* p)
    {
    }
    /// <summary>
    /// Maps an HRESULT to an exception: the one code tested below goes to the memory-exception
    /// thrower, and every value reaches AfxThrowOleException unless the earlier call does not
    /// return.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        // Only this exact value takes the memory path; any other failure or success code skips it.
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }
    /// <summary>
    /// Registers OnModuleExit with _atexit_m so it runs when the module shuts down.
    /// </summary>
    internal unsafe static void RegisterExitHandler()
    {
        _atexit_m(&OnModuleExit);
    }
    /// <summary>
    /// Each InitSlot method stores one fresh entry in its own static slot field. Slots are filled
    /// in groups of three: two from CreateSlotEntry and then one from CreateUninitSlotEntry.
    /// </summary>
    internal unsafe static void InitSlot01()
    {
        slot01 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot02()
    {
        slot02 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot03()
    {
        // The third slot of each group comes from CreateUninitSlotEntry, not CreateSlotEntry.
        slot03 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Frees the GC handle whose value sits in the first 32 bits at o, then zeroes that int so the
    /// stored value is not used as a live handle again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void ReleaseGcHandle(GcHandleRef* o)
    {
        // Only 32 bits are read, so the handle value must fit in an int.
        IntPtr intPtr = new IntPtr(*(int*)o);
        GCHandle gcHandle = (GCHandle)intPtr;
        // Free releases the handle; after this the handle value must not be converted or freed
        // again.
        gcHandle.Free();
        *(int*)o = 0;
    }
    /// <summary>
    /// Reads the GC handle stored at o and returns its target. The cast throws InvalidCastException
    /// if the target is not an Assembly, and the handle is left allocated.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Assembly GetAssemblyFromGcHandle(GcHandleRef* o)
    {
        IntPtr intPtr = new IntPtr(*(int*)o);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (Assembly)gcHandle.Target;
    }
    /// <summary>
    /// Same release sequence as ReleaseGcHandle, applied to the wider handle reference type; it
    /// still reads and clears only the first 32 bits.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void ReleaseGcHandleWide(GcHandleRefWide* o)
    {
        IntPtr intPtr = new IntPtr(*(int*)o);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(int*)o = 0;
    }
    internal unsafe static void InitSlot04()
    {
        slot04 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot05()
    {
        slot05 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot06()
    {
        slot06 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot07()
    {
        slot07 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot08()
    {
        slot08 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot09()
    {
        slot09 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Frees a block with the one-argument delete, not the empty two-argument overload above.
    /// </summary>
    internal unsafe static void FreeBlock(void* p)
    {
        delete(p);
    }
    /// <summary>
    /// Has an empty body, as does DumpCObject below; calling either has no effect.
    /// </summary>
    internal unsafe static void DestroyCObject(CObject* o)
    {
    }
    internal unsafe static void DumpCObject(CObject* o, CDumpContext* dc)
    {
    }
    internal unsafe static void InitSlot10()
    {
        slot10 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot11()
    {
        slot11 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot12()
    {
        slot12 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Clears an entity vector by delegating to DestroyEntityList, which also resets all three
    /// pointers to zero.
    /// </summary>
    internal unsafe static void ResetEntityList(std.EntityVector* o)
    {
        DestroyEntityList(o);
    }
    /// <summary>
    /// Each Deallocate helper ignores its allocator and count and frees the block with the
    /// one-argument delete.
    /// </summary>
    internal unsafe static void DeallocateAtlNode(std.NativeCharAllocator* o, NativeStrings.NativeChar* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal unsafe static void DeallocateIntBlock(std.IntAllocator* o, int* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal unsafe static void DeallocateNamedValueBlock(std.NamedValueAllocator* o, NamedValue* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Writes the vector's first pointer (offset 0) into the iterator p and returns p, so the
    /// caller's iterator storage is reused.
    /// </summary>
    internal unsafe static std.EntityIterator* GetEntityListBegin(std.EntityVector* o, std.EntityIterator* p)
    {
        *(int*)p = *(int*)o;
        return p;
    }
    /// <summary>
    /// Writes the one-past-last pointer (offset 4) into p; iterating from begin to this end visits
    /// every element.
    /// </summary>
    internal unsafe static std.EntityIterator* GetEntityListEnd(std.EntityVector* o, std.EntityIterator* p)
    {
        *(int*)p = *(int*)((byte*)o + 4);
        return p;
    }
    /// <summary>
    /// Counts elements as (last - first) / 36, since each entity is 36 bytes. For example, first
    /// 1000 and last 1108 give 108 / 36 = 3.
    /// </summary>
    internal unsafe static uint GetEntityListCount(std.EntityVector* o)
    {
        return (uint)((*(int*)((byte*)o + 4) - *(int*)o) / 36);
    }
    /// <summary>
    /// Destroys every entity, frees the buffer and zeroes first, last and end. An empty vector
    /// (first zero) only has its three pointers zeroed.
    /// </summary>
    internal unsafe static void DestroyEntityList(std.EntityVector* o)
    {
        if (*(int*)o != 0)
        {
            // Iterators are orphaned before any element is destroyed, so none can still refer to
            // the freed storage.
            OrphanAllIterators((std._Container_base0*)o);
            Entity* ptr = (Entity*)(*(int*)((byte*)o + 4));
            Entity* ptr2 = (Entity*)(*(int*)o);
            // Walks from first to last in 36-byte steps, destroying each element in place; if
            // first equals last, no destructor runs.
            if (ptr2 != ptr)
            {
                do
                {
                    DestroyEntity(ptr2);
                    ptr2 = (Entity*)((byte*)ptr2 + 36);
                }
                while (ptr2 != ptr);
            }
            // Frees the whole block through its first pointer after every element has been
            // destroyed.
            delete((void*)(*(int*)o));
        }
        *(int*)o = 0;
        *(int*)((byte*)o + 4) = 0;
        *(int*)((byte*)o + 8) = 0;
    }
    internal unsafe static void DeallocateFilterBlock(std.FilterAllocator* o, Filter* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal unsafe static void DeallocateSortingBlock(std.SortingAllocator* o, Sorting* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal unsafe static void DeallocatePointerBlock(std.PointerEntryAllocator* o, std.PointerEntry* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal unsafe static void InitSlot13()
    {
        slot13 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot14()
    {
        slot14 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot15()
    {
        slot15 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Appends a copy of *_Val at the end. If _Val points into the vector's own storage, its index
    /// is saved before growing, because growing may move the buffer and leave _Val dangling.
    /// </summary>
    internal unsafe static void InsertAtlItem(std.NativeCharVector* o, NativeStrings.NativeChar* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        // _Val aliases an element only when first <= _Val < last, compared as unsigned addresses.
        // For example, with first 0x1000 and last 0x1010, _Val 0x1008 is inside and 0x1010 is not.
        bool inside = (uint)_Val < num && (uint)(*(int*)o) <= (uint)_Val;
        if (inside)
        {
            // Element index from the byte offset, with 4-byte elements: 0x1008 - 0x1000 = 8, and 8
            // >> 2 gives index 2.
            nint num3 = ((nint)_Val - *(int*)o) >> 2;
            // The buffer is full when the last value read before any growth equals end of
            // capacity; it then grows by at least one element.
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowNativeCharVector(o, 1u);
            }
            // Re-derives the source from the possibly new first pointer. Index 2 with a new first
            // of 0x2000 gives 0x2008.
            NativeStrings.NativeChar* ptr = (NativeStrings.NativeChar*)(num3 * 4 + *(int*)o);
            NativeStrings.NativeChar* ptr2 = (NativeStrings.NativeChar*)(*(int*)((byte*)o + 4));
            NativeStrings.NativeChar* ptr3 = ptr2;
            bool flag = false;
            // Copy-constructs at the old last; only if that succeeds does the step after the
            // finally move last forward by 4 bytes. If the copy throws, last is unchanged and the
            // exception propagates.
            try
            {
                if (ptr2 != null)
                {
                    CopyConstructNativeChar(ptr2, ptr);
                }
                flag = true;
            }
            finally
            {
                // The two-argument delete called here has an empty body, so a failed construction
                // frees nothing.
                if (!flag)
                {
                    delete((void*)ptr3, (void*)ptr2);
                }
            }
            *(int*)((byte*)o + 4) += 4;
        }
        else
        {
            // Source outside the buffer: growing cannot invalidate _Val, so it is used directly
            // after any growth.
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowNativeCharVector(o, 1u);
            }
            NativeStrings.NativeChar* ptr4 = (NativeStrings.NativeChar*)(*(int*)((byte*)o + 4));
            NativeStrings.NativeChar* ptr5 = ptr4;
            bool flag2 = false;
            try
            {
                if (ptr4 != null)
                {
                    CopyConstructNativeChar(ptr4, _Val);
                }
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    delete((void*)ptr5, (void*)ptr4);
                }
            }
            *(int*)((byte*)o + 4) += 4;
        }
    }
    /// <summary>
    /// Same append logic as InsertAtlItem for 4-byte ints, but it copies by plain assignment
    /// instead of calling a copy-constructor.
    /// </summary>
    internal unsafe static void InsertIntItem(std.IntVector* o, int* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        bool inside = (uint)_Val < num && (uint)(*(int*)o) <= (uint)_Val;
        if (inside)
        {
            // Index is saved before growing. For example, _Val = first + 12 gives index 3, which
            // is reread at the new first + 12 after growth.
            nint num3 = ((nint)_Val - *(int*)o) >> 2;
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowIntVector(o, 1u);
            }
            int* ptr = (int*)(num3 * 4 + *(int*)o);
            int* ptr2 = (int*)(*(int*)((byte*)o + 4));
            int* ptr3 = ptr2;
            bool flag = false;
            try
            {
                // A null last pointer, as in a never-allocated vector that growth did not fill,
                // skips the write; last is still moved forward afterwards.
                if (ptr2 != null)
                {
                    *ptr2 = *ptr;
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr3, (void*)ptr2);
                }
            }
            *(int*)((byte*)o + 4) += 4;
        }
        else
        {
            // A value outside the buffer is read from _Val after any growth, since growth cannot
            // move it.
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowIntVector(o, 1u);
            }
            void* ptr4 = (void*)(*(int*)((byte*)o + 4));
            int* ptr5 = (int*)ptr4;
            bool flag2 = false;
            try
            {
                if (ptr4 != null)
                {
                    *(int*)ptr4 = *_Val;
                }
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    delete((void*)ptr5, ptr4);
                }
            }
            *(int*)((byte*)o + 4) += 4;
        }
    }
    /// <summary>
    /// Copy-constructs *_Src into the slot at _Pdest only when _Pdest is not null; the allocator
    /// argument is not used.
    /// </summary>
    internal unsafe static void ConstructAtlItem(std.NativeCharAllocator* _Alval, NativeStrings.NativeChar* _Pdest, NativeStrings.NativeChar* _Src)
    {
        void* ptr = (void*)_Pdest;
        bool flag = false;
        try
        {
            if (_Pdest != null)
            {
                CopyConstructNativeChar(_Pdest, _Src);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Copies the range [_First, _Last) into raw storage at _Ptr using the vector's allocator
    /// (offset 12) and returns the element-copy helper's result. The non-scalar tag selects
    /// element-by-element construction.
    /// </summary>
    internal unsafe static NativeStrings.NativeChar* CopyAtlRange(std.NativeCharVector* o, NativeStrings.NativeChar* _First, NativeStrings.NativeChar* _Last, NativeStrings.NativeChar* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyNativeChars(_First, _Last, _Ptr, (std.NativeCharAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    /// <summary>
    /// Int ranges need no constructors, so they are copied as bytes with memmove, which also allows
    /// source and destination to overlap.
    /// </summary>
    internal unsafe static int* CopyIntRange(std.IntVector* o, int* _First, int* _Last, int* _Ptr)
    {
        // Byte count is element count times 4. For example, _First 0x100 and _Last 0x10C give 12
        // >> 2 = 3 elements and 12 bytes.
        uint num = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // Returns the address just past the last copied int: _Ptr + 12 bytes for the three-element
        // example.
        return (int*)((byte*)memmove((void*)_Ptr, (void*)_First, num) + num);
    }
    internal unsafe static void InitSlot16()
    {
        slot16 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot17()
    {
        slot17 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot18()
    {
        slot18 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Appends a PointerEntry (8 bytes). Both paths grow first when the buffer is full; only the
    /// inside path saves an index so it can re-derive the source afterwards.
    /// </summary>
    internal unsafe static void InsertEaItem(std.PointerEntryVector* o, std.PointerEntry* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        bool inside = (uint)_Val < num && (uint)(*(int*)o) <= (uint)_Val;
        if (inside)
        {
            // Index from the byte offset with 8-byte elements: offset 24 >> 3 gives index 3.
            uint num3 = (uint)(int)(((nint)_Val - *(int*)o) >> 3);
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowPointerEntryVector(o, 1u);
            }
            // Aliased source: constructs at last through the allocator at offset 12 from first +
            // index * 8. Last is moved forward only after this call returns.
            ConstructPointerEntry((std.PointerEntryAllocator*)((byte*)o + 12), (std.PointerEntry*)(*(int*)((byte*)o + 4)), (std.PointerEntry*)((int)(num3 * 8u) + *(int*)o));
            *(int*)((byte*)o + 4) += 8;
        }
        else
        {
            // Outside source: copy-constructs directly from _Val without going through the
            // allocator.
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowPointerEntryVector(o, 1u);
            }
            CopyConstructPointerEntry((std.PointerEntry*)(*(int*)((byte*)o + 4)), _Val);
            *(int*)((byte*)o + 4) += 8;
        }
    }
    /// <summary>
    /// Copies PointerEntry items into raw storage at _Ptr with the vector's allocator and returns
    /// the element-copy helper's result.
    /// </summary>
    internal unsafe static std.PointerEntry* CopyEaRange(std.PointerEntryVector* o, std.PointerEntry* _First, std.PointerEntry* _Last, std.PointerEntry* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyPointerEntries(_First, _Last, _Ptr, (std.PointerEntryAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    internal unsafe static void InitSlot19()
    {
        slot19 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot20()
    {
        slot20 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot21()
    {
        slot21 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot22()
    {
        slot22 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot23()
    {
        slot23 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot24()
    {
        slot24 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Appends a 52-byte Attribute using the same aliasing, growth and construction order as the
    /// other append helpers.
    /// </summary>
    internal unsafe static void InsertAttributeItem(std.AttributeVector* o, SolroFen.Internal.Native.Attribute* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        bool inside = (uint)_Val < num && (uint)(*(int*)o) <= (uint)_Val;
        if (inside)
        {
            // 52 is not a power of two, so the index needs a division. For example, offset 104 /
            // 52 gives index 2.
            nint num3 = ((nint)_Val - *(int*)o) / 52;
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowAttributeVector(o, 1u);
            }
            // Index * 52 plus the current first locates the source after any reallocation.
            SolroFen.Internal.Native.Attribute* ptr = (SolroFen.Internal.Native.Attribute*)(num3 * 52 + *(int*)o);
            SolroFen.Internal.Native.Attribute* ptr2 = (SolroFen.Internal.Native.Attribute*)(*(int*)((byte*)o + 4));
            SolroFen.Internal.Native.Attribute* ptr3 = ptr2;
            bool flag = false;
            try
            {
                if (ptr2 != null)
                {
                    CopyConstructAttribute(ptr2, ptr);
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr3, (void*)ptr2);
                }
            }
            *(int*)((byte*)o + 4) += 52;
        }
        else
        {
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowAttributeVector(o, 1u);
            }
            void* ptr4 = (void*)(*(int*)((byte*)o + 4));
            SolroFen.Internal.Native.Attribute* ptr5 = (SolroFen.Internal.Native.Attribute*)ptr4;
            bool flag2 = false;
            try
            {
                if (ptr4 != null)
                {
                    CopyConstructAttribute((SolroFen.Internal.Native.Attribute*)ptr4, _Val);
                }
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    delete((void*)ptr5, ptr4);
                }
            }
            *(int*)((byte*)o + 4) += 52;
        }
    }
    /// <summary>
    /// Frees the attribute block without running element destructors; elements must already be
    /// destroyed.
    /// </summary>
    internal unsafe static void DeallocateAttributeBlock(std.AttributeAllocator* o, SolroFen.Internal.Native.Attribute* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal unsafe static SolroFen.Internal.Native.Attribute* CopyAttributeRange(std.AttributeVector* o, SolroFen.Internal.Native.Attribute* _First, SolroFen.Internal.Native.Attribute* _Last, SolroFen.Internal.Native.Attribute* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyAttributes(_First, _Last, _Ptr, (std.AttributeAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    internal unsafe static NamedValue* CopyNamedValueRange(std.NamedValueVector* o, NamedValue* _First, NamedValue* _Last, NamedValue* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyNamedValues(_First, _Last, _Ptr, (std.NamedValueAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    /// <summary>
    /// Copy-constructs an Attribute at _Pdest only when _Pdest is not null; the allocator argument
    /// is unused.
    /// </summary>
    internal unsafe static void ConstructAttributeItem(std.AttributeAllocator* _Alval, SolroFen.Internal.Native.Attribute* _Pdest, SolroFen.Internal.Native.Attribute* _Src)
    {
        void* ptr = (void*)_Pdest;
        bool flag = false;
        try
        {
            if (_Pdest != null)
            {
                CopyConstructAttribute(_Pdest, _Src);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, (void*)_Pdest);
            }
        }
    }
    internal unsafe static void InitSlot25()
    {
        slot25 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot26()
    {
        slot26 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot27()
    {
        slot27 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Appends a 44-byte Filter. The source index is saved before any growth, so a Filter from the
    /// vector itself survives reallocation.
    /// </summary>
    internal unsafe static void InsertFilterItem(std.FilterVector* o, Filter* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        bool inside = (uint)_Val < num && (uint)(*(int*)o) <= (uint)_Val;
        if (inside)
        {
            // Offset 88 / 44 gives index 2, which later becomes new first + 88.
            nint num3 = ((nint)_Val - *(int*)o) / 44;
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowFilterVector(o, 1u);
            }
            Filter* ptr = (Filter*)(num3 * 44 + *(int*)o);
            Filter* ptr2 = (Filter*)(*(int*)((byte*)o + 4));
            Filter* ptr3 = ptr2;
            bool flag = false;
            try
            {
                if (ptr2 != null)
                {
                    CopyConstructFilter(ptr2, ptr);
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr3, (void*)ptr2);
                }
            }
            *(int*)((byte*)o + 4) += 44;
        }
        else
        {
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowFilterVector(o, 1u);
            }
            void* ptr4 = (void*)(*(int*)((byte*)o + 4));
            Filter* ptr5 = (Filter*)ptr4;
            bool flag2 = false;
            try
            {
                if (ptr4 != null)
                {
                    CopyConstructFilter((Filter*)ptr4, _Val);
                }
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    delete((void*)ptr5, ptr4);
                }
            }
            *(int*)((byte*)o + 4) += 44;
        }
    }
    /// <summary>
    /// Appends an 8-byte Sorting using the same pattern, with a shift by 3 for the index.
    /// </summary>
    internal unsafe static void InsertSortingItem(std.SortingVector* o, Sorting* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        bool inside = (uint)_Val < num && (uint)(*(int*)o) <= (uint)_Val;
        if (inside)
        {
            nint num3 = ((nint)_Val - *(int*)o) >> 3;
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowSortingVector(o, 1u);
            }
            Sorting* ptr = (Sorting*)(num3 * 8 + *(int*)o);
            Sorting* ptr2 = (Sorting*)(*(int*)((byte*)o + 4));
            Sorting* ptr3 = ptr2;
            bool flag = false;
            try
            {
                if (ptr2 != null)
                {
                    CopyConstructSorting(ptr2, ptr);
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr3, (void*)ptr2);
                }
            }
            *(int*)((byte*)o + 4) += 8;
        }
        else
        {
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowSortingVector(o, 1u);
            }
            void* ptr4 = (void*)(*(int*)((byte*)o + 4));
            Sorting* ptr5 = (Sorting*)ptr4;
            bool flag2 = false;
            try
            {
                if (ptr4 != null)
                {
                    CopyConstructSorting((Sorting*)ptr4, _Val);
                }
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    delete((void*)ptr5, ptr4);
                }
            }
            *(int*)((byte*)o + 4) += 8;
        }
    }
    /// <summary>
    /// Copies Filter items into raw storage at _Ptr with the vector's allocator and returns the
    /// element-copy helper's result.
    /// </summary>
    internal unsafe static Filter* CopyFilterRange(std.FilterVector* o, Filter* _First, Filter* _Last, Filter* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyFilters(_First, _Last, _Ptr, (std.FilterAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    internal unsafe static Sorting* CopySortingRange(std.SortingVector* o, Sorting* _First, Sorting* _Last, Sorting* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopySortings(_First, _Last, _Ptr, (std.SortingAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    /// <summary>
    /// Copy-constructs a Filter at _Pdest when it is not null; ConstructSortingItem below does the
    /// same for Sorting.
    /// </summary>
    internal unsafe static void ConstructFilterItem(std.FilterAllocator* _Alval, Filter* _Pdest, Filter* _Src)
    {
        void* ptr = (void*)_Pdest;
        bool flag = false;
        try
        {
            if (_Pdest != null)
            {
                CopyConstructFilter(_Pdest, _Src);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, (void*)_Pdest);
            }
        }
    }
    internal unsafe static void ConstructSortingItem(std.SortingAllocator* _Alval, Sorting* _Pdest, Sorting* _Src)
    {
        void* ptr = (void*)_Pdest;
        bool flag = false;
        try
        {
            if (_Pdest != null)
            {
                CopyConstructSorting(_Pdest, _Src);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, (void*)_Pdest);
            }
        }
    }
    internal unsafe static void InitSlot28()
    {
        slot28 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot29()
    {
        slot29 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot30()
    {
        slot30 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot31()
    {
        slot31 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot32()
    {
        slot32 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot33()
    {
        slot33 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot34()
    {
        slot34 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot35()
    {
        slot35 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot36()
    {
        slot36 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot37()
    {
        slot37 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot38()
    {
        slot38 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot39()
    {
        slot39 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot40()
    {
        slot40 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot41()
    {
        slot41 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot42()
    {
        slot42 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot43()
    {
        slot43 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot44()
    {
        slot44 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot45()
    {
        slot45 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot46()
    {
        slot46 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot47()
    {
        slot47 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot48()
    {
        slot48 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot49()
    {
        slot49 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot50()
    {
        slot50 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot51()
    {
        slot51 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Frees NamedValueEx storage; the allocator and count are ignored, as in the other Deallocate
    /// helpers.
    /// </summary>
    internal unsafe static void DeallocateNamedValueExBlock(std.NamedValueExAllocator* o, NamedValueEx* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal unsafe static void DeallocateFilterConditionBlock(std.FilterConditionAllocator* o, FilterCondition* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Copies NamedValueEx items into raw storage at _Ptr and returns the element-copy helper's
    /// result; CopyFilterConditionRange below works the same way for FilterCondition.
    /// </summary>
    internal unsafe static NamedValueEx* CopyNamedValueExRange(std.NamedValueExVector* o, NamedValueEx* _First, NamedValueEx* _Last, NamedValueEx* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyNamedValueExs(_First, _Last, _Ptr, (std.NamedValueExAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    internal unsafe static FilterCondition* CopyFilterConditionRange(std.FilterConditionVector* o, FilterCondition* _First, FilterCondition* _Last, FilterCondition* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyFilterConditions(_First, _Last, _Ptr, (std.FilterConditionAllocator*)((byte*)o + 12), 0, iteratorTag);
    }
    internal unsafe static void InitSlot52()
    {
        slot52 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot53()
    {
        slot53 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot54()
    {
        slot54 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot55()
    {
        slot55 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot56()
    {
        slot56 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot57()
    {
        slot57 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot58()
    {
        slot58 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot59()
    {
        slot59 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot60()
    {
        slot60 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Maps a RefObject to its command reference kind by exact runtime type, so subclasses of the
    /// two matched types do not match.
    /// </summary>
    internal static CSolroFenSession_Command_RefObject.RefType GetRefType(RefObject t)
    {
        Type type = t.GetType();
        if (type == typeof(EntityData))
        {
            return CSolroFenSession_Command_RefObject.RefType.ET_Entity;
        }
        if (type == typeof(EntityListData))
        {
            return CSolroFenSession_Command_RefObject.RefType.ET_EntityList;
        }
        // Any other runtime type throws instead of returning a default kind.
        throw new Exception("bad ReferencedType");
    }
    /// <summary>
    /// Returns true only when both values have a zero int at offset 8 and the adjusted value of o
    /// is strictly less than that of date; every other case returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEarlierDate(NativeStrings.COleDateTime* o, NativeStrings.COleDateTime* date)
    {
        if (*(int*)((byte*)o + 8) == 0 && 0 == *(int*)((byte*)date + 8))
        {
            double num = *(double*)o;
            double value;
            // Values above this small negative threshold are compared unchanged.
            if (num > -5.787037037037037E-06)
            {
                value = num;
            }
            else
            {
                double num2 = Math.Ceiling(num);
                // Lower values are reflected around their ceiling before comparing. For example,
                // -1.25 has ceiling -1, giving -1 - (-0.25) = -0.75; -2.5 becomes -1.5.
                value = num2 - (num - num2);
            }
            double num3 = *(double*)date;
            double value2;
            if (num3 > -5.787037037037037E-06)
            {
                value2 = num3;
            }
            else
            {
                double num4 = Math.Ceiling(num3);
                value2 = num4 - (num3 - num4);
            }
            // Equal adjusted values return false, so a value is never earlier than itself.
            if (value < value2)
            {
                return true;
            }
        }
        return false;
    }
    internal unsafe static void InitSlot61()
    {
        slot61 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot62()
    {
        slot62 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot63()
    {
        slot63 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Traces one named value with a temporary object level and depth, then restores the previous
    /// settings. It returns o so calls can be chained.
    /// </summary>
    internal unsafe static CTracer* TraceWithLevel(CTracer* o, TraceObjectLevel_t nObjectLevel, int nMaxDepth, sbyte* szName, uint* oValue)
    {
        byte b;
        // The int at offset 32 decides whether anything is traced; when it is zero the call does
        // nothing and returns o.
        if (*(int*)((byte*)o + 32) == 0)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        if (b != 0)
        {
            // Saves the current level (offset 12) before overwriting it, so it can be restored
            // after tracing.
            TraceObjectLevel_t traceObjectLevel_t = (TraceObjectLevel_t)(*(int*)((byte*)o + 12));
            *(int*)((byte*)o + 12) = (int)nObjectLevel;
            int num = *(int*)((byte*)o + 48);
            // The depth limit at offset 48 is replaced only for a positive nMaxDepth; zero or a
            // negative value keeps the current limit.
            if (nMaxDepth > 0)
            {
                *(int*)((byte*)o + 48) = nMaxDepth;
            }
            // Clears the traced-object set at offset 52 before tracing, so objects recorded by an
            // earlier trace do not affect this one.
            ResetTracedObjects((CTracedObjects*)((byte*)o + 52));
            // Level and depth are restored only after this call returns normally; there is no
            // try/finally around it.
            TraceNamedValue(o, szName, oValue);
            *(int*)((byte*)o + 48) = num;
            *(int*)((byte*)o + 12) = (int)traceObjectLevel_t;
        }
        return o;
    }
    internal unsafe static void InitSlot64()
    {
        slot64 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot65()
    {
        slot65 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot66()
    {
        slot66 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot67()
    {
        slot67 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot68()
    {
        slot68 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot69()
    {
        slot69 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot70()
    {
        slot70 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot71()
    {
        slot71 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot72()
    {
        slot72 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Frees the block whose pointer is stored at offset 0 of the storage; the stored pointer is
    /// not cleared.
    /// </summary>
    internal unsafe static void FreeFtStorage(std.RawStorage* o)
    {
        delete((void*)(*(int*)o));
    }
    internal unsafe static void InitSlot73()
    {
        slot73 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot74()
    {
        slot74 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot75()
    {
        slot75 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot76()
    {
        slot76 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot77()
    {
        slot77 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot78()
    {
        slot78 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot79()
    {
        slot79 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot80()
    {
        slot80 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot81()
    {
        slot81 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot82()
    {
        slot82 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot83()
    {
        slot83 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot84()
    {
        slot84 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot85()
    {
        slot85 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot86()
    {
        slot86 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot87()
    {
        slot87 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot88()
    {
        slot88 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot89()
    {
        slot89 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot90()
    {
        slot90 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Releases a session-task vector by delegating to DestroySessionTaskList.
    /// </summary>
    internal unsafe static void ReleaseSessionTaskList(std.SessionTaskVector* o)
    {
        DestroySessionTaskList(o);
    }
    /// <summary>
    /// Same teardown as DestroyEntityList with 32-byte elements: orphan iterators, destroy each
    /// task info, free the block, then zero first, last and end.
    /// </summary>
    internal unsafe static void DestroySessionTaskList(std.SessionTaskVector* o)
    {
        if (*(int*)o != 0)
        {
            OrphanAllIterators((std._Container_base0*)o);
            CSolroFen_SessionTaskPublicInfo* ptr = (CSolroFen_SessionTaskPublicInfo*)(*(int*)((byte*)o + 4));
            CSolroFen_SessionTaskPublicInfo* ptr2 = (CSolroFen_SessionTaskPublicInfo*)(*(int*)o);
            if (ptr2 != ptr)
            {
                do
                {
                    DestroySessionTaskInfo(ptr2);
                    // The 32-byte stride must match the element size, or the loop would never land
                    // exactly on last.
                    ptr2 = (CSolroFen_SessionTaskPublicInfo*)((byte*)ptr2 + 32);
                }
                while (ptr2 != ptr);
            }
            delete((void*)(*(int*)o));
        }
        *(int*)o = 0;
        *(int*)((byte*)o + 4) = 0;
        *(int*)((byte*)o + 8) = 0;
    }
    internal unsafe static void InitSlot91()
    {
        slot91 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot92()
    {
        slot92 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot93()
    {
        slot93 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot94()
    {
        slot94 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot95()
    {
        slot95 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot96()
    {
        slot96 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot97()
    {
        slot97 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot98()
    {
        slot98 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot99()
    {
        slot99 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot100()
    {
        slot100 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot101()
    {
        slot101 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot102()
    {
        slot102 = CreateUninitSlotEntry();
    }
    internal unsafe static void InitSlot103()
    {
        slot103 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot104()
    {
        slot104 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot105()
    {
        slot105 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Appends a PointerEntry by moving rather than copying. Both the aliased and outside paths
    /// construct through the allocator at offset 12.
    /// </summary>
    internal unsafe static void InsertEaItemRelocating(std.PointerEntryVector* o, std.PointerEntry* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        bool inside = (uint)_Val < num && (uint)(*(int*)o) <= (uint)_Val;
        if (inside)
        {
            uint num3 = (uint)(int)(((nint)_Val - *(int*)o) >> 3);
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowPointerEntryVector(o, 1u);
            }
            // Moves from the element at the saved index, re-derived from the new first, into the
            // slot at last.
            MoveConstructPointerEntry((std.PointerEntryAllocator*)((byte*)o + 12), (std.PointerEntry*)(*(int*)((byte*)o + 4)), (std.PointerEntry*)((int)(num3 * 8u) + *(int*)o));
            *(int*)((byte*)o + 4) += 8;
        }
        else
        {
            if ((int)num == *(int*)((byte*)o + 8))
            {
                GrowPointerEntryVector(o, 1u);
            }
            // Outside source: moves from _Val itself into the slot at last, then last grows by 8.
            MoveConstructPointerEntry((std.PointerEntryAllocator*)((byte*)o + 12), (std.PointerEntry*)(*(int*)((byte*)o + 4)), _Val);
            *(int*)((byte*)o + 4) += 8;
        }
    }
    internal unsafe static void InitSlot106()
    {
        slot106 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot107()
    {
        slot107 = CreateSlotEntry();
    }
    internal unsafe static void InitSlot108()
    {
        slot108 = CreateUninitSlotEntry();
    }
    /// <summary>
    /// Returns false only when the DllMain reason is set to 0 or 1 and the other reason is still at
    /// its unset marker; any other combination returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldSkipModuleInit()
    {
        byte b;
        // The DllMain reason still equal to uint.MaxValue counts as unset, and the method returns
        // true.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        if (b == 0)
        {
            return true;
        }
        byte b2;
        // The other reason being set to anything but uint.MaxValue also returns true.
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            b2 = 0;
        }
        else
        {
            b2 = 1;
        }
        if (b2 != 0)
        {
            return true;
        }
        // For example, DllMain reason 1 gives false, and reason 2 gives true.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Always throws, wrapping both the primary failure and the later one in a single exception.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws a ModuleLoadException with the given message and no inner exception.
    /// </summary>
    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Always throws, keeping innerException as the cause.
    /// </summary>
    internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to the module uninitializer's handler list, which is a separate mechanism
    /// from the _atexit_m callback registered above.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
}
