/*
 * Exposes a collection passed to the internal constructor as a read-only sequence of MenuTarget
 * values. Each value is built from the raw element by MenuTarget.sE6QvVmdNX on every access. The
 * indexer range-checks against Count, which is 0 when no collection is held.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Wrappers.Sequences
{
	public class WrappedSequence : IEnumerable<BrowserMenuTargets.MenuTarget>, IEnumerable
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

		public virtual BrowserMenuTargets.MenuTarget this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(63072));
				}
				return BrowserMenuTargets.MenuTarget.sE6QvVmdNX(items.JquWVH3uv3e(index));
			}
		}

		internal WrappedSequence(ComItemCollections.ItemCollection collection)
		{
			items = collection;
		}

		public virtual IEnumerator<BrowserMenuTargets.MenuTarget> GetEnumerator()
		{
			// Enumeration walks indices up to the count captured here at its start.
			int count = Count;
			for (int i = 0; i < count; i++)
			{
				// Unlike the indexer, the element is cast through object to ConnectionPoint before
				// conversion.
				BrowserMenuTargets.MenuTarget item = BrowserMenuTargets.MenuTarget.sE6QvVmdNX((DomRanges.ConnectionPoint)(object)items.JquWVH3uv3e(i));
				yield return item;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			// Delegates to the generic enumerator so both yield identical items.
			foreach (BrowserMenuTargets.MenuTarget item in this)
			{
				yield return item;
			}
		}
	}
}
