/*
 * A dialog whose DoShowNormal shows it, restores the Normal state, then activates it.
 */
using System.Windows.Forms;

namespace APMPGUI
{
	public class GUIDlgSafe : Form
	{
		public void DoShowNormal()
		{
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.Activate();
		}
	}
}
