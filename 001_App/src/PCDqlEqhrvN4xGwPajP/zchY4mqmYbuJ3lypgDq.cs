namespace PCDqlEqhrvN4xGwPajP
{
    /// <summary>
    /// A start-up step of the browser engine run once by the first browser site; the engine is a stand-in
    /// (stubs/BrowserRuntime), which needs no preparing.
    /// </summary>
    public static class zchY4mqmYbuJ3lypgDq
    {
        public static void upuUNaK0No()
        {
        }
    }
}
