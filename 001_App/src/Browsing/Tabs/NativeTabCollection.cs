using JL7YJ6XZdXeh1k6H9Iv;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using zRFFuDXlvtG8kb2fy3X;
using qELT8nEhI9guawWXKbt;
using LD7qZFXdA4W5RUqEEPd;
using g8YPVHwKwDPoQ6uhXEB;
using AEUl6yGgPi4hpshiaytN;

namespace Browsing.Tabs
{
	public partial class NativeTabCollection : System.Collections.Generic.IList<TabItem>, System.Collections.Generic.ICollection<TabItem>, System.Collections.Generic.IEnumerable<TabItem>, System.Collections.IEnumerable
	{
		private INativeTabList nativeList;
		private INativeTabCollection nativeTabs;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NativeTabCollection(INativeTabList list)
		{
			nativeList = list;
			nativeTabs = list.FkXtC95AP45();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReleaseAt(int index)
		{
			if (((index >= 0)))
			{
				if ((index >= this.Count))
				{
					throw new ArgumentOutOfRangeException(StringTable.CFrA7zMD9sS(30296));
				}

				nativeList.h4ZtCZscEha(index);
			}
			else
			{
				throw new ArgumentOutOfRangeException(StringTable.CFrA7zMD9sS(30296));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		int IList<TabItem>.IndexOf(TabItem item)
		{
			throw new NotSupportedException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList<TabItem>.Insert(int index, TabItem item)
		{
			throw new NotSupportedException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList<TabItem>.RemoveAt(int index)
		{
			if (((index != this.Count - 1)))
			{
				throw new InvalidOperationException();
			}

			this.TrimFrom(1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TrimFrom(int count)
		{
			TruncateNative(nativeTabs, count);
		}

		public TabItem this[int index] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return new NativeTabItem((INativeTab)GetNativeItem(nativeTabs, index, false));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				throw new InvalidOperationException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ICollection<TabItem>.Add(TabItem item)
		{
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			nativeTabs.AEQtxgXRXiZ(this.Count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ICollection<TabItem>.Contains(TabItem item)
		{
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Copies the elements of the collection to a System.Array, starting at a particular System.Array index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyTo(TabItem[] array, int arrayIndex)
		{
			for (var i = (int)0; ((i < this.Count)); i++)
			{
				array[arrayIndex + i] = this[i];
			}
		}

		/// <summary>
		/// Gets the number of items currently in the collection.
		/// </summary>
		public int Count {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return (GetNativeCount(nativeTabs));
			}
		}

		/// <summary>
		/// Gets/sets maximum number of items to allow in the collection.
		/// </summary>
		public int MaxLength {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return (GetNativeMaxLength(nativeTabs));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				nativeTabs.x7GtxZmhboV(value);
			}
		}

		/// <summary>
		/// Whether the collection is read-only.
		/// </summary>
		public bool IsReadOnly {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ICollection<TabItem>.Remove(TabItem item)
		{
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator<TabItem> GetEnumerator()
		{
			var items = new TabItem[Count];
			CopyTo(items, 0);
			var i = (int)0;
			while (((i < items.Length)))
			{
				var item = items[i++];
				yield return item;
			}
		}

		private partial class NativeTabItem : TabItem
		{
			private INativeTab tab;

			public override Uri Url {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					var info = (INativeTabInfo)GetUnderlyingTab(tab);
					if ((info != null))
					{
						return new Uri((string)ToUriString(new avZ01VyVNjqP9L8JW9D.kXy8cvyBMmWZYC84YGG.J75wdNy6eX9avRhuD6O(info.HEmtnMP1rRK)));
					}

					return null;
				}
			}

			public override string Title {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					IntPtr titlePtr;
					tab.GetTitle(out titlePtr);
					return (string)PtrToString(titlePtr);
				}
			}

			public override bool IsActive {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return IsLoaded(tab);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetUnderlyingTab(object a)
			{
				return ((INativeTab)a).TaTtx2O9tBv();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToUriString(object a)
			{
				return avZ01VyVNjqP9L8JW9D.kXy8cvyBMmWZYC84YGG.vylv4331UP((avZ01VyVNjqP9L8JW9D.kXy8cvyBMmWZYC84YGG.J75wdNy6eX9avRhuD6O)a);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object PtrToString(IntPtr a)
			{
				return Marshal.PtrToStringUni(a);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsLoaded(object a)
			{
				return ((INativeTab)a).ppotxzZWoIH();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TruncateNative(object a, int b)
		{
			((INativeTabCollection)a).AEQtxgXRXiZ(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNativeItem(object a, int b, bool c)
		{
			return ((INativeTabCollection)a).mPFtxVru7kP(b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNativeCount(object a)
		{
			return ((INativeTabCollection)a).ejjtJgB03xj();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNativeMaxLength(object a)
		{
			return ((INativeTabCollection)a).DCrtxkC9Dko();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
