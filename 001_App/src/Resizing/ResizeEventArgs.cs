/*
 * Holds a resize notification: the source that raised it and the new size. Both values are set
 * once in the constructor through private setters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EventSources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Resizing
{
    [ComVisible(true), Serializable()]
    public class ResizeEventArgs
    {
        EventSource source;
        Size size;
        public EventSource Sender
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return source;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                source = value;
            }
        }

        public Size Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return size;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                size = value;
            }
        }

		/// <summary>
		/// Size is a struct, so the new size is copied in; a Size of 800 by 600 passed here reads
		/// back as 800 by 600 even if the caller's variable changes later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]        public ResizeEventArgs(EventSource sender, Size newSize)
		{
            Sender = sender;
            Size = newSize;
		}
    }
}
