/*
 * Wraps a message and inner exception in the base Exception, then calls ReportFault, which
 * forwards to Diagnostics2.Startup2.Log on every construction.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Errors2
{
    public class AppException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppException(string message, Exception innerException)
            : base(message, innerException)
        {
            ReportFault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportFault()
        {
            global::Diagnostics2.Startup2.Log();
        }
    }
}
