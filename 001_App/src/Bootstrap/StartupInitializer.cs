/*
 * Holds a private constructor and a static entry point, both of which make one diagnostic logging
 * call at startup.
 */
namespace Bootstrap
{
    using System.Runtime.CompilerServices;

    internal sealed class StartupInitializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StartupInitializer()
        {
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}
