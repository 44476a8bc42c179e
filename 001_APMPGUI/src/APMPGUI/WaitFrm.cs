/*
 * Like GUIDlgSafe, DoShowNormal shows the form, restores the Normal state, then activates it.
 */
using System.Windows.Forms;

namespace APMPGUI
{
	public class WaitFrm : Form
	{
		public void DoShowNormal()
		{
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.Activate();
		}
	}
}
