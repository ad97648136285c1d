namespace App.Grid.Controls
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using SelectionEvents;
    using StateEvents;
    using StatusEvents;

    public partial class CellGridView : Control, ISupportInitialize
    {
        /// <summary>
        /// Each accessor swaps the backing delegate with a compare-and-swap retry loop, so handlers
        /// can be added and removed from several threads at once without a lock. The backing field
        /// names do not match the event names; Opening is stored in CellMouseLeaveHandler.
        /// </summary>
        public event StateChangedEventHandler Opening
        {
            add
            {
                // A null field is a valid start; Delegate.Combine with null returns value alone. A
                // null value leaves the list unchanged.
                StateChangedEventHandler a = this.CellMouseLeaveHandler;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    // The swap only takes effect if the field still holds r. The return value is
                    // whatever the field held, so a == r means no other thread wrote in between.
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseLeaveHandler, c, r);
                    // Reference equality is enough here because delegates are immutable. Any
                    // concurrent add or remove stores a new instance, so a changed list never
                    // compares equal to the snapshot.
                    if (a == r)
                    {
                        return;
                    }
                    // On a lost race, the value just read is the new snapshot. The combined list
                    // must be rebuilt from it, or the other thread's change would be overwritten.
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.CellMouseLeaveHandler;
                StateChangedEventHandler r = a;
                // Delegate.Remove drops only the last occurrence of value. If value is not
                // present, it returns r unchanged, and the swap still succeeds as a no-op.
                // Removing the last handler leaves null.
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseLeaveHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// This is the same lock-free pattern written as a do/while. Opened is stored in
        /// CellMouseDownHandler.
        /// </summary>
        public event StateChangedEventHandler Opened
        {
            add
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.CellMouseDownHandler;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(b, value);
                    // The loop repeats until the field still held b at the moment of the swap.
                    // Each retry starts from the freshly returned a, which the next pass copies
                    // into b.
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseDownHandler, c, b);
                }
                while (a != b);
            }
            remove
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.CellMouseDownHandler;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseDownHandler, c, b);
                }
                while (a != b);
            }
        }

        /// <summary>
        /// Closing is stored in CellMouseUpHandler. Here the snapshot r is retaken from a at the
        /// top of every pass, so the combine is always rebuilt from the latest value read.
        /// </summary>
        public event StateChangedEventHandler Closing
        {
            add
            {
                StateChangedEventHandler a = this.CellMouseUpHandler;
                while (true)
                {
                    StateChangedEventHandler r = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                    // If another thread changed the field, a now holds its value, and the next
                    // pass recombines from that.
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseUpHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                }
            }
            remove
            {
                StateChangedEventHandler a = this.CellMouseUpHandler;
                while (true)
                {
                    StateChangedEventHandler r = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseUpHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Closed is stored in CellMouseMoveHandler.
        /// </summary>
        public event StateChangedEventHandler Closed
        {
            add
            {
                StateChangedEventHandler a = this.CellMouseMoveHandler;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseMoveHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.CellMouseMoveHandler;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseMoveHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Loading is stored in cellMouseHover.
        /// </summary>
        public event StateChangedEventHandler Loading
        {
            add
            {
                StateChangedEventHandler a = this.cellMouseHover;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellMouseHover, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.cellMouseHover;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellMouseHover, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Loaded is stored in cellClick.
        /// </summary>
        public event StateChangedEventHandler Loaded
        {
            add
            {
                StateChangedEventHandler a = this.cellClick;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellClick, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.cellClick;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellClick, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Saving is stored in T3CPYo1QVES.
        /// </summary>
        public event StateChangedEventHandler Saving
        {
            add
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.T3CPYo1QVES;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.T3CPYo1QVES, c, b);
                }
                while (a != b);
            }
            remove
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.T3CPYo1QVES;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.T3CPYo1QVES, c, b);
                }
                while (a != b);
            }
        }

        /// <summary>
        /// ItemChanged uses SelectionChangedEventHandler and is stored in itemHandler, with the
        /// same retry rules as the state events.
        /// </summary>
        public event SelectionChangedEventHandler ItemChanged
        {
            add
            {
                SelectionChangedEventHandler a = this.itemHandler;
                SelectionChangedEventHandler r = a;
                SelectionChangedEventHandler c = (SelectionChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    // The generic CompareExchange keeps the delegate type, so no cast is needed on
                    // the value it returns.
                    a = Interlocked.CompareExchange<SelectionChangedEventHandler>(ref this.itemHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (SelectionChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                SelectionChangedEventHandler a = this.itemHandler;
                SelectionChangedEventHandler r = a;
                SelectionChangedEventHandler c = (SelectionChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<SelectionChangedEventHandler>(ref this.itemHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (SelectionChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Notified uses StatusChangedHandler and is stored in notifyHandler.
        /// </summary>
        public event StatusChangedHandler Notified
        {
            add
            {
                StatusChangedHandler a = this.notifyHandler;
                StatusChangedHandler r = a;
                StatusChangedHandler c = (StatusChangedHandler) Delegate.Combine(r, value);
                while (true)
                {
                    // Adding the same handler twice puts it in the list twice, so it runs twice.
                    // Each remove takes out one copy.
                    a = Interlocked.CompareExchange<StatusChangedHandler>(ref this.notifyHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StatusChangedHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StatusChangedHandler a = this.notifyHandler;
                StatusChangedHandler r = a;
                StatusChangedHandler c = (StatusChangedHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StatusChangedHandler>(ref this.notifyHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StatusChangedHandler) Delegate.Remove(r, value);
                }
            }
        }
    }
}
