/*
 * Keeps an owner dialog and two native pointers, and frees the pointers when Dispose is called.
 */
using System;
using System.Windows.Forms;

public partial class LSMessageFilter : IMessageFilter, IDisposable
{
    private APMPGUI.GUIDlgCryptAby FOwner;
    private unsafe TLSStringList* m_pDropStringList;
    private unsafe TLSOwner* m_pLSOwner;

    private unsafe void ReleaseNativeObjects()
    {
        if (m_pDropStringList != null)
            Module1.rks(m_pDropStringList);
        // Nulling each pointer after release makes a repeated Dispose skip the release calls
        // rather than pass the same pointer again.
        m_pDropStringList = null;
        if (m_pLSOwner != null)
            Module1.rhz(m_pLSOwner);
        m_pLSOwner = null;
    }

    protected virtual void Dispose(bool disposing)
    {
        // The native pointers are freed only when disposing is true; a call with false releases
        // nothing.
        if (disposing)
        {
            ReleaseNativeObjects();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
