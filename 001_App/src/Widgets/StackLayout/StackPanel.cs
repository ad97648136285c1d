/*
 * Stacks visible children along one axis: left to right when Horizontal is true, otherwise top to
 * bottom. GetPreferredSize adds the children's preferred extents along that axis and keeps the
 * largest across it. Layout walks the children in order and carves each child's slot off the front
 * of a shrinking remaining rectangle. It passes rectangles to the context through cjlqD3LeZFS
 * before measuring and before each child's Layout, then ends by passing the panel's own client
 * rectangle back.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
namespace Widgets.StackLayout
{
	public class StackPanel : H3x8FtzqpCN25mBWUQI.PanelBase
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
			return Resources2.ResourceStrings.GetString2(276316) + eBq0y6nH1qM;
		}
		private bool horizontal;
		public bool Horizontal {
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.horizontal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.horizontal = value; }
		}
		
		/// <summary>
		/// When true, the last visible child gets all the space left along the stacking axis rather
		/// than its preferred extent.
		/// </summary>
		private bool stretchLast;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public bool  GetStretchLast()  { return this.stretchLast;         }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStretchLast(bool value) { this.stretchLast = value; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Size GetPreferredSize(LayoutContexts.LayoutContext context) {
			// Hidden children are skipped, so with none visible the result stays 0×0. Example:
			// horizontal children of 40×20 and 30×50 give 70×50.
			System.Drawing.Size total = System.Drawing.Size.Empty;
            
            foreach (var child in this) {
                if (child.Visible)
                {
                    var childSize = child.GetPreferredSize(context);
                    if (this.Horizontal) {
                        total.Height = Math.Max(total.Height, childSize.Height);
                        total.Width += childSize.Width;
                    } else {
                        total.Height += childSize.Height;
                        total.Width = Math.Max(total.Width, childSize.Width);
                    }
                }
            }
            
			return total;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void Layout(LayoutContexts.LayoutContext context) {
            this.ClientRectangle = context.YHbqDUvIfyB();
            var remaining = this.ClientRectangle;
            // Found by scanning backwards so that hidden trailing children are ignored; it stays
            // null if no child is visible, and stretching then never applies.
            Hosting2.HostControl lastVisible = null;
            foreach (var child in this.Reverse()) {
                if (child.Visible)
                {
                    lastVisible = child;
                    break;
                }
            }
            
            using (var enumerator = this.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    var child = enumerator.Current;
                    if (!child.Visible)
                    {
                        continue;
                    }
                    
                    // The rectangle passed in before measuring is remaining, which already
                    // excludes the slots of earlier siblings.
                    context.cjlqD3LeZFS(remaining);
                    System.Drawing.Size size = child.GetPreferredSize(context);
                    if (this.Horizontal) {
                        size.Height = remaining.Height;
                        if (child == lastVisible && this.GetStretchLast()) {
                            size.Width = remaining.Width;
                        } else {
                            // Example: remaining X=0, Width=100 and a 30-wide child leave X=30,
                            // Width=70 for the next child. The stretched last child skips this
                            // step, since nothing follows it.
                            remaining.X += size.Width;
                            remaining.Width -= size.Width;
                        }
                    } else {
                        size.Width = remaining.Width;
                        if (child == lastVisible && this.GetStretchLast()) {
                            size.Height = remaining.Height;
                        } else {
                            remaining.Y += size.Height;
                            remaining.Height -= size.Height;
                        }
                    }
                    
                    // The slot takes its location from YHbqDUvIfyB and its size from the adjusted
                    // value above.
                    context.cjlqD3LeZFS(new System.Drawing.Rectangle(context.YHbqDUvIfyB().Location, size));
                    child.Layout(context);
                }
            }
            
            context.cjlqD3LeZFS(this.ClientRectangle);
		}
	}
}
