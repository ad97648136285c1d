/*
 * Keeps a lock-guarded work queue of segments for the dispatcher. Segments are appended to Spans,
 * and their list positions act as ids held in two ordered maps: offsetMap for normal order and
 * rangeMap for ids pushed to the front. Workers pull an id with TakeSegment or TakeNext, which
 * marks the segment taken. They hand it back through AssignToGroup or CleanupSegment, which route
 * it by SelectionMode into rangeMap, a per-Item list in groupedIds, or deferredIds.
 * PromoteReadyIds, TryMoveToFront, the Requeue methods and RestorePending reorder the pending ids,
 * while IsExhausted, CanAdvance and FinishedCount read the queues and ActiveCount to decide when
 * work is done.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Dependency = Spans.Dependency;

namespace Catalog
{
    public partial class JobDispatcher : IDisposable
    {
        /// <summary>
        /// Reads Spans under SyncLock but hands back the same list object rather than a snapshot,
        /// so anything the caller does with it afterward happens outside the lock.
        /// </summary>
        public List<Dependency> Segments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Dependency> segments;
                object syncRoot;
                // The lock object is captured in syncRoot so the finally block exits exactly the
                // monitor that was entered; every locking method here follows this pattern.
                System.Threading.Monitor.Enter(syncRoot = SyncLock);

                try
                {
                    segments = Spans;
                }
                finally
                {
                    System.Threading.Monitor.Exit(syncRoot);
                }

                return segments;
            }
        }

        /// <summary>
        /// Empties the segment list and both id maps and zeroes SegmentBytes in one locked step, so
        /// TakeSegment never sees a map pointing into a half-cleared list; groupedIds, deferredIds
        /// and retryCounts are left as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetSegments()
        {
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                Spans.Clear();
                offsetMap.Clear();
                rangeMap.Clear();
                SegmentBytes = 0L;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Appends a segment and queues it at the end of offsetMap with key and value both equal to
        /// its position in Spans. SetIndex runs before the Add, so with three segments present the
        /// new one gets index 3 and the entry 3→3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSegment(Dependency segment)
        {
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                segment.SetIndex(Spans.Count);
                Spans.Add(segment);
                offsetMap.Add(Spans.Count - 1, Spans.Count - 1);
                // SegmentBytes keeps the running sum of the lengths of all added pieces.
                SegmentBytes += segment.Length;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Drops a segment from Spans and its id from offsetMap and subtracts its length; a segment
        /// not in Spans is ignored, so removing it twice doesn't subtract its length twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSegment(Dependency segment)
        {
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                if (Spans.Contains(segment))
                {
                    Spans.Remove(segment);
                    offsetMap.Remove(segment.GetIndex());
                    SegmentBytes -= segment.Length;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Shorthand for TakeSegment with a count of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dependency TakeNext(JobDispatcher.SelectionMode mode)
        {
            return TakeSegment(mode, 0);
        }

        /// <summary>
        /// Pulls the next id for the mode under the lock, marks that segment taken and counts it in
        /// ActiveCount; when the chosen queue is empty it returns null without touching
        /// ActiveCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dependency TakeSegment(JobDispatcher.SelectionMode mode, int count)
        {
            int position = 0;
            Dependency segment;
            Dependency result;
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                List<int> ids = null;
                switch (mode)
                {
                    case JobDispatcher.SelectionMode.Sequential:
                        // Sequential takes prefer rangeMap, where promoted and requeued ids sit at
                        // the front, and fall back to offsetMap only when rangeMap is empty.
                        if (rangeMap.Count > 0)
                        {
                            position = rangeMap[0];
                            rangeMap.RemoveAt(0);
                        }
                        else if (offsetMap.Count > 0)
                        {
                            position = offsetMap[0];
                            offsetMap.RemoveAt(0);
                        }
                        else
                        {
                            return null;
                        }

                        break;
                    case JobDispatcher.SelectionMode.Grouped:
                        // With no item groups at all, grouped takes draw from retryCounts instead.
                        if (groupedIds.Count == 0)
                        {
                            ids = retryCounts;
                        }
                        else
                        {
                            ids = (List<int>)groupedIds[0];
                            // Empty groups at the head are discarded until one with ids is found;
                            // if every group was empty, groupedIds ends up empty and null is
                            // returned.
                            while (ids.Count == 0)
                            {
                                groupedIds.RemoveAt(0);
                                if (groupedIds.Count <= 0)
                                {
                                    return null;
                                }

                                ids = (List<int>)groupedIds[0];
                            }
                        }

                        break;
                    default:
                        throw new ArgumentOutOfRangeException("mode");
                }

                // ids is set only in Grouped mode; an empty retryCounts list ends the take here
                // with null.
                if (ids != null)
                {
                    if (ids.Count == 0)
                    {
                        return null;
                    }

                    position = ids[0];
                    ids.RemoveAt(0);
                }

                // Incremented with Interlocked because IsExhausted reads ActiveCount without
                // taking SyncLock.
                System.Threading.Interlocked.Increment(ref ActiveCount);
                segment = Spans[position];
                segment.IsTaken = true;
                result = segment;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }

            return result;
        }

        /// <summary>
        /// Returns the segment to its queue through AssignToGroup with signalling on. For
        /// Sequential and Deferred modes it then deletes the segment's file unless that file is a
        /// link file; Grouped segments keep their file. I/O errors are swallowed, so a failed
        /// delete doesn't propagate after the segment is already requeued.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CleanupSegment(ref Dependency segment, JobDispatcher.SelectionMode mode)
        {
            AssignToGroup(segment, mode, true);
            if (segment.FilePath == null)
            {
                return;
            }

            if (mode != JobDispatcher.SelectionMode.Sequential && mode != JobDispatcher.SelectionMode.Deferred)
            {
                return;
            }

            try
            {
                if (!SegmentLinks.LinkFileReader.IsLinkFile(segment.FilePath))
                {
                    if (System.IO.File.Exists(segment.FilePath))
                    {
                        System.IO.File.Delete(segment.FilePath);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves every pending id in offsetMap whose segment State is 1 to the front of rangeMap,
        /// marks it promoted and returns the moved ids in scan order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int> PromoteReadyIds()
        {
            List<int> promoted;
            int count, position, id;
            List<int> result;
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                promoted = new List<int>();
                count = offsetMap.Count;
                for (position = 0; position < count; position++)
                {
                    if ((long)Spans[offsetMap[position]].State == 1L)
                    {
                        Spans[offsetMap[position]].IsPromoted = true;
                        id = offsetMap[position];
                        // After RemoveAt the next entry slides into this slot, so count and
                        // position step back to re-examine it; with offsetMap 3,5,7 and 5 ready, 5
                        // is removed and 7 is checked next at position 1.
                        offsetMap.RemoveAt(position);
                        count--;
                        position--;
                        // Each promoted id goes in at the front, so the last one found is taken
                        // first: with 5 and 7 ready, rangeMap starts 7, 5.
                        rangeMap.Insert(0, id, id);
                        promoted.Add(id);
                    }
                }

                result = promoted;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the pending order so it starts at this segment and wraps around. This works
        /// only when the segment's id is in offsetMap; otherwise the method returns false and
        /// leaves both maps untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryMoveToFront(Dependency segment)
        {
            List<int> ids;
            int start, position, index;
            bool moved;
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                if (offsetMap.ContainsKey(segment.GetIndex()))
                {
                    // Ids from both maps are merged and sorted ascending, so any front-of-queue
                    // priority held in rangeMap is lost.
                    ids = new List<int>(offsetMap.Values);
                    ids.AddRange(rangeMap.Values);
                    ids.Sort();
                    offsetMap.Clear();
                    rangeMap.Clear();
                    start = ids.IndexOf(segment.GetIndex());

                    // Pending ids 2,4,6,9 with segment 6 give offsetMap order 6,9,2,4: first the
                    // ids from the segment onward, then the lower ones.
                    for (position = start; position < ids.Count; position++)
                    {
                        offsetMap.Add(ids[position], ids[position]);
                    }

                    for (index = 0; index < start; index++)
                    {
                        offsetMap.Add(ids[index], ids[index]);
                    }

                    moved = true;
                }
                else
                {
                    moved = false;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }

            return moved;
        }

        /// <summary>
        /// Pushes each listed segment still pending in offsetMap to the front of rangeMap; ids not
        /// in offsetMap, such as taken ones or those already in rangeMap, are skipped. Because each
        /// goes in at position 0, the last segment in the list ends up first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RequeueSegments(List<Dependency> segs)
        {
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                foreach (Dependency segment in segs)
                {
                    if (offsetMap.Remove(segment.GetIndex()))
                    {
                        rangeMap.Insert(0, segment.GetIndex(), segment.GetIndex());
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Single-segment form of RequeueSegments, with the same rule that only ids in offsetMap
        /// move.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RequeueSegment(Dependency segment)
        {
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                if (offsetMap.Remove(segment.GetIndex()))
                {
                    rangeMap.Insert(0, segment.GetIndex(), segment.GetIndex());
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Unless KeepPriority is set, folds all rangeMap ids back into offsetMap, then sorts
        /// offsetMap so pending ids return to ascending order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestorePending()
        {
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                // Exceptions from the merge are swallowed so the sort below still runs; rangeMap
                // is cleared only if every Add succeeded.
                try
                {
                    if (!HasFlag(StateFlags.DownloadFlags.KeepPriority))
                    {
                        foreach (KeyValuePair<int, int> entry in rangeMap)
                        {
                            offsetMap.Add(entry.Key, entry.Value);
                        }

                        rangeMap.Clear();
                    }
                }
                catch
                {
                }

                offsetMap.Sort();
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Reports whether the last segment of the count-long run starting at this segment is still
        /// queued in either map, after clamping count to the segments remaining. With 10 segments,
        /// start 8 and count 5, count becomes 2 and Spans[9] is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRangeCached(Dependency segment, int count)
        {
            bool cached;
            int start;
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                start = segment.GetIndex();
                count = Math.Min(count, Spans.Count - start);
                if (rangeMap.ContainsKey(Spans[start + count - 1].GetIndex()))
                {
                    cached = true;
                }
                else if (offsetMap.ContainsKey(Spans[start + count - 1].GetIndex()))
                {
                    cached = true;
                }
                else
                {
                    cached = false;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }

            return cached;
        }

        /// <summary>
        /// Returns a taken segment to the queue chosen by mode, clears IsTaken and decrements
        /// ActiveCount. Grouped adds its position to the list kept for segment.Item in groupedIds,
        /// creating that list on first use. Deferred adds it to deferredIds. Sequential pushes it
        /// to the front of rangeMap and bumps the item's contentLength.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssignToGroup(Dependency segment, JobDispatcher.SelectionMode mode, bool signal)
        {
            int index;
            List<int> ids;
            object syncRoot;
            System.Threading.Monitor.Enter(syncRoot = SyncLock);

            try
            {
                ids = null;
                // The position comes from searching Spans, not from GetIndex.
                index = Spans.IndexOf(segment);
                switch (mode)
                {
                    case JobDispatcher.SelectionMode.Grouped:
                        if (groupedIds.Contains(segment.Item))
                        {
                            ids = (List<int>)groupedIds[(object)segment.Item];
                        }
                        else
                        {
                            ids = new List<int>();
                            groupedIds.Add(segment.Item, ids);
                        }

                        break;
                    case JobDispatcher.SelectionMode.Deferred:
                        ids = deferredIds;
                        break;
                    case JobDispatcher.SelectionMode.Sequential:
                        System.Threading.Interlocked.Increment(ref segment.Item.contentLength);
                        rangeMap.Insert(0, index, index);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("mode");
                }

                if (ids != null)
                {
                    ids.Add(index);
                }

                segment.IsTaken = false;
                System.Threading.Interlocked.Decrement(ref ActiveCount);
                // Once CompletedBytes plus the deferred ids equals the number of segments,
                // OnQueueDrained is raised; FinishedCount reports the same sum.
                if (mode == JobDispatcher.SelectionMode.Deferred && System.Threading.Interlocked.Read(ref CompletedBytes) + deferredIds.Count == Spans.Count)
                {
                    OnQueueDrained();
                }

                // Signalling sorts the group so its lowest position is taken next, then sets the
                // SegmentAvailable event.
                if (signal && mode == JobDispatcher.SelectionMode.Grouped)
                {
                    ids.Sort();
                    SegmentAvailable.Set();
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Reads the queues without taking SyncLock, and a true result also clears the mode's
        /// pending flags. Grouped counts as exhausted only when nothing is taken and both maps and
        /// groupedIds are empty, and it clears GroupedPending. Sequential needs only both maps
        /// empty and clears SequentialPending and Active. Deferred can't be checked and throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExhausted(JobDispatcher.SelectionMode mode)
        {
            switch (mode)
            {
                case JobDispatcher.SelectionMode.Grouped:
                    if (System.Threading.Interlocked.Read(ref ActiveCount) != 0L || offsetMap.Count != 0)
                    {
                        return false;
                    }

                    if (rangeMap.Count != 0 || groupedIds.Count != 0)
                    {
                        return false;
                    }

                    RemoveFlags(StateFlags.DownloadFlags.GroupedPending);
                    return true;
                case JobDispatcher.SelectionMode.Sequential:
                    if (offsetMap.Count != 0 || rangeMap.Count != 0)
                    {
                        return false;
                    }

                    RemoveFlags(StateFlags.DownloadFlags.SequentialPending);
                    RemoveFlags(StateFlags.DownloadFlags.Active);
                    return true;
                case JobDispatcher.SelectionMode.Deferred:
                    throw new InvalidOperationException();
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
        }

        /// <summary>
        /// Accepts only ChainPhase.Start. The checks run in order and stop at the first failure, so
        /// GroupedPending may be cleared even when the result is false. The Sequential flags are
        /// cleared only when groups, QueuedItems and both sequential maps are all empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanAdvance(JobDispatcher.ChainPhase phase)
        {
            if (phase != JobDispatcher.ChainPhase.Start)
            {
                throw new ArgumentOutOfRangeException("phase");
            }

            if (!IsExhausted(JobDispatcher.SelectionMode.Grouped))
            {
                return false;
            }

            if (QueuedItems.Count != 0)
            {
                return false;
            }

            return IsExhausted(JobDispatcher.SelectionMode.Sequential);
        }

        /// <summary>
        /// Sum of CompletedBytes and the number of deferred ids, the same total AssignToGroup
        /// compares with Spans.Count; deferredIds.Count is read without the lock.
        /// </summary>
        public long FinishedCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return System.Threading.Interlocked.Read(ref CompletedBytes) + deferredIds.Count;
            }
        }
    }
}
