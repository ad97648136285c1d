namespace App.Grid.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using ItemEventDelegates;

    public partial class CellGridView : Control, ISupportInitialize
    {
        #region Event Wiring

        public event System.EventHandler Started
        {
            add
            {
                System.EventHandler i, j, k;
                i = startedHandler;

                do
                {
                    j = i;
                    k = (System.EventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref startedHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                System.EventHandler i, j, k;
                i = startedHandler;

                do
                {
                    j = i;
                    k = (System.EventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref startedHandler, k, j);
                }
                while (i != j);
            }
        }

        public event System.EventHandler Stopped
        {
            add
            {
                System.EventHandler i, j, k;
                i = stoppedHandler;

                do
                {
                    j = i;
                    k = (System.EventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref stoppedHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                System.EventHandler i, j, k;
                i = stoppedHandler;

                do
                {
                    j = i;
                    k = (System.EventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref stoppedHandler, k, j);
                }
                while (i != j);
            }
        }

        public event ItemEventHandler ItemAdded
        {
            add
            {
                ItemEventHandler i, j, k;
                i = itemAddedHandler;

                do
                {
                    j = i;
                    k = (ItemEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<ItemEventHandler>(ref itemAddedHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                ItemEventHandler i, j, k;
                i = itemAddedHandler;

                do
                {
                    j = i;
                    k = (ItemEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<ItemEventHandler>(ref itemAddedHandler, k, j);
                }
                while (i != j);
            }
        }

        public event ItemEventHandler ItemRemoved
        {
            add
            {
                ItemEventHandler i, j, k;
                i = itemRemovedHandler;

                do
                {
                    j = i;
                    k = (ItemEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<ItemEventHandler>(ref itemRemovedHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                ItemEventHandler i, j, k;
                i = itemRemovedHandler;

                do
                {
                    j = i;
                    k = (ItemEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<ItemEventHandler>(ref itemRemovedHandler, k, j);
                }
                while (i != j);
            }
        }

        public event Handlers2.SelectionEventHandler EntryValidating
        {
            add
            {
                Handlers2.SelectionEventHandler i, j, k;
                i = validatingHandler;

                do
                {
                    j = i;
                    k = (Handlers2.SelectionEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<Handlers2.SelectionEventHandler>(ref validatingHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                Handlers2.SelectionEventHandler i, j, k;
                i = validatingHandler;

                do
                {
                    j = i;
                    k = (Handlers2.SelectionEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<Handlers2.SelectionEventHandler>(ref validatingHandler, k, j);
                }
                while (i != j);
            }
        }

        public event Handlers2.SelectionEventHandler EntryValidated
        {
            add
            {
                Handlers2.SelectionEventHandler i, j, k;
                i = validatedHandler;

                do
                {
                    j = i;
                    k = (Handlers2.SelectionEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<Handlers2.SelectionEventHandler>(ref validatedHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                Handlers2.SelectionEventHandler i, j, k;
                i = validatedHandler;

                do
                {
                    j = i;
                    k = (Handlers2.SelectionEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<Handlers2.SelectionEventHandler>(ref validatedHandler, k, j);
                }
                while (i != j);
            }
        }

        public event Handlers2.SelectionEventHandler Closing2
        {
            add
            {
                Handlers2.SelectionEventHandler i, j, k;
                i = closingHandler;

                do
                {
                    j = i;
                    k = (Handlers2.SelectionEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<Handlers2.SelectionEventHandler>(ref closingHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                Handlers2.SelectionEventHandler i, j, k;
                i = closingHandler;

                do
                {
                    j = i;
                    k = (Handlers2.SelectionEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<Handlers2.SelectionEventHandler>(ref closingHandler, k, j);
                }
                while (i != j);
            }
        }

        public event LoadEventHandler Painting
        {
            add
            {
                LoadEventHandler i, j, k;
                i = paintingHandler;

                do
                {
                    j = i;
                    k = (LoadEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<LoadEventHandler>(ref paintingHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                LoadEventHandler i, j, k;
                i = paintingHandler;

                do
                {
                    j = i;
                    k = (LoadEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<LoadEventHandler>(ref paintingHandler, k, j);
                }
                while (i != j);

            }
        }

        public event LoadEventHandler Resizing
        {
            add
            {
                LoadEventHandler i, j, k;
                i = resizingHandler;

                do
                {
                    j = i;
                    k = (LoadEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange<LoadEventHandler>(ref resizingHandler, k, j);
                }
                while (i != j);
            }

            remove
            {
                LoadEventHandler i, j, k;
                i = resizingHandler;

                do
                {
                    j = i;
                    k = (LoadEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange<LoadEventHandler>(ref resizingHandler, k, j);
                }
                while (i != j);
            }
        }

        #endregion
    }
}
