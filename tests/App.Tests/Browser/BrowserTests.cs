using System;
using System.Collections.Generic;
using System.Linq;
using ImagePreview.Controls;
using Xunit;

namespace App.Tests.Browser
{
    public class BrowserTests
    {
        [Fact]
        public void OpeningAPageHandsItToTheEngineAndTheTitleBecomesTheCaption()
        {
            // J7: the main window builds a browser page, subscribes to its title and loads a page.
            using (ImagePreviewBox preview = new ImagePreviewBox())
            {
                List<string> titles = new List<string>();
                preview.TitleChanged += (s, e) => titles.Add(((ImagePreviewBox)s).Caption);
                int documentTitles = 0;
                preview.DocumentTitleChanged += (s, e) => documentTitles++;

                preview.LoadHtml("<html><head><title>T1</title></head><body></body></html>");
                Assert.Equal("T1", preview.Caption);
                Assert.Equal("T1", titles.Last());

                Assert.True(preview.Navigate("http://127.0.0.1:1/page"));
                Assert.Equal("http://127.0.0.1:1/page", preview.Caption);
                Assert.Equal(new Uri("http://127.0.0.1:1/page"), preview.Url);
                Assert.Equal(titles.Count, documentTitles);
                lock (Bootstrap3.Calls)
                    Assert.Contains(Bootstrap3.Calls, c => c.Contains("LoadURI(http://127.0.0.1:1/page"));
            }
        }
    }
}
