/*
 * Adds one more owned object, which is disposed and cleared before the two inherited ones and the
 * base flag are handled.
 */
using System;
using System.Runtime.CompilerServices;
using DisposalChain;

namespace DisposalLeaf
{
	public class SingleDisposable : DisposablePair
	{
		public IDisposable OwnedDisposable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(bool disposing)
		{
			if (OwnedDisposable != null)
			{
				OwnedDisposable.Dispose();
				OwnedDisposable = null;
			}
			base.Dispose(disposing);
		}
	}
}
