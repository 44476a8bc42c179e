/*
 * Drives both filters by hand. It builds them over one owner with minimized dialogs and feeds each
 * command-line argument to every filter as a message number. For each filter it prints whether the
 * message was consumed and the state of the paired dialog. It also prints the owner's count before
 * and after disposal.
 */
using System;
using System.Windows.Forms;
using APMPGUI;

// Does the native host's part: holds the owner, makes the filters and hands them messages.
internal static class Program
{
	private static unsafe void Main(string[] args)
	{
		TLSOwner owner = new TLSOwner { RefCount = 1 };
		GUIDlgSafe safe = new GUIDlgSafe { WindowState = FormWindowState.Minimized };
		WaitFrm wait = new WaitFrm { WindowState = FormWindowState.Minimized };
		LSMessageFilter messageFilter = new LSMessageFilter(&owner, safe);
		LSPreMessage preMessage = new LSPreMessage(&owner, wait);
		Console.WriteLine("owner count: " + owner.RefCount);
		IMessageFilter[] filters = { messageFilter, preMessage };
		Form[] dialogs = { safe, wait };
		foreach (string arg in args)
		{
			for (int i = 0; i < filters.Length; i++)
			{
				// int.Parse throws on a non-numeric argument, and filters[i] goes with dialogs[i],
				// so the two arrays must stay in the same order.
				Message m = Message.Create(IntPtr.Zero, int.Parse(arg), IntPtr.Zero, IntPtr.Zero);
				string action = filters[i].PreFilterMessage(ref m) ? "consumed" : "passed";
				string state = dialogs[i].Visible ? "shown " + dialogs[i].WindowState : "hidden";
				Console.WriteLine(arg + " " + dialogs[i].GetType().Name + " " + action + " " + state);
			}
		}
		messageFilter.Dispose();
		preMessage.Dispose();
		Console.WriteLine("owner count: " + owner.RefCount);
	}
}
