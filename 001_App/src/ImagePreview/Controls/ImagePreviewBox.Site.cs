using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComDataObjects;

namespace ImagePreview.Controls
{
    // The browser site's answers to the engine (the interfaces it implements), the members the main
    // window and the search box call, and the helpers ImagePreviewBox.cs calls.
    public partial class ImagePreviewBox
    {
        public delegate void PlaybackHandler(object sender, PlaybackEventArgs e);

        public delegate void CompletedHandler(object sender, string url);

        public delegate void StatusChangedHandler(object sender, MfRcwILTvJ8ZY9HrvYF e);

        /// <summary>A request to search for a text.</summary>
        public class PlaybackEventArgs : EventArgs
        {
            private readonly string text;

            public PlaybackEventArgs(string text)
            {
                this.text = text;
            }

            public string Text
            {
                get { return text; }
            }
        }

        /// <summary>A file the browser fetched, by its path, for the main window to play.</summary>
        public class MfRcwILTvJ8ZY9HrvYF : EventArgs
        {
            public readonly string E3JtXi3dKY;

            public MfRcwILTvJ8ZY9HrvYF(string path)
            {
                E3JtXi3dKY = path;
            }
        }

        private string currentUrl;
        private IWebBrowser webBrowser;
        private int chromeFlags;
        private DocumentHandle document;

        static ImagePreviewBox()
        {
            ImageLoadedEventKey = new object();
            UrlChangedEventKey = new object();
            eventKey3 = new object();
            eventKey4 = new object();
            eventKey5 = new object();
            eventKey6 = new object();
            eventKey7 = new object();
            eventKey8 = new object();
            eventKey9 = new object();
            eventKey10 = new object();
            eventKey11 = new object();
            eventKey12 = new object();
            eventKey13 = new object();
            eventKey14 = new object();
            eventKey15 = new object();
            eventKey16 = new object();
            eventKey17 = new object();
            eventKey18 = new object();
            eventKey19 = new object();
            eventKey20 = new object();
            eventKey21 = new object();
            eventKey22 = new object();
            eventKey23 = new object();
            eventKey24 = new object();
            eventKey25 = new object();
            eventKey26 = new object();
            eventKey27 = new object();
            eventKey28 = new object();
            eventKey29 = new object();
        }

        public event StatusChangedHandler StatusChanged
        {
            add { this.Events.AddHandler(eventKey3, value); }
            remove { this.Events.RemoveHandler(eventKey3, value); }
        }

        public event EventHandler TitleChanged
        {
            add { this.Events.AddHandler(eventKey4, value); }
            remove { this.Events.RemoveHandler(eventKey4, value); }
        }

        public event EventHandler DocumentTitleChanged
        {
            add { this.Events.AddHandler(eventKey5, value); }
            remove { this.Events.RemoveHandler(eventKey5, value); }
        }

        public event ProgressEventDelegates.LoadHandler DimensionsChanged
        {
            add { this.Events.AddHandler(eventKey6, value); }
            remove { this.Events.RemoveHandler(eventKey6, value); }
        }

        /// <summary>Raised when the browser starts loading a page.</summary>
        public event NotificationEvents.ProgressHandler ProgressChanged
        {
            add { this.Events.AddHandler(eventKey7, value); }
            remove { this.Events.RemoveHandler(eventKey7, value); }
        }

        public event EventHandler CredentialsRequired
        {
            add { this.Events.AddHandler(eventKey8, value); }
            remove { this.Events.RemoveHandler(eventKey8, value); }
        }

        public event PlaybackHandler PlaybackRequested
        {
            add { playbackHandler = (PlaybackHandler)Delegate.Combine(playbackHandler, value); }
            remove { playbackHandler = (PlaybackHandler)Delegate.Remove(playbackHandler, value); }
        }

        public event CompletedHandler Completed
        {
            add { completedHandler = (CompletedHandler)Delegate.Combine(completedHandler, value); }
            remove { completedHandler = (CompletedHandler)Delegate.Remove(completedHandler, value); }
        }

        protected virtual void OnStatusChanged(MfRcwILTvJ8ZY9HrvYF e)
        {
            StatusChangedHandler handler = (StatusChangedHandler)this.Events[eventKey3];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnTitleChanged(EventArgs e)
        {
            EventHandler handler = (EventHandler)this.Events[eventKey4];
            if (handler != null)
            {
                handler(this, e);
            }

            handler = (EventHandler)this.Events[eventKey5];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnPlaybackRequested(PlaybackEventArgs e)
        {
            if (playbackHandler != null)
            {
                playbackHandler(this, e);
            }
        }

        protected virtual void OnCompleted(string url)
        {
            if (completedHandler != null)
            {
                completedHandler(this, url);
            }
        }

        /// <summary>The title of the page shown.</summary>
        [Browsable(false)]
        public string Caption
        {
            get { return text1 ?? string.Empty; }
        }

        /// <summary>The address of the page shown; null before a page is loaded.</summary>
        [Browsable(false)]
        public Uri Url
        {
            get { return currentUrl == null ? null : new Uri(currentUrl, UriKind.RelativeOrAbsolute); }
        }

        /// <summary>The status text the engine last set.</summary>
        [Browsable(false)]
        public string StatusText
        {
            get { return text2 ?? string.Empty; }
        }

        public bool Navigate(string url)
        {
            return TryLoadUrl(url, default(BrowserLoadFlags.LNMxcLLxk5pGbLwxBy4));
        }

        public void Play(string url)
        {
            Navigate(url);
        }

        public void Enqueue(string url)
        {
            Navigate(url);
        }

        /// <summary>Shows the given page text: it is written to a file, which is loaded.</summary>
        public void LoadHtml(string html)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, html);
            Navigate(new Uri(path).AbsoluteUri);
        }

