using System;
using System.Runtime.CompilerServices;

namespace OperationEvents
{
    /// <summary>
    /// Filled in once by the constructor; the fields stay public, so handlers can set IsHandled.
    /// </summary>
    class OperationResultEventArgs : EventArgs
    {
        public bool               IsCancelled;
        public Exception         Error;

        public bool              IsHandled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OperationResultEventArgs(bool fail,
                            Exception ex,
                            bool bc)
        {
            // The first argument sets IsCancelled, not a failure flag.
            this.IsCancelled     = fail;
            Error = ex;
            this.IsHandled = bc;
        }
    }
}
