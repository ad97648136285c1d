/*
 * Orders list items by GetIndex in ascending order. A null item sorts before any item, and two
 * nulls count as equal.
 */
using System.Collections;
using GridListItems;

namespace Sorting
{
#region Sorting

    /// <summary>
    /// Custom sort of list items.
    /// </summary>

    class ItemComparer : IComparer
    {
        // Compare

        public int Compare(
            object x,
            object y)
        {
            ListItem objAListItem = (ListItem)x;
            ListItem objBListItem = (ListItem)y;

            if (objAListItem == null)
            {
                return (objBListItem == null) ? 0 : -1;
            }

            if (objBListItem == null)
            {
                return 1;
            }

            // For example, indexes 2 and 5 give -1, so the item at 2 comes first; equal indexes
            // give 0.
            if (objAListItem.GetIndex() < objBListItem.GetIndex())
            {
                return -1;
            }
            if (objAListItem.GetIndex() > objBListItem.GetIndex())
            {
                return 1;
            }

            return 0;
        }
    }

#endregion Sorting




}
