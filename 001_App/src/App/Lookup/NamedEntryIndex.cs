/*
 * Finds an ActionCommand in the collection by a string key, checking each entry's Text first and
 * then its ExtraText, with small static helpers doing the casts and string tests. The constructor
 * writes a startup log entry and then runs instance setup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace App.Lookup
{
	public partial class NamedEntryIndex : ItemCollection<ActionCommand>
	{
		public override ActionCommand this[string key]
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get
			{
				// A null or empty key returns null without scanning the collection.
				if (NamedEntryIndex.IsNullOrEmptyText(key))
				{
					return null;
				}
				string c;
				using (IEnumerator<ActionCommand> enumerator = GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ActionCommand current = enumerator.Current;
						c = (string)NamedEntryIndex.GetText(current);
						// Entries are checked in enumeration order, and the first one whose Text
						// equals the key by ordinal comparison wins.
						if (!NamedEntryIndex.IsNullOrEmptyText(c) && c == key)
						{
							return current;
						}
						// ExtraText is tried only when Text did not match.
						c = (string)NamedEntryIndex.GetExtraText(current);
						if (string.IsNullOrEmpty(c) || !NamedEntryIndex.AreTextEqual(c, key))
						{
							continue;
						}
						return current;
					}
				}
				// When neither field matches, the indexer returns null and does not throw.
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NamedEntryIndex()
		{
			Diagnostics2.Startup2.Log();
			InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyText(object value)
		{
			return string.IsNullOrEmpty((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object value)
		{
			return ((ActionCommand)value).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtraText(object value)
		{
			return ((ActionCommand)value).ExtraText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreTextEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeEnumerator(object value)
		{
			((IDisposable)value).Dispose();
		}
	}
}
