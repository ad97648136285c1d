/*
 * Wraps one 32-bit integer behind a property that outside code can read but not set; until the
 * class assigns it, it holds the default of 0.
 */
using System;
using System.Windows.Forms;
using EventSources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Values
{
    [ComVisible(true), Serializable()]
    public class ValueHolder
    {
        System.Int32 value;
        public Int32 Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.value = value;
            }
        }
    }
}
