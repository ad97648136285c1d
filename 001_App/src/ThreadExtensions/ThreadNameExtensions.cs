/*
 * Adds a SetName extension to Thread whose body returns at once, leaving the thread untouched.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace ThreadExtensions
{
    public static class ThreadNameExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetName(this Thread thread, string name)
        {
            return;
        }
    }
}
