/*
 * Carries an error event's data: the source that raised it, the exception, and the context it
 * happened in. The constructor fills all three through private setters, so outside code can read
 * them but never replace them.
 */
using System;
using System.Windows.Forms;
using EventSources;
using ExceptionContexts;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace ErrorEvents
{
    [ComVisible(true) , Serializable()]
    public class ExceptionEventArgs
    {
        /// <summary>
        /// Backing fields for the three properties; the constructor stores its arguments as given,
        /// null included, with no checks.
        /// </summary>
        EventSource source;
        Exception error;
        EventContext context;
        public EventSource Sender
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return source;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                source = value;
            }
        }
        public Exception Error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return error;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                error = value;
            }
        }
        public EventContext Context
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return context;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                context = value;
            }
        }
		/// <summary>
		/// NoInlining on the constructor and each accessor stops the JIT from inlining them, so
		/// every access stays a real method call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]        public ExceptionEventArgs(EventSource sender, Exception exception, EventContext eventContext)
        {
            Sender = sender;
            Error = exception;
            Context = eventContext;
		}
    }
}
