/*
 * Detects when the mouse rests on a host control long enough to count as a hover, and when that
 * hover should end, using two Windows Forms timers; a second namespace adds a collection base that
 * rejects items not matching a list of allowed types. The owner feeds in mouse notifications:
 * BeginHover records the item under the mouse and starts the hover countdown, while leave and
 * mouse-up clear it. When the hover timer fires and the mouse is still on the same item,
 * ItemHovered is raised. After a leave, the dismiss timer decides whether to raise HoverEnded and,
 * if the mouse has moved onto another item, hovers that item at once. currentItem, mouseOverItem
 * and isHovering are the state all these handlers share.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Hosting2;
using Input.Drag;
using Timer = System.Windows.Forms.Timer;

namespace HoverControls
{
    /// <summary>
    /// Tracks the mouse over host controls and raises events when an item has been hovered and when the hover ends.
    /// </summary>
    public partial class HoverTracker
    {
        /// <summary>
        /// Acts as a one-shot: it fires after HoverDelay milliseconds (1200 by default), and its
        /// tick handler stops it straight away.
        /// </summary>
        private Timer hoverTimer;
        /// <summary>
        /// Runs for DismissDelay milliseconds (100 by default) after a leave; re-entering the same
        /// item within that time keeps the hover alive.
        /// </summary>
        private Timer dismissTimer;
        private HostControl currentItem;	// Current hovered item
        private HostControl mouseOverItem;	// Current mouse over control
        /// <summary>
        /// Set when ItemHovered is raised and cleared when HoverEnded is raised; while set,
        /// BeginHover only updates mouseOverItem.
        /// </summary>
        private bool isHovering;
        private EventHandler<DragDropEventArgs> itemHoveredHandler;
        #region - ItemHovered -
        /// <summary>
        /// Occurs when the mouse has stayed over a host control for the hover delay.
        /// </summary>
        public event EventHandler<DragDropEventArgs> ItemHovered
        {
            // Adds a handler without a lock: it combines the snapshot into a new delegate and
            // publishes it with CompareExchange only if the field still holds that snapshot,
            // otherwise it retries with the newer value.
            add
            {
                EventHandler<DragDropEventArgs> original = itemHoveredHandler;
                EventHandler<DragDropEventArgs> comparand;
                do
                {
                    comparand = original;
                    EventHandler<DragDropEventArgs> combined = (EventHandler<DragDropEventArgs>)Delegate.Combine(comparand, value);
                    original = Interlocked.CompareExchange<EventHandler<DragDropEventArgs>>(ref itemHoveredHandler, combined, comparand);
                } while ((object)original != (object)comparand);
            }
            // Uses the same retry loop with Delegate.Remove; removing a handler that is not
            // subscribed leaves the list unchanged.
            remove
            {
                EventHandler<DragDropEventArgs> original = itemHoveredHandler;
                EventHandler<DragDropEventArgs> comparand;
                do
                {
                    comparand = original;
                    EventHandler<DragDropEventArgs> removed = (EventHandler<DragDropEventArgs>)Delegate.Remove(comparand, value);
                    original = Interlocked.CompareExchange<EventHandler<DragDropEventArgs>>(ref itemHoveredHandler, removed, comparand);
                } while ((object)original != (object)comparand);
            }
        }
        #endregion - ItemHovered -

        #region " Events "

        /// <summary>
        /// Invokes the subscribed handlers with this tracker as sender; with no subscribers it does
        /// nothing.
        /// </summary>
        protected virtual void OnItemHovered(DragDropEventArgs e) 
        {
            if (itemHoveredHandler != null)
                itemHoveredHandler(this, e);
        }

        private EventHandler hoverEndedHandler;
        #region - HoverEnded -
        /// <summary>
        /// Occurs when the hover over a host control has ended.
        /// </summary>
        public event EventHandler HoverEnded
        {
            add
            {
                EventHandler original = hoverEndedHandler;
                EventHandler comparand;
                do
                {
                    comparand = original;
                    // CombineDelegates is Delegate.Combine behind object parameters, so this loop
                    // behaves like the ItemHovered one.
                    EventHandler combined = (EventHandler)CombineDelegates(comparand, value);
                    original = Interlocked.CompareExchange<EventHandler>(ref hoverEndedHandler, combined, comparand);
                } while ((object)original != (object)comparand);
            }
            remove
            {
                EventHandler original = hoverEndedHandler;
                EventHandler comparand;
                do
                {
                    comparand = original;
                    EventHandler removed = (EventHandler)Delegate.Remove(comparand, value);
                    original = Interlocked.CompareExchange<EventHandler>(ref hoverEndedHandler, removed, comparand);
                } while ((object)original != (object)comparand);
            }
        }
        protected virtual void OnHoverEnded() 
        {
            if (hoverEndedHandler != null)
                hoverEndedHandler(this, EventArgs.Empty);
        }
        #endregion - HoverEnded -

        #endregion " Events "

        #region " Constructor "

        /// <summary>
        /// Timers are only configured here; neither one runs until mouse notifications arrive.
        /// </summary>
        public HoverTracker()
        {
            InitializeInstance(this);
            hoverTimer = new Timer();
            hoverTimer.Interval = 1200;
            hoverTimer.Tick += new EventHandler(OnHoverTimerTick);
            dismissTimer = new Timer();
            dismissTimer.Interval = 100;
            AddTickHandler(dismissTimer, new EventHandler(OnDismissTimerTick));
        }
        #endregion " Constructor "

        #region " Public properties "

        /// <summary>
        /// Values in milliseconds. Values below 1, including 0, become 1.
        /// </summary>
        public int HoverDelay
        {
            get { return GetTimerInterval(hoverTimer); }
            set 
            {
                if (value < 1)
                    value = 1;
                SetTimerInterval(hoverTimer, value); 
            }
        }
        /// <summary>
        /// Clamped the same way as HoverDelay, so 0 or -5 both become 1 ms.
        /// </summary>
        public int DismissDelay
        {
            get { return dismissTimer.Interval; }
            set 
            {
                if (value < 1)
                    value = 1;
                SetTimerInterval(dismissTimer, value);
            }
        }

        #endregion " Public properties "

        #region " Public methods "

        /// <summary>
        /// Records the item under the mouse first so that a pending dismiss tick can see whether
        /// the mouse came back. While a hover is active nothing else happens. A different item
        /// restarts the countdown, and re-entering the item already being timed keeps the running
        /// countdown.
        /// </summary>
        public void BeginHover(HostControl item, Control control)
        {
            mouseOverItem = item;

            if (isHovering)
                return;

            try
            {
                if (currentItem == null)
                {
                    currentItem = item;
                    StartTimer(hoverTimer);
                }
                else if (currentItem != item)
                {
                    // Stop resets the countdown, because starting a timer that is already running
                    // does not restart its interval, so the full delay counts from entering the
                    // new item.
                    hoverTimer.Stop();
                    currentItem = item;
                    StartTimer(hoverTimer);
                }
            }
            catch
            {
            }
        }
        public void OnItemMouseMove(HostControl item, Control control, Point location)
        {
        }
        /// <summary>
        /// A button release cancels both timers and clears all tracking; HoverEnded is raised only
        /// if a hover was active, so a click before the delay elapses raises nothing.
        /// </summary>
        public void OnItemMouseUp(HostControl item, Control control, Point location, MouseButtons buttons)
        {
            hoverTimer.Stop();
            StopTimer(dismissTimer);

            mouseOverItem = null;
            currentItem = null;

            if (isHovering)
            {
                isHovering = false;
                RaiseHoverEnded(this);
            }
        }
        public void OnItemMouseDown(HostControl item, Control control, Point location, MouseButtons buttons)
        {
        }
        /// <summary>
        /// Only clears mouseOverItem; the hover state stays until the dismiss timer checks where
        /// the mouse ended up. With no active hover, a running hover timer is left alone, and its
        /// tick will find mouseOverItem no longer equal to currentItem.
        /// </summary>
        public void OnItemMouseLeave(HostControl item, Control control, HostControl nextItem)
        {
            mouseOverItem = null;

            if (!isHovering)
                return;

            try
            {
                // Stopping and then starting measures the dismiss delay from this leave rather
                // than from an earlier one.
                StopTimer(dismissTimer);
                dismissTimer.Start();
            }
            catch
            {
            }
        }
        public void OnItemMouseHover(HostControl item, Point location)
        {
        }

        /// <summary>
        /// Example: enter A and stay on it for 1200 ms; mouseOverItem and currentItem are both A,
        /// so the hover starts at the current screen position. If the mouse left A meanwhile,
        /// currentItem is cleared so that the next BeginHover starts fresh.
        /// </summary>
        private void OnHoverTimerTick(object sender, EventArgs e)
        {
            StopTimer(hoverTimer);

            if (mouseOverItem == currentItem)
            {
                isHovering = true;
                OnItemHovered(new DragDropEventArgs(currentItem, Control.MousePosition));
            }
            else
                currentItem = null;
        }

        private void OnDismissTimerTick(object sender, EventArgs e)
        {
            StopTimer(dismissTimer);

            // If the mouse returned to the hovered item within the delay, the two fields are equal
            // and the hover continues untouched.
            if (mouseOverItem != currentItem)
            {
                currentItem = null;
                isHovering = false;

                OnHoverEnded();

                // The mouse is now on another item B: A's hover has just ended, and B is hovered
                // at once without waiting HoverDelay again.
                if (mouseOverItem != null)
                {
                    isHovering = true;
                    currentItem = mouseOverItem;
                    RaiseItemHovered(this, new DragDropEventArgs(currentItem, Control.MousePosition));
                }
            }
        }
        #endregion " Public methods "

        /// <summary>
        /// Object-typed wrappers around delegate, timer and event calls; each cast throws
        /// InvalidCastException when given the wrong type.
        /// </summary>
        internal static object CombineDelegates(object a, object b)
        {
            return Delegate.Combine((Delegate)a, (Delegate)b);
        }
        internal static void AddTickHandler(object timer, object handler)
        {
            ((Timer)timer).Tick += (EventHandler)handler;
        }
        internal static int GetTimerInterval(object timer)
        {
            return ((Timer)timer).Interval;
        }
        internal static void SetTimerInterval(object timer, int interval)
        {
            ((Timer)timer).Interval = interval;
        }
        internal static void StartTimer(object timer)
        {
            ((Timer)timer).Start();
        }
        internal static void StopTimer(object timer)
        {
            ((Timer)timer).Stop();
        }
        internal static void RaiseHoverEnded(object tracker)
        {
            ((HoverTracker)tracker).OnHoverEnded();
        }
        internal static void RaiseItemHovered(object tracker, object args)
        {
            ((HoverTracker)tracker).OnItemHovered((DragDropEventArgs)args);
        }
    }
}

namespace RestrictedCollections
{
    /// <summary>
    /// Used by the user to create filtered collection
    /// </summary>
    public abstract class RestrictedCollection<T> : ToolkitCollections.ItemCollection<T> where T : class
	{
        /// <summary>
        /// Every non-null item that is added or inserted must be an instance of at least one of
        /// these types, subclasses included.
        /// </summary>
        public abstract Type[] RestrictTypes { get; }

        /// <summary>
        /// Restrict to the types specified
        /// </summary>
        protected bool IsAllowedItem(object item)
        {
            // An empty array makes every non-null item fail the check.
            Type[] types = RestrictTypes;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].IsInstanceOfType(item))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Null skips the type check and goes to the base collection; a disallowed item throws
        /// ArgumentException before anything is stored.
        /// </summary>
        public override int Add(object item)
        {
            if (item != null)
            {
                if (!IsAllowedItem(item))
                    throw new ArgumentException(Resources2.ResourceStrings.GetString2(252340));
            }
            return base.Add(item);
        }

        /// <summary>
        /// Applies the same check as Add before inserting at the index.
        /// </summary>
        public override void Insert(int index, object item)
        {
            if (item != null)
            {
                if (!IsAllowedItem(item))
                    throw new ArgumentException(Resources2.ResourceStrings.GetString2(252340));
            }
            base.Insert(index, item);
        }

        /// <summary>
        /// Applies the same check to the typed overload.
        /// </summary>
        public override void Insert(int index, T item)
        {
            if (item != null)
            {
                if (!IsAllowedItem(item))
                    throw new ArgumentException(Resources2.ResourceStrings.GetString2(252340));
            }
            base.Insert(index, item);
        }

        /// <summary>
        /// Applies the same check to the typed Add overload.
        /// </summary>
        public override void Add(T item)
        {
            if (item != null)
            {
                if (!IsAllowedItem(item))
                    throw new ArgumentException(Resources2.ResourceStrings.GetString2(252340));
            }
            base.Add(item);
        }
    }
}
