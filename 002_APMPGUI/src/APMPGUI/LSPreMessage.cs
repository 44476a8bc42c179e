/*
 * Filters Windows Forms messages: message 2035 is marked handled and makes the WaitFrm call
 * DoShowNormal. A native TLSOwner pointer, if not null, goes to Module1.rlt on construction and to
 * Module1.rlu on Dispose.
 */
namespace APMPGUI
{
	public class LSPreMessage : System.Windows.Forms.IMessageFilter, System.IDisposable
	{
		private unsafe TLSOwner* m_pLSOwner;
		private WaitFrm m_pOwner;

		public unsafe LSPreMessage(TLSOwner* pLSOwner, WaitFrm pOwner)
		{
			m_pLSOwner = pLSOwner;
			if (m_pLSOwner != null)
			{
				Module1.rlt(m_pLSOwner);
			}
			m_pOwner = pOwner;
		}

		private unsafe void ReleaseOwner()
		{
			if (m_pLSOwner != null)
			{
				Module1.rlu(m_pLSOwner);
			}
			// Clearing the pointer means a second Dispose skips Module1.rlu.
			m_pLSOwner = null;
		}

		public virtual bool PreFilterMessage(ref System.Windows.Forms.Message m)
		{
			bool handled = false;
			if (m.Msg == 2035)
			{
				handled = true;
				m_pOwner.DoShowNormal();
			}
			return handled;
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
			System.GC.SuppressFinalize(this);
		}
	}
}
