/*
 * Keeps the subscriber lists for nine public events of the grid control, each held in a delegate
 * field that the add and remove accessors update without taking a lock. Every accessor reads the
 * current delegate, builds a new combined or reduced delegate from it, and publishes it with a
 * compare-and-exchange, retrying if another thread changed the field in between. Because delegates
 * are immutable, code that later copies a field to invoke it sees a complete list, never a
 * half-updated one. These accessors only change subscriptions; nothing here invokes the handlers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
namespace App.Grid.Controls
{
	public partial class CellGridView : Control, ISupportInitialize
	{
		/// <summary>
		/// Subscribers use the Notifications2.ChangeHandler signature, unlike the other events,
		/// which use Callbacks2.EventCallback.
		/// </summary>
		public event Notifications2.ChangeHandler StateChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Snapshot the field once before the loop; later iterations reuse the value that
				// the failed exchange returned instead of reading the field again.
				Notifications2.ChangeHandler handler = columnChangedHandler;
				Notifications2.ChangeHandler handler2;
				do
				{
					handler2 = handler;
					// Delegate.Combine returns the other argument when one side is null, so the
					// first subscriber becomes the whole list. Adding the same handler twice puts
					// it in the list twice.
					Notifications2.ChangeHandler value2 = (Notifications2.ChangeHandler)Delegate.Combine(handler2, value);
					// The exchange writes value2 only if the field still equals handler2, and it
					// returns whatever the field held. For example, if thread A reads null and
					// thread B then stores h1, A's exchange returns h1 instead of null, so A loops
					// and combines h1 with its own handler, and B's subscription is kept.
					handler = Interlocked.CompareExchange(ref columnChangedHandler, value2, handler2);
				}
				while (handler != handler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Removal uses the same optimistic retry as add, with an explicit break instead of
				// a do-while condition.
				Notifications2.ChangeHandler handler = columnChangedHandler;
				while (true)
				{
					Notifications2.ChangeHandler handler2 = handler;
					// Delegate.Remove drops only the last occurrence of value, so a handler added
					// twice needs two removals. An unknown handler leaves the list unchanged, and
					// removing the sole handler yields null.
					Notifications2.ChangeHandler value2 = (Notifications2.ChangeHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref columnChangedHandler, value2, handler2);
					// When value was not subscribed, value2 equals handler2, so the exchange
					// rewrites the same delegate, succeeds at once and ends the loop.
					if (handler == handler2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// The subscription logic here follows the same compare-and-exchange pattern as
		/// StateChanged, applied to the headerMouseEnter field.
		/// </summary>
		public event Callbacks2.EventCallback HeaderMouseEnter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = headerMouseEnter;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					// A failed exchange returns the newer list, which becomes the base for the
					// next Combine, so concurrent adds cannot overwrite each other.
					callback = Interlocked.CompareExchange(ref headerMouseEnter, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = headerMouseEnter;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					callback = Interlocked.CompareExchange(ref headerMouseEnter, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribers attach here under the name Closed2, and their handlers are stored in the
		/// closed field.
		/// </summary>
		public event Callbacks2.EventCallback Closed2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = closed;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					callback = Interlocked.CompareExchange(ref closed, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = closed;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					// A null value makes Delegate.Remove return the current list unchanged, so the
					// loop ends after one exchange.
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					callback = Interlocked.CompareExchange(ref closed, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Handlers are kept in the focused field, with the same lock-free add and remove as the
		/// events above.
		/// </summary>
		public event Callbacks2.EventCallback Focused
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = focused;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					callback = Interlocked.CompareExchange(ref focused, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = focused;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					callback = Interlocked.CompareExchange(ref focused, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// The same lock-free retry pattern applies to this event's subscriber list.
		/// </summary>
		public event Callbacks2.EventCallback Painted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = headerMouseUp;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					callback = Interlocked.CompareExchange(ref headerMouseUp, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = headerMouseUp;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					callback = Interlocked.CompareExchange(ref headerMouseUp, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscriptions are stored in the clicked field, and the Combine and Remove steps behave
		/// as described for StateChanged.
		/// </summary>
		public event Callbacks2.EventCallback Clicked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = clicked;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					// The loop repeats only while another thread keeps changing clicked between
					// the read and the exchange.
					callback = Interlocked.CompareExchange(ref clicked, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = clicked;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					callback = Interlocked.CompareExchange(ref clicked, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Handlers for this event are kept in the resized field and updated with the same retry
		/// loop.
		/// </summary>
		public event Callbacks2.EventCallback Resized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = resized;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					callback = Interlocked.CompareExchange(ref resized, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = resized;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					// The returned value is compared by reference with the snapshot, so an
					// exchange succeeds only if no other thread replaced the field in the
					// meantime.
					callback = Interlocked.CompareExchange(ref resized, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Scroll subscribers are stored in the scrolled field using the same compare-and-exchange
		/// accessors.
		/// </summary>
		public event Callbacks2.EventCallback Scrolled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = scrolled;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					callback = Interlocked.CompareExchange(ref scrolled, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = scrolled;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					callback = Interlocked.CompareExchange(ref scrolled, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribers attach to the validated field through the same lock-free accessors.
		/// </summary>
		public event Callbacks2.EventCallback Validated
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Callbacks2.EventCallback callback = validated;
				Callbacks2.EventCallback callback2;
				do
				{
					callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Combine(callback2, value);
					callback = Interlocked.CompareExchange(ref validated, value2, callback2);
				}
				while (callback != callback2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Callbacks2.EventCallback callback = validated;
				while (true)
				{
					Callbacks2.EventCallback callback2 = callback;
					Callbacks2.EventCallback value2 = (Callbacks2.EventCallback)Delegate.Remove(callback2, value);
					// On a failed exchange the newer list returned here is reduced again on the
					// next iteration, so a remove that races with an add keeps the added handler.
					callback = Interlocked.CompareExchange(ref validated, value2, callback2);
					if (callback == callback2)
					{
						break;
					}
				}
			}
		}
	}
}
