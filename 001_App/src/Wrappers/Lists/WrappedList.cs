/*
 * Exposes an item collection as a read-only, index-checked sequence of ListItem values. Each raw
 * element is converted through ListItem.AMK5XueNnj on every access and never cached. Count, the
 * indexer and both enumerators all read the same items field.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Wrappers.Lists
{
	public class WrappedList : IEnumerable<s4ZCOdhAlMh2UMYZb4w.ListItem>, IEnumerable
	{
		private ComItemCollections.ItemCollection items;

		public virtual int Count
		{
			get
			{
				if (items != null)
				{
					return items.QcGWVAt0TsM();
				}
				return 0;
			}
		}

		public virtual s4ZCOdhAlMh2UMYZb4w.ListItem this[int index]
		{
			get
			{
				// Bounds are checked against Count, so when items is null every index, including
				// 0, is out of range.
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(63072));
				}
				return s4ZCOdhAlMh2UMYZb4w.ListItem.AMK5XueNnj((App.Browser.Interop.IBrowserFrame)items.JquWVH3uv3e(index));
			}
		}

		public virtual IEnumerator<s4ZCOdhAlMh2UMYZb4w.ListItem> GetEnumerator()
		{
			s4ZCOdhAlMh2UMYZb4w.ListItem item;
			// Count is read once, so the loop stops at the size seen when enumeration began.
			int count = Count;
			for (int i = 0; i < count; i++)
			{
				item = s4ZCOdhAlMh2UMYZb4w.ListItem.AMK5XueNnj((App.Browser.Interop.IBrowserFrame)items.JquWVH3uv3e(i));
				yield return item;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			foreach (s4ZCOdhAlMh2UMYZb4w.ListItem item in this)
			{
				yield return item;
			}
		}
	}
}
