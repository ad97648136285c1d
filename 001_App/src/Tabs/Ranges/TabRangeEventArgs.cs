using System;
using System.Runtime.CompilerServices;

namespace Tabs.Ranges
{
	public class TabRangeEventArgs : EventArgs
	{
		private int oldIndex;

		private int newIndex;

		public int OldIndex {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return oldIndex;
			}
		}

		public int NewIndex {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return newIndex;
			}
		}
	}
}
