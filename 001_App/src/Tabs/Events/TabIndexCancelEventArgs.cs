using System;
using System.Runtime.CompilerServices;

namespace Tabs.Events
{
	public class TabIndexCancelEventArgs : System.ComponentModel.CancelEventArgs
	{
		private int index;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TabIndexCancelEventArgs(int index)
		{
			this.index = index;
		}

		public int Index {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return index;
			}
		}
	}
}
