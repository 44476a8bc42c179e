// The native owner that the core hands to the GUI, and the calls that add and drop its references.
public struct TLSOwner
{
	public int RefCount;
}

internal static class Module1
{
	internal static unsafe void rhi(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount++;
	}

	internal static unsafe void qgf(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount++;
	}

	internal static unsafe void rhz(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount--;
	}

	internal static unsafe void qgg(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount--;
	}
}
