// This part's calls that add and drop references on the native owner.
internal static class Module1
{
	internal static unsafe void snw(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount++;
	}

	internal static unsafe void rlt(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount++;
	}

	internal static unsafe void son(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount--;
	}

	internal static unsafe void rlu(TLSOwner* pLSOwner)
	{
		pLSOwner->RefCount--;
	}
}