        /// <summary>Stops loading the page.</summary>
        public void Stop()
        {
            myXOHWycTk();
        }

        /// <summary>Loads the page again.</summary>
        public void Pause()
        {
            a7EOP1eceU();
        }

        public void myXOHWycTk()
        {
            if (mediaPlayer != null)
            {
                x4oY8yGZbCIQbYBQDiG(mediaPlayer, 3u);
            }
        }

        public void a7EOP1eceU()
        {
            if (mediaPlayer != null)
            {
                mediaPlayer.Reload(0u);
            }
        }

        /// <summary>Whether the history holds a page before the one shown.</summary>
        [Browsable(false)]
        public bool CanGoBack
        {
            get { return mediaPlayer != null && mediaPlayer.CanGoBack; }
        }

        /// <summary>Whether the history holds a page after the one shown.</summary>
        [Browsable(false)]
        public bool CanGoForward
        {
            get { return mediaPlayer != null && mediaPlayer.CanGoForward; }
        }

        /// <summary>Goes back in the history; false when there is no page before.</summary>
        public bool GoBack()
        {
            if (!CanGoBack)
            {
                return false;
            }

            mediaPlayer.GoBack();
            return true;
        }

        /// <summary>Goes forward in the history; false when there is no page after.</summary>
        public bool GoForward()
        {
            if (!CanGoForward)
            {
                return false;
            }

            mediaPlayer.GoForward();
            return true;
        }

        /// <summary>The security state of the page shown, as the engine last reported it.</summary>
        [Browsable(false)]
        public BrowserSecurity.YfdVCuqgKIhDGDvLaU9 SecurityState
        {
            get { return helper5; }
        }

        /// <summary>Raised when the engine has finished loading a page.</summary>
        public event EventHandler DocumentCompleted
        {
            add { this.Events.AddHandler(eventKey9, value); }
            remove { this.Events.RemoveHandler(eventKey9, value); }
        }

