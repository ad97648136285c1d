using System.Runtime.CompilerServices;
using LrGSGuRDrjCKsVrclXL;
using mJovvmqR6M4Y8KnRlXd;
using Diagnostics2;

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
	}
}
