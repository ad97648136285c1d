/*
 * Turns mouse events on a slider into value changes and visual state. Pressing the left button
 * starts a drag, and each later move to a new position is hit-tested against the layout, clamped
 * to the range element's minimum and maximum, and written back until the button is released. The
 * hover and drag flags together pick Normal, Hot or Pressed, and UpdateState pushes that state to
 * the owner control only when it changes. The static helpers cast an object argument to the layout
 * or range element and forward the call.
 */
namespace MouseTracking {
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Drawing;

    public class SliderMouseHandler : Sp0j5faPBX0At5Fjtiv.DropDownItemBase, yFH6nHawXNoCvYX6edk.IDragSource {
        private SplitterControls.SplitPanelLayout layout;
        /// <summary>
        /// Last position handled during a drag, so a repeat of the same point is skipped.
        /// </summary>
        private Point lastPoint;
        private bool isDragging;
        private bool isHovered;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MouseEnter(Control control) {
            isHovered = true;
            UpdateState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MouseMove(Control control, Point location) {
            // Moves are ignored unless a drag is in progress and the pointer has actually moved.
            if (isDragging && lastPoint != location) {
                this.lastPoint = location;
                int value = layout.HitTest(location);
                if (layout.GetRangeElement().Value != value) {
                    // Clamps the hit-tested value into the element's range: with minimum 0 and
                    // maximum 100, a hit of 130 becomes 100 and -5 becomes 0. The check above
                    // compares the unclamped value, so an out-of-range hit still writes whenever
                    // the stored value differs from it.
                    SetElementValue(this.layout.GetRangeElement(), Math.Max(GetMinimum(GetValueElement(layout)), Math.Min(value, GetMaximum(this.layout.GetRangeElement()))));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MouseDown(Control control, Point location, MouseButtons button) {
            if (button == MouseButtons.Left) {
                this.isDragging = true;
                UpdateState();
            }
            // Other buttons leave the flag unchanged, so the result reports whether a drag is
            // already running.
            return isDragging;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MouseUp(Control control, Point location, MouseButtons button) {
            if (isDragging) {
                this.isDragging = false;
                UpdateState();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MouseLeave(Control control, Hosting2.HostControl host) {
            isHovered = false;
            // Clearing the last point means the first drag move after re-entry is not taken as a
            // repeat, unless it lands on (0,0).
            lastPoint = Point.Empty;
            UpdateState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DoubleClick(Point location) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public virtual bool IsDragAllowed() {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateState() {
            Styling4.RenderContext state = Styling4.RenderContext.Normal;
            if (isHovered) {
                // Dragging with the pointer outside the control falls back to Normal, since
                // Pressed needs both flags.
                if (isDragging) state = Styling4.RenderContext.Pressed; else state = Styling4.RenderContext.Hot;
            }
            // Writing only on change keeps the range element from being re-selected on every
            // event.
            if (layout.OwnerControl().ElementState != state) {
                layout.OwnerControl().ElementState = state;
                SetElementSelected(layout.GetRangeElement(), true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueElement(object instance) {
            return ((SplitterControls.SplitPanelLayout)instance).GetRangeElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMinimum(object instance) {
            return ((RangeSliders.RangeElement)instance).GetMinimum();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMaximum(object instance) {
            return ((RangeSliders.RangeElement)instance).GetMaximum();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementValue(object instance, int value) {
            ((RangeSliders.RangeElement)instance).SetValue(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementSelected(object instance, bool selected) {
            ((RangeSliders.RangeElement)instance).SetSelected(selected);
        }
    }
}
