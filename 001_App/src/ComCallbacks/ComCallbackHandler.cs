using System.Runtime.CompilerServices;
using Diagnostics2;
using Notifications4;

namespace ComCallbacks
{
	internal partial class ComCallbackHandler : ICallbackHandler
	{
		/// <summary>
		/// The arguments are ignored; the call has no effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Notify(IDocumentRange first, IDocumentRange second, long value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComCallbackHandler()
		{
			// Runs before the next call on this instance.
			Startup2.Log();
			w94uZbMt7CcBOT8ZW6M(this);
		}

		/// <summary>
		/// The obfuscator's per-instance start-up hook, like Startup2.Log(): it has nothing to do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void w94uZbMt7CcBOT8ZW6M(object instance)
		{
		}
	}
}
