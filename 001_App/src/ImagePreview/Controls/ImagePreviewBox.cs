/*
 * A Windows Forms control that hosts a browser COM object inside its own window and passes focus,
 * keyboard, sizing and disposal through to it. When the handle is created, a process-wide shared
 * service is started once, then a new browser object is created, cast to its focus, window and
 * media interfaces, parented to this control's handle, subscribed to a set of DOM events and
 * shown. An initial address is loaded unless the sign bit of stateFlags is set. After that,
 * WndProc, OnEnter, OnLeave and OnSizeChanged keep the hosted window in step with the control, and
 * Dispose releases the media and window interfaces before the handle goes away.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Rj8KjfDD6oUFn6GIVM0;

namespace ImagePreview.Controls
{
    public partial class ImagePreviewBox : Control, IBrowserWindow, GHIyCjtweNm67lHM81c.L1lvDTtAIAy5wetnG90, DuUMT4t9oKLCTO1tSEp.OLhPGctvC3c87EOF855, ComInputEvents.InputEvent, dLMaYAtBTkJjLCs3OK7.WP5tUvt4mmhEycxH9hv, IWindowFrame, llPD8ftxx3xRiSqiJF4.WcDUC2t5TAdBpX8K6lg, IWeakReference, dKnxUrLycQA8SP7KlFM.X7ym2RLfn9UHoQe8gWk, BrowserHistory.IBrowserHistory, qSd8TnLmiF3j1QEvyWG.QRpkUWLEops46Mtu58j, ComDownloadSink.IDownloadSink
    {
        /// <summary>
        /// WM_GETDLGCODE is answered with DLGC_WANTALLKEYS so the dialog manager hands arrow, tab
        /// and enter keys to this control instead of using them for form navigation.
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int WM_GETDLGCODE = 0x87;
        private const int WM_MOUSEWHEEL = 0x20A;
        private const int DLGC_WANTALLKEYS = 4;

        /// <summary>
        /// browserObject, focusTarget, windowHost and mediaPlayer refer to the same COM object,
        /// cast to different interfaces in OnHandleCreated; they stay null in design mode and
        /// before the handle exists.
        /// </summary>
        private BrowserObjects.uM6hKQqsnqwBxA52GIt browserObject;
        private BrowserObjectFocus.rS5b1bq9HRKMivptlUM focusTarget;
        private BrowserObjectWindows.mr6R13q6NDCNvheZT49 windowHost;
        private App.Media.Interop.IMediaPlayerControl mediaPlayer;
        private BrowserEngineServices.l1JsamlKjIu7W09imxo sharedService;
        private ComServices.IComStorage comStorage;
        /// <summary>
        /// Only the sign bit (int.MinValue) is read in the shown code: when it is set,
        /// OnHandleCreated skips loading the initial address.
        /// </summary>
        private int stateFlags;
        /// <summary>
        /// Static, so it is shared by every instance in the process; the service start-up in
        /// OnHandleCreated runs for the first control only, and only that instance's sharedService
        /// field is assigned.
        /// </summary>
        private static bool sharedServiceStarted;
        /// <summary>
        /// The static event keys index the Events list, so each event needs no delegate field of
        /// its own.
        /// </summary>
        private static object ImageLoadedEventKey;
        private static object UrlChangedEventKey;
        private IDocumentShell documentShell;
        private bool flag1;
        private string text1;
        private static object eventKey3;
        private string text2;
        private static object eventKey4;
        private bool flag2;
        private static object eventKey5;
        private bool flag3;
        private static object eventKey6;
        private m1IiIjS5cAWfiduwGp8.Lx9kunSBXiuoQlWp2Mh helper1;
        private zX5e0wSzD7EsHjbpwLi.oHWePiSxUCUCdaWMi9e helper2;
        private iUCDyohWnGsUI8sU1mg.H3pWwPhCDtmEPoYAugt helper3;
        private v2bvDxhvS91493urL53.qpZ7FThwwOE5yQ7LEO0 helper4;
        private PlaybackHandler playbackHandler;
        private CompletedHandler completedHandler;
        private static object eventKey7;
        private static object eventKey8;
        private static object eventKey9;
        private static object eventKey10;
        private bool flag4;
        private static object eventKey11;
        private ItemCollections.ItemList items;
        private static object eventKey12;
        private bool flag5;
        private static object eventKey13;
        private BrowserSecurity.YfdVCuqgKIhDGDvLaU9 helper5;
        private static object eventKey14;
        private static object eventKey15;
        private static object eventKey16;
        private static object eventKey17;
        private static object eventKey18;
        private static object eventKey19;
        private static object eventKey20;
        private static object eventKey21;
        private static object eventKey22;
        private static object eventKey23;
        private static object eventKey24;
        private static object eventKey25;
        private static object eventKey26;
        private static object eventKey27;
        private static object eventKey28;
        private static object eventKey29;
        private O5ZPVALV0tnahTbgbk3 helper6;
        private nCKMmgS4tAuuZruSglu.DmS6igSWVIsUTZ24dbD helper7;

        /// <summary>
        /// WndProc uses IsChild with GetFocus to tell whether keyboard focus is already inside this
        /// control's window tree.
        /// </summary>
        [DllImport("user32")]
        private static extern bool IsChild(IntPtr parent, IntPtr child);

        [DllImport("user32")]
        private static extern IntPtr GetFocus();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImagePreviewBox()
        {
            VyD2uZG9XLVTcNBDQd6();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The media interface is released with argument 3u before the window host, and both
            // references are cleared even when the check fails, so OnSizeChanged, which tests
            // windowHost for null, does nothing after disposal.
            if (Bootstrap3.mjrT9BI3S9<App.Media.Interop.IMediaPlayerControl>(mediaPlayer) != null)
            {
                x4oY8yGZbCIQbYBQDiG(mediaPlayer, 3u);
            }

            mediaPlayer = null;

            if (Bootstrap3.mjrT9BI3S9<BrowserObjectWindows.mr6R13q6NDCNvheZT49>(windowHost) != null)
            {
                qqRcdCGqcbdWkEUZIM9(windowHost);
            }

            windowHost = null;

            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnHandleCreated(EventArgs e)
        {
            // In the designer no COM object is created, so every interface field stays null and
            // the control shows as an empty surface.
            if (this.DesignMode)
            {
                base.OnHandleCreated(e);
                return;
            }

            if (!sharedServiceStarted)
            {
                // If any start-up step throws, the flag below is never set and the next control to
                // create a handle runs the whole sequence again.
                c9LXvEGLRYJYYqahaf8();
                xOH7MfDiCnhMlEo1oEE.HgSokcDnfZTVgmq8KN7.NKmTty0aFD();
                wxygY8GtiGZsnSDXp15();
                PCDqlEqhrvN4xGwPajP.zchY4mqmYbuJ3lypgDq.upuUNaK0No();
                ClassFactoryRegistration.ComClassFactory.RegisterClassObject();

                this.sharedService = Bootstrap3.PwMTvYw0Th<BrowserEngineServices.l1JsamlKjIu7W09imxo>(Resources2.ResourceStrings.GetString2(63658));
                this.sharedService.qkhWrNkaBpY();
                this.sharedService.QD6WxH71EOK();
                this.sharedService.aAuWrzZsMRj(this);

                sharedServiceStarted = true;
            }

            BJjXwSGBv2HSLbdROgS();

            // Each control gets its own browser object, unlike the single shared service above.
            this.browserObject = Bootstrap3.PwMTvYw0Th<BrowserObjects.uM6hKQqsnqwBxA52GIt>(Resources2.ResourceStrings.GetString2(63724));

            // These are COM casts on the same object; if it lacks one of the interfaces the cast
            // throws and the rest of handle creation does not run.
            this.focusTarget = (BrowserObjectFocus.rS5b1bq9HRKMivptlUM)this.browserObject;
            this.windowHost = (BrowserObjectWindows.mr6R13q6NDCNvheZT49)this.browserObject;
            this.mediaPlayer = (App.Media.Interop.IMediaPlayerControl)this.browserObject;

            rf4ctsGVcMyP1JDlIod(this.browserObject, this);

            // The hosted window is parented to this control's handle, which already exists here,
            // and sized to the full Width and Height.
            this.windowHost.vhKWRi1lvhV(this.Handle, IntPtr.Zero, 0, 0, this.Width, this.Height);

            this.windowHost.RiCWRF269k8();

            // The interface GUID is read from a type resolved by metadata token and passed by
            // reference together with this control.
            Guid interfaceId = Type.GetTypeFromHandle(Metadata.Resolution.TokenResolver.GetTypeHandle(33554772)).GUID;

            this.browserObject.wjrW8x7BQpx(this, ref interfaceId);

            // Failures while subscribing to DOM events are swallowed, so the control still loads
            // pages but gets none of these notifications.
            try
            {
                DomEvents.IEventTarget target = Bootstrap3.mjrT9BI3S9<BrowserContentWindows.ECL5ENRsQAD5YkTubJZ>(cwikDxGyaveugiNpLWb(this.browserObject)).KyiWE4K3FJW();

                if (target != null)
                {
                    // Each of the nine ids selects a resource string that is wrapped and
                    // registered on the target with this control as listener and true as the third
                    // argument.
                    int[] eventNameIds = { 63818, 63834, 63852, 63866, 63888, 63910, 63930, 63952, 63970 };

                    foreach (int eventNameId in eventNameIds)
                    {
                        target.OCqWVlLb6Am(new BrowserEngineStrings.DisplayRect(Resources2.ResourceStrings.GetString2(eventNameId)), this, true);
                    }
                }
            }
            catch
            {
            }

            yQxsqEGG5b5ijr7XcGD(this.mediaPlayer.GetStatus(), this);

            this.windowHost.SetVisibility(true);

            // int.MinValue is 0x80000000, so the mask tests the sign bit only; for example,
            // stateFlags = 0x80000001 skips the load and 0x00000001 does not.
            if ((stateFlags & int.MinValue) == 0)
            {
                LoadUrl(Resources2.ResourceStrings.GetString2(63984));
            }

            hGbgnOOViN.dOgZQpUxGS("");

            // The base call comes last, so HandleCreated subscribers run after the hosted window
            // is set up and visible.
            base.OnHandleCreated(e);
        }

        public event ImageLoadedHandler ImageLoaded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                this.Events.AddHandler(ImageLoadedEventKey, value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                this.Events.RemoveHandler(ImageLoadedEventKey, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnImageLoaded(ItemCallback e)
        {
            // With no subscribers the lookup returns null and nothing is raised.
            if ((ImageLoadedHandler)this.Events[ImageLoadedEventKey] != null)
            {
                ((ImageLoadedHandler)this.Events[ImageLoadedEventKey]).Invoke(this, e);
            }
        }

        public event DataEventHandler UrlChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                this.Events.AddHandler(UrlChangedEventKey, value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                this.Events.RemoveHandler(UrlChangedEventKey, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnUrlChanged(DataEventArgs e)
        {
            if ((DataEventHandler)this.Events[UrlChangedEventKey] != null)
            {
                ((DataEventHandler)this.Events[UrlChangedEventKey]).Invoke(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (!this.DesignMode)
                {
                    if (m.Msg == WM_GETDLGCODE)
                    {
                        // Returning before base.WndProc keeps the default dialog code from
                        // replacing this answer.
                        m.Result = (IntPtr)DLGC_WANTALLKEYS;
                        return;
                    }

                    if (m.Msg == WM_MOUSEACTIVATE || m.Msg == WM_MOUSEWHEEL)
                    {
                        // For both mouse activation and wheel messages the result is set to 1 and
                        // the message is not passed on. Focus is moved into the hosted object only
                        // when the focused window is not already a descendant of this control, so
                        // clicks inside the page leave focus where it is.
                        m.Result = new IntPtr(1);

                        if (!IsChild(this.Handle, GetFocus()))
                        {
                            mIEoRIGUXRXOjTD5vcS(this);
                            this.focusTarget.ojNWclZZ2SG();
                        }

                        return;
                    }
                }
            }
            catch
            {
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// The appearance properties pass straight through to the base control but are hidden from
        /// the property grid and never written to designer code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.BackColor;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.BackgroundImage;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ImageLayout BackgroundImageLayout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.BackgroundImageLayout;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ForeColor;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ForeColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Font;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Font = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Text;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Text = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnEnter(EventArgs e)
        {
            try
            {
                // If this call throws, base.OnEnter is skipped as well, so the Enter event is not
                // raised for that activation.
                IGIJkGGhBMQE3WbYqnc(this.focusTarget);
                base.OnEnter(e);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLeave(EventArgs e)
        {
            // Unless OAmgkPYn63 is true, the hosted object is notified when focus leaves the
            // control.
            if (!OAmgkPYn63)
            {
                this.focusTarget.uQyWcuAne7P();
            }

            base.OnLeave(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSizeChanged(EventArgs e)
        {
            // windowHost is null before handle creation and after Dispose, so resizes then are
            // ignored. ClientSize is used here but Width and Height at creation, so the two differ
            // by any border width.
            if (this.windowHost != null)
            {
                this.windowHost.Fw0WRsR6enF(0, 0, this.ClientSize.Width, this.ClientSize.Height, true);
            }

            base.OnSizeChanged(e);
        }

        /// <summary>
        /// The address goes through the same loader as TryLoadUrl, with the default mode and no
        /// extra arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadUrl(string url)
        {
            YRBLtABnfc(url, default(BrowserLoadFlags.LNMxcLLxk5pGbLwxBy4), null, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Image GetSiteIcon()
        {
            Image image = null;

            try
            {
                Uri pageUri = new Uri(Url.ToString());

                if (pageUri.HostNameType != UriHostNameType.Dns)
                {
                    return null;
                }

                // The host name fills the {0} slot of a format string read from resources.
                string iconUrl = string.Format(Resources2.ResourceStrings.GetString2(64010), pageUri.Host);

                WebRequest request = WebRequest.Create(iconUrl);

                using (WebResponse response = request.GetResponse())
                {
                    // ContentLength is -1 when the response gives no length, so such responses are
                    // treated as having no icon even if they carry a body.
                    if (response.ContentLength > 0)
                    {
                        Stream stream = response.GetResponseStream();

                        // The data is copied into a seekable MemoryStream because Image.FromStream
                        // needs to seek and the stream must stay open for as long as the Image is
                        // used, which is why the buffer is never disposed.
                        MemoryStream buffer = new MemoryStream();
                        stream.CopyTo(buffer);
                        buffer.Position = 0;

                        image = Image.FromStream(buffer);

                        // Only the network stream is disposed; the response itself is closed by
                        // the using block.
                        stream.Dispose();
                    }
                }
            }
            catch
            {
            }

            return image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryLoadUrl(string url, BrowserLoadFlags.LNMxcLLxk5pGbLwxBy4 mode)
        {
            // Unlike LoadUrl, this passes the caller's mode and returns the loader's success
            // result.
            return YRBLtABnfc(url, mode, null, null, null);
        }
    }
}
