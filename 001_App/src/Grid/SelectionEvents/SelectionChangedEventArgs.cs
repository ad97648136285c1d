/*
 * Event data for a selection change: the ColumnCollection selection, the indices added and
 * removed, and the rectangles they cover. The index arrays are returned by reference, so a handler
 * that changes their elements changes what later handlers see.
 */
using System;
using System.Drawing;
using TableSelection;

#pragma warning disable 1591
namespace Grid.SelectionEvents
{
    public class SelectionChangedEventArgs : EventArgs
    {
        private ColumnCollection selection;

        private int[] addedIndices;

        private int[] removedIndices;

        private Rectangle addedBounds;

        private Rectangle removedBounds;

        public ColumnCollection GetSelection()
        {
            return selection;
        }

        public int[] GetAddedIndices()
        {
            return addedIndices;
        }

        public int[] GetRemovedIndices()
        {
            return removedIndices;
        }

        internal Rectangle GetAddedBounds()
        {
            return addedBounds;
        }

        internal Rectangle GetRemovedBounds()
        {
            return removedBounds;
        }
    }
}
