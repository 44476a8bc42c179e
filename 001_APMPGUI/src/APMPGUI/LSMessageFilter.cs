/*
 * Filters application messages so that message 2035 makes the owner dialog call DoShowNormal. It
 * holds a native owner pointer, which is passed to Module1.rhi on construction and to Module1.rhz
 * on Dispose.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI
{
	public class LSMessageFilter : System.Windows.Forms.IMessageFilter, IDisposable 
	{
		private GUIDlgSafe FOwner;
		
		private unsafe TLSOwner* m_pLSOwner;
		
		public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
		{
			this.m_pLSOwner = pLSOwner;
			if (this.m_pLSOwner != null)
			{
				Module1.rhi(this.m_pLSOwner);
			}
			this.FOwner = aOwner;
		}
		
		private unsafe void ReleaseOwner()
		{
			if (this.m_pLSOwner != null)
			{
				Module1.rhz(this.m_pLSOwner);
			}
			// Cleared after release so a repeated Dispose skips Module1.rhz.
			this.m_pLSOwner = null;
		}

		public virtual bool PreFilterMessage(ref System.Windows.Forms.Message m)
		{
			bool handled = false;
			if (m.Msg == 2035)
			{
				// Returning true tells Windows Forms the message is consumed and not dispatched
				// further.
				handled = true;
				this.FOwner.DoShowNormal();
			}
			return handled;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOwner();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

	}
}
