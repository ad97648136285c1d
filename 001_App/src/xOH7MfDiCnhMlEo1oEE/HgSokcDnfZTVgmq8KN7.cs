namespace xOH7MfDiCnhMlEo1oEE
{
    /// <summary>
    /// A start-up step of the browser engine run once by the first browser site; the engine is a stand-in
    /// (stubs/BrowserRuntime), which needs no preparing.
    /// </summary>
    public static class HgSokcDnfZTVgmq8KN7
    {
        public static void NKmTty0aFD()
        {
        }
    }
}
