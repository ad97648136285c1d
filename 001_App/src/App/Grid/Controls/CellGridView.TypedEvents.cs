/*
 * Declares nine public events on the grid control, each backed by its own private delegate field
 * and given explicit add and remove accessors. Every accessor runs the same lock-free loop: read
 * the field, build a new combined or reduced delegate, and publish it with
 * Interlocked.CompareExchange, retrying until no other thread changed the field in between.
 * Subscribers can therefore be added or removed from any thread without a lock and without losing
 * a concurrent change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace App.Grid.Controls
{
	public partial class CellGridView : Control, ISupportInitialize
	{
		/// <summary>
		/// Subscriptions are stored in MHjPebeW8Sa; the add and remove accessors below are the only
		/// code here that writes it.
		/// </summary>
		public event LoadEventHandler ValidationFailed
		{
			// NoInlining stops the JIT from inlining the accessor into callers; it does not change
			// how the loop behaves across threads.
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Take one snapshot before the loop; on each retry the loop reuses the value
				// CompareExchange returned instead of reading the field again.
				LoadEventHandler handler = this.MHjPebeW8Sa;
				LoadEventHandler original;
				do
				{
					original = handler;
					// Delegate.Combine builds a new invocation list and leaves original untouched;
					// with original null it yields value alone, and with value null it yields
					// original, so adding null changes nothing.
					LoadEventHandler updated = (LoadEventHandler)Delegate.Combine(original, value);
					// CompareExchange writes updated only if the field still holds original, and
					// returns what the field held. Example: the field holds [A] and we add B; if
					// another thread installs [A, C] first, the call returns [A, C], the loop
					// retries and publishes [A, C, B], so neither subscriber is lost.
					handler = Interlocked.CompareExchange<LoadEventHandler>(ref this.MHjPebeW8Sa, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Removal uses the same snapshot-and-retry loop as add, so a concurrent add is
				// never overwritten.
				LoadEventHandler handler = this.MHjPebeW8Sa;
				LoadEventHandler original;
				do
				{
					original = handler;
					// Delegate.Remove drops the last occurrence of value's invocation list; if
					// value is absent it returns original unchanged, and if nothing remains it
					// returns null, leaving the event with no subscribers.
					LoadEventHandler updated = (LoadEventHandler)Delegate.Remove(original, value);
					// The loop condition casts both sides to object so it compares references;
					// delegate equality would treat two distinct but equal lists as the same and
					// could end the loop after a write that did not happen.
					handler = Interlocked.CompareExchange<LoadEventHandler>(ref this.MHjPebeW8Sa, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		/// <summary>
		/// Scrolled2 and ScrollEnded share the ChangeHandler type but keep separate fields, so
		/// subscribing to one never affects the other.
		/// </summary>
		public event Notifications2.ChangeHandler Scrolled2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Notifications2.ChangeHandler handler = this.y05PekpZmkf;
				Notifications2.ChangeHandler original;
				do
				{
					original = handler;
					// Adding the same handler twice puts it in the list twice, and one remove
					// takes out only the last copy.
					Notifications2.ChangeHandler updated = (Notifications2.ChangeHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<Notifications2.ChangeHandler>(ref this.y05PekpZmkf, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Notifications2.ChangeHandler handler = this.y05PekpZmkf;
				Notifications2.ChangeHandler original;
				do
				{
					original = handler;
					Notifications2.ChangeHandler updated = (Notifications2.ChangeHandler)Delegate.Remove(original, value);
					handler = Interlocked.CompareExchange<Notifications2.ChangeHandler>(ref this.y05PekpZmkf, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		/// <summary>
		/// Backed by YgAPey0rbUD, using the same lock-free add and remove loop as the events above.
		/// </summary>
		public event Notifications2.ChangeHandler ScrollEnded
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				Notifications2.ChangeHandler handler = this.YgAPey0rbUD;
				Notifications2.ChangeHandler original;
				do
				{
					original = handler;
					Notifications2.ChangeHandler updated = (Notifications2.ChangeHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<Notifications2.ChangeHandler>(ref this.YgAPey0rbUD, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				Notifications2.ChangeHandler handler = this.YgAPey0rbUD;
				Notifications2.ChangeHandler original;
				do
				{
					original = handler;
					Notifications2.ChangeHandler updated = (Notifications2.ChangeHandler)Delegate.Remove(original, value);
					handler = Interlocked.CompareExchange<Notifications2.ChangeHandler>(ref this.YgAPey0rbUD, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		/// <summary>
		/// Resized2 and Relocated both use NotifyEventHandler, with separate backing fields
		/// C53PeKZ8vsZ and L8vPeCMUvRg.
		/// </summary>
		public event NotifyEventHandler Resized2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				NotifyEventHandler handler = this.C53PeKZ8vsZ;
				NotifyEventHandler original;
				do
				{
					original = handler;
					NotifyEventHandler updated = (NotifyEventHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<NotifyEventHandler>(ref this.C53PeKZ8vsZ, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				NotifyEventHandler handler = this.C53PeKZ8vsZ;
				NotifyEventHandler original;
				do
				{
					original = handler;
					NotifyEventHandler updated = (NotifyEventHandler)Delegate.Remove(original, value);
					handler = Interlocked.CompareExchange<NotifyEventHandler>(ref this.C53PeKZ8vsZ, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		public event NotifyEventHandler Relocated
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				NotifyEventHandler handler = this.L8vPeCMUvRg;
				NotifyEventHandler original;
				do
				{
					original = handler;
					NotifyEventHandler updated = (NotifyEventHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<NotifyEventHandler>(ref this.L8vPeCMUvRg, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				NotifyEventHandler handler = this.L8vPeCMUvRg;
				NotifyEventHandler original;
				do
				{
					original = handler;
					NotifyEventHandler updated = (NotifyEventHandler)Delegate.Remove(original, value);
					handler = Interlocked.CompareExchange<NotifyEventHandler>(ref this.L8vPeCMUvRg, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		/// <summary>
		/// Dragged and Dropped share ValueChangedHandler; their fields MtXPeWPUqsk and ab0PeXfK60e
		/// are updated independently, so a handler added to Dragged must be removed from Dragged.
		/// </summary>
		public event ValueChangedHandler Dragged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				ValueChangedHandler handler = this.MtXPeWPUqsk;
				ValueChangedHandler original;
				do
				{
					original = handler;
					ValueChangedHandler updated = (ValueChangedHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<ValueChangedHandler>(ref this.MtXPeWPUqsk, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				ValueChangedHandler handler = this.MtXPeWPUqsk;
				ValueChangedHandler original;
				do
				{
					original = handler;
					ValueChangedHandler updated = (ValueChangedHandler)Delegate.Remove(original, value);
					handler = Interlocked.CompareExchange<ValueChangedHandler>(ref this.MtXPeWPUqsk, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		public event ValueChangedHandler Dropped
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				ValueChangedHandler handler = this.ab0PeXfK60e;
				ValueChangedHandler original;
				do
				{
					original = handler;
					ValueChangedHandler updated = (ValueChangedHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<ValueChangedHandler>(ref this.ab0PeXfK60e, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				ValueChangedHandler handler = this.ab0PeXfK60e;
				ValueChangedHandler original;
				do
				{
					original = handler;
					ValueChangedHandler updated = (ValueChangedHandler)Delegate.Remove(original, value);
					handler = Interlocked.CompareExchange<ValueChangedHandler>(ref this.ab0PeXfK60e, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		/// <summary>
		/// Uses the standard EventHandler signature, so any method taking object and EventArgs can
		/// subscribe.
		/// </summary>
		public event EventHandler Clicked2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler handler = this.RFpPeBZWQt2;
				EventHandler original;
				do
				{
					original = handler;
					EventHandler updated = (EventHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<EventHandler>(ref this.RFpPeBZWQt2, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler handler = this.RFpPeBZWQt2;
				EventHandler original;
				do
				{
					original = handler;
					EventHandler updated = (EventHandler)Delegate.Remove(original, value);
					// Removing from an empty event leaves the field null: Delegate.Remove with a
					// null source returns null, and the CompareExchange then succeeds on the first
					// pass.
					handler = Interlocked.CompareExchange<EventHandler>(ref this.RFpPeBZWQt2, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}

		/// <summary>
		/// Backed by yBTPeNeqGDZ with the same accessor loop; a failed CompareExchange only causes
		/// another pass, never an exception.
		/// </summary>
		public event ProgressEventHandler Selected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				ProgressEventHandler handler = this.yBTPeNeqGDZ;
				ProgressEventHandler original;
				do
				{
					original = handler;
					ProgressEventHandler updated = (ProgressEventHandler)Delegate.Combine(original, value);
					handler = Interlocked.CompareExchange<ProgressEventHandler>(ref this.yBTPeNeqGDZ, updated, original);
				}
				while ((object)handler != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				ProgressEventHandler handler = this.yBTPeNeqGDZ;
				ProgressEventHandler original;
				do
				{
					original = handler;
					// Each retry rebuilds updated from the fresh snapshot, so removal always
					// applies to the latest list rather than the one first read.
					ProgressEventHandler updated = (ProgressEventHandler)Delegate.Remove(original, value);
					handler = Interlocked.CompareExchange<ProgressEventHandler>(ref this.yBTPeNeqGDZ, updated, original);
				}
				while ((object)handler != (object)original);
			}
		}
	}
}
