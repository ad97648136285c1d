/*
 * Finds pages by a string key and counts visible pages in an item collection of Page2. The indexer
 * searches the collection up to three times, in order: UniqueName, then Name, then the control
 * Text. It uses the base indexer only when no pass finds a match. The static helpers take object
 * arguments and cast them, so an argument of the wrong type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DockingPages;
using ToolkitCollections;

namespace ItemLookup
{
	public class PageCollection : ItemCollection<Page2>
	{
		/// <summary>
		/// An earlier pass wins: a page whose UniqueName is "Files" is returned even if another
		/// page's Name is "Files". Every comparison uses string equality, so matching is ordinal
		/// and case-sensitive.
		/// </summary>
		public override Page2 this[string name]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				IEnumerator<Page2> enumerator = GetEnumerator();
				try
				{
					while (AdvanceEnumerator(enumerator))
					{
						Page2 current = enumerator.Current;
						if (IsSameString(GetItemName(current), name))
						{
							return current;
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}

				// The second pass runs only when no page's UniqueName matched the key.
				IEnumerator<Page2> enumerator2 = GetEnumerator();
				try
				{
					while (enumerator2.MoveNext())
					{
						Page2 current = enumerator2.Current;
						if (current.Name == name)
						{
							return current;
						}
					}
				}
				finally
				{
					if (enumerator2 != null)
					{
						DisposeEnumerator(enumerator2);
					}
				}

				// The third pass compares each page's displayed Text; GetControlText casts the
				// page to Control to read it.
				IEnumerator<Page2> enumerator3 = GetEnumerator();
				try
				{
					while (enumerator3.MoveNext())
					{
						Page2 current = enumerator3.Current;
						if (IsSameString(GetControlText(current), name))
						{
							return current;
						}
					}
				}
				finally
				{
					if (enumerator3 != null)
					{
						enumerator3.Dispose();
					}
				}
				// Reached only after all three passes fail, so what a missing key returns is
				// decided by the base indexer.
				return base[name];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetVisibleCount()
		{
			// Counts only pages whose IsVisibleSet flag is true; an empty collection returns zero.
			int num = 0;
			IEnumerator<Page2> enumerator = GetEnumerator();
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					Page2 current = enumerator.Current;
					if (current.IsVisibleSet)
					{
						num++;
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					DisposeEnumerator(enumerator);
				}
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemName(object a)
		{
			return ((Page2)a).UniqueName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameString(object a, object b)
		{
			return (string)a == (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object a)
		{
			return ((System.Collections.IEnumerator)a).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeEnumerator(object a)
		{
			((IDisposable)a).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object a)
		{
			return ((Control)a).Text;
		}
	}
}
