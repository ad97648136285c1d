/*
 * Wraps a DownloadItem together with two long bounds, a weight and a pinned flag. Items sort by
 * the index of their source's first segment, so a sorted list follows segment order.
 */
namespace Ranking
{
    using Downloads;
    using System;
    using System.Collections.Generic;

    internal class SortableItem : IComparable<SortableItem>
    {
        private DownloadItem source;
        private long lowerBound;
        private long upperBound;
        private long weight;
        private bool isPinned;

        public DownloadItem GetSource()
        {
            return this.source;
        }

        public void SetSource(DownloadItem value)
        {
            this.source = value;
        }

        public long GetLowerBound()
        {
            return this.lowerBound;
        }

        public void SetLowerBound(long value)
        {
            this.lowerBound = value;
        }

        public long GetUpperBound()
        {
            return this.upperBound;
        }

        public void SetUpperBound(long value)
        {
            this.upperBound = value;
        }

        public long GetWeight()
        {
            return this.weight;
        }

        public void SetWeight(long value)
        {
            this.weight = value;
        }

        public bool GetIsPinned()
        {
            return this.isPinned;
        }

        public void SetIsPinned(bool value)
        {
            this.isPinned = value;
        }

        public int CompareTo(SortableItem other)
        {
            // Both sources must be non-null and have at least one segment, and other must not be
            // null. With first-segment indexes 3 and 7, the result is negative, so this item sorts
            // first; equal indexes give 0.
            return Comparer<int>.Default.Compare(this.GetSource().GetSegments()[0].GetIndex(), other.GetSource().GetSegments()[0].GetIndex());
        }
    }
}
