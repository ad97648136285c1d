/*
 * Implements a read-only, multiline text box without word wrap that takes its background from its
 * parent whenever visual styles are active. The erase-background message is intercepted: the
 * parent's background is painted into the message's device context and the default fill is
 * skipped. Losing focus forces a full repaint before the base handler runs. Static helpers apply
 * property changes through object casts. A small IDeviceContext wrapper passes the message's
 * device-context handle to VisualStyleRenderer without releasing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.CompilerServices;
using Diagnostics2;
namespace App.Editors
{
    internal partial class ReadOnlyTextBox : TextBox
    {
        /// <summary>
        /// Message id for background erasing; its WParam carries the device context to paint into.
        /// </summary>
        private const int WM_ERASEBKGND = 0x0014;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadOnlyTextBox()
        {
            Startup2.Log();
            InitializeBase(this);

            ReadOnly = true;
            SetMultiline(this, true);
            WordWrap = false;
        }


        protected override void WndProc(ref Message a)
        {
            int c = a.Msg;
            // Without visual styles the message falls through to the default erase below.
            if (c == WM_ERASEBKGND && Application.RenderWithVisualStyles)
            {
                VisualStyleRenderer b = new VisualStyleRenderer((VisualStyleElement)GetTextBoxElement());
                // The parent's background covers the whole client rectangle, so no solid fill
                // shows behind the text.
                b.DrawParentBackground(new DeviceContextWrapper(a.WParam), ClientRectangle, this);
                // A non-zero result reports the background as erased, and returning early keeps
                // the base handler from filling it again.
                a.Result = new IntPtr(1);
                return;
            }

            base.WndProc(ref a);
        }


        protected override void OnLostFocus(EventArgs a)
        {
            // Refresh repaints synchronously, before the base raises the LostFocus event.
            RefreshControl(this);
            base.OnLostFocus(a);
        }


        /// <summary>
        /// The base constructor call the start-up hook was put before; the base has already run.
        /// </summary>
        internal static void InitializeBase(object a)
        {
        }


        internal static void SetMultiline(object a, bool b)
        {
            ((TextBoxBase)a).Multiline = b;
        }


        internal static object GetTextBoxElement()
        {
            return VisualStyleElement.TextBox.TextEdit.Normal;
        }


        internal static void RefreshControl(object a)
        {
            ((Control)a).Refresh();
        }
        private partial class DeviceContextWrapper : IDeviceContext
        {
            /// <summary>
            /// Borrowed from the message's WParam; ReleaseHdc and Dispose free nothing, so the
            /// handle stays with the message's sender.
            /// </summary>
            IntPtr hdc;

            public DeviceContextWrapper(IntPtr hdc)
            {
                this.hdc = hdc;
            }

            public IntPtr GetHdc()
            {
                return hdc;
            }


            public void ReleaseHdc()
            {
            }


            public void Dispose()
            {
            }
        }
    }
}
