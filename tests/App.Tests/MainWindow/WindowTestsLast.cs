using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("App.Tests.MainWindow.WindowTestsLast", "App.Tests")]

namespace App.Tests.MainWindow
{
    /// <summary>
    /// Runs the main-window tests after all others. A closed window leaves the process as the program leaves it on
    /// exit (its shut-down flag set, its server connection replaced from the settings), which the engine's own tests,
    /// run in the same process, must not inherit.
    /// </summary>
    public class WindowTestsLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains(".MainWindow.") ? 1 : 0);
        }
    }
}
