/*
 * Private helper functions between the managed model and the native kernel. A static constructor
 * registers the kernel's error translator. The helpers map reference objects to native reference
 * types, forward reference-object commands, fetch the current session and its entities and entity
 * lists, convert native strings, and read native record blocks into managed lists.
 */
using System;
using System.Collections.Generic;
using SolroFen.Model;
using SolroFen.Model.Userdata;

/// <summary>
/// Private functions of the mixed assembly between the managed model and the native kernel.
/// </summary>
internal static unsafe class PFM
{
    static PFM()
    {
        // The static constructor runs before any member of PFM is first used, so the error
        // translator is registered before the first kernel call made through PFM.
        CSolroFen.SetErrorTranslator(NativeException.FromKernel);
    }

    internal static CSolroFenSession_Command_RefObject.RefType GetRefType(RefObject t)
    {
        Type type = t.GetType();
        // The comparison is on the exact type, so a subclass of EntityData or EntityListData is
        // not matched and ends at the exception.
        if (type == typeof(EntityData))
        {
            return CSolroFenSession_Command_RefObject.RefType.ET_Entity;
        }
        if (type == typeof(EntityListData))
        {
            return CSolroFenSession_Command_RefObject.RefType.ET_EntityList;
        }
        throw new Exception("bad ReferencedType");
    }

    internal static int CommandSession(Session TheSession, int nHandle, CSolroFenSession_Command_RefObject.FuncType eFunc, CSolroFenSession_Command_RefObject.RefType eType)
    {
        return CSolroFen_Session.CommandRefObject(TheSession.NativeSession, nHandle, eFunc, eType);
    }

    /// <summary>The native session the current thread works with.</summary>
    internal static CSolroFen_Session* GetSession()
    {
        return CSolroFen_Session.GetCurrent();
    }

    internal static CSolroFen_Entity* GetEntity(CSolroFen_Session* pSession, uint nHandle)
    {
        // A null session returns null without calling the kernel.
        return pSession == null ? null : CSolroFen_Session.GetEntity(pSession, nHandle);
    }

    internal static CSolroFen_EntityList* GetRefEntityList(CSolroFen_Session* pSession, uint nHandle)
    {
        return pSession == null ? null : CSolroFen_Session.GetEntityList(pSession, nHandle);
    }

    internal static char* GetString(NativeStrings.NativeChar2* p)
    {
        return NativeStrings.NativeChar2.GetString(p);
    }

    internal static string ToString(NativeStrings.NativeChar* p)
    {
        // The narrow-character pointer is reinterpreted as NativeChar2 and read through GetString,
        // then copied into a managed string.
        return new string(GetString((NativeStrings.NativeChar2*)p));
    }

    /// <summary>Reads a block of native result records into managed objects and frees the block.</summary>
    internal static List<T> ReadRecords<T>(CSolroFen_Records* pRecords, Func<IntPtr, T> make)
    {
        List<T> list = new List<T>();
        // A null block gives an empty list, and there is nothing to free.
        if (pRecords == null)
            return list;
        try
        {
            // Each record pointer is handed to make as an IntPtr, and make builds the managed
            // object from it.
            for (int i = 0; i < pRecords->Count; i++)
                list.Add(make((IntPtr)pRecords->Item(i)));
        }
        finally
        {
            // The block is freed in finally, so it is released even when make throws, and the
            // partly filled list is then lost with the exception.
            CSolroFen_Records.Free(pRecords);
        }
        return list;
    }
}
