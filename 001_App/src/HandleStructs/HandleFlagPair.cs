/*
 * Pairs a native handle with an integer flag value.
 */
using System;

namespace HandleStructs
{
	struct HandleFlagPair
	{
		public IntPtr Handle;

		public int Flags;
	}
}
