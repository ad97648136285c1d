/*
 * Displays a docking drop guide as a layered native window shown without taking focus.
 * ShowRelative chooses a spot inside a basis rectangle from the region flags, and Repaint draws
 * the glyph into a 32-bit ARGB bitmap and pushes it to the window with UpdateLayeredWindow.
 * ScreenMouseMove hit-tests the cursor against the glyph's regions and sets the matching flags.
 * MouseReset clears those flags. The bounds field links the two paths: Repaint stores the window's
 * screen rectangle there, and hit testing measures cursor points from its origin.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DragDrop;
using Drawing2;
using Ui.Overlay;
using Ui.Regions;
using PaintContexts;
using S3N0Buv2r3NwJWcmaOt;
using FoSbcExlosxC3ZfvJlM;

namespace DockingGuides
{
    public class DropIndicatorWindow : NativeWindow, IDisposable, IDockOverlay
    {
        #region Consts

        /// <summary>
        /// Win32 values passed to ShowWindow, the BlendFunction and UpdateLayeredWindow.
        /// </summary>
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_HIDE = 0;
        private const byte AC_SRC_OVER = 0;
        private const byte AC_SRC_ALPHA = 1;
        private const int ULW_ALPHA = 2;

        #endregion

        GlyphRenderer renderer;
        IDragDropPalette palette;
        RegionFlags regions;
        /// <summary>
        /// Screen rectangle from the last Repaint call; its size is reused by ShowRelative.
        /// </summary>
        Rectangle bounds;

        public void ShowRelative(Rectangle basis)
        {
            int y = basis.Y + basis.Height / 2;
            int x = basis.X + basis.Width / 2;
            int sizeCenterY = regions.GetSize().Height / 2;
            int sizeCenterX = regions.GetSize().Width / 2;
            Point hintWindowLocation;

            bool highlighted = regions.IsHighlighted();
            bool selected = regions.IsSelected();
            bool collapsed = regions.IsCollapsed();
            bool dragging = regions.IsDragging();
            bool locked = regions.IsLocked();

            // When exactly one side flag is set and the guide is not collapsed, the guide sits 10
            // px inside that edge and is centred along it; every other combination centres it.
            // Example: basis (0,0,200,100) with a 40x40 size and only highlighted set gives (10,
            // 50-20) = (10,30).
            if (highlighted && !selected && !collapsed && !dragging && !locked)
            {
                hintWindowLocation = new Point(basis.Left + 10, y - sizeCenterY);
            }
            else if (!highlighted && selected && !collapsed && !dragging && !locked)
            {
                hintWindowLocation = new Point(basis.Right - regions.GetSize().Width - 10, y - sizeCenterY);
            }
            else if (!highlighted && !selected && !collapsed && dragging && !locked)
            {
                hintWindowLocation = new Point(x - sizeCenterX, basis.Top + 10);
            }
            else if (!highlighted && !selected && !collapsed && !dragging && locked)
            {
                hintWindowLocation = new Point(x - sizeCenterX, basis.Bottom - regions.GetSize().Height - 10);
            }
            else
            {
                hintWindowLocation = new Point(x - sizeCenterX, y - sizeCenterY);
            }

            // Only the location is new; the size comes from the stored bounds, not from
            // regions.GetSize(). If bounds is still empty, Repaint records the location and draws
            // nothing.
            Repaint(new Rectangle(hintWindowLocation, bounds.Size));

            NativeInterop2.NativeWindow.ShowWindow(Handle, SW_SHOWNOACTIVATE);
        }

        public void Hide()
        {
            NativeInterop2.NativeWindow.ShowWindow(this.Handle, SW_HIDE);
        }

        public int ScreenMouseMove(Point screenPosition)
        {
            // Makes the point relative to the window so it can be tested against the glyph's
            // regions.
            Point pt = new Point(screenPosition.X - bounds.X, screenPosition.Y - bounds.Y);
            // Saved so a repaint happens only when the result changes, not on every move.
            int prevState = regions.ReadMaskedState();
            regions.ClearMaskedFlags();

            if (regions.IsHighlighted() && regions.GetRegion0().Contains(pt))
                regions.SetActive(true);

            if (regions.IsSelected() && regions.GetRegion1().Contains(pt))
                regions.SetPinned(true);

            if (regions.IsDragging() && regions.GetRegion2().Contains(pt))
                regions.SetHidden(true);

            if (regions.IsLocked() && regions.GetRegion3().Contains(pt))
                regions.SetReadOnly(true);

            // Region4 is tested only when no earlier region matched, so the other regions win
            // where they overlap it.
            if (regions.ReadMaskedState() == 0 && regions.IsCollapsed() && regions.GetRegion4().Contains(pt))
                regions.SetArchived(true);

            if (regions.ReadMaskedState() != prevState)
                Repaint(bounds);

            // Gives the caller the masked flags set by this hit test.
            return regions.ReadMaskedState();
        }

        public void MouseReset()
        {
            if (regions.HasAnyMaskedFlag())
            {
                regions.ClearMaskedFlags();
                Repaint(bounds);
            }
        }

        private void Repaint(Rectangle bounds)
        {
            Bitmap bitmap;

            // Stored before the size check, so an empty rectangle still updates the position used
            // later.
            this.bounds = bounds;

            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;

            bitmap = new Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Rectangle bitmapRect = new Rectangle(0, 0, bounds.Width, bounds.Height);
                using (var gargs = new PaintContext((Control)null, graphics, bitmapRect, renderer))
                {
                    ((GlyphPainter)renderer.RenderGlyph).DrawDragDropDockingGlyph(gargs, regions, palette, DockPosition.Center);
                }

                IntPtr screenDc = NativeInterop2.NativeWindow.GetDC(IntPtr.Zero);
                IntPtr memDc = NativeInterop2.NativeWindow.CreateCompatibleDC(screenDc);
                // Pixels with no drawn content take a fully transparent background colour.
                IntPtr hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                IntPtr hOldBitmap = NativeInterop2.NativeWindow.SelectObject(memDc, hBitmap);

                var size = new NativeInterop2.NativeWindow.NativeSize { cx = bounds.Width, cy = bounds.Height };
                var pointSource = new NativeInterop2.NativeWindow.NativePoint { X = bounds.Left, Y = bounds.Top };

                var topPos = new NativeInterop2.NativeWindow.NativePoint { X = 0, Y = 0 };
                var blend = new NativeInterop2.NativeWindow.BlendFunction
                {
                    BlendOp = AC_SRC_OVER,
                    BlendFlags = 0,
                    SourceConstantAlpha = 255,
                    AlphaFormat = AC_SRC_ALPHA
                };

                // Moves and sizes the window to bounds and blends the bitmap from memDc's origin,
                // using per-pixel alpha at full constant opacity.
                NativeInterop2.NativeWindow.UpdateLayeredWindow(Handle, screenDc, ref pointSource, ref size, memDc, ref topPos, 0, ref blend, ULW_ALPHA);

                // The original bitmap is selected back before hBitmap is deleted, because a GDI
                // object should not be deleted while it is selected into a DC.
                NativeInterop2.NativeWindow.SelectObject(memDc, hOldBitmap);
                NativeInterop2.NativeWindow.ReleaseDC(IntPtr.Zero, screenDc);
                NativeInterop2.NativeWindow.DeleteObject(hBitmap);
                NativeInterop2.NativeWindow.DeleteDC(memDc);
            }

            bitmap.Dispose();
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Destroys the native window handle. The window can't be shown or painted again after
            // this.
            DestroyHandle();
        }

        #endregion
    }
}
