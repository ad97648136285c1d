namespace Diagnostics2
{
    // The obfuscator's start-up hook: it has nothing to do; every call site stays.
    internal static class Startup2
    {
        internal static void Log()
        {
        }
    }
}
