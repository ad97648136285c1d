/*
 * Describes a mouse input event: the raising source, the click count, the pointer position and the
 * button involved. Every setter is private and the class declares no constructor, so outside code
 * gets a read-only view, and LocationX and LocationY split the stored point into its two
 * coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EventSources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace MouseInput
{
    [ComVisible(true), Serializable()]
    public class MouseInputEventArgs
    {
        EventSource source;
        int clickCount;
        /// <summary>
        /// Point is a value type, so Location hands out a copy, and callers cannot change this
        /// stored position through what they receive.
        /// </summary>
        System.Drawing.Point location;
        MouseButtons button;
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

        public Int32 ClickCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return clickCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                clickCount = value;
            }
        }

        public Point Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return location;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                location = value;
            }
        }
        /// <summary>
        /// Reads through the Location property rather than the field, so any change to how Location
        /// is obtained also applies here; for a location of (120, 45) this returns 120.
        /// </summary>
        public Int32 LocationX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Location.X;
            }
        }
        public Int32 LocationY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Location.Y;
            }
        }
        public MouseButtons Button
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return button;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                button = value;
            }
        }
    }
}
