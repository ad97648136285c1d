/*
 * A typed item collection whose constructor only records a Startup2.Log entry.
 */
using System.Runtime.CompilerServices;
using Diagnostics2;
using ToolkitCollections;
using ItemStoreEntries;
namespace App.Data
{
	public class ItemStore : ItemCollection<zERiinukiRem2UAcwci>
	{
		[MethodImpl(MethodImplOptions.NoInlining)] public ItemStore()
		{
			Startup2.Log();
		}
	}
}
