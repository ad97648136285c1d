/*
 * Catches unhandled exceptions from Windows Forms message loops and from the app domain, shows a
 * modal dialog titled with the current process name, and passes the user's choices to subscribers
 * through three events. The constructor registers both global handlers, so every instance adds its
 * own subscription. HandleException builds one ReportContext per crash, holding the exception, the
 * dialog and the owner. The dialog's link and extra button call back into that context, which
 * raises ContinueRequested or CloseRequested while the dialog is still open. ExceptionRaised fires
 * after the dialog closes and reports whether Yes was chosen, and every event's arguments carry
 * the current canContinue value.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Diagnostics2;
using OperationEvents;
using Resources2;
using StartupDialogs;

namespace CrashReporter
{
	internal class ExceptionHandler
	{
		private ExceptionReportHandler closeRequested;

		private ExceptionReportHandler continueRequested;

		/// <summary>
		/// Only SetCanContinue writes this field. Its value at the moment an event fires is copied
		/// into that event's OperationResultEventArgs.
		/// </summary>
		private bool canContinue;

		private ExceptionReportHandler exceptionRaised;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetCanContinue()
		{
			return canContinue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCanContinue(bool value)
		{
			canContinue = value;
		}

		public event ExceptionReportHandler ExceptionRaised
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// This is a lock-free add. It combines the new handler into a snapshot of the
				// list, and CompareExchange installs the result only if the field still holds that
				// snapshot. If another thread changed the field first, the loop retries with the
				// value CompareExchange returned.
				ExceptionReportHandler eventHandler = exceptionRaised;
				while (true)
				{
					ExceptionReportHandler eventHandler2 = eventHandler;
					ExceptionReportHandler eventHandler3 = (ExceptionReportHandler)CombineDelegates(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref exceptionRaised, eventHandler3, eventHandler2);
					if ((object)eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Delegate.Remove returns the list unchanged when value is not subscribed, so the
				// exchange still succeeds and the loop ends.
				ExceptionReportHandler eventHandler = exceptionRaised;
				while (true)
				{
					ExceptionReportHandler eventHandler2 = eventHandler;
					ExceptionReportHandler value2 = (ExceptionReportHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref exceptionRaised, value2, eventHandler2);
					if ((object)eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// This uses the same compare-and-retry pattern as ExceptionRaised, but calls
		/// Delegate.Combine directly.
		/// </summary>
		public event ExceptionReportHandler ContinueRequested
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				ExceptionReportHandler eventHandler = continueRequested;
				while (true)
				{
					ExceptionReportHandler eventHandler2 = eventHandler;
					ExceptionReportHandler eventHandler3 = (ExceptionReportHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref continueRequested, eventHandler3, eventHandler2);
					if ((object)eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				ExceptionReportHandler eventHandler = continueRequested;
				while (true)
				{
					ExceptionReportHandler eventHandler2 = eventHandler;
					ExceptionReportHandler value2 = (ExceptionReportHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref continueRequested, value2, eventHandler2);
					if ((object)eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
		}

		public event ExceptionReportHandler CloseRequested
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				ExceptionReportHandler eventHandler = closeRequested;
				while (true)
				{
					ExceptionReportHandler eventHandler2 = eventHandler;
					ExceptionReportHandler eventHandler3 = (ExceptionReportHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref closeRequested, eventHandler3, eventHandler2);
					if ((object)eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				ExceptionReportHandler eventHandler = closeRequested;
				while (true)
				{
					ExceptionReportHandler eventHandler2 = eventHandler;
					ExceptionReportHandler value2 = (ExceptionReportHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref closeRequested, value2, eventHandler2);
					if ((object)eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionHandler()
		{
			Startup2.Log();
			RegisterHandlers();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterHandlers()
		{
			// Application.ThreadException covers exceptions on Windows Forms UI threads, while
			// AppDomain.UnhandledException covers exceptions that reach the top of other threads.
			Application.ThreadException += OnThreadException;
			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			HandleException(e.Exception);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			HandleException((Exception)GetExceptionObject(e));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HandleException(Exception unhandledException)
		{
			ReportContext context = new ReportContext();
			context.owner = this;
			context.unhandledException = unhandledException;
			// A null exception is replaced with a generic one built from a resource string, so the
			// event arguments never carry a null exception.
			if (context.unhandledException == null)
			{
				context.unhandledException = new Exception(ResourceStrings.GetString2(213326));
			}
			// The dialog is created before the try block, so the finally block disposes it whether
			// ShowDialog returns normally or any setup step throws.
			context.exDlgForm = new AboutForm();
			try
			{
				string text = Process.GetCurrentProcess().ProcessName;
				context.exDlgForm.Text = text;
				// The heading's existing text is used as a format string with the process name as
				// {0}. For example, if the heading were "{0} failed" and the process were "Tool",
				// it would become "Tool failed".
				SetControlText(context.exDlgForm.headingLabel, FormatText(context.exDlgForm.headingLabel.Text, text));
				// The continue link and its message are shown only if ContinueRequested had
				// subscribers at this moment. The Yes button is enabled only if ExceptionRaised
				// had subscribers.
				context.exDlgForm.messageLabel.Visible = continueRequested != null;
				context.exDlgForm.linkLabel.Visible = continueRequested != null;
				SetControlEnabled(context.exDlgForm.yesButton, exceptionRaised != null);
				context.exDlgForm.linkLabel.LinkClicked += context.OnDialogLinkClicked;
				context.exDlgForm.extraButton.Click += context.OnDialogButtonClicked;
				// ShowDialog blocks this call, and clicks on the link and the extra button raise
				// their events during that time. The flag is true only for DialogResult.Yes.
				bool flag = context.exDlgForm.ShowDialog() == DialogResult.Yes;
				// The field is read again after the dialog closes, so a subscriber added while the
				// dialog was open still receives this event.
				if (exceptionRaised != null)
				{
					OperationResultEventArgs args = new OperationResultEventArgs(flag, context.unhandledException, canContinue);
					exceptionRaised(this, args);
				}
			}
			finally
			{
				context.exDlgForm.Dispose();
			}
		}

		/// <summary>
		/// These helpers take and return object and cast inside. An argument of the wrong type
		/// fails at the cast with InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineDelegates(object first, object second)
		{
			return Delegate.Combine((Delegate)first, (Delegate)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionObject(object args)
		{
			return ((UnhandledExceptionEventArgs)args).ExceptionObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatText(object format, object arg)
		{
			return string.Format((string)format, arg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		/// <summary>
		/// Each HandleException call gets its own instance, so the dialog's handlers see that
		/// call's exception and form.
		/// </summary>
		private sealed class ReportContext
		{
			public Exception unhandledException;

			public AboutForm exDlgForm;

			public ExceptionHandler owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReportContext()
			{
				Startup2.Log();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void OnDialogLinkClicked(object o, LinkLabelLinkClickedEventArgs ev)
			{
				// Because ReportContext is nested, it reads the owner's private delegate field
				// directly. The first argument is always true here.
				if (owner.continueRequested != null)
				{
					owner.continueRequested(owner, new OperationResultEventArgs(true, unhandledException, owner.canContinue));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void OnDialogButtonClicked(object o, EventArgs ev)
			{
				if (owner.closeRequested != null)
				{
					owner.closeRequested(owner, new OperationResultEventArgs(true, unhandledException, owner.canContinue));
				}
				// Disabling the extra button after the first click stops it from raising
				// CloseRequested again for this dialog.
				SetButtonEnabled(exDlgForm.extraButton, false);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetButtonEnabled(object control, bool enabled)
			{
				((Control)control).Enabled = enabled;
			}
		}

		/// <summary>
		/// All three events share this signature. The arguments carry the Yes flag or true, the
		/// exception, and canContinue.
		/// </summary>
		public delegate void ExceptionReportHandler(object sender, OperationResultEventArgs args);
	}
}