        private void VyD2uZG9XLVTcNBDQd6()
        {
            // The site takes focus so that keys reach the hosted browser.
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        private static void c9LXvEGLRYJYYqahaf8()
        {
            // The runtime is started from the program's folder unless the main window started it first.
            if (Bootstrap3.StartPath == null)
            {
                Bootstrap3.Start(Application.StartupPath);
            }
        }

        private static void wxygY8GtiGZsnSDXp15()
        {
        }

        private void BJjXwSGBv2HSLbdROgS()
        {
            text1 = string.Empty;
            text2 = string.Empty;
        }

        private ImagePreviewBox hGbgnOOViN
        {
            get { return this; }
        }

        private void dOgZQpUxGS(string status)
        {
            text2 = status;
        }

        private bool OAmgkPYn63
        {
            get { return this.Disposing || this.focusTarget == null; }
        }

        private static void rf4ctsGVcMyP1JDlIod(BrowserObjects.uM6hKQqsnqwBxA52GIt browser, IBrowserWindow site)
        {
            browser.SetContainerWindow(site);
        }

        private static object cwikDxGyaveugiNpLWb(BrowserObjects.uM6hKQqsnqwBxA52GIt browser)
        {
            return browser.GetContentWindow();
        }

        private static void yQxsqEGG5b5ijr7XcGD(App.Media.Interop.ISessionHistory history, IWeakReference listener)
        {
            // A browser that has not loaded a page yet may have no history to listen to.
            if (history != null)
            {
                history.AddListener(listener);
            }
        }

        private static void x4oY8yGZbCIQbYBQDiG(App.Media.Interop.IMediaPlayerControl navigation, uint stopFlags)
        {
            navigation.Stop(stopFlags);
        }

        private static void qqRcdCGqcbdWkEUZIM9(BrowserObjectWindows.mr6R13q6NDCNvheZT49 window)
        {
            window.Destroy();
        }

        private static void mIEoRIGUXRXOjTD5vcS(Control control)
        {
            control.Focus();
        }

        private static void IGIJkGGhBMQE3WbYqnc(BrowserObjectFocus.rS5b1bq9HRKMivptlUM focus)
        {
            focus.Activate();
        }

        /// <summary>
        /// Hands an address to the engine. The engine exists once the control has a window, so a
        /// load asked for earlier creates it; false when the engine refuses the address.
        /// </summary>
        private bool YRBLtABnfc(string url, BrowserLoadFlags.LNMxcLLxk5pGbLwxBy4 mode, object referrer, object postData, object headers)
        {
            if (!IsHandleCreated)
            {
                CreateHandle();
            }

            NotificationEvents.ProgressHandler loading = (NotificationEvents.ProgressHandler)this.Events[eventKey7];
            if (loading != null)
            {
                loading(this, new BrowserLoadEvents.WCqYmxLjuepdfXvk6ae());
            }

            try
            {
                currentUrl = url;
                mediaPlayer.LoadURI(url, (uint)mode, referrer, postData, headers);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // IBrowserWindow: the engine's requests to the window that holds it.

        void IBrowserWindow.SetStatus(int statusType, string status)
        {
            dOgZQpUxGS(status);
        }

        IWebBrowser IBrowserWindow.GetWebBrowser()
        {
            return webBrowser;
        }

        void IBrowserWindow.SetWebBrowser(IWebBrowser browser)
        {
            webBrowser = browser;
        }

        int IBrowserWindow.GetChromeFlags()
        {
            return chromeFlags;
        }

        void IBrowserWindow.SetChromeFlags(int flags)
        {
            chromeFlags = flags;
        }

        void IBrowserWindow.DestroyBrowserWindow()
        {
        }

        void IBrowserWindow.SizeBrowserTo(int cx, int cy)
        {
            Size = new Size(cx, cy);
        }

        void IBrowserWindow.ShowAsModal()
        {
        }

        bool IBrowserWindow.IsWindowModal()
        {
            return false;
        }

        void IBrowserWindow.ExitModalEventLoop(int status)
        {
        }

        // IWindowFrame: the engine's view of the site's window.

        void IWindowFrame.SetDimensions(uint flags, int x, int y, int cx, int cy)
        {
            Bounds = new Rectangle(x, y, cx, cy);
        }

        void IWindowFrame.GetDimensions(uint flags, ref int x, ref int y, ref int cx, ref int cy)
        {
            x = Left;
            y = Top;
            cx = Width;
            cy = Height;
        }

        void IWindowFrame.SetFocus()
        {
            Focus();
        }

        bool IWindowFrame.GetVisibility()
        {
            return Visible;
        }

        void IWindowFrame.SetVisibility(bool visibility)
        {
        }

        string IWindowFrame.GetTitle()
        {
            return Caption;
        }

        /// <summary>The engine names the page's title: it becomes the caption.</summary>
        void IWindowFrame.SetTitle(string title)
        {
            text1 = title;
            OnTitleChanged(EventArgs.Empty);
        }

        nint IWindowFrame.GetSiteWindow()
        {
            return Handle;
        }

        // IWeakReference: the engine holds the site through it.

        IntPtr IWeakReference.QueryReferent(ref Guid interfaceId)
        {
            return IntPtr.Zero;
        }

        // IBrowserHistory: every move in the history is allowed.

        void BrowserHistory.IBrowserHistory.OnHistoryNewEntry(IDocumentRange uri)
        {
        }

        bool BrowserHistory.IBrowserHistory.OnHistoryGoBack(IDocumentRange uri)
        {
            return true;
        }

        bool BrowserHistory.IBrowserHistory.OnHistoryGoForward(IDocumentRange uri)
        {
            return true;
        }

        bool BrowserHistory.IBrowserHistory.OnHistoryReload(IDocumentRange uri, uint flags)
        {
            return true;
        }

        bool BrowserHistory.IBrowserHistory.OnHistoryGotoIndex(int index, IDocumentRange uri)
        {
            return true;
        }

        bool BrowserHistory.IBrowserHistory.OnHistoryPurge(int entries)
        {
            return true;
        }

        // IDownloadSink: the engine's progress reports.

        DocumentHandle ComDownloadSink.IDownloadSink.GetDocument()
        {
            return document;
        }

        void ComDownloadSink.IDownloadSink.SetDocument(DocumentHandle value)
        {
            document = value;
        }

        void ComDownloadSink.IDownloadSink.OnDownloadStateChange(short state, ComProperties.IPropertyContainer properties)
        {
        }

        /// <summary>The end of a load of the whole page (its stop and network bits) is the page completed.</summary>
        void ComDownloadSink.IDownloadSink.OnStateChange(BindingHost host, IChannel channel, uint stateFlags, uint status, ComProperties.IPropertyContainer properties)
        {
            if ((stateFlags & 0x10u) != 0 && (stateFlags & 0x40000u) != 0)
            {
                EventHandler handler = (EventHandler)this.Events[eventKey9];
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        void ComDownloadSink.IDownloadSink.OnProgressChange(BindingHost host, IChannel channel, long current, long maximum, long total, long totalMaximum, ComProperties.IPropertyContainer properties)
        {
        }

        void ComDownloadSink.IDownloadSink.OnSecurityChange(BindingHost host, IChannel channel, uint state, ComProperties.IPropertyContainer properties)
        {
            helper5 = (BrowserSecurity.YfdVCuqgKIhDGDvLaU9)state;
        }
    }
}
