/*
 * Disposes two optional owned objects, first then second, nulling each so a repeated call skips
 * it, then passes disposal on to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using Disposal;

namespace DisposalChain
{
	public class DisposablePair : DisposableBase
	{
		public IDisposable FirstDisposable;

		public IDisposable SecondDisposable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(bool disposing)
		{
			if (FirstDisposable != null)
			{
				FirstDisposable.Dispose();
				FirstDisposable = null;
			}
			if (SecondDisposable != null)
			{
				SecondDisposable.Dispose();
				SecondDisposable = null;
			}
			base.Dispose(disposing);
		}
	}
}
