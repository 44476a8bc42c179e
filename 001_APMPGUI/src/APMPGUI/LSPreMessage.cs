/*
 * Filters Windows Forms messages: when message 2035 arrives it calls DoShowNormal on the wait form
 * and consumes it. It also holds a native owner pointer, passing it to Module1.qgf on construction
 * and to Module1.qgg on Dispose.
 */
namespace APMPGUI {
    public class LSPreMessage : System.Windows.Forms.IMessageFilter, System.IDisposable {
        private unsafe TLSOwner* m_pLSOwner;
        private WaitFrm m_pOwner;
        public unsafe LSPreMessage(TLSOwner* pLSOwner, WaitFrm pOwner) {
            m_pLSOwner = pLSOwner;
            // A null pointer is accepted; qgf and later qgg are then skipped.
            if (m_pLSOwner != null) {
                Module1.qgf(m_pLSOwner);
            }
            m_pOwner = pOwner;
        }
        private unsafe void ReleaseOwner() {
            if (m_pLSOwner != null) {
                Module1.qgg(m_pLSOwner);
            }
            // Nulling the pointer makes a second Dispose skip qgg.
            m_pLSOwner = null;
        }
        public virtual bool PreFilterMessage(ref System.Windows.Forms.Message m) {
            bool handled = false;
            if (m.Msg == 2035) {
                // Returning true stops WinForms from dispatching this message further.
                handled = true;
                m_pOwner.DoShowNormal();
            }
            return handled;
        }
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                ReleaseOwner();
            }
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
