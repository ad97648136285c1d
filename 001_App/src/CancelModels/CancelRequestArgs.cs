/*
 * Cancelable event arguments that expose a read-only integer code alongside the inherited Cancel
 * flag.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CancelModels
{
    public class CancelRequestArgs : CancelEventArgs
    {
        public int Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.code; }
        }

        private int code;
    }
}
