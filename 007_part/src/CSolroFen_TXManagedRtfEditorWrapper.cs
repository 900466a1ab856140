/*
 * Holds a native attribute-selection context, created lazily by InitAttributeDialog, and a managed
 * editor instance. Dispose(true) calls Fin, which disposes and deletes the context, nulls the
 * pointer and disposes the editor if it implements IDisposable.
 */
using System;

class CSolroFen_TXManagedRtfEditorWrapper : IDisposable
{
    private string m_sResult;
    private string m_sWatermark;
    /// <summary>
    /// Null means no context exists; InitAttributeDialog allocates it at most once and Fin frees
    /// it.
    /// </summary>
    private unsafe CSolroFenFrontend_SelectAttributeContext* m_pSelectAttributeContext;


    private TXManaged.SolroFen_TXManaged m_pTX;

    //
    // TAG: Rtf-Editor
    //

    private unsafe void Fin()
    {
        if (m_pSelectAttributeContext != null)
        {
            m_pSelectAttributeContext->Dispose();
            CSolroFenFrontend_SelectAttributeContext.delete(m_pSelectAttributeContext);
        }

        m_pSelectAttributeContext = null;

        // The `as` test covers both a null editor and an editor type that does not implement
        // IDisposable.
        if (m_pTX as IDisposable != null)
        {
            (m_pTX as IDisposable).Dispose();
        }
    }

    private unsafe void InitAttributeDialog(CSolroFen_EntityDescriptor* pEntityDescriptor)
    {
        if (m_pSelectAttributeContext == null)
        {
            // Raw memory is allocated first and the constructor then runs on it; if the
            // constructor throws, that memory is freed and the exception rethrown, so the field
            // stays null.
            CSolroFenFrontend_SelectAttributeContext* memSelection = (CSolroFenFrontend_SelectAttributeContext*)Module1.OperatorNew(
                (uint)sizeof(CSolroFenFrontend_SelectAttributeContext));

            try
            {
                m_pSelectAttributeContext = (memSelection != null) ? CSolroFenFrontend_SelectAttributeContext.__ctor(memSelection, pEntityDescriptor, 0x40022b, null, null, null) : null;                
            }
            catch
            {
                CSolroFenFrontend_SelectAttributeContext.delete(memSelection);
                throw;
            }
        }
    }

    #region Standardimplementierung Dispose-Pattern 

    // Benutzerdefinierter Bereinigungscode
    protected virtual void Dispose(bool o)
    {
        // Cleanup runs only on the explicit Dispose path, where o is true.
        if (o)
        {
            Fin();
        }
    }

    // Standardimplementierung der interfacebasierten 
    // Destruktor. Diese Implementierung ist als Template 
    // unveränderlich in allen eingebundenen Klassen, die das 
    // interface IDisposable implementieren: 
    public void Dispose()
    {
        Dispose(true); // Aufruf der benutzerdefinierten Bereinigung
        GC.SuppressFinalize(this); // Finalizer wird nicht aufgerufen
    }

    #endregion Ende Standardimplementierung Dispose-Pattern

}
