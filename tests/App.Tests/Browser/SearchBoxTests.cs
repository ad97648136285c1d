using System.Reflection;
using System.Windows.Forms;
using ImagePreview.Controls;
using Resources2;
using SearchBar;
using Xunit;

namespace App.Tests.Browser
{
    public class SearchBoxTests
    {
        [Fact]
        public void AQueryTypedIntoTheBoxReachesTheBrowserAsANavigation()
        {
            // J7: the browser page's tool strip; Enter in the search field runs the selected provider's
            // search URL (its query token replaced by the text) in the browser.
            using (ImagePreviewBox preview = new ImagePreviewBox())
            using (SearchBox box = new SearchBox(preview, true))
            {
                SearchProvider provider = new SearchProvider();
                provider.ShortName = "p";
                provider.SetUrl("http://127.0.0.1:1/search?q=" + ResourceStrings.GetString2(40152));
                typeof(SearchBox).GetField("currentProvider", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(box, provider);
                SearchTextBox field = (SearchTextBox)typeof(SearchBox).GetField("searchTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

                field.Text = "cats";
                KeyPressEventArgs enter = new KeyPressEventArgs('\r');
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { enter });

                Assert.True(enter.Handled);
                lock (Bootstrap3.Calls)
                    Assert.Contains(Bootstrap3.Calls, c => c.Contains("LoadURI(http://127.0.0.1:1/search?q=cats"));
            }
        }
    }
}
