using RecentLists;
using Xunit;

namespace App.Tests.Shell
{
    public class RecentListTests
    {
        [Fact]
        public void RecentListPutsTheNewestFirstOnceAndKeepsItsLimit()
        {
            var history = new FolderHistory(new[] { "/a", "/b", "/A", null, "/c" }, 3);
            Assert.Equal(new[] { "/a", "/b", "/c" }, history.GetItems());

            Assert.Equal(new[] { "/c", "/a", "/b" }, history.Add("/c"));
            Assert.Equal(new[] { "/d", "/c", "/a" }, history.Add("/d"));
            Assert.Equal(new[] { "/e", "/d", "/c" }, history.AddFolder("/e/"));
            Assert.Equal(new[] { "/e", "/c" }, history.Remove("/D"));
            Assert.Empty(history.Clear());
        }
    }
}
