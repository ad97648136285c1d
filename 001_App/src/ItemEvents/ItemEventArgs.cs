/*
 * Event data that exposes a single ItemData value through the GetItem accessor.
 */
using System;
namespace ItemEvents
{
	public class ItemEventArgs : System.EventArgs
	{
		private ItemData item;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public ItemData GetItem()
		{
			return this.item;
		}
	}
}
