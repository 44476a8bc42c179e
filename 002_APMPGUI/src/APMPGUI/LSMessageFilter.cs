/*
 * Consumes message 2035 and has the owner dialog show normally, while calling Module1.snw on the
 * native owner pointer at construction and Module1.son at disposal.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI;

public class LSMessageFilter : IMessageFilter, IDisposable
{
    private unsafe TLSOwner* m_pLSOwner;

    private GUIDlgSafe FOwner;

	public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
	{
		m_pLSOwner = pLSOwner;
		if (m_pLSOwner != null)
		{
			Module1.snw(m_pLSOwner);
		}
		FOwner = aOwner;
	}

	private unsafe void ReleaseOwner()
	{
		if (m_pLSOwner != null)
		{
			Module1.son(m_pLSOwner);
		}
		// Clearing the pointer makes any later Dispose skip the son call.
		m_pLSOwner = null;
	}

	public virtual bool PreFilterMessage(ref Message m)
	{
		bool result = false;
		if (m.Msg == 2035)
		{
			// Returning true keeps the message from being dispatched further.
			result = true;
			FOwner.DoShowNormal();
		}
		return result;
	}

    protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseOwner();
		}
	}

    public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
