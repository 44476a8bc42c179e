/*
 * Checks LSMessageFilter and LSPreMessage from both assemblies aliased V001 and V002. Constructing
 * a filter adds one owner reference, and message 2034 passes while the dialog stays hidden.
 * Message 2035 is consumed and shows the dialog in the Normal state, and two Dispose calls drop
 * exactly one reference. CheckJob runs that sequence through a factory lambda, so one body serves
 * all four filter and dialog pairs.
 */
extern alias V001;
extern alias V002;

using System;
using System.Windows.Forms;
using Xunit;
using TLSOwner = V001::TLSOwner;
using GUIDlgSafe = V001::APMPGUI.GUIDlgSafe;
using WaitFrm = V001::APMPGUI.WaitFrm;

public unsafe class FilterTests
{
	// Runs one filter through a host's whole use: made, handed 2034 and 2035, disposed twice.
	private static void CheckJob(Func<IntPtr, Form, IMessageFilter> make, Form dialog)
	{
		// The owner starts at 1, so the reference the constructor adds shows as 2 and disposal
		// must bring it back to 1.
		TLSOwner owner = new TLSOwner { RefCount = 1 };
		dialog.WindowState = FormWindowState.Minimized;
		Assert.Equal(FormWindowState.Minimized, dialog.WindowState);
		// The owner's address is passed as an IntPtr so that one Func type fits every constructor.
		// The owner is a local, so that address is valid only during this call.
		IMessageFilter filter = make((IntPtr)(&owner), dialog);
		Assert.Equal(2, owner.RefCount);

		Message other = Message.Create(IntPtr.Zero, 2034, IntPtr.Zero, IntPtr.Zero);
		Assert.False(filter.PreFilterMessage(ref other));
		Assert.False(dialog.Visible);

		Message show = Message.Create(IntPtr.Zero, 2035, IntPtr.Zero, IntPtr.Zero);
		Assert.True(filter.PreFilterMessage(ref show));
		Assert.True(dialog.Visible);
		Assert.Equal(FormWindowState.Normal, dialog.WindowState);

		((IDisposable)filter).Dispose();
		((IDisposable)filter).Dispose();
		// Two disposals leave 1, so a second Dispose must not release the reference again.
		Assert.Equal(1, owner.RefCount);
		dialog.Dispose();
	}

	[Fact]
	public void MessageFilter001ShowsSafeDialog()
	{
		CheckJob((p, d) => new V001::APMPGUI.LSMessageFilter((TLSOwner*)p, (GUIDlgSafe)d), new GUIDlgSafe());
	}

	[Fact]
	public void PreMessage001ShowsWaitForm()
	{
		CheckJob((p, d) => new V001::APMPGUI.LSPreMessage((TLSOwner*)p, (WaitFrm)d), new WaitFrm());
	}

	[Fact]
	public void MessageFilter002ShowsSafeDialog()
	{
		CheckJob((p, d) => new V002::APMPGUI.LSMessageFilter((TLSOwner*)p, (GUIDlgSafe)d), new GUIDlgSafe());
	}

	[Fact]
	public void PreMessage002ShowsWaitForm()
	{
		CheckJob((p, d) => new V002::APMPGUI.LSPreMessage((TLSOwner*)p, (WaitFrm)d), new WaitFrm());
	}

	[Fact]
	public void NullOwnerStillShowsAndDisposes()
	{
		// A null owner must not stop the 2035 show path or make either Dispose call fail.
		Form[] dialogs = { new GUIDlgSafe(), new WaitFrm(), new GUIDlgSafe(), new WaitFrm() };
		IMessageFilter[] filters =
		{
			new V001::APMPGUI.LSMessageFilter(null, (GUIDlgSafe)dialogs[0]),
			new V001::APMPGUI.LSPreMessage(null, (WaitFrm)dialogs[1]),
			new V002::APMPGUI.LSMessageFilter(null, (GUIDlgSafe)dialogs[2]),
			new V002::APMPGUI.LSPreMessage(null, (WaitFrm)dialogs[3]),
		};
		for (int i = 0; i < filters.Length; i++)
		{
			Message show = Message.Create(IntPtr.Zero, 2035, IntPtr.Zero, IntPtr.Zero);
			Assert.True(filters[i].PreFilterMessage(ref show));
			Assert.True(dialogs[i].Visible);
			((IDisposable)filters[i]).Dispose();
			((IDisposable)filters[i]).Dispose();
			dialogs[i].Dispose();
		}
	}
}
