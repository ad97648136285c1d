/*
 * Dispose() forwards to the virtual Dispose(true) only until an override chain that reaches this
 * base sets the disposed flag.
 */
using System;
using System.Runtime.CompilerServices;

namespace Disposal
{
	public class DisposableBase : IDisposable
	{
		private bool disposed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			if (!disposed)
			{
				Dispose(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Finalization is suppressed only on explicit disposal.
				GC.SuppressFinalize(this);
			}
			disposed = true;
		}
	}
}
