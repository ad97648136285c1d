/*
 * Declares ten public events on a combo-box input control, each with explicit add and remove
 * accessors that keep its subscribers in its own private delegate field. Every accessor updates
 * that field with a compare-and-swap retry loop instead of a lock, so concurrent subscribe and
 * unsubscribe calls from different threads cannot overwrite one another's changes. Attributes
 * place most events in the designer's PropertyChanged category. EditorTextChanged sits under
 * Behavior, while DataSourceChanged, DisplayMemberChanged and DataBindingChanged are hidden from
 * both the property grid and editor completion lists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ComboBoxControls
{
	public partial class PermittedValueComboBox : BaseInputControl, IControlStateOwner, ISupportInitializeNotification, ISupportInitialize
	{
		/// <summary>
		/// Unlike the other nine events, this one uses ListControlConvertEventHandler rather than
		/// EventHandler, so its handlers receive conversion event arguments; its subscribers live
		/// in LKl78UHIb1Y.
		/// </summary>
		[Category("PropertyChanged")]
		[Description("Occurs when the list format has changed.")]
		public event ListControlConvertEventHandler FormatChanged
		{
			// Subscribing builds a new combined delegate from a snapshot and publishes it only if
			// the field has not changed since that snapshot was taken; otherwise it retries
			// against the newer value.
			add
			{
				// The field is read once before the loop; each later pass reuses the value
				// CompareExchange returned, so the field is never reread separately.
				ListControlConvertEventHandler listControlConvertEventHandler = this.LKl78UHIb1Y;
				ListControlConvertEventHandler listControlConvertEventHandler2;
				do
				{
					listControlConvertEventHandler2 = listControlConvertEventHandler;
					// Delegate.Combine returns a new delegate and leaves the snapshot untouched,
					// so code already holding the old list is unaffected. Combining with a null
					// field yields just the new handler, and adding the same handler twice lists
					// it twice.
					ListControlConvertEventHandler value2 = (ListControlConvertEventHandler)global::System.Delegate.Combine(listControlConvertEventHandler2, value);
					// CompareExchange stores value2 only if the field still equals the snapshot,
					// and always returns the field's prior value. For example, thread A snapshots
					// H1, thread B then stores H1+H2, so A's exchange fails and returns H1+H2; A
					// loops and stores H1+H2+H3, keeping B's handler.
					listControlConvertEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.LKl78UHIb1Y, value2, listControlConvertEventHandler2);
				}
				while (listControlConvertEventHandler != listControlConvertEventHandler2);
			}
			// Unsubscribing uses the same snapshot, rebuild and compare-exchange loop, with
			// Delegate.Remove in place of Combine.
			remove
			{
				ListControlConvertEventHandler listControlConvertEventHandler = this.LKl78UHIb1Y;
				ListControlConvertEventHandler listControlConvertEventHandler2;
				do
				{
					listControlConvertEventHandler2 = listControlConvertEventHandler;
					// Delegate.Remove drops the last matching occurrence of the handler. If the
					// handler is absent, the same delegate comes back and the exchange succeeds
					// without any change. Removing the only handler leaves the field null.
					ListControlConvertEventHandler value2 = (ListControlConvertEventHandler)global::System.Delegate.Remove(listControlConvertEventHandler2, value);
					listControlConvertEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.LKl78UHIb1Y, value2, listControlConvertEventHandler2);
				}
				while (listControlConvertEventHandler != listControlConvertEventHandler2);
			}
		}

		/// <summary>
		/// Same lock-free pattern, with subscribers held in qZQ783gyLvY.
		/// </summary>
		[Description("Occurs when the value of the FormatInfo property changed.")]
		[Category("PropertyChanged")]
		public event EventHandler FormatInfoChanged
		{
			add
			{
				// Snapshot of the current list; it serves as both the base for the new delegate
				// and the expected value in the exchange.
				EventHandler eventHandler = this.qZQ783gyLvY;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.qZQ783gyLvY, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.qZQ783gyLvY;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.qZQ783gyLvY, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Same pattern, with subscribers held in C6378TSNP56.
		/// </summary>
		[Description("Occurs when the value of the FormatString property changed.")]
		[Category("PropertyChanged")]
		public event EventHandler FormatStringChanged
		{
			add
			{
				EventHandler eventHandler = this.C6378TSNP56;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					// A mismatch makes the while condition true, so the loop rebuilds from the
					// value another thread just stored.
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.C6378TSNP56, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.C6378TSNP56;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.C6378TSNP56, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Same pattern, with subscribers held in XAY78Ah8nrR.
		/// </summary>
		[Category("PropertyChanged")]
		[Description("Occurs when the value of the FormattingEnabled property changed.")]
		public event EventHandler FormattingEnabledChanged
		{
			add
			{
				EventHandler eventHandler = this.XAY78Ah8nrR;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.XAY78Ah8nrR, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.XAY78Ah8nrR;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Removal here also creates a new delegate rather than editing the list in
					// place, so a caller that is iterating an older snapshot still sees every
					// handler it began with.
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.XAY78Ah8nrR, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Same pattern, with subscribers held in dTk784njDHB.
		/// </summary>
		[Category("PropertyChanged")]
		[Description("Occurs when the value of the SelectedValue property changed.")]
		public event EventHandler SelectedValueChanged
		{
			add
			{
				EventHandler eventHandler = this.dTk784njDHB;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.dTk784njDHB, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.dTk784njDHB;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.dTk784njDHB, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Same pattern, with subscribers held in zd778zmb5uU.
		/// </summary>
		[Description("Occurs when the value of the ValueMember property changed.")]
		[Category("PropertyChanged")]
		public event EventHandler ValueMemberChanged
		{
			add
			{
				EventHandler eventHandler = this.zd778zmb5uU;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					// The loop ends only once this exchange returns the exact snapshot it was
					// given, which means no other writer intervened.
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.zd778zmb5uU, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.zd778zmb5uU;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.zd778zmb5uU, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// The only event in the Behavior category rather than PropertyChanged; its subscribers are
		/// held in GxN7jHr2AgV.
		/// </summary>
		[Description("Occurs when the KryptonComboBox text has changed.")]
		[Category("Behavior")]
		public event EventHandler EditorTextChanged
		{
			add
			{
				EventHandler eventHandler = this.GxN7jHr2AgV;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.GxN7jHr2AgV, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.GxN7jHr2AgV;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.GxN7jHr2AgV, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Browsable(false) and EditorBrowsable(Never) keep this event out of the property grid and
		/// completion lists, though code can still subscribe. Subscribers are held in U2R7jPuCiRq.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public event EventHandler DataSourceChanged
		{
			add
			{
				EventHandler eventHandler = this.U2R7jPuCiRq;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.U2R7jPuCiRq, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.U2R7jPuCiRq;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.U2R7jPuCiRq, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Hidden the same way as DataSourceChanged, with subscribers held in qtS7j1jldnM.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler DisplayMemberChanged
		{
			add
			{
				EventHandler eventHandler = this.qtS7j1jldnM;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.qtS7j1jldnM, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.qtS7j1jldnM;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.qtS7j1jldnM, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Hidden the same way, with subscribers held in ANr7jsjQFiv, using the same
		/// compare-and-swap loop.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public event EventHandler DataBindingChanged
		{
			add
			{
				EventHandler eventHandler = this.ANr7jsjQFiv;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.ANr7jsjQFiv, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.ANr7jsjQFiv;
				EventHandler eventHandler2;
				do
				{
					// Comparing delegate references here means a list another thread rebuilt, even
					// one with identical contents, still forces a retry.
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.ANr7jsjQFiv, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}
	}
}
