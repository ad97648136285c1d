/*
 * Positions a glyph renderer and a thumb renderer inside the panel from a RangeElement's value,
 * and maps points back to values. Layout takes its client rectangle from the layout context,
 * places the thumb along the track in proportion to the value, centres both renderers across it,
 * then has each renderer lay itself out. HitTest runs the same geometry in reverse through
 * GetTrackBounds. GetTrackBounds reads the position renderer's ClientRectangle, so hit results
 * follow the most recent Layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TrackBarLayout;
using TrackBarRendering2;


namespace SplitterControls {
   public partial class SplitPanelLayout : PanelBase {
      /// <summary>
      /// Supplies the orientation, the right-to-left setting, Value and the two range ends that
      /// HitTest and Layout read.
      /// </summary>
      private RangeElement range;
      private TrackGlyphRenderer glyphRenderer;
      private TrackPositionRenderer positionRenderer;


      public override string ToString() => Resources2.ResourceStrings.GetString2(273650) + eBq0y6nH1qM;
      public RangeElement TrackRange() => range;
      public TrackPositionRenderer OwnerControl() => positionRenderer;


      /// <summary>
      /// Passes the new value to both renderers so they stay in step with the panel.
      /// </summary>
      public override bool Enabled {
         get { return base.Enabled; }
         set {
            base.Enabled = value;
            glyphRenderer.Enabled = value;
            positionRenderer.Enabled = value;
         }
      }

      /// <summary>
      /// The glyph renderer takes only Fill or Top; any other context changes only the position
      /// renderer.
      /// </summary>
      public virtual void SetFixedState(Styling4.RenderContext a) {
         if (a == Styling4.RenderContext.Fill || a == Styling4.RenderContext.Top)
            glyphRenderer.FixedState = a;
         positionRenderer.FixedState = a;
      }

      /// <summary>
      /// Points at or beyond a track end snap to that end's value; a zero span returns minimum
      /// without looking at geometry.
      /// </summary>
      public int HitTest(Point a) {
         int minimum = range.sU9q7vIuTFy();
         int maximum = range.wCFq7Sr12wW();
         int span = Math.Abs(maximum - minimum);
         if (span == 0)
            return minimum;
         // With a zero width, Right - 1 is X - 1, so the edge checks catch every point and the
         // divisions below never divide by zero.
         Rectangle bounds = GetTrackBounds();
         float offset;
         if (range.Orientation == Orientation.Horizontal) {
            // Right-to-left measures from the right edge, so the left end yields maximum.
            if (range.RightToLeft == RightToLeft.Yes) {
               if (a.X <= bounds.X)
                  return maximum;
               if (a.X >= bounds.Right - 1)
                  return minimum;
               offset = bounds.Right - a.X;
               return (int)Math.Round((double)(minimum + offset / bounds.Width * span), 0, MidpointRounding.AwayFromZero);
            }
            if (a.X <= bounds.X)
               return minimum;
            if (a.X >= bounds.Right - 1)
               return maximum;
            offset = a.X - bounds.X;
            // Example: bounds X 10, Width 100, minimum 0, span 50, a.X 60 gives offset 50 and 50 /
            // 100 * 50 = 25.
            return (int)Math.Round((double)(minimum + offset / bounds.Width * span), 0, MidpointRounding.AwayFromZero);
         }
         // Vertical tracks measure from the bottom, so the top yields maximum.
         if (a.Y <= bounds.Y)
            return maximum;
         if (a.Y >= bounds.Bottom - 1)
            return minimum;
         offset = bounds.Bottom - a.Y;
         return (int)Math.Round((double)(minimum + offset / bounds.Height * span), 0, MidpointRounding.AwayFromZero);
      }

      public override void Layout(LayoutContext a) {
         if (a == null)
            throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
         ClientRectangle = a.YHbqDUvIfyB();
         Size glyphSize = glyphRenderer.GetPreferredSize(a);
         Size thumbSize = positionRenderer.GetPreferredSize(a);
         int minimum = range.sU9q7vIuTFy();
         int span = range.wCFq7Sr12wW() - minimum;
         int position = range.Value - minimum;
         Rectangle glyphBounds = ClientRectangle;
         Rectangle thumbBounds = ClientRectangle;
         if (range.Orientation == Orientation.Horizontal) {
            // Example: ClientWidth 200, thumb width 20, span 90, position 45 gives 180 / 90 * 45 =
            // 90, so the thumb's X moves by 90 (from the right when right-to-left).
            float freeWidth = ClientWidth - thumbSize.Width;
            if (freeWidth > 0f && span != 0) {
               int offset = (int)Math.Round((double)(freeWidth / span * position), 0, MidpointRounding.AwayFromZero);
               if (range.RightToLeft == RightToLeft.Yes)
                  thumbBounds.X = thumbBounds.Right - thumbSize.Width - offset;
               else
                  thumbBounds.X += offset;
            }
            glyphBounds.Y += (ClientHeight - glyphSize.Height) / 2;
            glyphBounds.Height = glyphSize.Height;
            thumbBounds.Y += (ClientHeight - thumbSize.Height) / 2;
         }
         else {
            float freeHeight = ClientHeight - thumbSize.Height;
            if (freeHeight > 0f && span != 0) {
               thumbBounds.Y = thumbBounds.Bottom - thumbSize.Height
                  - (int)Math.Round((double)(freeHeight / span * position), 0, MidpointRounding.AwayFromZero);
            }
            glyphBounds.X += (ClientWidth - glyphSize.Width) / 2;
            glyphBounds.Width = glyphSize.Width;
            thumbBounds.X += (ClientWidth - thumbSize.Width) / 2;
         }
         thumbBounds.Width = thumbSize.Width;
         thumbBounds.Height = thumbSize.Height;
         // Each rectangle is passed to the context just before the matching renderer's Layout, and
         // ClientRectangle is passed last.
         a.cjlqD3LeZFS(glyphBounds);
         glyphRenderer.Layout(a);
         a.cjlqD3LeZFS(thumbBounds);
         positionRenderer.Layout(a);
         a.cjlqD3LeZFS(ClientRectangle);
      }

      /// <summary>
      /// Example: client X 0, Width 200, thumb width 20 gives X 10, Width 180, so the track runs
      /// between the thumb centres at either end.
      /// </summary>
      private Rectangle GetTrackBounds() {
         Rectangle bounds = ClientRectangle;
         Rectangle thumb = OwnerControl().ClientRectangle;
         if (range.Orientation == Orientation.Horizontal) {
            bounds.Width -= thumb.Width;
            bounds.X += thumb.Width / 2;
         }
         else {
            bounds.Height -= thumb.Height;
            bounds.Y += thumb.Height / 2;
         }
         return bounds;
      }
   }
}
