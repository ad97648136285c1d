/*
 * Dictionary that maps string keys to Page2 pages.
 */
using System.Collections.Generic;
using DockingPages;

namespace ItemMaps
{
	public class ItemDictionary : Dictionary<string, Page2>
	{
	}
}
